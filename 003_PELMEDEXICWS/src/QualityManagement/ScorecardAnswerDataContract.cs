/*
 * Maps one scorecard answer to and from a JSON object. Each of its eight values is stored with a
 * flag that records whether it was ever assigned. The protected constructor reads the values from
 * a parsed dictionary through the setters, so the flags are raised as it reads. AddMembers writes
 * each value back under the same key with its flag and options. CreateFromJson and ConvertFromJson
 * are the public entry points for reading, and a type name found in the JSON can send construction
 * to a factory registered through RegisterSubtype.
 */
#pragma warning disable 162
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.QualityManagement
{
	public class ScorecardAnswerDataContract : DataContractBase
	{
		/// <summary>
		/// The constructor and AddMembers both use these keys, so changing one string changes both
		/// the key that is read and the key that is written.
		/// </summary>
		private const string _IdPropertyName = "id";
		private const string _QuestionIdPropertyName = "questionId";
		private const string _ChoiceSequencePropertyName = "choiceSequence";
		private const string _ScorePropertyName = "score";
		private const string _RawAnswerPropertyName = "rawAnswer";
		private const string _CommentsPropertyName = "comments";
		private const string _IsMarkedNAPropertyName = "isMarkedNA";
		private const string _VersionPropertyName = "version";

		/// <summary>
		/// Each value field is paired with a HasValue flag that only its setter raises. This is
		/// what separates "never assigned" from "assigned the default", for example ChoiceSequence
		/// 0 with the flag false versus 0 with the flag true.
		/// </summary>
		private string _Id;
		
		private bool _IdHasValue;
		private string _QuestionId;
		
		private bool _QuestionIdHasValue;
		private int _ChoiceSequence;
		
		private bool _ChoiceSequenceHasValue;
		/// <summary>
		/// The value is nullable, so assigning null still raises _ScoreHasValue. In that state the
		/// value is null but the flag reports it as set.
		/// </summary>
		private double? _Score;
		
		private bool _ScoreHasValue;
		private string _RawAnswer;
		
		private bool _RawAnswerHasValue;
		private string _Comments;
		
		private bool _CommentsHasValue;
		private bool _IsMarkedNA;
		
		private bool _IsMarkedNAHasValue;
		private int _Version;
		
		private bool _VersionHasValue;
		


		/// <summary>
		/// The setter raises the flag for any value, including null. Once raised, a flag cannot be
		/// cleared through the public members.
		/// </summary>
		public string Id
		{ 
			get { return _Id; }
			set
			{ 
				_Id = value; 
				_IdHasValue = true;
			}
		}

		public bool IdHasValue
		{
			get { return _IdHasValue; }
		}

		
		public string QuestionId
		{ 
			get { return _QuestionId; }
			set
			{ 
				_QuestionId = value; 
				_QuestionIdHasValue = true;
			}
		}

		public bool QuestionIdHasValue
		{
			get { return _QuestionIdHasValue; }
		}

		
		public int ChoiceSequence
		{ 
			get { return _ChoiceSequence; }
			set
			{ 
				_ChoiceSequence = value; 
				_ChoiceSequenceHasValue = true;
			}
		}

		public bool ChoiceSequenceHasValue
		{
			get { return _ChoiceSequenceHasValue; }
		}

		
		public double? Score
		{ 
			get { return _Score; }
			set
			{ 
				_Score = value; 
				_ScoreHasValue = true;
			}
		}

		public bool ScoreHasValue
		{
			get { return _ScoreHasValue; }
		}

		
		public string RawAnswer
		{ 
			get { return _RawAnswer; }
			set
			{ 
				_RawAnswer = value; 
				_RawAnswerHasValue = true;
			}
		}

		public bool RawAnswerHasValue
		{
			get { return _RawAnswerHasValue; }
		}

		
		public string Comments
		{ 
			get { return _Comments; }
			set
			{ 
				_Comments = value; 
				_CommentsHasValue = true;
			}
		}

		public bool CommentsHasValue
		{
			get { return _CommentsHasValue; }
		}

		
		public bool IsMarkedNA
		{ 
			get { return _IsMarkedNA; }
			set
			{ 
				_IsMarkedNA = value; 
				_IsMarkedNAHasValue = true;
			}
		}

		public bool IsMarkedNAHasValue
		{
			get { return _IsMarkedNAHasValue; }
		}

		
		public int Version
		{ 
			get { return _Version; }
			set
			{ 
				_Version = value; 
				_VersionHasValue = true;
			}
		}

		public bool VersionHasValue
		{
			get { return _VersionHasValue; }
		}

	
		/// <summary>
		/// Leaves every flag false, so until a setter runs, ToString prints "&lt;not set&gt;" for
		/// each of the eight fields.
		/// </summary>
		public ScorecardAnswerDataContract() 
		{
		}

		/// <summary>
		/// The base constructor runs on the same dictionary before any field here is read. Each
		/// SetValue call pairs a key with a setter lambda and a converter, so a value that reaches
		/// the lambda also raises its flag.
		/// </summary>
		protected ScorecardAnswerDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(
				_IdPropertyName,
				v => Id = v, 
				JsonConverters.ToString, 
				JsonBuilderOptions.None, 
				"ScorecardAnswerDataContract");

			json.SetValue(
				_QuestionIdPropertyName,
				v => QuestionId = v, 
				JsonConverters.ToString, 
				JsonBuilderOptions.None, 
				"ScorecardAnswerDataContract");

			json.SetValue(
				_ChoiceSequencePropertyName,
				v => ChoiceSequence = v, 
				JsonConverters.ToInt32, 
				JsonBuilderOptions.None, 
				"ScorecardAnswerDataContract");

			// OmitIfValueIsNull is passed only for score, rawAnswer and comments. The other five
			// keys use None, and AddMembers repeats this same choice for each key.
			json.SetValue(
				_ScorePropertyName,
				v => Score = v, 
				JsonConverters.ToNullableDouble, 
				JsonBuilderOptions.OmitIfValueIsNull, 
				"ScorecardAnswerDataContract");

			json.SetValue(
				_RawAnswerPropertyName,
				v => RawAnswer = v, 
				JsonConverters.ToString, 
				JsonBuilderOptions.OmitIfValueIsNull, 
				"ScorecardAnswerDataContract");

			json.SetValue(
				_CommentsPropertyName,
				v => Comments = v, 
				JsonConverters.ToString, 
				JsonBuilderOptions.OmitIfValueIsNull, 
				"ScorecardAnswerDataContract");

			json.SetValue(
				_IsMarkedNAPropertyName,
				v => IsMarkedNA = v, 
				JsonConverters.ToBoolean, 
				JsonBuilderOptions.None, 
				"ScorecardAnswerDataContract");

			json.SetValue(
				_VersionPropertyName,
				v => Version = v, 
				JsonConverters.ToInt32, 
				JsonBuilderOptions.None, 
				"ScorecardAnswerDataContract");

		}

		/// <summary>
		/// The base members are added first, then the eight keys in the same order and with the
		/// same options the constructor uses. Each call receives the flag together with the raw
		/// field.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder) 
		{
			base.AddMembers(builder);

			builder.AddMember(
				_IdPropertyName, 
				_Id, 
				_IdHasValue,
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeString);
			
			builder.AddMember(
				_QuestionIdPropertyName, 
				_QuestionId, 
				_QuestionIdHasValue,
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeString);
			
			builder.AddMember(
				_ChoiceSequencePropertyName, 
				_ChoiceSequence, 
				_ChoiceSequenceHasValue,
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeInt);
			
			builder.AddMember(
				_ScorePropertyName, 
				_Score, 
				_ScoreHasValue,
				JsonBuilderOptions.OmitIfValueIsNull, 
				JsonBuilder.SerializeDouble);
			
			builder.AddMember(
				_RawAnswerPropertyName, 
				_RawAnswer, 
				_RawAnswerHasValue,
				JsonBuilderOptions.OmitIfValueIsNull, 
				JsonBuilder.SerializeString);
			
			builder.AddMember(
				_CommentsPropertyName, 
				_Comments, 
				_CommentsHasValue,
				JsonBuilderOptions.OmitIfValueIsNull, 
				JsonBuilder.SerializeString);
			
			builder.AddMember(
				_IsMarkedNAPropertyName, 
				_IsMarkedNA, 
				_IsMarkedNAHasValue,
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeBoolean);
			
			builder.AddMember(
				_VersionPropertyName, 
				_Version, 
				_VersionHasValue,
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeInt);
			
		}

		/// <summary>
		/// Parses the text into a dictionary and passes it to ConvertFromJson, so both entry points
		/// share the same subtype dispatch.
		/// </summary>
		public static ScorecardAnswerDataContract CreateFromJson(string json) { return ConvertFromJson(JsonParser.ParseObject(json)); }
		/// <summary>
		/// If the dictionary names a type that is registered, that factory builds the result. A
		/// null name, or one with no entry, falls back to this class, so an unregistered name "X"
		/// yields a plain ScorecardAnswerDataContract.
		/// </summary>
		public static ScorecardAnswerDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, ScorecardAnswerDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			
			return new ScorecardAnswerDataContract(json);
		}

		/// <summary>
		/// This registry is static and belongs to this class only. It starts empty, so until
		/// RegisterSubtype is called, every conversion builds the base type.
		/// </summary>
		static readonly Dictionary<string, Func<IDictionary<string, object>, ScorecardAnswerDataContract>> _SubtypeFactories 
			= new Dictionary<string, Func<IDictionary<string, object>, ScorecardAnswerDataContract>>();


		
		/// <summary>
		/// The indexer assignment replaces any factory already registered under the same name. A
		/// null name throws ArgumentNullException from Dictionary.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ScorecardAnswerDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// A field whose flag is set but whose value is null prints as empty text, because
		/// Convert.ToString returns an empty string for a null object. For example, after Score =
		/// null the output shows Score='' rather than "&lt;not set&gt;".
		/// </summary>
		public override string ToString() { return string.Format("[ScorecardAnswerDataContract: Id='{0}', QuestionId='{1}', ChoiceSequence='{2}', Score='{3}', RawAnswer='{4}', Comments='{5}', IsMarkedNA='{6}', Version='{7}']", _IdHasValue ? Convert.ToString(_Id) : "<not set>", _QuestionIdHasValue ? Convert.ToString(_QuestionId) : "<not set>", _ChoiceSequenceHasValue ? Convert.ToString(_ChoiceSequence) : "<not set>", _ScoreHasValue ? Convert.ToString(_Score) : "<not set>", _RawAnswerHasValue ? Convert.ToString(_RawAnswer) : "<not set>", _CommentsHasValue ? Convert.ToString(_Comments) : "<not set>", _IsMarkedNAHasValue ? Convert.ToString(_IsMarkedNA) : "<not set>", _VersionHasValue ? Convert.ToString(_Version) : "<not set>"); }
}
}
