/*
 * Maps a JSON object to a SIP bridge record with five optional members (configuration id, created
 * and last-modified dates, custom attributes, notes) and writes it back. Each member has a backing
 * field and a HasValue flag; every property setter raises the flag, so a member that was never
 * assigned can be told apart from one assigned null. Reading goes CreateFromJson, then
 * ConvertFromJson, which may hand off to a registered subtype factory, then the protected
 * constructor. Writing goes through AddMembers, which passes each value together with its flag to
 * the builder.
 */
using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    public class SipBridgeDataContract : PELMEDEX.WebServices.Core.DataContractBase, IStandardProperties
    {
        /// <summary>
        /// Leaves every HasValue flag false, so a contract built in code reports no members as
        /// present until a setter runs.
        /// </summary>
        public SipBridgeDataContract() { }

        /// <summary>
        /// The base constructor reads its own members first, then the five SetValue calls below run
        /// in order; each one's setter lambda assigns through the public property, so whenever
        /// SetValue invokes it the matching flag is raised too.
        /// </summary>
        protected SipBridgeDataContract(global::System.Collections.Generic.IDictionary<string, object> json): base(json)
        {
            // The nested object is converted by ConfigurationIdDataContract.ConvertFromJson via
            // ToObject instead of being kept as a raw dictionary.
            json.SetValue(
                _ConfigurationIdPropertyName /* "configurationId" */,
                v =>
                {
                    // Assigning the property rather than the field is what sets
                    // _ConfigurationIdHasValue; writing the field directly would leave the member
                    // looking unset.
                    ConfigurationId = v;
                },
                o0 => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), /* ConfigurationIdDataContract object converter */
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                "SipBridgeDataContract"
            );

            json.SetValue(
                _CreatedDatePropertyName /* "createdDate" */,
                v =>
                {
                    CreatedDate = v;
                },
                PELMEDEX.WebServices.Core.JsonConverters.ToNullableDateTime, /* Nullable DateTime converter */
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                "SipBridgeDataContract"
            );

            // Two converter levels: ToList walks the JSON array and ToObject turns each element
            // into a CustomAttributeDataContract through that class's ConvertFromJson.
            json.SetValue(
                _CustomAttributesPropertyName /* "customAttributes" */,
                v =>
                {
                    CustomAttributes = v;
                },
                o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o1, CustomAttributeDataContract.ConvertFromJson)), /* List<CustomAttributeDataContract>>() object converter */
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                "SipBridgeDataContract"
            );

            json.SetValue(
                _LastModifiedDatePropertyName /* "lastModifiedDate" */,
                v =>
                {
                    LastModifiedDate = v;
                },
                PELMEDEX.WebServices.Core.JsonConverters.ToNullableDateTime, /* Nullable DateTime converter */
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                "SipBridgeDataContract"
            );

            // The explicit string type argument matches JsonConverters.ToString, the one converter
            // here passed as a plain method group with a reference result type.
            json.SetValue<string>(
                _NotesPropertyName /* "notes" */,
                v =>
                {
                    Notes = v;
                },
                PELMEDEX.WebServices.Core.JsonConverters.ToString, /* String converter */
                PELMEDEX.WebServices.Core.JsonBuilderOptions.Nullable,
                "SipBridgeDataContract"
            );
        }

        /// <summary>
        /// Same pattern for every member: the setter raises the flag even when the value is null,
        /// and no shown code ever lowers it again.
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
        /// Read-only; the only way to make it true is to assign ConfigurationId.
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
        /// Calls the base first so its members go to the builder before these five; the name
        /// constants are the same ones the constructor reads, so a round trip uses matching keys.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers (builder);

            // The flag travels with the value, so an unassigned member and one assigned null reach
            // the builder as different inputs.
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
            // The list is serialized element by element, each through SerializeDataContract,
            // mirroring the two-level converter used when reading.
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
        /// The parsed text must be a JSON object. ParseObject throws ArgumentException if the top
        /// level is an array or a scalar.
        /// </summary>
        public static SipBridgeDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Chooses the concrete type from the JSON's type name: if RegisterSubtype("X", f) was
        /// called and the object's type name is "X", the result is f(json); with no type name or no
        /// match it falls back to this class's constructor.
        /// </summary>
        public static SipBridgeDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SipBridgeDataContract> createMethod;
            string typeName = json.GetTypeNameOrNull();
            // The null test short-circuits, so TryGetValue is never given a null key.
            if ((null != typeName) && _SubtypeFactories.TryGetValue(typeName, out createMethod))
                return createMethod(json);
            return new SipBridgeDataContract(json);
        }

        /// <summary>
        /// Uses the dictionary indexer, so registering the same name twice keeps only the later
        /// factory, and a null name throws ArgumentNullException.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SipBridgeDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Static, so one registry is shared by every call of ConvertFromJson on this class for the
        /// life of the process.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SipBridgeDataContract>> _SubtypeFactories =
            new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SipBridgeDataContract>>()
        ;

        /// <summary>
        /// Each JSON key is declared once and used by both the constructor and AddMembers.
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
        /// Unset members print as "&lt;not set&gt;"; a member set to null prints as an empty string
        /// because Convert.ToString yields an empty or null result for it.
        /// </summary>
        public override string ToString()
        {
            return string.Format(
                "[SipBridgeDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}']",
                (_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>"), /* for object types */
                (_CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>"), /* for DateTimes */
                (_CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>"), /* for lists */
                (_LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>"), /* for DateTimes */
                (_NotesHasValue ? Convert.ToString(_Notes) : "<not set>") /* for strings */
            );
        }
    }
}
