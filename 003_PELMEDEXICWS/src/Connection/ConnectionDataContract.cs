/*
 * Converts connection-related enums to and from JSON integers, and defines JSON data contracts for
 * alternate hosts and for authenticated connection request settings. Each contract reads its
 * members from a parsed JSON dictionary in a protected constructor and writes them back in
 * AddMembers. The same property-name constants drive both directions, so a value round-trips under
 * one key. A HasValue flag beside each member tells a member that was never assigned from one
 * assigned a default or null. ConvertFromJson picks a subtype by looking up the JSON type name in
 * a per-class static factory table, and falls back to constructing the class itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection
{
	/// <summary>
	/// Each enum gets three helpers: one writes a value as its underlying int, one writes a
	/// nullable value as a JSON null or that int, and one reads an object back into the enum.
	/// </summary>
	public static class JsonSerializedEnumConverters
	{
		public static string Serialize(BackupStateDataContract value)
		{
			return JsonBuilder.SerializeInt((int)value);
		}

		/// <summary>
		/// A nullable with no value becomes a JSON null rather than 0, so an absent value stays
		/// distinct from the enum's zero member.
		/// </summary>
		public static string Serialize(Nullable<BackupStateDataContract> value)
		{
			if(!value.HasValue)
			{
				return JsonBuilder.SerializeNull();
			}

			return JsonBuilder.SerializeInt((int)value.Value);
		}
		/// <summary>
		/// Convert.ToInt32 accepts any convertible number or numeric string, e.g. a parsed 2L or
		/// "2" both give 2, and a null object gives 0. The cast then does no range check, so an int
		/// outside the enum's declared members still yields an enum value. A non-numeric string
		/// throws FormatException.
		/// </summary>
		public static BackupStateDataContract ToBackupStateDataContract(object input)
		{
			int value = Convert.ToInt32(input);
			return (BackupStateDataContract)value;
		}
		public static string Serialize(ConnectionStateDataContract value)
		{
			return JsonBuilder.SerializeInt((int)value);
		}

		public static string Serialize(Nullable<ConnectionStateDataContract> value)
		{
			if(!value.HasValue)
			{
				return JsonBuilder.SerializeNull();
			}

			return JsonBuilder.SerializeInt((int)value.Value);
		}
		public static ConnectionStateDataContract ToConnectionStateDataContract(object input)
		{
			int value = Convert.ToInt32(input);
			return (ConnectionStateDataContract)value;
		}
		public static string Serialize(StationConnectionModeDataContract value)
		{
			return JsonBuilder.SerializeInt((int)value);
		}

		public static string Serialize(Nullable<StationConnectionModeDataContract> value)
		{
			if(!value.HasValue)
			{
				return JsonBuilder.SerializeNull();
			}

			return JsonBuilder.SerializeInt((int)value.Value);
		}
		public static StationConnectionModeDataContract ToStationConnectionModeDataContract(object input)
		{
			int value = Convert.ToInt32(input);
			return (StationConnectionModeDataContract)value;
		}
		public static string Serialize(StationSettingsTypeDataContract value)
		{
			return JsonBuilder.SerializeInt((int)value);
		}

		public static string Serialize(Nullable<StationSettingsTypeDataContract> value)
		{
			if(!value.HasValue)
			{
				return JsonBuilder.SerializeNull();
			}

			return JsonBuilder.SerializeInt((int)value.Value);
		}
		public static StationSettingsTypeDataContract ToStationSettingsTypeDataContract(object input)
		{
			int value = Convert.ToInt32(input);
			return (StationSettingsTypeDataContract)value;
		}
		public static string Serialize(SupportedMediaTypeDataContract value)
		{
			return JsonBuilder.SerializeInt((int)value);
		}

		public static string Serialize(Nullable<SupportedMediaTypeDataContract> value)
		{
			if(!value.HasValue)
			{
				return JsonBuilder.SerializeNull();
			}

			return JsonBuilder.SerializeInt((int)value.Value);
		}
		/// <summary>
		/// Reading uses the same int-to-enum cast as the other enums, so the int written by
		/// Serialize reads back as the same member.
		/// </summary>
		public static SupportedMediaTypeDataContract ToSupportedMediaTypeDataContract(object input)
		{
			int value = Convert.ToInt32(input);
			return (SupportedMediaTypeDataContract)value;
		}
	}
	/// <summary>
	/// Carries an optional error id and message together with a list of host names, all of them
	/// JSON-backed.
	/// </summary>
	public class AlternateHostsDataContract : DataContractBase
	{
		/// <summary>
		/// These keys are shared by the JSON constructor and AddMembers, so a rename here changes
		/// both the read side and the write side.
		/// </summary>
		private const string _ErrorIdPropertyName = "errorId";
		private const string _MessagePropertyName = "message";
		private const string _AlternateHostListPropertyName = "alternateHostList";

		#region Constructors

		public AlternateHostsDataContract() : base()
		{
		}
			
		/// <summary>
		/// Each SetValue call assigns through the property setter, so every member read from the
		/// JSON also sets its HasValue flag. The option passed here matches the one AddMember uses
		/// for the same key.
		/// </summary>
		protected AlternateHostsDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_ErrorIdPropertyName, value => ErrorId = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "AlternateHostsDataContract");
			json.SetValue(_MessagePropertyName, value => Message = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "AlternateHostsDataContract");
			// The list is converted element by element with JsonConverters.ToString into a new
			// List<string>.
			json.SetValue(_AlternateHostListPropertyName, value => AlternateHostList = value, o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString), JsonBuilderOptions.Default, "AlternateHostsDataContract");
		}

		#endregion

		#region Static Methods
		/// <summary>
		/// Maps a JSON type name to a factory for a derived class. This class registers nothing
		/// itself, so the table starts empty and is filled only by RegisterSubtype.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AlternateHostsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AlternateHostsDataContract>>();

		/// <summary>
		/// Parses the text as a JSON object and then takes the same type-dispatch path as
		/// ConvertFromJson.
		/// </summary>
		public static AlternateHostsDataContract CreateFromJson(string json)
		{
			return AlternateHostsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// If the JSON has no type name, or its name is not in the table, a plain
		/// AlternateHostsDataContract is built from the dictionary.
		/// </summary>
		public static AlternateHostsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeValue = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AlternateHostsDataContract> factory;
			if(typeValue != null && _SubtypeFactories.TryGetValue(typeValue, out factory))
			{
				return factory(json);
			}
			return new AlternateHostsDataContract(json);
		}

		/// <summary>
		/// Assigning through the indexer replaces any factory already registered under the same
		/// name instead of throwing.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlternateHostsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		#endregion

		#region Properties
		private string _ErrorId;
		/// <summary>
		/// Only the setters set these flags, and nothing clears them. Assigning null still counts
		/// as a value, so ErrorIdHasValue is true after ErrorId = null.
		/// </summary>
		private bool _ErrorIdHasValue;
		private string _Message;
		private bool _MessageHasValue;
		private List<string> _AlternateHostList;
		private bool _AlternateHostListHasValue;

		public string ErrorId
		{
			get { return _ErrorId; }
			// The flag is set even when the value equals the current one, so any assignment marks
			// the member for output.
			set
			{
				_ErrorId = value;
				_ErrorIdHasValue = true;
			}
		}

		public bool ErrorIdHasValue
		{
			get { return _ErrorIdHasValue; }
		}

		public string Message
		{
			get { return _Message; }
			set
			{
				_Message = value;
				_MessageHasValue = true;
			}
		}

		public bool MessageHasValue
		{
			get { return _MessageHasValue; }
		}

		public List<string> AlternateHostList
		{
			get { return _AlternateHostList; }
			set
			{
				_AlternateHostList = value;
				_AlternateHostListHasValue = true;
			}
		}

		public bool AlternateHostListHasValue
		{
			get { return _AlternateHostListHasValue; }
		}

		#endregion
		
		#region Methods

		/// <summary>
		/// Base members are added first and this class's members after them. Each AddMember
		/// receives the HasValue flag, so the builder can tell an unassigned member from an
		/// assigned null.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ErrorIdPropertyName, _ErrorId, _ErrorIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember(_MessagePropertyName, _Message, _MessageHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			// The list serializer is given a per-element string serializer, mirroring the ToList
			// conversion used when reading.
			builder.AddMember(_AlternateHostListPropertyName, _AlternateHostList, _AlternateHostListHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
		}

		/// <summary>
		/// Unassigned members print as "&lt;not set&gt;", and assigned ones print through
		/// Convert.ToString, so an assigned null prints as an empty string.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[AlternateHostsDataContract: ErrorId='{0}', Message='{1}', AlternateHostList='{2}']",
				_ErrorIdHasValue ? Convert.ToString(_ErrorId) : "<not set>",
				_MessageHasValue ? Convert.ToString(_Message) : "<not set>",
				_AlternateHostListHasValue ? Convert.ToString(_AlternateHostList) : "<not set>");
		}

		#endregion
	}
	/// <summary>
	/// Common base for the connection settings variants, holding the application name and two
	/// optional marketplace fields. Parsing through this class can return a subclass, chosen by the
	/// JSON type name.
	/// </summary>
	public class BaseAuthConnectionRequestSettingsDataContract : DataContractBase
	{
		private const string _ApplicationNamePropertyName = "applicationName";
		private const string _MarketPlaceApplicationLicenseNamePropertyName = "marketPlaceApplicationLicenseName";
		private const string _MarketPlaceApplicationCodePropertyName = "marketPlaceApplicationCode";

		#region Constructors

		/// <summary>
		/// The constructor is protected, so outside callers obtain instances only through
		/// ConvertFromJson, CreateFromJson or a public subclass constructor.
		/// </summary>
		protected BaseAuthConnectionRequestSettingsDataContract() : base()
		{
		}
			
		protected BaseAuthConnectionRequestSettingsDataContract(IDictionary<string, object> json) : base(json)
		{
			// ApplicationName is read with the Default option while the two marketplace fields use
			// Optional; AddMembers uses the same pairing.
			json.SetValue(_ApplicationNamePropertyName, value => ApplicationName = value, JsonConverters.ToString, JsonBuilderOptions.Default, "BaseAuthConnectionRequestSettingsDataContract");
			json.SetValue(_MarketPlaceApplicationLicenseNamePropertyName, value => MarketPlaceApplicationLicenseName = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "BaseAuthConnectionRequestSettingsDataContract");
			json.SetValue(_MarketPlaceApplicationCodePropertyName, value => MarketPlaceApplicationCode = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "BaseAuthConnectionRequestSettingsDataContract");
		}

		#endregion

		#region Static Methods
		private static readonly Dictionary<string, Func<IDictionary<string, object>, BaseAuthConnectionRequestSettingsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, BaseAuthConnectionRequestSettingsDataContract>>();
		/// <summary>
		/// Pre-registers three type names so that parsing through this base resolves them to their
		/// subclasses. Each factory forwards to that subclass's own ConvertFromJson, which can
		/// dispatch again through the subclass's table.
		/// </summary>
		static BaseAuthConnectionRequestSettingsDataContract()
		{
			_SubtypeFactories["urn:pelmedex.com:connection:authTokenConnectionRequestSettings"] = (IDictionary<string, object> json) => { return AuthTokenConnectionRequestSettingsDataContract.ConvertFromJson(json); };
			_SubtypeFactories["urn:pelmedex.com:connection:icAuthConnectionRequestSettings"] = (IDictionary<string, object> json) => { return IcAuthConnectionRequestSettingsDataContract.ConvertFromJson(json); };
			_SubtypeFactories["urn:pelmedex.com:connection:singleSignOnTokenConnectionRequestSettings"] = (IDictionary<string, object> json) => { return SingleSignOnTokenConnectionRequestSettingsDataContract.ConvertFromJson(json); };
		}

		public static BaseAuthConnectionRequestSettingsDataContract CreateFromJson(string json)
		{
			return BaseAuthConnectionRequestSettingsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Example: JSON whose type name is
		/// "urn:pelmedex.com:connection:authTokenConnectionRequestSettings" matches an entry from
		/// the static constructor. That entry calls
		/// AuthTokenConnectionRequestSettingsDataContract.ConvertFromJson, whose own table is empty
		/// unless something was registered, so the result is a new AuthToken instance built from
		/// the same dictionary.
		/// </summary>
		public static BaseAuthConnectionRequestSettingsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeValue = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, BaseAuthConnectionRequestSettingsDataContract> factory;
			if(typeValue != null && _SubtypeFactories.TryGetValue(typeValue, out factory))
			{
				return factory(json);
			}
			// Reached for a missing or unregistered type name, so the result carries only the base
			// members.
			return new BaseAuthConnectionRequestSettingsDataContract(json);
		}

		/// <summary>
		/// Later registrations under a name that the static constructor already set replace that
		/// factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseAuthConnectionRequestSettingsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		#endregion

		#region Properties
		private string _ApplicationName;
		private bool _ApplicationNameHasValue;
		private string _MarketPlaceApplicationLicenseName;
		private bool _MarketPlaceApplicationLicenseNameHasValue;
		private string _MarketPlaceApplicationCode;
		private bool _MarketPlaceApplicationCodeHasValue;

		public string ApplicationName
		{
			get { return _ApplicationName; }
			set
			{
				_ApplicationName = value;
				_ApplicationNameHasValue = true;
			}
		}

		public bool ApplicationNameHasValue
		{
			get { return _ApplicationNameHasValue; }
		}

		public string MarketPlaceApplicationLicenseName
		{
			get { return _MarketPlaceApplicationLicenseName; }
			set
			{
				_MarketPlaceApplicationLicenseName = value;
				_MarketPlaceApplicationLicenseNameHasValue = true;
			}
		}

		public bool MarketPlaceApplicationLicenseNameHasValue
		{
			get { return _MarketPlaceApplicationLicenseNameHasValue; }
		}

		public string MarketPlaceApplicationCode
		{
			get { return _MarketPlaceApplicationCode; }
			set
			{
				_MarketPlaceApplicationCode = value;
				_MarketPlaceApplicationCodeHasValue = true;
			}
		}

		public bool MarketPlaceApplicationCodeHasValue
		{
			get { return _MarketPlaceApplicationCodeHasValue; }
		}

		#endregion
		
		#region Methods

		/// <summary>
		/// Called by the base serialization after it adds its own members; subclasses call this
		/// before appending theirs.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_ApplicationNamePropertyName, _ApplicationName, _ApplicationNameHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			builder.AddMember(_MarketPlaceApplicationLicenseNamePropertyName, _MarketPlaceApplicationLicenseName, _MarketPlaceApplicationLicenseNameHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember(_MarketPlaceApplicationCodePropertyName, _MarketPlaceApplicationCode, _MarketPlaceApplicationCodeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Lists only the three members declared here; subclasses override this with their own
		/// listing.
		/// </summary>
		public override string ToString()
		{
			return string.Format("[BaseAuthConnectionRequestSettingsDataContract: ApplicationName='{0}', MarketPlaceApplicationLicenseName='{1}', MarketPlaceApplicationCode='{2}']",
				_ApplicationNameHasValue ? Convert.ToString(_ApplicationName) : "<not set>",
				_MarketPlaceApplicationLicenseNameHasValue ? Convert.ToString(_MarketPlaceApplicationLicenseName) : "<not set>",
				_MarketPlaceApplicationCodeHasValue ? Convert.ToString(_MarketPlaceApplicationCode) : "<not set>");
		}

		#endregion
	}

	/// <summary>
	/// Adds a user ID to the base settings. Its own factory table lets parsing through this class
	/// resolve the IC-auth subtype.
	/// </summary>
	public class AuthConnectionRequestSettingsDataContract : BaseAuthConnectionRequestSettingsDataContract
	{
		private const string _UserIDPropertyName = "userID";

		#region Constructors

		protected AuthConnectionRequestSettingsDataContract() : base()
		{
			// Only instances created with new get this type value. The JSON constructor leaves the
			// type to base(json).
			__TypeValue = "urn:pelmedex.com:connection:authConnectionRequestSettings";
		}
			
		protected AuthConnectionRequestSettingsDataContract(IDictionary<string, object> json) : base(json)
		{
			json.SetValue(_UserIDPropertyName, value => UserID = value, JsonConverters.ToString, JsonBuilderOptions.Default, "AuthConnectionRequestSettingsDataContract");
		}

		#endregion

		#region Static Methods
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AuthConnectionRequestSettingsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AuthConnectionRequestSettingsDataContract>>();
		/// <summary>
		/// Registers only the IC-auth subtype, whose factory forwards to that class's
		/// ConvertFromJson.
		/// </summary>
		static AuthConnectionRequestSettingsDataContract()
		{
			_SubtypeFactories["urn:pelmedex.com:connection:icAuthConnectionRequestSettings"] = (IDictionary<string, object> json) => { return IcAuthConnectionRequestSettingsDataContract.ConvertFromJson(json); };
		}

		/// <summary>
		/// The new modifier hides the base static methods. A call through this class name uses this
		/// table, while a call through the base name uses the base table.
		/// </summary>
		public static new AuthConnectionRequestSettingsDataContract CreateFromJson(string json)
		{
			return AuthConnectionRequestSettingsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new AuthConnectionRequestSettingsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeValue = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AuthConnectionRequestSettingsDataContract> factory;
			if(typeValue != null && _SubtypeFactories.TryGetValue(typeValue, out factory))
			{
				return factory(json);
			}
			return new AuthConnectionRequestSettingsDataContract(json);
		}

		/// <summary>
		/// Writes the factory to both tables, so the registered type name is resolved whether
		/// parsing starts here or at the base class.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AuthConnectionRequestSettingsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			// The factory returns this class's type, which converts implicitly to the base
			// factory's return type and so fits the base table.
			BaseAuthConnectionRequestSettingsDataContract.RegisterSubtype(typeName, factory);
		}

		#endregion

		#region Properties
		private string _UserID;
		private bool _UserIDHasValue;

		public string UserID
		{
			get { return _UserID; }
			set
			{
				_UserID = value;
				_UserIDHasValue = true;
			}
		}

		public bool UserIDHasValue
		{
			get { return _UserIDHasValue; }
		}

		#endregion
		
		#region Methods

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_UserIDPropertyName, _UserID, _UserIDHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
		}

		public override string ToString()
		{
			return string.Format("[AuthConnectionRequestSettingsDataContract: UserID='{0}']",
				_UserIDHasValue ? Convert.ToString(_UserID) : "<not set>");
		}

		#endregion
	}

	/// <summary>
	/// Settings for connecting with an existing auth token: a GUID seed, the token, the session it
	/// came from, and an optional flag for disconnecting that session.
	/// </summary>
	public class AuthTokenConnectionRequestSettingsDataContract : BaseAuthConnectionRequestSettingsDataContract
	{
		private const string _AuthTokenSeedPropertyName = "authTokenSeed";
		private const string _AuthTokenPropertyName = "authToken";
		private const string _AuthTokenSourceSessionPropertyName = "authTokenSourceSession";
		private const string _DisconnectSourceSessionPropertyName = "disconnectSourceSession";

		#region Constructors

		public AuthTokenConnectionRequestSettingsDataContract() : base()
		{
			// This string is the same key under which the base static constructor maps this
			// class's factory, so a new instance's type name matches the base table entry.
			__TypeValue = "urn:pelmedex.com:connection:authTokenConnectionRequestSettings";
		}
			
		protected AuthTokenConnectionRequestSettingsDataContract(IDictionary<string, object> json) : base(json)
		{
			// The seed is converted with JsonConverters.ToGuid, and the optional disconnect flag
			// with ToBoolean.
			json.SetValue(_AuthTokenSeedPropertyName, value => AuthTokenSeed = value, JsonConverters.ToGuid, JsonBuilderOptions.Default, "AuthTokenConnectionRequestSettingsDataContract");
			json.SetValue(_AuthTokenPropertyName, value => AuthToken = value, JsonConverters.ToString, JsonBuilderOptions.Default, "AuthTokenConnectionRequestSettingsDataContract");
			json.SetValue(_AuthTokenSourceSessionPropertyName, value => AuthTokenSourceSession = value, JsonConverters.ToString, JsonBuilderOptions.Default, "AuthTokenConnectionRequestSettingsDataContract");
			json.SetValue(_DisconnectSourceSessionPropertyName, value => DisconnectSourceSession = value, JsonConverters.ToBoolean, JsonBuilderOptions.Optional, "AuthTokenConnectionRequestSettingsDataContract");
		}
		#endregion

		#region Static Methods
		/// <summary>
		/// No entries are added in this class, so ConvertFromJson here builds this class directly
		/// unless RegisterSubtype has been called.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, AuthTokenConnectionRequestSettingsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AuthTokenConnectionRequestSettingsDataContract>>();

		public static new AuthTokenConnectionRequestSettingsDataContract CreateFromJson(string json)
		{
			return AuthTokenConnectionRequestSettingsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}

		public static new AuthTokenConnectionRequestSettingsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeValue = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AuthTokenConnectionRequestSettingsDataContract> factory;
			if(typeValue != null && _SubtypeFactories.TryGetValue(typeValue, out factory))
			{
				return factory(json);
			}
			return new AuthTokenConnectionRequestSettingsDataContract(json);
		}

		/// <summary>
		/// As in the user ID subclass, registration also goes to the base table so that base-level
		/// parsing finds the new subtype.
		/// </summary>
		public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AuthTokenConnectionRequestSettingsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
			BaseAuthConnectionRequestSettingsDataContract.RegisterSubtype(typeName, factory);
		}

		#endregion

		#region Properties
		/// <summary>
		/// A Guid cannot be null, so only the HasValue flag tells an unassigned seed from an
		/// assigned one.
		/// </summary>
		private Guid _AuthTokenSeed;
		private bool _AuthTokenSeedHasValue;
		private string _AuthToken;
		private bool _AuthTokenHasValue;
		private string _AuthTokenSourceSession;
		private bool _AuthTokenSourceSessionHasValue;
		/// <summary>
		/// A bool defaults to false, so an unset disconnect flag and a false one differ only in
		/// DisconnectSourceSessionHasValue.
		/// </summary>
		private bool _DisconnectSourceSession;
		private bool _DisconnectSourceSessionHasValue;

		public Guid AuthTokenSeed
		{
			get { return _AuthTokenSeed; }
			set
			{
				_AuthTokenSeed = value;
				_AuthTokenSeedHasValue = true;
			}
		}

		public bool AuthTokenSeedHasValue
		{
			get { return _AuthTokenSeedHasValue; }
		}

		public string AuthToken
		{
			get { return _AuthToken; }
			set
			{
				_AuthToken = value;
				_AuthTokenHasValue = true;
			}
		}

		public bool AuthTokenHasValue
		{
			get { return _AuthTokenHasValue; }
		}

		public string AuthTokenSourceSession
		{
			get { return _AuthTokenSourceSession; }
			set
			{
				_AuthTokenSourceSession = value;
				_AuthTokenSourceSessionHasValue = true;
			}
		}

		public bool AuthTokenSourceSessionHasValue
		{
			get { return _AuthTokenSourceSessionHasValue; }
		}

		public bool DisconnectSourceSession
		{
			get { return _DisconnectSourceSession; }
			set
			{
				_DisconnectSourceSession = value;
				_DisconnectSourceSessionHasValue = true;
			}
		}

		public bool DisconnectSourceSessionHasValue
		{
			get { return _DisconnectSourceSessionHasValue; }
		}

		#endregion
		
		#region Methods

		/// <summary>
		/// Inherited application and marketplace members go out first, followed by the seed, token,
		/// source session and the optional disconnect flag.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(_AuthTokenSeedPropertyName, _AuthTokenSeed, _AuthTokenSeedHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeGuid);
			builder.AddMember(_AuthTokenPropertyName, _AuthToken, _AuthTokenHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			builder.AddMember(_AuthTokenSourceSessionPropertyName, _AuthTokenSourceSession, _AuthTokenSourceSessionHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeString);
			// The disconnect flag is written with the Optional option, matching how the JSON
			// constructor reads it.
			builder.AddMember(_DisconnectSourceSessionPropertyName, _DisconnectSourceSession, _DisconnectSourceSessionHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
		}

		/// <summary>
		/// Prints only this class's four members. The Guid and bool are formatted by
		/// Convert.ToString, and unassigned members print as "&lt;not set&gt;".
		/// </summary>
		public override string ToString()
		{
			return string.Format("[AuthTokenConnectionRequestSettingsDataContract: AuthTokenSeed='{0}', AuthToken='{1}', AuthTokenSourceSession='{2}', DisconnectSourceSession='{3}']",
				_AuthTokenSeedHasValue ? Convert.ToString(_AuthTokenSeed) : "<not set>",
				_AuthTokenHasValue ? Convert.ToString(_AuthToken) : "<not set>",
				_AuthTokenSourceSessionHasValue ? Convert.ToString(_AuthTokenSourceSession) : "<not set>",
				_DisconnectSourceSessionHasValue ? Convert.ToString(_DisconnectSourceSession) : "<not set>");
		}

		#endregion
	}
}
