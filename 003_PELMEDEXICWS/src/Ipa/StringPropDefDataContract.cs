using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Data contract representing a string action property definition.
    ///
    /// See <see href="urn:pelmedex.com:ipa:stringPropDef"/> for more information.
    /// </summary>
    
    
    
    
    [DataContract]
    public class StringPropDefDataContract
        : BasePropDefBasicSimpleDataContract // {urn:pelmedex.com:ipa:basePropDefBasicSimple}
        , ISpgInitialValues // {urn:pelmedex.com:ipa:basePropDefBasicSimpleSubParts} {urn:pelmedex.com:ipa:joinableToJoinedBy} {urn:pelmedex.com:ipa:listContainerPropDefSubParts} {urn:pelmedex.com:ipa:stringPropDefSubParts}
    {
        /// <summary>
        /// Constructs the "stringPropDef" data contract with default values.
        /// </summary>
        
        public StringPropDefDataContract()
        {
            // The type name is fixed here so serialized output identifies this contract; the JSON
            // constructor leaves it to the base.
            __TypeValue = "urn:pelmedex.com:ipa:stringPropDef";
        }
        
        
        /// <summary>
        /// Constructs the "stringPropDef" data contract from a JSON dictionary.
        /// </summary>
        /// <param name="json">Used for an internal implementation detail.</param>
        
        protected StringPropDefDataContract(IDictionary<string, object> json)
             : base(json)
        {
            // Applied only when "initialValues" is present; each element is converted to a string.
            json.SetValue(_InitialValuesPropertyName, v => InitialValues = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.IfSet, "StringPropDefDataContract");
            // The nested rules go through the rules type's own ConvertFromJson, so a registered
            // rules subtype named in the nested object is built as that subtype.
            json.SetValue(_RulesPropertyName, v => Rules = v, o0 => JsonConverters.ToObject(o0, StringDataValidationRulesDataContract.ConvertFromJson), JsonBuilderOptions.IfSet, "StringPropDefDataContract");
        }
    
        /// <summary>
        /// Gets or sets the "initialValues" value.
        /// </summary>
        
        public List<string> InitialValues
        {
            get { return _InitialValues; }
            set
            {
                // The list is stored by reference, so later changes by the caller show up on
                // serialization.
                _InitialValues = value;
                _InitialValuesHasValue = true;
            }
        }
    
        /// <summary>
        /// Gets whether the "initialValues" value is set.
        /// </summary>
        
        public bool InitialValuesHasValue { get { return _InitialValuesHasValue; } }
    
        /// <summary>
        /// Gets or sets the "rules" value.
        /// </summary>
        
        public StringDataValidationRulesDataContract Rules
        {
            get { return _Rules; }
            set
            {
                // Stored by reference; setting null still marks the rules as set, so a null is
                // written back rather than omitted.
                _Rules = value;
                _RulesHasValue = true;
            }
        }
    
        /// <summary>
        /// Gets whether the "rules" value is set.
        /// </summary>
        
        public bool RulesHasValue { get { return _RulesHasValue; } }
    
        /// <summary>
        /// Internal implementation detail.
        /// </summary>
        /// <param name="builder">Used for an internal implementation detail.</param>
        
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first so inherited keys precede the initial values and
            // rules.
            base.AddMembers(builder); // "urn:pelmedex.com:ipa:basePropDefBasicSimple"
            
            builder.AddMember<List<string>>(_InitialValuesPropertyName, _InitialValues, _InitialValuesHasValue, JsonBuilderOptions.IfSet, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            // The nested contract serializes itself, including its own unset-rule omissions.
            builder.AddMember<StringDataValidationRulesDataContract>(_RulesPropertyName, _Rules, _RulesHasValue, JsonBuilderOptions.IfSet, JsonBuilder.SerializeDataContract);
        }
    
        /// <summary>
        /// Internal implementation detail.
        /// </summary>
        /// <param name="json">Used for an internal implementation detail.</param>
        /// <returns>An object of type "StringPropDefDataContract" represented by the provided JSON.</returns>
        
        public static StringPropDefDataContract CreateFromJson(string json) { return ConvertFromJson(JsonParser.ParseObject(json)); }
        
        /// <summary>
        /// Internal implementation detail.
        /// </summary>
        /// <param name="json">Used for an internal implementation detail.</param>
        /// <returns>An object of type "StringPropDefDataContract" represented by the provided JSON.</returns>
        
        public static StringPropDefDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, StringPropDefDataContract> factory;
        
            // A registered subtype wins over this class; an unknown or missing type name falls
            // back to this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
        
            return new StringPropDefDataContract(json);
        }
        
        
        /// <summary>
        /// Shared by all callers and filled by RegisterSubtype; concurrent registration and lookup
        /// are not guarded here.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, StringPropDefDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StringPropDefDataContract>>();
    
        /// <summary>
        /// Registers a subtype factory for the type name.
        /// </summary>
        /// <param name="typeName">Used for an internal implementation detail.</param>
        /// <param name="factory">Used for an internal implementation detail.</param>
        
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StringPropDefDataContract> factory)
        {
            // A repeat registration for the same name replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        
            // Also registering with the base lets a parse that starts from the base definition
            // type reach this subtype.
            BasePropDefBasicSimpleDataContract.RegisterSubtype(typeName, factory);
        }
        
        private const string _InitialValuesPropertyName = "initialValues"; // utils.ConstrainedArrayListOf<string> (StringPropDefDataContract) #1
        private List<string> _InitialValues;
        private bool _InitialValuesHasValue;
        
        private const string _RulesPropertyName = "rules"; // Validation rules for the string type (StringPropDefDataContract) #2
        private StringDataValidationRulesDataContract _Rules;
        private bool _RulesHasValue;
        
        /// <summary>
        /// Internal implementation detail.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        
        public override string ToString()
        {
            // InitialValues prints through Convert.ToString, giving the list's type name rather
            // than its items; Rules prints through its own ToString.
            return string.Format("[StringPropDefDataContract: " +
                                 "InitialValues='{0}', " +
                                 "Rules='{1}']",
                                 _InitialValuesHasValue ? Convert.ToString(_InitialValues) : "<not set>", _RulesHasValue ? Convert.ToString(_Rules) : "<not set>");
        }
    }
}
