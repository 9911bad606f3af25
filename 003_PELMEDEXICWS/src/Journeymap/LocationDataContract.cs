using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
	/// <summary>
	/// The standard location format for exchanging data to and from the location services.
	/// </summary>
	public class LocationDataContract : DataContractBase
	{
		private const string _LocationNamePropertyName = "locationName";
		private const string _OwnerIdPropertyName = "ownerId";
		private const string _SiteIdPropertyName = "siteId";
		private const string _ExternalDBInfoPropertyName = "externalDBInfo";
		private const string _IsActivePropertyName = "isActive";
		private const string _IsPrivatePropertyName = "isPrivate";
		private const string _DefaultAddressPropertyName = "defaultAddress";
		private const string _VersionPropertyName = "version";
		private const string _LocationAddressPropertyName = "locationAddress";
		private const string _ContactDetailsPropertyName = "contactDetails";
		private const string _LocationAttributePropertyName = "locationAttribute";

		/// <summary>
		/// The (user visible) location name.
		/// </summary>
		public string LocationName
		{
			get { return _LocationName; }
			set { _LocationName = value; _LocationNameHasValue = true; }
		}
		private string _LocationName;
		private bool _LocationNameHasValue;

		/// <summary>
		/// Whether LocationName has been set.
		/// </summary>
		public bool LocationNameHasValue
		{
			get { return _LocationNameHasValue; }
		}

		/// <summary>
		/// The recordId of the individual or organization who is the location owner.
		/// </summary>
		public string OwnerId
		{
			get { return _OwnerId; }
			set { _OwnerId = value; _OwnerIdHasValue = true; }
		}
		private string _OwnerId;
		private bool _OwnerIdHasValue;

		/// <summary>
		/// Whether OwnerId has been set.
		/// </summary>
		public bool OwnerIdHasValue
		{
			get { return _OwnerIdHasValue; }
		}

		/// <summary>
		/// The recordId of the site associated with this contact.  Note - This field is optional (may be a 0 or JSON null) when adding/updating a location.
		/// </summary>
		public int SiteId
		{
			get { return _SiteId; }
			set { _SiteId = value; _SiteIdHasValue = true; }
		}
		private int _SiteId;
		private bool _SiteIdHasValue;

		/// <summary>
		/// Whether SiteId has been set.
		/// </summary>
		public bool SiteIdHasValue
		{
			get { return _SiteIdHasValue; }
		}

		/// <summary>
		/// Information about the information we store in Journeymap database
		/// </summary>
		public ExternalDBDataContract ExternalDBInfo
		{
			get { return _ExternalDBInfo; }
			set { _ExternalDBInfo = value; _ExternalDBInfoHasValue = true; }
		}
		private ExternalDBDataContract _ExternalDBInfo;
		private bool _ExternalDBInfoHasValue;

		/// <summary>
		/// Whether ExternalDBInfo has been set.
		/// </summary>
		public bool ExternalDBInfoHasValue
		{
			get { return _ExternalDBInfoHasValue; }
		}

		/// <summary>
		/// Whether or not the location is active.
		/// </summary>
		public bool IsActive
		{
			get { return _IsActive; }
			set { _IsActive = value; _IsActiveHasValue = true; }
		}
		private bool _IsActive;
		private bool _IsActiveHasValue;

		/// <summary>
		/// Whether IsActive has been set.
		/// </summary>
		public bool IsActiveHasValue
		{
			get { return _IsActiveHasValue; }
		}

		/// <summary>
		/// Whether or not the location is private and may only be seen by the owner. This value will be ignored when adding location via API.
		/// </summary>
		public bool IsPrivate
		{
			get { return _IsPrivate; }
			set { _IsPrivate = value; _IsPrivateHasValue = true; }
		}
		private bool _IsPrivate;
		private bool _IsPrivateHasValue;

		/// <summary>
		/// Whether IsPrivate has been set.
		/// </summary>
		public bool IsPrivateHasValue
		{
			get { return _IsPrivateHasValue; }
		}

		/// <summary>
		/// Reserve for future use.  Will be ignored in this release.
		/// </summary>
		public bool DefaultAddress
		{
			get { return _DefaultAddress; }
			set { _DefaultAddress = value; _DefaultAddressHasValue = true; }
		}
		private bool _DefaultAddress;
		private bool _DefaultAddressHasValue;

		/// <summary>
		/// Whether DefaultAddress has been set.
		/// </summary>
		public bool DefaultAddressHasValue
		{
			get { return _DefaultAddressHasValue; }
		}

		/// <summary>
		/// Version of the contact record (default == 1) - only used for updating records.
		/// </summary>
		public int Version
		{
			get { return _Version; }
			set { _Version = value; _VersionHasValue = true; }
		}
		private int _Version;
		private bool _VersionHasValue;

		/// <summary>
		/// Whether Version has been set.
		/// </summary>
		public bool VersionHasValue
		{
			get { return _VersionHasValue; }
		}

		public LocationAddressDataContract LocationAddress
		{
			get { return _LocationAddress; }
			set { _LocationAddress = value; _LocationAddressHasValue = true; }
		}
		private LocationAddressDataContract _LocationAddress;
		private bool _LocationAddressHasValue;

		/// <summary>
		/// Whether LocationAddress has been set.
		/// </summary>
		public bool LocationAddressHasValue
		{
			get { return _LocationAddressHasValue; }
		}

		public List<LocationContactDataContract> ContactDetails
		{
			get { return _ContactDetails; }
			set { _ContactDetails = value; _ContactDetailsHasValue = true; }
		}
		private List<LocationContactDataContract> _ContactDetails;
		private bool _ContactDetailsHasValue;

		/// <summary>
		/// Whether ContactDetails has been set.
		/// </summary>
		public bool ContactDetailsHasValue
		{
			get { return _ContactDetailsHasValue; }
		}

		/// <summary>
		/// List of AttributeDataContracts representing the attributes associated with this contact
		/// </summary>
		public List<AttributeDataContract> LocationAttribute
		{
			get { return _LocationAttribute; }
			set { _LocationAttribute = value; _LocationAttributeHasValue = true; }
		}
		private List<AttributeDataContract> _LocationAttribute;
		private bool _LocationAttributeHasValue;

		/// <summary>
		/// Whether LocationAttribute has been set.
		/// </summary>
		public bool LocationAttributeHasValue
		{
			get { return _LocationAttributeHasValue; }
		}

		/// <summary>
		/// Creates an empty LocationDataContract.
		/// </summary>
		public LocationDataContract()
		{
		}

		/// <summary>
		/// Initializes a new LocationDataContract from a JSON dictionary.
		/// </summary>
		/// <remarks>This overload should only be called by subtypes. To create a new instance from json, use ConvertFromJson(IDictionary).</remarks>
		protected LocationDataContract(IDictionary<string, object> json) : base(json)
		{
			// Each property is assigned through its setter, so every field found in the JSON also
			// gets its HasValue flag set; fields absent from the JSON stay unset and are left out
			// again when written back.
			json.SetValue(_LocationNamePropertyName, v => LocationName = v, JsonConverters.ToString, JsonBuilderOptions.EmitNotSet, "LocationDataContract");
			// LocationName uses EmitNotSet while every other member uses ExcludeEmpty; the same
			// option is used on the write side, so the two must be changed together to keep round
			// trips consistent.
			json.SetValue(_OwnerIdPropertyName, v => OwnerId = v, JsonConverters.ToString, JsonBuilderOptions.ExcludeEmpty, "LocationDataContract");
			json.SetValue(_SiteIdPropertyName, v => SiteId = v, JsonConverters.ToInt32, JsonBuilderOptions.ExcludeEmpty, "LocationDataContract");
			json.SetValue(_ExternalDBInfoPropertyName, v => ExternalDBInfo = v, o => JsonConverters.ToObject<ExternalDBDataContract>(o, ExternalDBDataContract.ConvertFromJson), JsonBuilderOptions.ExcludeEmpty, "LocationDataContract");
			json.SetValue(_IsActivePropertyName, v => IsActive = v, JsonConverters.ToBoolean, JsonBuilderOptions.ExcludeEmpty, "LocationDataContract");
			json.SetValue(_IsPrivatePropertyName, v => IsPrivate = v, JsonConverters.ToBoolean, JsonBuilderOptions.ExcludeEmpty, "LocationDataContract");
			json.SetValue(_DefaultAddressPropertyName, v => DefaultAddress = v, JsonConverters.ToBoolean, JsonBuilderOptions.ExcludeEmpty, "LocationDataContract");
			json.SetValue(_VersionPropertyName, v => Version = v, JsonConverters.ToInt32, JsonBuilderOptions.ExcludeEmpty, "LocationDataContract");
			json.SetValue(_LocationAddressPropertyName, v => LocationAddress = v, o => JsonConverters.ToObject<LocationAddressDataContract>(o, LocationAddressDataContract.ConvertFromJson), JsonBuilderOptions.ExcludeEmpty, "LocationDataContract");
			// Lists convert element by element through
			// LocationContactDataContract.ConvertFromJson, so registered contact subtypes are
			// honoured inside the list.
			json.SetValue(_ContactDetailsPropertyName, v => ContactDetails = v, o => JsonConverters.ToList<LocationContactDataContract>(o, o2 => JsonConverters.ToObject<LocationContactDataContract>(o2, LocationContactDataContract.ConvertFromJson)), JsonBuilderOptions.ExcludeEmpty, "LocationDataContract");
			json.SetValue(_LocationAttributePropertyName, v => LocationAttribute = v, o => JsonConverters.ToList<AttributeDataContract>(o, o2 => JsonConverters.ToObject<AttributeDataContract>(o2, AttributeDataContract.ConvertFromJson)), JsonBuilderOptions.ExcludeEmpty, "LocationDataContract");
		}

		/// <summary>
		/// Adds the data contract members to the JSON builder.
		/// </summary>
		/// <remarks>
		/// Subclasses may override this method, but should call the base method.</remarks>
		/// <param name="builder">The JSON builder to add the properties to.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base members are written first so the inherited properties precede this class's
			// own in the output; an override that skips this call drops them.
			base.AddMembers(builder);
			// The value, its HasValue flag and the option travel together; the builder decides
			// from the flag and option whether the member is written, so a property that was never
			// set is not confused with one set to its default, such as SiteId 0 or IsActive false.
			builder.AddMember<string>(_LocationNamePropertyName, _LocationName, _LocationNameHasValue, JsonBuilderOptions.EmitNotSet, v => JsonBuilder.SerializeString(v));
			builder.AddMember<string>(_OwnerIdPropertyName, _OwnerId, _OwnerIdHasValue, JsonBuilderOptions.ExcludeEmpty, v => JsonBuilder.SerializeString(v));
			// SiteId 0 is a valid "not given" value per the property's own documentation; with
			// ExcludeEmpty it may be left out even when set.
			builder.AddMember<int>(_SiteIdPropertyName, _SiteId, _SiteIdHasValue, JsonBuilderOptions.ExcludeEmpty, v => JsonBuilder.SerializeInt(v));
			builder.AddMember<ExternalDBDataContract>(_ExternalDBInfoPropertyName, _ExternalDBInfo, _ExternalDBInfoHasValue, JsonBuilderOptions.ExcludeEmpty, v => JsonBuilder.SerializeDataContract(v));
			builder.AddMember<bool>(_IsActivePropertyName, _IsActive, _IsActiveHasValue, JsonBuilderOptions.ExcludeEmpty, v => JsonBuilder.SerializeBoolean(v));
			builder.AddMember<bool>(_IsPrivatePropertyName, _IsPrivate, _IsPrivateHasValue, JsonBuilderOptions.ExcludeEmpty, v => JsonBuilder.SerializeBoolean(v));
			builder.AddMember<bool>(_DefaultAddressPropertyName, _DefaultAddress, _DefaultAddressHasValue, JsonBuilderOptions.ExcludeEmpty, v => JsonBuilder.SerializeBoolean(v));
			builder.AddMember<int>(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.ExcludeEmpty, v => JsonBuilder.SerializeInt(v));
			builder.AddMember<LocationAddressDataContract>(_LocationAddressPropertyName, _LocationAddress, _LocationAddressHasValue, JsonBuilderOptions.ExcludeEmpty, v => JsonBuilder.SerializeDataContract(v));
			builder.AddMember<List<LocationContactDataContract>>(_ContactDetailsPropertyName, _ContactDetails, _ContactDetailsHasValue, JsonBuilderOptions.ExcludeEmpty, list0 => JsonBuilder.SerializeList(list0, v => JsonBuilder.SerializeDataContract(v)));
			builder.AddMember<List<AttributeDataContract>>(_LocationAttributePropertyName, _LocationAttribute, _LocationAttributeHasValue, JsonBuilderOptions.ExcludeEmpty, list0 => JsonBuilder.SerializeList(list0, v => JsonBuilder.SerializeDataContract(v)));
		}

		/// <summary>
		/// Creates a new instance of the LocationDataContract class from JSON.
		/// </summary>
		/// <param name="json">The JSON string (in official JSON format, starting and ending with braces) to create the LocationDataContract instance from.</param>
		/// <returns>The initialized LocationDataContract instance.</returns>
		/// <exception cref="FormatException">Thrown if the string is not in the correct format.</exception>
		public static LocationDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON dictionary to an instance of the LocationDataContract class.
		/// </summary>
		/// <remarks>This method determines which subclass of LocationDataContract to instantiate and returns the appropriate instance.</remarks>
		/// <param name="json">The JSON dictionary to convert.</param>
		/// <returns>The initialized LocationDataContract instance being converted from JSON.</returns>

		public static LocationDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			// The discriminator comes from the JSON itself; a null or unregistered type name falls
			// back to the base class rather than failing, so unknown subtypes still load with only
			// the fields this class knows.
			var type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, LocationDataContract> factory;
			// Both checks are needed: Dictionary.TryGetValue throws ArgumentNullException on a
			// null key, so the null test must come first.
			if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
				return factory(json);
			return new LocationDataContract(json);
		}

		/// <summary>
		/// Keyed by the JSON type name; each class in this file keeps its own table, so registering
		/// here does not affect LocationAddressDataContract or LocationContactDataContract lookups.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, LocationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LocationDataContract>>();

		/// <summary>
		/// Registers a subtype factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LocationDataContract> factory)
		{
			// Indexer assignment means a second registration under the same type name silently
			// replaces the earlier factory instead of throwing. The dictionary is static and
			// unsynchronized, so registration should finish before concurrent parsing starts.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string that represents the current LocationDataContract.
		/// </summary>
		/// <returns>A string that represents the current LocationDataContract.</returns>
		public override string ToString()
		{
			// Each field prints "<not set>" when its flag is false, which keeps a never-assigned
			// field distinct from one explicitly set to null, 0 or false. Lists and nested
			// contracts print via Convert.ToString, so a List shows only its type name, not its
			// elements.
			return string.Format("[LocationDataContract: LocationName='{0}', OwnerId='{1}', SiteId='{2}', ExternalDBInfo='{3}', IsActive='{4}', IsPrivate='{5}', DefaultAddress='{6}', Version='{7}', LocationAddress='{8}', ContactDetails='{9}', LocationAttribute='{10}']", _LocationNameHasValue ? Convert.ToString(_LocationName) : "<not set>", _OwnerIdHasValue ? Convert.ToString(_OwnerId) : "<not set>", _SiteIdHasValue ? Convert.ToString(_SiteId) : "<not set>", _ExternalDBInfoHasValue ? Convert.ToString(_ExternalDBInfo) : "<not set>", _IsActiveHasValue ? Convert.ToString(_IsActive) : "<not set>", _IsPrivateHasValue ? Convert.ToString(_IsPrivate) : "<not set>", _DefaultAddressHasValue ? Convert.ToString(_DefaultAddress) : "<not set>", _VersionHasValue ? Convert.ToString(_Version) : "<not set>", _LocationAddressHasValue ? Convert.ToString(_LocationAddress) : "<not set>", _ContactDetailsHasValue ? Convert.ToString(_ContactDetails) : "<not set>", _LocationAttributeHasValue ? Convert.ToString(_LocationAttribute) : "<not set>");
		}
	}

	public class LocationAddressDataContract : BaseAddressDataContract
	{
		private const string _IsDefForIndivPropertyName = "isDefForIndiv";

		/// <summary>
		/// Indicates whether this is the default location for the individual.
		/// </summary>
		public bool IsDefForIndiv
		{
			get { return _IsDefForIndiv; }
			set { _IsDefForIndiv = value; _IsDefForIndivHasValue = true; }
		}
		private bool _IsDefForIndiv;
		private bool _IsDefForIndivHasValue;

		/// <summary>
		/// Whether IsDefForIndiv has been set.
		/// </summary>
		public bool IsDefForIndivHasValue
		{
			get { return _IsDefForIndivHasValue; }
		}

		/// <summary>
		/// Creates an empty LocationAddressDataContract.
		/// </summary>
		public LocationAddressDataContract()
		{
			// The constructor stamps the type URN so an instance built in code carries its
			// discriminator when serialized; the JSON constructor does not set it here and relies
			// on the base constructor.
			__TypeValue = "urn:pelmedex.com:journeymap:locationAddress";
		}

		/// <summary>
		/// Initializes a new LocationAddressDataContract from a JSON dictionary.
		/// </summary>
		/// <remarks>This overload should only be called by subtypes. To create a new instance from json, use ConvertFromJson(IDictionary).</remarks>
		protected LocationAddressDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_IsDefForIndivPropertyName, v => IsDefForIndiv = v, JsonConverters.ToBoolean, JsonBuilderOptions.ExcludeEmpty, "LocationAddressDataContract");
		}

		/// <summary>
		/// Adds the data contract members to the JSON builder.
		/// </summary>
		/// <remarks>
		/// Subclasses may override this method, but should call the base method.</remarks>
		/// <param name="builder">The JSON builder to add the properties to.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<bool>(_IsDefForIndivPropertyName, _IsDefForIndiv, _IsDefForIndivHasValue, JsonBuilderOptions.ExcludeEmpty, v => JsonBuilder.SerializeBoolean(v));
		}

		/// <summary>
		/// Creates a new instance of the LocationAddressDataContract class from JSON.
		/// </summary>
		/// <param name="json">The JSON string (in official JSON format, starting and ending with braces) to create the LocationAddressDataContract instance from.</param>
		/// <returns>The initialized LocationAddressDataContract instance.</returns>
		/// <exception cref="FormatException">Thrown if the string is not in the correct format.</exception>
		public static LocationAddressDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON dictionary to an instance of the LocationAddressDataContract class.
		/// </summary>
		/// <remarks>This method determines which subclass of LocationAddressDataContract to instantiate and returns the appropriate instance.</remarks>
		/// <param name="json">The JSON dictionary to convert.</param>
		/// <returns>The initialized LocationAddressDataContract instance being converted from JSON.</returns>

		public new static LocationAddressDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, LocationAddressDataContract> factory;
			if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
				return factory(json);
			return new LocationAddressDataContract(json);
		}

		/// <summary>
		/// Separate from the LocationDataContract table; RegisterSubtype below also feeds the
		/// BaseAddressDataContract table.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, LocationAddressDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LocationAddressDataContract>>();

		/// <summary>
		/// Registers a subtype factory.
		/// </summary>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LocationAddressDataContract> factory)
		{
			// Registering in this class's table alone is not enough: a location address nested
			// where only BaseAddressDataContract is expected is resolved through the base table,
			// so the factory is added to both.
			_SubtypeFactories[typeName] = factory;
			// The factory returns LocationAddressDataContract, which converts to the base factory
			// type through delegate covariance on the return type.
			BaseAddressDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string that represents the current LocationAddressDataContract.
		/// </summary>
		/// <returns>A string that represents the current LocationAddressDataContract.</returns>
		public override string ToString()
		{
			// The cast to object makes string.Format take the single-object overload rather than
			// treating the string as a params array element.
			return string.Format("[LocationAddressDataContract: IsDefForIndiv='{0}']", (object)(_IsDefForIndivHasValue ? Convert.ToString(_IsDefForIndiv) : "<not set>"));
		}
	}

	public class LocationContactDataContract : BaseContactDataContract
	{
		private const string _IsDefForIndivPropertyName = "isDefForIndiv";

		/// <summary>
		/// Indicates whether this is the default location for the individual.
		/// </summary>
		public bool IsDefForIndiv
		{
			get { return _IsDefForIndiv; }
			set { _IsDefForIndiv = value; _IsDefForIndivHasValue = true; }
		}
		private bool _IsDefForIndiv;
		private bool _IsDefForIndivHasValue;

		/// <summary>
		/// Whether IsDefForIndiv has been set.
		/// </summary>
		public bool IsDefForIndivHasValue
		{
			get { return _IsDefForIndivHasValue; }
		}

		/// <summary>
		/// Creates an empty LocationContactDataContract.
		/// </summary>
		public LocationContactDataContract()
		{
			// Gives contacts built in code their type URN for serialization, matching what
			// ConvertFromJson dispatches on.
			__TypeValue = "urn:pelmedex.com:journeymap:locationContact";
		}

		/// <summary>
		/// Initializes a new LocationContactDataContract from a JSON dictionary.
		/// </summary>
		/// <remarks>This overload should only be called by subtypes. To create a new instance from json, use ConvertFromJson(IDictionary).</remarks>
		protected LocationContactDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_IsDefForIndivPropertyName, v => IsDefForIndiv = v, JsonConverters.ToBoolean, JsonBuilderOptions.ExcludeEmpty, "LocationContactDataContract");
		}

		/// <summary>
		/// Adds the data contract members to the JSON builder.
		/// </summary>
		/// <remarks>
		/// Subclasses may override this method, but should call the base method.</remarks>
		/// <param name="builder">The JSON builder to add the properties to.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<bool>(_IsDefForIndivPropertyName, _IsDefForIndiv, _IsDefForIndivHasValue, JsonBuilderOptions.ExcludeEmpty, v => JsonBuilder.SerializeBoolean(v));
		}

		/// <summary>
		/// Creates a new instance of the LocationContactDataContract class from JSON.
		/// </summary>
		/// <param name="json">The JSON string (in official JSON format, starting and ending with braces) to create the LocationContactDataContract instance from.</param>
		/// <returns>The initialized LocationContactDataContract instance.</returns>
		/// <exception cref="FormatException">Thrown if the string is not in the correct format.</exception>
		public static LocationContactDataContract CreateFromJson(string json)
		{
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts a JSON dictionary to an instance of the LocationContactDataContract class.
		/// </summary>
		/// <remarks>This method determines which subclass of LocationContactDataContract to instantiate and returns the appropriate instance.</remarks>
		/// <param name="json">The JSON dictionary to convert.</param>
		/// <returns>The initialized LocationContactDataContract instance being converted from JSON.</returns>

		public new static LocationContactDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			var type = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, LocationContactDataContract> factory;
			if (type != null && _SubtypeFactories.TryGetValue(type, out factory))
				return factory(json);
			return new LocationContactDataContract(json);
		}

		/// <summary>
		/// Separate from the other tables in this file; RegisterSubtype below also feeds the
		/// BaseContactDataContract table.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, LocationContactDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LocationContactDataContract>>();

		/// <summary>
		/// Registers a subtype factory.
		/// </summary>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LocationContactDataContract> factory)
		{
			// As with addresses, the factory goes into both this table and the base contact table
			// so the subtype is found whichever ConvertFromJson resolves it.
			_SubtypeFactories[typeName] = factory;
			BaseContactDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Returns a string that represents the current LocationContactDataContract.
		/// </summary>
		/// <returns>A string that represents the current LocationContactDataContract.</returns>
		public override string ToString()
		{
			// Only IsDefForIndiv is shown; members inherited from BaseContactDataContract are not
			// included in this summary.
			return string.Format("[LocationContactDataContract: IsDefForIndiv='{0}']", (object)(_IsDefForIndivHasValue ? Convert.ToString(_IsDefForIndiv) : "<not set>"));
		}
	}
}
