namespace PELMEDEX.ICWS.QualityManagement
{
	using PELMEDEX.WebServices.Core;
	using global::System;
	using global::System.Collections.Generic;

	/// <summary>
	/// Assessments receive a rank based on how well they meet agreed standards.  The Percent value determines which Rank an Assessment will receive.
	/// </summary>
	public class RankDefinitionDataContract : DataContractBase
	{
		#region Construction
		/// <summary>
		/// No flags are set, so an instance built here serializes only base members until
		/// properties are assigned.
		/// </summary>
		public RankDefinitionDataContract()
		{
		}

		/// <summary>
		/// Setters mark HasValue for each field present in the JSON; missing fields keep defaults
		/// with their flags false.
		/// </summary>
		protected RankDefinitionDataContract(IDictionary<string, object> json)
			 : base(json)
		{
			// Id accepts null for rank definitions not yet created; Name, Percent and Version
			// reject null.
			json.SetValue(_IdPropertyName, (v) => { Id = v; }, JsonConverters.ToString, JsonBuilderOptions.AcceptNull, "RankDefinitionDataContract");
			json.SetValue(_NamePropertyName, (v) => { Name = v; }, JsonConverters.ToString, JsonBuilderOptions.RejectNull, "RankDefinitionDataContract");
			json.SetValue(_PercentPropertyName, (v) => { Percent = v; }, JsonConverters.ToDouble, JsonBuilderOptions.RejectNull, "RankDefinitionDataContract");
			json.SetValue(_VersionPropertyName, (v) => { Version = v; }, JsonConverters.ToInt32, JsonBuilderOptions.RejectNull, "RankDefinitionDataContract");
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Unique identifier of the Rank Definition, null for new Rank Definitions
		/// 
		///  null is allowed
		/// </summary>
		public string Id
		{
			get { return _Id; }
			set { _Id = value; _IdHasValue = true; }
		}
		private const string _IdPropertyName = "id";
		private string _Id;
		private bool _IdHasValue;

		public bool IdHasValue
		{
			get { return _IdHasValue; }
		}

		/// <summary>
		/// Name of the Rank Definition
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
		/// Percentage an Assessment must score to receive this Rank
		/// </summary>
		public double Percent
		{
			get { return _Percent; }
			set { _Percent = value; _PercentHasValue = true; }
		}
		private const string _PercentPropertyName = "percent";
		private double _Percent;
		private bool _PercentHasValue;

		public bool PercentHasValue
		{
			get { return _PercentHasValue; }
		}

		/// <summary>
		/// The Configuration Version of this Rank Definition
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
		/// Base members are written first, then each field only when assigned, so an unassigned
		/// Percent of 0 is not sent.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.AcceptNull, JsonBuilder.SerializeString);
			builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.RejectNull, JsonBuilder.SerializeString);
			builder.AddMember(_PercentPropertyName, _Percent, _PercentHasValue, JsonBuilderOptions.RejectNull, JsonBuilder.SerializeDouble);
			builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.RejectNull, JsonBuilder.SerializeInt);
		}
		#endregion
		#region Named Constructors

		public static RankDefinitionDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Uses a registered factory when the JSON carries a known type name; otherwise builds a
		/// plain rank definition.
		/// </summary>
		public static RankDefinitionDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			if (typeName != null)
			{
				Func<IDictionary<string, object>, RankDefinitionDataContract> factory;
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}
			return new RankDefinitionDataContract(json);
		}

		/// <summary>
		/// Associate a particular type name with a factory method that creates an instance of data contract.
		/// </summary>
		/// <param name="typeName">full name of the type</param>
		/// <param name="factory">factory method that returns an instance of the data contract type</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RankDefinitionDataContract> factory)
		{
			// Re-registering a type name replaces its factory.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Shared static registry without locking; register before parsing runs on several threads.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, RankDefinitionDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, RankDefinitionDataContract>>();

		#endregion

		#region Overrides

		/// <summary>
		/// Serializes the data contract's public properties to a string.
		/// </summary>
		/// <returns>The string representation of this data contract.</returns>
		public override string ToString()
		{
			// Fields never assigned print as "<not set>", distinguishing them from a set Percent
			// of 0.
			return string.Format("[RankDefinitionDataContract: Id='{0}', Name='{1}', Percent='{2}', Version='{3}']", new object[]{(_IdHasValue ? Convert.ToString(_Id) : "<not set>")
				,(_NameHasValue ? Convert.ToString(_Name) : "<not set>")
				,(_PercentHasValue ? Convert.ToString(_Percent) : "<not set>")
				,(_VersionHasValue ? Convert.ToString(_Version) : "<not set>")});
		}

		#endregion
	}
}
