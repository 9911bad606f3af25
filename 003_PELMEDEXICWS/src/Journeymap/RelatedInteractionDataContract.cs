using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Journeymap;

namespace PELMEDEX.ICWS.Journeymap
{
    /// <summary>
    /// Data contract for one related interaction. Every member pairs a backing value with a
    /// HasValue flag, so a field that was never set can be told apart from one set to null, false
    /// or zero. The JSON reader and writer both rely on that flag.
    /// </summary>
    public class RelatedInteractionDataContract : DataContractBase 
    {
        /// <summary>
        /// Each name constant is the JSON key used both when reading in the constructor and when
        /// writing in AddMembers. Renaming one changes the wire format in both directions at once.
        /// </summary>
        private const string _InteractionIdPropertyName = "interactionId";
        private string _InteractionId;
        private bool _InteractionIdHasValue;
        private const string _ParticipantListPropertyName = "participantList";
        private List<ParticipantDataContract> _ParticipantList;
        private bool _ParticipantListHasValue;
        private const string _OrgNamePropertyName = "orgName";
        private string _OrgName;
        private bool _OrgNameHasValue;
        private const string _OrgIdPropertyName = "orgId";
        private string _OrgId;
        private bool _OrgIdHasValue;
        private const string _LocationNamePropertyName = "locationName";
        private string _LocationName;
        private bool _LocationNameHasValue;
        private const string _LocIdPropertyName = "locId";
        private string _LocId;
        private bool _LocIdHasValue;
        private const string _WrapUpCodePropertyName = "wrapUpCode";
        private string _WrapUpCode;
        private bool _WrapUpCodeHasValue;
        private const string _SegmentAccountCodePropertyName = "segmentAccountCode";
        private string _SegmentAccountCode;
        private bool _SegmentAccountCodeHasValue;
        private const string _SegmentStartTimePropertyName = "segmentStartTime";
        private string _SegmentStartTime;
        private bool _SegmentStartTimeHasValue;
        private const string _SegmentDurationPropertyName = "segmentDuration";
        private string _SegmentDuration;
        private bool _SegmentDurationHasValue;
        private const string _InteractionTypePropertyName = "interactionType";
        private string _InteractionType;
        private bool _InteractionTypeHasValue;
        private const string _NoteExistsPropertyName = "noteExists";
        /// <summary>
        /// A bool defaults to false, so without _NoteExistsHasValue a missing key and an explicit
        /// false would look the same.
        /// </summary>
        private bool _NoteExists;
        private bool _NoteExistsHasValue;
        private const string _RecordingIdPropertyName = "recordingId";
        private string _RecordingId;
        private bool _RecordingIdHasValue;
        private const string _SurveyExistPropertyName = "surveyExist";
        private bool _SurveyExist;
        private bool _SurveyExistHasValue;
        private const string _SurveyScorePropertyName = "surveyScore";
        /// <summary>
        /// Zero is a valid score and also the default, so only _SurveyScoreHasValue shows whether a
        /// score arrived. The same holds for the min and max scores.
        /// </summary>
        private int _SurveyScore;
        private bool _SurveyScoreHasValue;
        private const string _SurveyMinScorePropertyName = "surveyMinScore";
        private int _SurveyMinScore;
        private bool _SurveyMinScoreHasValue;
        private const string _SurveyMaxScorePropertyName = "surveyMaxScore";
        private int _SurveyMaxScore;
        private bool _SurveyMaxScoreHasValue;
        private const string _AppIncidentIdPropertyName = "appIncidentId";
        private string _AppIncidentId;
        private bool _AppIncidentIdHasValue;

        #region RelatedInteractionDataContract()

        /// <summary>
        /// Initializes a new instance of the <see cref="RelatedInteractionDataContract"/> class.
        /// </summary>
        public RelatedInteractionDataContract()
            {

            }
        #endregion

        #region RelatedInteractionDataContract(IDictionary<string, object>)

        /// <summary>
        /// Initializes a new instance of the <see cref="RelatedInteractionDataContract"/> class.
        /// </summary>
        /// <param name="json">The json dictionary to build from.</param>
        protected RelatedInteractionDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // InteractionId is the only member read with JsonBuilderOptions.None; every other
            // member is Optional. AddMembers writes it with the same option, so change both
            // together.
            json.SetValue(_InteractionIdPropertyName, v => { InteractionId = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "RelatedInteractionDataContract");
            // Each list element goes through ParticipantDataContract.ConvertFromJson rather than a
            // constructor. That way, participant subtypes registered on that class are honoured
            // for nested items too.
            json.SetValue(_ParticipantListPropertyName, v => { ParticipantList = v; }, 
                o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, ParticipantDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            // The remaining members go through the setters, so each key the reader assigns also
            // marks its HasValue flag. The writer then sends back only what was received or later
            // assigned.
            json.SetValue(_OrgNamePropertyName, v => { OrgName = v; }, JsonConverters.ToString, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            json.SetValue(_OrgIdPropertyName, v => { OrgId = v; }, JsonConverters.ToString, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            json.SetValue(_LocationNamePropertyName, v => { LocationName = v; }, JsonConverters.ToString, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            json.SetValue(_LocIdPropertyName, v => { LocId = v; }, JsonConverters.ToString, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            json.SetValue(_WrapUpCodePropertyName, v => { WrapUpCode = v; }, JsonConverters.ToString, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            json.SetValue(_SegmentAccountCodePropertyName, v => { SegmentAccountCode = v; }, JsonConverters.ToString, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            json.SetValue(_SegmentStartTimePropertyName, v => { SegmentStartTime = v; }, JsonConverters.ToString, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            json.SetValue(_SegmentDurationPropertyName, v => { SegmentDuration = v; }, JsonConverters.ToString, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            json.SetValue(_InteractionTypePropertyName, v => { InteractionType = v; }, JsonConverters.ToString, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            // NoteExists and SurveyExist are converted with ToBoolean and the survey scores with
            // ToInt32. Their key types must stay in step with the Serialize calls in AddMembers.
            json.SetValue(_NoteExistsPropertyName, v => { NoteExists = v; }, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            json.SetValue(_RecordingIdPropertyName, v => { RecordingId = v; }, JsonConverters.ToString, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            json.SetValue(_SurveyExistPropertyName, v => { SurveyExist = v; }, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            json.SetValue(_SurveyScorePropertyName, v => { SurveyScore = v; }, JsonConverters.ToInt32, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            json.SetValue(_SurveyMinScorePropertyName, v => { SurveyMinScore = v; }, JsonConverters.ToInt32, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            json.SetValue(_SurveyMaxScorePropertyName, v => { SurveyMaxScore = v; }, JsonConverters.ToInt32, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
            json.SetValue(_AppIncidentIdPropertyName, v => { AppIncidentId = v; }, JsonConverters.ToString, JsonBuilderOptions.Optional, "RelatedInteractionDataContract");
        }
        #endregion

        #region Properties
        
            #region string InteractionId

        /// <value>The InteractionId property value.</value>
        public string InteractionId
            {
                get
                {
                    return _InteractionId;
                }
                set
                {
                    // Assigning null still counts as set. After InteractionId = null,
                    // InteractionIdHasValue is true, the member is passed to the writer as
                    // present, and ToString prints an empty value rather than "<not set>".
                    _InteractionId = value;
                    // No member clears its flag. Once a value is assigned, the field can change
                    // but cannot go back to unset on this instance.
                    _InteractionIdHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has InteractionId property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if InteractionId property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool InteractionIdHasValue
            {
                get
                {
                    return _InteractionIdHasValue;
                }
            }
            #endregion

            #region List<ParticipantDataContract> ParticipantList

        /// <value>The ParticipantList property value.</value>
        public List<ParticipantDataContract> ParticipantList
            {
                get
                {
                    return _ParticipantList;
                }
                set
                {
                    // The list is stored by reference, so later changes a caller makes to the list
                    // are what gets serialized. Assigning null marks the list as set, the same as
                    // the string members.
                    _ParticipantList = value;
                    _ParticipantListHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has ParticipantList property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if ParticipantList property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool ParticipantListHasValue
            {
                get
                {
                    return _ParticipantListHasValue;
                }
            }
            #endregion

            #region string OrgName

        /// <value>The OrgName property value.</value>
        public string OrgName
            {
                get
                {
                    return _OrgName;
                }
                set
                {
                    _OrgName = value;
                    _OrgNameHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has OrgName property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if OrgName property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool OrgNameHasValue
            {
                get
                {
                    return _OrgNameHasValue;
                }
            }
            #endregion

            #region string OrgId

        /// <value>The OrgId property value.</value>
        public string OrgId
            {
                get
                {
                    return _OrgId;
                }
                set
                {
                    _OrgId = value;
                    _OrgIdHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has OrgId property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if OrgId property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool OrgIdHasValue
            {
                get
                {
                    return _OrgIdHasValue;
                }
            }
            #endregion

            #region string LocationName

        /// <value>The LocationName property value.</value>
        public string LocationName
            {
                get
                {
                    return _LocationName;
                }
                set
                {
                    _LocationName = value;
                    _LocationNameHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has LocationName property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if LocationName property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool LocationNameHasValue
            {
                get
                {
                    return _LocationNameHasValue;
                }
            }
            #endregion

            #region string LocId

        /// <value>The LocId property value.</value>
        public string LocId
            {
                get
                {
                    return _LocId;
                }
                set
                {
                    _LocId = value;
                    _LocIdHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has LocId property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if LocId property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool LocIdHasValue
            {
                get
                {
                    return _LocIdHasValue;
                }
            }
            #endregion

            #region string WrapUpCode

        /// <value>The WrapUpCode property value.</value>
        public string WrapUpCode
            {
                get
                {
                    return _WrapUpCode;
                }
                set
                {
                    _WrapUpCode = value;
                    _WrapUpCodeHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has WrapUpCode property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if WrapUpCode property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool WrapUpCodeHasValue
            {
                get
                {
                    return _WrapUpCodeHasValue;
                }
            }
            #endregion

            #region string SegmentAccountCode

        /// <value>The SegmentAccountCode property value.</value>
        public string SegmentAccountCode
            {
                get
                {
                    return _SegmentAccountCode;
                }
                set
                {
                    _SegmentAccountCode = value;
                    _SegmentAccountCodeHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has SegmentAccountCode property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if SegmentAccountCode property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool SegmentAccountCodeHasValue
            {
                get
                {
                    return _SegmentAccountCodeHasValue;
                }
            }
            #endregion

            #region string SegmentStartTime

        /// <value>The SegmentStartTime property value.</value>
        public string SegmentStartTime
            {
                get
                {
                    return _SegmentStartTime;
                }
                set
                {
                    _SegmentStartTime = value;
                    _SegmentStartTimeHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has SegmentStartTime property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if SegmentStartTime property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool SegmentStartTimeHasValue
            {
                get
                {
                    return _SegmentStartTimeHasValue;
                }
            }
            #endregion

            #region string SegmentDuration

        /// <value>The SegmentDuration property value.</value>
        public string SegmentDuration
            {
                get
                {
                    return _SegmentDuration;
                }
                set
                {
                    _SegmentDuration = value;
                    _SegmentDurationHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has SegmentDuration property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if SegmentDuration property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool SegmentDurationHasValue
            {
                get
                {
                    return _SegmentDurationHasValue;
                }
            }
            #endregion

            #region string InteractionType

        /// <value>The InteractionType property value.</value>
        public string InteractionType
            {
                get
                {
                    return _InteractionType;
                }
                set
                {
                    _InteractionType = value;
                    _InteractionTypeHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has InteractionType property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if InteractionType property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool InteractionTypeHasValue
            {
                get
                {
                    return _InteractionTypeHasValue;
                }
            }
            #endregion

            #region bool NoteExists

        /// <value>The NoteExists property value.</value>
        public bool NoteExists
            {
                get
                {
                    return _NoteExists;
                }
                set
                {
                    // A setter on a bool member marks it set even when it assigns false. The flag,
                    // not the value, decides whether the member reaches the writer.
                    _NoteExists = value;
                    _NoteExistsHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has NoteExists property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if NoteExists property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool NoteExistsHasValue
            {
                get
                {
                    return _NoteExistsHasValue;
                }
            }
            #endregion

            #region string RecordingId

        /// <value>The RecordingId property value.</value>
        public string RecordingId
            {
                get
                {
                    return _RecordingId;
                }
                set
                {
                    _RecordingId = value;
                    _RecordingIdHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has RecordingId property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if RecordingId property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool RecordingIdHasValue
            {
                get
                {
                    return _RecordingIdHasValue;
                }
            }
            #endregion

            #region bool SurveyExist

        /// <value>The SurveyExist property value.</value>
        public bool SurveyExist
            {
                get
                {
                    return _SurveyExist;
                }
                set
                {
                    _SurveyExist = value;
                    _SurveyExistHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has SurveyExist property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if SurveyExist property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool SurveyExistHasValue
            {
                get
                {
                    return _SurveyExistHasValue;
                }
            }
            #endregion

            #region int SurveyScore

        /// <value>The SurveyScore property value.</value>
        public int SurveyScore
            {
                get
                {
                    return _SurveyScore;
                }
                set
                {
                    // A setter on an int member marks it set even for 0. SurveyMinScore and
                    // SurveyMaxScore behave the same way, and nothing here checks that the score
                    // lies between them.
                    _SurveyScore = value;
                    _SurveyScoreHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has SurveyScore property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if SurveyScore property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool SurveyScoreHasValue
            {
                get
                {
                    return _SurveyScoreHasValue;
                }
            }
            #endregion

            #region int SurveyMinScore

        /// <value>The SurveyMinScore property value.</value>
        public int SurveyMinScore
            {
                get
                {
                    return _SurveyMinScore;
                }
                set
                {
                    _SurveyMinScore = value;
                    _SurveyMinScoreHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has SurveyMinScore property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if SurveyMinScore property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool SurveyMinScoreHasValue
            {
                get
                {
                    return _SurveyMinScoreHasValue;
                }
            }
            #endregion

            #region int SurveyMaxScore

        /// <value>The SurveyMaxScore property value.</value>
        public int SurveyMaxScore
            {
                get
                {
                    return _SurveyMaxScore;
                }
                set
                {
                    _SurveyMaxScore = value;
                    _SurveyMaxScoreHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has SurveyMaxScore property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if SurveyMaxScore property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool SurveyMaxScoreHasValue
            {
                get
                {
                    return _SurveyMaxScoreHasValue;
                }
            }
            #endregion

            #region string AppIncidentId

        /// <value>The AppIncidentId property value.</value>
        public string AppIncidentId
            {
                get
                {
                    return _AppIncidentId;
                }
                set
                {
                    _AppIncidentId = value;
                    _AppIncidentIdHasValue = true;
                }
            }
        
        /// <summary>
        /// Gets a value indicating whether this instance has AppIncidentId property value.
        /// </summary>
        /// <value>
        /// <c>true</c> if AppIncidentId property value has been set; otherwise, <c>false</c>.
        /// </value>
        public bool AppIncidentIdHasValue
            {
                get
                {
                    return _AppIncidentIdHasValue;
                }
            }
        #endregion
        #endregion

        #region Method Overrides

        #region AddMembers(JsonBuilder)

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are written first, so this type's keys follow whatever
            // DataContractBase emits.
            base.AddMembers(builder);
            // Each member's flag is handed to the builder along with its value. The flag, not a
            // null or default check, tells the builder whether the member was assigned.
            builder.AddMember(_InteractionIdPropertyName, _InteractionId, _InteractionIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // The list serializer is given SerializeDataContract for each element, so every
            // participant writes itself through its own AddMembers.
            builder.AddMember(_ParticipantListPropertyName, _ParticipantList, _ParticipantListHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_OrgNamePropertyName, _OrgName, _OrgNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_OrgIdPropertyName, _OrgId, _OrgIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_LocationNamePropertyName, _LocationName, _LocationNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_LocIdPropertyName, _LocId, _LocIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_WrapUpCodePropertyName, _WrapUpCode, _WrapUpCodeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_SegmentAccountCodePropertyName, _SegmentAccountCode, _SegmentAccountCodeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_SegmentStartTimePropertyName, _SegmentStartTime, _SegmentStartTimeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_SegmentDurationPropertyName, _SegmentDuration, _SegmentDurationHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_InteractionTypePropertyName, _InteractionType, _InteractionTypeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            // The bool and int members use typed serializers. Their stored defaults, false and 0,
            // only reach the output when the HasValue flag was set.
            builder.AddMember(_NoteExistsPropertyName, _NoteExists, _NoteExistsHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_RecordingIdPropertyName, _RecordingId, _RecordingIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_SurveyExistPropertyName, _SurveyExist, _SurveyExistHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_SurveyScorePropertyName, _SurveyScore, _SurveyScoreHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
            builder.AddMember(_SurveyMinScorePropertyName, _SurveyMinScore, _SurveyMinScoreHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
            builder.AddMember(_SurveyMaxScorePropertyName, _SurveyMaxScore, _SurveyMaxScoreHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
            builder.AddMember(_AppIncidentIdPropertyName, _AppIncidentId, _AppIncidentIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
        }
        #endregion
        #endregion

        #region Static
        #region CreateFromJson

        /// <summary>
        /// Creates an instance of the <see cref="RelatedInteractionDataContract"/> class from JSON.
        /// </summary>
        /// <param name="json">The JSON text to convert from.</param>
        /// <returns>A new instance of the <see cref="RelatedInteractionDataContract"/> class containing the object represented by the JSON.</returns>
        public static RelatedInteractionDataContract CreateFromJson(string json)
        {
            // ParseObject returns a dictionary, so the text must describe a JSON object at
            // the top level. Parsing is then handed to ConvertFromJson, so registered subtypes
            // apply here as well.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        #endregion

        #region ConvertFromJson(IDictionary<string, object>)

        /// <summary>
        /// Converts from json.
        /// </summary>
        /// <param name="json">The json object to convert from.</param>
        /// <returns>A new instance of the <see cref="RelatedInteractionDataContract"/> class containing the object with values from the dictionary.</returns>
        public static RelatedInteractionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // The type name read from the JSON picks the concrete class. When there is no type
            // name, or it has no registered factory, the base type is built from the same
            // dictionary.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, RelatedInteractionDataContract> factory;
            // The null check comes before TryGetValue because Dictionary throws
            // ArgumentNullException for a null key. That check is what lets untyped JSON fall
            // through to the base constructor.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                {
                // A registered factory gets the whole dictionary and is expected to call the
                // protected constructor through its own class, so the base fields are filled the
                // same way.
                return factory(json);
                }
            return new RelatedInteractionDataContract(json);
        }
        #endregion

        #region RegisterSubtype(string, Func<IDictionary<string, object>, RelatedInteractionDataContract>)

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RelatedInteractionDataContract> factory)
        {
            // The indexer replaces any factory already held under the same name, so the last
            // registration wins. A null typeName throws from Dictionary.
            _SubtypeFactories[typeName] = factory;
        }
        #endregion

        #region Private Static
        /// <summary>
        /// The registry is static, so one set of factories serves every conversion in the process
        /// for this type and all its subtypes.
        /// </summary>
        private static readonly Dictionary<string,Func<IDictionary<string,object>,RelatedInteractionDataContract>> _SubtypeFactories = new Dictionary<string,Func<IDictionary<string,object>,RelatedInteractionDataContract>>();
        #endregion
        #endregion

        #region ToString

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Unset members print as "<not set>", while set members go through Convert.ToString. A
            // null string prints as an empty value, bools print as True or False, and the
            // participant list prints as whatever the list's own ToString returns, not its items.
            return "[RelatedInteractionDataContract: "
            + "InteractionId='" + ( _InteractionIdHasValue ? Convert.ToString(_InteractionId) : "<not set>" ) + "', "
            + "ParticipantList='" + ( _ParticipantListHasValue ? Convert.ToString(_ParticipantList) : "<not set>" ) + "', "
            + "OrgName='" + ( _OrgNameHasValue ? Convert.ToString(_OrgName) : "<not set>" ) + "', "
            + "OrgId='" + ( _OrgIdHasValue ? Convert.ToString(_OrgId) : "<not set>" ) + "', "
            + "LocationName='" + ( _LocationNameHasValue ? Convert.ToString(_LocationName) : "<not set>" ) + "', "
            + "LocId='" + ( _LocIdHasValue ? Convert.ToString(_LocId) : "<not set>" ) + "', "
            + "WrapUpCode='" + ( _WrapUpCodeHasValue ? Convert.ToString(_WrapUpCode) : "<not set>" ) + "', "
            + "SegmentAccountCode='" + ( _SegmentAccountCodeHasValue ? Convert.ToString(_SegmentAccountCode) : "<not set>" ) + "', "
            + "SegmentStartTime='" + ( _SegmentStartTimeHasValue ? Convert.ToString(_SegmentStartTime) : "<not set>" ) + "', "
            + "SegmentDuration='" + ( _SegmentDurationHasValue ? Convert.ToString(_SegmentDuration) : "<not set>" ) + "', "
            + "InteractionType='" + ( _InteractionTypeHasValue ? Convert.ToString(_InteractionType) : "<not set>" ) + "', "
            + "NoteExists='" + ( _NoteExistsHasValue ? Convert.ToString(_NoteExists) : "<not set>" ) + "', "
            + "RecordingId='" + ( _RecordingIdHasValue ? Convert.ToString(_RecordingId) : "<not set>" ) + "', "
            + "SurveyExist='" + ( _SurveyExistHasValue ? Convert.ToString(_SurveyExist) : "<not set>" ) + "', "
            + "SurveyScore='" + ( _SurveyScoreHasValue ? Convert.ToString(_SurveyScore) : "<not set>" ) + "', "
            + "SurveyMinScore='" + ( _SurveyMinScoreHasValue ? Convert.ToString(_SurveyMinScore) : "<not set>" ) + "', "
            + "SurveyMaxScore='" + ( _SurveyMaxScoreHasValue ? Convert.ToString(_SurveyMaxScore) : "<not set>" ) + "', "
            + "AppIncidentId='" + ( _AppIncidentIdHasValue ? Convert.ToString(_AppIncidentId) : "<not set>" ) + "'"
            + "]";
        }
        #endregion
    }
}
