/*
 * Carries one CurrencyValueDataContract initial value under the JSON member "val", on top of the
 * base single-value item's members. Input flows from CreateFromJson to ConvertFromJson, then to a
 * registered subtype factory or the protected JSON constructor, which converts the nested object
 * with CurrencyValueDataContract.ConvertFromJson. Output flows through AddMembers with
 * SerializeDataContract. Assigning Val always raises _ValHasValue, so an explicit null differs
 * from a missing value.
 */
using System;
using System.Collections.Generic;
using JsonBuilder = PELMEDEX.WebServices.Core.JsonBuilder;
using JsonParser = PELMEDEX.WebServices.Core.JsonParser;
using JsonConverters = PELMEDEX.WebServices.Core.JsonConverters;
using JsonBuilderOptions = PELMEDEX.WebServices.Core.JsonBuilderOptions;
using DictionaryExtensions = PELMEDEX.WebServices.Core.DictionaryExtensions;

namespace PELMEDEX.ICWS.Ipa {
    public class PropDefInitialValuesItemCurrencySingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForCurrencySing {
        #region Initialization 
        public PropDefInitialValuesItemCurrencySingDataContract()
            : base() {
            __TypeValue = @"urn:pelmedex.com:ipa:propDefInitialValuesItemCurrencySing";
        }
        protected PropDefInitialValuesItemCurrencySingDataContract(IDictionary<string, object> json)
            : base(json) {
            // ToObject turns the "val" dictionary into a currency contract. Going through the Val
            // setter means ValHasValue becomes true whenever SetValue invokes the lambda.
            DictionaryExtensions.SetValue<CurrencyValueDataContract>(json, _ValPropertyName, v => Val = v, a1 => JsonConverters.ToObject<CurrencyValueDataContract>(a1, a2 => CurrencyValueDataContract.ConvertFromJson(a2)), JsonBuilderOptions.IncludeNulls, @"PropDefInitialValuesItemCurrencySingDataContract");
        }
        #endregion Initialization 

        #region Properties 
        public CurrencyValueDataContract Val {
            get {
                return _Val;
            }
            set {
                _Val = value;
                // Set even when value is null. No member in the class resets it, and the object is
                // kept by reference.
                _ValHasValue = true;
            }
        }
        public bool ValHasValue {
            get {
                return _ValHasValue;
            }
        }
        #endregion Properties 

        #region Property backing members 
        private const string _ValPropertyName = "val";

        private CurrencyValueDataContract _Val;
        private bool _ValHasValue;
        #endregion Property backing members 

        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Base members are added before "val". The currency object and its has-value flag are
            // passed as separate arguments, with SerializeDataContract as the writer.
            builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.IncludeNulls, JsonBuilder.SerializeDataContract);
        }

        #region Static helper methods 
        static public PropDefInitialValuesItemCurrencySingDataContract CreateFromJson(string json) {
            // A JSON root that is not an object makes ParseObject throw.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Subtype dispatch needs a non-null type name that is present in _SubtypeFactories.
        /// Anything else, such as a missing or unknown name, constructs this class directly.
        /// </summary>
        static public PropDefInitialValuesItemCurrencySingDataContract ConvertFromJson(IDictionary<string, object> json) {
            string subtypeName = DictionaryExtensions.GetTypeNameOrNull(json); 
            if (subtypeName != null) {
                Func<IDictionary<string, object>, PropDefInitialValuesItemCurrencySingDataContract> subtypeFactory;
                if (_SubtypeFactories.TryGetValue(subtypeName, out subtypeFactory)) {
                    return subtypeFactory(json);
                }
            }
            return new PropDefInitialValuesItemCurrencySingDataContract(json);
        }
        static public void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemCurrencySingDataContract> factory) {
            // A duplicate name overwrites the earlier factory instead of throwing. The factory is
            // also passed to the base class registry.
            _SubtypeFactories[typeName] = factory;
            BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// Static and shared; register subtypes before converting JSON that names them, or a plain
        /// instance results.
        /// </summary>
        static Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemCurrencySingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemCurrencySingDataContract>>();
        #endregion Static helper methods 

        #region Testing support 
        /// <summary>
        /// Unset shows "&lt;not set&gt;". An assigned null shows an empty string, and an assigned
        /// object shows its own ToString output.
        /// </summary>
        public override string ToString() {
            return String.Format(@"[PropDefInitialValuesItemCurrencySingDataContract: " + 
                                 @"Val='{0}'" + 
                                 "]", 
                                 _ValHasValue ? Convert.ToString(_Val) : @"<not set>");
        }
        #endregion Testing support 
    }
}
