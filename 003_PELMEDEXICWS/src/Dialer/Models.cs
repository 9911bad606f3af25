/*
 * Defines dialer request and response payloads that move between parsed JSON dictionaries and
 * typed objects. Each class pairs every field with a flag that its property setter raises, so a
 * field that was never set can be told apart from one holding a default such as false. Reading
 * goes from CreateFromJson, which parses text, to ConvertFromJson, which picks a registered
 * subtype factory by the JSON type name or falls back to the protected constructor, where SetValue
 * fills the properties. Writing goes through AddMembers, which calls the base class first and then
 * hands each field with its flag to the builder. A static dictionary in each class holds the
 * subtype factories added by RegisterSubtype.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// Wraps a list of phone number detail contracts stored under the records key.
    /// </summary>
    public class PhoneNumberDetailsDataContract : DataContractBase
    {
        const string _RecordsPropertyName = "records";

        List<PhoneNumberDetailDataContract> _Records;
        /// <summary>
        /// Raised only by the Records setter. Assigning null still raises it, so a null list counts
        /// as set, while a list that was never assigned does not.
        /// </summary>
        bool _RecordsHasValue;

        /// <summary>
        /// Maps a JSON type name to a factory for a derived class. It is static, so one table
        /// serves the whole process. It starts empty, so until RegisterSubtype runs, every object
        /// is built as this class.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, PhoneNumberDetailsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PhoneNumberDetailsDataContract>>();

        public PhoneNumberDetailsDataContract() { }

        /// <summary>
        /// The base constructor reads the same dictionary first, then this class reads its own key.
        /// </summary>
        protected PhoneNumberDetailsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each list element goes through PhoneNumberDetailDataContract.ConvertFromJson, so an
            // element with a type name registered for the item class is built as that item
            // subtype. The HasValue flag is raised only when SetValue invokes the setter lambda.
            json.SetValue<List<PhoneNumberDetailDataContract>>
            (_RecordsPropertyName, v => Records = v, o => JsonConverters.ToList<PhoneNumberDetailDataContract>(o, item => JsonConverters.ToObject<PhoneNumberDetailDataContract>(item, PhoneNumberDetailDataContract.ConvertFromJson)), JsonBuilderOptions.None, "PhoneNumberDetailsDataContract");
        }

        public List<PhoneNumberDetailDataContract> Records { get { return _Records; } set { _Records = value; _RecordsHasValue = true; } }
        public bool RecordsHasValue { get { return _RecordsHasValue; } }

        /// <summary>
        /// Base members are added before this class's own member.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // Passes the raw field together with its flag, not the property, so the builder
            // receives the set state along with the value.
            builder.AddMember(_RecordsPropertyName, this._Records, this._RecordsHasValue, JsonBuilderOptions.None, list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Parses the text into a dictionary and delegates, so text input and already parsed input
        /// share one path, including subtype lookup.
        /// </summary>
        public static PhoneNumberDetailsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static PhoneNumberDetailsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // If the name is null or has no registered factory, control falls through to the plain
            // constructor and the result is exactly this class.
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, PhoneNumberDetailsDataContract> factory;
            // The null check must stay ahead of TryGetValue, because Dictionary.TryGetValue throws
            // ArgumentNullException for a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new PhoneNumberDetailsDataContract(json);
        }

        /// <summary>
        /// Registration affects only this class's table. The items inside Records are resolved
        /// through the item class's own registry.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PhoneNumberDetailsDataContract> factory)
        {
            // Indexer assignment replaces any earlier factory for the same name instead of
            // throwing, so the last registration wins. The dictionary has no locking around it.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Unset fields print as <not set>. A set Records list goes through Convert.ToString,
            // which gives the List type name rather than its items, and an empty string if the
            // list is null.
            return String.Format("[PhoneNumberDetailsDataContract: Records='{0}']", _RecordsHasValue ? Convert.ToString(_Records) : "<not set>");
        }
    }

    /// <summary>
    /// Parameters for placing a preview call: a timer flag and a string-to-string attribute map.
    /// </summary>
    public class PlacePreviewCallParametersDataContract : DataContractBase
    {
        const string _CallInitiatedByTimerPropertyName = "callInitiatedByTimer";
        const string _CallAttributesPropertyName = "callAttributes";

        bool _CallInitiatedByTimer;
        /// <summary>
        /// Needed because the bool field itself defaults to false, so an explicit false and a
        /// never-set value would otherwise look the same.
        /// </summary>
        bool _CallInitiatedByTimerHasValue;
        Dictionary<string, string> _CallAttributes;
        /// <summary>
        /// Like every flag here, it stays false until the property setter runs, even if the
        /// dictionary field is assigned some other way.
        /// </summary>
        bool _CallAttributesHasValue;

        static readonly Dictionary<string, Func<IDictionary<string, object>, PlacePreviewCallParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PlacePreviewCallParametersDataContract>>();

        public PlacePreviewCallParametersDataContract() { }

        protected PlacePreviewCallParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Both keys here use NoNulls, while the records list above uses None. Each key
            // receives the same option in SetValue and in AddMember.
            json.SetValue<Boolean>
            (_CallInitiatedByTimerPropertyName, v => CallInitiatedByTimer = v, JsonConverters.ToBoolean, JsonBuilderOptions.NoNulls, "PlacePreviewCallParametersDataContract");

            // Each attribute value is converted with JsonConverters.ToString, so the map is read
            // as string keys to string values.
            json.SetValue<Dictionary<string,string>>
            (_CallAttributesPropertyName, v => CallAttributes = v, o => JsonConverters.ToDictionary<string>(o, JsonConverters.ToString), JsonBuilderOptions.NoNulls, "PlacePreviewCallParametersDataContract");
        }

        public Boolean CallInitiatedByTimer { get { return _CallInitiatedByTimer; } set { _CallInitiatedByTimer = value; _CallInitiatedByTimerHasValue = true; } }
        public bool CallInitiatedByTimerHasValue { get { return _CallInitiatedByTimerHasValue; } }
        public Dictionary<String, String> CallAttributes { get { return _CallAttributes; } set { _CallAttributes = value; _CallAttributesHasValue = true; } }
        public bool CallAttributesHasValue { get { return _CallAttributesHasValue; } }

        /// <summary>
        /// The timer flag is added before the attribute map. Each is passed with its own HasValue
        /// flag, so one can be set while the other is not.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_CallInitiatedByTimerPropertyName, this._CallInitiatedByTimer, this._CallInitiatedByTimerHasValue, JsonBuilderOptions.NoNulls, JsonBuilder.SerializeBoolean);
            builder.AddMember(_CallAttributesPropertyName, this._CallAttributes, this._CallAttributesHasValue, JsonBuilderOptions.NoNulls, dict => JsonBuilder.SerializeDictionary(dict, JsonBuilder.SerializeString));
        }

        public static PlacePreviewCallParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static PlacePreviewCallParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, PlacePreviewCallParametersDataContract> factory;
            // A registered factory is handed the same dictionary it was looked up from, unchanged.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new PlacePreviewCallParametersDataContract(json);
        }

        /// <summary>
        /// Only this class's table is updated. Unlike PreviewPopDataContract.RegisterSubtype,
        /// nothing is forwarded to a base registry.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PlacePreviewCallParametersDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // A set CallAttributes prints as the Dictionary type name through Convert.ToString,
            // not its pairs. The boolean prints as True or False.
            return String.Format("[PlacePreviewCallParametersDataContract: CallInitiatedByTimer='{0}', CallAttributes='{1}']", _CallInitiatedByTimerHasValue ? Convert.ToString(_CallInitiatedByTimer) : "<not set>", _CallAttributesHasValue ? Convert.ToString(_CallAttributes) : "<not set>");
        }
    }

    /// <summary>
    /// Extends BaseDataPopDataContract with preview dialing fields: the dialing mode, whether the
    /// call was placed, a timeout moment and whether skipping is allowed.
    /// </summary>
    public class PreviewPopDataContract : BaseDataPopDataContract
    {
        const string _DialingModePropertyName = "dialingMode";
        const string _CallPlacedPropertyName = "callPlaced";
        const string _PreviewTimeoutPropertyName = "previewTimeout";
        const string _AllowSkipPropertyName = "allowSkip";

        PreviewDialingModeDataContract _DialingMode;
        bool _DialingModeHasValue;
        Boolean _CallPlaced;
        bool _CallPlacedHasValue;
        /// <summary>
        /// Holds DateTime.MinValue until assigned, so read PreviewTimeoutHasValue before treating
        /// it as a real moment.
        /// </summary>
        DateTime _PreviewTimeout;
        bool _PreviewTimeoutHasValue;
        Boolean _AllowSkip;
        bool _AllowSkipHasValue;

        /// <summary>
        /// Separate from the base class's table. RegisterSubtype below writes to both.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, PreviewPopDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PreviewPopDataContract>>();

        public PreviewPopDataContract()
        {
            // Only objects made with this parameterless constructor assign the type value here.
            // The JSON constructor chains to base(json) and does not run this line.
            __TypeValue = "urn:pelmedex.com:dialer:previewPop";
        }

        protected PreviewPopDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The dialing mode is read with a converter from JsonSerializedEnumConverters, and
            // AddMembers writes it back with JsonSerializedEnumConverters.Serialize, so both
            // directions use the same converter class.
            json.SetValue<PreviewDialingModeDataContract>
            (_DialingModePropertyName, v => DialingMode = v, JsonSerializedEnumConverters.ToPreviewDialingModeDataContract, JsonBuilderOptions.None, "PreviewPopDataContract");

            json.SetValue<Boolean>
            (_CallPlacedPropertyName, v => CallPlaced = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "PreviewPopDataContract");

            // Only the timeout key is read with NoNulls. The other three keys in this class use
            // None, and AddMembers passes the same option for each.
            json.SetValue<DateTime>
            (_PreviewTimeoutPropertyName, v => PreviewTimeout = v, JsonConverters.ToDateTime, JsonBuilderOptions.NoNulls, "PreviewPopDataContract");

            json.SetValue<Boolean>
            (_AllowSkipPropertyName, v => AllowSkip = v, JsonConverters.ToBoolean, JsonBuilderOptions.None, "PreviewPopDataContract");
        }

        public PreviewDialingModeDataContract DialingMode { get { return _DialingMode; } set { _DialingMode = value; _DialingModeHasValue = true; } }
        public bool DialingModeHasValue { get { return _DialingModeHasValue; } }
        public Boolean CallPlaced { get { return _CallPlaced; } set { _CallPlaced = value; _CallPlacedHasValue = true; } }
        public bool CallPlacedHasValue { get { return _CallPlacedHasValue; } }
        public DateTime PreviewTimeout { get { return _PreviewTimeout; } set { _PreviewTimeout = value; _PreviewTimeoutHasValue = true; } }
        public bool PreviewTimeoutHasValue { get { return _PreviewTimeoutHasValue; } }
        public Boolean AllowSkip { get { return _AllowSkip; } set { _AllowSkip = value; _AllowSkipHasValue = true; } }
        public bool AllowSkipHasValue { get { return _AllowSkipHasValue; } }

        /// <summary>
        /// The four members are added after every inherited member. Each is written with its own
        /// flag, so any subset may be set.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_DialingModePropertyName, this._DialingMode, this._DialingModeHasValue, JsonBuilderOptions.None, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_CallPlacedPropertyName, this._CallPlaced, this._CallPlacedHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            builder.AddMember(_PreviewTimeoutPropertyName, this._PreviewTimeout, this._PreviewTimeoutHasValue, JsonBuilderOptions.NoNulls, JsonBuilder.SerializeDateTime);
            builder.AddMember(_AllowSkipPropertyName, this._AllowSkip, this._AllowSkipHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
        }

        public static PreviewPopDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static PreviewPopDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, PreviewPopDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new PreviewPopDataContract(json);
        }

        /// <summary>
        /// The subtype goes into this class's table and is also passed to
        /// BaseDataPopDataContract.RegisterSubtype, so the base type's registry learns the same
        /// name and factory. Calling the base method directly would skip this class's table.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PreviewPopDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            BaseDataPopDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Convert.ToString formats the DateTime with the current culture, so the timeout text
            // depends on the machine's locale. The enum and booleans print their own ToString
            // text.
            return String.Format("[PreviewPopDataContract: DialingMode='{0}', CallPlaced='{1}', PreviewTimeout='{2}', AllowSkip='{3}']", _DialingModeHasValue ? Convert.ToString(_DialingMode) : "<not set>", _CallPlacedHasValue ? Convert.ToString(_CallPlaced) : "<not set>", _PreviewTimeoutHasValue ? Convert.ToString(_PreviewTimeout) : "<not set>", _AllowSkipHasValue ? Convert.ToString(_AllowSkip) : "<not set>");
        }
    }

    /// <summary>
    /// Carries a single campaign identifier, read and written with NoNulls.
    /// </summary>
    public class RecycleCampaignParametersDataContract : DataContractBase
    {
        const string _CampaignidPropertyName = "campaignid";

        string _Campaignid;
        bool _CampaignidHasValue;

        static readonly Dictionary<string, Func<IDictionary<string, object>, RecycleCampaignParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RecycleCampaignParametersDataContract>>();

        public RecycleCampaignParametersDataContract() { }

        protected RecycleCampaignParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue<String>
            (_CampaignidPropertyName, v => Campaignid = v, JsonConverters.ToString, JsonBuilderOptions.NoNulls, "RecycleCampaignParametersDataContract");
        }

        /// <summary>
        /// Setting Campaignid to null still marks it present, so AddMember then receives a true
        /// flag with a null value.
        /// </summary>
        public String Campaignid { get { return _Campaignid; } set { _Campaignid = value; _CampaignidHasValue = true; } }
        public bool CampaignidHasValue { get { return _CampaignidHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_CampaignidPropertyName, this._Campaignid, this._CampaignidHasValue, JsonBuilderOptions.NoNulls, JsonBuilder.SerializeString);
        }

        public static RecycleCampaignParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Same lookup as the other classes: a registered name picks the factory, and anything else
        /// builds this class.
        /// </summary>
        public static RecycleCampaignParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, RecycleCampaignParametersDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new RecycleCampaignParametersDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RecycleCampaignParametersDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return String.Format("[RecycleCampaignParametersDataContract: Campaignid='{0}']", _CampaignidHasValue ? Convert.ToString(_Campaignid) : "<not set>");
        }
    }

    /// <summary>
    /// Names a campaign by its id. Unlike the recycle parameters, the id here uses
    /// JsonBuilderOptions.None when read and written.
    /// </summary>
    public class RemovedCampaignDataContract : DataContractBase
    {
        const string _IdPropertyName = "id";

        string _Id;
        bool _IdHasValue;

        static readonly Dictionary<string, Func<IDictionary<string, object>, RemovedCampaignDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RemovedCampaignDataContract>>();

        public RemovedCampaignDataContract() { }

        protected RemovedCampaignDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue<String>
            (_IdPropertyName, v => Id = v, JsonConverters.ToString, JsonBuilderOptions.None, "RemovedCampaignDataContract");
        }

        /// <summary>
        /// The flag is raised whether the id comes from SetValue during parsing or from a caller's
        /// assignment, and it is never cleared afterward.
        /// </summary>
        public String Id { get { return _Id; } set { _Id = value; _IdHasValue = true; } }
        public bool IdHasValue { get { return _IdHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_IdPropertyName, this._Id, this._IdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        public static RemovedCampaignDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static RemovedCampaignDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, RemovedCampaignDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new RemovedCampaignDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RemovedCampaignDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return String.Format("[RemovedCampaignDataContract: Id='{0}']", _IdHasValue ? Convert.ToString(_Id) : "<not set>");
        }
    }

    /// <summary>
    /// Identifies a call and campaign pair for a contact data request. Both ids are strings using
    /// option None.
    /// </summary>
    public class RequestContactDataParametersDataContract : DataContractBase
    {
        const string _CallIdPropertyName = "callId";
        const string _CampaignIdPropertyName = "campaignId";

        string _CallId;
        bool _CallIdHasValue;
        string _CampaignId;
        bool _CampaignIdHasValue;

        static readonly Dictionary<string, Func<IDictionary<string, object>, RequestContactDataParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RequestContactDataParametersDataContract>>();

        public RequestContactDataParametersDataContract() { }

        protected RequestContactDataParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The two keys are read by separate SetValue calls, and each HasValue flag reports
            // only whether its own setter was called, so either id can be set without the other.
            json.SetValue<String>
            (_CallIdPropertyName, v => CallId = v, JsonConverters.ToString, JsonBuilderOptions.None, "RequestContactDataParametersDataContract");

            json.SetValue<String>
            (_CampaignIdPropertyName, v => CampaignId = v, JsonConverters.ToString, JsonBuilderOptions.None, "RequestContactDataParametersDataContract");
        }

        public String CallId { get { return _CallId; } set { _CallId = value; _CallIdHasValue = true; } }
        public bool CallIdHasValue { get { return _CallIdHasValue; } }
        public String CampaignId { get { return _CampaignId; } set { _CampaignId = value; _CampaignIdHasValue = true; } }
        public bool CampaignIdHasValue { get { return _CampaignIdHasValue; } }

        /// <summary>
        /// The call id is added before the campaign id, both after the base members.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            builder.AddMember(_CallIdPropertyName, this._CallId, this._CallIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_CampaignIdPropertyName, this._CampaignId, this._CampaignIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        public static RequestContactDataParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static RequestContactDataParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, RequestContactDataParametersDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new RequestContactDataParametersDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RequestContactDataParametersDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// String and string name the same type, so this is the same override as in the other
        /// classes.
        /// </summary>
        public override String ToString()
        {
            // Each id prints as <not set> when its flag is false. A set id that is null prints as
            // empty quotes, because Convert.ToString returns an empty string for null.
            return String.Format("[RequestContactDataParametersDataContract: CallId='{0}', CampaignId='{1}']", _CallIdHasValue ? Convert.ToString(_CallId) : "<not set>", _CampaignIdHasValue ? Convert.ToString(_CampaignId) : "<not set>");
        }
    }
}
