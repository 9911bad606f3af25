/*
 * Holds one scored questionnaire result as a set of properties that each remember whether they
 * were ever assigned, and moves it to and from a JSON dictionary. Every setter stores its value
 * and raises a matching HasValue flag. The protected dictionary constructor fills the properties
 * through those setters, and AddMembers hands each field, its flag and a per-member option back to
 * a JsonBuilder in the same order and with the same options. CreateFromJson parses text, and
 * ConvertFromJson builds either a registered subtype from a shared static table or this class
 * itself. ToString prints every member and marks the unassigned ones.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.QualityManagement
{
    /// <summary>
    /// ScorecardDataContract contains information about a scored completed questionnaire.
    /// </summary>
    public class ScorecardDataContract : DataContractBase
    {
        /// <summary>
        /// The id of this scorecard instance.
        /// </summary>
        /// <remarks>Each scorable completed questionnaire results in one scorecard.</remarks>
        public string Id
        {
            get { return _Id; }
            // Assigning any value, null included, raises the flag, so IdHasValue separates "never
            // assigned" from "assigned null"; nothing in this class ever lowers a flag again once
            // it has been raised.
            set { _Id = value; _IdHasValue = true;}
        }
        /// <summary>
        /// JSON key for Id. The same constant is used when reading in the dictionary constructor
        /// and when writing in AddMembers, so changing it changes the key in both directions at
        /// once.
        /// </summary>
        private const string _IdPropertyName = "id";
        private string _Id;
        /// <summary>
        /// False on a new instance, so a default-constructed scorecard reports every member as
        /// unset until that member's setter runs.
        /// </summary>
        private bool _IdHasValue;
        /// <summary>
        /// Read-only to callers; the flag is raised through the Id setter, which is also what the
        /// dictionary constructor's lambda calls.
        /// </summary>
        public bool IdHasValue { get { return _IdHasValue; } }

        /// <summary>
        /// The questionnaire that the completed questionnaire was made from.
        /// </summary>
        public string QuestionnaireId
        {
            get { return _QuestionnaireId; }
            set { _QuestionnaireId = value; _QuestionnaireIdHasValue = true;}
        }
        /// <summary>
        /// Like Id, this member is read and written with ThrowOnMissingOrInvalidData, while
        /// RecordingId, ScoringUser and ScoredUser below pass ThrowOnInvalidData in both
        /// directions.
        /// </summary>
        private const string _QuestionnaireIdPropertyName = "questionnaireId";
        private string _QuestionnaireId;
        private bool _QuestionnaireIdHasValue;
        public bool QuestionnaireIdHasValue { get { return _QuestionnaireIdHasValue; } }

        /// <summary>
        /// The recording that the scorecard is about.
        /// </summary>
        public string RecordingId
        {
            get { return _RecordingId; }
            set { _RecordingId = value; _RecordingIdHasValue = true;}
        }
        /// <summary>
        /// Passed with ThrowOnInvalidData instead of ThrowOnMissingOrInvalidData on both read and
        /// write; what each option permits is decided inside DictionaryExtensions and JsonBuilder,
        /// not here.
        /// </summary>
        private const string _RecordingIdPropertyName = "recordingId";
        private string _RecordingId;
        private bool _RecordingIdHasValue;
        public bool RecordingIdHasValue { get { return _RecordingIdHasValue; } }

        /// <summary>
        /// User id of the user that scored the scorecard.
        /// </summary>
        public string ScoringUser
        {
            get { return _ScoringUser; }
            set { _ScoringUser = value; _ScoringUserHasValue = true;}
        }
        /// <summary>
        /// ScoringUser and ScoredUser are both plain strings with keys differing only in "scoring"
        /// versus "scored", so swapping the two constants would exchange the users without any type
        /// error.
        /// </summary>
        private const string _ScoringUserPropertyName = "scoringUser";
        private string _ScoringUser;
        private bool _ScoringUserHasValue;
        public bool ScoringUserHasValue { get { return _ScoringUserHasValue; } }

        /// <summary>
        /// User id of the user that was scored with the scorecard.
        /// </summary>
        public string ScoredUser
        {
            get { return _ScoredUser; }
            set { _ScoredUser = value; _ScoredUserHasValue = true;}
        }
        private const string _ScoredUserPropertyName = "scoredUser";
        private string _ScoredUser;
        private bool _ScoredUserHasValue;
        public bool ScoredUserHasValue { get { return _ScoredUserHasValue; } }

        /// <summary>
        /// Converted by JsonSerializedEnumConverters on read and by
        /// JsonSerializedEnumConverters.Serialize on write, and it is one of the members passed
        /// with ThrowOnMissingOrInvalidData.
        /// </summary>
        public ScorecardScoringStateDataContract ScoringState
        {
            get { return _ScoringState; }
            set { _ScoringState = value; _ScoringStateHasValue = true;}
        }
        private const string _ScoringStatePropertyName = "scoringState";
        private ScorecardScoringStateDataContract _ScoringState;
        private bool _ScoringStateHasValue;
        public bool ScoringStateHasValue { get { return _ScoringStateHasValue; } }

        /// <summary>
        /// The sum of the weighted scores of the scored questions.
        /// </summary>
        public double Score
        {
            get { return _Score; }
            // Score is a plain double, so an unassigned Score reads as 0; ScoreHasValue is the
            // only way to tell an unset score from a real zero.
            set { _Score = value; _ScoreHasValue = true;}
        }
        private const string _ScorePropertyName = "score";
        private double _Score;
        private bool _ScoreHasValue;
        public bool ScoreHasValue { get { return _ScoreHasValue; } }

        /// <summary>
        /// The percentage of the score relative to the maximum achievable score.
        /// </summary>
        public double ScorePct
        {
            // Stored as received: the class never derives it from Score, MaxScore or MinScore, so
            // setting Score alone leaves ScorePct unchanged.
            get { return _ScorePct; }
            set { _ScorePct = value; _ScorePctHasValue = true;}
        }
        private const string _ScorePctPropertyName = "scorePct";
        private double _ScorePct;
        private bool _ScorePctHasValue;
        public bool ScorePctHasValue { get { return _ScorePctHasValue; } }

        /// <summary>
        /// The rank of the score relative to the maximum achievable score.
        /// </summary>
        public string Rank
        {
            // Free-form string taken as received; it is optional on both read and write and is not
            // derived from ScorePct by this class.
            get { return _Rank; }
            set { _Rank = value; _RankHasValue = true;}
        }
        private const string _RankPropertyName = "rank";
        private string _Rank;
        private bool _RankHasValue;
        public bool RankHasValue { get { return _RankHasValue; } }

        /// <summary>
        /// The maximum score achievable when scoring a scorecard of the questionnaire.
        /// </summary>
        public double? MaxScore
        {
            // With the nullable type and the flag together, MaxScore has three states: unset
            // (MaxScoreHasValue false), set to null, or set to a number; ToString shows them as
            // <not set>, an empty string, and the number.
            get { return _MaxScore; }
            set { _MaxScore = value; _MaxScoreHasValue = true;}
        }
        private const string _MaxScorePropertyName = "maxScore";
        private double? _MaxScore;
        private bool _MaxScoreHasValue;
        public bool MaxScoreHasValue { get { return _MaxScoreHasValue; } }

        /// <summary>
        /// The minimum score achievable when scoring a scorecard of the questionnaire.
        /// </summary>
        public double? MinScore
        {
            // Nothing here checks MinScore against MaxScore or Score; the three are independent
            // fields, each read and written on its own.
            get { return _MinScore; }
            set { _MinScore = value; _MinScoreHasValue = true;}
        }
        private const string _MinScorePropertyName = "minScore";
        private double? _MinScore;
        private bool _MinScoreHasValue;
        public bool MinScoreHasValue { get { return _MinScoreHasValue; } }

        /// <summary>
        /// The date that the scorecard was scored.
        /// </summary>
        public DateTime? ScoringDate
        {
            // Read with ToNullableDateTime and written with SerializeDateTime; ToString renders it
            // with Convert.ToString, which formats the date in the current culture.
            get { return _ScoringDate; }
            set { _ScoringDate = value; _ScoringDateHasValue = true;}
        }
        private const string _ScoringDatePropertyName = "scoringDate";
        private DateTime? _ScoringDate;
        private bool _ScoringDateHasValue;
        public bool ScoringDateHasValue { get { return _ScoringDateHasValue; } }

        /// <summary>
        /// The policy of the scorecard at the time it was scored.
        /// </summary>
        public string AssignedPolicy
        {
            // Optional string read with ToString and written with SerializeString under
            // ThrowOnInvalidData, like the other optional text members.
            get { return _AssignedPolicy; }
            set { _AssignedPolicy = value; _AssignedPolicyHasValue = true;}
        }
        private const string _AssignedPolicyPropertyName = "assignedPolicy";
        private string _AssignedPolicy;
        private bool _AssignedPolicyHasValue;
        public bool AssignedPolicyHasValue { get { return _AssignedPolicyHasValue; } }

        /// <summary>
        /// The maximum score achievable by noncritical questions when scoring a scorecard of the questionnaire.
        /// </summary>
        public double? NonCriticalMaxScore
        {
            // The non-critical and critical figures sit beside Score and are not combined with it
            // by this class; each is read with ToNullableDouble and written with SerializeDouble
            // independently.
            get { return _NonCriticalMaxScore; }
            set { _NonCriticalMaxScore = value; _NonCriticalMaxScoreHasValue = true;}
        }
        private const string _NonCriticalMaxScorePropertyName = "nonCriticalMaxScore";
        private double? _NonCriticalMaxScore;
        private bool _NonCriticalMaxScoreHasValue;
        public bool NonCriticalMaxScoreHasValue { get { return _NonCriticalMaxScoreHasValue; } }

        /// <summary>
        /// The minimum score achievable by noncritical questions when scoring a scorecard of the questionnaire.
        /// </summary>
        public double? NonCriticalMinScore
        {
            get { return _NonCriticalMinScore; }
            set { _NonCriticalMinScore = value; _NonCriticalMinScoreHasValue = true;}
        }
        private const string _NonCriticalMinScorePropertyName = "nonCriticalMinScore";
        private double? _NonCriticalMinScore;
        private bool _NonCriticalMinScoreHasValue;
        public bool NonCriticalMinScoreHasValue { get { return _NonCriticalMinScoreHasValue; } }

        /// <summary>
        /// The score of the scored noncritical questions based on the non-critical weighting of the form.
        /// </summary>
        public double? NonCriticalScore
        {
            get { return _NonCriticalScore; }
            set { _NonCriticalScore = value; _NonCriticalScoreHasValue = true;}
        }
        private const string _NonCriticalScorePropertyName = "nonCriticalScore";
        private double? _NonCriticalScore;
        private bool _NonCriticalScoreHasValue;
        public bool NonCriticalScoreHasValue { get { return _NonCriticalScoreHasValue; } }

        /// <summary>
        /// The score of the scored critical questions.
        /// </summary>
        public double? CriticalScore
        {
            get { return _CriticalScore; }
            set { _CriticalScore = value; _CriticalScoreHasValue = true;}
        }
        private const string _CriticalScorePropertyName = "criticalScore";
        private double? _CriticalScore;
        private bool _CriticalScoreHasValue;
        public bool CriticalScoreHasValue { get { return _CriticalScoreHasValue; } }

        /// <summary>
        /// The number of critical questions of the form that were answered.
        /// </summary>
        public int? NumAnsweredCritical
        {
            // Counts are int? read with ToNullableInt32 and written with SerializeInt; nothing in
            // this class relates NumPositiveAnsweredCritical to NumAnsweredCritical.
            get { return _NumAnsweredCritical; }
            set { _NumAnsweredCritical = value; _NumAnsweredCriticalHasValue = true;}
        }
        private const string _NumAnsweredCriticalPropertyName = "numAnsweredCritical";
        private int? _NumAnsweredCritical;
        private bool _NumAnsweredCriticalHasValue;
        public bool NumAnsweredCriticalHasValue { get { return _NumAnsweredCriticalHasValue; } }

        /// <summary>
        /// The number of scored critical questions that were answered positively.
        /// </summary>
        public int? NumPositiveAnsweredCritical
        {
            get { return _NumPositiveAnsweredCritical; }
            set { _NumPositiveAnsweredCritical = value; _NumPositiveAnsweredCriticalHasValue = true;}
        }
        private const string _NumPositiveAnsweredCriticalPropertyName = "numPositiveAnsweredCritical";
        private int? _NumPositiveAnsweredCritical;
        private bool _NumPositiveAnsweredCriticalHasValue;
        public bool NumPositiveAnsweredCriticalHasValue { get { return _NumPositiveAnsweredCriticalHasValue; } }

        /// <summary>
        /// True if the scorecard scored below the minimum score required for a pass, this is only the case if there is a minimum allowed score to pass defined in the form, and if the score was below it.
        /// </summary>
        public bool? IsFailed
        {
            // Once assigned, the value can be true, false or null; together with IsFailedHasValue
            // a caller can also tell that it was never assigned at all.
            get { return _IsFailed; }
            set { _IsFailed = value; _IsFailedHasValue = true;}
        }
        private const string _IsFailedPropertyName = "isFailed";
        private bool? _IsFailed;
        private bool _IsFailedHasValue;
        public bool IsFailedHasValue { get { return _IsFailedHasValue; } }

        /// <summary>
        /// Like ScoringState, converted through JsonSerializedEnumConverters in both directions and
        /// passed with ThrowOnMissingOrInvalidData.
        /// </summary>
        public ScorecardCalibrationDataContract Calibration
        {
            get { return _Calibration; }
            set { _Calibration = value; _CalibrationHasValue = true;}
        }
        private const string _CalibrationPropertyName = "calibration";
        private ScorecardCalibrationDataContract _Calibration;
        private bool _CalibrationHasValue;
        public bool CalibrationHasValue { get { return _CalibrationHasValue; } }

        /// <summary>
        /// The third enum-converted member; it also uses ThrowOnMissingOrInvalidData for both read
        /// and write.
        /// </summary>
        public ScorecardSignoffStateDataContract SignoffState
        {
            get { return _SignoffState; }
            set { _SignoffState = value; _SignoffStateHasValue = true;}
        }
        private const string _SignoffStatePropertyName = "signoffState";
        private ScorecardSignoffStateDataContract _SignoffState;
        private bool _SignoffStateHasValue;
        public bool SignoffStateHasValue { get { return _SignoffStateHasValue; } }

        /// <summary>
        /// Comments that were entered when signing off the scorecard.
        /// </summary>
        public string SignatureComments
        {
            get { return _SignatureComments; }
            set { _SignatureComments = value; _SignatureCommentsHasValue = true;}
        }
        private const string _SignatureCommentsPropertyName = "signatureComments";
        private string _SignatureComments;
        private bool _SignatureCommentsHasValue;
        public bool SignatureCommentsHasValue { get { return _SignatureCommentsHasValue; } }

        /// <summary>
        /// The scorecard version. This is incremented when the scored user reads the scorecard.
        /// </summary>
        public int Version
        {
            // A non-nullable int, so an unassigned Version reads as 0 and only VersionHasValue
            // distinguishes it from a real version 0; it is read with ToInt32 as a required
            // member.
            get { return _Version; }
            set { _Version = value; _VersionHasValue = true;}
        }
        private const string _VersionPropertyName = "version";
        private int _Version;
        private bool _VersionHasValue;
        public bool VersionHasValue { get { return _VersionHasValue; } }

        /// <summary>
        /// The scored scorecard answers.
        /// </summary>
        public List<ScorecardAnswerDataContract> Answers
        {
            get { return _Answers; }
            // The setter stores the caller's list reference, so later changes to that list show
            // through this property and in what AddMembers writes.
            set { _Answers = value; _AnswersHasValue = true;}
        }
        private const string _AnswersPropertyName = "answers";
        private List<ScorecardAnswerDataContract> _Answers;
        private bool _AnswersHasValue;
        public bool AnswersHasValue { get { return _AnswersHasValue; } }

        /// <summary>
        /// The scores of scored groups.
        /// </summary>
        public List<ScorecardGroupScoreDataContract> GroupScores
        {
            get { return _GroupScores; }
            // Same reference semantics as Answers: the stored list is the caller's own instance,
            // not a copy.
            set { _GroupScores = value; _GroupScoresHasValue = true;}
        }
        private const string _GroupScoresPropertyName = "groupScores";
        private List<ScorecardGroupScoreDataContract> _GroupScores;
        private bool _GroupScoresHasValue;
        public bool GroupScoresHasValue { get { return _GroupScoresHasValue; } }

        /// <summary>
        /// Constructs a new ScorecardDataContract.
        /// </summary>
        public ScorecardDataContract()
        {}
        
        /// <summary>
        /// Constructs a new Scorecard from a JSON dictionary.
        /// </summary>
        protected ScorecardDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each call reads one key and hands the converted value to a lambda that assigns the
            // property, which is what raises its HasValue flag; the converter turns the raw
            // dictionary value into the property's type and the option governs a missing or
            // malformed value. The base constructor runs before all of these.
            DictionaryExtensions.SetValue(json, _IdPropertyName, v => Id = v
                , JsonConverters.ToString
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _QuestionnaireIdPropertyName, v => QuestionnaireId = v
                , JsonConverters.ToString
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _RecordingIdPropertyName, v => RecordingId = v
                , JsonConverters.ToString
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _ScoringUserPropertyName, v => ScoringUser = v
                , JsonConverters.ToString
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _ScoredUserPropertyName, v => ScoredUser = v
                , JsonConverters.ToString
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            // ScoringState, Calibration and SignoffState are the three members read through
            // JsonSerializedEnumConverters instead of JsonConverters.
            DictionaryExtensions.SetValue(json, _ScoringStatePropertyName, v => ScoringState = v
                , JsonSerializedEnumConverters.ToScorecardScoringStateDataContract
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _ScorePropertyName, v => Score = v
                , JsonConverters.ToDouble
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _ScorePctPropertyName, v => ScorePct = v
                , JsonConverters.ToDouble
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _RankPropertyName, v => Rank = v
                , JsonConverters.ToString
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            // From here the numeric members use the ToNullable converters, matching their double?
            // and int? property types.
            DictionaryExtensions.SetValue(json, _MaxScorePropertyName, v => MaxScore = v
                , JsonConverters.ToNullableDouble
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _MinScorePropertyName, v => MinScore = v
                , JsonConverters.ToNullableDouble
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _ScoringDatePropertyName, v => ScoringDate = v
                , JsonConverters.ToNullableDateTime
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _AssignedPolicyPropertyName, v => AssignedPolicy = v
                , JsonConverters.ToString
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _NonCriticalMaxScorePropertyName, v => NonCriticalMaxScore = v
                , JsonConverters.ToNullableDouble
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _NonCriticalMinScorePropertyName, v => NonCriticalMinScore = v
                , JsonConverters.ToNullableDouble
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _NonCriticalScorePropertyName, v => NonCriticalScore = v
                , JsonConverters.ToNullableDouble
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _CriticalScorePropertyName, v => CriticalScore = v
                , JsonConverters.ToNullableDouble
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _NumAnsweredCriticalPropertyName, v => NumAnsweredCritical = v
                , JsonConverters.ToNullableInt32
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _NumPositiveAnsweredCriticalPropertyName, v => NumPositiveAnsweredCritical = v
                , JsonConverters.ToNullableInt32
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _IsFailedPropertyName, v => IsFailed = v
                , JsonConverters.ToNullableBoolean
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _CalibrationPropertyName, v => Calibration = v
                , JsonSerializedEnumConverters.ToScorecardCalibrationDataContract
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _SignoffStatePropertyName, v => SignoffState = v
                , JsonSerializedEnumConverters.ToScorecardSignoffStateDataContract
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData, "ScorecardDataContract");
            DictionaryExtensions.SetValue(json, _SignatureCommentsPropertyName, v => SignatureComments = v
                , JsonConverters.ToString
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            // Version is the last required member; it is read with ToInt32 into a non-nullable
            // int.
            DictionaryExtensions.SetValue(json, _VersionPropertyName, v => Version = v
                , JsonConverters.ToInt32
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData, "ScorecardDataContract");
            // Nested conversion: ToList walks the raw array and, for each element, ToObject passes
            // it to ScorecardAnswerDataContract.ConvertFromJson, so each answer is built by that
            // type's own factory rather than by a direct constructor call.
            DictionaryExtensions.SetValue(json, _AnswersPropertyName, v => Answers = v
                , o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, ScorecardAnswerDataContract.ConvertFromJson))
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
            // Same two-level pattern for group scores, with
            // ScorecardGroupScoreDataContract.ConvertFromJson as the per-element factory.
            DictionaryExtensions.SetValue(json, _GroupScoresPropertyName, v => GroupScores = v
                , o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, ScorecardGroupScoreDataContract.ConvertFromJson))
                , JsonBuilderOptions.ThrowOnInvalidData, "ScorecardDataContract");
        }             
        
        /// <summary>
        /// Writes this object into a JsonBuilder: base members first, then each member with its
        /// key, stored field, HasValue flag, option and serializer. Every member gets the same
        /// option here as in the dictionary constructor, so a round trip treats each one alike in
        /// both directions; a new member needs a matching entry in both places.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are added before this class's own members.
            base.AddMembers(builder);
            // The private fields are passed rather than the properties; the flag argument is what
            // lets the builder tell an unassigned member from one assigned a default or null.
            builder.AddMember<string>(_IdPropertyName, _Id, _IdHasValue
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData
                , JsonBuilder.SerializeString);
            builder.AddMember<string>(_QuestionnaireIdPropertyName, _QuestionnaireId, _QuestionnaireIdHasValue
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData
                , JsonBuilder.SerializeString);
            builder.AddMember<string>(_RecordingIdPropertyName, _RecordingId, _RecordingIdHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeString);
            builder.AddMember<string>(_ScoringUserPropertyName, _ScoringUser, _ScoringUserHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeString);
            builder.AddMember<string>(_ScoredUserPropertyName, _ScoredUser, _ScoredUserHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeString);
            // Enum-style members are written with JsonSerializedEnumConverters.Serialize, the
            // write-side counterpart of the converter used for each of them in the dictionary
            // constructor.
            builder.AddMember<ScorecardScoringStateDataContract>(_ScoringStatePropertyName, _ScoringState, _ScoringStateHasValue
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData
                , JsonSerializedEnumConverters.Serialize);
            builder.AddMember<double>(_ScorePropertyName, _Score, _ScoreHasValue
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData
                , JsonBuilder.SerializeDouble);
            builder.AddMember<double>(_ScorePctPropertyName, _ScorePct, _ScorePctHasValue
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData
                , JsonBuilder.SerializeDouble);
            builder.AddMember<string>(_RankPropertyName, _Rank, _RankHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeString);
            // The double? members pass double? as the AddMember type argument but use the same
            // SerializeDouble serializer as Score above.
            builder.AddMember<double?>(_MaxScorePropertyName, _MaxScore, _MaxScoreHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeDouble);
            builder.AddMember<double?>(_MinScorePropertyName, _MinScore, _MinScoreHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeDouble);
            builder.AddMember<DateTime?>(_ScoringDatePropertyName, _ScoringDate, _ScoringDateHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeDateTime);
            builder.AddMember<string>(_AssignedPolicyPropertyName, _AssignedPolicy, _AssignedPolicyHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeString);
            builder.AddMember<double?>(_NonCriticalMaxScorePropertyName, _NonCriticalMaxScore, _NonCriticalMaxScoreHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeDouble);
            builder.AddMember<double?>(_NonCriticalMinScorePropertyName, _NonCriticalMinScore, _NonCriticalMinScoreHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeDouble);
            builder.AddMember<double?>(_NonCriticalScorePropertyName, _NonCriticalScore, _NonCriticalScoreHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeDouble);
            builder.AddMember<double?>(_CriticalScorePropertyName, _CriticalScore, _CriticalScoreHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeDouble);
            builder.AddMember<int?>(_NumAnsweredCriticalPropertyName, _NumAnsweredCritical, _NumAnsweredCriticalHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeInt);
            builder.AddMember<int?>(_NumPositiveAnsweredCriticalPropertyName, _NumPositiveAnsweredCritical, _NumPositiveAnsweredCriticalHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeInt);
            builder.AddMember<bool?>(_IsFailedPropertyName, _IsFailed, _IsFailedHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeBoolean);
            builder.AddMember<ScorecardCalibrationDataContract>(_CalibrationPropertyName, _Calibration, _CalibrationHasValue
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData
                , JsonSerializedEnumConverters.Serialize);
            builder.AddMember<ScorecardSignoffStateDataContract>(_SignoffStatePropertyName, _SignoffState, _SignoffStateHasValue
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData
                , JsonSerializedEnumConverters.Serialize);
            builder.AddMember<string>(_SignatureCommentsPropertyName, _SignatureComments, _SignatureCommentsHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , JsonBuilder.SerializeString);
            builder.AddMember<int>(_VersionPropertyName, _Version, _VersionHasValue
                , JsonBuilderOptions.ThrowOnMissingOrInvalidData
                , JsonBuilder.SerializeInt);
            // Lists are serialized element by element: SerializeList applies SerializeDataContract
            // to each answer, the write-side counterpart of the ConvertFromJson factory used when
            // reading.
            builder.AddMember<List<ScorecardAnswerDataContract>>(_AnswersPropertyName, _Answers, _AnswersHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<List<ScorecardGroupScoreDataContract>>(_GroupScoresPropertyName, _GroupScores, _GroupScoresHasValue
                , JsonBuilderOptions.ThrowOnInvalidData
                , list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Parses the text into a dictionary with JsonParser.ParseObject and then goes through
        /// ConvertFromJson, so a registered subtype factory also applies to string input.
        /// </summary>
        public static ScorecardDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Chooses which type to build. Example: after RegisterSubtype("A", f), a dictionary whose
        /// type name is "A" is built by f, while one with no type name, or naming an unregistered
        /// type, falls through to this class's own constructor without an error.
        /// </summary>
        public static ScorecardDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            // A null type name skips the table lookup entirely and goes straight to the fallback
            // below.
            if (typeName != null)
            {
                Func<IDictionary<string, object>, ScorecardDataContract> factoryFunc;
                // When the name is not registered, TryGetValue returns false and control falls
                // through to the fallback.
                if (_SubtypeFactories.TryGetValue(typeName, out factoryFunc))
                {
                    return factoryFunc(json);
                }
            }
            // The fallback builds exactly this class, so members a subtype would add are not read
            // in this case.
            return new ScorecardDataContract(json);
        }
        
        /// <summary>
        /// Adds or replaces the factory for a type name: the indexer assignment overwrites an
        /// earlier registration for the same name instead of throwing, so the last registration
        /// wins.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ScorecardDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Static, so one table is shared by every call to ConvertFromJson in the process. The
        /// default string comparer is ordinal and case-sensitive, so "A" and "a" are separate
        /// entries.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ScorecardDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ScorecardDataContract>>();
        
        public override string ToString()
        {
            // Lists every member in declaration order. An unassigned member prints as <not set>,
            // while an assigned null prints as an empty string because Convert.ToString returns
            // String.Empty for null; for example, MaxScore never set gives MaxScore='<not set>'
            // and MaxScore = null gives MaxScore=''. Numbers and dates are formatted in the
            // current culture.
            return string.Format("[ScorecardDataContract: Id='{0}', QuestionnaireId='{1}', RecordingId='{2}', ScoringUser='{3}', ScoredUser='{4}', ScoringState='{5}', Score='{6}', ScorePct='{7}', Rank='{8}', MaxScore='{9}', MinScore='{10}', ScoringDate='{11}', AssignedPolicy='{12}', NonCriticalMaxScore='{13}', NonCriticalMinScore='{14}', NonCriticalScore='{15}', CriticalScore='{16}', NumAnsweredCritical='{17}', NumPositiveAnsweredCritical='{18}', IsFailed='{19}', Calibration='{20}', SignoffState='{21}', SignatureComments='{22}', Version='{23}', Answers='{24}', GroupScores='{25}']", 
                                 _IdHasValue ? Convert.ToString(_Id) : "<not set>",
                                 _QuestionnaireIdHasValue ? Convert.ToString(_QuestionnaireId) : "<not set>",
                                 _RecordingIdHasValue ? Convert.ToString(_RecordingId) : "<not set>",
                                 _ScoringUserHasValue ? Convert.ToString(_ScoringUser) : "<not set>",
                                 _ScoredUserHasValue ? Convert.ToString(_ScoredUser) : "<not set>",
                                 _ScoringStateHasValue ? Convert.ToString(_ScoringState) : "<not set>",
                                 _ScoreHasValue ? Convert.ToString(_Score) : "<not set>",
                                 _ScorePctHasValue ? Convert.ToString(_ScorePct) : "<not set>",
                                 _RankHasValue ? Convert.ToString(_Rank) : "<not set>",
                                 _MaxScoreHasValue ? Convert.ToString(_MaxScore) : "<not set>",
                                 _MinScoreHasValue ? Convert.ToString(_MinScore) : "<not set>",
                                 _ScoringDateHasValue ? Convert.ToString(_ScoringDate) : "<not set>",
                                 _AssignedPolicyHasValue ? Convert.ToString(_AssignedPolicy) : "<not set>",
                                 _NonCriticalMaxScoreHasValue ? Convert.ToString(_NonCriticalMaxScore) : "<not set>",
                                 _NonCriticalMinScoreHasValue ? Convert.ToString(_NonCriticalMinScore) : "<not set>",
                                 _NonCriticalScoreHasValue ? Convert.ToString(_NonCriticalScore) : "<not set>",
                                 _CriticalScoreHasValue ? Convert.ToString(_CriticalScore) : "<not set>",
                                 _NumAnsweredCriticalHasValue ? Convert.ToString(_NumAnsweredCritical) : "<not set>",
                                 _NumPositiveAnsweredCriticalHasValue ? Convert.ToString(_NumPositiveAnsweredCritical) : "<not set>",
                                 _IsFailedHasValue ? Convert.ToString(_IsFailed) : "<not set>",
                                 _CalibrationHasValue ? Convert.ToString(_Calibration) : "<not set>",
                                 _SignoffStateHasValue ? Convert.ToString(_SignoffState) : "<not set>",
                                 _SignatureCommentsHasValue ? Convert.ToString(_SignatureComments) : "<not set>",
                                 _VersionHasValue ? Convert.ToString(_Version) : "<not set>",
                                 _AnswersHasValue ? Convert.ToString(_Answers) : "<not set>",
                                 _GroupScoresHasValue ? Convert.ToString(_GroupScores) : "<not set>"
            );
        }
    }
}
