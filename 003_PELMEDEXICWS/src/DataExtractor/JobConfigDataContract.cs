/*
 * Maps a job configuration between a parsed JSON object (a string-keyed dictionary) and typed
 * properties, and writes it back out through the base class's AddMembers hook. ConvertFromJson
 * first looks for a registered subtype factory by the object's type name and otherwise runs the
 * protected constructor, which copies each known key into its property through a converter. Each
 * property setter also raises a matching HasValue flag. AddMembers passes those flags to the
 * builder and ToString tests them, so a member never assigned can be told apart from one set to
 * null or a default. The subtype registry is static and shared by all callers.
 */
namespace PELMEDEX.ICWS.DataExtractor
{
	using PELMEDEX.WebServices.Core;

	public class JobConfigDataContract
		: PELMEDEX.WebServices.Core.DataContractBase
		, IJobConfigBase
		, IJobBase
	{
		/// <summary>
		/// Keyed by the type name read from incoming JSON; RegisterSubtype fills it and
		/// ConvertFromJson reads it, and because it is static every instance and caller sees the
		/// same set of factories.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, JobConfigDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, JobConfigDataContract>>();
		
		/// <summary>
		/// These key names are used both when reading in the constructor and when writing in
		/// AddMembers, so changing one alters the JSON key in both directions.
		/// </summary>
		private const string _NamePropertyName = "name";
		private const string _SubmittedUserIdPropertyName = "submittedUserId";
		private const string _IdPropertyName = "id";
		private const string _TablesPropertyName = "tables";
		private const string _ViewsPropertyName = "views";
		private const string _StartTimeFilterPropertyName = "startTimeFilter";
		private const string _EndTimeFilterPropertyName = "endTimeFilter";
		private const string _SiteIdFiltersPropertyName = "siteIdFilters";
		
		/// <summary>
		/// Each value field is paired with a HasValue flag that starts false and is set true only
		/// by the public setter, so assigning null through the setter still counts as set.
		/// </summary>
		private string _Name;
		private bool _NameHasValue = false;
		private string _SubmittedUserId;
		private bool _SubmittedUserIdHasValue = false;
		private string _Id;
		private bool _IdHasValue = false;
		private TablesDataContract _Tables;
		private bool _TablesHasValue = false;
		private ViewsDataContract _Views;
		private bool _ViewsHasValue = false;
		/// <summary>
		/// Before it is set, StartTimeFilter reads as DateTime.MinValue; test
		/// StartTimeFilterHasValue rather than comparing against that value.
		/// </summary>
		private global::System.DateTime _StartTimeFilter;
		private bool _StartTimeFilterHasValue = false;
		private global::System.DateTime _EndTimeFilter;
		private bool _EndTimeFilterHasValue = false;
		private global::System.Collections.Generic.List<SiteIdFilterDataContract> _SiteIdFilters;
		private bool _SiteIdFiltersHasValue = false;
		
		/// <summary>
		/// Each converter hands a raw JSON value to the nested contract's ConvertFromJson through
		/// JsonConverters.ToObject.
		/// </summary>
		private static readonly PELMEDEX.WebServices.Core.Converter<TablesDataContract> convertToTablesDataContract = (o0) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<TablesDataContract>(o0, TablesDataContract.ConvertFromJson);
		private static readonly PELMEDEX.WebServices.Core.Converter<ViewsDataContract> convertToViewsDataContract = (o0) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<ViewsDataContract>(o0, ViewsDataContract.ConvertFromJson);
		/// <summary>
		/// The list converter runs the same per-element conversion as the single
		/// SiteIdFilterDataContract converter, wrapped in JsonConverters.ToList.
		/// </summary>
		private static readonly PELMEDEX.WebServices.Core.Converter<global::System.Collections.Generic.List<SiteIdFilterDataContract>> convertToListOfSiteIdFilterDataContract = (o0) => PELMEDEX.WebServices.Core.JsonConverters.ToList<SiteIdFilterDataContract>(o0, (o1) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<SiteIdFilterDataContract>(o1, SiteIdFilterDataContract.ConvertFromJson));
		private static readonly PELMEDEX.WebServices.Core.Converter<SiteIdFilterDataContract> convertToSiteIdFilterDataContract = (o1) => PELMEDEX.WebServices.Core.JsonConverters.ToObject<SiteIdFilterDataContract>(o1, SiteIdFilterDataContract.ConvertFromJson);
		
		/// <summary>
		/// Writes the site filter list element by element with SerializeDataContract, matching the
		/// element conversion used when reading.
		/// </summary>
		private readonly static global::System.Func<global::System.Collections.Generic.List<SiteIdFilterDataContract>, string> serializeListOfSiteIdFilterDataContractDelegate = (list0) => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList<SiteIdFilterDataContract>(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
		
		/// <summary>
		/// Leaves every HasValue flag false, so AddMembers passes false for each member until its
		/// setter runs.
		/// </summary>
		public JobConfigDataContract()
		{
		}
		
		/// <summary>
		/// The base constructor reads the same dictionary first, then each key is applied in the
		/// order shown. The lambdas assign through the public properties, so any member the helper
		/// sets also raises its HasValue flag. Name and SubmittedUserId pass no options, while the
		/// other six pass JsonBuilderOptions.Required, matching the options used in AddMembers.
		/// </summary>
		protected JobConfigDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
			: base(json)
		{
			json.SetValue<string>(
				_NamePropertyName, v => Name = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, contractName: "JobConfigDataContract");
			json.SetValue<string>(
				_SubmittedUserIdPropertyName, v => SubmittedUserId = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, contractName: "JobConfigDataContract");
			json.SetValue<string>(
				_IdPropertyName, v => Id = v, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.Required, contractName: "JobConfigDataContract");
			json.SetValue<TablesDataContract>(
				_TablesPropertyName, v => Tables = v, convertToTablesDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.Required, contractName: "JobConfigDataContract");
			json.SetValue<ViewsDataContract>(
				_ViewsPropertyName, v => Views = v, convertToViewsDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.Required, contractName: "JobConfigDataContract");
			json.SetValue<global::System.DateTime>(
				_StartTimeFilterPropertyName, v => StartTimeFilter = v, PELMEDEX.WebServices.Core.JsonConverters.ToDateTime, PELMEDEX.WebServices.Core.JsonBuilderOptions.Required, contractName: "JobConfigDataContract");
			json.SetValue<global::System.DateTime>(
				_EndTimeFilterPropertyName, v => EndTimeFilter = v, PELMEDEX.WebServices.Core.JsonConverters.ToDateTime, PELMEDEX.WebServices.Core.JsonBuilderOptions.Required, contractName: "JobConfigDataContract");
			json.SetValue<global::System.Collections.Generic.List<SiteIdFilterDataContract>>(
				_SiteIdFiltersPropertyName, v => SiteIdFilters = v, convertToListOfSiteIdFilterDataContract, PELMEDEX.WebServices.Core.JsonBuilderOptions.Required, contractName: "JobConfigDataContract");
		}
		
		public string Name
		{
			get { return _Name; }
			set
			{
				_Name = value;
				_NameHasValue = true;
			}
		}
		
		public bool NameHasValue
		{
			get { return _NameHasValue; }
		}
		
		public string SubmittedUserId
		{
			get { return _SubmittedUserId; }
			set
			{
				_SubmittedUserId = value;
				_SubmittedUserIdHasValue = true;
			}
		}
		
		public bool SubmittedUserIdHasValue
		{
			get { return _SubmittedUserIdHasValue; }
		}
		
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
		
		public TablesDataContract Tables
		{
			get { return _Tables; }
			set
			{
				_Tables = value;
				_TablesHasValue = true;
			}
		}
		
		public bool TablesHasValue
		{
			get { return _TablesHasValue; }
		}
		
		public ViewsDataContract Views
		{
			get { return _Views; }
			set
			{
				_Views = value;
				_ViewsHasValue = true;
			}
		}
		
		public bool ViewsHasValue
		{
			get { return _ViewsHasValue; }
		}
		
		public global::System.DateTime StartTimeFilter
		{
			get { return _StartTimeFilter; }
			set
			{
				_StartTimeFilter = value;
				_StartTimeFilterHasValue = true;
			}
		}
		
		public bool StartTimeFilterHasValue
		{
			get { return _StartTimeFilterHasValue; }
		}
		
		public global::System.DateTime EndTimeFilter
		{
			get { return _EndTimeFilter; }
			set
			{
				_EndTimeFilter = value;
				_EndTimeFilterHasValue = true;
			}
		}
		
		public bool EndTimeFilterHasValue
		{
			get { return _EndTimeFilterHasValue; }
		}
		
		public global::System.Collections.Generic.List<SiteIdFilterDataContract> SiteIdFilters
		{
			get { return _SiteIdFilters; }
			set
			{
				_SiteIdFilters = value;
				_SiteIdFiltersHasValue = true;
			}
		}
		
		public bool SiteIdFiltersHasValue
		{
			get { return _SiteIdFiltersHasValue; }
		}
		
		/// <summary>
		/// The base call comes first, so inherited members are added before this class's own. Each
		/// member passes its field, its HasValue flag and the same option used when reading; Name
		/// and SubmittedUserId pass None explicitly here.
		/// </summary>
		protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_NamePropertyName, _Name, _NameHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember(_SubmittedUserIdPropertyName, _SubmittedUserId, _SubmittedUserIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember(_IdPropertyName, _Id, _IdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Required, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
			builder.AddMember(_TablesPropertyName, _Tables, _TablesHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Required, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
			builder.AddMember(_ViewsPropertyName, _Views, _ViewsHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Required, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
			builder.AddMember(_StartTimeFilterPropertyName, _StartTimeFilter, _StartTimeFilterHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Required, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime);
			builder.AddMember(_EndTimeFilterPropertyName, _EndTimeFilter, _EndTimeFilterHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Required, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime);
			builder.AddMember(_SiteIdFiltersPropertyName, _SiteIdFilters, _SiteIdFiltersHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.Required, serializeListOfSiteIdFilterDataContractDelegate);
		}
		
		/// <summary>
		/// Parses the text into a dictionary and routes it through ConvertFromJson, so subtype
		/// dispatch applies to string input too.
		/// </summary>
		public static JobConfigDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// If the object's type name is a key stored by RegisterSubtype, that factory builds the
		/// result, which may be a derived instance. A null type name, or a name with no registered
		/// factory, falls back to the protected constructor.
		/// </summary>
		public static JobConfigDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, JobConfigDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			
			return new JobConfigDataContract(json);
		}
		
		/// <summary>
		/// Uses indexer assignment: registering the same typeName twice keeps only the last
		/// factory, and a null typeName throws ArgumentNullException.
		/// </summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, JobConfigDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Unset members print as &lt;not set&gt;, and set members go through Convert.ToString. A
		/// set but null string therefore prints empty, DateTimes use the current culture, and the
		/// site filter list prints its type name rather than its elements.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[JobConfigDataContract: Name='{0}', SubmittedUserId='{1}', Id='{2}', Tables='{3}', Views='{4}', StartTimeFilter='{5}', EndTimeFilter='{6}', SiteIdFilters='{7}']", _NameHasValue ? global::System.Convert.ToString(_Name) : "<not set>", _SubmittedUserIdHasValue ? global::System.Convert.ToString(_SubmittedUserId) : "<not set>", _IdHasValue ? global::System.Convert.ToString(_Id) : "<not set>", _TablesHasValue ? global::System.Convert.ToString(_Tables) : "<not set>", _ViewsHasValue ? global::System.Convert.ToString(_Views) : "<not set>", _StartTimeFilterHasValue ? global::System.Convert.ToString(_StartTimeFilter) : "<not set>", _EndTimeFilterHasValue ? global::System.Convert.ToString(_EndTimeFilter) : "<not set>", _SiteIdFiltersHasValue ? global::System.Convert.ToString(_SiteIdFilters) : "<not set>");
		}
	}
}
