/*
 * Carries one ComplexValueDataContract initial value under the JSON member "val", on top of the
 * base single-value item's members. Reading goes CreateFromJson, then ConvertFromJson, then either
 * a registered subtype factory or the protected JSON constructor, which converts the nested object
 * through ComplexValueDataContract.ConvertFromJson. Writing goes through AddMembers with
 * SerializeDataContract. The Val setter also raises _ValHasValue, which keeps an explicit null
 * separate from a value that was never given.
 */
using System;
using System.Collections.Generic;
using JsonBuilder = PELMEDEX.WebServices.Core.JsonBuilder;
using JsonParser = PELMEDEX.WebServices.Core.JsonParser;
using JsonConverters = PELMEDEX.WebServices.Core.JsonConverters;
using JsonBuilderOptions = PELMEDEX.WebServices.Core.JsonBuilderOptions;
using DictionaryExtensions = PELMEDEX.WebServices.Core.DictionaryExtensions;

namespace PELMEDEX.ICWS.Ipa {
    public class PropDefInitialValuesItemComplexSingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForComplexSing {
        #region Initialization 
        public PropDefInitialValuesItemComplexSingDataContract()
            : base() {
            __TypeValue = @"urn:pelmedex.com:ipa:propDefInitialValuesItemComplexSing";
        }
        protected PropDefInitialValuesItemComplexSingDataContract(IDictionary<string, object> json)
            : base(json) {
            // ToObject turns the "val" dictionary into the nested contract. Assignment goes
            // through the Val setter, so whenever SetValue calls it, ValHasValue becomes true.
            DictionaryExtensions.SetValue<ComplexValueDataContract>(json, _ValPropertyName, v => Val = v, a1 => JsonConverters.ToObject<ComplexValueDataContract>(a1, a2 => ComplexValueDataContract.ConvertFromJson(a2)), JsonBuilderOptions.IncludeNulls, @"PropDefInitialValuesItemComplexSingDataContract");
        }
        #endregion Initialization 

        #region Properties 
        public ComplexValueDataContract Val {
            get {
                return _Val;
            }
            set {
                _Val = value;
                // Set even when value is null; no member resets it. The object is stored by
                // reference, so later edits to it show up on output.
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

        private ComplexValueDataContract _Val;
        private bool _ValHasValue;
        #endregion Property backing members 

        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Base members are added first. The nested contract is written with
            // SerializeDataContract, and the has-value flag is passed next to it so the set or
            // unset state reaches the builder.
            builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.IncludeNulls, JsonBuilder.SerializeDataContract);
        }

        #region Static helper methods 
        static public PropDefInitialValuesItemComplexSingDataContract CreateFromJson(string json) {
            // A non-object JSON root makes ParseObject throw ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Only a non-null type name found in _SubtypeFactories diverts construction. Every other
        /// input, including an unregistered name, yields this class.
        /// </summary>
        static public PropDefInitialValuesItemComplexSingDataContract ConvertFromJson(IDictionary<string, object> json) {
            string subtypeName = DictionaryExtensions.GetTypeNameOrNull(json); 
            if (subtypeName != null) {
                Func<IDictionary<string, object>, PropDefInitialValuesItemComplexSingDataContract> subtypeFactory;
                if (_SubtypeFactories.TryGetValue(subtypeName, out subtypeFactory)) {
                    return subtypeFactory(json);
                }
            }
            return new PropDefInitialValuesItemComplexSingDataContract(json);
        }
        static public void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemComplexSingDataContract> factory) {
            // A second registration under the same name overwrites the first without error, and
            // the factory is also handed to the base registry.
            _SubtypeFactories[typeName] = factory;
            BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// One static table for the class, shared by all callers; a subtype must be registered
        /// before its JSON is converted.
        /// </summary>
        static Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemComplexSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemComplexSingDataContract>>();
        #endregion Static helper methods 

        #region Testing support 
        /// <summary>
        /// Unset prints "&lt;not set&gt;". An assigned null prints an empty string, and an assigned
        /// object prints whatever its own ToString returns.
        /// </summary>
        public override string ToString() {
            return String.Format(@"[PropDefInitialValuesItemComplexSingDataContract: " + 
                                 @"Val='{0}'" + 
                                 "]", 
                                 _ValHasValue ? Convert.ToString(_Val) : @"<not set>");
        }
        #endregion Testing support 
    }
}
