namespace PELMEDEX.ICWS.Configuration.System {
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Text;
	using PELMEDEX.WebServices.Core;
	
		/// <summary>
	/// Represents the value of a given parameter
	/// </summary>
	public class ServerParameterDataContract
		: DataContractBase, IStandardProperties {
	
		/// <summary>
		/// These key names are used both when reading and when writing, so changing one changes the
		/// JSON name in both directions.
		/// </summary>
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";
		private const string _ValuePropertyName = "value";
		
		private ConfigurationIdDataContract _ConfigurationId;
		/// <summary>
		/// Each field has a flag that records whether it was set, separate from its value, so a
		/// value explicitly set to null is still written out while an unset one is left out.
		/// </summary>
		private bool _ConfigurationIdHasValue;
		
		private DateTime? _CreatedDate;
		private bool _CreatedDateHasValue;
		
		private List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;
		
		private DateTime? _LastModifiedDate;
		private bool _LastModifiedDateHasValue;
		
		private string _Notes;
		private bool _NotesHasValue;
		
		private string _Value;
		private bool _ValueHasValue;
		
		
		/// <summary>
		/// Creates an "empty" instance with no members having values.
		/// </summary>
		public ServerParameterDataContract()
			: base() { }
		
		/// <summary>
		/// Constructs an instance from the provided dictionary representation of the JSON.
		/// </summary>
		/// <param name="json">Represents the JSON that has been parsed into key/value pairs</param>
		protected ServerParameterDataContract(IDictionary<String, object> json)
			: base(json) {
			// Every member is optional here, so a missing key leaves both the field and its flag
			// untouched, and the object still reports it as not set.
			json.SetValue(_ConfigurationIdPropertyName, v => this.ConfigurationId = v, o => o.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "ServerParameterDataContract");
			json.SetValue(_CreatedDatePropertyName, v => this.CreatedDate = v, o => o.ToNullableDateTime(), JsonBuilderOptions.Optional, "ServerParameterDataContract");
			// Each list element goes through CustomAttributeDataContract.ConvertFromJson, so
			// registered subtypes of custom attributes are honoured inside the list.
			json.SetValue(_CustomAttributesPropertyName, v => this.CustomAttributes = v, o => o.ToList(o2 => o2.ToObject(CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "ServerParameterDataContract");
			json.SetValue(_LastModifiedDatePropertyName, v => this.LastModifiedDate = v, o => o.ToNullableDateTime(), JsonBuilderOptions.Optional, "ServerParameterDataContract");
			json.SetValue(_NotesPropertyName, v => this.Notes = v, o => JsonConverters.ToString(o), JsonBuilderOptions.Optional, "ServerParameterDataContract");
			json.SetValue(_ValuePropertyName, v => this.Value = v, o => JsonConverters.ToString(o), JsonBuilderOptions.Optional, "ServerParameterDataContract");
		}
		
		/// <summary>
		/// Configuration ID of the server parameter
		/// </summary>
		public ConfigurationIdDataContract ConfigurationId {
			get { return _ConfigurationId; }
			// Assigning anything, including null, marks the property as set; nothing clears the
			// flag once it is set.
			set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
		}
		
		/// <summary>
		/// Indicates whether the 'ConfigurationId' property has had its value set
		/// </summary>
		public bool ConfigurationIdHasValue {
			get { return _ConfigurationIdHasValue; }
		}
		
		/// <summary>
		/// Date and time the object was created
		/// </summary>
		public DateTime? CreatedDate {
			get { return _CreatedDate; }
			set { _CreatedDate = value; _CreatedDateHasValue = true; }
		}
		
		/// <summary>
		/// Indicates whether the 'CreatedDate' property has had its value set
		/// </summary>
		public bool CreatedDateHasValue {
			get { return _CreatedDateHasValue; }
		}
		
		/// <summary>
		/// A collection of custom attributes
		/// </summary>
		public List<CustomAttributeDataContract> CustomAttributes {
			get { return _CustomAttributes; }
			// The list is stored by reference, so changes the caller makes to it later show up
			// here and in later serialization.
			set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
		}
		
		/// <summary>
		/// Indicates whether the 'CustomAttributes' property has had its value set
		/// </summary>
		public bool CustomAttributesHasValue {
			get { return _CustomAttributesHasValue; }
		}
		
		/// <summary>
		/// Date and time the object was last modified
		/// </summary>
		public DateTime? LastModifiedDate {
			get { return _LastModifiedDate; }
			set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; }
		}
		
		/// <summary>
		/// Indicates whether the 'LastModifiedDate' property has had its value set
		/// </summary>
		public bool LastModifiedDateHasValue {
			get { return _LastModifiedDateHasValue; }
		}
		
		/// <summary>
		/// The notes associated with the object
		/// </summary>
		public string Notes {
			get { return _Notes; }
			set { _Notes = value; _NotesHasValue = true; }
		}
		
		/// <summary>
		/// Indicates whether the 'Notes' property has had its value set
		/// </summary>
		public bool NotesHasValue {
			get { return _NotesHasValue; }
		}
		
		/// <summary>
		/// The value of the server parameter
		/// </summary>
		public string Value {
			get { return _Value; }
			set { _Value = value; _ValueHasValue = true; }
		}
		
		/// <summary>
		/// Indicates whether the 'Value' property has had its value set
		/// </summary>
		public bool ValueHasValue {
			get { return _ValueHasValue; }
		}
		
		/// <summary>
		/// Adds member key/value pairs to the builder
		/// </summary>
		/// <param name="builder">A JSON builder into which the members are added</param>
		protected override void AddMembers(JsonBuilder builder) {
			// Base members are written first so the shared members come before this type's own
			// members in the output.
			base.AddMembers(builder);
			// A member is added only when its flag is set, so an instance built with the default
			// constructor writes none of these keys.
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
			builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
			builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
			builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
			builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
		}
		
		/// <summary>
		/// Creates an instance from JSON that represents the object.  If the JSON contains a 'uri' key (determined
		/// by calling the CreatedFromJson method), the instance may have been registered as a subtype and can be
		/// initialized by the registered factory.
		/// </summary>
		/// <param name="json">The JSON that represents the object</param>
		/// <returns>An instance of ServerParameterDataContract</returns>
		public static ServerParameterDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		/// <summary>
		/// Creates an instance from a dictionary of key/value pairs that represent the object.  If the 'uri' key
		/// is present, the instance may have been registered as a subtype and can be initialized by the registered
		/// factory.
		/// </summary>
		/// <param name="json">A dictionary of key/value pairs that represent the object</param>
		/// <returns>An instance of ServerParameterDataContract</returns>
		public static ServerParameterDataContract ConvertFromJson(IDictionary<string, object> json) {
			// A type name that is null or not registered falls back to a plain
			// ServerParameterDataContract built from the same dictionary.
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, ServerParameterDataContract> subtypeFactory;
			
			// The subtype factory receives the whole dictionary and takes the place of the default
			// constructor completely.
			if ((typeName != null) && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
				return subtypeFactory(json);
			
			return new ServerParameterDataContract(json);
		}
		/// <summary>
		/// One registry is shared by the whole process and is filled by RegisterSubtype; it is a
		/// plain Dictionary with no locking.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, ServerParameterDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ServerParameterDataContract>>();
		
		/// <summary>
		/// Registers a "factory" Func that is run whenever an instance is converted from a dictionary and
		/// may produce an instance of a specialized subtype.
		/// </summary>
		/// <param name="typeName">The type name used to look up and execute the factory</param>
		/// <param name="factory">A Func that can produce a subtype of ServerParameterDataContract from a dictionary and JSON string</param>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ServerParameterDataContract> factory) {
			// Registering the same type name again replaces the earlier factory rather than
			// throwing.
			_SubtypeFactories[typeName] = factory;
		}
		
		/// <summary>
		/// Returns a string representation of the object
		/// </summary>
		/// <returns>A string representation of the object</returns>
		public override string ToString() {
			// Unset members show as "<not set>", which tells them apart from members that were set
			// to null and show as empty text.
			return String.Concat("[ServerParameterDataContract: ",
				"ConfigurationId='", ((_ConfigurationIdHasValue) ? Convert.ToString(_ConfigurationId) : "<not set>"), "', ",
				"CreatedDate='", ((_CreatedDateHasValue) ? Convert.ToString(_CreatedDate) : "<not set>"), "', ",
				"CustomAttributes='", ((_CustomAttributesHasValue) ? Convert.ToString(_CustomAttributes) : "<not set>"), "', ",
				"LastModifiedDate='", ((_LastModifiedDateHasValue) ? Convert.ToString(_LastModifiedDate) : "<not set>"), "', ",
				"Notes='", ((_NotesHasValue) ? Convert.ToString(_Notes) : "<not set>"), "', ",
				"Value='", ((_ValueHasValue) ? Convert.ToString(_Value) : "<not set>"), "']");
		}
	}
}
