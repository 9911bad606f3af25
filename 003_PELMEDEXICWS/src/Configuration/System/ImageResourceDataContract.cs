/*
 * Holds one image resource record as a JSON-mapped data contract, with each field paired with a
 * flag that records whether its setter has run. Reading starts in CreateFromJson or
 * ConvertFromJson. These look up a subtype factory by the JSON type name in a static registry, or
 * fall back to the protected constructor, which feeds each JSON key through a converter into the
 * matching property setter. Writing goes through AddMembers, which adds the base members first and
 * then hands each raw field, its flag and a serializer to the JsonBuilder. The flag lets a member
 * explicitly set to null be told apart from one never set.
 */
namespace PELMEDEX.ICWS.Configuration.System
{
	using PELMEDEX.WebServices.Core;

	public class ImageResourceDataContract : DataContractBase, IStandardProperties
	{
		#region Constants

		/// <summary>
		/// These key names are shared by the constructor and AddMembers, so editing one constant
		/// changes both the key read from JSON and the key written back.
		/// </summary>
		private const string _ConfigurationIdPropertyName = "configurationId";
		private const string _CreatedDatePropertyName = "createdDate";
		private const string _CustomAttributesPropertyName = "customAttributes";
		private const string _LastModifiedDatePropertyName = "lastModifiedDate";
		private const string _NotesPropertyName = "notes";
		private const string _AccessControlGroupAssignmentPropertyName = "accessControlGroupAssignment";
		private const string _CategoryPropertyName = "category";
		private const string _DescriptionPropertyName = "description";
		private const string _FileLastModifiedDatePropertyName = "fileLastModifiedDate";
		private const string _HorizontalResolutionPropertyName = "horizontalResolution";
		private const string _ImageUriPropertyName = "imageUri";
		private const string _MimeTypePropertyName = "mimeType";
		private const string _TagsPropertyName = "tags";
		private const string _VerticalResolutionPropertyName = "verticalResolution";

		#endregion

		#region Private Fields

		private ConfigurationIdDataContract _ConfigurationId;
		/// <summary>
		/// Each HasValue flag starts false and is set to true by its property setter, including
		/// when the value assigned is null. No code in this class sets a flag back to false.
		/// </summary>
		private bool _ConfigurationIdHasValue;
		private global::System.Nullable<global::System.DateTime> _CreatedDate;
		private bool _CreatedDateHasValue;
		private global::System.Collections.Generic.List<CustomAttributeDataContract> _CustomAttributes;
		private bool _CustomAttributesHasValue;
		private global::System.Nullable<global::System.DateTime> _LastModifiedDate;
		private bool _LastModifiedDateHasValue;
		private string _Notes;
		private bool _NotesHasValue;
		private ConfigurationIdDataContract _AccessControlGroupAssignment;
		private bool _AccessControlGroupAssignmentHasValue;
		private ConfigurationIdDataContract _Category;
		private bool _CategoryHasValue;
		private string _Description;
		private bool _DescriptionHasValue;
		private global::System.Nullable<global::System.DateTime> _FileLastModifiedDate;
		private bool _FileLastModifiedDateHasValue;
		private global::System.Nullable<int> _HorizontalResolution;
		private bool _HorizontalResolutionHasValue;
		private global::System.Uri _ImageUri;
		private bool _ImageUriHasValue;
		/// <summary>
		/// The enum is wrapped in Nullable so a set-but-empty mime type can be held;
		/// MimeTypeHasValue then stays true while MimeType is null.
		/// </summary>
		private global::System.Nullable<ImageMimeTypeDataContract> _MimeType;
		private bool _MimeTypeHasValue;
		private string _Tags;
		private bool _TagsHasValue;
		private global::System.Nullable<int> _VerticalResolution;
		private bool _VerticalResolutionHasValue;

		#endregion

		#region Constructors

		public ImageResourceDataContract() { }

		/// <summary>
		/// base(json) runs first, then each SetValue call pairs a key with a setter lambda and a
		/// converter. Assigning through the properties rather than the fields is what raises the
		/// HasValue flags, so a value stored straight into a field here would read as not set. The
		/// trailing type name string is passed identically to every call.
		/// </summary>
		protected ImageResourceDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json)
		{
			// ConfigurationId, AccessControlGroupAssignment and Category share the same converter,
			// so all three are built through ConfigurationIdDataContract.ConvertFromJson.
			json.SetValue(
				_ConfigurationIdPropertyName,
				v => ConfigurationId = v,
				o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson),
				JsonBuilderOptions.DisableValidation,
				"ImageResourceDataContract");
			json.SetValue(
				_CreatedDatePropertyName,
				v => CreatedDate = v,
				JsonConverters.ToNullableDateTime,
				JsonBuilderOptions.DisableValidation,
				"ImageResourceDataContract");
			// This conversion is two-level: the outer ToList walks the JSON array, and each
			// element goes through ToObject with CustomAttributeDataContract.ConvertFromJson.
			json.SetValue(
				_CustomAttributesPropertyName,
				v => CustomAttributes = v,
				o => JsonConverters.ToList(o, 
					o2 => JsonConverters.ToObject(o2, CustomAttributeDataContract.ConvertFromJson)),
				JsonBuilderOptions.DisableValidation,
				"ImageResourceDataContract");
			json.SetValue(
				_LastModifiedDatePropertyName,
				v => LastModifiedDate = v,
				JsonConverters.ToNullableDateTime,
				JsonBuilderOptions.DisableValidation,
				"ImageResourceDataContract");
			json.SetValue(
				_NotesPropertyName,
				v => Notes = v,
				JsonConverters.ToString,
				JsonBuilderOptions.DisableValidation,
				"ImageResourceDataContract");
			json.SetValue(
				_AccessControlGroupAssignmentPropertyName,
				v => AccessControlGroupAssignment = v,
				o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson),
				JsonBuilderOptions.DisableValidation,
				"ImageResourceDataContract");
			json.SetValue(
				_CategoryPropertyName,
				v => Category = v,
				o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson),
				JsonBuilderOptions.DisableValidation,
				"ImageResourceDataContract");
			json.SetValue(
				_DescriptionPropertyName,
				v => Description = v,
				JsonConverters.ToString,
				JsonBuilderOptions.DisableValidation,
				"ImageResourceDataContract");
			json.SetValue(
				_FileLastModifiedDatePropertyName,
				v => FileLastModifiedDate = v,
				JsonConverters.ToNullableDateTime,
				JsonBuilderOptions.DisableValidation,
				"ImageResourceDataContract");
			json.SetValue(
				_HorizontalResolutionPropertyName,
				v => HorizontalResolution = v,
				JsonConverters.ToNullableInt32,
				JsonBuilderOptions.DisableValidation,
				"ImageResourceDataContract");
			json.SetValue(
				_ImageUriPropertyName,
				v => ImageUri = v,
				JsonConverters.ToUri,
				JsonBuilderOptions.DisableValidation,
				"ImageResourceDataContract");
			// ToNullable wraps the enum converter so that its result fits the
			// Nullable<ImageMimeTypeDataContract> property. The matching write step in AddMembers
			// uses JsonSerializedEnumConverters.Serialize.
			json.SetValue(
				_MimeTypePropertyName,
				v => MimeType = v,
				o => JsonConverters.ToNullable(o, JsonSerializedEnumConverters.ToImageMimeTypeDataContract),
				JsonBuilderOptions.DisableValidation,
				"ImageResourceDataContract");
			json.SetValue(
				_TagsPropertyName,
				v => Tags = v,
				JsonConverters.ToString,
				JsonBuilderOptions.DisableValidation,
				"ImageResourceDataContract");
			json.SetValue(
				_VerticalResolutionPropertyName,
				v => VerticalResolution = v,
				JsonConverters.ToNullableInt32,
				JsonBuilderOptions.DisableValidation,
				"ImageResourceDataContract");
		}

		#endregion

		#region Public Properties

		public ConfigurationIdDataContract ConfigurationId
		{
			get { return _ConfigurationId; }
			// Setting null still marks the member as set. For example, ConfigurationId = null
			// makes ConfigurationIdHasValue true, and ToString then prints ConfigurationId=''
			// instead of '<not set>', because Convert.ToString of a null object returns an empty
			// string.
			set
			{
				_ConfigurationId = value;
				_ConfigurationIdHasValue = true;
			}
		}

		/// <summary>
		/// The flag is read-only, so once a member has been set, callers of this class have no way
		/// to return it to the not-set state.
		/// </summary>
		public bool ConfigurationIdHasValue
		{
			get { return _ConfigurationIdHasValue; }
		}

		/// <summary>
		/// The date the configuration object was created.
		/// </summary>
		public global::System.Nullable<global::System.DateTime> CreatedDate
		{
			get { return _CreatedDate; }
			set
			{
				_CreatedDate = value;
				_CreatedDateHasValue = true;
			}
		}

		public bool CreatedDateHasValue
		{
			get { return _CreatedDateHasValue; }
		}

		/// <summary>
		/// Gets or sets the custom attributes associated with the object.
		/// </summary>
		public global::System.Collections.Generic.List<CustomAttributeDataContract> CustomAttributes
		{
			// The getter returns the stored list itself, so adding to it changes this object's
			// state without going through the setter; the flag reflects only whether a list was
			// assigned.
			get { return _CustomAttributes; }
			set
			{
				_CustomAttributes = value;
				_CustomAttributesHasValue = true;
			}
		}

		public bool CustomAttributesHasValue
		{
			get { return _CustomAttributesHasValue; }
		}

		/// <summary>
		/// The date the configuration object as last modified.
		/// </summary>
		public global::System.Nullable<global::System.DateTime> LastModifiedDate
		{
			get { return _LastModifiedDate; }
			set
			{
				_LastModifiedDate = value;
				_LastModifiedDateHasValue = true;
			}
		}

		public bool LastModifiedDateHasValue
		{
			get { return _LastModifiedDateHasValue; }
		}

		/// <summary>
		/// Gets or sets the notes string associated with the object.
		/// </summary>
		public string Notes
		{
			get { return _Notes; }
			set
			{
				_Notes = value;
				_NotesHasValue = true;
			}
		}

		public bool NotesHasValue
		{
			get { return _NotesHasValue; }
		}

		public ConfigurationIdDataContract AccessControlGroupAssignment
		{
			get { return _AccessControlGroupAssignment; }
			set
			{
				_AccessControlGroupAssignment = value;
				_AccessControlGroupAssignmentHasValue = true;
			}
		}

		public bool AccessControlGroupAssignmentHasValue
		{
			get { return _AccessControlGroupAssignmentHasValue; }
		}

		/// <summary>
		/// The category identifier; maybe a category value.
		/// </summary>
		public ConfigurationIdDataContract Category
		{
			get { return _Category; }
			set
			{
				_Category = value;
				_CategoryHasValue = true;
			}
		}

		public bool CategoryHasValue
		{
			get { return _CategoryHasValue; }
		}

		/// <summary>
		/// The culture-specific description of the image.
		/// </summary>
		public string Description
		{
			get { return _Description; }
			set
			{
				_Description = value;
				_DescriptionHasValue = true;
			}
		}

		public bool DescriptionHasValue
		{
			get { return _DescriptionHasValue; }
		}

		/// <summary>
		/// The date and time the file was last modified. May be an UTC timestamp or null, e.g. 2001-12-01T12:00:00Z.
		/// </summary>
		public global::System.Nullable<global::System.DateTime> FileLastModifiedDate
		{
			get { return _FileLastModifiedDate; }
			set
			{
				_FileLastModifiedDate = value;
				_FileLastModifiedDateHasValue = true;
			}
		}

		public bool FileLastModifiedDateHasValue
		{
			get { return _FileLastModifiedDateHasValue; }
		}

		/// <summary>
		/// The horizontal resolution of the image (in dots per inch).
		/// </summary>
		public global::System.Nullable<int> HorizontalResolution
		{
			get { return _HorizontalResolution; }
			set
			{
				_HorizontalResolution = value;
				_HorizontalResolutionHasValue = true;
			}
		}

		public bool HorizontalResolutionHasValue
		{
			get { return _HorizontalResolutionHasValue; }
		}

		/// <summary>
		/// The URI to the image, this may be the URI required to download the image (as well as the ETag header)
		/// or to upload the image (location header). If the image is culture-specific, there may be additional
		/// location for more specific cultures alongside the main language.
		/// </summary>
		public global::System.Uri ImageUri
		{
			get { return _ImageUri; }
			set
			{
				_ImageUri = value;
				_ImageUriHasValue = true;
			}
		}

		public bool ImageUriHasValue
		{
			get { return _ImageUriHasValue; }
		}

		public global::System.Nullable<ImageMimeTypeDataContract> MimeType
		{
			get { return _MimeType; }
			set
			{
				_MimeType = value;
				_MimeTypeHasValue = true;
			}
		}

		public bool MimeTypeHasValue
		{
			get { return _MimeTypeHasValue; }
		}

		/// <summary>
		/// The tags, as a CSV list.
		/// </summary>
		public string Tags
		{
			get { return _Tags; }
			set
			{
				_Tags = value;
				_TagsHasValue = true;
			}
		}

		public bool TagsHasValue
		{
			get { return _TagsHasValue; }
		}

		/// <summary>
		/// The vertical resolution of the image (in dots per inch).
		/// </summary>
		public global::System.Nullable<int> VerticalResolution
		{
			get { return _VerticalResolution; }
			set
			{
				_VerticalResolution = value;
				_VerticalResolutionHasValue = true;
			}
		}

		public bool VerticalResolutionHasValue
		{
			get { return _VerticalResolutionHasValue; }
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// The base members are added before this class's members. Each call passes the private
		/// field and its flag rather than the property, so the builder receives both the value and
		/// whether it was ever set.
		/// </summary>
		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember(
				_ConfigurationIdPropertyName,
				_ConfigurationId,
				_ConfigurationIdHasValue,
				JsonBuilderOptions.DisableValidation,
				JsonBuilder.SerializeDataContract);
			builder.AddMember(
				_CreatedDatePropertyName,
				_CreatedDate,
				_CreatedDateHasValue,
				JsonBuilderOptions.DisableValidation,
				JsonBuilder.SerializeDateTime);
			// This mirrors the two-level read in the constructor: SerializeList walks the list and
			// applies SerializeDataContract to each CustomAttributeDataContract element.
			builder.AddMember(
				_CustomAttributesPropertyName,
				_CustomAttributes,
				_CustomAttributesHasValue,
				JsonBuilderOptions.DisableValidation,
				list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
			builder.AddMember(
				_LastModifiedDatePropertyName,
				_LastModifiedDate,
				_LastModifiedDateHasValue,
				JsonBuilderOptions.DisableValidation,
				JsonBuilder.SerializeDateTime);
			builder.AddMember(
				_NotesPropertyName,
				_Notes,
				_NotesHasValue,
				JsonBuilderOptions.DisableValidation,
				JsonBuilder.SerializeString);
			builder.AddMember(
				_AccessControlGroupAssignmentPropertyName,
				_AccessControlGroupAssignment,
				_AccessControlGroupAssignmentHasValue,
				JsonBuilderOptions.DisableValidation,
				JsonBuilder.SerializeDataContract);
			builder.AddMember(
				_CategoryPropertyName,
				_Category,
				_CategoryHasValue,
				JsonBuilderOptions.DisableValidation,
				JsonBuilder.SerializeDataContract);
			builder.AddMember(
				_DescriptionPropertyName,
				_Description,
				_DescriptionHasValue,
				JsonBuilderOptions.DisableValidation,
				JsonBuilder.SerializeString);
			// FileLastModifiedDate, CreatedDate and LastModifiedDate all use SerializeDateTime;
			// changing one serializer changes the wire form of that member only.
			builder.AddMember(
				_FileLastModifiedDatePropertyName,
				_FileLastModifiedDate,
				_FileLastModifiedDateHasValue,
				JsonBuilderOptions.DisableValidation,
				JsonBuilder.SerializeDateTime);
			// HorizontalResolution and VerticalResolution are written with SerializeInt, which
			// pairs with the ToNullableInt32 converter used when reading.
			builder.AddMember(
				_HorizontalResolutionPropertyName,
				_HorizontalResolution,
				_HorizontalResolutionHasValue,
				JsonBuilderOptions.DisableValidation,
				JsonBuilder.SerializeInt);
			// ImageUri is written with SerializeUri, which pairs with JsonConverters.ToUri in the
			// constructor.
			builder.AddMember(
				_ImageUriPropertyName,
				_ImageUri,
				_ImageUriHasValue,
				JsonBuilderOptions.DisableValidation,
				JsonBuilder.SerializeUri);
			builder.AddMember(
				_MimeTypePropertyName,
				_MimeType,
				_MimeTypeHasValue,
				JsonBuilderOptions.DisableValidation,
				JsonSerializedEnumConverters.Serialize);
			builder.AddMember(
				_TagsPropertyName,
				_Tags,
				_TagsHasValue,
				JsonBuilderOptions.DisableValidation,
				JsonBuilder.SerializeString);
			builder.AddMember(
				_VerticalResolutionPropertyName,
				_VerticalResolution,
				_VerticalResolutionHasValue,
				JsonBuilderOptions.DisableValidation,
				JsonBuilder.SerializeInt);
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Creates the from JSON.
		/// </summary>
		/// <param name="json">The json.</param>
		/// <returns>ImageResourceDataContract.</returns>
		public static ImageResourceDataContract CreateFromJson(string json)
		{
			// The JSON text is parsed into a dictionary first, then follows the same subtype
			// dispatch as ConvertFromJson, so both entry points yield the same type for the same
			// input.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>
		/// Converts from json.
		/// </summary>
		/// <param name="json">The json.</param>
		/// <returns>ImageResourceDataContract.</returns>
		public static ImageResourceDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
		{
			// Dispatch works as follows. After RegisterSubtype("a", f), a JSON object whose type
			// name is "a" returns f(json). A type name of "b" with no registration, or no type
			// name at all, returns a plain ImageResourceDataContract built by the protected
			// constructor.
			var typeName = json.GetTypeNameOrNull();
			global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ImageResourceDataContract> factory;
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
			{
				return factory(json);
			}
			return new ImageResourceDataContract(json);
		}

		/// <summary>
		/// The indexer assignment replaces any factory already registered under the same name
		/// instead of throwing. A null typeName throws ArgumentNullException from the Dictionary.
		/// Registrations are static, so they apply to every later ConvertFromJson call in the
		/// process.
		/// </summary>
		public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ImageResourceDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>
		/// Convert this object to a human-readable string.
		/// </summary>
		public override string ToString()
		{
			// Each member prints '<not set>' only when its flag is false. A member set to null
			// prints as an empty value, because Convert.ToString returns an empty string for null.
			return string.Format("[ImageResourceDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AccessControlGroupAssignment='{5}', Category='{6}', Description='{7}', FileLastModifiedDate='{8}', HorizontalResolution='{9}', ImageUri='{10}', MimeType='{11}', Tags='{12}', VerticalResolution='{13}']",
				_ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId) : "<not set>",
				_CreatedDateHasValue ? global::System.Convert.ToString(_CreatedDate) : "<not set>",
				_CustomAttributesHasValue ? global::System.Convert.ToString(_CustomAttributes) : "<not set>",
				_LastModifiedDateHasValue ? global::System.Convert.ToString(_LastModifiedDate) : "<not set>",
				_NotesHasValue ? global::System.Convert.ToString(_Notes) : "<not set>",
				_AccessControlGroupAssignmentHasValue ? global::System.Convert.ToString(_AccessControlGroupAssignment) : "<not set>",
				_CategoryHasValue ? global::System.Convert.ToString(_Category) : "<not set>",
				_DescriptionHasValue ? global::System.Convert.ToString(_Description) : "<not set>",
				_FileLastModifiedDateHasValue ? global::System.Convert.ToString(_FileLastModifiedDate) : "<not set>",
				_HorizontalResolutionHasValue ? global::System.Convert.ToString(_HorizontalResolution) : "<not set>",
				_ImageUriHasValue ? global::System.Convert.ToString(_ImageUri) : "<not set>",
				_MimeTypeHasValue ? global::System.Convert.ToString(_MimeType) : "<not set>",
				_TagsHasValue ? global::System.Convert.ToString(_Tags) : "<not set>",
				_VerticalResolutionHasValue ? global::System.Convert.ToString(_VerticalResolution) : "<not set>");
		}

		#endregion

		#region Class Members

		/// <summary>
		/// This is the static registry that RegisterSubtype fills and ConvertFromJson reads. It
		/// uses the default string comparer, so type-name lookups are ordinal and case-sensitive.
		/// </summary>
		private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ImageResourceDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ImageResourceDataContract>>();

		#endregion
	}
}
