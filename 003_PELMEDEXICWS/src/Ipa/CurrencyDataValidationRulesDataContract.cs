using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>Validation rules for a currency.</summary>
    public class CurrencyDataValidationRulesDataContract : BaseDataValidationRulesDataContract, IMpgMinValMaxVal, ISpgMinVal, ISpgMaxVal, IMpgMinItemsMaxItems, ISpgMinItems, ISpgMaxItems, ISpgLimitToListForCurrency, ISpgAllowNotSet, ISpgDecPlaces
    {
        const string _MinValPropertyName = "minVal";
        const string _MaxValPropertyName = "maxVal";
        const string _MinItemsPropertyName = "minItems";
        const string _MaxItemsPropertyName = "maxItems";
        const string _LimitToListPropertyName = "limitToList";
        const string _AllowNotSetPropertyName = "allowNotSet";
        const string _DecPlacesPropertyName = "decPlaces";
        /// <summary>
        /// MinVal and MaxVal are held as strings, exactly as received. Nothing in this class parses
        /// them or compares one with the other, nor MinItems with MaxItems.
        /// </summary>
        string _MinVal;
        bool _MinValHasValue;
        string _MaxVal;
        bool _MaxValHasValue;
        /// <summary>
        /// Each nullable field with its flag has three states: never set (flag false), set to null,
        /// and set to a number.
        /// </summary>
        int? _MinItems;
        bool _MinItemsHasValue;
        int? _MaxItems;
        bool _MaxItemsHasValue;
        /// <summary>
        /// The setter stores the caller's list reference without copying, so later changes to that
        /// list show up in this object.
        /// </summary>
        global::System.Collections.Generic.List<CurrencyValueDataContract> _LimitToList;
        bool _LimitToListHasValue;
        bool? _AllowNotSet;
        bool _AllowNotSetHasValue;
        /// <summary>
        /// DecPlaces is kept as given. No range check is made here, so negative or large numbers
        /// pass through unchanged.
        /// </summary>
        int? _DecPlaces;
        bool _DecPlacesHasValue;
        
        /// <summary>Initializes a new instance with optional required properties.</summary>
        public CurrencyDataValidationRulesDataContract()
        {
            __TypeValue = "urn:pelmedex.com:ipa:currencyDataValidationRules";
        }
        
        /// <summary>Initializes a new instance from JSON.</summary>
        protected CurrencyDataValidationRulesDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // Every property is assigned through its setter, so each one read from JSON also has
            // its HasValue flag set when AddMembers runs.
            json.SetValue(_MinValPropertyName, v => MinVal = v, JsonConverters.ToString, JsonBuilderOptions.None, "CurrencyDataValidationRulesDataContract");
            json.SetValue(_MaxValPropertyName, v => MaxVal = v, JsonConverters.ToString, JsonBuilderOptions.None, "CurrencyDataValidationRulesDataContract");
            json.SetValue(_MinItemsPropertyName, v => MinItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.None, "CurrencyDataValidationRulesDataContract");
            json.SetValue(_MaxItemsPropertyName, v => MaxItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.None, "CurrencyDataValidationRulesDataContract");
            // Each element goes through CurrencyValueDataContract.ConvertFromJson, so an element
            // whose $type has a registered subtype is built as that subtype.
            json.SetValue(_LimitToListPropertyName, v => LimitToList = v, v => JsonConverters.ToList(v, o0 => JsonConverters.ToObject(o0, CurrencyValueDataContract.ConvertFromJson)), JsonBuilderOptions.None, "CurrencyDataValidationRulesDataContract");
            json.SetValue(_AllowNotSetPropertyName, v => AllowNotSet = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.None, "CurrencyDataValidationRulesDataContract");
            json.SetValue(_DecPlacesPropertyName, v => DecPlaces = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.None, "CurrencyDataValidationRulesDataContract");
        }
        
        /// <summary>Gets and sets the MinVal property, which when set marks the value as having been set.</summary>
        public string MinVal
        {
            get
            {
                return _MinVal;
            }
            set
            {
                _MinVal = value;
                _MinValHasValue = true;
            }
        }
        
        /// <summary>Gets whether the MinVal property has been set.</summary>
        public bool MinValHasValue
        {
            get
            {
                return _MinValHasValue;
            }
        }
        
        /// <summary>Gets and sets the MaxVal property, which when set marks the value as having been set.</summary>
        public string MaxVal
        {
            get
            {
                return _MaxVal;
            }
            set
            {
                _MaxVal = value;
                _MaxValHasValue = true;
            }
        }
        
        /// <summary>Gets whether the MaxVal property has been set.</summary>
        public bool MaxValHasValue
        {
            get
            {
                return _MaxValHasValue;
            }
        }
        
        /// <summary>Gets and sets the MinItems property, which when set marks the value as having been set.</summary>
        public int? MinItems
        {
            get
            {
                return _MinItems;
            }
            set
            {
                _MinItems = value;
                _MinItemsHasValue = true;
            }
        }
        
        /// <summary>Gets whether the MinItems property has been set.</summary>
        public bool MinItemsHasValue
        {
            get
            {
                return _MinItemsHasValue;
            }
        }
        
        /// <summary>Gets and sets the MaxItems property, which when set marks the value as having been set.</summary>
        public int? MaxItems
        {
            get
            {
                return _MaxItems;
            }
            set
            {
                _MaxItems = value;
                _MaxItemsHasValue = true;
            }
        }
        
        /// <summary>Gets whether the MaxItems property has been set.</summary>
        public bool MaxItemsHasValue
        {
            get
            {
                return _MaxItemsHasValue;
            }
        }
        
        /// <summary>Gets and sets the LimitToList property, which when set marks the value as having been set.</summary>
        public global::System.Collections.Generic.List<CurrencyValueDataContract> LimitToList
        {
            get
            {
                return _LimitToList;
            }
            set
            {
                _LimitToList = value;
                _LimitToListHasValue = true;
            }
        }
        
        /// <summary>Gets whether the LimitToList property has been set.</summary>
        public bool LimitToListHasValue
        {
            get
            {
                return _LimitToListHasValue;
            }
        }
        
        /// <summary>Gets and sets the AllowNotSet property, which when set marks the value as having been set.</summary>
        public bool? AllowNotSet
        {
            get
            {
                return _AllowNotSet;
            }
            set
            {
                _AllowNotSet = value;
                _AllowNotSetHasValue = true;
            }
        }
        
        /// <summary>Gets whether the AllowNotSet property has been set.</summary>
        public bool AllowNotSetHasValue
        {
            get
            {
                return _AllowNotSetHasValue;
            }
        }
        
        /// <summary>Gets and sets the DecPlaces property, which when set marks the value as having been set.</summary>
        public int? DecPlaces
        {
            get
            {
                return _DecPlaces;
            }
            set
            {
                _DecPlaces = value;
                _DecPlacesHasValue = true;
            }
        }
        
        /// <summary>Gets whether the DecPlaces property has been set.</summary>
        public bool DecPlacesHasValue
        {
            get
            {
                return _DecPlacesHasValue;
            }
        }
        
        /// <summary>Adds properties to a JsonBuilder object's Members, and must call the base class's AddMembers method to recurse up the inheritance chain.</summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members come first. The call must stay or inherited properties are lost from
            // the output.
            base.AddMembers(builder);
            builder.AddMember(_MinValPropertyName, _MinVal, _MinValHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_MaxValPropertyName, _MaxVal, _MaxValHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_MinItemsPropertyName, _MinItems, _MinItemsHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
            builder.AddMember(_MaxItemsPropertyName, _MaxItems, _MaxItemsHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
            // The list is written element by element with SerializeDataContract.
            builder.AddMember(_LimitToListPropertyName, _LimitToList, _LimitToListHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_AllowNotSetPropertyName, _AllowNotSet, _AllowNotSetHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            builder.AddMember(_DecPlacesPropertyName, _DecPlaces, _DecPlacesHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
        }
        
        /// <summary>Gets an object from a JSON string. If the JSON string provides a type configured by RegisterSubtype, returns the most derived type.</summary>
        public static CurrencyDataValidationRulesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>Gets an object from a JSON object. If the JSON object provides a type configured by RegisterSubtype, returns the most derived type.</summary>
        public static new CurrencyDataValidationRulesDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            // ConvertFromJson is a static method hiding the base one, so a call made through the
            // base class name does not reach this method.
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyDataValidationRulesDataContract> baseFactory;
            // A missing or unregistered $type, including one differing only in case, yields this
            // class itself.
            return typeName != null && _SubtypeFactories.TryGetValue(typeName, out baseFactory) ? baseFactory.Invoke(json) : new CurrencyDataValidationRulesDataContract(json);
        }
        
        /// <summary>Registers a subtype with a factory extending the base class's factory. Created to include additional properties defined for the object. $type will still be the most derived type.</summary> 
        public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyDataValidationRulesDataContract> factory)
        {
            // Re-registering a name overwrites the earlier factory. The same factory is also
            // handed to the base class registry.
            _SubtypeFactories[typeName] = factory;
            BaseDataValidationRulesDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// There is one static registry per class, shared by all callers. Registrations last for
        /// the life of the AppDomain.
        /// </summary>
        readonly static global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyDataValidationRulesDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, CurrencyDataValidationRulesDataContract>>();
        
        /// <summary>Formats this object to a string.</summary>
        public override string ToString()
        {
            // Unset fields print '<not set>', but a field set to null prints as empty; for
            // example, MinItems = null gives MinItems=''. LimitToList goes through
            // List<T>.ToString, which yields the type name rather than the elements, so the list
            // contents never appear here.
            return string.Format("[CurrencyDataValidationRulesDataContract: MinVal='{0}', MaxVal='{1}', MinItems='{2}', MaxItems='{3}', LimitToList='{4}', AllowNotSet='{5}', DecPlaces='{6}']", _MinValHasValue ? Convert.ToString(_MinVal) : "<not set>", _MaxValHasValue ? Convert.ToString(_MaxVal) : "<not set>", _MinItemsHasValue ? Convert.ToString(_MinItems) : "<not set>", _MaxItemsHasValue ? Convert.ToString(_MaxItems) : "<not set>", _LimitToListHasValue ? Convert.ToString(_LimitToList) : "<not set>", _AllowNotSetHasValue ? Convert.ToString(_AllowNotSet) : "<not set>", _DecPlacesHasValue ? Convert.ToString(_DecPlaces) : "<not set>");
        }
    }
}
