#pragma warning disable 108 // new keyword hiding
#pragma warning disable 162 // unreachable code
#pragma warning disable 219 // assigned but not used
#pragma warning disable 414 // assigned but not used
#pragma warning disable 649 // never assigned
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Represents a image resource category item
    /// </summary>
    public class ImageResourceCategoryDataContract : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// The JSON key names are kept in one place and used by both the parsing constructor and
        /// AddMembers; renaming one changes the wire format both ways.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private const string _MaximumFileSizePropertyName = "maximumFileSize";
        private const string _MaximumHorizontalResolutionPropertyName = "maximumHorizontalResolution";
        private const string _MaximumVerticalResolutionPropertyName = "maximumVerticalResolution";
        private const string _MinimumHorizontalResolutionPropertyName = "minimumHorizontalResolution";
        private const string _MinimumVerticalResolutionPropertyName = "minimumVerticalResolution";
        private const string _SupportedTypesPropertyName = "supportedTypes";
        
        private ConfigurationIdDataContract _ConfigurationId;
        /// <summary>
        /// Every member pairs its value with a HasValue flag, so "absent from the JSON" and
        /// "present but null" stay distinct for nullable dates, numbers and lists.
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
        private int? _MaximumFileSize;
        private bool _MaximumFileSizeHasValue;
        private int? _MaximumHorizontalResolution;
        private bool _MaximumHorizontalResolutionHasValue;
        private int? _MaximumVerticalResolution;
        private bool _MaximumVerticalResolutionHasValue;
        private int? _MinimumHorizontalResolution;
        private bool _MinimumHorizontalResolutionHasValue;
        private int? _MinimumVerticalResolution;
        private bool _MinimumVerticalResolutionHasValue;
        private List<ImageMimeTypeDataContract> _SupportedTypes;
        private bool _SupportedTypesHasValue;
        /// <summary>
        /// Per-class registry of subtype factories, separate from the one for the list wrapper;
        /// entries are keyed by JSON type name and stay for the life of the process.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ImageResourceCategoryDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, ImageResourceCategoryDataContract>>();
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageResourceCategoryDataContract"/> class
        /// </summary>
        public ImageResourceCategoryDataContract()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageResourceCategoryDataContract"/> class
        /// </summary>
        /// <exception cref="ArgumentNullException">If <paramref name="json"/> is <c>null</c></exception>
        /// <exception cref="ArgumentException">If a value type is required but not found in <paramref name="json"/></exception>
        /// <exception cref="FormatException">If an enumeration value is required but the value in <paramref name="json"/>
        ///  does not correspond to an enumeration value</exception>
        protected ImageResourceCategoryDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Every member here is read with MemberMustBeVisible, while the list wrapper uses
            // None; keep reading and writing on the same option when adding members.
            json.SetValue(_ConfigurationIdPropertyName, v => {ConfigurationId = v;}, (object o0) => JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.MemberMustBeVisible, "ImageResourceCategoryDataContract");
            // Dates go through the nullable converter, so a missing or null date leaves the
            // property null instead of taking a default DateTime.
            json.SetValue(_CreatedDatePropertyName, v => {CreatedDate = v;}, JsonConverters.ToNullableDateTime, JsonBuilderOptions.MemberMustBeVisible, "ImageResourceCategoryDataContract");
            // Custom attributes are rebuilt element by element through their own ConvertFromJson,
            // which also honours any subtypes registered for them.
            json.SetValue(_CustomAttributesPropertyName, v => {CustomAttributes = v;}, (object o0) =>
                        JsonConverters.ToList<CustomAttributeDataContract>(o0,
                            (object o1) =>
                                JsonConverters.ToObject<CustomAttributeDataContract>(o1,
                                    CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.MemberMustBeVisible, "ImageResourceCategoryDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => {LastModifiedDate = v;}, JsonConverters.ToNullableDateTime, JsonBuilderOptions.MemberMustBeVisible, "ImageResourceCategoryDataContract");
            json.SetValue(_NotesPropertyName, v => {Notes = v;}, JsonConverters.ToString, JsonBuilderOptions.MemberMustBeVisible, "ImageResourceCategoryDataContract");
            // The size and resolution limits are nullable ints; this class applies no range check
            // and no check that each minimum stays below its maximum.
            json.SetValue(_MaximumFileSizePropertyName, v => {MaximumFileSize = v;}, JsonConverters.ToNullableInt32, JsonBuilderOptions.MemberMustBeVisible, "ImageResourceCategoryDataContract");
            json.SetValue(_MaximumHorizontalResolutionPropertyName, v => {MaximumHorizontalResolution = v;}, JsonConverters.ToNullableInt32, JsonBuilderOptions.MemberMustBeVisible, "ImageResourceCategoryDataContract");
            json.SetValue(_MaximumVerticalResolutionPropertyName, v => {MaximumVerticalResolution = v;}, JsonConverters.ToNullableInt32, JsonBuilderOptions.MemberMustBeVisible, "ImageResourceCategoryDataContract");
            json.SetValue(_MinimumHorizontalResolutionPropertyName, v => {MinimumHorizontalResolution = v;}, JsonConverters.ToNullableInt32, JsonBuilderOptions.MemberMustBeVisible, "ImageResourceCategoryDataContract");
            json.SetValue(_MinimumVerticalResolutionPropertyName, v => {MinimumVerticalResolution = v;}, JsonConverters.ToNullableInt32, JsonBuilderOptions.MemberMustBeVisible, "ImageResourceCategoryDataContract");
            // Supported types are enum values read through the serialized enum converter; an
            // unknown name is where the documented FormatException would come from.
            json.SetValue(_SupportedTypesPropertyName, v => {SupportedTypes = v;}, (object o0) =>
                        JsonConverters.ToList<ImageMimeTypeDataContract>(o0,
                            JsonSerializedEnumConverters.ToImageMimeTypeDataContract), JsonBuilderOptions.MemberMustBeVisible, "ImageResourceCategoryDataContract");
        }
        
        /// <summary>
        /// Gets or sets the ConfigurationId member
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get
            {
                return _ConfigurationId;
            }
            
            set
            {
                _ConfigurationId = value;
                // Assigning, even null, marks the member present, so it will be written on output;
                // the flag is never reset.
                _ConfigurationIdHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets the <c>ConfigurationId</c> property presence indicator
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            get
            {
                return _ConfigurationIdHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the CreatedDate member
        /// </summary>
        public DateTime? CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            
            set
            {
                _CreatedDate = value;
                _CreatedDateHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets the <c>CreatedDate</c> property presence indicator
        /// </summary>
        public bool CreatedDateHasValue
        {
            get
            {
                return _CreatedDateHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the CustomAttributes member
        /// </summary>
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get
            {
                return _CustomAttributes;
            }
            
            set
            {
                _CustomAttributes = value;
                _CustomAttributesHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets the <c>CustomAttributes</c> property presence indicator
        /// </summary>
        public bool CustomAttributesHasValue
        {
            get
            {
                return _CustomAttributesHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the LastModifiedDate member
        /// </summary>
        public DateTime? LastModifiedDate
        {
            get
            {
                return _LastModifiedDate;
            }
            
            set
            {
                _LastModifiedDate = value;
                _LastModifiedDateHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets the <c>LastModifiedDate</c> property presence indicator
        /// </summary>
        public bool LastModifiedDateHasValue
        {
            get
            {
                return _LastModifiedDateHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the Notes member
        /// </summary>
        public string Notes
        {
            get
            {
                return _Notes;
            }
            
            set
            {
                _Notes = value;
                _NotesHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets the <c>Notes</c> property presence indicator
        /// </summary>
        public bool NotesHasValue
        {
            get
            {
                return _NotesHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the MaximumFileSize member
        /// </summary>
        public int? MaximumFileSize
        {
            get
            {
                return _MaximumFileSize;
            }
            
            set
            {
                _MaximumFileSize = value;
                _MaximumFileSizeHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets the <c>MaximumFileSize</c> property presence indicator
        /// </summary>
        public bool MaximumFileSizeHasValue
        {
            get
            {
                return _MaximumFileSizeHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the MaximumHorizontalResolution member
        /// </summary>
        public int? MaximumHorizontalResolution
        {
            get
            {
                return _MaximumHorizontalResolution;
            }
            
            set
            {
                _MaximumHorizontalResolution = value;
                _MaximumHorizontalResolutionHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets the <c>MaximumHorizontalResolution</c> property presence indicator
        /// </summary>
        public bool MaximumHorizontalResolutionHasValue
        {
            get
            {
                return _MaximumHorizontalResolutionHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the MaximumVerticalResolution member
        /// </summary>
        public int? MaximumVerticalResolution
        {
            get
            {
                return _MaximumVerticalResolution;
            }
            
            set
            {
                _MaximumVerticalResolution = value;
                _MaximumVerticalResolutionHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets the <c>MaximumVerticalResolution</c> property presence indicator
        /// </summary>
        public bool MaximumVerticalResolutionHasValue
        {
            get
            {
                return _MaximumVerticalResolutionHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the MinimumHorizontalResolution member
        /// </summary>
        public int? MinimumHorizontalResolution
        {
            get
            {
                return _MinimumHorizontalResolution;
            }
            
            set
            {
                _MinimumHorizontalResolution = value;
                _MinimumHorizontalResolutionHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets the <c>MinimumHorizontalResolution</c> property presence indicator
        /// </summary>
        public bool MinimumHorizontalResolutionHasValue
        {
            get
            {
                return _MinimumHorizontalResolutionHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the MinimumVerticalResolution member
        /// </summary>
        public int? MinimumVerticalResolution
        {
            get
            {
                return _MinimumVerticalResolution;
            }
            
            set
            {
                _MinimumVerticalResolution = value;
                _MinimumVerticalResolutionHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets the <c>MinimumVerticalResolution</c> property presence indicator
        /// </summary>
        public bool MinimumVerticalResolutionHasValue
        {
            get
            {
                return _MinimumVerticalResolutionHasValue;
            }
        }
        
        /// <summary>
        /// Gets or sets the SupportedTypes member
        /// </summary>
        public List<ImageMimeTypeDataContract> SupportedTypes
        {
            get
            {
                return _SupportedTypes;
            }
            
            set
            {
                _SupportedTypes = value;
                _SupportedTypesHasValue = true;
            }
        }
        
        /// <summary>
        /// Gets the <c>SupportedTypes</c> property presence indicator
        /// </summary>
        public bool SupportedTypesHasValue
        {
            get
            {
                return _SupportedTypesHasValue;
            }
        }
        
        /// <summary>
        /// Add the members of this object to the specified JSON builder
        /// </summary>
        /// <param name="builder">The JSON builder</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first, then this class's members in the fixed order below,
            // which sets the order of keys in the output.
            base.AddMembers(builder);
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.MemberMustBeVisible,
                    JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.MemberMustBeVisible,
                    JsonBuilder.SerializeDateTime);
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.MemberMustBeVisible,
                    (List<CustomAttributeDataContract> list0) =>
                        JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.MemberMustBeVisible,
                    JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.MemberMustBeVisible,
                    JsonBuilder.SerializeString);
            builder.AddMember(_MaximumFileSizePropertyName, _MaximumFileSize, _MaximumFileSizeHasValue, JsonBuilderOptions.MemberMustBeVisible,
                    JsonBuilder.SerializeInt);
            builder.AddMember(_MaximumHorizontalResolutionPropertyName, _MaximumHorizontalResolution, _MaximumHorizontalResolutionHasValue, JsonBuilderOptions.MemberMustBeVisible,
                    JsonBuilder.SerializeInt);
            builder.AddMember(_MaximumVerticalResolutionPropertyName, _MaximumVerticalResolution, _MaximumVerticalResolutionHasValue, JsonBuilderOptions.MemberMustBeVisible,
                    JsonBuilder.SerializeInt);
            builder.AddMember(_MinimumHorizontalResolutionPropertyName, _MinimumHorizontalResolution, _MinimumHorizontalResolutionHasValue, JsonBuilderOptions.MemberMustBeVisible,
                    JsonBuilder.SerializeInt);
            builder.AddMember(_MinimumVerticalResolutionPropertyName, _MinimumVerticalResolution, _MinimumVerticalResolutionHasValue, JsonBuilderOptions.MemberMustBeVisible,
                    JsonBuilder.SerializeInt);
            // Enum list items are written back with the same serialized enum converter family used
            // when reading, keeping round trips symmetric.
            builder.AddMember(_SupportedTypesPropertyName, _SupportedTypes, _SupportedTypesHasValue, JsonBuilderOptions.MemberMustBeVisible,
                    (List<ImageMimeTypeDataContract> list0) =>
                        JsonBuilder.SerializeList(list0, JsonSerializedEnumConverters.Serialize));
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ImageResourceCategoryDataContract"/> class
        /// </summary>
        /// <param name="json">The JSON string</param>
        /// <returns>The object</returns>
        public static ImageResourceCategoryDataContract CreateFromJson(string json)
        {
            // String entry point; goes through ConvertFromJson so a registered subtype is built
            // when the type name matches.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Converts the specified JSON representation to its object equivalent
        /// </summary>
        /// <param name="json">The JSON dictionary</param>
        /// <returns>The object</returns>
        /// <exception cref="ArgumentNullException">If <paramref name="json"/> is <c>null</c></exception>
        /// <exception cref="ArgumentException">If a value type is required but not found in <paramref name="json"/></exception>
        /// <exception cref="FormatException">If an enumeration value is required but the value in <paramref name="json"/>
        ///  does not correspond to an enumeration value</exception>
        public static new ImageResourceCategoryDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A null or unregistered type name falls back to this class instead of raising an
            // error.
            string jsonTypeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ImageResourceCategoryDataContract> factory;
            if (jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out factory))
            {
                // The factory fully owns construction on this path; the protected constructor here
                // runs only if the factory calls it.
                return factory(json);
            }
            
            return new ImageResourceCategoryDataContract(json);
        }
        
        /// <summary>
        /// Registers a function that returns an instance of a subtype.
        /// </summary>
        /// <param name="typeName">The type name, as found in the <c>@type</c> property of an object,
        /// that the function is able to construct.</param>
        /// <param name="factory">A function that takes a parsed JSON representation of an instance
        /// of this type at input and that returns an instance of this type that is represented by
        /// its input.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ImageResourceCategoryDataContract> factory)
        {
            // Overwrites any earlier factory under the same name; a null name throws, and the
            // shared dictionary has no locking.
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Returns a string representation of the object
        /// </summary>
        /// <returns>The string representation</returns>
        public override string ToString()
        {
            // Each member prints "<not set>" unless its flag is set; a nullable value that was set
            // to null prints as an empty string through Convert.ToString.
            return string.Format("[ImageResourceCategoryDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', MaximumFileSize='{5}', MaximumHorizontalResolution='{6}', MaximumVerticalResolution='{7}', MinimumHorizontalResolution='{8}', MinimumVerticalResolution='{9}', SupportedTypes='{10}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", _MaximumFileSizeHasValue ? Convert.ToString(_MaximumFileSize) : "<not set>", _MaximumHorizontalResolutionHasValue ? Convert.ToString(_MaximumHorizontalResolution) : "<not set>", _MaximumVerticalResolutionHasValue ? Convert.ToString(_MaximumVerticalResolution) : "<not set>", _MinimumHorizontalResolutionHasValue ? Convert.ToString(_MinimumHorizontalResolution) : "<not set>", _MinimumVerticalResolutionHasValue ? Convert.ToString(_MinimumVerticalResolution) : "<not set>", _SupportedTypesHasValue ? Convert.ToString(_SupportedTypes) : "<not set>");
        }
        
    }
}
