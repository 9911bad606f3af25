using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.QualityManagement
{
	/// <summary>Represents a dynamic instance of the 'ScorecardSearchData' data contract.</summary>
	public class ScorecardSearchDataDataContract
		: DataContractBase
	{
		#region Constants/Fields

		/// <summary>
		/// Each constant is the exact JSON member name used both when reading in the constructor
		/// and when writing in AddMembers, so renaming one changes the wire format in both
		/// directions.
		/// </summary>
		private const string _ScorecardIdPropertyName = "scorecardId";
		private const string _QuestionnaireIdPropertyName = "questionnaireId";
		private const string _ScoredUserPropertyName = "scoredUser";
		private const string _ScoringUserPropertyName = "scoringUser";
		private const string _IsFailedPropertyName = "isFailed";
		private const string _ScoringTimePropertyName = "scoringTime";
		private const string _ScoringStatePropertyName = "scoringState";
		private const string _RankPropertyName = "rank";
		private const string _ScorePctPropertyName = "scorePct";
		private const string _SignoffStatePropertyName = "signoffState";
		private const string _CalibrationPropertyName = "calibration";
		private const string _AvgWorkgroupScorePctPropertyName = "avgWorkgroupScorePct";
		private const string _AvgWorkgroupRankPropertyName = "avgWorkgroupRank";

		/// <summary>
		/// Every value field is paired with a HasValue flag so that "never set" can be told apart
		/// from a value that equals the type's default, such as null, false or zero.
		/// </summary>
		private string _ScorecardId;
		private bool _ScorecardIdHasValue;
		
		

		private string _QuestionnaireId;
		private bool _QuestionnaireIdHasValue;
		
		

		private string _ScoredUser;
		private bool _ScoredUserHasValue;
		
		

		private string _ScoringUser;
		private bool _ScoringUserHasValue;
		
		

		/// <summary>
		/// The nullable type lets a present but null 'isFailed' be held separately from an absent
		/// one, which the paired flag records.
		/// </summary>
		private bool? _IsFailed;
		private bool _IsFailedHasValue;
		
		

		/// <summary>
		/// A DateTime can't be null, so the paired flag is the only sign that 'scoringTime' was
		/// never read or assigned.
		/// </summary>
		private DateTime _ScoringTime;
		private bool _ScoringTimeHasValue;
		
		

		private ScorecardScoringStateDataContract _ScoringState;
		private bool _ScoringStateHasValue;
		
		

		private string _Rank;
		private bool _RankHasValue;
		
		

		private double _ScorePct;
		private bool _ScorePctHasValue;
		
		

		private ScorecardSignoffStateDataContract _SignoffState;
		private bool _SignoffStateHasValue;
		
		

		private ScorecardCalibrationDataContract _Calibration;
		private bool _CalibrationHasValue;
		
		

		private Double? _AvgWorkgroupScorePct;
		private bool _AvgWorkgroupScorePctHasValue;
		
		

		private string _AvgWorkgroupRank;
		private bool _AvgWorkgroupRankHasValue;
		
		
		#endregion

		#region Constructors

		/// <summary>Initializes a new instance of the <see cref="ScorecardSearchDataDataContract"/> data contract.</summary>
		public ScorecardSearchDataDataContract() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ScorecardSearchDataDataContract"/> data contract
		/// from the specified <see cref="IDictionary&lt;String, Object&gt;"/> containing the JSON.
		/// </summary>
		/// <param name="json">The deserialized JSON to use.</param>
		protected ScorecardSearchDataDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// Each SetValue call goes through the property setter, so the matching HasValue flag
			// is raised for every member the call assigns.
			json.SetValue(_ScorecardIdPropertyName, v => this.ScorecardId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "ScorecardSearchDataDataContract");
			json.SetValue(_QuestionnaireIdPropertyName, v => this.QuestionnaireId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "ScorecardSearchDataDataContract");
			// Optional appears only on members held as reference or nullable types, while Required
			// is used for identifiers, the time, the enums and the score; reading and writing use
			// the same option for each member.
			json.SetValue(_ScoredUserPropertyName, v => this.ScoredUser = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ScorecardSearchDataDataContract");
			json.SetValue(_ScoringUserPropertyName, v => this.ScoringUser = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ScorecardSearchDataDataContract");
			json.SetValue(_IsFailedPropertyName, v => this.IsFailed = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "ScorecardSearchDataDataContract");
			json.SetValue(_ScoringTimePropertyName, v => this.ScoringTime = v, JsonConverters.ToDateTime, JsonBuilderOptions.Required, "ScorecardSearchDataDataContract");
			// The enum members are read through converters in JsonSerializedEnumConverters rather
			// than the general JsonConverters.
			json.SetValue(_ScoringStatePropertyName, v => this.ScoringState = v, JsonSerializedEnumConverters.ToScorecardScoringStateDataContract, JsonBuilderOptions.Required, "ScorecardSearchDataDataContract");
			json.SetValue(_RankPropertyName, v => this.Rank = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ScorecardSearchDataDataContract");
			json.SetValue(_ScorePctPropertyName, v => this.ScorePct = v, JsonConverters.ToDouble, JsonBuilderOptions.Required, "ScorecardSearchDataDataContract");
			json.SetValue(_SignoffStatePropertyName, v => this.SignoffState = v, JsonSerializedEnumConverters.ToScorecardSignoffStateDataContract, JsonBuilderOptions.Required, "ScorecardSearchDataDataContract");
			json.SetValue(_CalibrationPropertyName, v => this.Calibration = v, JsonSerializedEnumConverters.ToScorecardCalibrationDataContract, JsonBuilderOptions.Required, "ScorecardSearchDataDataContract");
			json.SetValue(_AvgWorkgroupScorePctPropertyName, v => this.AvgWorkgroupScorePct = v, JsonConverters.ToNullableDouble, JsonBuilderOptions.Optional, "ScorecardSearchDataDataContract");
			json.SetValue(_AvgWorkgroupRankPropertyName, v => this.AvgWorkgroupRank = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "ScorecardSearchDataDataContract");
		}
		#endregion

		#region Properties

		
		/// <summary>Gets or sets the 'scorecardId'.</summary>
		public string ScorecardId 
		{
			get { return this._ScorecardId; }
			// The setter always raises the flag, even when assigning null, so a null set by hand
			// is still written out by AddMembers.
			set { this._ScorecardId = value; this._ScorecardIdHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'scorecardId' has a value.</summary>
		public bool ScorecardIdHasValue { get { return this._ScorecardIdHasValue; } }
		

		/// <summary>Gets or sets the 'questionnaireId'.</summary>
		public string QuestionnaireId 
		{
			get { return this._QuestionnaireId; }
			set { this._QuestionnaireId = value; this._QuestionnaireIdHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'questionnaireId' has a value.</summary>
		public bool QuestionnaireIdHasValue { get { return this._QuestionnaireIdHasValue; } }
		

		/// <summary>Gets or sets the 'scoredUser'.</summary>
		public string ScoredUser 
		{
			get { return this._ScoredUser; }
			set { this._ScoredUser = value; this._ScoredUserHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'scoredUser' has a value.</summary>
		public bool ScoredUserHasValue { get { return this._ScoredUserHasValue; } }
		

		/// <summary>Gets or sets the 'scoringUser'.</summary>
		public string ScoringUser 
		{
			get { return this._ScoringUser; }
			set { this._ScoringUser = value; this._ScoringUserHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'scoringUser' has a value.</summary>
		public bool ScoringUserHasValue { get { return this._ScoringUserHasValue; } }
		

		/// <summary>Gets or sets the 'isFailed'.</summary>
		public bool? IsFailed 
		{
			get { return this._IsFailed; }
			set { this._IsFailed = value; this._IsFailedHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'isFailed' has a value.</summary>
		public bool IsFailedHasValue { get { return this._IsFailedHasValue; } }
		

		/// <summary>Gets or sets the 'scoringTime'.</summary>
		public DateTime ScoringTime 
		{
			get { return this._ScoringTime; }
			set { this._ScoringTime = value; this._ScoringTimeHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'scoringTime' has a value.</summary>
		public bool ScoringTimeHasValue { get { return this._ScoringTimeHasValue; } }
		

		/// <summary>Gets or sets the 'scoringState'.</summary>
		public ScorecardScoringStateDataContract ScoringState 
		{
			get { return this._ScoringState; }
			set { this._ScoringState = value; this._ScoringStateHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'scoringState' has a value.</summary>
		public bool ScoringStateHasValue { get { return this._ScoringStateHasValue; } }
		

		/// <summary>Gets or sets the 'rank'.</summary>
		public string Rank 
		{
			get { return this._Rank; }
			set { this._Rank = value; this._RankHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'rank' has a value.</summary>
		public bool RankHasValue { get { return this._RankHasValue; } }
		

		/// <summary>Gets or sets the 'scorePct'.</summary>
		public double ScorePct 
		{
			get { return this._ScorePct; }
			set { this._ScorePct = value; this._ScorePctHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'scorePct' has a value.</summary>
		public bool ScorePctHasValue { get { return this._ScorePctHasValue; } }
		

		/// <summary>Gets or sets the 'signoffState'.</summary>
		public ScorecardSignoffStateDataContract SignoffState 
		{
			get { return this._SignoffState; }
			set { this._SignoffState = value; this._SignoffStateHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'signoffState' has a value.</summary>
		public bool SignoffStateHasValue { get { return this._SignoffStateHasValue; } }
		

		/// <summary>Gets or sets the 'calibration'.</summary>
		public ScorecardCalibrationDataContract Calibration 
		{
			get { return this._Calibration; }
			set { this._Calibration = value; this._CalibrationHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'calibration' has a value.</summary>
		public bool CalibrationHasValue { get { return this._CalibrationHasValue; } }
		

		/// <summary>Gets or sets the 'avgWorkgroupScorePct'.</summary>
		public Double? AvgWorkgroupScorePct 
		{
			get { return this._AvgWorkgroupScorePct; }
			set { this._AvgWorkgroupScorePct = value; this._AvgWorkgroupScorePctHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'avgWorkgroupScorePct' has a value.</summary>
		public bool AvgWorkgroupScorePctHasValue { get { return this._AvgWorkgroupScorePctHasValue; } }
		

		/// <summary>Gets or sets the 'avgWorkgroupRank'.</summary>
		public string AvgWorkgroupRank 
		{
			get { return this._AvgWorkgroupRank; }
			set { this._AvgWorkgroupRank = value; this._AvgWorkgroupRankHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'avgWorkgroupRank' has a value.</summary>
		public bool AvgWorkgroupRankHasValue { get { return this._AvgWorkgroupRankHasValue; } }
		
		#endregion

		#region Methods

		/// <summary>Adds the members of the <see cref="ScorecardSearchDataDataContract"/> to JSON using the specified <see cref="JsonBuilder"/>.</summary>
		/// <param name="builder">The builder to use.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base members are written first, so members from DataContractBase come before
			// this type's members in the output.
			base.AddMembers(builder);
			// The HasValue flag is passed in with each value, so the builder can tell which
			// members were set; the same name, options and order are used as in the constructor.
			builder.AddMember<string>(_ScorecardIdPropertyName, this._ScorecardId, this._ScorecardIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
			builder.AddMember<string>(_QuestionnaireIdPropertyName, this._QuestionnaireId, this._QuestionnaireIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
			builder.AddMember<string>(_ScoredUserPropertyName, this._ScoredUser, this._ScoredUserHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<string>(_ScoringUserPropertyName, this._ScoringUser, this._ScoringUserHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<bool?>(_IsFailedPropertyName, this._IsFailed, this._IsFailedHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
			builder.AddMember<DateTime>(_ScoringTimePropertyName, this._ScoringTime, this._ScoringTimeHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDateTime);
			// Enum members go through a lambda to JsonSerializedEnumConverters.Serialize, because
			// the method picks the overload by the enum's type.
			builder.AddMember<ScorecardScoringStateDataContract>(_ScoringStatePropertyName, this._ScoringState, this._ScoringStateHasValue, JsonBuilderOptions.Required, (v) => JsonSerializedEnumConverters.Serialize(v));
			builder.AddMember<string>(_RankPropertyName, this._Rank, this._RankHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember<double>(_ScorePctPropertyName, this._ScorePct, this._ScorePctHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDouble);
			builder.AddMember<ScorecardSignoffStateDataContract>(_SignoffStatePropertyName, this._SignoffState, this._SignoffStateHasValue, JsonBuilderOptions.Required, (v) => JsonSerializedEnumConverters.Serialize(v));
			builder.AddMember<ScorecardCalibrationDataContract>(_CalibrationPropertyName, this._Calibration, this._CalibrationHasValue, JsonBuilderOptions.Required, (v) => JsonSerializedEnumConverters.Serialize(v));
			builder.AddMember<Double?>(_AvgWorkgroupScorePctPropertyName, this._AvgWorkgroupScorePct, this._AvgWorkgroupScorePctHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDouble);
			builder.AddMember<string>(_AvgWorkgroupRankPropertyName, this._AvgWorkgroupRank, this._AvgWorkgroupRankHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
		}

		/// <summary>Creates a new instance of a 'ScorecardSearchDataDataContract' from the specified JSON.</summary>
		/// <param name="json">The JSON to use.</param>
		/// <returns>A <see cref="ScorecardSearchDataDataContract"/> based on the JSON.</returns>
		public static new ScorecardSearchDataDataContract CreateFromJson(string json) { return ConvertFromJson(JsonParser.ParseObject(json)); }
		
		/// <summary>Creates a new instance of a 'ScorecardSearchDataDataContract' from the specified
		/// deserialized JSON.</summary>
		/// <param name="json">The JSON to use.</param>
		/// <returns>A <see cref="ScorecardSearchDataDataContract"/> based on the JSON.</returns>
		public static new ScorecardSearchDataDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// A type name in the JSON selects a registered subtype factory; with no type name, or
			// a name that was never registered, this base type is built.
			string typeName;
			Func<IDictionary<string, object>, ScorecardSearchDataDataContract> ctor = null;
			var typeNameFound = (typeName = json.GetTypeNameOrNull()) != null;
			// The short-circuit skips the lookup when there is no type name, so TryGetValue is
			// never called with a null key.
			var ctorFound = typeNameFound && _SubtypeFactories.TryGetValue(typeName, out ctor);
			return ctorFound
				? ctor(json)
				: new ScorecardSearchDataDataContract(json); 
		}
		
		/// <summary>
		/// The registry is a plain static Dictionary with no locking, shared by every caller of
		/// ConvertFromJson and RegisterSubtype.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ScorecardSearchDataDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, ScorecardSearchDataDataContract>>();

		/// <summary>Registers a known subtype for polymorphic deserialization.</summary>
		/// <param name="typeName">The name of the type.</param>
		/// <param name="factory">The factory method used to deserialize the known subtype.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ScorecardSearchDataDataContract> factory)
		{
			// The indexer assignment replaces any factory already registered under the same name
			// instead of throwing, so the last registration wins.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>Returns a string that represents the <see ref="ScorecardSearchDataDataContract"/>.</summary>
		/// <returns>A <see cref="String"/> containing the data fields of the <see ref="ScorecardSearchDataDataContract"/>.</returns>
		public override string ToString() {
			// Members whose flag is false print as '<not set>', so an unset member is not mistaken
			// for one set to null or zero.
			return string.Format("[ScorecardSearchDataDataContract: ScorecardId='{0}', QuestionnaireId='{1}', ScoredUser='{2}', ScoringUser='{3}', IsFailed='{4}', ScoringTime='{5}', ScoringState='{6}', Rank='{7}', ScorePct='{8}', SignoffState='{9}', Calibration='{10}', AvgWorkgroupScorePct='{11}', AvgWorkgroupRank='{12}']", _ScorecardIdHasValue ? Convert.ToString(_ScorecardId) : "<not set>", _QuestionnaireIdHasValue ? Convert.ToString(_QuestionnaireId) : "<not set>", _ScoredUserHasValue ? Convert.ToString(_ScoredUser) : "<not set>", _ScoringUserHasValue ? Convert.ToString(_ScoringUser) : "<not set>", _IsFailedHasValue ? Convert.ToString(_IsFailed) : "<not set>", _ScoringTimeHasValue ? Convert.ToString(_ScoringTime) : "<not set>", _ScoringStateHasValue ? Convert.ToString(_ScoringState) : "<not set>", _RankHasValue ? Convert.ToString(_Rank) : "<not set>", _ScorePctHasValue ? Convert.ToString(_ScorePct) : "<not set>", _SignoffStateHasValue ? Convert.ToString(_SignoffState) : "<not set>", _CalibrationHasValue ? Convert.ToString(_Calibration) : "<not set>", _AvgWorkgroupScorePctHasValue ? Convert.ToString(_AvgWorkgroupScorePct) : "<not set>", _AvgWorkgroupRankHasValue ? Convert.ToString(_AvgWorkgroupRank) : "<not set>");
		}

		#endregion
	}
}
