using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware {
	/// <summary>
	/// MediaServerDataContract
	/// </summary>
	public class MediaServerDataContract
	: DataContractBase, IStandardProperties {
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";

		private const string _LicenseTypePropertyName = "licenseType";
		private const string _LocationPropertyName = "location";
		private const string _VersionPropertyName = "version";
		private const string _WebConfigUriPropertyName = "webConfigUri";

		#region Member Variables

					/// <summary>
			/// FIELD VALUE
			/// </summary>
			private ConfigurationIdDataContract _ConfigurationId;
			/// <summary>
			/// Set by the property setter even when the value assigned is null. This flag separates
			/// "not set" from "set to null", which decides whether the member is serialized. The
			/// same holds for every HasValue flag below.
			/// </summary>
			private bool _ConfigurationIdHasValue;
					/// <summary>
			/// FIELD VALUE
			/// </summary>
			private DateTime? _CreatedDate;
			private bool _CreatedDateHasValue;
					/// <summary>
			/// FIELD VALUE
			/// </summary>
			private List<CustomAttributeDataContract> _CustomAttributes;
			private bool _CustomAttributesHasValue;
					/// <summary>
			/// FIELD VALUE
			/// </summary>
			private DateTime? _LastModifiedDate;
			private bool _LastModifiedDateHasValue;
					/// <summary>
			/// FIELD VALUE
			/// </summary>
			private string _Notes;
			private bool _NotesHasValue;
			/// <summary>
			/// FIELD VALUE
			/// </summary>
			private string _LicenseType;
			private bool _LicenseTypeHasValue;
			/// <summary>
			/// Location 
			/// </summary>
			private string _Location;
			private bool _LocationHasValue;
			/// <summary>
			/// Version 
			/// </summary>
			private string _Version;
			private bool _VersionHasValue;
			/// <summary>
			/// Media server web configuration Uri
			/// </summary>
			private string _WebConfigUri;
			private bool _WebConfigUriHasValue;
		#endregion

		/// <summary>DataContract.MediaServerDataContract constructor</summary>
		public MediaServerDataContract() {
		}

		/// <summary>DataContract.MediaServerDataContract constructor</summary>
		protected MediaServerDataContract(IDictionary<string, object> json) 
			: base(json) {
					// All members are optional, so a missing key leaves the property untouched and
					// its HasValue flag false. The last argument names this type, apparently for
					// conversion error reports.
					json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o0 => JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "MediaServerDataContract");
					// An absent key leaves CreatedDate unset. A present key goes through the
					// nullable converter, so CreatedDate may end up set but holding null.
					json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Optional, "MediaServerDataContract");
					// Each list element is converted with
					// CustomAttributeDataContract.ConvertFromJson, so registered subtypes of the
					// attribute type are honoured per element.
					json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o0 => JsonConverters.ToList<CustomAttributeDataContract>(o0, o1 => JsonConverters.ToObject<CustomAttributeDataContract>(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "MediaServerDataContract");
					json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Optional, "MediaServerDataContract");
					json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "MediaServerDataContract");

					json.SetValue(_LicenseTypePropertyName, v => LicenseType = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "MediaServerDataContract");
					json.SetValue(_LocationPropertyName, v => Location = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "MediaServerDataContract");
					json.SetValue(_VersionPropertyName, v => Version = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "MediaServerDataContract");
					json.SetValue(_WebConfigUriPropertyName, v => WebConfigUri = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "MediaServerDataContract");
		}

		#region Properties
			/// <summary>
			/// configuration id
			/// </summary>
			public ConfigurationIdDataContract ConfigurationId {
				get { return _ConfigurationId; }
				// Assigning through the property always marks the field as set, even when the
				// value is null. The only way back to "not set" is a new instance.
				set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
			}

			/// <summary>
			/// Indicates if the ConfigurationId property has been set or not. True if it has, otherwise false.
			/// </summary>
			public bool ConfigurationIdHasValue {
				get { return _ConfigurationIdHasValue; }
			}
			/// <summary>
			/// created date
			/// </summary>
			public DateTime? CreatedDate {
				get { return _CreatedDate; }
				set { _CreatedDate = value; _CreatedDateHasValue = true; }
			}

			/// <summary>
			/// Indicates if the CreatedDate property has been set or not. True if it has, otherwise false.
			/// </summary>
			public bool CreatedDateHasValue {
				get { return _CreatedDateHasValue; }
			}
			public List<CustomAttributeDataContract> CustomAttributes {
				get { return _CustomAttributes; }
				set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
			}

			/// <summary>
			/// Indicates if the CustomAttributes property has been set or not. True if it has, otherwise false.
			/// </summary>
			public bool CustomAttributesHasValue {
				get { return _CustomAttributesHasValue; }
			}
			/// <summary>
			/// modified date
			/// </summary>
			public DateTime? LastModifiedDate {
				get { return _LastModifiedDate; }
				set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; }
			}

			/// <summary>
			/// Indicates if the LastModifiedDate property has been set or not. True if it has, otherwise false.
			/// </summary>
			public bool LastModifiedDateHasValue {
				get { return _LastModifiedDateHasValue; }
			}
			public string Notes {
				get { return _Notes; }
				set { _Notes = value; _NotesHasValue = true; }
			}

			/// <summary>
			/// Indicates if the Notes property has been set or not. True if it has, otherwise false.
			/// </summary>
			public bool NotesHasValue {
				get { return _NotesHasValue; }
			}
			/// <summary>
			/// The license type of the media server
			/// </summary>
			public string LicenseType {
				get { return _LicenseType; }
				set { _LicenseType = value; _LicenseTypeHasValue = true; }
			}

			/// <summary>
			/// Indicates if the LicenseType property has been set or not. True if it has, otherwise false.
			/// </summary>
			public bool LicenseTypeHasValue {
				get { return _LicenseTypeHasValue; }
			}
			public string Location {
				get { return _Location; }
				set { _Location = value; _LocationHasValue = true; }
			}

			/// <summary>
			/// Indicates if the Location property has been set or not. True if it has, otherwise false.
			/// </summary>
			public bool LocationHasValue {
				get { return _LocationHasValue; }
			}
			/// <summary>
			/// Version of media server
			/// </summary>
			public string Version {
				get { return _Version; }
				set { _Version = value; _VersionHasValue = true; }
			}

			/// <summary>
			/// Indicates if the Version property has been set or not. True if it has, otherwise false.
			/// </summary>
			public bool VersionHasValue {
				get { return _VersionHasValue; }
			}
			public string WebConfigUri {
				get { return _WebConfigUri; }
				set { _WebConfigUri = value; _WebConfigUriHasValue = true; }
			}

			/// <summary>
			/// Indicates if the WebConfigUri property has been set or not. True if it has, otherwise false.
			/// </summary>
			public bool WebConfigUriHasValue {
				get { return _WebConfigUriHasValue; }
			}
		#endregion

		/// <summary>
		/// Adds members that will be serialized after any subtype members have been added.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder) {
			// Base members are added before this type's own. Each member is written only when its
			// HasValue flag is set, so a property that was never assigned is left out of the JSON.
			// A property explicitly set to null is written.
			base.AddMembers(builder);
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
			// Dates are written through SerializeDateTime, matching ToNullableDateTime on the read
			// side.
			builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
			// Each element is serialized as its own data contract, so any subtype members of an
			// element are included.
			builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
			builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);

			builder.AddMember(_LicenseTypePropertyName, _LicenseType, _LicenseTypeHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);

			builder.AddMember(_LocationPropertyName, _Location, _LocationHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember(_VersionPropertyName, _Version, _VersionHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember(_WebConfigUriPropertyName, _WebConfigUri, _WebConfigUriHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
		}

		/// <summary>
		/// Creates a new instance of <see cref="MediaServerDataContract"/> converting it from a JSON string.
		/// </summary>
		public static MediaServerDataContract CreateFromJson(string json) {
			// The string must parse to a JSON object. Subtype dispatch then happens in
			// ConvertFromJson.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates a new instance of <see cref="MediaServerDataContract"/> from a parsed JSON object.
		/// </summary>
		public static MediaServerDataContract ConvertFromJson(IDictionary<string, object> json) {
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, MediaServerDataContract> subtypeFactory;
			// A subtype factory is used only when the JSON carries a type name that has been
			// registered. A null or unknown name builds a plain MediaServerDataContract, so
			// subtype-only fields are ignored rather than rejected.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory)) {
				return subtypeFactory(json);
			}

			return new MediaServerDataContract(json);
		}

		/// <summary>
		/// Registers a subtype factory for the specified type name.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MediaServerDataContract> factory) {
			// Overwrites any factory already registered under this name instead of throwing. A
			// null typeName makes the Dictionary indexer throw.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		public override string ToString() {
			// Fields whose flag is false print as "<not set>", which is distinct from an empty
			// value. A list prints as its type name through Convert.ToString, not as its contents.
			return string.Format("[MediaServerDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', LicenseType='{5}', Location='{6}', Version='{7}', WebConfigUri='{8}']",
				_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>",
				_CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>",
				_CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>",
				_LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>",
				_NotesHasValue ? Convert.ToString(_Notes) : "<not set>",
				_LicenseTypeHasValue ? Convert.ToString(_LicenseType) : "<not set>",
				_LocationHasValue ? Convert.ToString(_Location) : "<not set>",
				_VersionHasValue ? Convert.ToString(_Version) : "<not set>",
				_WebConfigUriHasValue ? Convert.ToString(_WebConfigUri) : "<not set>");
		}

		/// <summary>
		/// Keyed by the type name read from incoming JSON. Registering the same name again replaces
		/// the earlier factory, and a name with no entry falls back to the base constructor. The
		/// dictionary has no locking, so registration should finish before any parsing starts.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, MediaServerDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MediaServerDataContract>>();
	}

	/// <summary>
	/// MediaServersDataContract
	/// </summary>
	public class MediaServersDataContract
	: DataContractBase {
		private const string _ItemsPropertyName = "items";

		#region Member Variables

					/// <summary>
			/// media servers
			/// </summary>
			private List<MediaServerDataContract> _Items;
			private bool _ItemsHasValue;
		#endregion

		/// <summary>DataContract.MediaServersDataContract constructor</summary>
		public MediaServersDataContract() {
		}

		/// <summary>DataContract.MediaServersDataContract constructor</summary>
		protected MediaServersDataContract(IDictionary<string, object> json) 
			: base(json) {
					// Items is the only member read with JsonBuilderOptions.None rather than
					// Optional. Each element goes through MediaServerDataContract.ConvertFromJson,
					// so subtypes registered there are honoured inside the list as well.
					json.SetValue(_ItemsPropertyName, v => Items = v, o0 => JsonConverters.ToList<MediaServerDataContract>(o0, o1 => JsonConverters.ToObject<MediaServerDataContract>(o1, MediaServerDataContract.ConvertFromJson)), JsonBuilderOptions.None, "MediaServersDataContract");
		}

		#region Properties
			public List<MediaServerDataContract> Items {
				get { return _Items; }
				// As with the other properties, assigning null still marks Items as set.
				set { _Items = value; _ItemsHasValue = true; }
			}

			/// <summary>
			/// Indicates if the Items property has been set or not. True if it has, otherwise false.
			/// </summary>
			public bool ItemsHasValue {
				get { return _ItemsHasValue; }
			}
		#endregion

		/// <summary>
		/// Adds members that will be serialized after any subtype members have been added.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			// Written with JsonBuilderOptions.None, the same option used when reading, so the list
			// member is treated the same way in both directions.
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		/// <summary>
		/// Creates a new instance of <see cref="MediaServersDataContract"/> converting it from a JSON string.
		/// </summary>
		public static MediaServersDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Creates a new instance of <see cref="MediaServersDataContract"/> from a parsed JSON object.
		/// </summary>
		public static MediaServersDataContract ConvertFromJson(IDictionary<string, object> json) {
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, MediaServersDataContract> subtypeFactory;
			// Same dispatch as MediaServerDataContract: a registered type name picks the subtype
			// factory, anything else builds the base list type.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory)) {
				return subtypeFactory(json);
			}

			return new MediaServersDataContract(json);
		}

		/// <summary>
		/// Registers a subtype factory for the specified type name.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MediaServersDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Returns a string representation of this object.
		/// </summary>
		public override string ToString() {
			return string.Format("[MediaServersDataContract: Items='{0}']",
				_ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}

		private static readonly Dictionary<string, Func<IDictionary<string, object>, MediaServersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MediaServersDataContract>>();
	}
}
