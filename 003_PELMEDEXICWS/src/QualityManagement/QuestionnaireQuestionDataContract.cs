/*
 * Holds one questionnaire question as sixteen optional values and moves it to and from a JSON
 * object dictionary. Each value has a backing field plus a flag that only its property setter
 * turns on, so code can tell "never assigned" from an assigned default such as 0, false or null.
 * The protected constructor reads a parsed dictionary into the properties, AddMembers writes the
 * fields and their flags back out through a JsonBuilder, and ToString prints them for diagnostics.
 * CreateFromJson and ConvertFromJson are the parsing entry points, and ConvertFromJson may hand
 * the dictionary to a factory registered with RegisterSubtype instead of building this class
 * directly.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.QualityManagement
{
	/// <summary>
	/// Derived types can hook in through the protected dictionary constructor and the overridable
	/// AddMembers, and get chosen during reading through RegisterSubtype.
	/// </summary>
	public class QuestionnaireQuestionDataContract : DataContractBase
    {
		#region Private Fields

		/// <summary>
		/// JSON key names; the constructor and AddMembers both use these constants, so changing one
		/// changes the key read and the key written together.
		/// </summary>
		private const string _IdPropertyName = @"id";

        private const string _QuestionTextPropertyName = @"questionText";

        private const string _SequencePropertyName = @"sequence";

        private const string _ResponseTypePropertyName = @"responseType";

        private const string _QuestionLevelPropertyName = @"questionLevel";

        private const string _WeightPropertyName = @"weight";

        private const string _MaxScorePropertyName = @"maxScore";

        private const string _MinScorePropertyName = @"minScore";

        private const string _MinAcceptableScorePropertyName = @"minAcceptableScore";

        private const string _HelpTextPropertyName = @"helpText";

        private const string _NotePropertyName = @"note";

        private const string _IsTemplatePropertyName = @"isTemplate";

        private const string _HasCommentFieldPropertyName = @"hasCommentField";

        private const string _CanMarkNAPropertyName = @"canMarkNA";

        private const string _VersionPropertyName = @"version";

        private const string _ChoicesPropertyName = @"choices";

		/// <summary>
		/// Each value field below is paired with a HasValue flag; the flag starts false, only the
		/// matching property setter sets it, and nothing in this class clears it again.
		/// </summary>
		private string _Id;

		private bool _IdHasValue;

        private string _QuestionText;

        private bool _QuestionTextHasValue;

        private int _Sequence;

        private bool _SequenceHasValue;

        private QuestionnaireResponseTypeDataContract _ResponseType;

        private bool _ResponseTypeHasValue;

        private QuestionnaireQuestionLevelDataContract _QuestionLevel;

        private bool _QuestionLevelHasValue;

        private double _Weight;

        private bool _WeightHasValue;

        private double _MaxScore;

        private bool _MaxScoreHasValue;

        private double _MinScore;

        private bool _MinScoreHasValue;

        private double _MinAcceptableScore;

        private bool _MinAcceptableScoreHasValue;

        private string _HelpText;

        private bool _HelpTextHasValue;

        private string _Note;

        private bool _NoteHasValue;

        private bool _IsTemplate;

        private bool _IsTemplateHasValue;

        private bool _HasCommentField;

        private bool _HasCommentFieldHasValue;

        private bool _CanMarkNA;

        private bool _CanMarkNAHasValue;

        private int _Version;

        private bool _VersionHasValue;

        /// <summary>
        /// Holds the list reference it was given, not a copy; adding items to it through the getter
        /// leaves _ChoicesHasValue unchanged.
        /// </summary>
        private List<QuestionnaireQuestionChoiceDataContract> _Choices;

        private bool _ChoicesHasValue;

        /// <summary>
        /// Static, so registrations made through RegisterSubtype are shared by every
        /// ConvertFromJson call in the process; keys use the dictionary's default string comparer,
        /// which is ordinal and case-sensitive.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, QuestionnaireQuestionDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, QuestionnaireQuestionDataContract>>();

        #endregion


        #region Constructors and Factory Methods

        /// <summary>
        /// Leaves all sixteen flags false, so a fresh instance reports every member as unset:
        /// ToString shows "&lt;not set&gt;" for each, and AddMembers passes false as the has-value
        /// argument for each.
        /// </summary>
        public QuestionnaireQuestionDataContract()
        {
        }

        /// <summary>
        /// Protected so subtype factories and derived classes can reuse the parsing; base(json)
        /// runs first, so the base class reads its own members before any of the keys below are
        /// looked up.
        /// </summary>
        protected QuestionnaireQuestionDataContract(IDictionary<string, object> json)
            : base(json)
        {
			IDictionary<string, object> dictionary = json;

			string propertyName = _IdPropertyName;

			// The setter assigns through the property, not the field, which is what marks
			// IdHasValue, so a value delivered by SetValue counts as set even when it is null or
			// empty.
			Action<string> setter = delegate(string v)

			{

				Id = v;

			};

			// Id, HelpText, Note and Choices pass UseObjectForDefault while the other keys pass
			// Default; AddMembers uses the same option for each key, and the two sides should be
			// kept in step when either changes.
			dictionary.SetValue<string>(propertyName, setter, JsonConverters.ToString, JsonBuilderOptions.UseObjectForDefault, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary2 = json;

            string propertyName2 = _QuestionTextPropertyName;

            Action<string> setter2 = delegate(string v)

            {

                QuestionText = v;

            };

            dictionary2.SetValue<string>(propertyName2, setter2, JsonConverters.ToString, JsonBuilderOptions.Default, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary3 = json;

            string propertyName3 = _SequencePropertyName;

            Action<int> setter3 = delegate(int v)

            {

                Sequence = v;

            };

            dictionary3.SetValue<int>(propertyName3, setter3, JsonConverters.ToInt32, JsonBuilderOptions.Default, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary4 = json;

            string propertyName4 = _ResponseTypePropertyName;

            Action<QuestionnaireResponseTypeDataContract> setter4 = delegate(QuestionnaireResponseTypeDataContract v)

            {

                ResponseType = v;

            };

            // Enum-like fields use the JsonSerializedEnumConverters pair: this reader here and its
            // Serialize counterpart in AddMembers.
            dictionary4.SetValue<QuestionnaireResponseTypeDataContract>(propertyName4, setter4, JsonSerializedEnumConverters.ToQuestionnaireResponseTypeDataContract, JsonBuilderOptions.Default, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary5 = json;

            string propertyName5 = _QuestionLevelPropertyName;

            Action<QuestionnaireQuestionLevelDataContract> setter5 = delegate(QuestionnaireQuestionLevelDataContract v)

            {

                QuestionLevel = v;

            };

            dictionary5.SetValue<QuestionnaireQuestionLevelDataContract>(propertyName5, setter5, JsonSerializedEnumConverters.ToQuestionnaireQuestionLevelDataContract, JsonBuilderOptions.Default, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary6 = json;

            string propertyName6 = _WeightPropertyName;

            Action<double> setter6 = delegate(double v)

            {

                Weight = v;

            };

            dictionary6.SetValue<double>(propertyName6, setter6, JsonConverters.ToDouble, JsonBuilderOptions.Default, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary7 = json;

            string propertyName7 = _MaxScorePropertyName;

            Action<double> setter7 = delegate(double v)

            {

                MaxScore = v;

            };

            dictionary7.SetValue<double>(propertyName7, setter7, JsonConverters.ToDouble, JsonBuilderOptions.Default, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary8 = json;

            string propertyName8 = _MinScorePropertyName;

            Action<double> setter8 = delegate(double v)

            {

                MinScore = v;

            };

            dictionary8.SetValue<double>(propertyName8, setter8, JsonConverters.ToDouble, JsonBuilderOptions.Default, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary9 = json;

            string propertyName9 = _MinAcceptableScorePropertyName;

            Action<double> setter9 = delegate(double v)

            {

                MinAcceptableScore = v;

            };

            dictionary9.SetValue<double>(propertyName9, setter9, JsonConverters.ToDouble, JsonBuilderOptions.Default, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary10 = json;

            string propertyName10 = _HelpTextPropertyName;

            Action<string> setter10 = delegate(string v)

            {

                HelpText = v;

            };

            dictionary10.SetValue<string>(propertyName10, setter10, JsonConverters.ToString, JsonBuilderOptions.UseObjectForDefault, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary11 = json;

            string propertyName11 = _NotePropertyName;

            Action<string> setter11 = delegate(string v)

            {

                Note = v;

            };

            dictionary11.SetValue<string>(propertyName11, setter11, JsonConverters.ToString, JsonBuilderOptions.UseObjectForDefault, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary12 = json;

            string propertyName12 = _IsTemplatePropertyName;

            Action<bool> setter12 = delegate(bool v)

            {

                IsTemplate = v;

            };

            // When SetValue invokes this setter with false, IsTemplateHasValue still becomes true,
            // so a read-in false and a missing key stay distinguishable on output.
            dictionary12.SetValue<bool>(propertyName12, setter12, JsonConverters.ToBoolean, JsonBuilderOptions.Default, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary13 = json;

            string propertyName13 = _HasCommentFieldPropertyName;

            Action<bool> setter13 = delegate(bool v)

            {

                HasCommentField = v;

            };

            dictionary13.SetValue<bool>(propertyName13, setter13, JsonConverters.ToBoolean, JsonBuilderOptions.Default, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary14 = json;

            string propertyName14 = _CanMarkNAPropertyName;

            Action<bool> setter14 = delegate(bool v)

            {

                CanMarkNA = v;

            };

            dictionary14.SetValue<bool>(propertyName14, setter14, JsonConverters.ToBoolean, JsonBuilderOptions.Default, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary15 = json;

            string propertyName15 = _VersionPropertyName;

            Action<int> setter15 = delegate(int v)

            {

                Version = v;

            };

            dictionary15.SetValue<int>(propertyName15, setter15, JsonConverters.ToInt32, JsonBuilderOptions.Default, "QuestionnaireQuestionDataContract");
            IDictionary<string, object> dictionary16 = json;

            string propertyName16 = _ChoicesPropertyName;

            Action<List<QuestionnaireQuestionChoiceDataContract>> setter16 = delegate(List<QuestionnaireQuestionChoiceDataContract> v)

            {

                Choices = v;

            };

            // Builds the list converter in two layers: ToList gets a per-element converter, and
            // each element goes to ToObject with the choice class's ConvertFromJson, so each
            // choice passes through that class's own conversion entry point.
            dictionary16.SetValue<List<QuestionnaireQuestionChoiceDataContract>>(propertyName16, setter16, (object o) => JsonConverters.ToList<QuestionnaireQuestionChoiceDataContract>(o, (object o2) => JsonConverters.ToObject<QuestionnaireQuestionChoiceDataContract>(o2, QuestionnaireQuestionChoiceDataContract.ConvertFromJson)), JsonBuilderOptions.UseObjectForDefault, "QuestionnaireQuestionDataContract");
        }

        #endregion


        #region Public Properties

        /// <summary>
        /// Property setters like this one both store the value and flip the flag; reading never
        /// changes state.
        /// </summary>
        public string Id
		{
			get
			{
				return _Id;
			}

            set
            {
				_Id = value;
				_IdHasValue = true;
            }
		}

		/// <summary>
		/// True once Id has been assigned, even to null; ToString then prints Id='' rather than
		/// Id='&lt;not set&gt;', because Convert.ToString of a null string returns null and
		/// String.Format renders that as empty.
		/// </summary>
		public bool IdHasValue
		{
			get
			{
				return _IdHasValue;
			}
		}

        public string QuestionText
        {
            get
            {
				return _QuestionText;
            }

            set
            {
				_QuestionText = value;
				_QuestionTextHasValue = true;
            }
        }

        public bool QuestionTextHasValue
        {
            get
            {
				return _QuestionTextHasValue;
            }
        }

        /// <summary>
        /// Because int defaults to 0, SequenceHasValue is the only way to tell a question with
        /// Sequence 0 from one whose sequence was never assigned.
        /// </summary>
        public int Sequence
        {
            get
            {
				return _Sequence;
            }

            set
            {
				_Sequence = value;
				_SequenceHasValue = true;
            }
        }

        public bool SequenceHasValue
        {
            get
            {
				return _SequenceHasValue;
            }
        }

        public QuestionnaireResponseTypeDataContract ResponseType
        {
            get
            {
				return _ResponseType;
            }

            set
            {
				_ResponseType = value;
				_ResponseTypeHasValue = true;
            }
        }

        public bool ResponseTypeHasValue
        {
            get
            {
				return _ResponseTypeHasValue;
            }
        }

        public QuestionnaireQuestionLevelDataContract QuestionLevel
        {
            get
            {
				return _QuestionLevel;
            }

            set
            {
				_QuestionLevel = value;
				_QuestionLevelHasValue = true;
            }
        }

        public bool QuestionLevelHasValue
        {
            get
            {
				return _QuestionLevelHasValue;
            }
        }

        /// <summary>
        /// Weight and the three score properties are independent doubles; nothing in this class
        /// relates MinScore, MinAcceptableScore and MaxScore to one another.
        /// </summary>
        public double Weight
        {
            get
            {
				return _Weight;
            }

            set
            {
				_Weight = value;
				_WeightHasValue = true;
            }
        }

        public bool WeightHasValue
        {
            get
            {
				return _WeightHasValue;
            }
        }

        public double MaxScore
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

        public double MinScore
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

        public double MinAcceptableScore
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

        public string HelpText
        {
            get
            {
				return _HelpText;
            }

            set
            {
				_HelpText = value;
				_HelpTextHasValue = true;
            }
        }

        public bool HelpTextHasValue
        {
            get
            {
				return _HelpTextHasValue;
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

        public bool HasCommentField
        {
            get
            {
				return _HasCommentField;
            }

            set
            {
				_HasCommentField = value;
				_HasCommentFieldHasValue = true;
            }
        }

        public bool HasCommentFieldHasValue
        {
            get
            {
				return _HasCommentFieldHasValue;
            }
        }

        public bool CanMarkNA
        {
            get
            {
				return _CanMarkNA;
            }

            set
            {
				_CanMarkNA = value;
				_CanMarkNAHasValue = true;
            }
        }

        public bool CanMarkNAHasValue
        {
            get
            {
				return _CanMarkNAHasValue;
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

        /// <summary>
        /// Assigning null still counts as set, so ChoicesHasValue becomes true and AddMembers
        /// receives a null list together with true.
        /// </summary>
        public List<QuestionnaireQuestionChoiceDataContract> Choices
        {
            get
            {
				return _Choices;
            }

            set
            {
				_Choices = value;
				_ChoicesHasValue = true;
            }
        }

        public bool ChoicesHasValue
        {
            get
            {
				return _ChoicesHasValue;
            }
        }

        #endregion


        #region Methods

        /// <summary>
        /// base.AddMembers runs first, so the base class contributes its members before this class
        /// adds its sixteen; each call passes the raw field plus its flag and leaves the handling
        /// of unset values to JsonBuilder.AddMember.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
			builder.AddMember<string>(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.UseObjectForDefault, JsonBuilder.SerializeString);
			builder.AddMember<string>(_QuestionTextPropertyName, _QuestionText, _QuestionTextHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
            builder.AddMember<int>(_SequencePropertyName, _Sequence, _SequenceHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeInt);
            builder.AddMember<QuestionnaireResponseTypeDataContract>(_ResponseTypePropertyName, _ResponseType, _ResponseTypeHasValue, JsonBuilderOptions.Default, JsonSerializedEnumConverters.Serialize);
            builder.AddMember<QuestionnaireQuestionLevelDataContract>(_QuestionLevelPropertyName, _QuestionLevel, _QuestionLevelHasValue, JsonBuilderOptions.Default, JsonSerializedEnumConverters.Serialize);
            builder.AddMember<double>(_WeightPropertyName, _Weight, _WeightHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDouble);
            builder.AddMember<double>(_MaxScorePropertyName, _MaxScore, _MaxScoreHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDouble);
            builder.AddMember<double>(_MinScorePropertyName, _MinScore, _MinScoreHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDouble);
            builder.AddMember<double>(_MinAcceptableScorePropertyName, _MinAcceptableScore, _MinAcceptableScoreHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDouble);
			builder.AddMember<string>(_HelpTextPropertyName, _HelpText, _HelpTextHasValue, JsonBuilderOptions.UseObjectForDefault, JsonBuilder.SerializeString);
			builder.AddMember<string>(_NotePropertyName, _Note, _NoteHasValue, JsonBuilderOptions.UseObjectForDefault, JsonBuilder.SerializeString);
            builder.AddMember<bool>(_IsTemplatePropertyName, _IsTemplate, _IsTemplateHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool>(_HasCommentFieldPropertyName, _HasCommentField, _HasCommentFieldHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeBoolean);
            builder.AddMember<bool>(_CanMarkNAPropertyName, _CanMarkNA, _CanMarkNAHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeBoolean);
            builder.AddMember<int>(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeInt);
            // Mirrors the reader in the constructor: SerializeList is given SerializeDataContract
            // as the per-element serializer for the choices.
            builder.AddMember<List<QuestionnaireQuestionChoiceDataContract>>(_ChoicesPropertyName, _Choices, _ChoicesHasValue, JsonBuilderOptions.UseObjectForDefault, (List<QuestionnaireQuestionChoiceDataContract> list) => JsonBuilder.SerializeList<QuestionnaireQuestionChoiceDataContract>(list, JsonBuilder.SerializeDataContract));
        }

		/// <summary>
		/// Parses the text into a dictionary with ParseObject. If the JSON root is not an object,
		/// ParseObject throws ArgumentException instead of returning null.
		/// </summary>
		public static QuestionnaireQuestionDataContract CreateFromJson(string json)
        {
			// Parsing and conversion are split so callers that already hold a dictionary can call
			// ConvertFromJson directly without reparsing text.
			return QuestionnaireQuestionDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

		public static QuestionnaireQuestionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
			// GetTypeNameOrNull supplies the subtype key; when it is null or has no registered
			// factory, the method falls back to this class. Example: with only "A" registered, a
			// name of "A" calls that factory with the same dictionary, while "B" or no name yields
			// a plain QuestionnaireQuestionDataContract.
			string typeNameOrNull = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, QuestionnaireQuestionDataContract> func;
			if (typeNameOrNull != null && _SubtypeFactories.TryGetValue(typeNameOrNull, out func))
			{
				// The factory's result is returned as is, so whatever it builds, such as a
				// subclass using the protected constructor, is what callers get.
				return func(json);
			}
			return new QuestionnaireQuestionDataContract(json);
        }

        /// <summary>
        /// Indexer assignment replaces any factory already registered under the same name rather
        /// than throwing, so the last registration wins; a null typeName makes Dictionary throw
        /// ArgumentNullException.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, QuestionnaireQuestionDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// Unset members print "<not set>" and set ones go through Convert.ToString, which
			// formats doubles with the current culture (2.5 may show as 2,5) and prints Choices as
			// the List type name rather than its items.
			return String.Format("[QuestionnaireQuestionDataContract: Id='{0}', QuestionText='{1}', Sequence='{2}', ResponseType='{3}', QuestionLevel='{4}', Weight='{5}', MaxScore='{6}', MinScore='{7}', MinAcceptableScore='{8}', HelpText='{9}', Note='{10}', IsTemplate='{11}', HasCommentField='{12}', CanMarkNA='{13}', Version='{14}', Choices='{15}']", _IdHasValue ? Convert.ToString(_Id) : "<not set>", _QuestionTextHasValue ? Convert.ToString(_QuestionText) : "<not set>", _SequenceHasValue ? Convert.ToString(_Sequence) : "<not set>", _ResponseTypeHasValue ? Convert.ToString(_ResponseType) : "<not set>", _QuestionLevelHasValue ? Convert.ToString(_QuestionLevel) : "<not set>", _WeightHasValue ? Convert.ToString(_Weight) : "<not set>", _MaxScoreHasValue ? Convert.ToString(_MaxScore) : "<not set>", _MinScoreHasValue ? Convert.ToString(_MinScore) : "<not set>", _MinAcceptableScoreHasValue ? Convert.ToString(_MinAcceptableScore) : "<not set>", _HelpTextHasValue ? Convert.ToString(_HelpText) : "<not set>", _NoteHasValue ? Convert.ToString(_Note) : "<not set>", _IsTemplateHasValue ? Convert.ToString(_IsTemplate) : "<not set>", _HasCommentFieldHasValue ? Convert.ToString(_HasCommentField) : "<not set>", _CanMarkNAHasValue ? Convert.ToString(_CanMarkNA) : "<not set>", _VersionHasValue ? Convert.ToString(_Version) : "<not set>", _ChoicesHasValue ? Convert.ToString(_Choices) : "<not set>");
		}

		#endregion
	}
}
