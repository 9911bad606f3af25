/*
 * Carries a list of ComplexValueDataContract items as an initial value under the JSON member
 * "vals", on top of the base collection item's members. The JSON constructor converts the array
 * element by element, each through ComplexValueDataContract.ConvertFromJson. AddMembers writes the
 * list back with SerializeDataContract per element. ConvertFromJson prefers a registered subtype
 * factory chosen by type name, and the Vals setter and _ValsHasValue stay tied so an assigned null
 * and an unset list remain distinct.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JsonBuilder = PELMEDEX.WebServices.Core.JsonBuilder;
using JsonParser = PELMEDEX.WebServices.Core.JsonParser;
using JsonConverters = PELMEDEX.WebServices.Core.JsonConverters;
using JsonBuilderOptions = PELMEDEX.WebServices.Core.JsonBuilderOptions;
using DictionaryExtensions = PELMEDEX.WebServices.Core.DictionaryExtensions;

namespace PELMEDEX.ICWS.Ipa {
    public class PropDefInitialValuesItemComplexCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForComplexColl {
        #region Initialization 
        public PropDefInitialValuesItemComplexCollDataContract()
            : base() {
            __TypeValue = @"urn:pelmedex.com:ipa:propDefInitialValuesItemComplexColl";
        }
        protected PropDefInitialValuesItemComplexCollDataContract(IDictionary<string, object> json)
            : base(json) {
            // Nested converters: ToList walks the JSON array and ToObject turns each element
            // dictionary into one contract. The result reaches the field only through the Vals
            // setter, so the flag is set whenever SetValue invokes it.
            DictionaryExtensions.SetValue<List<ComplexValueDataContract>>(json, _ValsPropertyName, v => Vals = v, a1 => JsonConverters.ToList<ComplexValueDataContract>(a1, a2 => JsonConverters.ToObject<ComplexValueDataContract>(a2, b => ComplexValueDataContract.ConvertFromJson(b))), JsonBuilderOptions.IncludeNulls, @"PropDefInitialValuesItemComplexCollDataContract");
        }
        #endregion Initialization 

        #region Properties 
        public List<ComplexValueDataContract> Vals {
            get {
                return _Vals;
            }
            set {
                _Vals = value;
                // The list is kept by reference, so later changes made through the caller's list
                // appear here and in serialized output.
                _ValsHasValue = true;
            }
        }
        public bool ValsHasValue {
            get {
                return _ValsHasValue;
            }
        }
        #endregion Properties 

        #region Property backing members 
        private const string _ValsPropertyName = "vals";

        private List<ComplexValueDataContract> _Vals;
        private bool _ValsHasValue;
        #endregion Property backing members 

        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Base members are added before "vals". Each element is written with
            // SerializeDataContract, while the flag travels separately so the builder knows
            // whether the list was assigned.
            builder.AddMember(_ValsPropertyName, _Vals, _ValsHasValue, JsonBuilderOptions.IncludeNulls, a1 => JsonBuilder.SerializeList<ComplexValueDataContract>(a1, JsonBuilder.SerializeDataContract));
        }

        #region Static helper methods 
        static public PropDefInitialValuesItemComplexCollDataContract CreateFromJson(string json) {
            // ParseObject throws ArgumentException if the parsed JSON is not an object.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Lookup order: read the type name, try this class's factory table, and otherwise build a
        /// plain instance. This fallback covers both a missing name and an unknown one.
        /// </summary>
        static public PropDefInitialValuesItemComplexCollDataContract ConvertFromJson(IDictionary<string, object> json) {
            string subtypeName = DictionaryExtensions.GetTypeNameOrNull(json); 
            if (subtypeName != null) {
                Func<IDictionary<string, object>, PropDefInitialValuesItemComplexCollDataContract> subtypeFactory;
                if (_SubtypeFactories.TryGetValue(subtypeName, out subtypeFactory)) {
                    return subtypeFactory(json);
                }
            }
            return new PropDefInitialValuesItemComplexCollDataContract(json);
        }
        static public void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemComplexCollDataContract> factory) {
            // Indexer assignment means a repeated name silently replaces the previous factory. The
            // factory is also registered with BasePropDefInitialValuesItemCollDataContract.
            _SubtypeFactories[typeName] = factory;
            BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// Static and shared across all callers; registration must happen before conversion for a
        /// subtype to be chosen.
        /// </summary>
        static Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemComplexCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemComplexCollDataContract>>();
        #endregion Static helper methods 

        #region Testing support 
        /// <summary>
        /// Convert.ToString on a List returns its type name rather than its elements, so a set list
        /// shows the type name and item values are not printed.
        /// </summary>
        public override string ToString() {
            return String.Format(@"[PropDefInitialValuesItemComplexCollDataContract: " + 
                                 @"Vals='{0}'" + 
                                 "]", 
                                 _ValsHasValue ? Convert.ToString(_Vals) : @"<not set>");
        }
        #endregion Testing support 
    }
}
