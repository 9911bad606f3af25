/*
 * Maps a question group's score results to and from a JSON object. There are six values: the group
 * id, four doubles and a rank string. Each value has an assigned-or-not flag that is raised by its
 * setter. The protected constructor fills the fields from a parsed dictionary through the setters,
 * and AddMembers writes each field back under the same key together with its flag. ConvertFromJson
 * hands construction to a factory registered for the type name found in the JSON, and otherwise
 * builds this class.
 */
#pragma warning disable 162
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.QualityManagement
{
	public class ScorecardGroupScoreDataContract : DataContractBase
	{
		/// <summary>
		/// These keys are shared by the constructor and AddMembers. The "score" key has the same
		/// text as the one in the answer contract, but here it holds a plain double.
		/// </summary>
		private const string _QuestionGroupIdPropertyName = "questionGroupId";
		private const string _ScorePropertyName = "score";
		private const string _ScorePctPropertyName = "scorePct";
		private const string _ScoreMinPropertyName = "scoreMin";
		private const string _ScoreMaxPropertyName = "scoreMax";
		private const string _RankPropertyName = "rank";

		private string _QuestionGroupId;
		
		private bool _QuestionGroupIdHasValue;
		/// <summary>
		/// None of the four doubles is nullable, so an unassigned field reads 0.0. Only its flag
		/// shows whether 0.0 was actually assigned.
		/// </summary>
		private double _Score;
		
		private bool _ScoreHasValue;
		private double _ScorePct;
		
		private bool _ScorePctHasValue;
		private double _ScoreMin;
		
		private bool _ScoreMinHasValue;
		private double _ScoreMax;
		
		private bool _ScoreMaxHasValue;
		/// <summary>
		/// Rank is kept as text, and the code does no numeric parsing or range check on it.
		/// </summary>
		private string _Rank;
		
		private bool _RankHasValue;
		

		public string QuestionGroupId
		{ 
			get { return _QuestionGroupId; }
			set
			{ 
				_QuestionGroupId = value; 
				_QuestionGroupIdHasValue = true;
			}
		}

		public bool QuestionGroupIdHasValue
		{
			get { return _QuestionGroupIdHasValue; }
		}

		
		public double Score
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

		
		public double ScorePct
		{ 
			get { return _ScorePct; }
			set
			{ 
				_ScorePct = value; 
				_ScorePctHasValue = true;
			}
		}

		public bool ScorePctHasValue
		{
			get { return _ScorePctHasValue; }
		}

		
		public double ScoreMin
		{ 
			get { return _ScoreMin; }
			set
			{ 
				_ScoreMin = value; 
				_ScoreMinHasValue = true;
			}
		}

		public bool ScoreMinHasValue
		{
			get { return _ScoreMinHasValue; }
		}

		
		public double ScoreMax
		{ 
			get { return _ScoreMax; }
			set
			{ 
				_ScoreMax = value; 
				_ScoreMaxHasValue = true;
			}
		}

		public bool ScoreMaxHasValue
		{
			get { return _ScoreMaxHasValue; }
		}

		
		public string Rank
		{ 
			get { return _Rank; }
			set
			{ 
				_Rank = value; 
				_RankHasValue = true;
			}
		}

		public bool RankHasValue
		{
			get { return _RankHasValue; }
		}

	
		/// <summary>
		/// Every flag starts false, so ToString reports all six fields as "&lt;not set&gt;" until
		/// their setters run.
		/// </summary>
		public ScorecardGroupScoreDataContract() 
		{
		}

		/// <summary>
		/// The base constructor reads first. All six keys here use JsonBuilderOptions.None, unlike
		/// the three nullable answer fields that use OmitIfValueIsNull.
		/// </summary>
		protected ScorecardGroupScoreDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(
				_QuestionGroupIdPropertyName,
				v => QuestionGroupId = v, 
				JsonConverters.ToString, 
				JsonBuilderOptions.None, 
				"ScorecardGroupScoreDataContract");

			json.SetValue(
				_ScorePropertyName,
				v => Score = v, 
				JsonConverters.ToDouble, 
				JsonBuilderOptions.None, 
				"ScorecardGroupScoreDataContract");

			json.SetValue(
				_ScorePctPropertyName,
				v => ScorePct = v, 
				JsonConverters.ToDouble, 
				JsonBuilderOptions.None, 
				"ScorecardGroupScoreDataContract");

			json.SetValue(
				_ScoreMinPropertyName,
				v => ScoreMin = v, 
				JsonConverters.ToDouble, 
				JsonBuilderOptions.None, 
				"ScorecardGroupScoreDataContract");

			json.SetValue(
				_ScoreMaxPropertyName,
				v => ScoreMax = v, 
				JsonConverters.ToDouble, 
				JsonBuilderOptions.None, 
				"ScorecardGroupScoreDataContract");

			json.SetValue(
				_RankPropertyName,
				v => Rank = v, 
				JsonConverters.ToString, 
				JsonBuilderOptions.None, 
				"ScorecardGroupScoreDataContract");

		}

		/// <summary>
		/// The base members come first, then the six keys in constructor order, each with the same
		/// None option and its own flag.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder) 
		{
			base.AddMembers(builder);

			builder.AddMember(
				_QuestionGroupIdPropertyName, 
				_QuestionGroupId, 
				_QuestionGroupIdHasValue,
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeString);
			
			builder.AddMember(
				_ScorePropertyName, 
				_Score, 
				_ScoreHasValue,
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeDouble);
			
			builder.AddMember(
				_ScorePctPropertyName, 
				_ScorePct, 
				_ScorePctHasValue,
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeDouble);
			
			builder.AddMember(
				_ScoreMinPropertyName, 
				_ScoreMin, 
				_ScoreMinHasValue,
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeDouble);
			
			builder.AddMember(
				_ScoreMaxPropertyName, 
				_ScoreMax, 
				_ScoreMaxHasValue,
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeDouble);
			
			builder.AddMember(
				_RankPropertyName, 
				_Rank, 
				_RankHasValue,
				JsonBuilderOptions.None, 
				JsonBuilder.SerializeString);
			
		}

		/// <summary>
		/// Parses the text into a dictionary and passes it to ConvertFromJson.
		/// </summary>
		public static ScorecardGroupScoreDataContract CreateFromJson(string json) { return ConvertFromJson(JsonParser.ParseObject(json)); }
		/// <summary>
		/// Without a type name, or with a name not in this class's registry, the result is a plain
		/// ScorecardGroupScoreDataContract.
		/// </summary>
		public static ScorecardGroupScoreDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, ScorecardGroupScoreDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			
			return new ScorecardGroupScoreDataContract(json);
		}

		/// <summary>
		/// This registry is separate from the one in the answer contract, so a factory registered
		/// there is never consulted here.
		/// </summary>
		static readonly Dictionary<string, Func<IDictionary<string, object>, ScorecardGroupScoreDataContract>> _SubtypeFactories 
			= new Dictionary<string, Func<IDictionary<string, object>, ScorecardGroupScoreDataContract>>();


		
		/// <summary>
		/// Registering the same name twice keeps only the later factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ScorecardGroupScoreDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Doubles are formatted with Convert.ToString, which follows the current culture. For
		/// example, a ScorePct of 87.5 prints as 87.5 or 87,5 depending on that culture, and an
		/// unset value prints as "&lt;not set&gt;".
		/// </summary>
		public override string ToString() { return string.Format("[ScorecardGroupScoreDataContract: QuestionGroupId='{0}', Score='{1}', ScorePct='{2}', ScoreMin='{3}', ScoreMax='{4}', Rank='{5}']", _QuestionGroupIdHasValue ? Convert.ToString(_QuestionGroupId) : "<not set>", _ScoreHasValue ? Convert.ToString(_Score) : "<not set>", _ScorePctHasValue ? Convert.ToString(_ScorePct) : "<not set>", _ScoreMinHasValue ? Convert.ToString(_ScoreMin) : "<not set>", _ScoreMaxHasValue ? Convert.ToString(_ScoreMax) : "<not set>", _RankHasValue ? Convert.ToString(_Rank) : "<not set>"); }
}
}
