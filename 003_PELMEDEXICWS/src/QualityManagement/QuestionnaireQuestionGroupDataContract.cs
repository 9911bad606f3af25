/*
 * Holds one question group's settings, pairing every field with a HasValue flag so that "never
 * set" can be told apart from a default value. Reading JSON runs CreateFromJson, then
 * ConvertFromJson, which either hands the dictionary to a factory registered for its type name or
 * calls the protected constructor. That constructor assigns each member through its property
 * setter, and each nested question goes through the question contract's own ConvertFromJson.
 * Writing runs AddMembers, which passes each value and its flag to the builder. RegisterSubtype
 * changes only conversions made after it is called.
 */
namespace PELMEDEX.ICWS.QualityManagement
{
	using PELMEDEX.WebServices.Core;
	using global::System;
	using global::System.Collections.Generic;

	/// <summary>
	/// One or more Questions with similar qualities.
	/// </summary>
	public class QuestionnaireQuestionGroupDataContract : DataContractBase
	{
		#region Construction
		public QuestionnaireQuestionGroupDataContract()
		{
		}

		/// <summary>
		/// Each member is assigned through its public setter, so the matching HasValue flag is
		/// raised as well. Id, Note and Questions are passed AcceptNull and the rest RejectNull,
		/// which matches the options that AddMembers uses for the same keys.
		/// </summary>
		protected QuestionnaireQuestionGroupDataContract(IDictionary<string, object> json)
			 : base(json)
		{
			json.SetValue(_IdPropertyName, (v) => { Id = v; }, JsonConverters.ToString, JsonBuilderOptions.AcceptNull, "QuestionnaireQuestionGroupDataContract");
			json.SetValue(_NamePropertyName, (v) => { Name = v; }, JsonConverters.ToString, JsonBuilderOptions.RejectNull, "QuestionnaireQuestionGroupDataContract");
			json.SetValue(_SequencePropertyName, (v) => { Sequence = v; }, JsonConverters.ToInt32, JsonBuilderOptions.RejectNull, "QuestionnaireQuestionGroupDataContract");
			json.SetValue(_IsTemplatePropertyName, (v) => { IsTemplate = v; }, JsonConverters.ToBoolean, JsonBuilderOptions.RejectNull, "QuestionnaireQuestionGroupDataContract");
			json.SetValue(_IsOptionalPropertyName, (v) => { IsOptional = v; }, JsonConverters.ToBoolean, JsonBuilderOptions.RejectNull, "QuestionnaireQuestionGroupDataContract");
			json.SetValue(_NotePropertyName, (v) => { Note = v; }, JsonConverters.ToString, JsonBuilderOptions.AcceptNull, "QuestionnaireQuestionGroupDataContract");
			json.SetValue(_VersionPropertyName, (v) => { Version = v; }, JsonConverters.ToInt32, JsonBuilderOptions.RejectNull, "QuestionnaireQuestionGroupDataContract");
			// The list is converted element by element, and each element goes through
			// QuestionnaireQuestionDataContract.ConvertFromJson, so any subtypes registered for
			// questions also apply to questions nested in a group.
			json.SetValue(_QuestionsPropertyName, (v) => { Questions = v; }, (o0) => JsonConverters.ToList(o0, (o1) => JsonConverters.ToObject(o1, QuestionnaireQuestionDataContract.ConvertFromJson)), JsonBuilderOptions.AcceptNull, "QuestionnaireQuestionGroupDataContract");
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Unique identifier of the Question Group, null for new Question Groups
		/// 
		///  null is allowed
		/// </summary>
		public string Id
		{
			get { return _Id; }
			// The flag is raised even when null is assigned, so Id = null leaves IdHasValue true
			// and the member is treated as set.
			set { _Id = value; _IdHasValue = true; }
		}
		private const string _IdPropertyName = "id";
		private string _Id;
		/// <summary>
		/// Flags start false, and no code in this class ever clears them once a setter has run.
		/// </summary>
		private bool _IdHasValue;

		public bool IdHasValue
		{
			get { return _IdHasValue; }
		}

		/// <summary>
		/// Name of the Question Group
		/// </summary>
		public string Name
		{
			get { return _Name; }
			set { _Name = value; _NameHasValue = true; }
		}
		private const string _NamePropertyName = "name";
		private string _Name;
		private bool _NameHasValue;

		public bool NameHasValue
		{
			get { return _NameHasValue; }
		}

		/// <summary>
		/// Determines the Question Group order
		/// </summary>
		public int Sequence
		{
			get { return _Sequence; }
			set { _Sequence = value; _SequenceHasValue = true; }
		}
		private const string _SequencePropertyName = "sequence";
		/// <summary>
		/// On its own a stored 0 is ambiguous: Sequence 0 with SequenceHasValue false means the
		/// value was never set, not that it was set to 0.
		/// </summary>
		private int _Sequence;
		private bool _SequenceHasValue;

		public bool SequenceHasValue
		{
			get { return _SequenceHasValue; }
		}

		/// <summary>
		/// Is in a 'template form mode'
		/// </summary>
		public bool IsTemplate
		{
			get { return _IsTemplate; }
			set { _IsTemplate = value; _IsTemplateHasValue = true; }
		}
		private const string _IsTemplatePropertyName = "isTemplate";
		/// <summary>
		/// Likewise, false here means "not template" only when IsTemplateHasValue is true.
		/// </summary>
		private bool _IsTemplate;
		private bool _IsTemplateHasValue;

		public bool IsTemplateHasValue
		{
			get { return _IsTemplateHasValue; }
		}

		/// <summary>
		/// Whether the Questions in this group are optional
		/// </summary>
		public bool IsOptional
		{
			get { return _IsOptional; }
			set { _IsOptional = value; _IsOptionalHasValue = true; }
		}
		private const string _IsOptionalPropertyName = "isOptional";
		private bool _IsOptional;
		private bool _IsOptionalHasValue;

		public bool IsOptionalHasValue
		{
			get { return _IsOptionalHasValue; }
		}

		/// <summary>
		/// Adds additional information to the Question Group
		/// 
		///  null is allowed
		/// </summary>
		public string Note
		{
			get { return _Note; }
			set { _Note = value; _NoteHasValue = true; }
		}
		private const string _NotePropertyName = "note";
		private string _Note;
		private bool _NoteHasValue;

		public bool NoteHasValue
		{
			get { return _NoteHasValue; }
		}

		/// <summary>
		/// The Configuration Version of this Question Group
		/// </summary>
		public int Version
		{
			get { return _Version; }
			set { _Version = value; _VersionHasValue = true; }
		}
		private const string _VersionPropertyName = "version";
		private int _Version;
		private bool _VersionHasValue;

		public bool VersionHasValue
		{
			get { return _VersionHasValue; }
		}

		/// <summary>
		/// Collection of Questions
		/// 
		///  null is allowed
		/// </summary>
		public List<QuestionnaireQuestionDataContract> Questions
		{
			get { return _Questions; }
			// The setter stores the caller's list reference, not a copy, so later changes the
			// caller makes to that list show up in this contract and in its serialized output.
			set { _Questions = value; _QuestionsHasValue = true; }
		}
		private const string _QuestionsPropertyName = "questions";
		private List<QuestionnaireQuestionDataContract> _Questions;
		private bool _QuestionsHasValue;

		public bool QuestionsHasValue
		{
			get { return _QuestionsHasValue; }
		}

		#endregion
		#region Protected Methods
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base members are added first, then this class's members in the same order the
			// constructor reads them.
			base.AddMembers(builder);
			builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.AcceptNull, JsonBuilder.SerializeString);
			builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.RejectNull, JsonBuilder.SerializeString);
			builder.AddMember(_SequencePropertyName, _Sequence, _SequenceHasValue, JsonBuilderOptions.RejectNull, JsonBuilder.SerializeInt);
			builder.AddMember(_IsTemplatePropertyName, _IsTemplate, _IsTemplateHasValue, JsonBuilderOptions.RejectNull, JsonBuilder.SerializeBoolean);
			builder.AddMember(_IsOptionalPropertyName, _IsOptional, _IsOptionalHasValue, JsonBuilderOptions.RejectNull, JsonBuilder.SerializeBoolean);
			builder.AddMember(_NotePropertyName, _Note, _NoteHasValue, JsonBuilderOptions.AcceptNull, JsonBuilder.SerializeString);
			builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.RejectNull, JsonBuilder.SerializeInt);
			// Each question in the list is serialized with SerializeDataContract, so it writes its
			// own members, including any subtype members.
			builder.AddMember(_QuestionsPropertyName, _Questions, _QuestionsHasValue, JsonBuilderOptions.AcceptNull, (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}
		#endregion
		#region Named Constructors

		public static QuestionnaireQuestionGroupDataContract CreateFromJson(string json)
		{
			// The string is parsed into a dictionary first, so subtype dispatch works the same way
			// for string input as for dictionary input.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static QuestionnaireQuestionGroupDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// If no type name is present, or no factory is registered under it, the plain group
			// contract is built. For example, if a factory was registered under "X", a dictionary
			// whose type name is "X" goes to that factory, and any other name falls through to the
			// constructor below.
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, QuestionnaireQuestionGroupDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new QuestionnaireQuestionGroupDataContract(json);
		}

		/// <summary>
		/// Associate a particular type name with a factory method that creates an instance of data contract.
		/// </summary>
		/// <param name="typeName">full name of the type</param>
		/// <param name="factory">factory method that returns an instance of the data contract type</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, QuestionnaireQuestionGroupDataContract> factory)
		{
			// Assigning through the indexer replaces a factory already registered under the same
			// name instead of throwing, so the last registration wins.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Because this registry is static, it is shared by every caller of this class in the
		/// process. It uses the default string comparer, so name matching is case-sensitive.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, QuestionnaireQuestionGroupDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, QuestionnaireQuestionGroupDataContract>>();

		#endregion

		#region Overrides

		/// <summary>
		/// Serializes the data contract's public properties to a string.
		/// </summary>
		/// <returns>The string representation of this data contract.</returns>
		public override string ToString()
		{
			// Members that were never set print as "<not set>". A string member that was set to
			// null prints as empty quotes, because string.Format renders null as empty. Questions
			// prints the list's type name rather than its elements, because List does not override
			// ToString.
			return string.Format("[QuestionnaireQuestionGroupDataContract: Id='{0}', Name='{1}', Sequence='{2}', " +
				"IsTemplate='{3}', IsOptional='{4}', Note='{5}', Version='{6}', Questions='{7}']", new object[]{(_IdHasValue ? Convert.ToString(_Id) : "<not set>")
				,(_NameHasValue ? Convert.ToString(_Name) : "<not set>")
				,(_SequenceHasValue ? Convert.ToString(_Sequence) : "<not set>")
				,(_IsTemplateHasValue ? Convert.ToString(_IsTemplate) : "<not set>")
				,(_IsOptionalHasValue ? Convert.ToString(_IsOptional) : "<not set>")
				,(_NoteHasValue ? Convert.ToString(_Note) : "<not set>")
				,(_VersionHasValue ? Convert.ToString(_Version) : "<not set>")
				,(_QuestionsHasValue ? Convert.ToString(_Questions) : "<not set>")});
		}

		#endregion
	}
}
