/*
 * Carries one date as a plain string under the JSON member "val", on top of the base single-value
 * item's members. The text passes through JsonConverters.ToString on input and SerializeString on
 * output, with no date parsing in this class. ConvertFromJson chooses between a registered subtype
 * factory and the protected JSON constructor. The Val setter keeps _ValHasValue in step, which
 * separates an explicit null from an absent value.
 */
using System;
using System.Collections.Generic;
using JsonBuilder = PELMEDEX.WebServices.Core.JsonBuilder;
using JsonParser = PELMEDEX.WebServices.Core.JsonParser;
using JsonConverters = PELMEDEX.WebServices.Core.JsonConverters;
using JsonBuilderOptions = PELMEDEX.WebServices.Core.JsonBuilderOptions;
using DictionaryExtensions = PELMEDEX.WebServices.Core.DictionaryExtensions;

namespace PELMEDEX.ICWS.Ipa {
    public class PropDefInitialValuesItemDateSingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForStringSing {
        #region Initialization 
        public PropDefInitialValuesItemDateSingDataContract()
            : base() {
            __TypeValue = @"urn:pelmedex.com:ipa:propDefInitialValuesItemDateSing";
        }
        protected PropDefInitialValuesItemDateSingDataContract(IDictionary<string, object> json)
            : base(json) {
            // The setter lambda routes through Val, so whenever SetValue invokes it, ValHasValue
            // becomes true along with the stored text.
            DictionaryExtensions.SetValue<string>(json, _ValPropertyName, v => Val = v, JsonConverters.ToString, JsonBuilderOptions.IncludeNulls, @"PropDefInitialValuesItemDateSingDataContract");
        }
        #endregion Initialization 

        #region Properties 
        public string Val {
            get {
                return _Val;
            }
            set {
                _Val = value;
                // Set even for null or an empty string, and never cleared afterwards.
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

        private string _Val;
        private bool _ValHasValue;
        #endregion Property backing members 

        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Base members are added before "val". The string goes out with SerializeString, and
            // the has-value flag is passed separately to the builder.
            builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.IncludeNulls, JsonBuilder.SerializeString);
        }

        #region Static helper methods 
        static public PropDefInitialValuesItemDateSingDataContract CreateFromJson(string json) {
            // A non-object JSON root fails in ParseObject.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Without a non-null, registered type name, a plain instance of this class is built from
        /// the dictionary.
        /// </summary>
        static public PropDefInitialValuesItemDateSingDataContract ConvertFromJson(IDictionary<string, object> json) {
            string subtypeName = DictionaryExtensions.GetTypeNameOrNull(json); 
            if (subtypeName != null) {
                Func<IDictionary<string, object>, PropDefInitialValuesItemDateSingDataContract> subtypeFactory;
                if (_SubtypeFactories.TryGetValue(subtypeName, out subtypeFactory)) {
                    return subtypeFactory(json);
                }
            }
            return new PropDefInitialValuesItemDateSingDataContract(json);
        }
        static public void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemDateSingDataContract> factory) {
            // A duplicate registration replaces the earlier factory, and the factory is also sent
            // to the base registry.
            _SubtypeFactories[typeName] = factory;
            BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// Static and shared by all callers; subtypes must be registered first to be chosen.
        /// </summary>
        static Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemDateSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemDateSingDataContract>>();
        #endregion Static helper methods 

        #region Testing support 
        /// <summary>
        /// An unset value prints "&lt;not set&gt;". An assigned null and an assigned empty string
        /// both print as Val=''.
        /// </summary>
        public override string ToString() {
            return String.Format(@"[PropDefInitialValuesItemDateSingDataContract: " + 
                                 @"Val='{0}'" + 
                                 "]", 
                                 _ValHasValue ? Convert.ToString(_Val) : @"<not set>");
        }
        #endregion Testing support 
    }
}
