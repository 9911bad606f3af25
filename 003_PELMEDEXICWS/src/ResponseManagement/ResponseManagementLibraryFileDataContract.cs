namespace PELMEDEX.ICWS.ResponseManagement
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    #region ResponseManagementLibraryFileDataContract

    /// <summary>
    /// A library file sent by the library list
    /// </summary>
    public class ResponseManagementLibraryFileDataContract
        : PELMEDEX.WebServices.Core.DataContractBase
    {
        /// <summary>
        /// All four members here use JsonBuilderOptions.None both when reading and when writing.
        /// None of them is marked SkipIfNull the way the optional fields of the other two contracts
        /// are.
        /// </summary>
        private const string _IdPropertyName = "id";
        private Guid _Id;
        private bool _IdHasValue;
        private const string _NamePropertyName = "name";
        private string _Name;
        private bool _NameHasValue;
        private const string _UrlPropertyName = "url";
        private Uri _Url;
        private bool _UrlHasValue;
        private const string _CacheTagPropertyName = "cacheTag";
        private string _CacheTag;
        private bool _CacheTagHasValue;
        private static readonly
            Dictionary<string, Func<IDictionary<string, object>, ResponseManagementLibraryFileDataContract>>
            _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, ResponseManagementLibraryFileDataContract>>();

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ResponseManagementLibraryFileDataContract()
        {
        }

        /// <summary>
        /// Constructor that takes a Json Object in the form of an IDictionary.
        /// </summary>
        /// <param name="json">IDictionary object to construct the ResponseManagementLibraryFileDataContract from.</param>
        protected ResponseManagementLibraryFileDataContract(IDictionary<string, object> json)
            : base(json)
        {
            DictionaryExtensions.SetValue(json, _IdPropertyName, v => Id = v, v => JsonConverters.ToGuid(v), JsonBuilderOptions.None, "ResponseManagementLibraryFileDataContract");

            DictionaryExtensions.SetValue(json, _NamePropertyName, v => Name = v, v => JsonConverters.ToString(v), JsonBuilderOptions.None, "ResponseManagementLibraryFileDataContract");

            // The url is converted to a Uri on read and written back with SerializeUri. The Uri
            // type is kept throughout, rather than a plain string.
            DictionaryExtensions.SetValue(json, _UrlPropertyName, v => Url = v, v => JsonConverters.ToUri(v), JsonBuilderOptions.None, "ResponseManagementLibraryFileDataContract");

            // The cache tag is read as an opaque string and written back unchanged with
            // SerializeString.
            DictionaryExtensions.SetValue(json, _CacheTagPropertyName, v => CacheTag = v, v => JsonConverters.ToString(v), JsonBuilderOptions.None, "ResponseManagementLibraryFileDataContract");
        }

        /// <summary>
        /// The ID of the response library file.
        /// </summary>
        public Guid Id
        {
            get
            {
                return _Id;
            }

            set
            {
                _Id = value;
                _IdHasValue = true;
            }
        }

        /// <summary>
        /// Determines if the Id property has been set.
        /// </summary>
        public bool IdHasValue
        {
            get
            {
                return _IdHasValue;
            }
        }

        /// <summary>
        /// The user readable name of the response library file.
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
                _NameHasValue = true;
            }
        }

        /// <summary>
        /// Determines if the Name property has been set.
        /// </summary>
        public bool NameHasValue
        {
            get
            {
                return _NameHasValue;
            }
        }

        /// <summary>
        /// The url of the response library file (May be normalized if the URL has Windows-specific characters).
        /// </summary>
        public Uri Url
        {
            get
            {
                return _Url;
            }

            set
            {
                // Setting Url to null still marks it as set. Because the option is None,
                // AddMembers is then asked to write it.
                _Url = value;
                _UrlHasValue = true;
            }
        }

        /// <summary>
        /// Determines if the Url property has been set.
        /// </summary>
        public bool UrlHasValue
        {
            get
            {
                return _UrlHasValue;
            }
        }

        /// <summary>
        /// The cache tag for the library file (used for validating a MediaCache object).
        /// </summary>
        public string CacheTag
        {
            get
            {
                return _CacheTag;
            }

            set
            {
                _CacheTag = value;
                _CacheTagHasValue = true;
            }
        }

        /// <summary>
        /// Determines if the CacheTag property has been set.
        /// </summary>
        public bool CacheTagHasValue
        {
            get
            {
                return _CacheTagHasValue;
            }
        }

        /// <summary>
        /// Append this DataContract as a JSON string to a JsonBuilder
        /// </summary>
        /// <param name="builder">JsonBuilder that this DataContract will be appended to as a JSON string.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, v => JsonBuilder.SerializeGuid(v));
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, v => JsonBuilder.SerializeString(v));
            // Url uses JsonBuilderOptions.None rather than SkipIfNull, so a set null Url is
            // handled differently from a null Shortcut or Description.
            builder.AddMember(_UrlPropertyName, _Url, _UrlHasValue, JsonBuilderOptions.None, v => JsonBuilder.SerializeUri(v));
            builder.AddMember(_CacheTagPropertyName, _CacheTag, _CacheTagHasValue, JsonBuilderOptions.None, v => JsonBuilder.SerializeString(v));
        }

        /// <summary>
        /// Construct a ResponseManagementLibraryFileDataContract Object from a JSON Object
        /// </summary>
        /// <param name="json">Json string object.</param>
        /// <returns></returns>
        public static ResponseManagementLibraryFileDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a ResponseManagementLibraryFileDataContract from an IDictionary.
        /// </summary>
        /// <param name="json">IDictionary object to construct the ResponseManagementLibraryFileDataContract from.</param>
        /// <returns>Returns a ResponseManagementLibraryFileDataContract.</returns>
        public static ResponseManagementLibraryFileDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ResponseManagementLibraryFileDataContract> factory;
            // Lookups use the type name exactly as returned. Registering the same name again
            // replaces the earlier factory.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new ResponseManagementLibraryFileDataContract(json);
        }

        /// <summary>
        /// Registers a method that creates subtypes of a ResponseManagementLibraryFileDataContract, given an IDictionary.
        /// Typically only invoked by the constructor of a subtype of ResponseManagementLibraryFileDataContract.
        /// </summary>
        /// <param name="typeName">Type name to register for the ResponseManagementLibraryFileDataContract.</param>
        /// <param name="factory">Factory method that returns a ResponseManagementLibraryFileDataContract given an IDictionary.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ResponseManagementLibraryFileDataContract> factory)
        {
            // This may overwrite factories if there are duplicate registrations.  We could throw in the Add.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Used primarily for debugging to get a quick snapshot of what properties are present. Please don't rely on the specific format of the result at the current time.
        /// </summary>
        /// <returns>Returns string representation of the ResponseManagementLibraryFileDataContract object.</returns>
        public override string ToString()
        {
            // Url prints through Convert.ToString on the Uri object. Unset fields print as "<not
            // set>".
            return string.Format(
                "[ResponseManagementLibraryFileDataContract: Id='{0}', Name='{1}', Url='{2}', CacheTag='{3}']",
                _IdHasValue ? Convert.ToString(_Id) : "<not set>",
                _NameHasValue ? Convert.ToString(_Name) : "<not set>",
                _UrlHasValue ? Convert.ToString(_Url) : "<not set>",
                _CacheTagHasValue ? Convert.ToString(_CacheTag) : "<not set>");
        }
    }
    #endregion
}
