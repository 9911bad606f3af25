/*
 * Reads and writes three JSON-backed records: a set of four DateTime values about a shift trade, a
 * container holding a list of those records, and a notification with four string fields. Each
 * property has a backing field and a HasValue flag, and its setter raises the flag. The JSON
 * constructor assigns through those setters, so any value SetValue assigns is also flagged.
 * AddMembers hands each value and its flag to the builder. ConvertFromJson reads a type name from
 * the parsed dictionary and uses a factory registered through RegisterSubtype if one matches,
 * otherwise the plain constructor. CreateFromJson parses the text first and then does the same.
 */
namespace PELMEDEX.ICWS.Wfm {
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Holds four DateTime fields about time traded away and time gained, each with its own
    /// presence flag, because an unset field still reads as DateTime.MinValue.
    /// </summary>
    public class MatchingShiftTradeInfoDataContract : DataContractBase {
        /// <summary>
        /// Leaves all four fields at their defaults and all four flags false, so AddMembers passes
        /// false for each member and ToString prints &lt;not set&gt; four times.
        /// </summary>
        public MatchingShiftTradeInfoDataContract() {
        }

        /// <summary>
        /// Runs the base constructor on the same dictionary first, then maps each key through
        /// JsonConverters.ToDateTime. The lambdas assign through the public setters, so every value
        /// assigned here also raises its flag; the class name is passed on each call.
        /// </summary>
        protected MatchingShiftTradeInfoDataContract(IDictionary<string, object> json) : base(json) {
            DictionaryExtensions.SetValue(json, _TimeTradedAwayStartUtcPropertyName, (v) => TimeTradedAwayStartUtc = v, JsonConverters.ToDateTime, JsonBuilderOptions.None, "MatchingShiftTradeInfoDataContract");
            DictionaryExtensions.SetValue(json, _TimeTradedAwayEndUtcPropertyName, (v) => TimeTradedAwayEndUtc = v, JsonConverters.ToDateTime, JsonBuilderOptions.None, "MatchingShiftTradeInfoDataContract");
            DictionaryExtensions.SetValue(json, _TimeGainedStartUtcPropertyName, (v) => TimeGainedStartUtc = v, JsonConverters.ToDateTime, JsonBuilderOptions.None, "MatchingShiftTradeInfoDataContract");
            DictionaryExtensions.SetValue(json, _TimeGainedEndUtcPropertyName, (v) => TimeGainedEndUtc = v, JsonConverters.ToDateTime, JsonBuilderOptions.None, "MatchingShiftTradeInfoDataContract");
        }

        /// <summary>
        /// The JSON key for this field: the constructor reads it and AddMembers writes it, so
        /// changing it changes both directions at once.
        /// </summary>
        private const string _TimeTradedAwayStartUtcPropertyName = "timeTradedAwayStartUtc";
        public DateTime TimeTradedAwayStartUtc {
            get {
                return _TimeTradedAwayStartUtc;
            }
            // Any assignment, DateTime.MinValue included, marks the field present. No member
            // lowers the flag again, so once true it stays true for the object's lifetime.
            set {
                _TimeTradedAwayStartUtc = value;
                _TimeTradedAwayStartUtcHasValue = true;
            }
        }

        public bool TimeTradedAwayStartUtcHasValue {
            get {
                return _TimeTradedAwayStartUtcHasValue;
            }
        }

        private DateTime _TimeTradedAwayStartUtc;
        private bool _TimeTradedAwayStartUtcHasValue;

        private const string _TimeTradedAwayEndUtcPropertyName = "timeTradedAwayEndUtc";
        public DateTime TimeTradedAwayEndUtc {
            get {
                return _TimeTradedAwayEndUtc;
            }
            set {
                _TimeTradedAwayEndUtc = value;
                _TimeTradedAwayEndUtcHasValue = true;
            }
        }

        public bool TimeTradedAwayEndUtcHasValue {
            get {
                return _TimeTradedAwayEndUtcHasValue;
            }
        }

        private DateTime _TimeTradedAwayEndUtc;
        private bool _TimeTradedAwayEndUtcHasValue;

        private const string _TimeGainedStartUtcPropertyName = "timeGainedStartUtc";
        public DateTime TimeGainedStartUtc {
            get {
                return _TimeGainedStartUtc;
            }
            set {
                _TimeGainedStartUtc = value;
                _TimeGainedStartUtcHasValue = true;
            }
        }

        public bool TimeGainedStartUtcHasValue {
            get {
                return _TimeGainedStartUtcHasValue;
            }
        }

        private DateTime _TimeGainedStartUtc;
        private bool _TimeGainedStartUtcHasValue;

        private const string _TimeGainedEndUtcPropertyName = "timeGainedEndUtc";
        public DateTime TimeGainedEndUtc {
            get {
                return _TimeGainedEndUtc;
            }
            set {
                _TimeGainedEndUtc = value;
                _TimeGainedEndUtcHasValue = true;
            }
        }

        public bool TimeGainedEndUtcHasValue {
            get {
                return _TimeGainedEndUtcHasValue;
            }
        }

        private DateTime _TimeGainedEndUtc;
        private bool _TimeGainedEndUtcHasValue;
        /// <summary>
        /// Runs the base members first, then these four in declaration order. Each AddMember gets
        /// the flag beside the value, and that flag is the only record of whether DateTime.MinValue
        /// was assigned or merely left as the default.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember(_TimeTradedAwayStartUtcPropertyName, _TimeTradedAwayStartUtc, _TimeTradedAwayStartUtcHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
            builder.AddMember(_TimeTradedAwayEndUtcPropertyName, _TimeTradedAwayEndUtc, _TimeTradedAwayEndUtcHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
            builder.AddMember(_TimeGainedStartUtcPropertyName, _TimeGainedStartUtc, _TimeGainedStartUtcHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
            builder.AddMember(_TimeGainedEndUtcPropertyName, _TimeGainedEndUtc, _TimeGainedEndUtcHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDateTime);
        }

        public static MatchingShiftTradeInfoDataContract CreateFromJson(string json) {
            // ParseObject requires the text to be a JSON object; an array or a scalar at the top
            // level fails here with ArgumentException instead of producing an empty record.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Looks for a factory under the type name found in the dictionary. A match builds the
        /// object, possibly a subclass. A missing name, or one with no registered factory, falls
        /// back to the plain constructor, so an unknown subtype is read as this base record.
        /// </summary>
        public static MatchingShiftTradeInfoDataContract ConvertFromJson(IDictionary<string, object> json) {
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, MatchingShiftTradeInfoDataContract> factory;
            // The null check must come first: Dictionary.TryGetValue throws ArgumentNullException
            // on a null key, which would turn a missing type name into an error instead of the
            // fallback.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            return new MatchingShiftTradeInfoDataContract(json);
        }

        /// <summary>
        /// Registering the same name twice replaces the earlier factory, and a null name throws
        /// ArgumentNullException from the dictionary. ConvertFromJson looks names up at call time,
        /// so registration has to happen before the matching JSON is converted.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MatchingShiftTradeInfoDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// A flagged field prints its Convert.ToString text, which for DateTime follows the current
        /// culture. An unflagged field prints &lt;not set&gt;.
        /// </summary>
        public override string ToString() {
            return string.Format("[MatchingShiftTradeInfoDataContract: TimeTradedAwayStartUtc='{0}', TimeTradedAwayEndUtc='{1}', TimeGainedStartUtc='{2}', TimeGainedEndUtc='{3}']", _TimeTradedAwayStartUtcHasValue ? Convert.ToString(_TimeTradedAwayStartUtc) : "<not set>", _TimeTradedAwayEndUtcHasValue ? Convert.ToString(_TimeTradedAwayEndUtc) : "<not set>", _TimeGainedStartUtcHasValue ? Convert.ToString(_TimeGainedStartUtc) : "<not set>", _TimeGainedEndUtcHasValue ? Convert.ToString(_TimeGainedEndUtc) : "<not set>");
        }

        /// <summary>
        /// Each class keeps its own static table for the life of the process. A factory registered
        /// here does not affect the container or notification types.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, MatchingShiftTradeInfoDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MatchingShiftTradeInfoDataContract>>();
    }

    /// <summary>
    /// Wraps one list of shift-trade records under the items key, with the same presence flag and
    /// subtype dispatch as the record itself.
    /// </summary>
    public class MatchingShiftTradeInfoCollectionContainerDataContract : DataContractBase {
        public MatchingShiftTradeInfoCollectionContainerDataContract() {
        }

        protected MatchingShiftTradeInfoCollectionContainerDataContract(IDictionary<string, object> json) : base(json) {
            // Turns the value into a list and sends each element through
            // MatchingShiftTradeInfoDataContract.ConvertFromJson. Subtype factories registered on
            // the element class therefore also apply to list items. This member passes Optional
            // where every other member in this namespace passes None.
            DictionaryExtensions.SetValue(json, _ItemsPropertyName, (v) => Items = v, (o0) => JsonConverters.ToList(o0, (o1) => JsonConverters.ToObject(o1, new ObjectConverter<MatchingShiftTradeInfoDataContract>(MatchingShiftTradeInfoDataContract.ConvertFromJson))), JsonBuilderOptions.Optional, "MatchingShiftTradeInfoCollectionContainerDataContract");
        }

        private const string _ItemsPropertyName = "items";
        public List<MatchingShiftTradeInfoDataContract> Items {
            get {
                return _Items;
            }
            // Assigning null still sets ItemsHasValue to true, so AddMembers and ToString treat a
            // null list as present.
            set {
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        public bool ItemsHasValue {
            get {
                return _ItemsHasValue;
            }
        }

        private List<MatchingShiftTradeInfoDataContract> _Items;
        private bool _ItemsHasValue;
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // The builder gets a lambda that writes the list with SerializeList, handing each
            // element to JsonBuilder.SerializeDataContract, and uses the same Optional flag as the
            // reading side.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.Optional, (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static MatchingShiftTradeInfoCollectionContainerDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Dispatches exactly as the record's ConvertFromJson does, but consults only this
        /// container's own factory table.
        /// </summary>
        public static MatchingShiftTradeInfoCollectionContainerDataContract ConvertFromJson(IDictionary<string, object> json) {
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, MatchingShiftTradeInfoCollectionContainerDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            return new MatchingShiftTradeInfoCollectionContainerDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MatchingShiftTradeInfoCollectionContainerDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString() {
            // Convert.ToString on a List yields the type name rather than the items, so this shows
            // whether the list is set, not its contents. A flagged null list prints as empty
            // quotes.
            return string.Format("[MatchingShiftTradeInfoCollectionContainerDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, MatchingShiftTradeInfoCollectionContainerDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MatchingShiftTradeInfoCollectionContainerDataContract>>();
    }

    /// <summary>
    /// Carries four string fields (notificationId, itemType, notificationType and itemId), each
    /// with its own presence flag and JSON key constant.
    /// </summary>
    public class NotificationDataContract : DataContractBase {
        public NotificationDataContract() {
        }

        /// <summary>
        /// Follows the same pattern as the other constructors, with JsonConverters.ToString for
        /// every key and base members read first.
        /// </summary>
        protected NotificationDataContract(IDictionary<string, object> json) : base(json) {
            DictionaryExtensions.SetValue(json, _NotificationIdPropertyName, (v) => NotificationId = v, JsonConverters.ToString, JsonBuilderOptions.None, "NotificationDataContract");
            DictionaryExtensions.SetValue(json, _ItemTypePropertyName, (v) => ItemType = v, JsonConverters.ToString, JsonBuilderOptions.None, "NotificationDataContract");
            DictionaryExtensions.SetValue(json, _NotificationTypePropertyName, (v) => NotificationType = v, JsonConverters.ToString, JsonBuilderOptions.None, "NotificationDataContract");
            DictionaryExtensions.SetValue(json, _ItemIdPropertyName, (v) => ItemId = v, JsonConverters.ToString, JsonBuilderOptions.None, "NotificationDataContract");
        }

        private const string _NotificationIdPropertyName = "notificationId";
        public string NotificationId {
            get {
                return _NotificationId;
            }
            // A null assignment still marks the field present, so NotificationIdHasValue alone
            // does not mean the id is non-null; the same holds for the other three strings.
            set {
                _NotificationId = value;
                _NotificationIdHasValue = true;
            }
        }

        public bool NotificationIdHasValue {
            get {
                return _NotificationIdHasValue;
            }
        }

        private string _NotificationId;
        private bool _NotificationIdHasValue;

        private const string _ItemTypePropertyName = "itemType";
        public string ItemType {
            get {
                return _ItemType;
            }
            set {
                _ItemType = value;
                _ItemTypeHasValue = true;
            }
        }

        public bool ItemTypeHasValue {
            get {
                return _ItemTypeHasValue;
            }
        }

        private string _ItemType;
        private bool _ItemTypeHasValue;

        private const string _NotificationTypePropertyName = "notificationType";
        public string NotificationType {
            get {
                return _NotificationType;
            }
            set {
                _NotificationType = value;
                _NotificationTypeHasValue = true;
            }
        }

        public bool NotificationTypeHasValue {
            get {
                return _NotificationTypeHasValue;
            }
        }

        private string _NotificationType;
        private bool _NotificationTypeHasValue;

        private const string _ItemIdPropertyName = "itemId";
        public string ItemId {
            get {
                return _ItemId;
            }
            set {
                _ItemId = value;
                _ItemIdHasValue = true;
            }
        }

        public bool ItemIdHasValue {
            get {
                return _ItemIdHasValue;
            }
        }

        private string _ItemId;
        private bool _ItemIdHasValue;
        /// <summary>
        /// Writes the four strings after the base members, in declaration order, each with its
        /// flag, so an assigned null and an unset field reach the builder with different flags.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember(_NotificationIdPropertyName, _NotificationId, _NotificationIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ItemTypePropertyName, _ItemType, _ItemTypeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_NotificationTypePropertyName, _NotificationType, _NotificationTypeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ItemIdPropertyName, _ItemId, _ItemIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        public static NotificationDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Dispatches the same way as the other two classes, using only NotificationDataContract's
        /// table, so a factory registered on another class is never used here.
        /// </summary>
        public static NotificationDataContract ConvertFromJson(IDictionary<string, object> json) {
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, NotificationDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            return new NotificationDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, NotificationDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString() {
            // A flagged null string prints as empty quotes, while an unflagged one prints <not
            // set>.
            return string.Format("[NotificationDataContract: NotificationId='{0}', ItemType='{1}', NotificationType='{2}', ItemId='{3}']", _NotificationIdHasValue ? Convert.ToString(_NotificationId) : "<not set>", _ItemTypeHasValue ? Convert.ToString(_ItemType) : "<not set>", _NotificationTypeHasValue ? Convert.ToString(_NotificationType) : "<not set>", _ItemIdHasValue ? Convert.ToString(_ItemId) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, NotificationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, NotificationDataContract>>();
    }
}
