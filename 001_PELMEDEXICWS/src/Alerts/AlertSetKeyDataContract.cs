using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Alerts
{
    /// <summary>
    /// Carries only the alert set identifier, as a small reference to a set without its other
    /// fields.
    /// </summary>
    public class AlertSetKeyDataContract : DataContractBase
    {
        private const string _AlertSetIdPropertyName = "alertSetId";

        /// <summary>
        /// As in the other contracts, AlertSetId counts as set only once its flag is true,
        /// including when it is set to null.
        /// </summary>
        private string _AlertSetId;
        private bool _AlertSetIdHasValue;

        public AlertSetKeyDataContract()
        {
        }

        /// <summary>
        /// Converts JSON to a data contract.
        /// </summary>
        /// <param name="json">
        /// JSON dictionary representing the data contract.
        /// </param>
        protected AlertSetKeyDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The identifier is set only when the key is present, so a missing key leaves
            // AlertSetIdHasValue false and the member is left out on output.
            json.SetValue(_AlertSetIdPropertyName, v => AlertSetId = v, JsonConverters.ToString, JsonBuilderOptions.None, "AlertSetKeyDataContract");
        }

        public string AlertSetId
        {
            get
            {
                return _AlertSetId;
            }
            set
            {
                _AlertSetId = value;
                _AlertSetIdHasValue = true;
            }
        }

        public bool AlertSetIdHasValue
        {
            get
            {
                return _AlertSetIdHasValue;
            }
        }

        /// <summary>
        /// Serializes the object to a JSON string.
        /// </summary>
        /// <param name="builder">
        /// JSON builder.
        /// </param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_AlertSetIdPropertyName, _AlertSetId, _AlertSetIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Converts the specified JSON string to an object.
        /// </summary>
        /// <param name="json">
        /// Valid JSON representing the object.
        /// </param>
        /// <returns>
        /// New object.
        /// </returns>
        public static AlertSetKeyDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the specified JSON dictionary to an object.
        /// </summary>
        /// <param name="json">
        /// JSON dictionary representing the object.
        /// </param>
        /// <returns>
        /// New object.
        /// </returns>
        public static AlertSetKeyDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Falls back to this type when the JSON has no type name or names one that was never
            // registered.
            string typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, AlertSetKeyDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new AlertSetKeyDataContract(json);
        }

        /// <summary>
        /// A later registration under the same name overwrites the earlier factory.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertSetKeyDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, AlertSetKeyDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlertSetKeyDataContract>>();

        /// <summary>
        /// Returns a string representation of this object.
        /// </summary>
        /// <returns>
        /// String representation of this object.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            return String.Format(
                "[AlertSetKeyDataContract: AlertSetId='{0}']",
                _AlertSetIdHasValue ? Convert.ToString(_AlertSetId) : "<not set>"
            );
        }
    }
}
