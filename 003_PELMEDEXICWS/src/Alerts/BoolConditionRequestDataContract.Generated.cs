namespace PELMEDEX.ICWS.Alerts
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;
    /// <summary>
    /// Request shape for a boolean condition, carrying the comparison to apply.
    /// </summary>
    public class BoolConditionRequestDataContract : AlertConditionRequestDataContract
    {
        private const string _AlertConditionComparisonPropertyName = "alertConditionComparison";
        private BooleanAlertConditionComparisonDataContract _AlertConditionComparison;
        private bool _AlertConditionComparisonHasValue;
        private static readonly Dictionary<string, Func<IDictionary<string, object>, BoolConditionRequestDataContract>> _SubtypeFactories
             = new Dictionary<string, Func<IDictionary<string, object>, BoolConditionRequestDataContract>>();
        
        /// <summary>
        /// Initializes a new instance of BoolConditionRequestDataContract
        /// </summary>
        public BoolConditionRequestDataContract()
        {
            this.__TypeValue = "urn:pelmedex.com:alerts:boolConditionRequest";
        }
        
        /// <summary>
        /// Initializes a new instance of BoolConditionRequestDataContract
        /// </summary>
        /// <param name="json">A deserialized JSON object representing a BoolConditionRequestDataContract</param>
        protected BoolConditionRequestDataContract(IDictionary<string, object> json) : 
                base(json)
        {
            // The comparison arrives as a JSON value and is converted to the enum through
            // JsonSerializedEnumConverters. How unknown values are handled is up to that
            // converter.
            json.SetValue<BooleanAlertConditionComparisonDataContract>(_AlertConditionComparisonPropertyName, v => AlertConditionComparison = v, JsonSerializedEnumConverters.ToBooleanAlertConditionComparisonDataContract, JsonBuilderOptions.None, "BoolConditionRequestDataContract");
        }
        
        /// <summary>
        /// Gets or sets the AlertConditionComparison property
        /// </summary>
        /// <remarks>
        /// If the property has not been set, setting this property will set AlertConditionComparisonHasValue to true
        /// </remarks>
        public BooleanAlertConditionComparisonDataContract AlertConditionComparison
        {
            get
            {
                return _AlertConditionComparison;
            }
            // The setter marks the field as set even for the enum's default value, so that default
            // is still written on output.
            set
            {
                _AlertConditionComparison = value;
                _AlertConditionComparisonHasValue = true;
            }
        }
        
        /// <summary>
        /// A value indicating whether the AlertConditionComparison property has been set
        /// </summary>
        public bool AlertConditionComparisonHasValue
        {
            get
            {
                return _AlertConditionComparisonHasValue;
            }
        }
        
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<BooleanAlertConditionComparisonDataContract>(_AlertConditionComparisonPropertyName, _AlertConditionComparison, _AlertConditionComparisonHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
        }
        
        /// <summary>
        /// Converts the given JSON string to a instance of BoolConditionRequestDataContract
        /// </summary>
        /// <param name="json">A JSON string representing a BoolConditionRequestDataContract</param>
        /// <returns>A new instance of BoolConditionRequestDataContract</returns>
        public static BoolConditionRequestDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Converts deserialized JSON to an instance of BoolConditionRequestDataContract
        /// </summary>
        /// <param name="json">A deserialized JSON object representing a BoolConditionRequestDataContract</param>
        /// <returns>A new instance of BoolConditionRequestDataContract</returns>
        public static BoolConditionRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, BoolConditionRequestDataContract> deserialize;
                if (_SubtypeFactories.TryGetValue(typeName, out deserialize))
                {
                    return deserialize(json);
                }
            }
            return new BoolConditionRequestDataContract(json);
        }
        
        /// <summary>
        /// The factory is stored here and also registered with AlertConditionRequestDataContract,
        /// so decoding through either type finds it. Registering the same name again replaces the
        /// factory in both maps.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BoolConditionRequestDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            AlertConditionRequestDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// Returns a string that represents the current BoolConditionRequestDataContract
        /// </summary>
        /// <returns>A string that represents the current BoolConditionRequestDataContract</returns>
        public override string ToString()
        {
            return string.Format(@"[BoolConditionRequestDataContract: AlertConditionComparison='{0}']", _AlertConditionComparisonHasValue ? Convert.ToString(_AlertConditionComparison) : "<not set>");
        }
    }
}
