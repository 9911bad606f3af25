using System;
using System.Collections.Generic;
using System.Collections;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    /// <summary>
    /// Subscription request that names which alert set categories the client wants catalog changes
    /// for.
    /// </summary>
    public class AlertCatalogSubscriptionDataContract : DataContractBase
    {
        /// <summary>
        /// Creates a new instance of the AlertCatalogSubscriptionDataContract class.
        /// </summary>
        public AlertCatalogSubscriptionDataContract()
        {

        }

        /// <summary>
        /// Creates a new instance of the AlertCatalogSubscriptionDataContract class.
        /// </summary>
        /// <param name="json">The parsed JSON object to read values from.</param>
        protected AlertCatalogSubscriptionDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Categories arrive as JSON integers and are cast to the enum without checking that
            // they name defined members; no default list is used, so an absent key is not turned
            // into an empty list.
            json.SetValue(_AlertSetCategoriesPropertyName, v => { this.AlertSetCategories = v; }, (o0) => { return JsonConverters.ToList<AlertSetCategoryDataContract>(o0, JsonSerializedEnumConverters.ToAlertSetCategoryDataContract); }, JsonBuilderOptions.None, "AlertCatalogSubscriptionDataContract");
        }

        const string _AlertSetCategoriesPropertyName = "alertSetCategories";
        List<AlertSetCategoryDataContract> _AlertSetCategories;
        bool _AlertSetCategoriesHasValue;
        public List<AlertSetCategoryDataContract> AlertSetCategories
        {
            get
            {
                return this._AlertSetCategories;
            }
            set
            {
                this._AlertSetCategories = value;
                // Setting the list, even to null, marks it as set; an empty list is still written,
                // which differs from leaving it unset.
                this._AlertSetCategoriesHasValue = true;
            }
        }

        public bool AlertSetCategoriesHasValue
        {
            get
            {
                return this._AlertSetCategoriesHasValue;
            }
        }

        /// <summary>
        /// Adds the members of this instance to the JSON builder.
        /// </summary>
        /// <param name="builder">The JSON builder to add members to.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Picks the non-nullable Serialize overload, so every category is written as its
            // integer value.
            builder.AddMember<List<AlertSetCategoryDataContract>>(_AlertSetCategoriesPropertyName, _AlertSetCategories, _AlertSetCategoriesHasValue, JsonBuilderOptions.None, (list0) => { return JsonBuilder.SerializeList<AlertSetCategoryDataContract>(list0, JsonSerializedEnumConverters.Serialize); });
        }

        /// <summary>
        /// Creates a new instance of the AlertCatalogSubscriptionDataContract class from JSON.
        /// </summary>
        /// <param name="json">The JSON to parse.</param>
        public static AlertCatalogSubscriptionDataContract CreateFromJson(string json)
        {
            return AlertCatalogSubscriptionDataContract.ConvertFromJson((IDictionary<string, object>)JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a parsed JSON object to a new instance of the AlertCatalogSubscriptionDataContract class.
        /// </summary>
        /// <param name="json">The parsed JSON object to convert.</param>
        public static AlertCatalogSubscriptionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            { var typeName = json.GetTypeNameOrNull(); if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var factory)) { return factory(json); } }

            // A type name with no registered factory falls back to this class instead of throwing.
            return new AlertCatalogSubscriptionDataContract(json);
        }

        static readonly Dictionary<string, Func<IDictionary<string, object>, AlertCatalogSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertCatalogSubscriptionDataContract>>();

        /// <summary>
        /// Registers a factory function for creating a new instance of the AlertCatalogSubscriptionDataContract class.
        /// </summary>
        /// <param name="typeName">The type name value to associated with this factory.</param>
        /// <param name="factory">The factory function.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertCatalogSubscriptionDataContract> factory)
        {
            // Unlike the message type, this factory is kept only in this class's own table.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Overridden ToString.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[AlertCatalogSubscriptionDataContract: AlertSetCategories='{0}']",
                _AlertSetCategoriesHasValue ? Convert.ToString(_AlertSetCategories) : "<not set>");
        }
    }
}
