/*
 * Maps an alert catalog change message between parsed JSON and typed lists of added, removed and
 * changed alert sets, on top of MessageDataContract. Reading goes through CreateFromJson into
 * ConvertFromJson. That either hands the object to a registered subtype factory or runs the JSON
 * constructor. Writing goes through the AddMembers override. Each list has a companion flag that
 * its setter raises. The flag is passed to the builder together with the value and is checked by
 * ToString, so a list that was never assigned is told apart from one assigned null or empty.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Alerts
{
    public class AlertCatalogChangedMessageDataContract : MessageDataContract
    {
        /// <summary>
        /// Creates a new instance of the AlertCatalogChangedMessageDataContract class.
        /// </summary>
        public AlertCatalogChangedMessageDataContract()
        {
            // Stamps the message type identifier on instances built in code; the JSON constructor
            // does not assign it, so parsed instances get no value from this line.
            this.__TypeValue = "urn:pelmedex.com:alerts:alertCatalogChangedMessage";
        }

        /// <summary>
        /// Creates a new instance of the AlertCatalogChangedMessageDataContract class.
        /// </summary>
        /// <param name="json">The parsed JSON object to read values from.</param>
        protected AlertCatalogChangedMessageDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Added and changed entries each go through AlertSetDataContract.ConvertFromJson, so a
            // factory registered there can supply a derived element; all three lists are read with
            // DefaultToEmptyList, the same option AddMembers writes them with.
            json.SetValue(_AlertSetsAddedPropertyName, v => { this.AlertSetsAdded = v; }, (o0) => { return JsonConverters.ToList<AlertSetDataContract>(o0, (o1) => { return JsonConverters.ToObject<AlertSetDataContract>(o1, AlertSetDataContract.ConvertFromJson); } ); }, JsonBuilderOptions.DefaultToEmptyList, "AlertCatalogChangedMessageDataContract");
            // Removed sets arrive as plain strings rather than full alert set objects.
            json.SetValue(_AlertSetsRemovedPropertyName, v => { this.AlertSetsRemoved = v; }, (o0) => { return JsonConverters.ToList<String>(o0, JsonConverters.ToString); }, JsonBuilderOptions.DefaultToEmptyList, "AlertCatalogChangedMessageDataContract");
            json.SetValue(_AlertSetsChangedPropertyName, v => { this.AlertSetsChanged = v; }, (o0) => { return JsonConverters.ToList<AlertSetDataContract>(o0, (o1) => { return JsonConverters.ToObject<AlertSetDataContract>(o1, AlertSetDataContract.ConvertFromJson); } ); }, JsonBuilderOptions.DefaultToEmptyList, "AlertCatalogChangedMessageDataContract");
        }

        const string _AlertSetsAddedPropertyName = "alertSetsAdded";
        List<AlertSetDataContract> _AlertSetsAdded;
        bool _AlertSetsAddedHasValue;
        public List<AlertSetDataContract> AlertSetsAdded
        {
            get
            {
                return this._AlertSetsAdded;
            }
            set
            {
                this._AlertSetsAdded = value;
                // The flag is raised on any assignment, null included, and nothing clears it, so
                // once set a member stays set.
                this._AlertSetsAddedHasValue = true;
            }
        }

        public bool AlertSetsAddedHasValue
        {
            get
            {
                return this._AlertSetsAddedHasValue;
            }
        }

        const string _AlertSetsRemovedPropertyName = "alertSetsRemoved";
        List<string> _AlertSetsRemoved;
        bool _AlertSetsRemovedHasValue;
        public List<string> AlertSetsRemoved
        {
            get
            {
                return this._AlertSetsRemoved;
            }
            set
            {
                this._AlertSetsRemoved = value;
                this._AlertSetsRemovedHasValue = true;
            }
        }

        public bool AlertSetsRemovedHasValue
        {
            get
            {
                return this._AlertSetsRemovedHasValue;
            }
        }

        const string _AlertSetsChangedPropertyName = "alertSetsChanged";
        List<AlertSetDataContract> _AlertSetsChanged;
        bool _AlertSetsChangedHasValue;
        public List<AlertSetDataContract> AlertSetsChanged
        {
            get
            {
                return this._AlertSetsChanged;
            }
            set
            {
                this._AlertSetsChanged = value;
                this._AlertSetsChangedHasValue = true;
            }
        }

        public bool AlertSetsChangedHasValue
        {
            get
            {
                return this._AlertSetsChangedHasValue;
            }
        }

        /// <summary>
        /// Adds the members of this instance to the JSON builder.
        /// </summary>
        /// <param name="builder">The JSON builder to add members to.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Base members are written first, then the three lists in declaration order; passing
            // the HasValue flag with each value lets the builder tell an unassigned list from an
            // assigned one.
            builder.AddMember<List<AlertSetDataContract>>(_AlertSetsAddedPropertyName, _AlertSetsAdded, _AlertSetsAddedHasValue, JsonBuilderOptions.DefaultToEmptyList, (list0) => { return JsonBuilder.SerializeList<AlertSetDataContract>(list0, JsonBuilder.SerializeDataContract); });
            builder.AddMember<List<string>>(_AlertSetsRemovedPropertyName, _AlertSetsRemoved, _AlertSetsRemovedHasValue, JsonBuilderOptions.DefaultToEmptyList, (list0) => { return JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString); });
            builder.AddMember<List<AlertSetDataContract>>(_AlertSetsChangedPropertyName, _AlertSetsChanged, _AlertSetsChangedHasValue, JsonBuilderOptions.DefaultToEmptyList, (list0) => { return JsonBuilder.SerializeList<AlertSetDataContract>(list0, JsonBuilder.SerializeDataContract); });
        }

        /// <summary>
        /// Creates a new instance of the AlertCatalogChangedMessageDataContract class from JSON.
        /// </summary>
        /// <param name="json">The JSON to parse.</param>
        public static AlertCatalogChangedMessageDataContract CreateFromJson(string json)
        {
            // The parse result is cast to IDictionary<string, object>, so a result of any other
            // type throws InvalidCastException here rather than yielding null.
            return AlertCatalogChangedMessageDataContract.ConvertFromJson((IDictionary<string, object>)JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a parsed JSON object to a new instance of the AlertCatalogChangedMessageDataContract class.
        /// </summary>
        /// <param name="json">The parsed JSON object to convert.</param>
        public static AlertCatalogChangedMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            { var typeName = json.GetTypeNameOrNull(); if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory)) { return factory(json); } }

            // Reached when the object has no type name, or has one with no registered factory; a
            // registered factory always wins over this class for its type name.
            return new AlertCatalogChangedMessageDataContract(json);
        }

        /// <summary>
        /// Static, so every caller shares one registry; registering the same type name again
        /// replaces the earlier factory.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, AlertCatalogChangedMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertCatalogChangedMessageDataContract>>();

        /// <summary>
        /// Registers a factory function for creating a new instance of the AlertCatalogChangedMessageDataContract class.
        /// </summary>
        /// <param name="typeName">The type name value to associated with this factory.</param>
        /// <param name="factory">The factory function.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertCatalogChangedMessageDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // The same factory is also handed to MessageDataContract.RegisterSubtype under the
            // same name, so the base class registry gets it too, not only this class's dictionary.
            MessageDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Overridden ToString.
        /// </summary>
        public override string ToString()
        {
            // Unset members print as <not set>; a list assigned null prints as an empty string,
            // and a non-null list prints List<T>.ToString(), which is the type name, not the
            // elements.
            return string.Format("[AlertCatalogChangedMessageDataContract: AlertSetsAdded='{0}', AlertSetsRemoved='{1}', AlertSetsChanged='{2}']",
                _AlertSetsAddedHasValue ? Convert.ToString(_AlertSetsAdded) : "<not set>",
                _AlertSetsRemovedHasValue ? Convert.ToString(_AlertSetsRemoved) : "<not set>",
                _AlertSetsChangedHasValue ? Convert.ToString(_AlertSetsChanged) : "<not set>");
        }
    }
}
