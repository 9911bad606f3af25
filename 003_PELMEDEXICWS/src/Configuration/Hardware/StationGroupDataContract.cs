/*
 * Maps a JSON object to a station group record carrying a configuration id, created and
 * last-modified dates, a list of custom attributes and notes, and serializes it back. Every member
 * pairs a backing field with a HasValue flag that only the property setter raises, so "absent" and
 * "explicitly null" stay distinct. CreateFromJson parses text and calls ConvertFromJson, which
 * looks up a registered subtype factory by type name before using the protected constructor;
 * AddMembers reverses the mapping, handing each value and its flag to the builder.
 */
using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    public class StationGroupDataContract : PELMEDEX.WebServices.Core.DataContractBase, IStandardProperties
    {
        /// <summary>
        /// Produces an instance whose five flags are all false.
        /// </summary>
        public StationGroupDataContract() { }

        /// <summary>
        /// base(json) runs before the SetValue calls, which then proceed in declaration order;
        /// every callback writes through a property, so each invoked callback also raises that
        /// member's flag.
        /// </summary>
        protected StationGroupDataContract(global::System.Collections.Generic.IDictionary<string, object> json): base(json)
        {
            // The configuration id is built by ConfigurationIdDataContract.ConvertFromJson through
            // ToObject, giving a typed object rather than a dictionary.
            json.SetValue(
                _ConfigurationIdPropertyName /* "configurationId" */,
                v =>
                {
                    // Going through the property instead of _ConfigurationId is required for the
                    // flag to be set.
                    ConfigurationId = v;
                },
                o0 => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), /* ConfigurationIdDataContract object converter */
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                "StationGroupDataContract"
            );

            json.SetValue(
                _CreatedDatePropertyName /* "createdDate" */,
                v =>
                {
                    CreatedDate = v;
                },
                PELMEDEX.WebServices.Core.JsonConverters.ToNullableDateTime, /* Nullable DateTime converter */
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                "StationGroupDataContract"
            );

            // Nested conversion: ToList iterates the array and ToObject builds each
            // CustomAttributeDataContract with that class's ConvertFromJson.
            json.SetValue(
                _CustomAttributesPropertyName /* "customAttributes" */,
                v =>
                {
                    CustomAttributes = v;
                },
                o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o1, CustomAttributeDataContract.ConvertFromJson)), /* List<CustomAttributeDataContract>>() object converter */
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                "StationGroupDataContract"
            );

            json.SetValue(
                _LastModifiedDatePropertyName /* "lastModifiedDate" */,
                v =>
                {
                    LastModifiedDate = v;
                },
                PELMEDEX.WebServices.Core.JsonConverters.ToNullableDateTime, /* Nullable DateTime converter */
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                "StationGroupDataContract"
            );

            // The string type argument is stated explicitly for this member only.
            json.SetValue<string>(
                _NotesPropertyName /* "notes" */,
                v =>
                {
                    Notes = v;
                },
                PELMEDEX.WebServices.Core.JsonConverters.ToString, /* String converter */
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                "StationGroupDataContract"
            );
        }

        /// <summary>
        /// The setter marks the member present for any value, null included; nothing in this class
        /// clears the flag.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get => _ConfigurationId;
            set
            {
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }
        /// <summary>
        /// Becomes true only through the ConfigurationId setter.
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            get => _ConfigurationIdHasValue;
        }

        public DateTime? CreatedDate
        {
            get => _CreatedDate;
            set
            {
                _CreatedDate = value;
                _CreatedDateHasValue = true;
            }
        }
        public bool CreatedDateHasValue
        {
            get => _CreatedDateHasValue;
        }

        public global::System.Collections.Generic.List<CustomAttributeDataContract> CustomAttributes
        {
            get => _CustomAttributes;
            set
            {
                _CustomAttributes = value;
                _CustomAttributesHasValue = true;
            }
        }
        public bool CustomAttributesHasValue
        {
            get => _CustomAttributesHasValue;
        }

        public DateTime? LastModifiedDate
        {
            get => _LastModifiedDate;
            set
            {
                _LastModifiedDate = value;
                _LastModifiedDateHasValue = true;
            }
        }
        public bool LastModifiedDateHasValue
        {
            get => _LastModifiedDateHasValue;
        }

        public string Notes
        {
            get => _Notes;
            set
            {
                _Notes = value;
                _NotesHasValue = true;
            }
        }
        public bool NotesHasValue
        {
            get => _NotesHasValue;
        }

        /// <summary>
        /// Base members are added before this class's five, using the same key constants the
        /// constructor reads.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers (builder);

            // Sending the flag alongside the value lets the builder distinguish never-assigned
            // from assigned-null.
            builder.AddMember(
                _ConfigurationIdPropertyName /* "configurationId" */,
                _ConfigurationId,
                _ConfigurationIdHasValue,
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract /* DataContract serializer */
            );
            builder.AddMember(
                _CreatedDatePropertyName /* "createdDate" */,
                _CreatedDate,
                _CreatedDateHasValue,
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime /* DateTime serializer */
            );
            // Each list element goes through SerializeDataContract, the counterpart of the
            // per-element conversion used when reading.
            builder.AddMember(
                _CustomAttributesPropertyName /* "customAttributes" */,
                _CustomAttributes,
                _CustomAttributesHasValue,
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                list0 => WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract) /* List<> serializer */
            );
            builder.AddMember(
                _LastModifiedDatePropertyName /* "lastModifiedDate" */,
                _LastModifiedDate,
                _LastModifiedDateHasValue,
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime /* DateTime serializer */
            );
            builder.AddMember(
                _NotesPropertyName /* "notes" */,
                _Notes,
                _NotesHasValue,
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                PELMEDEX.WebServices.Core.JsonBuilder.SerializeString /* String serializer */
            );
        }

        /// <summary>
        /// The input must parse to a JSON object, otherwise ParseObject throws ArgumentException.
        /// </summary>
        public static StationGroupDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Dispatches on the JSON's type name: a name registered with RegisterSubtype selects that
        /// factory, and a missing or unknown name gives a plain StationGroupDataContract.
        /// </summary>
        public static StationGroupDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StationGroupDataContract> createMethod;
            string typeName = json.GetTypeNameOrNull();
            // Checking for null first keeps a null key away from TryGetValue.
            if ((null != typeName) && _SubtypeFactories.TryGetValue(typeName, out createMethod))
                return createMethod(json);
            return new StationGroupDataContract(json);
        }

        /// <summary>
        /// A second registration under the same name overwrites the first; a null name throws
        /// ArgumentNullException.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StationGroupDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// A single static registry serves every ConvertFromJson call on this class.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StationGroupDataContract>> _SubtypeFactories =
            new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, StationGroupDataContract>>()
        ;

        /// <summary>
        /// Declared once so reading and writing use the same key spelling.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";

        private const string _CreatedDatePropertyName = "createdDate";

        private const string _CustomAttributesPropertyName = "customAttributes";

        private const string _LastModifiedDatePropertyName = "lastModifiedDate";

        private const string _NotesPropertyName = "notes";

        private ConfigurationIdDataContract _ConfigurationId;

        private bool _ConfigurationIdHasValue;

        private Nullable<DateTime> _CreatedDate;

        private bool _CreatedDateHasValue;

        private global::System.Collections.Generic.List<CustomAttributeDataContract> _CustomAttributes;

        private bool _CustomAttributesHasValue;

        private Nullable<DateTime> _LastModifiedDate;

        private bool _LastModifiedDateHasValue;

        private string _Notes;

        private bool _NotesHasValue;

        /// <summary>
        /// "&lt;not set&gt;" marks unassigned members, while members assigned null print as empty
        /// text.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "[StationGroupDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}']",
                (_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>"), /* for object types */
                (_CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>"), /* for DateTimes */
                (_CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>"), /* for lists */
                (_LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>"), /* for DateTimes */
                (_NotesHasValue ? Convert.ToString(_Notes) : "<not set>") /* for strings */
            );
        }
    }
}
