/*
 * Holds a status message configuration record that is read from and written to JSON dictionaries,
 * and tracks for every member whether it has been assigned. Reading enters through CreateFromJson,
 * which parses text, or ConvertFromJson, which picks a registered subtype factory by the
 * dictionary's type name or else calls the protected constructor. That constructor feeds each key
 * through a converter into the public setters. Writing goes through AddMembers, which hands each
 * backing field and its flag to a JsonBuilder after the base class adds its own members. Both
 * directions share the property-name constants, and every caller shares the static factory table.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Each public value property has a read-only ...HasValue flag beside it. The pair lets callers
    /// tell a member that was never assigned from one assigned null, which a plain nullable value
    /// cannot do.
    /// </summary>
    public class StatusMessageDataContract : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// Leaves every flag false, so a new instance reports no member as set, and ToString shows
        /// each as &lt;not set&gt; until a setter runs.
        /// </summary>
        public StatusMessageDataContract()
        {
        }

        /// <summary>
        /// Runs the base constructor on the same dictionary first, then reads this class's sixteen
        /// keys. It is protected so that subtype factories registered through RegisterSubtype can
        /// chain to it, while outside code goes through ConvertFromJson.
        /// </summary>
        protected StatusMessageDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each call pairs a key constant with a setter lambda that goes through the public
            // property, so any value SetValue hands over also turns on the matching flag. The
            // nested configuration id is built by ConfigurationIdDataContract.ConvertFromJson
            // through JsonConverters.ToObject.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, j0 => JsonConverters.ToObject(j0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Version1, "StatusMessageDataContract");
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Version1, "StatusMessageDataContract");
            // The custom attributes are converted element by element: ToList walks the JSON array
            // and ToObject turns each entry into a CustomAttributeDataContract.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, j0 => JsonConverters.ToList(j0, j1 => JsonConverters.ToObject(j1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Version1, "StatusMessageDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Version1, "StatusMessageDataContract");
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.Version1, "StatusMessageDataContract");
            // Apart from group, which is read as a string, the keys from here through
            // isUserSelectable use ToNullableBoolean, so each ends up in a bool? field.
            json.SetValue(_AllowAcdCallsPropertyName, v => AllowAcdCalls = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Version1, "StatusMessageDataContract");
            json.SetValue(_AllowFollowUpPropertyName, v => AllowFollowUp = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Version1, "StatusMessageDataContract");
            json.SetValue(_GroupPropertyName, v => Group = v, JsonConverters.ToString, JsonBuilderOptions.Version1, "StatusMessageDataContract");
            json.SetValue(_HasDatePropertyName, v => HasDate = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Version1, "StatusMessageDataContract");
            json.SetValue(_HasTimePropertyName, v => HasTime = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Version1, "StatusMessageDataContract");
            json.SetValue(_IsAfterCallWorkPropertyName, v => IsAfterCallWork = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Version1, "StatusMessageDataContract");
            json.SetValue(_IsDoNotDisturbPropertyName, v => IsDoNotDisturb = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Version1, "StatusMessageDataContract");
            json.SetValue(_IsForwardPropertyName, v => IsForward = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Version1, "StatusMessageDataContract");
            json.SetValue(_IsPersistentPropertyName, v => IsPersistent = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Version1, "StatusMessageDataContract");
            json.SetValue(_IsUserSelectablePropertyName, v => IsUserSelectable = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Version1, "StatusMessageDataContract");
            // Like configurationId, messageText is a single nested object, built from its
            // sub-dictionary by MultiLanguageStringDataContract.ConvertFromJson.
            json.SetValue(_MessageTextPropertyName, v => MessageText = v, j0 => JsonConverters.ToObject(j0, MultiLanguageStringDataContract.ConvertFromJson), JsonBuilderOptions.Version1, "StatusMessageDataContract");
        }

        /// <summary>
        /// Assigning null still sets ConfigurationIdHasValue, so a null assignment is recorded as
        /// an explicit value and not as leaving the member unset.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get
            {
                return _ConfigurationId;
            }
            set
            {
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }

        /// <summary>
        /// Once true, this flag cannot go back to false, because no member of this class ever
        /// writes false to it.
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            get
            {
                return _ConfigurationIdHasValue;
            }
        }

        /// <summary>
        /// The date is nullable, so it can be set to null on purpose while CreatedDateHasValue
        /// becomes true; the same holds for LastModifiedDate.
        /// </summary>
        public DateTime? CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                _CreatedDate = value;
                _CreatedDateHasValue = true;
            }
        }

        public bool CreatedDateHasValue
        {
            get
            {
                return _CreatedDateHasValue;
            }
        }

        /// <summary>
        /// The setter keeps the caller's list reference rather than a copy. Adding to that list
        /// later changes what this object holds and what AddMembers writes.
        /// </summary>
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get
            {
                return _CustomAttributes;
            }
            set
            {
                _CustomAttributes = value;
                _CustomAttributesHasValue = true;
            }
        }

        public bool CustomAttributesHasValue
        {
            get
            {
                return _CustomAttributesHasValue;
            }
        }

        public DateTime? LastModifiedDate
        {
            get
            {
                return _LastModifiedDate;
            }
            set
            {
                _LastModifiedDate = value;
                _LastModifiedDateHasValue = true;
            }
        }

        public bool LastModifiedDateHasValue
        {
            get
            {
                return _LastModifiedDateHasValue;
            }
        }

        /// <summary>
        /// A string member has three states: unset, set to null, and set to text. An empty string
        /// counts as set, because only the setter call matters for the flag.
        /// </summary>
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
                _NotesHasValue = true;
            }
        }

        public bool NotesHasValue
        {
            get
            {
                return _NotesHasValue;
            }
        }

        /// <summary>
        /// Together with its flag, this bool? has four observable states: unset, set to null, set
        /// to true, and set to false. For example, AllowAcdCalls = null leaves the value null but
        /// makes AllowAcdCallsHasValue true.
        /// </summary>
        public bool? AllowAcdCalls
        {
            get
            {
                return _AllowAcdCalls;
            }
            set
            {
                _AllowAcdCalls = value;
                _AllowAcdCallsHasValue = true;
            }
        }

        public bool AllowAcdCallsHasValue
        {
            get
            {
                return _AllowAcdCallsHasValue;
            }
        }

        public bool? AllowFollowUp
        {
            get
            {
                return _AllowFollowUp;
            }
            set
            {
                _AllowFollowUp = value;
                _AllowFollowUpHasValue = true;
            }
        }

        public bool AllowFollowUpHasValue
        {
            get
            {
                return _AllowFollowUpHasValue;
            }
        }

        public string Group
        {
            get
            {
                return _Group;
            }
            set
            {
                _Group = value;
                _GroupHasValue = true;
            }
        }

        public bool GroupHasValue
        {
            get
            {
                return _GroupHasValue;
            }
        }

        public bool? HasDate
        {
            get
            {
                return _HasDate;
            }
            set
            {
                _HasDate = value;
                _HasDateHasValue = true;
            }
        }

        public bool HasDateHasValue
        {
            get
            {
                return _HasDateHasValue;
            }
        }

        public bool? HasTime
        {
            get
            {
                return _HasTime;
            }
            set
            {
                _HasTime = value;
                _HasTimeHasValue = true;
            }
        }

        public bool HasTimeHasValue
        {
            get
            {
                return _HasTimeHasValue;
            }
        }

        public bool? IsAfterCallWork
        {
            get
            {
                return _IsAfterCallWork;
            }
            set
            {
                _IsAfterCallWork = value;
                _IsAfterCallWorkHasValue = true;
            }
        }

        public bool IsAfterCallWorkHasValue
        {
            get
            {
                return _IsAfterCallWorkHasValue;
            }
        }

        public bool? IsDoNotDisturb
        {
            get
            {
                return _IsDoNotDisturb;
            }
            set
            {
                _IsDoNotDisturb = value;
                _IsDoNotDisturbHasValue = true;
            }
        }

        public bool IsDoNotDisturbHasValue
        {
            get
            {
                return _IsDoNotDisturbHasValue;
            }
        }

        public bool? IsForward
        {
            get
            {
                return _IsForward;
            }
            set
            {
                _IsForward = value;
                _IsForwardHasValue = true;
            }
        }

        public bool IsForwardHasValue
        {
            get
            {
                return _IsForwardHasValue;
            }
        }

        public bool? IsPersistent
        {
            get
            {
                return _IsPersistent;
            }
            set
            {
                _IsPersistent = value;
                _IsPersistentHasValue = true;
            }
        }

        public bool IsPersistentHasValue
        {
            get
            {
                return _IsPersistentHasValue;
            }
        }

        public bool? IsUserSelectable
        {
            get
            {
                return _IsUserSelectable;
            }
            set
            {
                _IsUserSelectable = value;
                _IsUserSelectableHasValue = true;
            }
        }

        public bool IsUserSelectableHasValue
        {
            get
            {
                return _IsUserSelectableHasValue;
            }
        }

        /// <summary>
        /// MessageText stores the nested object reference as given, so later changes made through
        /// that reference are seen here and in what AddMembers writes.
        /// </summary>
        public MultiLanguageStringDataContract MessageText
        {
            get
            {
                return _MessageText;
            }
            set
            {
                _MessageText = value;
                _MessageTextHasValue = true;
            }
        }

        public bool MessageTextHasValue
        {
            get
            {
                return _MessageTextHasValue;
            }
        }

        /// <summary>
        /// Calling base.AddMembers first puts the inherited members ahead of this class's own. Each
        /// following call passes the builder the key, the backing field, its flag, the option
        /// value, and a serializer suited to the field's type.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The backing fields are passed, not the properties, so writing reads the stored
            // values directly.
            builder.AddMember<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeDataContract);
            builder.AddMember<DateTime?>(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeDateTime);
            // The list serializer is a lambda that hands each element to SerializeDataContract
            // through SerializeList.
            builder.AddMember<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.Version1, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<DateTime?>(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeDateTime);
            builder.AddMember<string>(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeString);
            builder.AddMember<bool?>(_AllowAcdCallsPropertyName, _AllowAcdCalls, _AllowAcdCallsHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool?>(_AllowFollowUpPropertyName, _AllowFollowUp, _AllowFollowUpHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeBoolean);
            builder.AddMember<string>(_GroupPropertyName, _Group, _GroupHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeString);
            builder.AddMember<bool?>(_HasDatePropertyName, _HasDate, _HasDateHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool?>(_HasTimePropertyName, _HasTime, _HasTimeHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool?>(_IsAfterCallWorkPropertyName, _IsAfterCallWork, _IsAfterCallWorkHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool?>(_IsDoNotDisturbPropertyName, _IsDoNotDisturb, _IsDoNotDisturbHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool?>(_IsForwardPropertyName, _IsForward, _IsForwardHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool?>(_IsPersistentPropertyName, _IsPersistent, _IsPersistentHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool?>(_IsUserSelectablePropertyName, _IsUserSelectable, _IsUserSelectableHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeBoolean);
            builder.AddMember<MultiLanguageStringDataContract>(_MessageTextPropertyName, _MessageText, _MessageTextHasValue, JsonBuilderOptions.Version1, JsonBuilder.SerializeDataContract);
        }

        /// <summary>
        /// ParseObject returns the parsed result as a dictionary, so the text must hold a JSON
        /// object at its root. A root of any other kind makes ParseObject throw ArgumentException.
        /// </summary>
        public static StatusMessageDataContract CreateFromJson(string json)
        {
            // The parsed dictionary goes through ConvertFromJson, so text gets the same subtype
            // lookup as a dictionary passed in directly.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static StatusMessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // The type name comes from the dictionary itself. A null result means no name was
            // found, and the plain class is built.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, StatusMessageDataContract> subtypeFactory;
            // The null check must come first, because Dictionary.TryGetValue throws
            // ArgumentNullException for a null key. For example, a name registered through
            // RegisterSubtype returns that factory's result, while an unregistered name, or one
            // that differs only in case, falls through to the plain constructor.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            else
            {
                return new StatusMessageDataContract(json);
            }
        }

        /// <summary>
        /// Registration must happen before ConvertFromJson meets that type name, or the plain class
        /// is built instead. The table is static, so one registration applies to every later call
        /// in the process.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, StatusMessageDataContract> factory)
        {
            // The indexer replaces any factory already stored under the same name, so the last
            // registration wins. A null typeName throws ArgumentNullException.
            StatusMessageDataContract._SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Each member prints its value when its flag is set and &lt;not set&gt; otherwise. An
        /// assigned null therefore shows as an empty string, as in Notes='' against Notes='&lt;not
        /// set&gt;'. The custom attributes list prints the list's type name, not its elements, and
        /// dates use the current culture's format.
        /// </summary>
        public override string ToString()
        {
            return
                string.Format("[StatusMessageDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AllowAcdCalls='{5}', AllowFollowUp='{6}', Group='{7}', HasDate='{8}', HasTime='{9}', IsAfterCallWork='{10}', IsDoNotDisturb='{11}', IsForward='{12}', IsPersistent='{13}', IsUserSelectable='{14}', MessageText='{15}']",
                _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>",
                _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>",
                _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>",
                _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>",
                _NotesHasValue ? Convert.ToString(_Notes) : "<not set>",
                _AllowAcdCallsHasValue ? Convert.ToString(_AllowAcdCalls) : "<not set>",
                _AllowFollowUpHasValue ? Convert.ToString(_AllowFollowUp) : "<not set>",
                _GroupHasValue ? Convert.ToString(_Group) : "<not set>",
                _HasDateHasValue ? Convert.ToString(_HasDate) : "<not set>",
                _HasTimeHasValue ? Convert.ToString(_HasTime) : "<not set>",
                _IsAfterCallWorkHasValue ? Convert.ToString(_IsAfterCallWork) : "<not set>",
                _IsDoNotDisturbHasValue ? Convert.ToString(_IsDoNotDisturb) : "<not set>",
                _IsForwardHasValue ? Convert.ToString(_IsForward) : "<not set>",
                _IsPersistentHasValue ? Convert.ToString(_IsPersistent) : "<not set>",
                _IsUserSelectableHasValue ? Convert.ToString(_IsUserSelectable) : "<not set>",
                _MessageTextHasValue ? Convert.ToString(_MessageText) : "<not set>");
        }

        /// <summary>
        /// The constructor uses these keys when reading and AddMembers uses them when writing.
        /// Renaming one therefore changes the JSON name in both directions at once.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";

        private const string _CreatedDatePropertyName = "createdDate";

        private const string _CustomAttributesPropertyName = "customAttributes";

        private const string _LastModifiedDatePropertyName = "lastModifiedDate";

        private const string _NotesPropertyName = "notes";

        private const string _AllowAcdCallsPropertyName = "allowAcdCalls";

        private const string _AllowFollowUpPropertyName = "allowFollowUp";

        private const string _GroupPropertyName = "group";

        private const string _HasDatePropertyName = "hasDate";

        private const string _HasTimePropertyName = "hasTime";

        private const string _IsAfterCallWorkPropertyName = "isAfterCallWork";

        private const string _IsDoNotDisturbPropertyName = "isDoNotDisturb";

        private const string _IsForwardPropertyName = "isForward";

        private const string _IsPersistentPropertyName = "isPersistent";

        private const string _IsUserSelectablePropertyName = "isUserSelectable";

        private const string _MessageTextPropertyName = "messageText";

        /// <summary>
        /// The dictionary uses the default string comparer, so lookups are case-sensitive and
        /// ordinal. It starts empty, so until RegisterSubtype runs, every dictionary becomes a
        /// plain StatusMessageDataContract.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, StatusMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, StatusMessageDataContract>>();

        /// <summary>
        /// Each backing field is paired with a bool flag that only its property setter turns on.
        /// AddMembers and ToString read both fields of every pair.
        /// </summary>
        private ConfigurationIdDataContract _ConfigurationId;

        private bool _ConfigurationIdHasValue;

        private DateTime? _CreatedDate;

        private bool _CreatedDateHasValue;

        private List<CustomAttributeDataContract> _CustomAttributes;

        private bool _CustomAttributesHasValue;

        private DateTime? _LastModifiedDate;

        private bool _LastModifiedDateHasValue;

        private string _Notes;

        private bool _NotesHasValue;

        private bool? _AllowAcdCalls;

        private bool _AllowAcdCallsHasValue;

        private bool? _AllowFollowUp;

        private bool _AllowFollowUpHasValue;

        private string _Group;

        private bool _GroupHasValue;

        private bool? _HasDate;

        private bool _HasDateHasValue;

        private bool? _HasTime;

        private bool _HasTimeHasValue;

        private bool? _IsAfterCallWork;

        private bool _IsAfterCallWorkHasValue;

        private bool? _IsDoNotDisturb;

        private bool _IsDoNotDisturbHasValue;

        private bool? _IsForward;

        private bool _IsForwardHasValue;

        private bool? _IsPersistent;

        private bool _IsPersistentHasValue;

        private bool? _IsUserSelectable;

        private bool _IsUserSelectableHasValue;

        private MultiLanguageStringDataContract _MessageText;

        private bool _MessageTextHasValue;
    }

}
