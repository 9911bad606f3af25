using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Data contract representing the validation rules for a string value.
    ///
    /// See <see href="urn:pelmedex.com:ipa:stringDataValidationRules"/> for more information.
    /// </summary>
    
    
    
    [DataContract]
    public class StringDataValidationRulesDataContract
        : BaseDataValidationRulesDataContract // {urn:pelmedex.com:ipa:baseDataValidationRules}
        , IMpgMinItemsMaxItems // {urn:pelmedex.com:ipa:baseDataValidationRulesSubParts} {urn:pelmedex.com:ipa:listContainerDataValidationRulesSubParts} {urn:pelmedex.com:ipa:stringDataValidationRulesSubParts}
        , ISpgMinItems // {urn:pelmedex.com:ipa:baseDataValidationRulesSubParts} {urn:pelmedex.com:ipa:listContainerDataValidationRulesSubParts} {urn:pelmedex.com:ipa:stringDataValidationRulesSubParts}
        , ISpgMaxItems // {urn:pelmedex.com:ipa:baseDataValidationRulesSubParts} {urn:pelmedex.com:ipa:listContainerDataValidationRulesSubParts} {urn:pelmedex.com:ipa:stringDataValidationRulesSubParts}
        , IMpgLimitToListAllowNotSet // {urn:pelmedex.com:ipa:baseDataValidationRulesSubParts} {urn:pelmedex.com:ipa:stringDataValidationRulesSubParts}
        , ISpgLimitToList // {urn:pelmedex.com:ipa:baseDataValidationRulesSubParts} {urn:pelmedex.com:ipa:stringDataValidationRulesSubParts}
        , ISpgAllowNotSet // {urn:pelmedex.com:ipa:baseDataValidationRulesSubParts} {urn:pelmedex.com:ipa:stringDataValidationRulesSubParts}
        , IMpgMinLengthMaxLength // {urn:pelmedex.com:ipa:baseDataValidationRulesSubParts} {urn:pelmedex.com:ipa:stringDataValidationRulesSubParts}
        , ISpgMinLength // {urn:pelmedex.com:ipa:baseDataValidationRulesSubParts} {urn:pelmedex.com:ipa:stringDataValidationRulesSubParts}
        , ISpgMaxLength // {urn:pelmedex.com:ipa:baseDataValidationRulesSubParts} {urn:pelmedex.com:ipa:stringDataValidationRulesSubParts}
        , ISpgTrim // {urn:pelmedex.com:ipa:baseDataValidationRulesSubParts} {urn:pelmedex.com:ipa:stringDataValidationRulesSubParts}
        , IMpgPatternTypePatternNameCustomRegex // {urn:pelmedex.com:ipa:baseDataValidationRulesSubParts} {urn:pelmedex.com:ipa:stringDataValidationRulesSubParts}
        , ISpgPatternType // {urn:pelmedex.com:ipa:baseDataValidationRulesSubParts} {urn:pelmedex.com:ipa:stringDataValidationRulesSubParts}
        , ISpgPatternName // {urn:pelmedex.com:ipa:baseDataValidationRulesSubParts} {urn:pelmedex.com:ipa:stringDataValidationRulesSubParts}
        , ISpgCustomRegex // {urn:pelmedex.com:ipa:baseDataValidationRulesSubParts} {urn:pelmedex.com:ipa:stringDataValidationRulesSubParts}
    {
        /// <summary>
        /// Constructs the "stringDataValidationRules" data contract with default values.
        /// </summary>
        
        public StringDataValidationRulesDataContract()
        {
            // The type name is fixed here so serialized output identifies this contract; the JSON
            // constructor leaves it to the base.
            __TypeValue = "urn:pelmedex.com:ipa:stringDataValidationRules";
        }
        
        
        /// <summary>
        /// Constructs the "stringDataValidationRules" data contract from a JSON dictionary.
        /// </summary>
        /// <param name="json">Used for an internal implementation detail.</param>
        
        protected StringDataValidationRulesDataContract(IDictionary<string, object> json)
             : base(json)
        {
            // Each key is applied only when present, so every absent rule keeps its HasValue flag
            // false and is later omitted on write; order here does not matter since each setter
            // touches only its own pair of fields.
            json.SetValue(_MinItemsPropertyName, v => MinItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.IfSet, "StringDataValidationRulesDataContract");
            json.SetValue(_MaxItemsPropertyName, v => MaxItems = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.IfSet, "StringDataValidationRulesDataContract");
            // Each element of "limitToList" is converted to a string, so the list arrives as a new
            // List of strings.
            json.SetValue(_LimitToListPropertyName, v => LimitToList = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.IfSet, "StringDataValidationRulesDataContract");
            json.SetValue(_AllowNotSetPropertyName, v => AllowNotSet = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IfSet, "StringDataValidationRulesDataContract");
            json.SetValue(_MinLengthPropertyName, v => MinLength = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.IfSet, "StringDataValidationRulesDataContract");
            json.SetValue(_MaxLengthPropertyName, v => MaxLength = v, JsonConverters.ToNullableInt32, JsonBuilderOptions.IfSet, "StringDataValidationRulesDataContract");
            json.SetValue(_TrimPropertyName, v => Trim = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IfSet, "StringDataValidationRulesDataContract");
            json.SetValue(_PatternTypePropertyName, v => PatternType = v, JsonConverters.ToString, JsonBuilderOptions.IfSet, "StringDataValidationRulesDataContract");
            json.SetValue(_PatternNamePropertyName, v => PatternName = v, JsonConverters.ToString, JsonBuilderOptions.IfSet, "StringDataValidationRulesDataContract");
            json.SetValue(_CustomRegexPropertyName, v => CustomRegex = v, JsonConverters.ToString, JsonBuilderOptions.IfSet, "StringDataValidationRulesDataContract");
        }
    
        /// <summary>
        /// Gets or sets the "minItems" value.
        /// </summary>
        /// <remarks>
        /// The minimum number of items to be present in the data structure.
        /// </remarks>
        
        public int? MinItems
        {
            // The nullable value and the HasValue flag are kept apart: null with the flag set
            // means an explicit null, null without it means the key was never given.
            get { return _MinItems; }
            set
            {
                // Assigning null still marks the rule as set; there is no way to clear the flag
                // once set.
                _MinItems = value;
                _MinItemsHasValue = true;
            }
        }
    
        /// <summary>
        /// Gets whether the "minItems" value is set.
        /// </summary>
        /// <remarks>
        /// The minimum number of items to be present in the data structure.
        /// </remarks>
        
        public bool MinItemsHasValue { get { return _MinItemsHasValue; } }
    
        /// <summary>
        /// Gets or sets the "maxItems" value.
        /// </summary>
        /// <remarks>
        /// The maximum number of items to be present in the data structure.
        /// </remarks>
        
        public int? MaxItems
        {
            get { return _MaxItems; }
            set
            {
                _MaxItems = value;
                _MaxItemsHasValue = true;
            }
        }
    
        /// <summary>
        /// Gets whether the "maxItems" value is set.
        /// </summary>
        /// <remarks>
        /// The maximum number of items to be present in the data structure.
        /// </remarks>
        
        public bool MaxItemsHasValue { get { return _MaxItemsHasValue; } }
    
        /// <summary>
        /// Gets or sets the "limitToList" value.
        /// </summary>
        /// <remarks>
        /// An optional list of the only valid values in the data structure.<br/>
        /// Each item must be of the correct data type.
        /// </remarks>
        
        public List<string> LimitToList
        {
            get { return _LimitToList; }
            set
            {
                // The list is stored by reference, so later changes by the caller show up when
                // this contract is serialized.
                _LimitToList = value;
                _LimitToListHasValue = true;
            }
        }
    
        /// <summary>
        /// Gets whether the "limitToList" value is set.
        /// </summary>
        /// <remarks>
        /// An optional list of the only valid values in the data structure.<br/>
        /// Each item must be of the correct data type.
        /// </remarks>
        
        public bool LimitToListHasValue { get { return _LimitToListHasValue; } }
    
        /// <summary>
        /// Gets or sets the "allowNotSet" value.
        /// </summary>
        /// <remarks>
        /// If true, the rule is treated as valid if the item is NOT_SET.<br/>
        /// If false, the rule is treated as invalid if the item is NOT_SET.
        /// </remarks>
        
        public bool? AllowNotSet
        {
            get { return _AllowNotSet; }
            set
            {
                // Nullable so an explicit null can be held apart from true and false, and from the
                // unset state tracked by the flag.
                _AllowNotSet = value;
                _AllowNotSetHasValue = true;
            }
        }
    
        /// <summary>
        /// Gets whether the "allowNotSet" value is set.
        /// </summary>
        /// <remarks>
        /// If true, the rule is treated as valid if the item is NOT_SET.<br/>
        /// If false, the rule is treated as invalid if the item is NOT_SET.
        /// </remarks>
        
        public bool AllowNotSetHasValue { get { return _AllowNotSetHasValue; } }
    
        /// <summary>
        /// Gets or sets the "minLength" value.
        /// </summary>
        /// <remarks>
        /// The minimum length of the string required.
        /// </remarks>
        
        public int? MinLength
        {
            get { return _MinLength; }
            set
            {
                // No range check is made here; a negative value, or a minimum above MaxLength, is
                // stored and serialized as given.
                _MinLength = value;
                _MinLengthHasValue = true;
            }
        }
    
        /// <summary>
        /// Gets whether the "minLength" value is set.
        /// </summary>
        /// <remarks>
        /// The minimum length of the string required.
        /// </remarks>
        
        public bool MinLengthHasValue { get { return _MinLengthHasValue; } }
    
        /// <summary>
        /// Gets or sets the "maxLength" value.
        /// </summary>
        /// <remarks>
        /// The maximum length of the string allowed.
        /// </remarks>
        
        public int? MaxLength
        {
            get { return _MaxLength; }
            set
            {
                // No check against MinLength is made; both are kept exactly as set.
                _MaxLength = value;
                _MaxLengthHasValue = true;
            }
        }
    
        /// <summary>
        /// Gets whether the "maxLength" value is set.
        /// </summary>
        /// <remarks>
        /// The maximum length of the string allowed.
        /// </remarks>
        
        public bool MaxLengthHasValue { get { return _MaxLengthHasValue; } }
    
        /// <summary>
        /// Gets or sets the "trim" value.
        /// </summary>
        /// <remarks>
        /// Indicates the whether the value should be trimmed of any extra white space.
        /// </remarks>
        
        public bool? Trim
        {
            get { return _Trim; }
            set
            {
                _Trim = value;
                _TrimHasValue = true;
            }
        }
    
        /// <summary>
        /// Gets whether the "trim" value is set.
        /// </summary>
        /// <remarks>
        /// Indicates the whether the value should be trimmed of any extra white space.
        /// </remarks>
        
        public bool TrimHasValue { get { return _TrimHasValue; } }
    
        /// <summary>
        /// Gets or sets the "patternType" value.
        /// </summary>
        /// <remarks>
        /// Identifies if validation to a standard pattern occurs, "regex" or "regexName".
        /// </remarks>
        
        public string PatternType
        {
            get { return _PatternType; }
            set
            {
                // Any string is accepted; no check is made here that it is one of the pattern
                // kinds named above.
                _PatternType = value;
                _PatternTypeHasValue = true;
            }
        }
    
        /// <summary>
        /// Gets whether the "patternType" value is set.
        /// </summary>
        /// <remarks>
        /// Identifies if validation to a standard pattern occurs, "regex" or "regexName".
        /// </remarks>
        
        public bool PatternTypeHasValue { get { return _PatternTypeHasValue; } }
    
        /// <summary>
        /// Gets or sets the "patternName" value.
        /// </summary>
        /// <remarks>
        /// Identifies which standard pattern name to validate to, "int8", "int16", "int32",<br/>
        /// "int64", "uint8", "uint16", "uint32", "uint64", "float8", "float16", "float32", "float64".
        /// </remarks>
        
        public string PatternName
        {
            get { return _PatternName; }
            set
            {
                // Any string is accepted; it is not checked against the listed names or against
                // PatternType.
                _PatternName = value;
                _PatternNameHasValue = true;
            }
        }
    
        /// <summary>
        /// Gets whether the "patternName" value is set.
        /// </summary>
        /// <remarks>
        /// Identifies which standard pattern name to validate to, "int8", "int16", "int32",<br/>
        /// "int64", "uint8", "uint16", "uint32", "uint64", "float8", "float16", "float32", "float64".
        /// </remarks>
        
        public bool PatternNameHasValue { get { return _PatternNameHasValue; } }
    
        /// <summary>
        /// Gets or sets the "customRegex" value.
        /// </summary>
        /// <remarks>
        /// The regex to validate to.
        /// </remarks>
        
        public string CustomRegex
        {
            get { return _CustomRegex; }
            set
            {
                // The text is stored as given; it is not compiled or checked as a regular
                // expression here.
                _CustomRegex = value;
                _CustomRegexHasValue = true;
            }
        }
    
        /// <summary>
        /// Gets whether the "customRegex" value is set.
        /// </summary>
        /// <remarks>
        /// The regex to validate to.
        /// </remarks>
        
        public bool CustomRegexHasValue { get { return _CustomRegexHasValue; } }
    
        /// <summary>
        /// Internal implementation detail.
        /// </summary>
        /// <param name="builder">Used for an internal implementation detail.</param>
        
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first so inherited keys precede these rules in the output.
            base.AddMembers(builder); // "urn:pelmedex.com:ipa:baseDataValidationRules"
            
            // Every rule is written only when its flag is set, so a parsed object reproduces
            // exactly the keys it was read with, and a set null is written as null rather than
            // dropped.
            builder.AddMember<int?>(_MinItemsPropertyName, _MinItems, _MinItemsHasValue, JsonBuilderOptions.IfSet, JsonBuilder.SerializeInt);
            builder.AddMember<int?>(_MaxItemsPropertyName, _MaxItems, _MaxItemsHasValue, JsonBuilderOptions.IfSet, JsonBuilder.SerializeInt);
            // The list is written element by element as strings; an unset list produces no key at
            // all.
            builder.AddMember<List<string>>(_LimitToListPropertyName, _LimitToList, _LimitToListHasValue, JsonBuilderOptions.IfSet, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            builder.AddMember<bool?>(_AllowNotSetPropertyName, _AllowNotSet, _AllowNotSetHasValue, JsonBuilderOptions.IfSet, JsonBuilder.SerializeBoolean);
            builder.AddMember<int?>(_MinLengthPropertyName, _MinLength, _MinLengthHasValue, JsonBuilderOptions.IfSet, JsonBuilder.SerializeInt);
            builder.AddMember<int?>(_MaxLengthPropertyName, _MaxLength, _MaxLengthHasValue, JsonBuilderOptions.IfSet, JsonBuilder.SerializeInt);
            builder.AddMember<bool?>(_TrimPropertyName, _Trim, _TrimHasValue, JsonBuilderOptions.IfSet, JsonBuilder.SerializeBoolean);
            builder.AddMember<string>(_PatternTypePropertyName, _PatternType, _PatternTypeHasValue, JsonBuilderOptions.IfSet, JsonBuilder.SerializeString);
            builder.AddMember<string>(_PatternNamePropertyName, _PatternName, _PatternNameHasValue, JsonBuilderOptions.IfSet, JsonBuilder.SerializeString);
            builder.AddMember<string>(_CustomRegexPropertyName, _CustomRegex, _CustomRegexHasValue, JsonBuilderOptions.IfSet, JsonBuilder.SerializeString);
        }
    
        /// <summary>
        /// Internal implementation detail.
        /// </summary>
        /// <param name="json">Used for an internal implementation detail.</param>
        /// <returns>An object of type "StringDataValidationRulesDataContract" represented by the provided JSON.</returns>
        
        public static StringDataValidationRulesDataContract CreateFromJson(string json) { return ConvertFromJson(JsonParser.ParseObject(json)); }
        
        /// <summary>
        /// Internal implementation detail.
        /// </summary>
        /// <param name="json">Used for an internal implementation detail.</param>
        /// <returns>An object of type "StringDataValidationRulesDataContract" represented by the provided JSON.</returns>
        
        public static StringDataValidationRulesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, StringDataValidationRulesDataContract> factory;
        
            // A registered subtype wins over this class; an unknown or missing type name falls
            // back to this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
        
            return new StringDataValidationRulesDataContract(json);
        }
        
        
        // Shared by all callers and filled by RegisterSubtype; lookup and registration on
        // different threads are not guarded here.
        private static readonly Dictionary<string, Func<IDictionary<string, object>, StringDataValidationRulesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StringDataValidationRulesDataContract>>();
    
        /// <summary>
        /// Registers a subtype factory for the type name.
        /// </summary>
        /// <param name="typeName">Used for an internal implementation detail.</param>
        /// <param name="factory">Used for an internal implementation detail.</param>
        
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StringDataValidationRulesDataContract> factory)
        {
            // A repeat registration for the same name replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        
            // Also registering with the base lets a parse that starts from the base rules type
            // reach this subtype.
            BaseDataValidationRulesDataContract.RegisterSubtype(typeName, factory);
        }
        
        private const string _MinItemsPropertyName = "minItems"; // int32 (StringDataValidationRulesDataContract) #1
        private int? _MinItems;
        private bool _MinItemsHasValue;
        
        private const string _MaxItemsPropertyName = "maxItems"; // int32 (StringDataValidationRulesDataContract) #2
        private int? _MaxItems;
        private bool _MaxItemsHasValue;
        
        private const string _LimitToListPropertyName = "limitToList"; // utils.ConstrainedArrayListOf<string> (StringDataValidationRulesDataContract) #3
        private List<string> _LimitToList;
        private bool _LimitToListHasValue;
        
        private const string _AllowNotSetPropertyName = "allowNotSet"; // boolean (StringDataValidationRulesDataContract) #4
        private bool? _AllowNotSet;
        private bool _AllowNotSetHasValue;
        
        private const string _MinLengthPropertyName = "minLength"; // int32 (StringDataValidationRulesDataContract) #5
        private int? _MinLength;
        private bool _MinLengthHasValue;
        
        private const string _MaxLengthPropertyName = "maxLength"; // int32 (StringDataValidationRulesDataContract) #6
        private int? _MaxLength;
        private bool _MaxLengthHasValue;
        
        private const string _TrimPropertyName = "trim"; // boolean (StringDataValidationRulesDataContract) #7
        private bool? _Trim;
        private bool _TrimHasValue;
        
        private const string _PatternTypePropertyName = "patternType"; // string (StringDataValidationRulesDataContract) #8
        private string _PatternType;
        private bool _PatternTypeHasValue;
        
        private const string _PatternNamePropertyName = "patternName"; // string (StringDataValidationRulesDataContract) #9
        private string _PatternName;
        private bool _PatternNameHasValue;
        
        private const string _CustomRegexPropertyName = "customRegex"; // string (StringDataValidationRulesDataContract) #10
        private string _CustomRegex;
        private bool _CustomRegexHasValue;
        
        /// <summary>
        /// Internal implementation detail.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        
        public override string ToString()
        {
            // Unset rules print as "<not set>"; LimitToList prints through Convert.ToString, which
            // gives the list's type name rather than its items.
            return string.Format("[StringDataValidationRulesDataContract: " +
                                 "MinItems='{0}', " +
                                 "MaxItems='{1}', " +
                                 "LimitToList='{2}', " +
                                 "AllowNotSet='{3}', " +
                                 "MinLength='{4}', " +
                                 "MaxLength='{5}', " +
                                 "Trim='{6}', " +
                                 "PatternType='{7}', " +
                                 "PatternName='{8}', " +
                                 "CustomRegex='{9}']",
                                 _MinItemsHasValue ? Convert.ToString(_MinItems) : "<not set>", _MaxItemsHasValue ? Convert.ToString(_MaxItems) : "<not set>", _LimitToListHasValue ? Convert.ToString(_LimitToList) : "<not set>", _AllowNotSetHasValue ? Convert.ToString(_AllowNotSet) : "<not set>", _MinLengthHasValue ? Convert.ToString(_MinLength) : "<not set>", _MaxLengthHasValue ? Convert.ToString(_MaxLength) : "<not set>", _TrimHasValue ? Convert.ToString(_Trim) : "<not set>", _PatternTypeHasValue ? Convert.ToString(_PatternType) : "<not set>", _PatternNameHasValue ? Convert.ToString(_PatternName) : "<not set>", _CustomRegexHasValue ? Convert.ToString(_CustomRegex) : "<not set>");
        }
    }
}
