/*
 * Describes one interaction as a JSON data contract: an optional segment record plus lists of
 * participants, annotations and attributes. CreateFromJson parses text and defers to
 * ConvertFromJson, which either runs a subtype factory registered under the JSON type name or
 * calls the protected constructor. That constructor assigns each member through its property, so
 * the paired HasValue flag turns true. AddMembers sends each value and its flag back to the
 * builder under the same four names, and ToString shows unflagged members as <not set>.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    public class InteractionDetailsDataContract : DataContractBase
    {

        /// <summary>
        /// These names are used both when reading and when writing; the two paths stay in step only
        /// while both refer to these constants.
        /// </summary>
        private const string _SegmentInfoPropertyName = "segmentInfo";
        private const string _ParticipantListPropertyName = "participantList";
        private const string _AnnotationListPropertyName = "annotationList";
        private const string _InteractionAttributesPropertyName = "interactionAttributes";

        /// <summary>
        /// Static and shared by every instance; RegisterSubtype fills it and ConvertFromJson reads
        /// it.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionDetailsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionDetailsDataContract>>();


        /// <summary>
        /// Every value field has a flag that turns true on assignment, which separates a member set
        /// to null from one never set.
        /// </summary>
        private InteractionSegmentDataContract _SegmentInfo;
        private bool _SegmentInfoHasValue;
        private List<ParticipantInfoDataContract> _ParticipantList;
        private bool _ParticipantListHasValue;
        private List<SegmentAnnotationDataContract> _AnnotationList;
        private bool _AnnotationListHasValue;
        private List<AttributeDataContract> _InteractionAttributes;
        private bool _InteractionAttributesHasValue;


        /// <summary>
        /// All four flags start false, so a freshly built contract reports every member as not set.
        /// </summary>
        public InteractionDetailsDataContract()
        {
        }


        protected InteractionDetailsDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // segmentInfo is the only member here passed as NotRequired; the three lists below are
            // passed as Required.
            json.SetValue(_SegmentInfoPropertyName, v => { SegmentInfo = v; }, o => JsonConverters.ToObject(o, InteractionSegmentDataContract.ConvertFromJson), JsonBuilderOptions.NotRequired, "InteractionDetailsDataContract");
            // The list converters map each JSON element through the element type's
            // ConvertFromJson, so elements may also resolve to registered subtypes.
            json.SetValue(_ParticipantListPropertyName, v => { ParticipantList = v; }, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, ParticipantInfoDataContract.ConvertFromJson)), JsonBuilderOptions.Required, "InteractionDetailsDataContract");
            json.SetValue(_AnnotationListPropertyName, v => { AnnotationList = v; }, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, SegmentAnnotationDataContract.ConvertFromJson)), JsonBuilderOptions.Required, "InteractionDetailsDataContract");
            json.SetValue(_InteractionAttributesPropertyName, v => { InteractionAttributes = v; }, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, AttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Required, "InteractionDetailsDataContract");
        }


        public InteractionSegmentDataContract SegmentInfo
        {
            get
            {
                return _SegmentInfo;
            }
            set
            {
                // Assignment alone raises the flag, and nothing in this class resets it.
                _SegmentInfo = value;
                _SegmentInfoHasValue = true;
            }
        }


        public bool SegmentInfoHasValue
        {
            get
            {
                return _SegmentInfoHasValue;
            }
        }


        public List<ParticipantInfoDataContract> ParticipantList
        {
            get
            {
                return _ParticipantList;
            }
            set
            {
                _ParticipantList = value;
                _ParticipantListHasValue = true;
            }
        }


        public bool ParticipantListHasValue
        {
            get
            {
                return _ParticipantListHasValue;
            }
        }


        public List<SegmentAnnotationDataContract> AnnotationList
        {
            get
            {
                return _AnnotationList;
            }
            set
            {
                _AnnotationList = value;
                _AnnotationListHasValue = true;
            }
        }


        public bool AnnotationListHasValue
        {
            get
            {
                return _AnnotationListHasValue;
            }
        }


        public List<AttributeDataContract> InteractionAttributes
        {
            get
            {
                return _InteractionAttributes;
            }
            set
            {
                _InteractionAttributes = value;
                _InteractionAttributesHasValue = true;
            }
        }


        public bool InteractionAttributesHasValue
        {
            get
            {
                return _InteractionAttributesHasValue;
            }
        }


        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members come first, then the four here in declaration order, with the same
            // Required and NotRequired options used when reading.
            base.AddMembers(builder);
            builder.AddMember(_SegmentInfoPropertyName, _SegmentInfo, _SegmentInfoHasValue, JsonBuilderOptions.NotRequired, JsonBuilder.SerializeDataContract);
            // Each list is written element by element with SerializeDataContract.
            builder.AddMember(_ParticipantListPropertyName, _ParticipantList, _ParticipantListHasValue, JsonBuilderOptions.Required, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_AnnotationListPropertyName, _AnnotationList, _AnnotationListHasValue, JsonBuilderOptions.Required, list1 => JsonBuilder.SerializeList(list1, JsonBuilder.SerializeDataContract));
            builder.AddMember(_InteractionAttributesPropertyName, _InteractionAttributes, _InteractionAttributesHasValue, JsonBuilderOptions.Required, list2 => JsonBuilder.SerializeList(list2, JsonBuilder.SerializeDataContract));
        }


        public static InteractionDetailsDataContract CreateFromJson(string json)
        {
            return InteractionDetailsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }


        public static InteractionDetailsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, InteractionDetailsDataContract> factory;
            // Example: with "Y" registered, a JSON object typed "Y" returns that factory's result;
            // any other name, or a missing one, builds this class directly.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new InteractionDetailsDataContract(json);
        }


        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionDetailsDataContract> factory)
        {
            // Uses indexer assignment, so a second registration of a name replaces the first.
            _SubtypeFactories[typeName] = factory;
        }


        public override string ToString()
        {
            // Convert.ToString prints a member set to null as '' and a list that has been set by
            // its type name, while unflagged members show <not set>.
            return string.Format(
                "[InteractionDetailsDataContract: SegmentInfo='{0}', ParticipantList='{1}', AnnotationList='{2}', InteractionAttributes='{3}']",
                this._SegmentInfoHasValue ? Convert.ToString(this._SegmentInfo) : "<not set>",
                this._ParticipantListHasValue ? Convert.ToString(this._ParticipantList) : "<not set>",
                this._AnnotationListHasValue ? Convert.ToString(this._AnnotationList) : "<not set>",
                this._InteractionAttributesHasValue ? Convert.ToString(this._InteractionAttributes) : "<not set>");
        }
    }
}
