namespace PELMEDEX.ICWS.QualityManagement
{
	using PELMEDEX.WebServices.Core;
	using global::System;
	using global::System.Collections.Generic;

	/// <summary>
	/// Configuration and default score values for a multiple-choice Question.
	/// </summary>
	public class QuestionnaireQuestionChoiceDataContract : DataContractBase
	{
		#region Construction
		/// <summary>
		/// Leaves every HasValue flag false, so serialization writes no members until properties
		/// are assigned.
		/// </summary>
		public QuestionnaireQuestionChoiceDataContract()
		{
		}

		/// <summary>
		/// Each property is filled through its setter, so a field present in the JSON marks its
		/// HasValue flag; a missing field leaves the flag false and the default value in place.
		/// </summary>
		protected QuestionnaireQuestionChoiceDataContract(IDictionary<string, object> json)
			 : base(json)
		{
			// ChoiceText, Score, Sequence and Version reject null, while HelpText accepts null so
			// a choice can carry no help text.
			json.SetValue(_ChoiceTextPropertyName, (v) => { ChoiceText = v; }, JsonConverters.ToString, JsonBuilderOptions.RejectNull, "QuestionnaireQuestionChoiceDataContract");
			json.SetValue(_HelpTextPropertyName, (v) => { HelpText = v; }, JsonConverters.ToString, JsonBuilderOptions.AcceptNull, "QuestionnaireQuestionChoiceDataContract");
			json.SetValue(_ScorePropertyName, (v) => { Score = v; }, JsonConverters.ToDouble, JsonBuilderOptions.RejectNull, "QuestionnaireQuestionChoiceDataContract");
			json.SetValue(_SequencePropertyName, (v) => { Sequence = v; }, JsonConverters.ToInt32, JsonBuilderOptions.RejectNull, "QuestionnaireQuestionChoiceDataContract");
			json.SetValue(_VersionPropertyName, (v) => { Version = v; }, JsonConverters.ToInt32, JsonBuilderOptions.RejectNull, "QuestionnaireQuestionChoiceDataContract");
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Text of a multiple-choice Question, '&lt;none&gt;' for None
		/// </summary>
		public string ChoiceText
		{
			get { return _ChoiceText; }
			set { _ChoiceText = value; _ChoiceTextHasValue = true; }
		}
		private const string _ChoiceTextPropertyName = "choiceText";
		private string _ChoiceText;
		private bool _ChoiceTextHasValue;

		public bool ChoiceTextHasValue
		{
			get { return _ChoiceTextHasValue; }
		}

		/// <summary>
		/// Optional help text that is displayed when hovering over the choice. Set to null if not used.;
		///  null is allowed
		/// </summary>
		public string HelpText
		{
			get { return _HelpText; }
			set { _HelpText = value; _HelpTextHasValue = true; }
		}
		private const string _HelpTextPropertyName = "helpText";
		private string _HelpText;
		private bool _HelpTextHasValue;

		public bool HelpTextHasValue
		{
			get { return _HelpTextHasValue; }
		}

		/// <summary>
		/// Numeric value of the choice
		/// </summary>
		public double Score
		{
			get { return _Score; }
			set { _Score = value; _ScoreHasValue = true; }
		}
		private const string _ScorePropertyName = "score";
		private double _Score;
		private bool _ScoreHasValue;

		public bool ScoreHasValue
		{
			get { return _ScoreHasValue; }
		}

		/// <summary>
		/// Positioning or order of the choice
		/// </summary>
		public int Sequence
		{
			get { return _Sequence; }
			set { _Sequence = value; _SequenceHasValue = true; }
		}
		private const string _SequencePropertyName = "sequence";
		private int _Sequence;
		private bool _SequenceHasValue;

		public bool SequenceHasValue
		{
			get { return _SequenceHasValue; }
		}

		/// <summary>
		/// The Configuration Version of this question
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

		#endregion
		#region Protected Methods
		/// <summary>
		/// Base members are written first; each field is then written only when its HasValue flag
		/// is set, so a default 0 score is omitted unless Score was assigned.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ChoiceTextPropertyName, _ChoiceText, _ChoiceTextHasValue, JsonBuilderOptions.RejectNull, JsonBuilder.SerializeString);
			// AcceptNull here matches the reading side, so a HelpText explicitly set to null
			// round-trips as a JSON null rather than being dropped.
			builder.AddMember(_HelpTextPropertyName, _HelpText, _HelpTextHasValue, JsonBuilderOptions.AcceptNull, JsonBuilder.SerializeString);
			builder.AddMember(_ScorePropertyName, _Score, _ScoreHasValue, JsonBuilderOptions.RejectNull, JsonBuilder.SerializeDouble);
			builder.AddMember(_SequencePropertyName, _Sequence, _SequenceHasValue, JsonBuilderOptions.RejectNull, JsonBuilder.SerializeInt);
			builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.RejectNull, JsonBuilder.SerializeInt);
		}
		#endregion
		#region Named Constructors

		public static QuestionnaireQuestionChoiceDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A type name found in the JSON selects a registered factory; an unknown or absent name
		/// falls back to constructing the base contract.
		/// </summary>
		public static QuestionnaireQuestionChoiceDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, QuestionnaireQuestionChoiceDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new QuestionnaireQuestionChoiceDataContract(json);
		}

		/// <summary>
		/// Associate a particular type name with a factory method that creates an instance of data contract.
		/// </summary>
		/// <param name="typeName">full name of the type</param>
		/// <param name="factory">factory method that returns an instance of the data contract type</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, QuestionnaireQuestionChoiceDataContract> factory)
		{
			// Registering the same type name again replaces the earlier factory rather than
			// failing.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Shared by all instances and a plain Dictionary, so registrations should finish before
		/// concurrent parsing starts.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, QuestionnaireQuestionChoiceDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, QuestionnaireQuestionChoiceDataContract>>();

		#endregion

		#region Overrides

		/// <summary>
		/// Serializes the data contract's public properties to a string.
		/// </summary>
		/// <returns>The string representation of this data contract.</returns>
		public override string ToString()
		{
			// Unset fields print as "<not set>" so they can be told apart from a set value that
			// happens to equal the default.
			return string.Format("[QuestionnaireQuestionChoiceDataContract: ChoiceText='{0}', HelpText='{1}', Score='{2}', " +
				"Sequence='{3}', Version='{4}']", new object[]{(_ChoiceTextHasValue ? Convert.ToString(_ChoiceText) : "<not set>")
				,(_HelpTextHasValue ? Convert.ToString(_HelpText) : "<not set>")
				,(_ScoreHasValue ? Convert.ToString(_Score) : "<not set>")
				,(_SequenceHasValue ? Convert.ToString(_Sequence) : "<not set>")
				,(_VersionHasValue ? Convert.ToString(_Version) : "<not set>")});
		}

		#endregion
	}
}
