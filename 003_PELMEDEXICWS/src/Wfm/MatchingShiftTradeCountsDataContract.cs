using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm {
    
    
    /// <summary>
    /// The number of potential matches for each day tagged for trade.
    /// <para>
    /// Required Permission(s): wfm.shift.trade.view for your own schedule, wfm.manageragent.view without logmein for some one else's schedule.
    /// </para>
    /// </summary>
    /// <remarks>
    /// JSON Properties
    /// <para>
    /// <b>matchDateUTC</b> The "yyyy-MM-dd-'T'HH:mm:ss.fff zzz" day day for which this tagcount applies. The time should always be midnight.
    /// </para>
    /// <para>
    /// <b>exactMatchesCount</b> The number of people you could trade with for this exact workday. Optional. Always included with criteria allowExact.
    /// </para>
    /// <para>
    /// <b>otherMatchesCount</b> The number of people you could trade with for some other similar day according to your trade match criteria.
    /// </para>
    /// </remarks>
    public  class MatchingShiftTradeCountsDataContract : global::PELMEDEX.WebServices.Core.DataContractBase {
        
        /// <summary>
        /// The "yyyy-MM-dd-'T'HH:mm:ss.fff zzz" day day for which this tagcount applies. The time should always be midnight.
        /// </summary>
        public global::System.DateTime MatchDateUTC {
            // Returns default(DateTime) when unset. Use MatchDateUTCHasValue to tell an absent
            // date from DateTime.MinValue.
            get {
                return _MatchDateUTC;
            }
            // Assigning the date marks it present. This code does not check the described midnight
            // rule or the DateTime Kind.
            set {
                _MatchDateUTC = value;
                _MatchDateUTCHasValue = true;
            }
        }
        
        /// <summary>
        /// True if the MatchDateUTC was explicitly set in the constructor, deserialized from JSON, or the MatchDateUTC property was set; false otherwise.
        /// </summary>
        public bool MatchDateUTCHasValue {
            get {
                return _MatchDateUTCHasValue;
            }
        }
        
        /// <summary>
        /// The number of people you could trade with for this exact workday. Optional. Always included with criteria allowExact.
        /// </summary>
        public int ExactMatchesCount {
            // Reads 0 when the member was absent. ExactMatchesCountHasValue separates "not
            // included" from "no exact matches".
            get {
                return _ExactMatchesCount;
            }
            // Any assignment, including 0, causes exactMatchesCount to be written on
            // serialization.
            set {
                _ExactMatchesCount = value;
                _ExactMatchesCountHasValue = true;
            }
        }
        
        /// <summary>
        /// True if the ExactMatchesCount was explicitly set in the constructor, deserialized from JSON, or the ExactMatchesCount property was set; false otherwise.
        /// </summary>
        public bool ExactMatchesCountHasValue {
            get {
                return _ExactMatchesCountHasValue;
            }
        }
        
        /// <summary>
        /// The number of people you could trade with for some other similar day according to your trade match criteria.
        /// </summary>
        public int OtherMatchesCount {
            // Reads 0 when the member was absent. Use OtherMatchesCountHasValue to tell whether it
            // was actually supplied.
            get {
                return _OtherMatchesCount;
            }
            // Any assignment, including 0, causes otherMatchesCount to be written on
            // serialization.
            set {
                _OtherMatchesCount = value;
                _OtherMatchesCountHasValue = true;
            }
        }
        
        /// <summary>
        /// True if the OtherMatchesCount was explicitly set in the constructor, deserialized from JSON, or the OtherMatchesCount property was set; false
        /// otherwise.
        /// </summary>
        public bool OtherMatchesCountHasValue {
            get {
                return _OtherMatchesCountHasValue;
            }
        }
        
        /// <summary>
        /// Default constructor for MatchingShiftTradeCountsDataContract.
        /// </summary>
        public MatchingShiftTradeCountsDataContract() {
        }
        
        /// <summary>
        /// Constructor for MatchingShiftTradeCountsDataContract.
        /// </summary>
        /// <param name="json">
        /// The JSON object that represents the data contract. This dictionary is available in subclasses as an IDictionary{string, object} named json.
        /// </param>
        protected MatchingShiftTradeCountsDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json) {
            // All three members are Optional and are read through the properties, so each one that
            // is present sets its flag. The date is converted with ToDateTime and the counts with
            // ToInt32.
            json.SetValue(
                        global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract._MatchDateUTCPropertyName,
                        ((v) => {
                            this.MatchDateUTC = v;
                        }),
                        global::PELMEDEX.WebServices.Core.JsonConverters.ToDateTime,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        "MatchingShiftTradeCountsDataContract");
            json.SetValue(
                        global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract._ExactMatchesCountPropertyName,
                        ((v) => {
                            this.ExactMatchesCount = v;
                        }),
                        global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        "MatchingShiftTradeCountsDataContract");
            json.SetValue(
                        global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract._OtherMatchesCountPropertyName,
                        ((v) => {
                            this.OtherMatchesCount = v;
                        }),
                        global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        "MatchingShiftTradeCountsDataContract");
        }
        
        /// <summary>
        /// Adds the members of the data contract to the JSON object being built.
        /// </summary>
        /// <param name="builder">
        /// The JsonBuilder that contains the JSON object being built.
        /// </param>
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            // The date is written only when its flag is set. Its text form comes from
            // SerializeDateTime, not from the format described in the comments.
            builder.AddMember(
                        global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract._MatchDateUTCPropertyName,
                        this._MatchDateUTC,
                        this._MatchDateUTCHasValue,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime);
            builder.AddMember(
                        global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract._ExactMatchesCountPropertyName,
                        this._ExactMatchesCount,
                        this._ExactMatchesCountHasValue,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
            builder.AddMember(
                        global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract._OtherMatchesCountPropertyName,
                        this._OtherMatchesCount,
                        this._OtherMatchesCountHasValue,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
        }
        
        /// <summary>
        /// Creates a new instance of MatchingShiftTradeCountsDataContract from a JSON string.
        /// </summary>
        /// <param name="json">
        /// The JSON string that represents a MatchingShiftTradeCountsDataContract object.
        /// </param>
        /// <returns>
        /// A new instance of MatchingShiftTradeCountsDataContract that represents the values in the JSON string. May return null.
        /// </returns>
        public static global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract CreateFromJson(string json) {
            // The parse result must be a JSON object; any other value fails in ParseObject with
            // ArgumentException.
            return global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract.ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Creates a new instance of MatchingShiftTradeCountsDataContract from an IDictionary.
        /// </summary>
        /// <param name="json">
        /// An IDictionary that contains deserialzed JSON values that represent the properties of a MatchingShiftTradeCountsDataContract
        /// object.
        /// </param>
        /// <returns>
        /// A new instance of MatchingShiftTradeCountsDataContract that represents the values in the JSON dictionary. May return null.
        /// </returns>
        public static global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            // When the type name is null or has no registered factory, the result falls back to
            // the base class. Subtypes are chosen only by an exact key match in the registry.
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract> factory = null;
            if (((typeName != null) && (_SubtypeFactories.TryGetValue(typeName, out factory) == true))) {
                return factory(json);
            }
            else {
                return new global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract(json);
            }
        }
        
        /// <summary>
        /// Registers a subtype of MatchingShiftTradeCountsDataContract that can be created when creating new MatchingShiftTradeCountsDataContract instances.
        /// </summary>
        /// <param name="typeName">
        /// The __type name to associate with the subtype.
        /// </param>
        /// <param name="factory">
        /// A Func that returns new instances of the subtype.
        /// </param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract> factory) {
            // A duplicate type name overwrites the earlier factory. Unlike
            // DataVersionsMessageDataContract, nothing is registered with a base registry here.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Returns a string representation of the MatchingShiftTradeCountsDataContract.
        /// </summary>
        /// <returns>
        /// A string that represents the MatchingShiftTradeCountsDataContract.
        /// </returns>
        public override string ToString() {
            // Unset members print as "<not set>". The date goes through Convert.ToString, so its
            // text depends on the current culture.
            return string.Format("[MatchingShiftTradeCountsDataContract: MatchDateUTC=\'{0}\', ExactMatchesCount=\'{1}\', OtherMatchesCount=\'{2}\']", ((this._MatchDateUTCHasValue == true) ? global::System.Convert.ToString(this._MatchDateUTC) : "<not set>"), ((this._ExactMatchesCountHasValue == true) ? global::System.Convert.ToString(this._ExactMatchesCount) : "<not set>"), ((this._OtherMatchesCountHasValue == true) ? global::System.Convert.ToString(this._OtherMatchesCount) : "<not set>"));
        }
        /// <summary>
        /// These names are shared by reading and writing. Changing one alters the wire contract in
        /// both directions.
        /// </summary>
        private const string _MatchDateUTCPropertyName = "matchDateUTC";
        
        private const string _ExactMatchesCountPropertyName = "exactMatchesCount";
        
        private const string _OtherMatchesCountPropertyName = "otherMatchesCount";
        
        private global::System.DateTime _MatchDateUTC;
        
        private bool _MatchDateUTCHasValue;
        
        private int _ExactMatchesCount;
        
        private bool _ExactMatchesCountHasValue;
        
        private int _OtherMatchesCount;
        
        private bool _OtherMatchesCountHasValue;
        
        /// <summary>
        /// This is a process-wide registry. A factory registered once applies to every later
        /// ConvertFromJson call for this type.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Wfm.MatchingShiftTradeCountsDataContract>>();
    }
}
