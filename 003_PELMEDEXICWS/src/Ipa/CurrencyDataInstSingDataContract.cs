using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>A currency value of data.</summary>
    public class CurrencyDataInstSingDataContract : BaseDataInstSingDataContract, ISpgValForCurrencySing
    {
        const string _ValPropertyName = "val";
        CurrencyValueDataContract _Val;
        /// <summary>
        /// Tracks assignment separately from the value. The setter sets this even for null, and
        /// nothing here clears it, so "set to null" and "never set" stay distinct.
        /// </summary>
        bool _ValHasValue;
        
        /// <summary>Initializes a new instance with optional required properties.</summary>
        public CurrencyDataInstSingDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:currencyDataInstSing";
        }
        
        /// <summary>Initializes a new instance from JSON.</summary>
        protected CurrencyDataInstSingDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // Assigns through the Val setter, so a value read from JSON also marks ValHasValue.
            json.SetValue(_ValPropertyName, v => Val = v, v => JsonConverters.ToObject(v, CurrencyValueDataContract.ConvertFromJson), JsonBuilderOptions.None, "CurrencyDataInstSingDataContract");
        }
        
        /// <summary>Gets and sets the Val property, which when set marks the value as having been set.</summary>
        public CurrencyValueDataContract Val
        {
            get
            {
                return _Val;
            }
            set
            {
                _Val = value;
                _ValHasValue = true;
            }
        }
        
        /// <summary>Gets whether the Val property has been set.</summary>
        public bool ValHasValue
        {
            get
            {
                return _ValHasValue;
            }
        }
        
        /// <summary>Adds properties to a JsonBuilder object's Members, and must call the base class's AddMembers method to recurse up the inheritance chain.</summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are added first. Leaving out this call drops every inherited property
            // from the output.
            base.AddMembers(builder);
            builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
        }
        
        /// <summary>Gets an object from a JSON string. If the JSON string provides a type configured by RegisterSubtype, returns the most derived type.</summary>
        public static CurrencyDataInstSingDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>Gets an object from a JSON object. If the JSON object provides a type configured by RegisterSubtype, returns the most derived type.</summary>
        public static new CurrencyDataInstSingDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyDataInstSingDataContract> baseFactory;
            // The $type lookup uses the dictionary's default ordinal, case-sensitive comparison. A
            // missing or unregistered name falls back to this class.
            return typeName != null && _SubtypeFactories.TryGetValue(typeName, out baseFactory) ? baseFactory.Invoke(json) : new CurrencyDataInstSingDataContract(json);
        }
        
        /// <summary>Registers a subtype with a factory extending the base class's factory. Created to include additional properties defined for the object. $type will still be the most derived type.</summary> 
        public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyDataInstSingDataContract> factory)
        {
            // The indexer replaces an earlier factory for the same name instead of throwing. The
            // base class registry is given the same factory.
            _SubtypeFactories[typeName] = factory;
            BaseDataInstSingDataContract.RegisterSubtype(typeName, factory);
        }
        
        readonly static global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyDataInstSingDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyDataInstSingDataContract>>();
        
        /// <summary>Formats this object to a string.</summary>
        public override string ToString()
        {
            // Convert.ToString turns a null Val into an empty string. A Val set to null therefore
            // prints Val='', while one never set prints Val='<not set>'.
            return string.Format("[CurrencyDataInstSingDataContract: Val='{0}']", _ValHasValue ? Convert.ToString(_Val) : "<not set>");
        }
    }
}
