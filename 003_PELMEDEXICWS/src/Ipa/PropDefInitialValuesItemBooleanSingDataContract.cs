/*
 * Carries one nullable boolean initial value under the JSON member "val", on top of the members
 * handled by BasePropDefInitialValuesItemSingDataContract. Parsing runs CreateFromJson and then
 * ConvertFromJson, which either hands the dictionary to a registered subtype factory or calls the
 * protected JSON constructor. Writing runs through the AddMembers override. Val and _ValHasValue
 * change together, so an explicit null and a never-assigned value stay distinguishable.
 */
using System;
using System.Collections.Generic;
using JsonBuilder = PELMEDEX.WebServices.Core.JsonBuilder;
using JsonParser = PELMEDEX.WebServices.Core.JsonParser;
using JsonConverters = PELMEDEX.WebServices.Core.JsonConverters;
using JsonBuilderOptions = PELMEDEX.WebServices.Core.JsonBuilderOptions;
using DictionaryExtensions = PELMEDEX.WebServices.Core.DictionaryExtensions;

namespace PELMEDEX.ICWS.Ipa {
    public class PropDefInitialValuesItemBooleanSingDataContract : BasePropDefInitialValuesItemSingDataContract, ISpgValForBooleanSing {
        #region Initialization 
        public PropDefInitialValuesItemBooleanSingDataContract()
            : base() {
            __TypeValue = @"urn:pelmedex.com:ipa:propDefInitialValuesItemBooleanSing";
        }
        protected PropDefInitialValuesItemBooleanSingDataContract(IDictionary<string, object> json)
            : base(json) {
            // Assigns through the Val setter rather than _Val, so whenever SetValue invokes the
            // lambda, the has-value flag is set as well.
            DictionaryExtensions.SetValue<bool?>(json, _ValPropertyName, v => Val = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.IncludeNulls, @"PropDefInitialValuesItemBooleanSingDataContract");
        }
        #endregion Initialization 

        #region Properties 
        /// <summary>
        /// The boolean value of the property.
        /// </summary>
        public bool? Val {
            get {
                return _Val;
            }
            set {
                _Val = value;
                // The flag is set even for null: after Val = null, Val is null but ValHasValue is
                // true. Nothing in the class clears it again.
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

        private bool? _Val;
        private bool _ValHasValue;
        #endregion Property backing members 

        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Base members are added first. The value and its flag are passed as separate
            // arguments, so the builder receives both the set or unset state and IncludeNulls.
            builder.AddMember(_ValPropertyName, _Val, _ValHasValue, JsonBuilderOptions.IncludeNulls, JsonBuilder.SerializeBoolean);
        }

        #region Static helper methods 
        static public PropDefInitialValuesItemBooleanSingDataContract CreateFromJson(string json) {
            // ParseObject assumes the top-level JSON is an object; an array or scalar throws
            // ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// A null type name, or a name not registered in this class's table, falls through to a
        /// plain instance of this class built from the same dictionary.
        /// </summary>
        static public PropDefInitialValuesItemBooleanSingDataContract ConvertFromJson(IDictionary<string, object> json) {
            string subtypeName = DictionaryExtensions.GetTypeNameOrNull(json); 
            if (subtypeName != null) {
                Func<IDictionary<string, object>, PropDefInitialValuesItemBooleanSingDataContract> subtypeFactory;
                if (_SubtypeFactories.TryGetValue(subtypeName, out subtypeFactory)) {
                    return subtypeFactory(json);
                }
            }
            return new PropDefInitialValuesItemBooleanSingDataContract(json);
        }
        static public void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemBooleanSingDataContract> factory) {
            // Registering an existing name again replaces the earlier factory instead of throwing.
            // The factory is also forwarded to the base class registry.
            _SubtypeFactories[typeName] = factory;
            BasePropDefInitialValuesItemSingDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// The table is static and shared by every caller. A subtype has to be registered before
        /// ConvertFromJson meets its name, or a plain instance is built instead.
        /// </summary>
        static Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemBooleanSingDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemBooleanSingDataContract>>();
        #endregion Static helper methods 

        #region Testing support 
        /// <summary>
        /// Never assigned shows "&lt;not set&gt;". Assigned null shows an empty string, since
        /// Convert.ToString of a null object returns "". A value of true shows "True".
        /// </summary>
        public override string ToString() {
            return String.Format(@"[PropDefInitialValuesItemBooleanSingDataContract: " + 
                                 @"Val='{0}'" + 
                                 "]", 
                                 _ValHasValue ? Convert.ToString(_Val) : @"<not set>");
        }
        #endregion Testing support 
    }
}
