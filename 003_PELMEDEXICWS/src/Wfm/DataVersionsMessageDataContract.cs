using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm {
    
    
    /// <summary>
    /// Holds version information for WFM agent data. Use this DTO to determine which types of agent data have unread changes,
    /// which means the corresponding agent operations can be used to request new data.
    /// </summary>
    public  class DataVersionsMessageDataContract : global::PELMEDEX.ICWS.Messaging.MessageDataContract {
        
        /// <summary>
        /// The version for the scheduling data for the agent. Each time a new version of data is available to be retrieved by using the agents/self/schedule
        /// operation, the scheduleVersion is incremented.
        /// </summary>
        public int ScheduleVersion {
            // Returns the stored value even when nothing was set, so an unset version reads as 0.
            // Check ScheduleVersionHasValue to tell "unset" from an actual version 0.
            get {
                return _ScheduleVersion;
            }
            // Every assignment marks the value as present, including 0 and the value already held.
            // No member clears the flag once it is set.
            set {
                _ScheduleVersion = value;
                _ScheduleVersionHasValue = true;
            }
        }
        
        /// <summary>
        /// True if the ScheduleVersion was explicitly set in the constructor, deserialized from JSON, or the ScheduleVersion
        /// property was set; false otherwise.
        /// </summary>
        public bool ScheduleVersionHasValue {
            // AddMembers and ToString both read this flag, so it decides whether scheduleVersion
            // appears in the output at all.
            get {
                return _ScheduleVersionHasValue;
            }
        }
        
        /// <summary>
        /// The version for the time off request data for the agent. Each time a new version of data is available to be retrieved by using the
        /// agents/self/timeoffrequests operation, the timeOffRequestVersion is incremented.
        /// </summary>
        public int TimeOffRequestVersion {
            get {
                return _TimeOffRequestVersion;
            }
            // As with ScheduleVersion, any assignment marks the version present, and the flag
            // decides whether it is written.
            set {
                _TimeOffRequestVersion = value;
                _TimeOffRequestVersionHasValue = true;
            }
        }
        
        /// <summary>
        /// True if the TimeOffRequestVersion was explicitly set in the constructor, deserialized from JSON, or the TimeOffRequestVersion
        /// property was set; false otherwise.
        /// </summary>
        public bool TimeOffRequestVersionHasValue {
            get {
                return _TimeOffRequestVersionHasValue;
            }
        }
        
        /// <summary>
        /// The version for the notifications for the agent. Each time a new notification is available to be retrieved by
        /// using the agents/self/notifications operation, the notificationVersion is incremented.
        /// </summary>
        public int NotificationVersion {
            get {
                return _NotificationVersion;
            }
            // Any assignment, even 0, marks the notification version present, so it will be
            // serialized from then on.
            set {
                _NotificationVersion = value;
                _NotificationVersionHasValue = true;
            }
        }
        
        /// <summary>
        /// True if the NotificationVersion was explicitly set in the constructor, deserialized from JSON, or the NotificationVersion
        /// property was set; false otherwise.
        /// </summary>
        public bool NotificationVersionHasValue {
            get {
                return _NotificationVersionHasValue;
            }
        }
        
        /// <summary>
        /// The version for the accrual data for the agent. Each time a new version of data is available to be retrieved by using the agents/self/accruals
        /// operation, the accrualVersion is incremented.
        /// </summary>
        public int AccrualVersion {
            get {
                return _AccrualVersion;
            }
            // Any assignment marks the accrual version present. The flag stays true for the life
            // of the object.
            set {
                _AccrualVersion = value;
                _AccrualVersionHasValue = true;
            }
        }
        
        /// <summary>
        /// True if the AccrualVersion was explicitly set in the constructor, deserialized from JSON, or the AccrualVersion
        /// property was set; false otherwise.
        /// </summary>
        public bool AccrualVersionHasValue {
            get {
                return _AccrualVersionHasValue;
            }
        }
        
        /// <summary>
        /// The version for the availability data for the agent. Each time a new version of data is available to be retrieved by using
        /// the agents/self/availability operation, the availabilityVersion is incremented.
        /// </summary>
        public int AvailabilityVersion {
            get {
                return _AvailabilityVersion;
            }
            // Any assignment marks the availability version present. The flag stays true for the
            // life of the object.
            set {
                _AvailabilityVersion = value;
                _AvailabilityVersionHasValue = true;
            }
        }
        
        /// <summary>
        /// True if the AvailabilityVersion was explicitly set in the constructor, deserialized from JSON, or the AvailabilityVersion
        /// property was set; false otherwise.
        /// </summary>
        public bool AvailabilityVersionHasValue {
            get {
                return _AvailabilityVersionHasValue;
            }
        }
        
        /// <summary>
        /// The version for the auxiliary and paid class data for the agent. Each time a new version of
        /// data is available to be retrieved the activityCodesVersion is incremented.
        /// </summary>
        public int ActivityCodesVersion {
            get {
                return _ActivityCodesVersion;
            }
            // Any assignment marks the activity codes version present. The flag stays true for the
            // life of the object.
            set {
                _ActivityCodesVersion = value;
                _ActivityCodesVersionHasValue = true;
            }
        }
        
        /// <summary>
        /// True if the ActivityCodesVersion was explicitly set in the constructor, deserialized from JSON, or the ActivityCodesVersion
        /// property was set; false otherwise.
        /// </summary>
        public bool ActivityCodesVersionHasValue {
            get {
                return _ActivityCodesVersionHasValue;
            }
        }
        
        /// <summary>
        /// The version for the trade request data for the agent. Each time a new version of data is available to be retrieved by using the
        /// trade requests operation, the tradeRequestVersion is incremented.
        /// </summary>
        public int TradeRequestVersion {
            get {
                return _TradeRequestVersion;
            }
            // Any assignment marks the trade request version present. The flag stays true for the
            // life of the object.
            set {
                _TradeRequestVersion = value;
                _TradeRequestVersionHasValue = true;
            }
        }
        
        /// <summary>
        /// True if the TradeRequestVersion was explicitly set in the constructor, deserialized from JSON, or the TradeRequestVersion
        /// property was set; false otherwise.
        /// </summary>
        public bool TradeRequestVersionHasValue {
            get {
                return _TradeRequestVersionHasValue;
            }
        }
        
        /// <summary>
        /// Default constructor for DataVersionsMessageDataContract.
        /// </summary>
        public DataVersionsMessageDataContract() {
            // Stamps the type URN on instances built in code so that the serialized message
            // carries it. The JSON constructor does not set it here and relies on the base
            // constructor reading it from the dictionary.
            this.__TypeValue = "urn:pelmedex.com:wfm:dataVersionsMessage";
        }
        
        /// <summary>
        /// Constructor for DataVersionsMessageDataContract.
        /// </summary>
        /// <param name="json">
        /// The JSON object that represents the data contract. This dictionary is available in subclasses as an IDictionary{string, object} named json.
        /// </param>
        protected DataVersionsMessageDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : 
                base(json) {
            // Each member is read through the public property setter rather than the field, so a
            // value taken from the JSON also sets its HasValue flag. Every version is Optional and
            // converted with ToInt32. The trailing class name is passed along with each read to
            // identify which contract the member belongs to.
            json.SetValue(
                        global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract._ScheduleVersionPropertyName,
                        ((v) => {
                            // Going through the property is what marks the schedule version
                            // present. Assigning the field directly would leave the flag false and
                            // drop the member on re-serialization.
                            this.ScheduleVersion = v;
                        }),
                        global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        "DataVersionsMessageDataContract");
            // The same pattern repeats for the remaining six versions. Each one reads and writes
            // through the same name constant, so the JSON names stay symmetric between input and
            // output.
            json.SetValue(
                        global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract._TimeOffRequestVersionPropertyName,
                        ((v) => {
                            this.TimeOffRequestVersion = v;
                        }),
                        global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        "DataVersionsMessageDataContract");
            json.SetValue(
                        global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract._NotificationVersionPropertyName,
                        ((v) => {
                            this.NotificationVersion = v;
                        }),
                        global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        "DataVersionsMessageDataContract");
            json.SetValue(
                        global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract._AccrualVersionPropertyName,
                        ((v) => {
                            this.AccrualVersion = v;
                        }),
                        global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        "DataVersionsMessageDataContract");
            json.SetValue(
                        global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract._AvailabilityVersionPropertyName,
                        ((v) => {
                            this.AvailabilityVersion = v;
                        }),
                        global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        "DataVersionsMessageDataContract");
            json.SetValue(
                        global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract._ActivityCodesVersionPropertyName,
                        ((v) => {
                            this.ActivityCodesVersion = v;
                        }),
                        global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        "DataVersionsMessageDataContract");
            json.SetValue(
                        global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract._TradeRequestVersionPropertyName,
                        ((v) => {
                            this.TradeRequestVersion = v;
                        }),
                        global::PELMEDEX.WebServices.Core.JsonConverters.ToInt32,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        "DataVersionsMessageDataContract");
        }
        
        /// <summary>
        /// Adds the members of the data contract to the JSON object being built.
        /// </summary>
        /// <param name="builder">
        /// The JsonBuilder that contains the JSON object being built.
        /// </param>
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder) {
            // The base members are added before this class's members, so inherited fields come
            // first in the built object. A subclass overriding this method should call it in the
            // same way.
            base.AddMembers(builder);
            // The HasValue flag is passed next to each value so that the builder can distinguish
            // an unset Optional member from one set to 0.
            builder.AddMember(
                        global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract._ScheduleVersionPropertyName,
                        this._ScheduleVersion,
                        this._ScheduleVersionHasValue,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
            builder.AddMember(
                        global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract._TimeOffRequestVersionPropertyName,
                        this._TimeOffRequestVersion,
                        this._TimeOffRequestVersionHasValue,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
            builder.AddMember(
                        global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract._NotificationVersionPropertyName,
                        this._NotificationVersion,
                        this._NotificationVersionHasValue,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
            builder.AddMember(
                        global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract._AccrualVersionPropertyName,
                        this._AccrualVersion,
                        this._AccrualVersionHasValue,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
            builder.AddMember(
                        global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract._AvailabilityVersionPropertyName,
                        this._AvailabilityVersion,
                        this._AvailabilityVersionHasValue,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
            builder.AddMember(
                        global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract._ActivityCodesVersionPropertyName,
                        this._ActivityCodesVersion,
                        this._ActivityCodesVersionHasValue,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
            builder.AddMember(
                        global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract._TradeRequestVersionPropertyName,
                        this._TradeRequestVersion,
                        this._TradeRequestVersionHasValue,
                        global::PELMEDEX.WebServices.Core.JsonBuilderOptions.Optional,
                        global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeInt);
        }
        
        /// <summary>
        /// Creates a new instance of DataVersionsMessageDataContract from a JSON string.
        /// </summary>
        /// <param name="json">
        /// The JSON string that represents a DataVersionsMessageDataContract object.
        /// </param>
        /// <returns>
        /// A new instance of DataVersionsMessageDataContract that represents the values in the JSON string. May return null.
        /// </returns>
        public static global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract CreateFromJson(string json) {
            // ParseObject returns the parsed result as an IDictionary. If the JSON text is not an
            // object, it throws ArgumentException instead of returning null.
            return global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract.ConvertFromJson(global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Creates a new instance of DataVersionsMessageDataContract from an IDictionary.
        /// </summary>
        /// <param name="json">
        /// An IDictionary that contains deserialzed JSON values that represent the properties of a DataVersionsMessageDataContract 
        /// object.
        /// </param>
        /// <returns>
        /// A new instance of DataVersionsMessageDataContract that represents the values in the JSON dictionary. May return null.
        /// </returns>
        public static global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
            // A missing or null type name skips the registry entirely and yields the base class.
            string typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract> factory = null;
            // A type name that has no registered factory also falls back to constructing this
            // class. An unknown subtype is therefore read as a plain
            // DataVersionsMessageDataContract, and members it does not know are not mapped to
            // properties.
            if (((typeName != null) && (_SubtypeFactories.TryGetValue(typeName, out factory) == true))) {
                // The factory receives the whole dictionary, so the subtype's own constructor is
                // responsible for reading both the base and the derived members.
                return factory(json);
            }
            else {
                return new global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract(json);
            }
        }
        
        /// <summary>
        /// Registers a subtype of DataVersionsMessageDataContract that can be created when creating new DataVersionsMessageDataContract instances.
        /// </summary>
        /// <param name="typeName">
        /// The __type name to associate with the subtype.
        /// </param>
        /// <param name="factory">
        /// A Func that returns new instances of the subtype.
        /// </param>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract> factory) {
            // Indexer assignment means registering the same type name again replaces the earlier
            // factory instead of throwing.
            _SubtypeFactories[typeName] = factory;
            // The factory is also registered with MessageDataContract. This lets conversion
            // through the general message type produce this subtype, which keeps the two
            // registries keyed by the same names.
            global::PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        }
        
        /// <summary>
        /// Returns a string representation of the DataVersionsMessageDataContract.
        /// </summary>
        /// <returns>
        /// A string that represents the DataVersionsMessageDataContract.
        /// </returns>
        public override string ToString() {
            // Unset versions print as "<not set>" rather than 0, mirroring the HasValue flags.
            // Values are formatted with Convert.ToString.
            return string.Format("[DataVersionsMessageDataContract: ScheduleVersion=\'{0}\', TimeOffRequestVersion=\'{1}\', NotificationVersion=\'{2}\', AccrualVersion=\'{3}\', AvailabilityVersion=\'{4}" +
                    "\', ActivityCodesVersion=\'{5}\', TradeRequestVersion=\'{6}\']", ((this._ScheduleVersionHasValue == true) ? global::System.Convert.ToString(this._ScheduleVersion) : "<not set>"), ((this._TimeOffRequestVersionHasValue == true) ? global::System.Convert.ToString(this._TimeOffRequestVersion) : "<not set>"), ((this._NotificationVersionHasValue == true) ? global::System.Convert.ToString(this._NotificationVersion) : "<not set>"), ((this._AccrualVersionHasValue == true) ? global::System.Convert.ToString(this._AccrualVersion) : "<not set>"), ((this._AvailabilityVersionHasValue == true) ? global::System.Convert.ToString(this._AvailabilityVersion) : "<not set>"), ((this._ActivityCodesVersionHasValue == true) ? global::System.Convert.ToString(this._ActivityCodesVersion) : "<not set>"), ((this._TradeRequestVersionHasValue == true) ? global::System.Convert.ToString(this._TradeRequestVersion) : "<not set>"));
        }
        /// <summary>
        /// These constants are used for both reading and writing. Renaming one changes the wire
        /// name in both directions, so the new name must match what the service sends and accepts.
        /// </summary>
        private const string _ScheduleVersionPropertyName = "scheduleVersion";
        
        private const string _TimeOffRequestVersionPropertyName = "timeOffRequestVersion";
        
        private const string _NotificationVersionPropertyName = "notificationVersion";
        
        private const string _AccrualVersionPropertyName = "accrualVersion";
        
        private const string _AvailabilityVersionPropertyName = "availabilityVersion";
        
        private const string _ActivityCodesVersionPropertyName = "activityCodesVersion";
        
        private const string _TradeRequestVersionPropertyName = "tradeRequestVersion";
        
        private int _ScheduleVersion;
        
        private bool _ScheduleVersionHasValue;
        
        private int _TimeOffRequestVersion;
        
        private bool _TimeOffRequestVersionHasValue;
        
        private int _NotificationVersion;
        
        private bool _NotificationVersionHasValue;
        
        private int _AccrualVersion;
        
        private bool _AccrualVersionHasValue;
        
        private int _AvailabilityVersion;
        
        private bool _AvailabilityVersionHasValue;
        
        private int _ActivityCodesVersion;
        
        private bool _ActivityCodesVersionHasValue;
        
        private int _TradeRequestVersion;
        
        private bool _TradeRequestVersionHasValue;
        
        /// <summary>
        /// This registry is shared by all instances for the lifetime of the process. Registrations
        /// added here affect every later call to ConvertFromJson.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Wfm.DataVersionsMessageDataContract>>();
    }
}
