using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>Defines a currency property in a state or pref section.</summary>
    public class CurrencyPropDefDataContract : BasePropDefBasicSimpleDataContract, ISpgInitialValuesForCurrency
    {
        const string _InitialValuesPropertyName = "initialValues";
        const string _RulesPropertyName = "rules";
        /// <summary>
        /// Both setters keep the caller's reference without copying. Edits made to the list or the
        /// rules object after assignment are seen here.
        /// </summary>
        global::System.Collections.Generic.List<CurrencyValueDataContract> _InitialValues;
        bool _InitialValuesHasValue;
        /// <summary>
        /// Rules set to null still counts as set, because RulesHasValue becomes true.
        /// </summary>
        CurrencyDataValidationRulesDataContract _Rules;
        bool _RulesHasValue;
        
        /// <summary>Initializes a new instance with optional required properties.</summary>
        public CurrencyPropDefDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:currencyPropDef";
        }
        
        /// <summary>Initializes a new instance from JSON.</summary>
        protected CurrencyPropDefDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // Setting through the properties marks InitialValuesHasValue and RulesHasValue for
            // each member read, so they count as set when AddMembers runs.
            json.SetValue(_InitialValuesPropertyName, v => InitialValues = v, v => JsonConverters.ToList(v, o0 => JsonConverters.ToObject(o0, CurrencyValueDataContract.ConvertFromJson)), JsonBuilderOptions.None, "CurrencyPropDefDataContract");
            // Rules are parsed through CurrencyDataValidationRulesDataContract.ConvertFromJson, so
            // a $type registered there yields the subtype.
            json.SetValue(_RulesPropertyName, v => Rules = v, v => JsonConverters.ToObject(v, CurrencyDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.None, "CurrencyPropDefDataContract");
        }
        
        /// <summary>Gets and sets the InitialValues property, which when set marks the value as having been set.</summary>
        public global::System.Collections.Generic.List<CurrencyValueDataContract> InitialValues
        {
            get
            {
                return _InitialValues;
            }
            set
            {
                _InitialValues = value;
                _InitialValuesHasValue = true;
            }
        }
        
        /// <summary>Gets whether the InitialValues property has been set.</summary>
        public bool InitialValuesHasValue
        {
            get
            {
                return _InitialValuesHasValue;
            }
        }
        
        /// <summary>Gets and sets the Rules property, which when set marks the value as having been set.</summary>
        public CurrencyDataValidationRulesDataContract Rules
        {
            get
            {
                return _Rules;
            }
            set
            {
                _Rules = value;
                _RulesHasValue = true;
            }
        }
        
        /// <summary>Gets whether the Rules property has been set.</summary>
        public bool RulesHasValue
        {
            get
            {
                return _RulesHasValue;
            }
        }
        
        /// <summary>Adds properties to a JsonBuilder object's Members, and must call the base class's AddMembers method to recurse up the inheritance chain.</summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members come first. Without this call the inherited definition fields are left
            // out.
            base.AddMembers(builder);
            builder.AddMember(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
        }
        
        /// <summary>Gets an object from a JSON string. If the JSON string provides a type configured by RegisterSubtype, returns the most derived type.</summary>
        public static CurrencyPropDefDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>Gets an object from a JSON object. If the JSON object provides a type configured by RegisterSubtype, returns the most derived type.</summary>
        public static new CurrencyPropDefDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyPropDefDataContract> baseFactory;
            // Missing or unregistered $type names fall back to this class. The lookup is exact and
            // case-sensitive.
            return typeName != null && _SubtypeFactories.TryGetValue(typeName, out baseFactory) ? baseFactory.Invoke(json) : new CurrencyPropDefDataContract(json);
        }
        
        /// <summary>Registers a subtype with a factory extending the base class's factory. Created to include additional properties defined for the object. $type will still be the most derived type.</summary> 
        public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyPropDefDataContract> factory)
        {
            // A second registration under the same name replaces the first. The base class
            // registry receives the same factory.
            _SubtypeFactories[typeName] = factory;
            BasePropDefBasicSimpleDataContract.RegisterSubtype(typeName, factory);
        }
        
        readonly static global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyPropDefDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyPropDefDataContract>>();
        
        /// <summary>Formats this object to a string.</summary>
        public override string ToString()
        {
            // Rules prints through its own ToString, nesting its bracketed summary, while
            // InitialValues prints only the List type name. A value set to null prints as empty,
            // unlike '<not set>'.
            return string.Format("[CurrencyPropDefDataContract: InitialValues='{0}', Rules='{1}']", _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
        }
    }
}
