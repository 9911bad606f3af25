/*
 * Carries a list of dates as plain strings under the JSON member "vals", on top of the base
 * collection item's members. The values are never parsed or validated as dates here: each element
 * goes through JsonConverters.ToString on input and JsonBuilder.SerializeString on output.
 * ConvertFromJson first tries a subtype factory registered under the JSON type name, and the Vals
 * setter keeps _ValsHasValue in step so that null and unset remain distinct.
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
    public class PropDefInitialValuesItemDateCollDataContract : BasePropDefInitialValuesItemCollDataContract, ISpgValsForStringColl {
        #region Initialization 
        public PropDefInitialValuesItemDateCollDataContract()
            : base() {
            __TypeValue = @"urn:pelmedex.com:ipa:propDefInitialValuesItemDateColl";
        }
        protected PropDefInitialValuesItemDateCollDataContract(IDictionary<string, object> json)
            : base(json) {
            // Each array element is converted with JsonConverters.ToString, so the date text is
            // kept as it arrives. Assignment goes through the Vals setter, so the flag is set
            // whenever SetValue invokes it.
            DictionaryExtensions.SetValue<List<string>>(json, _ValsPropertyName, v => Vals = v, a1 => JsonConverters.ToList<string>(a1, JsonConverters.ToString), JsonBuilderOptions.IncludeNulls, @"PropDefInitialValuesItemDateCollDataContract");
        }
        #endregion Initialization 

        #region Properties 
        public List<string> Vals {
            get {
                return _Vals;
            }
            set {
                _Vals = value;
                // Set even for a null list, and never cleared. Because the list is stored by
                // reference, the caller's later edits to it are reflected on output.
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

        private List<string> _Vals;
        private bool _ValsHasValue;
        #endregion Property backing members 

        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Base members are added first. The strings are written one by one with
            // SerializeString, and the has-value flag travels alongside them.
            builder.AddMember(_ValsPropertyName, _Vals, _ValsHasValue, JsonBuilderOptions.IncludeNulls, a1 => JsonBuilder.SerializeList<string>(a1, JsonBuilder.SerializeString));
        }

        #region Static helper methods 
        static public PropDefInitialValuesItemDateCollDataContract CreateFromJson(string json) {
            // ParseObject throws ArgumentException when the JSON root is not an object.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Falls back to this class whenever the type name is null or has no registered factory, so
        /// unknown subtypes still parse as a date collection.
        /// </summary>
        static public PropDefInitialValuesItemDateCollDataContract ConvertFromJson(IDictionary<string, object> json) {
            string subtypeName = DictionaryExtensions.GetTypeNameOrNull(json); 
            if (subtypeName != null) {
                Func<IDictionary<string, object>, PropDefInitialValuesItemDateCollDataContract> subtypeFactory;
                if (_SubtypeFactories.TryGetValue(subtypeName, out subtypeFactory)) {
                    return subtypeFactory(json);
                }
            }
            return new PropDefInitialValuesItemDateCollDataContract(json);
        }
        static public void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PropDefInitialValuesItemDateCollDataContract> factory) {
            // Overwrites any factory previously registered under the same name, and also forwards
            // it to BasePropDefInitialValuesItemCollDataContract.
            _SubtypeFactories[typeName] = factory;
            BasePropDefInitialValuesItemCollDataContract.RegisterSubtype(typeName, factory);
        }
        /// <summary>
        /// One static table shared by all callers; registration must precede conversion.
        /// </summary>
        static Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemDateCollDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PropDefInitialValuesItemDateCollDataContract>>();
        #endregion Static helper methods 

        #region Testing support 
        /// <summary>
        /// A set list prints its List type name rather than the dates it holds, and an unset list
        /// prints "&lt;not set&gt;".
        /// </summary>
        public override string ToString() {
            return String.Format(@"[PropDefInitialValuesItemDateCollDataContract: " + 
                                 @"Vals='{0}'" + 
                                 "]", 
                                 _ValsHasValue ? Convert.ToString(_Vals) : @"<not set>");
        }
        #endregion Testing support 
    }
}
