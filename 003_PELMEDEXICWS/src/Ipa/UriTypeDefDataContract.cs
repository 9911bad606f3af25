using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Ipa {
    
    /// <summary>
    /// JSON record for a URI type definition holding optional initial values and validation rules;
    /// each member is written only when assigned.
    /// </summary>
    public class UriTypeDefDataContract : BaseTypeDefDataContract, ISpgInitialValues {
        
        private static readonly Dictionary<String, Func<IDictionary<String, Object>, UriTypeDefDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, Object>, UriTypeDefDataContract>>();
        
        private const String _InitialValuesPropertyName = "initialValues";

        private const String _RulesPropertyName = "rules";
        
        private List<String> _InitialValues;
        /// <summary>
        /// Assignment flag kept apart from the list so an explicitly assigned null list is still
        /// emitted.
        /// </summary>
        private Boolean _InitialValuesHasValue;
        
        private UriDataValidationRulesDataContract _Rules;
        private Boolean _RulesHasValue;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="UriTypeDefDataContract"/> class.
        /// </summary>
        public UriTypeDefDataContract() {
            // Default construction stamps this type name so serialization identifies the concrete
            // type.
            this.__TypeValue = "urn:pelmedex.com:ipa:uriTypeDef";
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UriTypeDefDataContract"/> class.
        /// </summary>
        /// <param name="json">
        /// Dictionary of JSON values
        /// </param>
        /// <exception cref="System.InvalidOperationException">
        /// '__type' property is missing or not set to a valid subtype name for UriTypeDefDataContract.
        /// </exception>
        protected UriTypeDefDataContract(IDictionary<String, Object> json) : 
                base(json) {
            // Both members are optional; when "initialValues" is missing InitialValues stays null
            // and InitialValuesHasValue stays false.
            DictionaryExtensions.SetValue<List<String>>(json, _InitialValuesPropertyName, (List<String> v) => {
                        this.InitialValues = v;
                    }, (Object o0) => {
                        return JsonConverters.ToList<String>(o0, JsonConverters.ToString);
                    }, JsonBuilderOptions.MayBeOmitted, "UriTypeDefDataContract");
            // Nested rules go through their own ConvertFromJson, so a registered rules subtype is
            // honoured here too.
            DictionaryExtensions.SetValue<UriDataValidationRulesDataContract>(json, _RulesPropertyName, (UriDataValidationRulesDataContract v) => {
                        this.Rules = v;
                    }, (Object o0) => {
                        return JsonConverters.ToObject<UriDataValidationRulesDataContract>(o0, UriDataValidationRulesDataContract.ConvertFromJson);
                    }, JsonBuilderOptions.MayBeOmitted, "UriTypeDefDataContract");
        }
        
        /// <summary>
        /// Gets or sets the initial values.
        /// </summary>
        public List<String> InitialValues {
            get {
                return this._InitialValues;
            }
            // The list is held by reference; changing it later changes what AddMembers writes.
            set {
                this._InitialValues = value;
                this._InitialValuesHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the initial values have been set.
        /// </summary>
        public Boolean InitialValuesHasValue {
            get {
                return this._InitialValuesHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the data rules.
        /// </summary>
        public UriDataValidationRulesDataContract Rules {
            get {
                return this._Rules;
            }
            set {
                this._Rules = value;
                this._RulesHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets a value indicating whether the data rules have been set.
        /// </summary>
        public Boolean RulesHasValue {
            get {
                return this._RulesHasValue;
            }
        }
        
        /// <summary>
        /// Builds with members for the <see cref="UriTypeDefDataContract"/> class.
        /// </summary>
        /// <param name="builder">
        /// JSON string container builder.
        /// </param>
        protected override void AddMembers(JsonBuilder builder) {
            // Inherited members are written before these two, in the order initialValues then
            // rules.
            base.AddMembers(builder);
            builder.AddMember<List<String>>(_InitialValuesPropertyName, this._InitialValues, this._InitialValuesHasValue, JsonBuilderOptions.MayBeOmitted, (List<String> list0) => {
                        return JsonBuilder.SerializeList<String>(list0, (String v) => {
                                    return JsonBuilder.SerializeString(v);
                                });
                    });
            builder.AddMember<UriDataValidationRulesDataContract>(_RulesPropertyName, this._Rules, this._RulesHasValue, JsonBuilderOptions.MayBeOmitted, (UriDataValidationRulesDataContract v) => {
                        return JsonBuilder.SerializeDataContract(v);
                    });
        }
        
        /// <summary>
        /// Creates an instance of the <see cref="UriTypeDefDataContract"/> class from a JSON string.
        /// </summary>
        /// <param name="json">
        /// JSON string
        /// </param>
        /// <returns>
        /// An instance of UriTypeDefDataContract.
        /// </returns>
        public static UriTypeDefDataContract CreateFromJson(String json) {
            Object parsedObject;
            parsedObject = JsonParser.ParseObject(json);
            return ConvertFromJson(((IDictionary<String, Object>)(parsedObject)));
        }
        
        /// <summary>
        /// Converts a dictionary of JSON values to an instance of <see cref="UriTypeDefDataContract"/>.
        /// </summary>
        /// <param name="json">
        /// Dictionary of JSON values.
        /// </param>
        /// <returns>
        /// An instance of the <see cref="UriTypeDefDataContract"/> class.
        /// </returns>
        public new static UriTypeDefDataContract ConvertFromJson(IDictionary<String, Object> json) {
            String typeName;
            Func<IDictionary<String, Object>, UriTypeDefDataContract> factory;
            typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            // Falls back to this class when no factory matches the type name, including when none
            // is given.
            if (((typeName != null) 
                        && _SubtypeFactories.TryGetValue(typeName, out factory))) {
                return factory(json);
            }
            return new UriTypeDefDataContract(json);
        }
        
        /// <summary>
        /// Registers a subtype factory method for a subtype type name.
        /// </summary>
        /// <param name="typeName">
        /// Subtype type name.
        /// </param>
        /// <param name="factory">
        /// Subtype factory method.
        /// </param>
        public static void RegisterSubtype(String typeName, Func<IDictionary<String, Object>, UriTypeDefDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
            // Also registered with the base type so parsing through the base dispatches to this
            // subtype.
            BaseTypeDefDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// Returns a string representation of the UriTypeDefDataContract class.
        /// </summary>
        /// <returns>
        /// The string representation for the UriTypeDefDataContract class.
        /// </returns>
        public override String ToString() {
            // Convert.ToString on a List gives its type name, not its items, so this output does
            // not list the values.
            return String.Format("[UriTypeDefDataContract: InitialValues=\'{0}\', Rules=\'{1}\']", (this._InitialValuesHasValue ? Convert.ToString(this._InitialValues) : "<not set>"), (this._RulesHasValue ? Convert.ToString(this._Rules) : "<not set>"));
        }
    }
}
