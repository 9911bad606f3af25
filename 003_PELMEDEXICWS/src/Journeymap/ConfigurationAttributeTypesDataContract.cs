using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
	/// <summary>
	/// Journeymap attribute constants
	/// 
	/// </summary>
	public partial class ConfigurationAttributeTypesDataContract: DataContractBase
	{
		/// <summary>
		/// Constructs an empty data-contract.
		/// 
		/// </summary>
		public ConfigurationAttributeTypesDataContract()
			: base()
		{

		}
		/// <summary>
		/// Reads each of the seven lists from the parsed JSON and assigns it through its public
		/// setter, so every property found also gets its HasValue flag set to true.
		/// </summary>
		protected ConfigurationAttributeTypesDataContract(IDictionary<string, Object> json)
			: base(json)
		{
			// With IgnoreNulls, a member that is absent or null leaves the property unassigned and
			// its HasValue flag false, rather than storing a null list.
			json.SetValue<List<CommonAttributeTypeDataContract>>(_IndividualTypesPropertyName, v => IndividualTypes = v, o0 => JsonConverters.ToList<CommonAttributeTypeDataContract>(o0, o1 => JsonConverters.ToObject<CommonAttributeTypeDataContract>(o1, CommonAttributeTypeDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreNulls, "ConfigurationAttributeTypesDataContract");
			json.SetValue<List<CommonAttributeTypeDataContract>>(_OrganizationTypesPropertyName, v => OrganizationTypes = v, o0 => JsonConverters.ToList<CommonAttributeTypeDataContract>(o0, o1 => JsonConverters.ToObject<CommonAttributeTypeDataContract>(o1, CommonAttributeTypeDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreNulls, "ConfigurationAttributeTypesDataContract");
			json.SetValue<List<CommonAttributeTypeDataContract>>(_IAddressTypesPropertyName, v => IAddressTypes = v, o0 => JsonConverters.ToList<CommonAttributeTypeDataContract>(o0, o1 => JsonConverters.ToObject<CommonAttributeTypeDataContract>(o1, CommonAttributeTypeDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreNulls, "ConfigurationAttributeTypesDataContract");
			json.SetValue<List<CommonAttributeTypeDataContract>>(_IAddressSubTypesPropertyName, v => IAddressSubTypes = v, o0 => JsonConverters.ToList<CommonAttributeTypeDataContract>(o0, o1 => JsonConverters.ToObject<CommonAttributeTypeDataContract>(o1, CommonAttributeTypeDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreNulls, "ConfigurationAttributeTypesDataContract");
			json.SetValue<List<CommonAttributeTypeDataContract>>(_TrackerAddressTypesPropertyName, v => TrackerAddressTypes = v, o0 => JsonConverters.ToList<CommonAttributeTypeDataContract>(o0, o1 => JsonConverters.ToObject<CommonAttributeTypeDataContract>(o1, CommonAttributeTypeDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreNulls, "ConfigurationAttributeTypesDataContract");
			// Tracker attribute types are parsed as TrackerAttributeTypeDataContract, unlike the
			// other six lists, so each element goes through that type's own ConvertFromJson and
			// its registered subtypes.
			json.SetValue<List<TrackerAttributeTypeDataContract>>(_TrackerAttributeTypesPropertyName, v => TrackerAttributeTypes = v, o0 => JsonConverters.ToList<TrackerAttributeTypeDataContract>(o0, o1 => JsonConverters.ToObject<TrackerAttributeTypeDataContract>(o1, TrackerAttributeTypeDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreNulls, "ConfigurationAttributeTypesDataContract");
			json.SetValue<List<CommonAttributeTypeDataContract>>(_TitlesPropertyName, v => Titles = v, o0 => JsonConverters.ToList<CommonAttributeTypeDataContract>(o0, o1 => JsonConverters.ToObject<CommonAttributeTypeDataContract>(o1, CommonAttributeTypeDataContract.ConvertFromJson)), JsonBuilderOptions.IgnoreNulls, "ConfigurationAttributeTypesDataContract");
		}
		/// <summary>
		/// Writes the base members first, then one member per list, using the same property names
		/// the JSON constructor reads so that output parses back into an equal object.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// A list whose HasValue flag is false is left out, so an instance from the default
			// constructor serializes only the lists that were explicitly assigned.
			builder.AddMember<List<CommonAttributeTypeDataContract>>(_IndividualTypesPropertyName, _IndividualTypes, _IndividualTypesHasValue, JsonBuilderOptions.IgnoreNulls, items => JsonBuilder.SerializeList<CommonAttributeTypeDataContract>((IEnumerable<CommonAttributeTypeDataContract>)items, JsonBuilder.SerializeDataContract));
			builder.AddMember<List<CommonAttributeTypeDataContract>>(_OrganizationTypesPropertyName, _OrganizationTypes, _OrganizationTypesHasValue, JsonBuilderOptions.IgnoreNulls, items => JsonBuilder.SerializeList<CommonAttributeTypeDataContract>((IEnumerable<CommonAttributeTypeDataContract>)items, JsonBuilder.SerializeDataContract));
			builder.AddMember<List<CommonAttributeTypeDataContract>>(_IAddressTypesPropertyName, _IAddressTypes, _IAddressTypesHasValue, JsonBuilderOptions.IgnoreNulls, items => JsonBuilder.SerializeList<CommonAttributeTypeDataContract>((IEnumerable<CommonAttributeTypeDataContract>)items, JsonBuilder.SerializeDataContract));
			builder.AddMember<List<CommonAttributeTypeDataContract>>(_IAddressSubTypesPropertyName, _IAddressSubTypes, _IAddressSubTypesHasValue, JsonBuilderOptions.IgnoreNulls, items => JsonBuilder.SerializeList<CommonAttributeTypeDataContract>((IEnumerable<CommonAttributeTypeDataContract>)items, JsonBuilder.SerializeDataContract));
			builder.AddMember<List<CommonAttributeTypeDataContract>>(_TrackerAddressTypesPropertyName, _TrackerAddressTypes, _TrackerAddressTypesHasValue, JsonBuilderOptions.IgnoreNulls, items => JsonBuilder.SerializeList<CommonAttributeTypeDataContract>((IEnumerable<CommonAttributeTypeDataContract>)items, JsonBuilder.SerializeDataContract));
			builder.AddMember<List<TrackerAttributeTypeDataContract>>(_TrackerAttributeTypesPropertyName, _TrackerAttributeTypes, _TrackerAttributeTypesHasValue, JsonBuilderOptions.IgnoreNulls, items => JsonBuilder.SerializeList<TrackerAttributeTypeDataContract>((IEnumerable<TrackerAttributeTypeDataContract>)items, JsonBuilder.SerializeDataContract));
			builder.AddMember<List<CommonAttributeTypeDataContract>>(_TitlesPropertyName, _Titles, _TitlesHasValue, JsonBuilderOptions.IgnoreNulls, items => JsonBuilder.SerializeList<CommonAttributeTypeDataContract>((IEnumerable<CommonAttributeTypeDataContract>)items, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Returns an instance of PELMEDEX.ICWS.Journeymap.ConfigurationAttributeTypesDataContract with all values initialized from the specified JSON.
		/// 
		/// </summary>
		public static ConfigurationAttributeTypesDataContract CreateFromJson(String json)
		{
			// Parses the whole string as one JSON object and then applies the same subtype
			// dispatch as ConvertFromJson.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Returns an instance of PELMEDEX.ICWS.Journeymap.ConfigurationAttributeTypesDataContract with all values initialized from the specified JSON.
		/// 
		/// </summary>
		public static ConfigurationAttributeTypesDataContract ConvertFromJson(IDictionary<string, Object> json)
		{
			// Chooses the concrete class from the JSON type name: a registered factory for that
			// name builds the object, and a missing or unregistered name falls back to this class.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, Object>, ConfigurationAttributeTypesDataContract> factoryForConcreteType;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factoryForConcreteType))
				return factoryForConcreteType(json);
			return new ConfigurationAttributeTypesDataContract(json);
		}
		/// <summary>
		/// List of IndividualTypes
		/// 
		/// </summary>
		public List<CommonAttributeTypeDataContract> IndividualTypes
		{
			get
			{
				return _IndividualTypes;
			}
			// Assigning null still marks the property as set, so HasValue then reports true while
			// the value is null.
			set
			{
				_IndividualTypes = value;
				_IndividualTypesHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if IndividualTypes has been assigned a value or false if this instance was created using the default constructor and the value has not been set.
		/// 
		/// </summary>
		public bool IndividualTypesHasValue
		{
			get {return _IndividualTypesHasValue; }
		}
		/// <summary>
		/// List of OrganizationTypes
		/// 
		/// </summary>
		public List<CommonAttributeTypeDataContract> OrganizationTypes
		{
			get
			{
				return _OrganizationTypes;
			}
			set
			{
				_OrganizationTypes = value;
				_OrganizationTypesHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if OrganizationTypes has been assigned a value or false if this instance was created using the default constructor and the value has not been set.
		/// 
		/// </summary>
		public bool OrganizationTypesHasValue
		{
			get {return _OrganizationTypesHasValue; }
		}
		/// <summary>
		/// List of IAddressTypes
		/// 
		/// </summary>
		public List<CommonAttributeTypeDataContract> IAddressTypes
		{
			get
			{
				return _IAddressTypes;
			}
			set
			{
				_IAddressTypes = value;
				_IAddressTypesHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if IAddressTypes has been assigned a value or false if this instance was created using the default constructor and the value has not been set.
		/// 
		/// </summary>
		public bool IAddressTypesHasValue
		{
			get {return _IAddressTypesHasValue; }
		}
		/// <summary>
		/// List of IAddressSubTypes
		/// 
		/// </summary>
		public List<CommonAttributeTypeDataContract> IAddressSubTypes
		{
			get
			{
				return _IAddressSubTypes;
			}
			set
			{
				_IAddressSubTypes = value;
				_IAddressSubTypesHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if IAddressSubTypes has been assigned a value or false if this instance was created using the default constructor and the value has not been set.
		/// 
		/// </summary>
		public bool IAddressSubTypesHasValue
		{
			get {return _IAddressSubTypesHasValue; }
		}
		/// <summary>
		/// List of TrackerAddressTypes
		/// 
		/// </summary>
		public List<CommonAttributeTypeDataContract> TrackerAddressTypes
		{
			get
			{
				return _TrackerAddressTypes;
			}
			set
			{
				_TrackerAddressTypes = value;
				_TrackerAddressTypesHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if TrackerAddressTypes has been assigned a value or false if this instance was created using the default constructor and the value has not been set.
		/// 
		/// </summary>
		public bool TrackerAddressTypesHasValue
		{
			get {return _TrackerAddressTypesHasValue; }
		}
		/// <summary>
		/// List of TrackerAttributeTypes
		/// 
		/// </summary>
		public List<TrackerAttributeTypeDataContract> TrackerAttributeTypes
		{
			get
			{
				return _TrackerAttributeTypes;
			}
			set
			{
				_TrackerAttributeTypes = value;
				_TrackerAttributeTypesHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if TrackerAttributeTypes has been assigned a value or false if this instance was created using the default constructor and the value has not been set.
		/// 
		/// </summary>
		public bool TrackerAttributeTypesHasValue
		{
			get {return _TrackerAttributeTypesHasValue; }
		}
		/// <summary>
		/// List of Titles
		/// 
		/// </summary>
		public List<CommonAttributeTypeDataContract> Titles
		{
			get
			{
				return _Titles;
			}
			set
			{
				_Titles = value;
				_TitlesHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if Titles has been assigned a value or false if this instance was created using the default constructor and the value has not been set.
		/// 
		/// </summary>
		public bool TitlesHasValue
		{
			get {return _TitlesHasValue; }
		}

		/// <summary>
		/// Registers a factory method for the specified subtype.
		/// 
		/// </summary>
		/// <param name="typeName">Value of the _type property in the JSON representation.</param>
		/// <param name="factory">Delegate that can be used to parse the JSON.</param>
		public static void RegisterSubtype(String typeName, Func<IDictionary<string, Object>, ConfigurationAttributeTypesDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a <see cref="System.String"/> that represents the current <see cref="PELMEDEX.ICWS.Journeymap.ConfigurationAttributeTypesDataContract"/>.
		/// 
		/// </summary>
		/// <returns>
		/// A <see cref="System.String"/> that represents the current <see cref="PELMEDEX.ICWS.Journeymap.ConfigurationAttributeTypesDataContract"/>.
		/// </returns>
		public override string ToString()
		{
			// Unset lists print as "<not set>", which keeps them distinct from a list that was
			// assigned null; lists that were assigned print through Convert.ToString.
			return String.Format("[ConfigurationAttributeTypesDataContract: IndividualTypes='{0}', OrganizationTypes='{1}', IAddressTypes='{2}', IAddressSubTypes='{3}', TrackerAddressTypes='{4}', TrackerAttributeTypes='{5}', Titles='{6}']"
							, _IndividualTypesHasValue ? Convert.ToString(_IndividualTypes) : "<not set>"
							, _OrganizationTypesHasValue ? Convert.ToString(_OrganizationTypes) : "<not set>"
							, _IAddressTypesHasValue ? Convert.ToString(_IAddressTypes) : "<not set>"
							, _IAddressSubTypesHasValue ? Convert.ToString(_IAddressSubTypes) : "<not set>"
							, _TrackerAddressTypesHasValue ? Convert.ToString(_TrackerAddressTypes) : "<not set>"
							, _TrackerAttributeTypesHasValue ? Convert.ToString(_TrackerAttributeTypes) : "<not set>"
							, _TitlesHasValue ? Convert.ToString(_Titles) : "<not set>"
							);
		}
		/// <summary>
		/// Each list field is paired with a flag that only its property setter or the JSON
		/// constructor sets to true; serialization and ToString both depend on that flag.
		/// </summary>
		private List<CommonAttributeTypeDataContract> _IndividualTypes;
		private bool _IndividualTypesHasValue;
		private List<CommonAttributeTypeDataContract> _OrganizationTypes;
		private bool _OrganizationTypesHasValue;
		private List<CommonAttributeTypeDataContract> _IAddressTypes;
		private bool _IAddressTypesHasValue;
		private List<CommonAttributeTypeDataContract> _IAddressSubTypes;
		private bool _IAddressSubTypesHasValue;
		private List<CommonAttributeTypeDataContract> _TrackerAddressTypes;
		private bool _TrackerAddressTypesHasValue;
		private List<TrackerAttributeTypeDataContract> _TrackerAttributeTypes;
		private bool _TrackerAttributeTypesHasValue;
		private List<CommonAttributeTypeDataContract> _Titles;
		private bool _TitlesHasValue;

		/// <summary>
		/// These are the JSON member names used for both reading and writing, so changing one
		/// breaks round-tripping with the service.
		/// </summary>
		private const String _IndividualTypesPropertyName = "individualTypes";
		private const String _OrganizationTypesPropertyName = "organizationTypes";
		private const String _IAddressTypesPropertyName = "iAddressTypes";
		private const String _IAddressSubTypesPropertyName = "iAddressSubTypes";
		private const String _TrackerAddressTypesPropertyName = "trackerAddressTypes";
		private const String _TrackerAttributeTypesPropertyName = "trackerAttributeTypes";
		private const String _TitlesPropertyName = "titles";

		/// <summary>
		/// Maps a JSON type name to the factory for a subclass. It only holds entries added through
		/// RegisterSubtype.
		/// </summary>
		private static readonly Dictionary<String, Func<IDictionary<string, Object>, ConfigurationAttributeTypesDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<string, Object>, ConfigurationAttributeTypesDataContract>>();
	}
}
