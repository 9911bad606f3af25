using System;
using System.Collections.Generic;
using System.Collections;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    /// <summary>
    /// An alert action read from or written to JSON; each field remembers whether it was set, so an
    /// unset field can be left out of the output.
    /// </summary>
    public class AlertActionDataContract : DataContractBase
    {
        /// <summary>
        /// Creates a new instance of the AlertActionDataContract class.
        /// </summary>
        public AlertActionDataContract()
        {

        }

        /// <summary>
        /// Creates a new instance of the AlertActionDataContract class.
        /// </summary>
        /// <param name="json">The parsed JSON object to read values from.</param>
        protected AlertActionDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each field is read from its JSON key; whether the setter runs for a missing key
            // depends on SetValue, and HasValue is true only where it did.
            json.SetValue(_AlertActionIdPropertyName, v => { this.AlertActionId = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "AlertActionDataContract");
            json.SetValue(_TargetIdPropertyName, v => { this.TargetId = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "AlertActionDataContract");
            // Named values are read as a string-to-string dictionary; each value goes through
            // JsonConverters.ToString.
            json.SetValue(_NamedValuesPropertyName, v => { this.NamedValues = v; }, (o0) => { return JsonConverters.ToDictionary<String>(o0, JsonConverters.ToString); }, JsonBuilderOptions.None, "AlertActionDataContract");
        }

        const string _AlertActionIdPropertyName = "alertActionId";
        string _AlertActionId;
        bool _AlertActionIdHasValue;
        public string AlertActionId
        {
            get
            {
                return this._AlertActionId;
            }
            set
            {
                // Any assignment, null included, marks the field as set; there is no way to clear
                // the flag again.
                this._AlertActionId = value;
                this._AlertActionIdHasValue = true;
            }
        }

        public bool AlertActionIdHasValue
        {
            get
            {
                return this._AlertActionIdHasValue;
            }
        }

        const string _TargetIdPropertyName = "targetId";
        string _TargetId;
        bool _TargetIdHasValue;
        public string TargetId
        {
            get
            {
                return this._TargetId;
            }
            set
            {
                this._TargetId = value;
                this._TargetIdHasValue = true;
            }
        }

        public bool TargetIdHasValue
        {
            get
            {
                return this._TargetIdHasValue;
            }
        }

        const string _NamedValuesPropertyName = "namedValues";
        Dictionary<string, string> _NamedValues;
        bool _NamedValuesHasValue;
        public Dictionary<string, string> NamedValues
        {
            get
            {
                return this._NamedValues;
            }
            set
            {
                this._NamedValues = value;
                this._NamedValuesHasValue = true;
            }
        }

        public bool NamedValuesHasValue
        {
            get
            {
                return this._NamedValuesHasValue;
            }
        }

        /// <summary>
        /// Adds the members of this instance to the JSON builder.
        /// </summary>
        /// <param name="builder">The JSON builder to add members to.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first so that members from DataContractBase come before
            // this class's own.
            base.AddMembers(builder);
            // The HasValue flag, not a null check, decides whether AddMember gets to write the
            // member.
            builder.AddMember<string>(_AlertActionIdPropertyName, _AlertActionId, _AlertActionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember<string>(_TargetIdPropertyName, _TargetId, _TargetIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember<Dictionary<String, string>>(_NamedValuesPropertyName, _NamedValues, _NamedValuesHasValue, JsonBuilderOptions.None, (dict0) => { return JsonBuilder.SerializeDictionary<String>(dict0, JsonBuilder.SerializeString); });
        }

        /// <summary>
        /// Creates a new instance of the AlertActionDataContract class from JSON.
        /// </summary>
        /// <param name="json">The JSON to parse.</param>
        public static AlertActionDataContract CreateFromJson(string json)
        {
            // The cast throws InvalidCastException if ParseObject does not return a dictionary.
            return AlertActionDataContract.ConvertFromJson((IDictionary<string, object>)JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a parsed JSON object to a new instance of the AlertActionDataContract class.
        /// </summary>
        /// <param name="json">The parsed JSON object to convert.</param>
        public static AlertActionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            { var typeName = json.GetTypeNameOrNull(); if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory)) { return factory(json); } }

            // With no type name, or with one that has no registered factory, the base class itself
            // is built.
            return new AlertActionDataContract(json);
        }

        /// <summary>
        /// Shared by all threads and not locked; registration is expected to finish before any
        /// parsing starts.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, AlertActionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertActionDataContract>>();

        /// <summary>
        /// Registers a factory function for creating a new instance of the AlertActionDataContract class.
        /// </summary>
        /// <param name="typeName">The type name value to associated with this factory.</param>
        /// <param name="factory">The factory function.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertActionDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Overridden ToString.
        /// </summary>
        public override string ToString()
        {
            // Fields that were never set show as "<not set>", which keeps them apart from fields
            // set to null; dictionaries and lists print only their type name through
            // Convert.ToString.
            return string.Format("[AlertActionDataContract: AlertActionId='{0}', TargetId='{1}', NamedValues='{2}']",
                _AlertActionIdHasValue ? Convert.ToString(_AlertActionId) : "<not set>",
                _TargetIdHasValue ? Convert.ToString(_TargetId) : "<not set>",
                _NamedValuesHasValue ? Convert.ToString(_NamedValues) : "<not set>");
        }
    }
}
