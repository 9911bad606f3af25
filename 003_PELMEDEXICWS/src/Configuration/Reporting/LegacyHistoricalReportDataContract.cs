/*
 * Maps a JSON report object with five optional members to and from a typed object that also
 * implements IStandardProperties. The members are a configuration id, a creation date, a list of
 * custom attributes, a last-modified date and notes. CreateFromJson and ConvertFromJson pick a
 * registered subtype factory by type name, or else call the protected constructor. That
 * constructor reads each member through its public setter, so a member present in the JSON also
 * raises its HasValue flag. AddMembers writes the members back in the same order they are read,
 * after the base class's members. ToString reports each member, or "<not set>" when its flag is
 * false.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Reporting
{
    public class LegacyHistoricalReportDataContract : PELMEDEX.WebServices.Core.DataContractBase, IStandardProperties
    {
        /// <summary>
        /// Static and initially empty, so until RegisterSubtype adds an entry every object decodes
        /// as this class. It is separate from the factory maps of the other contract classes.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LegacyHistoricalReportDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LegacyHistoricalReportDataContract>>();
        /// <summary>
        /// These constants are used by both the constructor and AddMembers, so reading and writing
        /// always use the same JSON keys.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;
        /// <summary>
        /// The date is nullable and has its own flag, so three states exist: never assigned,
        /// assigned null, and assigned a date.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _CreatedDate;
        private bool _CreatedDateHasValue;
        private global::System.Collections.Generic.List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;
        private global::System.Nullable<global::System.DateTime> _LastModifiedDate;
        private bool _LastModifiedDateHasValue;
        private string _Notes;
        private bool _NotesHasValue;
        public LegacyHistoricalReportDataContract()
        {
        }
        protected LegacyHistoricalReportDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
        {
            // Each call pairs a key, a setter, a converter and the IgnoreNull option. The nested
            // id is decoded by ConfigurationIdDataContract.ConvertFromJson, so that type's subtype
            // lookup applies.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.IgnoreNull, "LegacyHistoricalReportDataContract");
            // Dates are read with ToNullableDateTime and written back with SerializeDateTime, so
            // the two directions stay paired.
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.IgnoreNull, "LegacyHistoricalReportDataContract");
            // Each attribute element goes through CustomAttributeDataContract.ConvertFromJson, so
            // an attribute subtype registered there is honoured inside this list.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreNull, "LegacyHistoricalReportDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.IgnoreNull, "LegacyHistoricalReportDataContract");
            // Notes are read with JsonConverters.ToString and written with SerializeString.
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.IgnoreNull, "LegacyHistoricalReportDataContract");
        }
        public ConfigurationIdDataContract ConfigurationId
        {
            get
            {
                return _ConfigurationId;
            }
            set
            {
                // Every setter in this class sets its flag unconditionally, null included. No
                // setter or method here ever resets a flag.
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }
        public bool ConfigurationIdHasValue
        {
            get
            {
                return _ConfigurationIdHasValue;
            }
        }
        public global::System.Nullable<global::System.DateTime> CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                // To know whether a real date is present, check both CreatedDateHasValue and
                // CreatedDate.HasValue; the first can be true while the second is false.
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
        public global::System.Collections.Generic.List<CustomAttributeDataContract> CustomAttributes
        {
            get
            {
                return _CustomAttributes;
            }
            set
            {
                // The list is kept by reference, not copied. Edits made through the caller's list
                // after assignment are what AddMembers later serializes.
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
        public global::System.Nullable<global::System.DateTime> LastModifiedDate
        {
            get
            {
                return _LastModifiedDate;
            }
            set
            {
                // Behaves like CreatedDate: assigning null marks the member set while leaving no
                // date.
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
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                // Null and an empty string both count as set here; only the value differs.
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
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // All five members use IgnoreNull. The order matches the constructor: id, created
            // date, attributes, last-modified date, notes.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.IgnoreNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.IgnoreNull, JsonBuilder.SerializeDateTime);
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.IgnoreNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.IgnoreNull, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.IgnoreNull, JsonBuilder.SerializeString);
        }
        public static LegacyHistoricalReportDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        public static LegacyHistoricalReportDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LegacyHistoricalReportDataContract> ctorImpl;
            // A null type name skips the lookup, because Dictionary.TryGetValue throws on a null
            // key. Unknown names fall back to this class.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out ctorImpl))
            {
                return ctorImpl(json);
            }
            return new LegacyHistoricalReportDataContract(json);
        }
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, LegacyHistoricalReportDataContract> factory)
        {
            // Assignment through the indexer replaces any factory already stored under that name.
            _SubtypeFactories[typeName] = factory;
        }
        public override string ToString()
        {
            // For example, with only Notes = "x" assigned, the output shows '<not set>' for the
            // first four members and Notes='x'. A set attribute list prints List's type name, and
            // a date set to null prints as an empty string.
            return string.Format("[LegacyHistoricalReportDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}']",
                _ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId) : "<not set>",
                _CreatedDateHasValue ? global::System.Convert.ToString(_CreatedDate) : "<not set>",
                _CustomAttributesHasValue ? global::System.Convert.ToString(_CustomAttributes) : "<not set>",
                _LastModifiedDateHasValue ? global::System.Convert.ToString(_LastModifiedDate) : "<not set>",
                _NotesHasValue ? global::System.Convert.ToString(_Notes) : "<not set>");
        }
    }
}
