/*
 * Provides JSON data contracts for handler notifications: a notification with an object id, an
 * event id and a list of data strings; a header pairing an object id with a list of event ids; a
 * message form of the notification; and a subscription holding a list of headers. Every contract
 * reads its members from a parsed JSON dictionary in a protected constructor, records whether each
 * member was ever assigned in a HasValue flag, and writes members back in AddMembers after the
 * base class adds its own. CreateFromJson parses text and hands the dictionary to ConvertFromJson.
 * ConvertFromJson looks up the $type name in a static factory table for that class, filled by
 * RegisterSubtype, and falls back to the class itself. The subscription contract reads its nested
 * headers through the header contract's ConvertFromJson, so header subtypes registered there also
 * apply inside subscriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.ICWS;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.System
{
    /// <summary>
    /// Notification contract with three optional members, each paired with a flag that tells an
    /// unassigned member apart from one assigned null.
    /// </summary>
    public class HandlerNotificationDataContract
        : DataContractBase
    {
        /// <summary>
        /// These keys are used both when reading in the constructor and when writing in AddMembers,
        /// so changing one changes both directions.
        /// </summary>
        private const string _ObjectIdPropertyName = "objectId";
        private const string _EventIdPropertyName = "eventId";
        private const string _DataPropertyName = "data";
        private string _ObjectId;
        /// <summary>
        /// Only the ObjectId setter sets this flag, and nothing clears it; assigning null still
        /// counts as set.
        /// </summary>
        private bool _ObjectIdHasValue;
        private string _EventId;
        private bool _EventIdHasValue;
        private List<string> _Data;
        private bool _DataHasValue;
        /// <summary>
        /// Leaves every member unset, so all HasValue flags start false.
        /// </summary>
        public HandlerNotificationDataContract() {
        }
        /// <summary>
        /// The base constructor runs first. Each member is then read by key and routed through its
        /// property setter, which also raises the matching HasValue flag. The constructor is
        /// protected, so callers go through ConvertFromJson and its subtype lookup.
        /// </summary>
        protected HandlerNotificationDataContract(IDictionary<string, object> json)
            : base(json) {
                json.SetValue(_ObjectIdPropertyName, v => ObjectId = v, JsonConverters.ToString, 0, "HandlerNotificationDataContract");
                json.SetValue(_EventIdPropertyName, v => EventId = v, JsonConverters.ToString, 0, "HandlerNotificationDataContract");
                // The list is built element by element, with the string converter applied to each
                // item.
                json.SetValue(_DataPropertyName, v => Data = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), 0, "HandlerNotificationDataContract");
        }
        public string ObjectId {
            get { return _ObjectId; }
            set {
                _ObjectId = value;
                _ObjectIdHasValue = true;
            }
        }
        public bool ObjectIdHasValue {
            get { return _ObjectIdHasValue; }
        }
        public string EventId {
            get { return _EventId; }
            set {
                _EventId = value;
                _EventIdHasValue = true;
            }
        }
        public bool EventIdHasValue {
            get { return _EventIdHasValue; }
        }
        public List<string> Data {
            get { return _Data; }
            set {
                _Data = value;
                _DataHasValue = true;
            }
        }
        public bool DataHasValue {
            get { return _DataHasValue; }
        }
        /// <summary>
        /// Base members are written first, then objectId, eventId and data in that order. Each
        /// value is passed together with its flag, so the builder receives whether the member was
        /// ever assigned.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember(_ObjectIdPropertyName, _ObjectId, _ObjectIdHasValue, 0, JsonBuilder.SerializeString);
            builder.AddMember(_EventIdPropertyName, _EventId, _EventIdHasValue, 0, JsonBuilder.SerializeString);
            builder.AddMember(_DataPropertyName, _Data, _DataHasValue, 0, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }
        /// <summary>
        /// Goes through ConvertFromJson instead of calling the constructor directly, so registered
        /// subtypes also apply to string input.
        /// </summary>
        public static HandlerNotificationDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Hides the base static of the same name and returns the narrower type. If $type is
        /// absent, or names no registered factory, the plain class is built. For example, after
        /// RegisterSubtype("x", f), a JSON object whose $type is "x" yields f(json) unchanged.
        /// </summary>
        public static new HandlerNotificationDataContract ConvertFromJson(IDictionary<string, object> json) {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, HandlerNotificationDataContract> subtypeFactory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
                return subtypeFactory(json);
            return new HandlerNotificationDataContract(json);
        }
        /// <summary>
        /// Keyed by $type value. The table is static, so registrations are shared by every caller
        /// and kept separate from the tables of the base and sibling classes.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, HandlerNotificationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, HandlerNotificationDataContract>>();
        /// <summary>
        /// Registers specific implementation class to be used instead of <see cref="HandlerNotificationDataContract" /> class when deserializing JSON with $type set to specified value.
        /// </summary>
        /// <param name="typeName">Value of $type property, describing contract&#39;s specific type.</param>
        /// <param name="factory">Object factory that will deserialize JSON to target type.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, HandlerNotificationDataContract> factory) {
            // A second registration under the same name replaces the first.
            _SubtypeFactories[typeName] = factory;
        }
        public override string ToString() {
            // An unset member prints as <not set>, while a member assigned null prints as empty
            // quotes.
            return string.Format(@"[HandlerNotificationDataContract: ObjectId='{0}', EventId='{1}', Data='{2}']", _ObjectIdHasValue ? Convert.ToString(_ObjectId) : @"<not set>", _EventIdHasValue ? Convert.ToString(_EventId) : @"<not set>", _DataHasValue ? Convert.ToString(_Data) : @"<not set>");
        }
    }
    /// <summary>
    /// Header contract pairing one object id with a list of event ids. It is deserialized on its
    /// own or as an element of the subscription's headers.
    /// </summary>
    public class HandlerSentNotificationHeadersDataContract
        : DataContractBase
    {
        private const string _ObjectIdPropertyName = "objectId";
        private const string _EventIdsPropertyName = "eventIds";
        private string _ObjectId;
        private bool _ObjectIdHasValue;
        private List<string> _EventIds;
        /// <summary>
        /// Raised by the EventIds setter and never cleared, so an empty or null list that was
        /// assigned still counts as present.
        /// </summary>
        private bool _EventIdsHasValue;
        public HandlerSentNotificationHeadersDataContract() {
        }
        /// <summary>
        /// Reads objectId through the string converter and eventIds as a list of strings, each
        /// through its setter so the flags are raised.
        /// </summary>
        protected HandlerSentNotificationHeadersDataContract(IDictionary<string, object> json)
            : base(json) {
                json.SetValue(_ObjectIdPropertyName, v => ObjectId = v, JsonConverters.ToString, 0, "HandlerSentNotificationHeadersDataContract");
                json.SetValue(_EventIdsPropertyName, v => EventIds = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), 0, "HandlerSentNotificationHeadersDataContract");
        }
        public string ObjectId {
            get { return _ObjectId; }
            set {
                _ObjectId = value;
                _ObjectIdHasValue = true;
            }
        }
        public bool ObjectIdHasValue {
            get { return _ObjectIdHasValue; }
        }
        public List<string> EventIds {
            get { return _EventIds; }
            set {
                _EventIds = value;
                _EventIdsHasValue = true;
            }
        }
        public bool EventIdsHasValue {
            get { return _EventIdsHasValue; }
        }
        /// <summary>
        /// The base members come first, then objectId and eventIds, each with its HasValue flag.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember(_ObjectIdPropertyName, _ObjectId, _ObjectIdHasValue, 0, JsonBuilder.SerializeString);
            builder.AddMember(_EventIdsPropertyName, _EventIds, _EventIdsHasValue, 0, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }
        /// <summary>
        /// Parses the text and dispatches through ConvertFromJson.
        /// </summary>
        public static HandlerSentNotificationHeadersDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Returns the factory's result when $type matches a registration here; otherwise it
        /// returns a plain header. The subscription contract calls this for every header element.
        /// </summary>
        public static new HandlerSentNotificationHeadersDataContract ConvertFromJson(IDictionary<string, object> json) {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, HandlerSentNotificationHeadersDataContract> subtypeFactory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
                return subtypeFactory(json);
            return new HandlerSentNotificationHeadersDataContract(json);
        }
        /// <summary>
        /// Lookup table for header subtypes by $type. It is also consulted for headers nested in
        /// subscriptions.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, HandlerSentNotificationHeadersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, HandlerSentNotificationHeadersDataContract>>();
        /// <summary>
        /// Registers specific implementation class to be used instead of <see cref="HandlerSentNotificationHeadersDataContract" /> class when deserializing JSON with $type set to specified value.
        /// </summary>
        /// <param name="typeName">Value of $type property, describing contract&#39;s specific type.</param>
        /// <param name="factory">Object factory that will deserialize JSON to target type.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, HandlerSentNotificationHeadersDataContract> factory) {
            // Overwrites any earlier factory under the same name. Unlike the message contract, it
            // registers nothing with the base class.
            _SubtypeFactories[typeName] = factory;
        }
        public override string ToString() {
            // Members that were never assigned show as <not set>.
            return string.Format(@"[HandlerSentNotificationHeadersDataContract: ObjectId='{0}', EventIds='{1}']", _ObjectIdHasValue ? Convert.ToString(_ObjectId) : @"<not set>", _EventIdsHasValue ? Convert.ToString(_EventIds) : @"<not set>");
        }
    }
    /// <summary>
    /// Message form of the notification. It carries the same three members but derives from
    /// MessageDataContract instead of DataContractBase.
    /// </summary>
    public class HandlerSentNotificationMessageDataContract
        : MessageDataContract
    {
        private const string _ObjectIdPropertyName = "objectId";
        private const string _EventIdPropertyName = "eventId";
        private const string _DataPropertyName = "data";
        private string _ObjectId;
        private bool _ObjectIdHasValue;
        private string _EventId;
        private bool _EventIdHasValue;
        private List<string> _Data;
        private bool _DataHasValue;
        /// <summary>
        /// A new instance gets this URN as its type value. The JSON constructor below does not set
        /// it here.
        /// </summary>
        public HandlerSentNotificationMessageDataContract() {
            __TypeValue = "urn:pelmedex.com:system:handlerSentNotificationMessage";
        }
        /// <summary>
        /// After the base message members are read, each member is assigned through its setter,
        /// which raises the matching HasValue flag.
        /// </summary>
        protected HandlerSentNotificationMessageDataContract(IDictionary<string, object> json)
            : base(json) {
                json.SetValue(_ObjectIdPropertyName, v => ObjectId = v, JsonConverters.ToString, 0, "HandlerSentNotificationMessageDataContract");
                json.SetValue(_EventIdPropertyName, v => EventId = v, JsonConverters.ToString, 0, "HandlerSentNotificationMessageDataContract");
                json.SetValue(_DataPropertyName, v => Data = v, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), 0, "HandlerSentNotificationMessageDataContract");
        }
        public string ObjectId {
            get { return _ObjectId; }
            set {
                _ObjectId = value;
                _ObjectIdHasValue = true;
            }
        }
        public bool ObjectIdHasValue {
            get { return _ObjectIdHasValue; }
        }
        public string EventId {
            get { return _EventId; }
            set {
                _EventId = value;
                _EventIdHasValue = true;
            }
        }
        public bool EventIdHasValue {
            get { return _EventIdHasValue; }
        }
        public List<string> Data {
            get { return _Data; }
            set {
                _Data = value;
                _DataHasValue = true;
            }
        }
        public bool DataHasValue {
            get { return _DataHasValue; }
        }
        /// <summary>
        /// Members are appended after the base message members, in the order objectId, eventId,
        /// data.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember(_ObjectIdPropertyName, _ObjectId, _ObjectIdHasValue, 0, JsonBuilder.SerializeString);
            builder.AddMember(_EventIdPropertyName, _EventId, _EventIdHasValue, 0, JsonBuilder.SerializeString);
            builder.AddMember(_DataPropertyName, _Data, _DataHasValue, 0, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }
        /// <summary>
        /// Parses the text and dispatches through this class's ConvertFromJson.
        /// </summary>
        public static HandlerSentNotificationMessageDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// This looks only in this class's table. A $type registered only with MessageDataContract
        /// is not found here and yields the plain message class.
        /// </summary>
        public static new HandlerSentNotificationMessageDataContract ConvertFromJson(IDictionary<string, object> json) {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, HandlerSentNotificationMessageDataContract> subtypeFactory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
                return subtypeFactory(json);
            return new HandlerSentNotificationMessageDataContract(json);
        }
        /// <summary>
        /// Subtype factories for this message type, keyed by $type value.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, HandlerSentNotificationMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, HandlerSentNotificationMessageDataContract>>();
        /// <summary>
        /// Registers specific implementation class to be used instead of <see cref="HandlerSentNotificationMessageDataContract" /> class when deserializing JSON with $type set to specified value.
        /// </summary>
        /// <param name="typeName">Value of $type property, describing contract&#39;s specific type.</param>
        /// <param name="factory">Object factory that will deserialize JSON to target type.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, HandlerSentNotificationMessageDataContract> factory) {
            // The factory is stored both here and with MessageDataContract. Registering with the
            // base means a lookup through the base message type's registry can also reach the
            // subtype factory.
            _SubtypeFactories[typeName] = factory;
            MessageDataContract.RegisterSubtype(typeName, factory);
        }
        public override string ToString() {
            // Unset members show as <not set>; this has the same layout as the notification
            // contract's text.
            return string.Format(@"[HandlerSentNotificationMessageDataContract: ObjectId='{0}', EventId='{1}', Data='{2}']", _ObjectIdHasValue ? Convert.ToString(_ObjectId) : @"<not set>", _EventIdHasValue ? Convert.ToString(_EventId) : @"<not set>", _DataHasValue ? Convert.ToString(_Data) : @"<not set>");
        }
    }
    /// <summary>
    /// Subscription contract holding a list of header contracts.
    /// </summary>
    public class HandlerSentNotificationsSubscriptionDataContract
        : DataContractBase
    {
        private const string _HeadersPropertyName = "headers";
        private List<HandlerSentNotificationHeadersDataContract> _Headers;
        private bool _HeadersHasValue;
        public HandlerSentNotificationsSubscriptionDataContract() {
        }
        protected HandlerSentNotificationsSubscriptionDataContract(IDictionary<string, object> json)
            : base(json) {
                // Each list element goes through JsonConverters.ToObject with the header's
                // ConvertFromJson, so a nested header whose $type matches a header registration
                // becomes that subtype.
                json.SetValue(_HeadersPropertyName, v => Headers = v, o0 => JsonConverters.ToList<HandlerSentNotificationHeadersDataContract>(o0, o1 => JsonConverters.ToObject<HandlerSentNotificationHeadersDataContract>(o1, HandlerSentNotificationHeadersDataContract.ConvertFromJson)), 0, "HandlerSentNotificationsSubscriptionDataContract");
        }
        public List<HandlerSentNotificationHeadersDataContract> Headers {
            get { return _Headers; }
            set {
                _Headers = value;
                _HeadersHasValue = true;
            }
        }
        public bool HeadersHasValue {
            get { return _HeadersHasValue; }
        }
        /// <summary>
        /// Base members are written first. The headers list is written with each element serialized
        /// as a data contract, so each element's own members are written, including those added by
        /// subtypes.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember(_HeadersPropertyName, _Headers, _HeadersHasValue, 0, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        /// <summary>
        /// Parses the text and dispatches through ConvertFromJson.
        /// </summary>
        public static HandlerSentNotificationsSubscriptionDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Only the subscription's own $type is checked here. The nested headers are dispatched
        /// separately through the header table during construction.
        /// </summary>
        public static new HandlerSentNotificationsSubscriptionDataContract ConvertFromJson(IDictionary<string, object> json) {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, HandlerSentNotificationsSubscriptionDataContract> subtypeFactory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
                return subtypeFactory(json);
            return new HandlerSentNotificationsSubscriptionDataContract(json);
        }
        /// <summary>
        /// Factories for subscription subtypes, kept apart from the header table.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, HandlerSentNotificationsSubscriptionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, HandlerSentNotificationsSubscriptionDataContract>>();
        /// <summary>
        /// Registers specific implementation class to be used instead of <see cref="HandlerSentNotificationsSubscriptionDataContract" /> class when deserializing JSON with $type set to specified value.
        /// </summary>
        /// <param name="typeName">Value of $type property, describing contract&#39;s specific type.</param>
        /// <param name="factory">Object factory that will deserialize JSON to target type.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, HandlerSentNotificationsSubscriptionDataContract> factory) {
            // Replaces any earlier factory with the same name.
            _SubtypeFactories[typeName] = factory;
        }
        public override string ToString() {
            // Shows <not set> when Headers was never assigned.
            return string.Format(@"[HandlerSentNotificationsSubscriptionDataContract: Headers='{0}']", _HeadersHasValue ? Convert.ToString(_Headers) : @"<not set>");
        }
    }
}
