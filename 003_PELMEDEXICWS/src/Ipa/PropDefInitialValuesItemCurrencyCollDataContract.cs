/*
 * Carries a list of CurrencyValueDataContract items as an initial value under the JSON member
 * "vals", layered on the base collection item's members. The JSON constructor maps each array
 * element to a contract through CurrencyValueDataContract.ConvertFromJson. AddMembers serializes
 * each element with SerializeDataContract. ConvertFromJson gives a registered subtype factory
 * first claim on the dictionary, and the Vals setter raises _ValsHasValue so that a list set to
 * null and a list never set stay apart.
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
    public class PropDefInitialValuesItemCurrencyCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForCurrencyColl {
        #region Initialization 
        public PropDefInitialValuesItemCurrencyCollDataContract()
            : base() {
            __TypeValue = @"urn:pelmedex.com:ipa:propDefInitialValuesItemCurrencyColl";
        }
        protected PropDefInitialValuesItemCurrencyCollDataContract(IDictionary<string, object> json)
            : base(json) {
            // ToList iterates the array and ToObject converts each element dictionary into a
            // currency contract. The list lands in the field through the Vals setter, so the flag
            // is set whenever SetValue invokes it.
            DictionaryExtensions.SetValue<List<CurrencyValueDataContract>>(json, _ValsPropertyName, v => Vals = v, a1 => JsonConverters.ToList<CurrencyValueDataContract>(a1, a2 => JsonConverters.ToObject<CurrencyValueDataContract>(a2, b => CurrencyValueDataContract.ConvertFromJson(b))), JsonBuilderOptions.IncludeNulls, @"PropDefInitialValuesItemCurrencyCollDataContract");
        }
        #endregion Initialization 

        #region Properties 
        public List<CurrencyValueDataContract> Vals {
            get {
                return _Vals;
            }
            set {
                _Vals = value;
                // Set even for a null list, and never cleared. The list is held by reference, so
                // the caller's later changes to it are visible here.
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

        private List<CurrencyValueDataContract> _Vals;
        private bool _ValsHasValue;
        #endregion Property backing members 

        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Base members go first. Each element is written with SerializeDataContract, and the
            // has-value flag is passed alongside the list.
            builder.AddMember(_ValsPropertyName, _Vals, _ValsHasValue, JsonBuilderOptions.IncludeNulls, a1 => JsonBuilder.SerializeList<CurrencyValueDataContract>(a1, JsonBuilder.SerializeDataContract));
        }

        #region Static helper methods 
        static public PropDefInitialValuesItemCurrencyCollDataContract CreateFromJson(string json) {
            // The JSON root must be an object, or ParseObject throws.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// A type name that is null or unregistered leads to a plain instance of this class built
        /// from the same dictionary.
        /// </summary>
        static public PropDefInitialValuesItemCurrencyCollDataContract ConvertFromJson(IDictionary<string, object> json) {
            string subtypeName = DictionaryExtensions.GetTypeNameOrNull(json); 
            if (subtypeName != null) {
                Func<IDictionary<string, object>, PropDefInitialValuesItemCurrencyCollDataContract> subtypeFactory;
                if (_SubtypeFactories.TryGetValue(subtypeName, out subtypeFactory)) {
                    return subtypeFactory(json);
                }
            }
            return new PropDefInitialValuesItemCurrencyCollDataContract(json);
        }
        static public void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemCurrencyCollDataContract> factory) {
            // Re-registering a name replaces the earlier factory, and the factory is also
            // forwarded to BasePropDefInitialValuesItemCollDataContract.
            _SubtypeFactories[typeName] = factory;
            BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// A static table shared by all callers; a subtype must be registered before conversion for
        /// its factory to be used.
        /// </summary>
        static Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemCurrencyCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemCurrencyCollDataContract>>();
        #endregion Static helper methods 

        #region Testing support 
        /// <summary>
        /// A set list prints the List type name from Convert.ToString, not the currency items, and
        /// an unset list prints "&lt;not set&gt;".
        /// </summary>
        public override string ToString() {
            return String.Format(@"[PropDefInitialValuesItemCurrencyCollDataContract: " + 
                                 @"Vals='{0}'" + 
                                 "]", 
                                 _ValsHasValue ? Convert.ToString(_Vals) : @"<not set>");
        }
        #endregion Testing support 
    }
}
