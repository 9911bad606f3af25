namespace PELMEDEX.ICWS.Alerts
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;
    /// <summary>
    /// Condition subtype that adds no fields. Its only difference from its base is the type name it
    /// stamps, which lets decoding tell it apart.
    /// </summary>
    public class BoolConditionDataContract : AlertConditionDataContract
    {
        private static readonly Dictionary<string, Func<IDictionary<string, object>, BoolConditionDataContract>> _SubtypeFactories
             = new Dictionary<string, Func<IDictionary<string, object>, BoolConditionDataContract>>();
        
        /// <summary>
        /// Initializes a new instance of BoolConditionDataContract
        /// </summary>
        public BoolConditionDataContract()
        {
            // Objects built in code carry this type name, which also serves as the key a subtype
            // factory is looked up by.
            this.__TypeValue = "urn:pelmedex.com:alerts:boolCondition";
        }
        
        /// <summary>
        /// Initializes a new instance of BoolConditionDataContract
        /// </summary>
        /// <param name="json">A deserialized JSON object representing a BoolConditionDataContract</param>
        protected BoolConditionDataContract(IDictionary<string, object> json) : 
                base(json)
        {
        }
        
        /// <summary>
        /// There are no members of its own, so the output is exactly the base's members.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
        }
        
        /// <summary>
        /// Converts the given JSON string to a instance of BoolConditionDataContract
        /// </summary>
        /// <param name="json">A JSON string representing a BoolConditionDataContract</param>
        /// <returns>A new instance of BoolConditionDataContract</returns>
        public static BoolConditionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Converts deserialized JSON to an instance of BoolConditionDataContract
        /// </summary>
        /// <param name="json">A deserialized JSON object representing a BoolConditionDataContract</param>
        /// <returns>A new instance of BoolConditionDataContract</returns>
        public static BoolConditionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, BoolConditionDataContract> deserialize;
                if (_SubtypeFactories.TryGetValue(typeName, out deserialize))
                {
                    return deserialize(json);
                }
            }
            return new BoolConditionDataContract(json);
        }
        
        /// <summary>
        /// The factory is also registered with AlertConditionDataContract, so a condition decoded
        /// through the base can come back as this subtype.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BoolConditionDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            AlertConditionDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// Returns a string that represents the current BoolConditionDataContract
        /// </summary>
        /// <returns>A string that represents the current BoolConditionDataContract</returns>
        public override string ToString()
        {
            // No state is printed, because this class declares no fields.
            return string.Format(@"[BoolConditionDataContract]");
        }
    }
}
