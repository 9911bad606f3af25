/*
 * Holds one queue column's settings as a JSON-backed data contract. The protected constructor
 * pulls each known key out of a parsed JSON dictionary through a matching converter. AddMembers
 * writes the same nine keys back through a JsonBuilder, after the base class adds its own members.
 * Every property pairs a backing field with a HasValue flag that only its setter raises, so
 * callers can tell a value that was never assigned from one explicitly set to null. CreateFromJson
 * parses text and hands the dictionary to ConvertFromJson, which uses a factory registered through
 * RegisterSubtype when the JSON names a matching type, and otherwise builds this class directly.
 */
namespace PELMEDEX.ICWS.Configuration.People {
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Runtime.CompilerServices;
	using PELMEDEX.WebServices.Core;

	public class QueueColumnDataContract : DataContractBase, IStandardProperties {
		/// <summary>
		/// Leaves every HasValue flag false, so an instance built this way reports each property as
		/// not set until it is assigned.
		/// </summary>
		public QueueColumnDataContract() {
		}

		/// <summary>
		/// Each SetValue call names a JSON key, a lambda that assigns through the public property
		/// (which also raises that property's HasValue flag), and a converter for the raw value.
		/// Nested objects and list items go through their own type's ConvertFromJson, so any
		/// subtypes registered there also apply. This class's name is passed as the last argument
		/// of every call.
		/// </summary>
		protected QueueColumnDataContract(IDictionary<string, object> json) : base(json) {
			json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o0 => JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Requestable, "QueueColumnDataContract");
			json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Requestable, "QueueColumnDataContract");
			json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject<CustomAttributeDataContract>(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Requestable, "QueueColumnDataContract");
			json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Requestable, "QueueColumnDataContract");
			json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.Requestable, "QueueColumnDataContract");
			json.SetValue(_AttributePropertyName, v => Attribute = v, JsonConverters.ToString, JsonBuilderOptions.Requestable, "QueueColumnDataContract");
			// The attribute type is read as a nullable enum through the enum converter, matching
			// the JsonSerializedEnumConverters.Serialize call that AddMembers uses to write it
			// back.
			json.SetValue(_AttributeTypePropertyName, v => AttributeType = v, o0 => JsonConverters.ToNullable(o0, JsonSerializedEnumConverters.ToQueueColumnAttributeTypeDataContract), JsonBuilderOptions.Requestable, "QueueColumnDataContract");
			json.SetValue(_ColumnNamePropertyName, v => ColumnName = v, o0 => JsonConverters.ToObject<MultiLanguageStringDataContract>(o0, MultiLanguageStringDataContract.ConvertFromJson), JsonBuilderOptions.Requestable, "QueueColumnDataContract");
			json.SetValue(_IsPermanentPropertyName, v => IsPermanent = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Requestable, "QueueColumnDataContract");
		}

		/// <summary>
		/// The same key constant feeds both the constructor and AddMembers, so changing it changes
		/// reading and writing together; the other PropertyName constants follow the same rule.
		/// </summary>
		private const string _ConfigurationIdPropertyName = "configurationId";
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;

		public ConfigurationIdDataContract ConfigurationId {
			get {
				return _ConfigurationId;
			}

			// Assigning null still raises the flag, and nothing ever clears it, so once assigned
			// the property counts as present even when its value is null.
			set {
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}

		public bool ConfigurationIdHasValue {
			get {
				return _ConfigurationIdHasValue;
			}
		}

		private const string _CreatedDatePropertyName = "createdDate";
		private DateTime? _CreatedDate;
		private bool _CreatedDateHasValue;

		public DateTime? CreatedDate {
			get {
				return _CreatedDate;
			}

			set {
				_CreatedDate = value;
				_CreatedDateHasValue = true;
			}
		}

		public bool CreatedDateHasValue {
			get {
				return _CreatedDateHasValue;
			}
		}

		private const string _CustomAttributesPropertyName = "customAttributes";
		private List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;

		public List<CustomAttributeDataContract> CustomAttributes {
			get {
				return _CustomAttributes;
			}

			set {
				_CustomAttributes = value;
				_CustomAttributesHasValue = true;
			}
		}

		public bool CustomAttributesHasValue {
			get {
				return _CustomAttributesHasValue;
			}
		}

		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private DateTime? _LastModifiedDate;
		private bool _LastModifiedDateHasValue;

		public DateTime? LastModifiedDate {
			get {
				return _LastModifiedDate;
			}

			set {
				_LastModifiedDate = value;
				_LastModifiedDateHasValue = true;
			}
		}

		public bool LastModifiedDateHasValue {
			get {
				return _LastModifiedDateHasValue;
			}
		}

		private const string _NotesPropertyName = "notes";
		private string _Notes;
		private bool _NotesHasValue;

		public string Notes {
			get {
				return _Notes;
			}

			set {
				_Notes = value;
				_NotesHasValue = true;
			}
		}

		public bool NotesHasValue {
			get {
				return _NotesHasValue;
			}
		}

		private const string _AttributePropertyName = "attribute";
		private string _Attribute;
		private bool _AttributeHasValue;

		public string Attribute {
			get {
				return _Attribute;
			}

			set {
				_Attribute = value;
				_AttributeHasValue = true;
			}
		}

		public bool AttributeHasValue {
			get {
				return _AttributeHasValue;
			}
		}

		private const string _AttributeTypePropertyName = "attributeType";
		private QueueColumnAttributeTypeDataContract? _AttributeType;
		private bool _AttributeTypeHasValue;

		public QueueColumnAttributeTypeDataContract? AttributeType {
			get {
				return _AttributeType;
			}

			set {
				_AttributeType = value;
				_AttributeTypeHasValue = true;
			}
		}

		public bool AttributeTypeHasValue {
			get {
				return _AttributeTypeHasValue;
			}
		}

		private const string _ColumnNamePropertyName = "columnName";
		private MultiLanguageStringDataContract _ColumnName;
		private bool _ColumnNameHasValue;

		public MultiLanguageStringDataContract ColumnName {
			get {
				return _ColumnName;
			}

			set {
				_ColumnName = value;
				_ColumnNameHasValue = true;
			}
		}

		public bool ColumnNameHasValue {
			get {
				return _ColumnNameHasValue;
			}
		}

		private const string _IsPermanentPropertyName = "isPermanent";
		private bool? _IsPermanent;
		private bool _IsPermanentHasValue;

		public bool? IsPermanent {
			get {
				return _IsPermanent;
			}

			set {
				_IsPermanent = value;
				_IsPermanentHasValue = true;
			}
		}

		public bool IsPermanentHasValue {
			get {
				return _IsPermanentHasValue;
			}
		}

		/// <summary>
		/// The base members are added first, then this type's nine. Each AddMember receives the raw
		/// field together with its HasValue flag, rather than the value alone, so the builder sees
		/// whether the value was ever assigned.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Requestable, JsonBuilder.SerializeDataContract<ConfigurationIdDataContract>);
			builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.Requestable, JsonBuilder.SerializeDateTime);
			// The list is written element by element with the data contract serializer for
			// CustomAttributeDataContract.
			builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.Requestable, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract<CustomAttributeDataContract>));
			builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.Requestable, JsonBuilder.SerializeDateTime);
			builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Requestable, JsonBuilder.SerializeString);
			builder.AddMember(_AttributePropertyName, _Attribute, _AttributeHasValue, JsonBuilderOptions.Requestable, JsonBuilder.SerializeString);
			builder.AddMember(_AttributeTypePropertyName, _AttributeType, _AttributeTypeHasValue, JsonBuilderOptions.Requestable, JsonSerializedEnumConverters.Serialize);
			builder.AddMember(_ColumnNamePropertyName, _ColumnName, _ColumnNameHasValue, JsonBuilderOptions.Requestable, JsonBuilder.SerializeDataContract<MultiLanguageStringDataContract>);
			builder.AddMember(_IsPermanentPropertyName, _IsPermanent, _IsPermanentHasValue, JsonBuilderOptions.Requestable, JsonBuilder.SerializeBoolean);
		}

		/// <summary>
		/// Parses the text into a dictionary and defers to ConvertFromJson, so subtype lookup
		/// applies to text input too.
		/// </summary>
		public static QueueColumnDataContract CreateFromJson(string json) {
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// For example, if the JSON carries a type name that was registered through
		/// RegisterSubtype, that factory builds the result. With no type name, or a name that has
		/// no factory, a plain QueueColumnDataContract is built from the same dictionary.
		/// </summary>
		public static QueueColumnDataContract ConvertFromJson(IDictionary<string, object> json) {
			var typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, QueueColumnDataContract> f;

			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out f)) {
				return f(json);
			}

			return new QueueColumnDataContract(json);
		}

		/// <summary>
		/// Assignment by indexer means a second registration for the same type name replaces the
		/// first instead of throwing; a null type name makes the Dictionary throw
		/// ArgumentNullException.
		/// </summary>
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, QueueColumnDataContract> factory) {
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Static table shared by every caller of ConvertFromJson. It starts empty, so until
		/// something registers a factory, every conversion yields this base type.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, QueueColumnDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, QueueColumnDataContract>>();

		/// <summary>
		/// Unset properties print as &lt;not set&gt;, while a property explicitly set to null
		/// prints as empty quotes, e.g. Notes='' versus Notes='&lt;not set&gt;'. Lists go through
		/// Convert.ToString, which shows the list's type name rather than its items.
		/// </summary>
		public override string ToString() {
			return String.Format(
				"[QueueColumnDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', Attribute='{5}', AttributeType='{6}', ColumnName='{7}', IsPermanent='{8}']",
				_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>",
				_CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>",
				_CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>",
				_LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>",
				_NotesHasValue ? Convert.ToString(_Notes) : "<not set>",
				_AttributeHasValue ? Convert.ToString(_Attribute) : "<not set>",
				_AttributeTypeHasValue ? Convert.ToString(_AttributeType) : "<not set>",
				_ColumnNameHasValue ? Convert.ToString(_ColumnName) : "<not set>",
				_IsPermanentHasValue ? Convert.ToString(_IsPermanent) : "<not set>"
			);
		}
	}
}
