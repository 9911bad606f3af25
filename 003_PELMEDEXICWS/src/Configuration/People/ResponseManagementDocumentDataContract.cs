/*
 * Maps a document record with an ID, three timestamps, custom attributes, a description and notes
 * between a parsed JSON object and typed properties. Every property setter also raises a HasValue
 * flag, and AddMembers and ToString read the field together with its flag. CreateFromJson parses a
 * string and hands the result to ConvertFromJson. ConvertFromJson either calls a factory
 * registered for the payload's type name or falls back to the protected JSON constructor. Nested
 * values are converted through their own classes' ConvertFromJson, so subtype registrations on
 * those classes apply too.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People {
	public class ResponseManagementDocumentDataContract : PELMEDEX.WebServices.Core.DataContractBase {
		const string _ConfigurationIdPropertyName = "configurationId";
		const string _CreatedDatePropertyName = "createdDate";
		const string _CustomAttributesPropertyName = "customAttributes";
		const string _DescriptionPropertyName = "description";
		const string _DocumentDateLastModifiedPropertyName = "documentDateLastModified";
		const string _LastModifiedDatePropertyName = "lastModifiedDate";
		const string _NotesPropertyName = "notes";

		public ResponseManagementDocumentDataContract() {
		}
		/// <summary>
		/// Each SetValue call passes the member name, a setter lambda, a converter,
		/// ThrowIfCannotConvert and this class's name. The values are stored through the
		/// properties, not the fields, so each one that is stored also marks its member as set.
		/// </summary>
		protected ResponseManagementDocumentDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
			// The nested ID object goes through ConfigurationIdDataContract.ConvertFromJson, so
			// that class's subtype dispatch decides the concrete type.
			json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => JsonConverters.ToObject<ConfigurationIdDataContract>(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.ThrowIfCannotConvert, "ResponseManagementDocumentDataContract");
			// All three timestamps use the same nullable converter here and SerializeDateTime on
			// output, so they share one date format in both directions.
			json.SetValue<global::System.DateTime?>(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.ThrowIfCannotConvert, "ResponseManagementDocumentDataContract");
			// Each list element is converted separately through
			// CustomAttributeDataContract.ConvertFromJson.
			json.SetValue<global::System.Collections.Generic.List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, v => CustomAttributes = v, o => JsonConverters.ToList<CustomAttributeDataContract>(o, o0 => JsonConverters.ToObject<CustomAttributeDataContract>(o0, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.ThrowIfCannotConvert, "ResponseManagementDocumentDataContract");
			json.SetValue<string>(_DescriptionPropertyName, v => Description = v, JsonConverters.ToString, JsonBuilderOptions.ThrowIfCannotConvert, "ResponseManagementDocumentDataContract");
			json.SetValue<global::System.DateTime?>(_DocumentDateLastModifiedPropertyName, v => DocumentDateLastModified = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.ThrowIfCannotConvert, "ResponseManagementDocumentDataContract");
			json.SetValue<global::System.DateTime?>(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.ThrowIfCannotConvert, "ResponseManagementDocumentDataContract");
			json.SetValue<string>(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.ThrowIfCannotConvert, "ResponseManagementDocumentDataContract");
		}

		ConfigurationIdDataContract _ConfigurationId;
		/// <summary>
		/// This flag pattern repeats for every member: the setter stores the value and sets the
		/// flag, and the flag never goes back to false. For example, after Description = null,
		/// DescriptionHasValue is true and Description is null.
		/// </summary>
		bool _ConfigurationIdHasValue;

		public ConfigurationIdDataContract ConfigurationId {
			get { return _ConfigurationId; }
			set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
		}

		public bool ConfigurationIdHasValue { get { return _ConfigurationIdHasValue; } }

		global::System.DateTime? _CreatedDate;
		bool _CreatedDateHasValue;

		public global::System.DateTime? CreatedDate {
			get { return _CreatedDate; }
			set { _CreatedDate = value; _CreatedDateHasValue = true; }
		}

		public bool CreatedDateHasValue { get { return _CreatedDateHasValue; } }

		global::System.Collections.Generic.List<CustomAttributeDataContract> _CustomAttributes;
		bool _CustomAttributesHasValue;

		public global::System.Collections.Generic.List<CustomAttributeDataContract> CustomAttributes {
			get { return _CustomAttributes; }
			set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
		}

		public bool CustomAttributesHasValue { get { return _CustomAttributesHasValue; } }

		string _Description;
		bool _DescriptionHasValue;

		public string Description {
			get { return _Description; }
			set { _Description = value; _DescriptionHasValue = true; }
		}

		public bool DescriptionHasValue { get { return _DescriptionHasValue; } }

		global::System.DateTime? _DocumentDateLastModified;
		bool _DocumentDateLastModifiedHasValue;

		public global::System.DateTime? DocumentDateLastModified {
			get { return _DocumentDateLastModified; }
			set { _DocumentDateLastModified = value; _DocumentDateLastModifiedHasValue = true; }
		}

		public bool DocumentDateLastModifiedHasValue { get { return _DocumentDateLastModifiedHasValue; } }

		global::System.DateTime? _LastModifiedDate;
		bool _LastModifiedDateHasValue;

		public global::System.DateTime? LastModifiedDate {
			get { return _LastModifiedDate; }
			set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; }
		}

		public bool LastModifiedDateHasValue { get { return _LastModifiedDateHasValue; } }

		string _Notes;
		bool _NotesHasValue;

		public string Notes {
			get { return _Notes; }
			set { _Notes = value; _NotesHasValue = true; }
		}

		public bool NotesHasValue { get { return _NotesHasValue; } }

		/// <summary>
		/// The base members are written first, then the seven members in declaration order. Each
		/// member passes its HasValue flag beside the value, and the converter given matches the
		/// type used when parsing.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember<ConfigurationIdDataContract>(_ConfigurationIdPropertyName,_ConfigurationId,_ConfigurationIdHasValue,JsonBuilderOptions.ThrowIfCannotConvert,v => JsonBuilder.SerializeDataContract(v));
			builder.AddMember<global::System.DateTime?>(_CreatedDatePropertyName,_CreatedDate,_CreatedDateHasValue,JsonBuilderOptions.ThrowIfCannotConvert,v => JsonBuilder.SerializeDateTime(v));
			builder.AddMember<global::System.Collections.Generic.List<CustomAttributeDataContract>>(_CustomAttributesPropertyName,_CustomAttributes,_CustomAttributesHasValue,JsonBuilderOptions.ThrowIfCannotConvert,list0 => JsonBuilder.SerializeList<CustomAttributeDataContract>(list0, item0 => JsonBuilder.SerializeDataContract(item0)));
			builder.AddMember<string>(_DescriptionPropertyName,_Description,_DescriptionHasValue,JsonBuilderOptions.ThrowIfCannotConvert,v => JsonBuilder.SerializeString(v));
			builder.AddMember<global::System.DateTime?>(_DocumentDateLastModifiedPropertyName,_DocumentDateLastModified,_DocumentDateLastModifiedHasValue,JsonBuilderOptions.ThrowIfCannotConvert,v => JsonBuilder.SerializeDateTime(v));
			builder.AddMember<global::System.DateTime?>(_LastModifiedDatePropertyName,_LastModifiedDate,_LastModifiedDateHasValue,JsonBuilderOptions.ThrowIfCannotConvert,v => JsonBuilder.SerializeDateTime(v));
			builder.AddMember<string>(_NotesPropertyName,_Notes,_NotesHasValue,JsonBuilderOptions.ThrowIfCannotConvert,v => JsonBuilder.SerializeString(v));
		}

		public static ResponseManagementDocumentDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// A null or unregistered type name gives a plain ResponseManagementDocumentDataContract.
		/// For example, with no factories registered, every payload takes the constructor path.
		/// </summary>
		public static ResponseManagementDocumentDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out var subtypeFactory))
				return subtypeFactory(json);
			return new ResponseManagementDocumentDataContract(json);
		}

		/// <summary>
		/// Static and shared by all callers; a registration affects every later conversion of this
		/// type and of any list that converts its items through it.
		/// </summary>
		static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object> , ResponseManagementDocumentDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object> , ResponseManagementDocumentDataContract>>();

		/// <summary>
		/// Registers only in this class's table, with no call up to DataContractBase. A repeated
		/// name overwrites the earlier factory.
		/// </summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object> , ResponseManagementDocumentDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Unassigned members show "&lt;not set&gt;", and null values show as empty.
		/// CustomAttributes prints through Convert.ToString, which gives the list's type name
		/// rather than its elements.
		/// </summary>
		public override string ToString() {
			return string.Format("[ResponseManagementDocumentDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', Description='{3}', DocumentDateLastModified='{4}', LastModifiedDate='{5}', Notes='{6}']", _ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? global::System.Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? global::System.Convert.ToString(_CustomAttributes) : "<not set>", _DescriptionHasValue ? global::System.Convert.ToString(_Description) : "<not set>", _DocumentDateLastModifiedHasValue ? global::System.Convert.ToString(_DocumentDateLastModified) : "<not set>", _LastModifiedDateHasValue ? global::System.Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? global::System.Convert.ToString(_Notes) : "<not set>");
		}
	}
}
