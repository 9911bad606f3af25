namespace PELMEDEX.ICWS.Alerts
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;
    /// <summary>
    /// Response shape holding the identifier of a newly created alert set. It does not stamp a type
    /// name.
    /// </summary>
    public class AlertSetCreatedDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        private const string _AlertSetIdPropertyName = "alertSetId";
        private string _AlertSetId;
        private bool _AlertSetIdHasValue;
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AlertSetCreatedDataContract>> _SubtypeFactories
             = new Dictionary<string, Func<IDictionary<string, object>, AlertSetCreatedDataContract>>();
        
        /// <summary>
        /// Initializes a new instance of AlertSetCreatedDataContract
        /// </summary>
        public AlertSetCreatedDataContract()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of AlertSetCreatedDataContract
        /// </summary>
        /// <param name="json">A deserialized JSON object representing a AlertSetCreatedDataContract</param>
        protected AlertSetCreatedDataContract(IDictionary<string, object> json) : 
                base(json)
        {
            // The JSON constructor reads only alertSetId. Everything else comes from the base
            // constructor, which runs first.
            json.SetValue<string>(_AlertSetIdPropertyName, v => AlertSetId = v, JsonConverters.ToString, JsonBuilderOptions.None, "AlertSetCreatedDataContract");
        }
        
        /// <summary>
        /// Gets or sets the AlertSetId property
        /// </summary>
        /// <remarks>
        /// If the property has not been set, setting this property will set AlertSetIdHasValue to true
        /// </remarks>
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
        
        /// <summary>
        /// A value indicating whether the AlertSetId property has been set
        /// </summary>
        public bool AlertSetIdHasValue
        {
            get
            {
                return _AlertSetIdHasValue;
            }
        }
        
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<string>(_AlertSetIdPropertyName, _AlertSetId, _AlertSetIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }
        
        /// <summary>
        /// Converts the given JSON string to a instance of AlertSetCreatedDataContract
        /// </summary>
        /// <param name="json">A JSON string representing a AlertSetCreatedDataContract</param>
        /// <returns>A new instance of AlertSetCreatedDataContract</returns>
        public static AlertSetCreatedDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Converts deserialized JSON to an instance of AlertSetCreatedDataContract
        /// </summary>
        /// <param name="json">A deserialized JSON object representing a AlertSetCreatedDataContract</param>
        /// <returns>A new instance of AlertSetCreatedDataContract</returns>
        public static AlertSetCreatedDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, AlertSetCreatedDataContract> deserialize;
                // A type name with no registered factory falls back to the plain class rather than
                // failing.
                if (_SubtypeFactories.TryGetValue(typeName, out deserialize))
                {
                    return deserialize(json);
                }
            }
            return new AlertSetCreatedDataContract(json);
        }
        
        /// <summary>
        /// A later registration under the same name overwrites the earlier one. Nothing is passed
        /// to DataContractBase, so only direct calls on this class use the registered factory.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertSetCreatedDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Returns a string that represents the current AlertSetCreatedDataContract
        /// </summary>
        /// <returns>A string that represents the current AlertSetCreatedDataContract</returns>
        public override string ToString()
        {
            return string.Format(@"[AlertSetCreatedDataContract: AlertSetId='{0}']", _AlertSetIdHasValue ? Convert.ToString(_AlertSetId) : "<not set>");
        }
    }
}
