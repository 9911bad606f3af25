using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>Defines a currency value in a state or pref section.</summary>
    public class CurrencyPropValCollDataContract : BasePropValCollDataContract, ISpgItemsForCurrencyColl
    {
        const string _ItemsPropertyName = "items";
        /// <summary>
        /// The setter stores the given list reference, not a copy. An empty list or null still
        /// counts as set.
        /// </summary>
        global::System.Collections.Generic.List<CurrencyDataInstCollItemDataContract> _Items;
        bool _ItemsHasValue;
        
        /// <summary>Initializes a new instance with optional required properties.</summary>
        public CurrencyPropValCollDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:currencyPropValColl";
        }
        
        /// <summary>Initializes a new instance from JSON.</summary>
        protected CurrencyPropValCollDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // Each item goes through CurrencyDataInstCollItemDataContract.ConvertFromJson, so
            // items whose $type is registered there become that subtype.
            json.SetValue(_ItemsPropertyName, v => Items = v, v => JsonConverters.ToList(v, o0 => JsonConverters.ToObject(o0, CurrencyDataInstCollItemDataContract.ConvertFromJson)), JsonBuilderOptions.None, "CurrencyPropValCollDataContract");
        }
        
        /// <summary>Gets and sets the Items property, which when set marks the value as having been set.</summary>
        public global::System.Collections.Generic.List<CurrencyDataInstCollItemDataContract> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                _Items = value;
                _ItemsHasValue = true;
            }
        }
        
        /// <summary>Gets whether the Items property has been set.</summary>
        public bool ItemsHasValue
        {
            get
            {
                return _ItemsHasValue;
            }
        }
        
        /// <summary>Adds properties to a JsonBuilder object's Members, and must call the base class's AddMembers method to recurse up the inheritance chain.</summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Base members come first. Removing this call drops the inherited members from the
            // output.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        
        /// <summary>Gets an object from a JSON string. If the JSON string provides a type configured by RegisterSubtype, returns the most derived type.</summary>
        public static CurrencyPropValCollDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>Gets an object from a JSON object. If the JSON object provides a type configured by RegisterSubtype, returns the most derived type.</summary>
        public static new CurrencyPropValCollDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyPropValCollDataContract> baseFactory;
            // Falls back to this class when $type is absent or not registered under that exact,
            // case-sensitive name.
            return typeName != null && _SubtypeFactories.TryGetValue(typeName, out baseFactory) ? baseFactory.Invoke(json) : new CurrencyPropValCollDataContract(json);
        }
        
        /// <summary>Registers a subtype with a factory extending the base class's factory. Created to include additional properties defined for the object. $type will still be the most derived type.</summary> 
        public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyPropValCollDataContract> factory)
        {
            // Registering again under the same name overwrites the earlier factory. The base class
            // registry gets the same one.
            _SubtypeFactories[typeName] = factory;
            BasePropValCollDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// Static and shared by every caller of this class. Nothing here removes an entry once it
        /// is added.
        /// </summary>
        readonly static global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyPropValCollDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyPropValCollDataContract>>();
        
        /// <summary>Formats this object to a string.</summary>
        public override string ToString()
        {
            // Items prints as the List type name, not its elements. Items set to null prints
            // Items='', and never set prints Items='<not set>'.
            return string.Format("[CurrencyPropValCollDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
