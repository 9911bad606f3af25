using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.QualityManagement
{
	/// <summary>Represents a dynamic instance of the 'SurveySearchData' data contract.</summary>
	public class SurveySearchDataDataContract
		: DataContractBase
	{
		#region Constants/Fields

		/// <summary>
		/// These names are shared between the reading constructor and AddMembers; changing one
		/// changes the JSON that is read and written.
		/// </summary>
		private const string _SurveyFormIdPropertyName = "surveyFormId";
		private const string _SurveyIdPropertyName = "surveyId";
		private const string _ScorePctPropertyName = "scorePct";
		private const string _RankPropertyName = "rank";

		/// <summary>
		/// Each field has a HasValue flag, so an absent member can be told apart from one that was
		/// set to null.
		/// </summary>
		private string _SurveyFormId;
		private bool _SurveyFormIdHasValue;
		
		

		private string _SurveyId;
		private bool _SurveyIdHasValue;
		
		

		/// <summary>
		/// Here 'scorePct' is nullable, unlike the non-nullable score in the scorecard contract, so
		/// the survey score may be null even when present.
		/// </summary>
		private double? _ScorePct;
		private bool _ScorePctHasValue;
		
		

		private string _Rank;
		private bool _RankHasValue;
		
		
		#endregion

		#region Constructors

		/// <summary>Initializes a new instance of the <see cref="SurveySearchDataDataContract"/> data contract.</summary>
		public SurveySearchDataDataContract() { }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="SurveySearchDataDataContract"/> data contract
		/// from the specified <see cref="IDictionary&lt;String, Object&gt;"/> containing the JSON.
		/// </summary>
		/// <param name="json">The deserialized JSON to use.</param>
		protected SurveySearchDataDataContract(IDictionary<string, object> json)
			: base(json)
		{
			// The two identifiers use Required and the score and rank use Optional; AddMembers
			// uses the same pairing.
			json.SetValue(_SurveyFormIdPropertyName, v => this.SurveyFormId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "SurveySearchDataDataContract");
			json.SetValue(_SurveyIdPropertyName, v => this.SurveyId = v, JsonConverters.ToString, JsonBuilderOptions.Required, "SurveySearchDataDataContract");
			json.SetValue(_ScorePctPropertyName, v => this.ScorePct = v, JsonConverters.ToNullableDouble, JsonBuilderOptions.Optional, "SurveySearchDataDataContract");
			json.SetValue(_RankPropertyName, v => this.Rank = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "SurveySearchDataDataContract");
		}
		#endregion

		#region Properties

		
		/// <summary>Gets or sets the 'surveyFormId'.</summary>
		public string SurveyFormId 
		{
			get { return this._SurveyFormId; }
			// Assigning through the setter, including null, marks the member as set.
			set { this._SurveyFormId = value; this._SurveyFormIdHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'surveyFormId' has a value.</summary>
		public bool SurveyFormIdHasValue { get { return this._SurveyFormIdHasValue; } }
		

		/// <summary>Gets or sets the 'surveyId'.</summary>
		public string SurveyId 
		{
			get { return this._SurveyId; }
			set { this._SurveyId = value; this._SurveyIdHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'surveyId' has a value.</summary>
		public bool SurveyIdHasValue { get { return this._SurveyIdHasValue; } }
		

		/// <summary>Gets or sets the 'scorePct'.</summary>
		public Double? ScorePct 
		{
			get { return this._ScorePct; }
			set { this._ScorePct = value; this._ScorePctHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'scorePct' has a value.</summary>
		public bool ScorePctHasValue { get { return this._ScorePctHasValue; } }
		

		/// <summary>Gets or sets the 'rank'.</summary>
		public string Rank 
		{
			get { return this._Rank; }
			set { this._Rank = value; this._RankHasValue = true; }
		}

		/// <summary>Gets the value indicating whether or not 'rank' has a value.</summary>
		public bool RankHasValue { get { return this._RankHasValue; } }
		
		#endregion

		#region Methods

		/// <summary>Adds the members of the <see cref="SurveySearchDataDataContract"/> to JSON using the specified <see cref="JsonBuilder"/>.</summary>
		/// <param name="builder">The builder to use.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are written before this type's members.
			base.AddMembers(builder);
			builder.AddMember<string>(_SurveyFormIdPropertyName, this._SurveyFormId, this._SurveyFormIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
			builder.AddMember<string>(_SurveyIdPropertyName, this._SurveyId, this._SurveyIdHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
			builder.AddMember<Double?>(_ScorePctPropertyName, this._ScorePct, this._ScorePctHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDouble);
			builder.AddMember<string>(_RankPropertyName, this._Rank, this._RankHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
		}

		/// <summary>Creates a new instance of a 'SurveySearchDataDataContract' from the specified JSON.</summary>
		/// <param name="json">The JSON to use.</param>
		/// <returns>A <see cref="SurveySearchDataDataContract"/> based on the JSON.</returns>
		public static new SurveySearchDataDataContract CreateFromJson(string json) { return ConvertFromJson(JsonParser.ParseObject(json)); }
		
		/// <summary>Creates a new instance of a 'SurveySearchDataDataContract' from the specified
		/// deserialized JSON.</summary>
		/// <param name="json">The JSON to use.</param>
		/// <returns>A <see cref="SurveySearchDataDataContract"/> based on the JSON.</returns>
		public static new SurveySearchDataDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName;
			Func<IDictionary<string, object>, SurveySearchDataDataContract> ctor = null;
			// A type name present and registered picks the subtype factory; otherwise this type is
			// built from the same dictionary.
			var typeNameFound = (typeName = json.GetTypeNameOrNull()) != null;
			var ctorFound = typeNameFound && _SubtypeFactories.TryGetValue(typeName, out ctor);
			return ctorFound
				? ctor(json)
				: new SurveySearchDataDataContract(json); 
		}
		
		/// <summary>
		/// The factory registry is static and unsynchronized, and is shared across all instances of
		/// this type.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, SurveySearchDataDataContract>> _SubtypeFactories
			= new Dictionary<string, Func<IDictionary<string, object>, SurveySearchDataDataContract>>();

		/// <summary>Registers a known subtype for polymorphic deserialization.</summary>
		/// <param name="typeName">The name of the type.</param>
		/// <param name="factory">The factory method used to deserialize the known subtype.</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SurveySearchDataDataContract> factory)
		{
			// Registering the same name twice keeps only the later factory.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>Returns a string that represents the <see ref="SurveySearchDataDataContract"/>.</summary>
		/// <returns>A <see cref="String"/> containing the data fields of the <see ref="SurveySearchDataDataContract"/>.</returns>
		public override string ToString() {
			// Unset members print as '<not set>', while a set null prints as an empty string
			// through Convert.ToString.
			return string.Format("[SurveySearchDataDataContract: SurveyFormId='{0}', SurveyId='{1}', ScorePct='{2}', Rank='{3}']", _SurveyFormIdHasValue ? Convert.ToString(_SurveyFormId) : "<not set>", _SurveyIdHasValue ? Convert.ToString(_SurveyId) : "<not set>", _ScorePctHasValue ? Convert.ToString(_ScorePct) : "<not set>", _RankHasValue ? Convert.ToString(_Rank) : "<not set>");
		}

		#endregion
	}
}
