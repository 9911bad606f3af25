namespace PELMEDEX.ICWS.Alerts
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;
    /// <summary>
    /// Key shape that names an alert set by its identifier alone. It has no type name of its own.
    /// </summary>
    public class AlertSetKeyDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        private const string _AlertSetIdPropertyName = "alertSetId";
        private string _AlertSetId;
        private bool _AlertSetIdHasValue;
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AlertSetKeyDataContract>> _SubtypeFactories
             = new Dictionary<string, Func<IDictionary<string, object>, AlertSetKeyDataContract>>();
        
        /// <summary>
        /// Initializes a new instance of AlertSetKeyDataContract
        /// </summary>
        public AlertSetKeyDataContract()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of AlertSetKeyDataContract
        /// </summary>
        /// <param name="json">A deserialized JSON object representing a AlertSetKeyDataContract</param>
        protected AlertSetKeyDataContract(IDictionary<string, object> json) : 
                base(json)
        {
            // AlertSetId stays unset when the member is absent, so AlertSetIdHasValue then reads
            // false.
            json.SetValue<string>(_AlertSetIdPropertyName, v => AlertSetId = v, JsonConverters.ToString, JsonBuilderOptions.None, "AlertSetKeyDataContract");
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
        /// Converts the given JSON string to a instance of AlertSetKeyDataContract
        /// </summary>
        /// <param name="json">A JSON string representing a AlertSetKeyDataContract</param>
        /// <returns>A new instance of AlertSetKeyDataContract</returns>
        public static AlertSetKeyDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Converts deserialized JSON to an instance of AlertSetKeyDataContract
        /// </summary>
        /// <param name="json">A deserialized JSON object representing a AlertSetKeyDataContract</param>
        /// <returns>A new instance of AlertSetKeyDataContract</returns>
        public static AlertSetKeyDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, AlertSetKeyDataContract> deserialize;
                // Decoding is routed to a registered subtype when one matches the type name;
                // otherwise this class is built.
                if (_SubtypeFactories.TryGetValue(typeName, out deserialize))
                {
                    return deserialize(json);
                }
            }
            return new AlertSetKeyDataContract(json);
        }
        
        /// <summary>
        /// The factory is stored only in this class's own map, so decoding through DataContractBase
        /// does not use it.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertSetKeyDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Returns a string that represents the current AlertSetKeyDataContract
        /// </summary>
        /// <returns>A string that represents the current AlertSetKeyDataContract</returns>
        public override string ToString()
        {
            return string.Format(@"[AlertSetKeyDataContract: AlertSetId='{0}']", _AlertSetIdHasValue ? Convert.ToString(_AlertSetId) : "<not set>");
        }
    }
}
