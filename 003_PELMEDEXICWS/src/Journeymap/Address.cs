using System.Linq;

using PELMEDEX.WebServices.Core;

using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Journeymap {
	/// <summary>
	/// Data contract class for the BaseAddress data contract.
	/// </summary>
	public class BaseAddressDataContract : PELMEDEX.WebServices.Core.DataContractBase {
		private const string _StreetPropertyName = "street";
		private const string _StatePropertyName = "state";
		private const string _CityPropertyName = "city";
		private const string _ZipPropertyName = "zip";
		private const string _CountryPropertyName = "country";
		private const string _AddressTypePropertyName = "addressType";
		private const string _IsDefaultPropertyName = "isDefault";
		private const string _VersionPropertyName = "version";

		private string _Street;
		private bool _StreetHasValue;

		private string _State;
		private bool _StateHasValue;

		private string _City;
		private bool _CityHasValue;

		private string _Zip;
		private bool _ZipHasValue;

		private string _Country;
		private bool _CountryHasValue;

		private int _AddressType;
		private bool _AddressTypeHasValue;

		private bool _IsDefault;
		private bool _IsDefaultHasValue;

		private int _Version;
		private bool _VersionHasValue;

		/// <summary>
		/// Registers the two known subtypes under their type URNs. ConvertFromJson can then return
		/// the concrete subclass for a payload that carries either URN.
		/// </summary>
		static BaseAddressDataContract() {
			_SubtypeFactories["urn:pelmedex.com:journeymap:address"] = (json) => AddressDataContract.ConvertFromJson(json);
			_SubtypeFactories["urn:pelmedex.com:journeymap:locationAddress"] = (json) => LocationAddressDataContract.ConvertFromJson(json);
		}

		/// <summary>
		/// Constructs a new instance of the BaseAddress class.
		/// </summary>
		protected BaseAddressDataContract() {}

		/// <summary>
		/// Constructs a new instance of the BaseAddress class and initializes
		/// it with data from the specified dictionary.
		/// </summary>
		/// <param name="json">Dictionary containing the JSON data.</param>
		protected BaseAddressDataContract(IDictionary<string, object> json)
			: base(json) {
			// Each property is assigned through its setter, so only keys present in the dictionary
			// mark their HasValue flag. A key that is absent leaves both the field and its flag at
			// their defaults.
			json.SetValue(_StreetPropertyName, v => Street = v, JsonConverters.ToString, JsonBuilderOptions.Never, "BaseAddressDataContract");
			json.SetValue(_StatePropertyName, v => State = v, JsonConverters.ToString, JsonBuilderOptions.Never, "BaseAddressDataContract");
			json.SetValue(_CityPropertyName, v => City = v, JsonConverters.ToString, JsonBuilderOptions.Never, "BaseAddressDataContract");
			json.SetValue(_ZipPropertyName, v => Zip = v, JsonConverters.ToString, JsonBuilderOptions.Never, "BaseAddressDataContract");
			json.SetValue(_CountryPropertyName, v => Country = v, JsonConverters.ToString, JsonBuilderOptions.Never, "BaseAddressDataContract");
			// AddressType is the only member read with Always, and it is also written with Always
			// in AddMembers. Any change to one side should be matched on the other.
			json.SetValue(_AddressTypePropertyName, v => AddressType = v, JsonConverters.ToInt32, JsonBuilderOptions.Always, "BaseAddressDataContract");
			json.SetValue(_IsDefaultPropertyName, v => IsDefault = v, JsonConverters.ToBoolean, JsonBuilderOptions.Never, "BaseAddressDataContract");
			json.SetValue(_VersionPropertyName, v => Version = v, JsonConverters.ToInt32, JsonBuilderOptions.Never, "BaseAddressDataContract");
		}

		/// <summary>
		/// Gets or sets the Street.
		/// </summary>
		public string Street {
			get { return _Street; }
			set {
				_Street = value;
				_StreetHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the Street has been set.
		/// </summary>
		public bool StreetHasValue {
			get { return _StreetHasValue; }
		}

		/// <summary>
		/// Gets or sets the State.
		/// </summary>
		public string State {
			get { return _State; }
			set {
				_State = value;
				_StateHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the State has been set.
		/// </summary>
		public bool StateHasValue {
			get { return _StateHasValue; }
		}

		/// <summary>
		/// Gets or sets the City.
		/// </summary>
		public string City {
			get { return _City; }
			set {
				_City = value;
				_CityHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the City has been set.
		/// </summary>
		public bool CityHasValue {
			get { return _CityHasValue; }
		}

		/// <summary>
		/// Gets or sets the Zip.
		/// </summary>
		public string Zip {
			get { return _Zip; }
			set {
				_Zip = value;
				_ZipHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the Zip has been set.
		/// </summary>
		public bool ZipHasValue {
			get { return _ZipHasValue; }
		}

		/// <summary>
		/// Gets or sets the Country.
		/// </summary>
		public string Country {
			get { return _Country; }
			set {
				_Country = value;
				_CountryHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the Country has been set.
		/// </summary>
		public bool CountryHasValue {
			get { return _CountryHasValue; }
		}

		/// <summary>
		/// Gets or sets the Type.
		/// </summary>
		public int AddressType {
			get { return _AddressType; }
			set {
				_AddressType = value;
				_AddressTypeHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the Type has been set.
		/// </summary>
		public bool AddressTypeHasValue {
			get { return _AddressTypeHasValue; }
		}

		/// <summary>
		/// Gets or sets the IsDefault.
		/// </summary>
		public bool IsDefault {
			get { return _IsDefault; }
			set {
				_IsDefault = value;
				_IsDefaultHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the IsDefault has been set.
		/// </summary>
		public bool IsDefaultHasValue {
			get { return _IsDefaultHasValue; }
		}

		/// <summary>
		/// Gets or sets the Version.
		/// </summary>
		public int Version {
			get { return _Version; }
			set {
				_Version = value;
				_VersionHasValue = true;
			}
		}

		/// <summary>
		/// Returns true if the Version has been set.
		/// </summary>
		public bool VersionHasValue {
			get { return _VersionHasValue; }
		}

		/// <summary>
		/// The base members are written first, then each field in declaration order. A field whose
		/// HasValue flag is false is omitted unless its option says otherwise.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember(_StreetPropertyName, _Street, _StreetHasValue, JsonBuilderOptions.Never, JsonBuilder.SerializeString);
			builder.AddMember(_StatePropertyName, _State, _StateHasValue, JsonBuilderOptions.Never, JsonBuilder.SerializeString);
			builder.AddMember(_CityPropertyName, _City, _CityHasValue, JsonBuilderOptions.Never, JsonBuilder.SerializeString);
			builder.AddMember(_ZipPropertyName, _Zip, _ZipHasValue, JsonBuilderOptions.Never, JsonBuilder.SerializeString);
			builder.AddMember(_CountryPropertyName, _Country, _CountryHasValue, JsonBuilderOptions.Never, JsonBuilder.SerializeString);
			// AddressType uses Always, so, like the others, it is left out when never set.
			builder.AddMember(_AddressTypePropertyName, _AddressType, _AddressTypeHasValue, JsonBuilderOptions.Always, JsonBuilder.SerializeInt);
			builder.AddMember(_IsDefaultPropertyName, _IsDefault, _IsDefaultHasValue, JsonBuilderOptions.Never, JsonBuilder.SerializeBoolean);
			builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.Never, JsonBuilder.SerializeInt);
		}

		/// <summary>
		/// Constructs an instance of the BaseAddress class and initializes
		/// it with the specified JSON-format string.
		/// </summary>
		/// <param name="json">String containing the JSON data.</param>
		/// <returns>Constructed BaseAddress object.</returns>
		public static BaseAddressDataContract CreateFromJson(string json) {
			// ParseObject assumes the JSON text is an object. A top-level array or scalar fails
			// here with an ArgumentException.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Constructs an instance of the BaseAddress class and initializes
		/// it with the specified dictionary.
		/// </summary>
		/// <param name="json">Dictionary containing the JSON data.</param>
		/// <returns>Constructed BaseAddress object.</returns>
		public static BaseAddressDataContract ConvertFromJson(IDictionary<string, object> json) {
			// Dispatch depends on the type name in the payload. Without one, or with an
			// unregistered name, the result is a plain BaseAddressDataContract.
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, BaseAddressDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}

			return new BaseAddressDataContract(json);
		}

		/// <summary>
		/// This field is declared after the static constructor body, but C# runs static field
		/// initializers before that body, so the dictionary exists when the constructor registers
		/// into it.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, BaseAddressDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, BaseAddressDataContract>>();

		/// <summary>
		/// A later registration for the same type name replaces the earlier factory, including the
		/// two built-in entries.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseAddressDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Converts the value of the current object to its equivalent string representation.
		/// </summary>
		/// <returns>String representation for this object.</returns>
		public override string ToString() {
			// Fields that were never set print as "<not set>". This keeps an explicitly assigned
			// null or 0 distinguishable from an absent value.
			return string.Format("[BaseAddressDataContract: Street='{0}', State='{1}', City='{2}', Zip='{3}', Country='{4}', AddressType='{5}', IsDefault='{6}', Version='{7}']", _StreetHasValue ? Convert.ToString(_Street) : "<not set>", _StateHasValue ? Convert.ToString(_State) : "<not set>", _CityHasValue ? Convert.ToString(_City) : "<not set>", _ZipHasValue ? Convert.ToString(_Zip) : "<not set>", _CountryHasValue ? Convert.ToString(_Country) : "<not set>", _AddressTypeHasValue ? Convert.ToString(_AddressType) : "<not set>", _IsDefaultHasValue ? Convert.ToString(_IsDefault) : "<not set>", _VersionHasValue ? Convert.ToString(_Version) : "<not set>");
		}
	}





	/// <summary>
	/// Data contract class for the Address data contract.
	/// </summary>
	public class AddressDataContract : BaseAddressDataContract {
		/// <summary>
		/// Constructs a new instance of the Address class.
		/// </summary>
		public AddressDataContract()
			: base() {
			// The type URN set here matches the key registered in the base static constructor, so
			// an instance created in code dispatches back to this subclass once serialized and
			// parsed.
			__TypeValue = "urn:pelmedex.com:journeymap:address";
		}

		/// <summary>
		/// Constructs a new instance of the Address class and initializes
		/// it with data from the specified dictionary.
		/// </summary>
		/// <param name="json">Dictionary containing the JSON data.</param>
		protected AddressDataContract(IDictionary<string, object> json)
			: base(json) {}

		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
		}

		/// <summary>
		/// Constructs an instance of the Address class and initializes
		/// it with the specified JSON-format string.
		/// </summary>
		/// <param name="json">String containing the JSON data.</param>
		/// <returns>Constructed Address object.</returns>
		public new static AddressDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Constructs an instance of the Address class and initializes
		/// it with the specified dictionary.
		/// </summary>
		/// <param name="json">Dictionary containing the JSON data.</param>
		/// <returns>Constructed Address object.</returns>
		public new static AddressDataContract ConvertFromJson(IDictionary<string, object> json) {
			// This lookup uses only this class's own registry. The base URN entries do not apply,
			// so a locationAddress payload parsed through this method becomes an
			// AddressDataContract.
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, AddressDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}

			return new AddressDataContract(json);
		}

		/// <summary>
		/// This hides the base registry so that Address-specific factories can return
		/// AddressDataContract.
		/// </summary>
		private new static readonly Dictionary<string, Func<IDictionary<string, object>, AddressDataContract>> _SubtypeFactories =
			new Dictionary<string, Func<IDictionary<string, object>, AddressDataContract>>();

		/// <summary>
		/// The factory is added to both registries so that parsing through either
		/// BaseAddressDataContract or AddressDataContract can reach the subtype.
		/// </summary>
		public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AddressDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
			BaseAddressDataContract.RegisterSubtype(typeName, factory);
		}

		/// <summary>
		/// Converts the value of the current object to its equivalent string representation.
		/// </summary>
		/// <returns>String representation for this object.</returns>
		public override string ToString() {
			// Unlike the base class, this returns a fixed string and shows no field values.
			return "[AddressDataContract]";
		}
	}
}
