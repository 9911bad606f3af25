/*
 * Represents a questionnaire as a JSON data contract: each member is kept as a value plus a flag
 * that records whether it was ever assigned, so "never set" can be told apart from "set to null,
 * false or zero". Reading runs from CreateFromJson or ConvertFromJson into the protected
 * constructor, which pulls each member out of the parsed dictionary and assigns it through its
 * public property. Writing runs the other way through AddMembers, which hands each value and its
 * flag to the JsonBuilder after the base class has added its own members. A static registry of
 * factories, filled by RegisterSubtype, lets ConvertFromJson build a registered subtype instead of
 * this class.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.QualityManagement
{
    /// <summary>
    /// Inherits from DataContractBase, whose JSON constructor and AddMembers are called before this
    /// class handles its own members on both the read and write paths.
    /// </summary>
    public class QuestionnaireDataContract : DataContractBase
    {
        /// <summary>
        /// The JSON member names are shared by the constructor and AddMembers, so renaming a
        /// constant changes both the name that is read and the name that is written.
        /// </summary>
        private const string _IdPropertyName = "id";

        private const string _NamePropertyName = "name";

        private const string _DirectoryIdPropertyName = "directoryId";

        private const string _RankGroupIdPropertyName = "rankGroupId";

        private const string _MaxScorePropertyName = "maxScore";

        private const string _MinScorePropertyName = "minScore";

        private const string _MinAcceptableScorePropertyName = "minAcceptableScore";

        private const string _NotePropertyName = "note";

        private const string _IsTemplatePropertyName = "isTemplate";

        private const string _IsLockedPropertyName = "isLocked";

        private const string _ShowRankWhileScoringPropertyName = "showRankWhileScoring";

        private const string _TotalNumCriticalQuestionsPropertyName = "totalNumCriticalQuestions";

        private const string _IsActivePropertyName = "isActive";

        private const string _ShowPassFailWhileScoringPropertyName = "showPassFailWhileScoring";

        private const string _VersionPropertyName = "version";

        private const string _QuestionGroupsPropertyName = "questionGroups";

        /// <summary>
        /// Each backing field is paired with a HasValue flag. The flag starts false and only the
        /// property setter ever changes it, always to true, so nothing in this class clears it
        /// again.
        /// </summary>
        private string _Id;

        private bool _IdHasValue;

        private string _Name;

        private bool _NameHasValue;

        private string _DirectoryId;

        private bool _DirectoryIdHasValue;

        private string _RankGroupId;

        private bool _RankGroupIdHasValue;

        private double? _MaxScore;

        private bool _MaxScoreHasValue;

        private double? _MinScore;

        private bool _MinScoreHasValue;

        private double? _MinAcceptableScore;

        private bool _MinAcceptableScoreHasValue;

        private string _Note;

        private bool _NoteHasValue;

        /// <summary>
        /// For value-type members the flag is the only way to tell a default from an assignment: a
        /// new instance has IsTemplate false and IsTemplateHasValue false, and after IsTemplate =
        /// false the value is unchanged but the flag is true.
        /// </summary>
        private bool _IsTemplate;

        private bool _IsTemplateHasValue;

        private bool _IsLocked;

        private bool _IsLockedHasValue;

        private bool _ShowRankWhileScoring;

        private bool _ShowRankWhileScoringHasValue;

        private int _TotalNumCriticalQuestions;

        private bool _TotalNumCriticalQuestionsHasValue;

        private bool _IsActive;

        private bool _IsActiveHasValue;

        private bool _ShowPassFailWhileScoring;

        private bool _ShowPassFailWhileScoringHasValue;

        private int _Version;

        private bool _VersionHasValue;

        /// <summary>
        /// The list of groups is held by reference. Assigning null through the property still marks
        /// it as set.
        /// </summary>
        private List<QuestionnaireQuestionGroupDataContract> _QuestionGroups;

        private bool _QuestionGroupsHasValue;

        /// <summary>
        /// A contract built with this constructor has every flag false, so callers mark members as
        /// set only by assigning their properties.
        /// </summary>
        public QuestionnaireDataContract()
        {
        }

        /// <summary>
        /// The base constructor runs first, so inherited members are read before these. Being
        /// protected, this constructor is reached from outside only through ConvertFromJson or a
        /// subtype that chains to it.
        /// </summary>
        protected QuestionnaireDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each SetValue call passes the member name, a lambda that assigns through the public
            // property, a converter for the raw JSON value, the same options that AddMembers uses
            // for that member, and the type name string. Because the lambda goes through the
            // setter, whenever it runs the matching HasValue flag is raised too.
            json.SetValue(_IdPropertyName, v =>
            {
                Id = v;
            }, JsonConverters.ToString, JsonBuilderOptions.OmitNullValues, "QuestionnaireDataContract");

            json.SetValue(_NamePropertyName, v =>
            {
                Name = v;
            }, JsonConverters.ToString, JsonBuilderOptions.None, "QuestionnaireDataContract");

            json.SetValue(_DirectoryIdPropertyName, v =>
            {
                DirectoryId = v;
            }, JsonConverters.ToString, JsonBuilderOptions.None, "QuestionnaireDataContract");

            json.SetValue(_RankGroupIdPropertyName, v =>
            {
                RankGroupId = v;
            }, JsonConverters.ToString, JsonBuilderOptions.None, "QuestionnaireDataContract");

            // The score members are converted to double?, so null is a value the lambda can
            // assign, and that assignment also counts as set.
            json.SetValue(_MaxScorePropertyName, v =>
            {
                MaxScore = v;
            }, JsonConverters.ToNullableDouble, JsonBuilderOptions.OmitNullValues, "QuestionnaireDataContract");

            json.SetValue(_MinScorePropertyName, v =>
            {
                MinScore = v;
            }, JsonConverters.ToNullableDouble, JsonBuilderOptions.OmitNullValues, "QuestionnaireDataContract");

            json.SetValue(_MinAcceptableScorePropertyName, v =>
            {
                MinAcceptableScore = v;
            }, JsonConverters.ToNullableDouble, JsonBuilderOptions.OmitNullValues, "QuestionnaireDataContract");

            json.SetValue(_NotePropertyName, v =>
            {
                Note = v;
            }, JsonConverters.ToString, JsonBuilderOptions.OmitNullValues, "QuestionnaireDataContract");

            json.SetValue(_IsTemplatePropertyName, v =>
            {
                IsTemplate = v;
            }, JsonConverters.ToBoolean, JsonBuilderOptions.None, "QuestionnaireDataContract");

            json.SetValue(_IsLockedPropertyName, v =>
            {
                IsLocked = v;
            }, JsonConverters.ToBoolean, JsonBuilderOptions.None, "QuestionnaireDataContract");

            json.SetValue(_ShowRankWhileScoringPropertyName, v =>
            {
                ShowRankWhileScoring = v;
            }, JsonConverters.ToBoolean, JsonBuilderOptions.None, "QuestionnaireDataContract");

            // Both the critical-question count and Version are converted with ToInt32 into
            // non-nullable ints.
            json.SetValue(_TotalNumCriticalQuestionsPropertyName, v =>
            {
                TotalNumCriticalQuestions = v;
            }, JsonConverters.ToInt32, JsonBuilderOptions.None, "QuestionnaireDataContract");

            json.SetValue(_IsActivePropertyName, v =>
            {
                IsActive = v;
            }, JsonConverters.ToBoolean, JsonBuilderOptions.None, "QuestionnaireDataContract");

            json.SetValue(_ShowPassFailWhileScoringPropertyName, v =>
            {
                ShowPassFailWhileScoring = v;
            }, JsonConverters.ToBoolean, JsonBuilderOptions.None, "QuestionnaireDataContract");

            json.SetValue(_VersionPropertyName, v =>
            {
                Version = v;
            }, JsonConverters.ToInt32, JsonBuilderOptions.None, "QuestionnaireDataContract");

            // The converter nests: ToList walks the raw value, and each element goes through
            // ToObject with QuestionnaireQuestionGroupDataContract.ConvertFromJson to build one
            // group contract.
            json.SetValue(_QuestionGroupsPropertyName, v =>
            {
                QuestionGroups = v;
            }, o0 => JsonConverters.ToList(o0, (Converter<QuestionnaireQuestionGroupDataContract>)(o1 => JsonConverters.ToObject(o1, (ObjectConverter<QuestionnaireQuestionGroupDataContract>)QuestionnaireQuestionGroupDataContract.ConvertFromJson))), JsonBuilderOptions.OmitNullValues, "QuestionnaireDataContract");
        }

        public string Id
        {
            get
            {
                return _Id;
            }

            set
            {
                _Id = value;
                // The flag is raised whatever the value is, so Id = null leaves IdHasValue true,
                // and ToString then prints an empty Id rather than '<not set>'.
                _IdHasValue = true;
            }
        }

        public bool IdHasValue
        {
            get
            {
                return _IdHasValue;
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
                _NameHasValue = true;
            }
        }

        public bool NameHasValue
        {
            get
            {
                return _NameHasValue;
            }
        }

        public string DirectoryId
        {
            get
            {
                return _DirectoryId;
            }

            set
            {
                _DirectoryId = value;
                _DirectoryIdHasValue = true;
            }
        }

        public bool DirectoryIdHasValue
        {
            get
            {
                return _DirectoryIdHasValue;
            }
        }

        public string RankGroupId
        {
            get
            {
                return _RankGroupId;
            }

            set
            {
                _RankGroupId = value;
                _RankGroupIdHasValue = true;
            }
        }

        public bool RankGroupIdHasValue
        {
            get
            {
                return _RankGroupIdHasValue;
            }
        }

        /// <summary>
        /// Nullable, so three states are possible: unset (flag false), assigned null (flag true,
        /// value null) and assigned a number.
        /// </summary>
        public double? MaxScore
        {
            get
            {
                return _MaxScore;
            }

            set
            {
                _MaxScore = value;
                _MaxScoreHasValue = true;
            }
        }

        public bool MaxScoreHasValue
        {
            get
            {
                return _MaxScoreHasValue;
            }
        }

        public double? MinScore
        {
            get
            {
                return _MinScore;
            }

            set
            {
                _MinScore = value;
                _MinScoreHasValue = true;
            }
        }

        public bool MinScoreHasValue
        {
            get
            {
                return _MinScoreHasValue;
            }
        }

        public double? MinAcceptableScore
        {
            get
            {
                return _MinAcceptableScore;
            }

            set
            {
                _MinAcceptableScore = value;
                _MinAcceptableScoreHasValue = true;
            }
        }

        public bool MinAcceptableScoreHasValue
        {
            get
            {
                return _MinAcceptableScoreHasValue;
            }
        }

        public string Note
        {
            get
            {
                return _Note;
            }

            set
            {
                _Note = value;
                _NoteHasValue = true;
            }
        }

        public bool NoteHasValue
        {
            get
            {
                return _NoteHasValue;
            }
        }

        public bool IsTemplate
        {
            get
            {
                return _IsTemplate;
            }

            set
            {
                _IsTemplate = value;
                _IsTemplateHasValue = true;
            }
        }

        public bool IsTemplateHasValue
        {
            get
            {
                return _IsTemplateHasValue;
            }
        }

        public bool IsLocked
        {
            get
            {
                return _IsLocked;
            }

            set
            {
                _IsLocked = value;
                _IsLockedHasValue = true;
            }
        }

        public bool IsLockedHasValue
        {
            get
            {
                return _IsLockedHasValue;
            }
        }

        public bool ShowRankWhileScoring
        {
            get
            {
                return _ShowRankWhileScoring;
            }

            set
            {
                _ShowRankWhileScoring = value;
                _ShowRankWhileScoringHasValue = true;
            }
        }

        public bool ShowRankWhileScoringHasValue
        {
            get
            {
                return _ShowRankWhileScoringHasValue;
            }
        }

        /// <summary>
        /// Any int is accepted, since the setter only stores the value and raises the flag.
        /// </summary>
        public int TotalNumCriticalQuestions
        {
            get
            {
                return _TotalNumCriticalQuestions;
            }

            set
            {
                _TotalNumCriticalQuestions = value;
                _TotalNumCriticalQuestionsHasValue = true;
            }
        }

        public bool TotalNumCriticalQuestionsHasValue
        {
            get
            {
                return _TotalNumCriticalQuestionsHasValue;
            }
        }

        public bool IsActive
        {
            get
            {
                return _IsActive;
            }

            set
            {
                _IsActive = value;
                _IsActiveHasValue = true;
            }
        }

        public bool IsActiveHasValue
        {
            get
            {
                return _IsActiveHasValue;
            }
        }

        public bool ShowPassFailWhileScoring
        {
            get
            {
                return _ShowPassFailWhileScoring;
            }

            set
            {
                _ShowPassFailWhileScoring = value;
                _ShowPassFailWhileScoringHasValue = true;
            }
        }

        public bool ShowPassFailWhileScoringHasValue
        {
            get
            {
                return _ShowPassFailWhileScoringHasValue;
            }
        }

        public int Version
        {
            get
            {
                return _Version;
            }

            set
            {
                _Version = value;
                _VersionHasValue = true;
            }
        }

        public bool VersionHasValue
        {
            get
            {
                return _VersionHasValue;
            }
        }

        public List<QuestionnaireQuestionGroupDataContract> QuestionGroups
        {
            get
            {
                return _QuestionGroups;
            }

            set
            {
                _QuestionGroups = value;
                _QuestionGroupsHasValue = true;
            }
        }

        public bool QuestionGroupsHasValue
        {
            get
            {
                return _QuestionGroupsHasValue;
            }
        }

        /// <summary>
        /// Each AddMember call receives the JSON name, the stored value, its HasValue flag, the
        /// options and a serializer. The options match those used for the same member in the
        /// constructor, and keeping the two in step is what makes a written contract read back the
        /// same way.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Inherited members are added before this class's own members. A subtype that
            // overrides this method needs to call it in turn so these members are included.
            base.AddMembers(builder);
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.OmitNullValues, JsonBuilder.SerializeString);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_DirectoryIdPropertyName, _DirectoryId, _DirectoryIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_RankGroupIdPropertyName, _RankGroupId, _RankGroupIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // Scores are written with SerializeDouble and OmitNullValues, the same options used
            // when reading them.
            builder.AddMember(_MaxScorePropertyName, _MaxScore, _MaxScoreHasValue, JsonBuilderOptions.OmitNullValues, JsonBuilder.SerializeDouble);
            builder.AddMember(_MinScorePropertyName, _MinScore, _MinScoreHasValue, JsonBuilderOptions.OmitNullValues, JsonBuilder.SerializeDouble);
            builder.AddMember(_MinAcceptableScorePropertyName, _MinAcceptableScore, _MinAcceptableScoreHasValue, JsonBuilderOptions.OmitNullValues, JsonBuilder.SerializeDouble);
            builder.AddMember(_NotePropertyName, _Note, _NoteHasValue, JsonBuilderOptions.OmitNullValues, JsonBuilder.SerializeString);
            builder.AddMember(_IsTemplatePropertyName, _IsTemplate, _IsTemplateHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsLockedPropertyName, _IsLocked, _IsLockedHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            builder.AddMember(_ShowRankWhileScoringPropertyName, _ShowRankWhileScoring, _ShowRankWhileScoringHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            builder.AddMember(_TotalNumCriticalQuestionsPropertyName, _TotalNumCriticalQuestions, _TotalNumCriticalQuestionsHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
            builder.AddMember(_IsActivePropertyName, _IsActive, _IsActiveHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            builder.AddMember(_ShowPassFailWhileScoringPropertyName, _ShowPassFailWhileScoring, _ShowPassFailWhileScoringHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeBoolean);
            builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeInt);
            // The list serializer hands each group element to SerializeDataContract, mirroring the
            // per-element ConvertFromJson on the read side.
            builder.AddMember(_QuestionGroupsPropertyName, _QuestionGroups, _QuestionGroupsHasValue, JsonBuilderOptions.OmitNullValues, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Parses the text into a dictionary with JsonParser.ParseObject, then uses the same
        /// subtype dispatch as ConvertFromJson.
        /// </summary>
        public static QuestionnaireDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Looks up the type name carried by the JSON in the registry. For example, after
        /// RegisterSubtype("X", f), a dictionary whose type name is "X" returns f(json), while a
        /// name that was never registered, or no name at all, builds a plain
        /// QuestionnaireDataContract.
        /// </summary>
        public static QuestionnaireDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, QuestionnaireDataContract> factory;
            // The null check has to come first because Dictionary.TryGetValue throws
            // ArgumentNullException on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                // The factory gets the same dictionary and decides the object's state itself. A
                // subtype constructor that chains to the protected constructor reads all of the
                // members above as well.
                return factory(json);
            }

            return new QuestionnaireDataContract(json);
        }

        /// <summary>
        /// Uses the indexer rather than Add, so registering a name a second time replaces the
        /// earlier factory instead of throwing. A null name throws ArgumentNullException. The
        /// factory only affects ConvertFromJson calls made after it is registered.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, QuestionnaireDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Prints every member in declaration order, showing '&lt;not set&gt;' when its flag is
        /// false. For a member that was set, Convert.ToString formats the value: a null string or a
        /// null score shows as empty, a double uses the current culture, and the list prints its
        /// type name rather than its elements.
        /// </summary>
        public override string ToString()
        {
            return $"[QuestionnaireDataContract: Id='{(_IdHasValue ? Convert.ToString(_Id) : "<not set>")}', Name='{(_NameHasValue ? Convert.ToString(_Name) : "<not set>")}', DirectoryId='{(_DirectoryIdHasValue ? Convert.ToString(_DirectoryId) : "<not set>")}', RankGroupId='{(_RankGroupIdHasValue ? Convert.ToString(_RankGroupId) : "<not set>")}', MaxScore='{(_MaxScoreHasValue ? Convert.ToString(_MaxScore) : "<not set>")}', MinScore='{(_MinScoreHasValue ? Convert.ToString(_MinScore) : "<not set>")}', MinAcceptableScore='{(_MinAcceptableScoreHasValue ? Convert.ToString(_MinAcceptableScore) : "<not set>")}', Note='{(_NoteHasValue ? Convert.ToString(_Note) : "<not set>")}', IsTemplate='{(_IsTemplateHasValue ? Convert.ToString(_IsTemplate) : "<not set>")}', IsLocked='{(_IsLockedHasValue ? Convert.ToString(_IsLocked) : "<not set>")}', ShowRankWhileScoring='{(_ShowRankWhileScoringHasValue ? Convert.ToString(_ShowRankWhileScoring) : "<not set>")}', TotalNumCriticalQuestions='{(_TotalNumCriticalQuestionsHasValue ? Convert.ToString(_TotalNumCriticalQuestions) : "<not set>")}', IsActive='{(_IsActiveHasValue ? Convert.ToString(_IsActive) : "<not set>")}', ShowPassFailWhileScoring='{(_ShowPassFailWhileScoringHasValue ? Convert.ToString(_ShowPassFailWhileScoring) : "<not set>")}', Version='{(_VersionHasValue ? Convert.ToString(_Version) : "<not set>")}', QuestionGroups='{(_QuestionGroupsHasValue ? Convert.ToString(_QuestionGroups) : "<not set>")}']";
        }

        /// <summary>
        /// The registry starts empty and is static, so registrations are shared by every caller of
        /// ConvertFromJson and CreateFromJson. Static initializers run before these static methods
        /// first use it, even though it is declared last.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, QuestionnaireDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, QuestionnaireDataContract>>();
    }
}
