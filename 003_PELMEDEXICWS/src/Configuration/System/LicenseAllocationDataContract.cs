/*
 * Carries license allocation figures (nine optional counts and a nested configuration id) and
 * converts them to and from JSON dictionaries. Every property setter marks a paired flag, so the
 * object records which fields were ever assigned, including assignments of null. The JSON
 * constructor fills fields through those setters, and AddMembers passes each value with its flag
 * to the builder. ToString prints unassigned fields as "<not set>". ConvertFromJson picks a
 * subtype factory registered under the JSON type name, or builds this class when none matches.
 */
namespace PELMEDEX.ICWS.Configuration.System
{
	using global::System;
	using global::System.Collections.Generic;
	using PELMEDEX.WebServices.Core;
	using JsonDictionary = global::System.Collections.Generic.IDictionary<string, object>;

	public class LicenseAllocationDataContract : DataContractBase
	{
		// Fields

		private static readonly Dictionary<string, Func<JsonDictionary, LicenseAllocationDataContract>> _SubtypeFactories = new Dictionary<string, Func<JsonDictionary, LicenseAllocationDataContract>>();
		private const string _AppliedStationCountPropertyName = "appliedStationCount";
		private const string _AppliedUserCountPropertyName = "appliedUserCount";
		private const string _AssignableAllowedCountPropertyName = "assignableAllowedCount";
		private const string _AssignableConfiguredCountPropertyName = "assignableConfiguredCount";
		private const string _ConcurrentAllowedCountPropertyName = "concurrentAllowedCount";
		private const string _ConcurrentConfiguredCountPropertyName = "concurrentConfiguredCount";
		private const string _ConcurrentInUseCountPropertyName = "concurrentInUseCount";
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _TotalAppliedCountPropertyName = "totalAppliedCount";
		private const string _TotalCountPropertyName = "totalCount";

		/// <summary>
		/// The counts are nullable ints, so each field has three states: never assigned (flag
		/// false, value null), assigned null (flag true, value null), and assigned a number (flag
		/// true).
		/// </summary>
		private int? _AppliedStationCount;
		private bool _AppliedStationCountHasValue = false;
		private int? _AppliedUserCount;
		private bool _AppliedUserCountHasValue = false;
		private int? _AssignableAllowedCount;
		private bool _AssignableAllowedCountHasValue = false;
		private int? _AssignableConfiguredCount;
		private bool _AssignableConfiguredCountHasValue = false;
		private int? _ConcurrentAllowedCount;
		private bool _ConcurrentAllowedCountHasValue = false;
		private int? _ConcurrentConfiguredCount;
		private bool _ConcurrentConfiguredCountHasValue = false;
		private int? _ConcurrentInUseCount;
		private bool _ConcurrentInUseCountHasValue = false;
		/// <summary>
		/// The only field that is not a count; it holds a nested data contract instead of a number.
		/// </summary>
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue = false;
		private int? _TotalAppliedCount;
		private bool _TotalAppliedCountHasValue = false;
		private int? _TotalCount;
		private bool _TotalCountHasValue = false;

		// Constructors

		public LicenseAllocationDataContract()
		{
		}

		/// <summary>
		/// Runs the base constructor on the same dictionary first, then reads the ten keys. The
		/// nine counts use JsonConverters.ToNullableInt32 to match the int? properties. Each lambda
		/// assigns through the property, so any value it sets also sets the HasValue flag.
		/// </summary>
		protected LicenseAllocationDataContract(JsonDictionary json)
			: base(json)
		{
			json.SetValue(_AppliedStationCountPropertyName, val => AppliedStationCount = val, JsonConverters.ToNullableInt32, JsonBuilderOptions.Default, "LicenseAllocationDataContract");
			json.SetValue(_AppliedUserCountPropertyName, val => AppliedUserCount = val, JsonConverters.ToNullableInt32, JsonBuilderOptions.Default, "LicenseAllocationDataContract");
			json.SetValue(_AssignableAllowedCountPropertyName, val => AssignableAllowedCount = val, JsonConverters.ToNullableInt32, JsonBuilderOptions.Default, "LicenseAllocationDataContract");
			json.SetValue(_AssignableConfiguredCountPropertyName, val => AssignableConfiguredCount = val, JsonConverters.ToNullableInt32, JsonBuilderOptions.Default, "LicenseAllocationDataContract");
			json.SetValue(_ConcurrentAllowedCountPropertyName, val => ConcurrentAllowedCount = val, JsonConverters.ToNullableInt32, JsonBuilderOptions.Default, "LicenseAllocationDataContract");
			json.SetValue(_ConcurrentConfiguredCountPropertyName, val => ConcurrentConfiguredCount = val, JsonConverters.ToNullableInt32, JsonBuilderOptions.Default, "LicenseAllocationDataContract");
			json.SetValue(_ConcurrentInUseCountPropertyName, val => ConcurrentInUseCount = val, JsonConverters.ToNullableInt32, JsonBuilderOptions.Default, "LicenseAllocationDataContract");
			// ConfigurationId is read as a nested object via
			// ConfigurationIdDataContract.ConvertFromJson rather than as a number.
			json.SetValue(_ConfigurationIdPropertyName, val => ConfigurationId = val, json0 => json0.ToObject((ObjectConverter<ConfigurationIdDataContract>)ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Default, "LicenseAllocationDataContract");
			json.SetValue(_TotalAppliedCountPropertyName, val => TotalAppliedCount = val, JsonConverters.ToNullableInt32, JsonBuilderOptions.Default, "LicenseAllocationDataContract");
			json.SetValue(_TotalCountPropertyName, val => TotalCount = val, JsonConverters.ToNullableInt32, JsonBuilderOptions.Default, "LicenseAllocationDataContract");
		}

		// Properties

		public int? AppliedStationCount
		{
			get { return _AppliedStationCount; }
			// Assigning any value, null included, sets the flag, and nothing in this class clears
			// it again. The other nine properties follow the same pattern.
			set { _AppliedStationCount = value; _AppliedStationCountHasValue = true; }
		}

		/// <summary>
		/// Tells whether AppliedStationCount was ever assigned, which the value cannot show alone,
		/// since a field set to null and one never touched both read as null.
		/// </summary>
		public bool AppliedStationCountHasValue { get { return _AppliedStationCountHasValue; } }

		public int? AppliedUserCount
		{
			get { return _AppliedUserCount; }
			set { _AppliedUserCount = value; _AppliedUserCountHasValue = true; }
		}

		public bool AppliedUserCountHasValue { get { return _AppliedUserCountHasValue; } }

		public int? AssignableAllowedCount
		{
			get { return _AssignableAllowedCount; }
			set { _AssignableAllowedCount = value; _AssignableAllowedCountHasValue = true; }
		}

		public bool AssignableAllowedCountHasValue { get { return _AssignableAllowedCountHasValue; } }

		public int? AssignableConfiguredCount
		{
			get { return _AssignableConfiguredCount; }
			set { _AssignableConfiguredCount = value; _AssignableConfiguredCountHasValue = true; }
		}

		public bool AssignableConfiguredCountHasValue { get { return _AssignableConfiguredCountHasValue; } }

		public int? ConcurrentAllowedCount
		{
			get { return _ConcurrentAllowedCount; }
			set { _ConcurrentAllowedCount = value; _ConcurrentAllowedCountHasValue = true; }
		}

		public bool ConcurrentAllowedCountHasValue { get { return _ConcurrentAllowedCountHasValue; } }

		public int? ConcurrentConfiguredCount
		{
			get { return _ConcurrentConfiguredCount; }
			set { _ConcurrentConfiguredCount = value; _ConcurrentConfiguredCountHasValue = true; }
		}

		public bool ConcurrentConfiguredCountHasValue { get { return _ConcurrentConfiguredCountHasValue; } }

		public int? ConcurrentInUseCount
		{
			get { return _ConcurrentInUseCount; }
			set { _ConcurrentInUseCount = value; _ConcurrentInUseCountHasValue = true; }
		}

		public bool ConcurrentInUseCountHasValue { get { return _ConcurrentInUseCountHasValue; } }

		public ConfigurationIdDataContract ConfigurationId
		{
			get { return _ConfigurationId; }
			set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
		}

		public bool ConfigurationIdHasValue { get { return _ConfigurationIdHasValue; } }

		public int? TotalAppliedCount
		{
			get { return _TotalAppliedCount; }
			set { _TotalAppliedCount = value; _TotalAppliedCountHasValue = true; }
		}

		public bool TotalAppliedCountHasValue { get { return _TotalAppliedCountHasValue; } }

		public int? TotalCount
		{
			get { return _TotalCount; }
			set { _TotalCount = value; _TotalCountHasValue = true; }
		}

		public bool TotalCountHasValue { get { return _TotalCountHasValue; } }

		// Methods

		protected override void AddMembers(JsonBuilder builder)
		{
			// Base members are added first. Then each field is passed together with its HasValue
			// flag, so the builder receives whether it was assigned and not only a possibly null
			// value. Counts use SerializeInt and ConfigurationId uses SerializeDataContract.
			base.AddMembers(builder);
			builder.AddMember(_AppliedStationCountPropertyName, _AppliedStationCount, _AppliedStationCountHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeInt);
			builder.AddMember(_AppliedUserCountPropertyName, _AppliedUserCount, _AppliedUserCountHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeInt);
			builder.AddMember(_AssignableAllowedCountPropertyName, _AssignableAllowedCount, _AssignableAllowedCountHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeInt);
			builder.AddMember(_AssignableConfiguredCountPropertyName, _AssignableConfiguredCount, _AssignableConfiguredCountHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeInt);
			builder.AddMember(_ConcurrentAllowedCountPropertyName, _ConcurrentAllowedCount, _ConcurrentAllowedCountHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeInt);
			builder.AddMember(_ConcurrentConfiguredCountPropertyName, _ConcurrentConfiguredCount, _ConcurrentConfiguredCountHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeInt);
			builder.AddMember(_ConcurrentInUseCountPropertyName, _ConcurrentInUseCount, _ConcurrentInUseCountHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeInt);
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_TotalAppliedCountPropertyName, _TotalAppliedCount, _TotalAppliedCountHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeInt);
			builder.AddMember(_TotalCountPropertyName, _TotalCount, _TotalCountHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeInt);
		}

		public static LicenseAllocationDataContract CreateFromJson(string json)
		{
			// Parses the text into a dictionary and then takes the same route as ConvertFromJson,
			// so subtype selection also applies to string input.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static LicenseAllocationDataContract ConvertFromJson(JsonDictionary json)
		{
			// The type name may be null, in which case the registry is not consulted at all.
			string typeName = json.GetTypeNameOrNull();

			Func<JsonDictionary, LicenseAllocationDataContract> factory;
			if (typeName != null)
			{
				// A registered name hands the whole dictionary to its factory. For example, after
				// RegisterSubtype("x", f), a dictionary for which GetTypeNameOrNull returns "x"
				// yields f(json), while one returning "y" falls through.
				if (_SubtypeFactories.TryGetValue(typeName, out factory))
				{
					return factory(json);
				}
			}

			// The fallback uses the protected constructor, so the result is exactly this type and
			// not a subtype.
			return new LicenseAllocationDataContract(json);
		}

		public static void RegisterSubtype(string typeName, Func<JsonDictionary, LicenseAllocationDataContract> factory)
		{
			// Registers only in this class's own table; unlike the layouts message, nothing is
			// passed to the base class. The indexer replaces an existing entry for the same name,
			// and a null name throws ArgumentNullException.
			_SubtypeFactories[typeName] = factory;
		}

		public override string ToString()
		{
			// A field prints as "<not set>" when its flag is false. Otherwise Convert.ToString
			// renders it, giving an empty string for an assigned null. For example,
			// AppliedStationCount set to 5 prints '5', set to null prints '', and never set prints
			// '<not set>'.
			return string.Format("[LicenseAllocationDataContract: AppliedStationCount='{0}', AppliedUserCount='{1}', AssignableAllowedCount='{2}', AssignableConfiguredCount='{3}', ConcurrentAllowedCount='{4}', ConcurrentConfiguredCount='{5}', ConcurrentInUseCount='{6}', ConfigurationId='{7}', TotalAppliedCount='{8}', TotalCount='{9}']", _AppliedStationCountHasValue ? Convert.ToString(AppliedStationCount) : "<not set>", _AppliedUserCountHasValue ? Convert.ToString(AppliedUserCount) : "<not set>", _AssignableAllowedCountHasValue ? Convert.ToString(AssignableAllowedCount) : "<not set>", _AssignableConfiguredCountHasValue ? Convert.ToString(AssignableConfiguredCount) : "<not set>", _ConcurrentAllowedCountHasValue ? Convert.ToString(ConcurrentAllowedCount) : "<not set>", _ConcurrentConfiguredCountHasValue ? Convert.ToString(ConcurrentConfiguredCount) : "<not set>", _ConcurrentInUseCountHasValue ? Convert.ToString(ConcurrentInUseCount) : "<not set>", _ConfigurationIdHasValue ? Convert.ToString(ConfigurationId) : "<not set>", _TotalAppliedCountHasValue ? Convert.ToString(TotalAppliedCount) : "<not set>", _TotalCountHasValue ? Convert.ToString(TotalCount) : "<not set>");
		}
	}
}
