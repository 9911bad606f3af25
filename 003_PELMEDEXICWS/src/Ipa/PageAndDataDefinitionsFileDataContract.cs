using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// A file bundling metadata, one page definition, a data-definitions list and a data manifest,
    /// each optional and tracked as set or unset.
    /// </summary>
    public class PageAndDataDefinitionsFileDataContract : DataContractBase
    {
        private const string _MetaPropertyName = @"meta";
        private const string _PageDefPropertyName = @"pageDef";
        private const string _DataDefsPropertyName = @"dataDefs";
        private const string _DataManifestPropertyName = @"dataManifest";
        #pragma warning disable 1591
        /// <summary>
        /// Each setter raises its HasValue flag even for null, so a null assigned here is still
        /// written to the output.
        /// </summary>
        public PageAndDataDefinitionsMetaDataContract Meta
        {
            get
            {
                return _Meta;
            }
            set
            {
                _Meta = value;
                _MetaHasValue = true;
            }
        }
        public bool MetaHasValue
        {
            get
            {
                return _MetaHasValue;
            }
        }
        /// <summary>
        /// HasValue and the stored value are independent: a property can be set yet null, and only
        /// unset members are omitted.
        /// </summary>
        public PageDefinitionDataContract PageDef
        {
            get
            {
                return _PageDef;
            }
            set
            {
                _PageDef = value;
                _PageDefHasValue = true;
            }
        }
        public bool PageDefHasValue
        {
            get
            {
                return _PageDefHasValue;
            }
        }
        public DataDefinitionsListDataContract DataDefs
        {
            get
            {
                return _DataDefs;
            }
            set
            {
                _DataDefs = value;
                _DataDefsHasValue = true;
            }
        }
        public bool DataDefsHasValue
        {
            get
            {
                return _DataDefsHasValue;
            }
        }
        public DataManifestListDataContract DataManifest
        {
            get
            {
                return _DataManifest;
            }
            set
            {
                _DataManifest = value;
                _DataManifestHasValue = true;
            }
        }
        public bool DataManifestHasValue
        {
            get
            {
                return _DataManifestHasValue;
            }
        }
        #pragma warning restore 1591
        /// <summary>
        /// The default constructor.
        /// </summary>
        public PageAndDataDefinitionsFileDataContract():base()
        {
        }
        /// <summary>
        /// Initializes an instance of this class from a parsed JSON dictionary.
        /// </summary>
        protected PageAndDataDefinitionsFileDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Meta and pageDef use None, so empty objects are not accepted for them, while the two
            // list members below use AllowEmpty.
            json.SetValue(_MetaPropertyName, v => Meta = v, o => o.ToObject(PageAndDataDefinitionsMetaDataContract.ConvertFromJson), JsonBuilderOptions.None, @"PageAndDataDefinitionsFileDataContract");
            json.SetValue(_PageDefPropertyName, v => PageDef = v, o => o.ToObject(PageDefinitionDataContract.ConvertFromJson), JsonBuilderOptions.None, @"PageAndDataDefinitionsFileDataContract");
            // AllowEmpty lets an empty definitions list count as set, so it survives a round trip
            // rather than disappearing.
            json.SetValue(_DataDefsPropertyName, v => DataDefs = v, o => o.ToObject(DataDefinitionsListDataContract.ConvertFromJson), JsonBuilderOptions.AllowEmpty, @"PageAndDataDefinitionsFileDataContract");
            json.SetValue(_DataManifestPropertyName, v => DataManifest = v, o => o.ToObject(DataManifestListDataContract.ConvertFromJson), JsonBuilderOptions.AllowEmpty, @"PageAndDataDefinitionsFileDataContract");
        }
        /// <summary>
        /// Add member properties to the JSON builder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The member options here mirror the ones used when parsing, so a parsed file writes
            // back the same members.
            base.AddMembers(builder);
            builder.AddMember(_MetaPropertyName, _Meta, _MetaHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember(_PageDefPropertyName, _PageDef, _PageDefHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            // An empty data-definitions list is still emitted because of AllowEmpty.
            builder.AddMember(_DataDefsPropertyName, _DataDefs, _DataDefsHasValue, JsonBuilderOptions.AllowEmpty, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DataManifestPropertyName, _DataManifest, _DataManifestHasValue, JsonBuilderOptions.AllowEmpty, JsonBuilder.SerializeDataContract);
        }
        /// <summary>
        /// The factory method to parse a JSON string.
        /// </summary>
        /// <param name="json">The JSON string to parse.</param>
        /// <returns>The hydrated object.</returns>
        public static PageAndDataDefinitionsFileDataContract CreateFromJson(string json)
        {
            // Parses the text and then goes through the same subtype dispatch as ConvertFromJson.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// The factory method to convert JSON dictionary to an object.
        /// </summary>
        /// <param name="json">The JSON dictionary to convert.</param>
        /// <returns>The hydrated object.</returns>
        public static PageAndDataDefinitionsFileDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // An unrecognised or missing `__type` never fails here; it falls back to building this
            // class directly.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PageAndDataDefinitionsFileDataContract> factory;

            // the dictionary is not a subtype, so parse it as requested
            if (typeName == null || !_SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return new PageAndDataDefinitionsFileDataContract(json);
            }

            // the dictionary is a subtype, so pass it to the registered factory method
            return factory(json);
        }
        /// <summary>
        /// Register a known subtype constructor for parsing.
        /// </summary>
        /// <param name="typeName">The known `__type` name</param>
        /// <param name="factory">The factory callback accepting a dictionary and returning a subtype.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PageAndDataDefinitionsFileDataContract> factory)
        {
            // store the factory for its own future use
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Output the values of the properties on this object.
        /// </summary>
        public override string ToString()
        {
            // Nested contracts are shown through their own ToString, so the output nests their
            // bracketed forms.
            return String.Format(@"[PageAndDataDefinitionsFileDataContract: Meta='{0}', PageDef='{1}', DataDefs='{2}', DataManifest='{3}']", _MetaHasValue ? Convert.ToString(_Meta) : "<not set>", _PageDefHasValue ? Convert.ToString(_PageDef) : "<not set>", _DataDefsHasValue ? Convert.ToString(_DataDefs) : "<not set>", _DataManifestHasValue ? Convert.ToString(_DataManifest) : "<not set>");
        }
        #region private fields
        private PageAndDataDefinitionsMetaDataContract _Meta;
        private bool _MetaHasValue;
        private PageDefinitionDataContract _PageDef;
        private bool _PageDefHasValue;
        private DataDefinitionsListDataContract _DataDefs;
        private bool _DataDefsHasValue;
        private DataManifestListDataContract _DataManifest;
        private bool _DataManifestHasValue;
        /// <summary>
        /// Process-wide registry keyed by the exact `__type` string; lookups are case-sensitive
        /// under the default comparer.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PageAndDataDefinitionsFileDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PageAndDataDefinitionsFileDataContract>>();
        #endregion
    }
}
