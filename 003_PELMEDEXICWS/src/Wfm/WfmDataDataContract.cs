/*
 * Holds up to ten optional workforce-management sections for an agent (schedule, time off,
 * availability, accrual, activity codes, status mappings, configuration, notifications, trade
 * requests and trade matches), each paired with a flag recording whether it was ever assigned.
 * Incoming JSON enters through CreateFromJson or ConvertFromJson, which either hands the
 * dictionary to a registered subtype factory or falls back to the protected constructor that reads
 * each section key. Outgoing JSON is produced by AddMembers, which passes every field together
 * with its flag to the builder. The subtype registry is static and shared by every caller, so
 * factories registered with RegisterSubtype affect all later conversions.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Wfm {
    public class WfmDataDataContract : DataContractBase {
        /// <summary>
        /// These key names are used both when reading in the constructor and when writing in
        /// AddMembers, so changing one changes the wire name in both directions at once.
        /// </summary>
        private const string _SchedulePropertyName = "schedule";
        private const string _TimeOffPropertyName = "timeOff";
        private const string _AvailabilityPropertyName = "availability";
        private const string _AccrualPropertyName = "accrual";
        private const string _ActivityCodesPropertyName = "activityCodes";
        private const string _StatusMappingsPropertyName = "statusMappings";
        private const string _ConfigurationPropertyName = "configuration";
        private const string _NotificationsPropertyName = "notifications";
        private const string _TradeRequestsPropertyName = "tradeRequests";
        private const string _TradeMatchesPropertyName = "tradeMatches";
        private VersionedScheduleIntervalCollectionDataContract _Schedule;
        /// <summary>
        /// Each HasValue flag separates "never assigned" from "assigned, possibly to null"; only
        /// the matching property setter turns it on, and nothing in this class turns it off again.
        /// </summary>
        private bool _ScheduleHasValue;
        private VersionedTimeOffRequestCollectionDataContract _TimeOff;
        private bool _TimeOffHasValue;
        private VersionedTimeOffAvailabilityCollectionDataContract _Availability;
        private bool _AvailabilityHasValue;
        private VersionedTimeOffAccrualCollectionDataContract _Accrual;
        private bool _AccrualHasValue;
        private VersionedActivityCodeMapDataContract _ActivityCodes;
        private bool _ActivityCodesHasValue;
        private VersionedStatusMapDataContract _StatusMappings;
        private bool _StatusMappingsHasValue;
        private AgentConfigurationDataContract _Configuration;
        private bool _ConfigurationHasValue;
        private VersionedNotificationCollectionDataContract _Notifications;
        private bool _NotificationsHasValue;
        private VersionedShiftTradeRequestCollectionDataContract _TradeRequests;
        private bool _TradeRequestsHasValue;
        private VersionedShiftTradeMatchCollectionDataContract _TradeMatches;
        private bool _TradeMatchesHasValue;
        /// <summary>
        /// A contract built here starts with all ten flags false, so AddMembers hands false for
        /// every section and ToString reports every section as "&lt;not set&gt;".
        /// </summary>
        public WfmDataDataContract() {
        }
        /// <summary>
        /// The base constructor reads its own members first; then each section key is looked up in
        /// a fixed order, the second delegate converts the raw parsed value through the nested
        /// contract's ConvertFromJson, and the first delegate stores it through the property setter
        /// so the matching flag is raised.
        /// </summary>
        protected WfmDataDataContract(IDictionary<string, object> json) : base(json) {
            json.SetValue<VersionedScheduleIntervalCollectionDataContract>(_SchedulePropertyName, delegate(VersionedScheduleIntervalCollectionDataContract v) {
                Schedule = v;
            }, delegate(Object o0) {
                // Going through the nested type's ConvertFromJson rather than its constructor lets
                // that type apply its own registered subtype dispatch.
                return JsonConverters.ToObject<VersionedScheduleIntervalCollectionDataContract>(o0, VersionedScheduleIntervalCollectionDataContract.ConvertFromJson);
            }, JsonBuilderOptions.None, "WfmDataDataContract");
            json.SetValue<VersionedTimeOffRequestCollectionDataContract>(_TimeOffPropertyName, delegate(VersionedTimeOffRequestCollectionDataContract v) {
                TimeOff = v;
            }, delegate(Object o0) {
                return JsonConverters.ToObject<VersionedTimeOffRequestCollectionDataContract>(o0, VersionedTimeOffRequestCollectionDataContract.ConvertFromJson);
            }, JsonBuilderOptions.None, "WfmDataDataContract");
            json.SetValue<VersionedTimeOffAvailabilityCollectionDataContract>(_AvailabilityPropertyName, delegate(VersionedTimeOffAvailabilityCollectionDataContract v) {
                Availability = v;
            }, delegate(Object o0) {
                return JsonConverters.ToObject<VersionedTimeOffAvailabilityCollectionDataContract>(o0, VersionedTimeOffAvailabilityCollectionDataContract.ConvertFromJson);
            }, JsonBuilderOptions.None, "WfmDataDataContract");
            json.SetValue<VersionedTimeOffAccrualCollectionDataContract>(_AccrualPropertyName, delegate(VersionedTimeOffAccrualCollectionDataContract v) {
                Accrual = v;
            }, delegate(Object o0) {
                return JsonConverters.ToObject<VersionedTimeOffAccrualCollectionDataContract>(o0, VersionedTimeOffAccrualCollectionDataContract.ConvertFromJson);
            }, JsonBuilderOptions.None, "WfmDataDataContract");
            json.SetValue<VersionedActivityCodeMapDataContract>(_ActivityCodesPropertyName, delegate(VersionedActivityCodeMapDataContract v) {
                ActivityCodes = v;
            }, delegate(Object o0) {
                return JsonConverters.ToObject<VersionedActivityCodeMapDataContract>(o0, VersionedActivityCodeMapDataContract.ConvertFromJson);
            }, JsonBuilderOptions.None, "WfmDataDataContract");
            json.SetValue<VersionedStatusMapDataContract>(_StatusMappingsPropertyName, delegate(VersionedStatusMapDataContract v) {
                StatusMappings = v;
            }, delegate(Object o0) {
                return JsonConverters.ToObject<VersionedStatusMapDataContract>(o0, VersionedStatusMapDataContract.ConvertFromJson);
            }, JsonBuilderOptions.None, "WfmDataDataContract");
            json.SetValue<AgentConfigurationDataContract>(_ConfigurationPropertyName, delegate(AgentConfigurationDataContract v) {
                // The setter is used instead of the field so that ConfigurationHasValue is raised
                // along with the value, the same as for the other sections.
                this.Configuration = v;
            }, delegate(Object o0) {
                return JsonConverters.ToObject<AgentConfigurationDataContract>(o0, AgentConfigurationDataContract.ConvertFromJson);
            }, JsonBuilderOptions.None, "WfmDataDataContract");
            json.SetValue<VersionedNotificationCollectionDataContract>(_NotificationsPropertyName, delegate(VersionedNotificationCollectionDataContract v) {
                Notifications = v;
            }, delegate(Object o0) {
                return JsonConverters.ToObject<VersionedNotificationCollectionDataContract>(o0, VersionedNotificationCollectionDataContract.ConvertFromJson);
            }, JsonBuilderOptions.None, "WfmDataDataContract");
            // Trade requests and trade matches are read with IncludeObjectProperty while the other
            // eight sections use None; AddMembers writes these two with the same option, so a
            // change to one side should be matched on the other.
            json.SetValue<VersionedShiftTradeRequestCollectionDataContract>(_TradeRequestsPropertyName, delegate(VersionedShiftTradeRequestCollectionDataContract v) {
                TradeRequests = v;
            }, delegate(Object o0) {
                return JsonConverters.ToObject<VersionedShiftTradeRequestCollectionDataContract>(o0, VersionedShiftTradeRequestCollectionDataContract.ConvertFromJson);
            }, JsonBuilderOptions.IncludeObjectProperty, "WfmDataDataContract");
            json.SetValue<VersionedShiftTradeMatchCollectionDataContract>(_TradeMatchesPropertyName, delegate(VersionedShiftTradeMatchCollectionDataContract v) {
                TradeMatches = v;
            }, delegate(Object o0) {
                return JsonConverters.ToObject<VersionedShiftTradeMatchCollectionDataContract>(o0, VersionedShiftTradeMatchCollectionDataContract.ConvertFromJson);
            }, JsonBuilderOptions.IncludeObjectProperty, "WfmDataDataContract");
        }
        public VersionedScheduleIntervalCollectionDataContract Schedule {
            get {
                return _Schedule;
            }
            // Assigning null still marks the section as set: after Schedule = null,
            // ScheduleHasValue is true, AddMembers passes true for it, and ToString prints
            // Schedule='' because Convert.ToString of a null object gives an empty string.
            set {
                _Schedule = value;
                _ScheduleHasValue = true;
            }
        }
        /// <summary>
        /// Read-only, and since no member clears the field, once a section has been assigned this
        /// stays true for the life of the instance.
        /// </summary>
        public Boolean ScheduleHasValue {
            get {
                return _ScheduleHasValue;
            }
        }
        public VersionedTimeOffRequestCollectionDataContract TimeOff {
            get {
                return _TimeOff;
            }
            // Same pattern as Schedule: the value and its flag are always written together, so a
            // direct write to _TimeOff would leave the flag false.
            set {
                _TimeOff = value;
                _TimeOffHasValue = true;
            }
        }
        public Boolean TimeOffHasValue {
            get {
                return _TimeOffHasValue;
            }
        }
        public VersionedTimeOffAvailabilityCollectionDataContract Availability {
            get {
                return _Availability;
            }
            set {
                _Availability = value;
                _AvailabilityHasValue = true;
            }
        }
        public Boolean AvailabilityHasValue {
            get {
                return _AvailabilityHasValue;
            }
        }
        public VersionedTimeOffAccrualCollectionDataContract Accrual {
            get {
                return _Accrual;
            }
            set {
                _Accrual = value;
                _AccrualHasValue = true;
            }
        }
        public Boolean AccrualHasValue {
            get {
                return _AccrualHasValue;
            }
        }
        public VersionedActivityCodeMapDataContract ActivityCodes {
            get {
                return _ActivityCodes;
            }
            set {
                _ActivityCodes = value;
                _ActivityCodesHasValue = true;
            }
        }
        public Boolean ActivityCodesHasValue {
            get {
                return _ActivityCodesHasValue;
            }
        }
        public VersionedStatusMapDataContract StatusMappings {
            get {
                return _StatusMappings;
            }
            set {
                _StatusMappings = value;
                _StatusMappingsHasValue = true;
            }
        }
        public Boolean StatusMappingsHasValue {
            get {
                return _StatusMappingsHasValue;
            }
        }
        /// <summary>
        /// Configuration is the only section whose type is not a Versioned wrapper; it is otherwise
        /// stored and flagged the same way.
        /// </summary>
        public AgentConfigurationDataContract Configuration {
            get {
                return _Configuration;
            }
            set {
                _Configuration = value;
                _ConfigurationHasValue = true;
            }
        }
        public Boolean ConfigurationHasValue {
            get {
                return _ConfigurationHasValue;
            }
        }
        public VersionedNotificationCollectionDataContract Notifications {
            get {
                return _Notifications;
            }
            set {
                _Notifications = value;
                _NotificationsHasValue = true;
            }
        }
        public Boolean NotificationsHasValue {
            get {
                return _NotificationsHasValue;
            }
        }
        public VersionedShiftTradeRequestCollectionDataContract TradeRequests {
            get {
                return _TradeRequests;
            }
            set {
                _TradeRequests = value;
                _TradeRequestsHasValue = true;
            }
        }
        public Boolean TradeRequestsHasValue {
            get {
                return _TradeRequestsHasValue;
            }
        }
        public VersionedShiftTradeMatchCollectionDataContract TradeMatches {
            get {
                return _TradeMatches;
            }
            set {
                _TradeMatches = value;
                _TradeMatchesHasValue = true;
            }
        }
        public Boolean TradeMatchesHasValue {
            get {
                return _TradeMatchesHasValue;
            }
        }
        /// <summary>
        /// Base members are added before the ten sections, which follow in the same order the
        /// constructor reads them; each call passes the field and its flag so the builder can tell
        /// an unset section from one set to null.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember<VersionedScheduleIntervalCollectionDataContract>(_SchedulePropertyName, _Schedule, _ScheduleHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember<VersionedTimeOffRequestCollectionDataContract>(_TimeOffPropertyName, _TimeOff, _TimeOffHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember<VersionedTimeOffAvailabilityCollectionDataContract>(_AvailabilityPropertyName, _Availability, _AvailabilityHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember<VersionedTimeOffAccrualCollectionDataContract>(_AccrualPropertyName, _Accrual, _AccrualHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember<VersionedActivityCodeMapDataContract>(_ActivityCodesPropertyName, _ActivityCodes, _ActivityCodesHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember<VersionedStatusMapDataContract>(_StatusMappingsPropertyName, _StatusMappings, _StatusMappingsHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember<AgentConfigurationDataContract>(_ConfigurationPropertyName, _Configuration, _ConfigurationHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember<VersionedNotificationCollectionDataContract>(_NotificationsPropertyName, _Notifications, _NotificationsHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            // These two sections use IncludeObjectProperty, mirroring the options used when
            // reading them in the constructor.
            builder.AddMember<VersionedShiftTradeRequestCollectionDataContract>(_TradeRequestsPropertyName, _TradeRequests, _TradeRequestsHasValue, JsonBuilderOptions.IncludeObjectProperty, JsonBuilder.SerializeDataContract);
            builder.AddMember<VersionedShiftTradeMatchCollectionDataContract>(_TradeMatchesPropertyName, _TradeMatches, _TradeMatchesHasValue, JsonBuilderOptions.IncludeObjectProperty, JsonBuilder.SerializeDataContract);
        }
        /// <summary>
        /// Parses the text into a dictionary and then goes through ConvertFromJson, so subtype
        /// dispatch also applies to string input.
        /// </summary>
        public static WfmDataDataContract CreateFromJson(String json) {
            return WfmDataDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }
        public static WfmDataDataContract ConvertFromJson(IDictionary<string, object> json) {
            // A null type name, meaning the dictionary gave none, skips the registry lookup
            // entirely and leads straight to the base constructor.
            String typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WfmDataDataContract> factory;
            // For example, if a factory was registered under "A" and the JSON names "A", that
            // factory builds the result; a name with no registered factory, or no name at all,
            // falls through to a plain WfmDataDataContract.
            if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            return new WfmDataDataContract(json);
        }
        /// <summary>
        /// Keyed by type name and held statically, so one registration is seen by every later call
        /// to ConvertFromJson in the process.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, WfmDataDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, WfmDataDataContract>>();
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WfmDataDataContract> factory) {
            // The indexer assignment replaces any factory already stored under the same name
            // rather than throwing, so the last registration for a name wins; a null name makes
            // the Dictionary throw ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Uses the flags, not null checks, to choose the text: a section never assigned prints
        /// "&lt;not set&gt;", while one assigned null prints as an empty value between the quotes.
        /// </summary>
        public override String ToString() {
            return String.Format("[WfmDataDataContract: Schedule='{0}', TimeOff='{1}', Availability='{2}', Accrual='{3}', ActivityCodes='{4}', StatusMappings='{5}', Configuration='{6}', Notifications='{7}', TradeRequests='{8}', TradeMatches='{9}']", ((_ScheduleHasValue) ? (Convert.ToString(_Schedule)) : "<not set>"), ((_TimeOffHasValue) ? (Convert.ToString(_TimeOff)) : "<not set>"), ((_AvailabilityHasValue) ? (Convert.ToString(_Availability)) : "<not set>"), ((_AccrualHasValue) ? (Convert.ToString(_Accrual)) : "<not set>"), ((_ActivityCodesHasValue) ? (Convert.ToString(_ActivityCodes)) : "<not set>"), ((_StatusMappingsHasValue) ? (Convert.ToString(_StatusMappings)) : "<not set>"), ((_ConfigurationHasValue) ? (Convert.ToString(_Configuration)) : "<not set>"), ((_NotificationsHasValue) ? (Convert.ToString(_Notifications)) : "<not set>"), ((_TradeRequestsHasValue) ? (Convert.ToString(_TradeRequests)) : "<not set>"), ((_TradeMatchesHasValue) ? (Convert.ToString(_TradeMatches)) : "<not set>"));
        }
    }
}
