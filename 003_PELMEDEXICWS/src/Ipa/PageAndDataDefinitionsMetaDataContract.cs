using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Identifiers tying a page-and-data file to a process definition, its revision, a work-item
    /// definition and a page definition; all are kept as strings.
    /// </summary>
    public class PageAndDataDefinitionsMetaDataContract : DataContractBase
    {
        private const string _ProcDefIdPropertyName = @"procDefId";
        private const string _ProcRevPropertyName = @"procRev";
        private const string _WorkItemDefIdPropertyName = @"workItemDefId";
        private const string _PageDefIdPropertyName = @"pageDefId";
        #pragma warning disable 1591
        /// <summary>
        /// Setting marks the value for output even when it is null or empty.
        /// </summary>
        public string ProcDefId
        {
            get
            {
                return _ProcDefId;
            }
            set
            {
                _ProcDefId = value;
                _ProcDefIdHasValue = true;
            }
        }
        public bool ProcDefIdHasValue
        {
            get
            {
                return _ProcDefIdHasValue;
            }
        }
        /// <summary>
        /// The revision is kept as a string as received, so a numeric revision is neither parsed
        /// nor range-checked.
        /// </summary>
        public string ProcRev
        {
            get
            {
                return _ProcRev;
            }
            set
            {
                _ProcRev = value;
                _ProcRevHasValue = true;
            }
        }
        public bool ProcRevHasValue
        {
            get
            {
                return _ProcRevHasValue;
            }
        }
        public string WorkItemDefId
        {
            get
            {
                return _WorkItemDefId;
            }
            set
            {
                _WorkItemDefId = value;
                _WorkItemDefIdHasValue = true;
            }
        }
        public bool WorkItemDefIdHasValue
        {
            get
            {
                return _WorkItemDefIdHasValue;
            }
        }
        public string PageDefId
        {
            get
            {
                return _PageDefId;
            }
            set
            {
                _PageDefId = value;
                _PageDefIdHasValue = true;
            }
        }
        public bool PageDefIdHasValue
        {
            get
            {
                return _PageDefIdHasValue;
            }
        }
        #pragma warning restore 1591
        /// <summary>
        /// The default constructor.
        /// </summary>
        public PageAndDataDefinitionsMetaDataContract():base()
        {
        }
        /// <summary>
        /// Initializes an instance of this class from a parsed JSON dictionary.
        /// </summary>
        protected PageAndDataDefinitionsMetaDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each identifier is converted with JsonConverters.ToString; with None, an empty value
            // is not recorded as set.
            json.SetValue(_ProcDefIdPropertyName, v => ProcDefId = v, JsonConverters.ToString, JsonBuilderOptions.None, @"PageAndDataDefinitionsMetaDataContract");
            json.SetValue(_ProcRevPropertyName, v => ProcRev = v, JsonConverters.ToString, JsonBuilderOptions.None, @"PageAndDataDefinitionsMetaDataContract");
            json.SetValue(_WorkItemDefIdPropertyName, v => WorkItemDefId = v, JsonConverters.ToString, JsonBuilderOptions.None, @"PageAndDataDefinitionsMetaDataContract");
            json.SetValue(_PageDefIdPropertyName, v => PageDefId = v, JsonConverters.ToString, JsonBuilderOptions.None, @"PageAndDataDefinitionsMetaDataContract");
        }
        /// <summary>
        /// Add member properties to the JSON builder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Members are written in declaration order after the base members, and only the ones
            // that have been set.
            base.AddMembers(builder);
            // Unset identifiers are omitted entirely rather than sent as null.
            builder.AddMember(_ProcDefIdPropertyName, _ProcDefId, _ProcDefIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ProcRevPropertyName, _ProcRev, _ProcRevHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_WorkItemDefIdPropertyName, _WorkItemDefId, _WorkItemDefIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_PageDefIdPropertyName, _PageDefId, _PageDefIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }
        /// <summary>
        /// The factory method to parse a JSON string.
        /// </summary>
        /// <param name="json">The JSON string to parse.</param>
        /// <returns>The hydrated object.</returns>
        public static PageAndDataDefinitionsMetaDataContract CreateFromJson(string json)
        {
            // Both factory paths go through the registry, so a registered subtype is returned even
            // when parsing from text.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// The factory method to convert JSON dictionary to an object.
        /// </summary>
        /// <param name="json">The JSON dictionary to convert.</param>
        /// <returns>The hydrated object.</returns>
        public static PageAndDataDefinitionsMetaDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // With no `__type` present, the dictionary is always read as this class.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PageAndDataDefinitionsMetaDataContract> factory;

            // the dictionary is not a subtype, so parse it as requested
            if (typeName == null || !_SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return new PageAndDataDefinitionsMetaDataContract(json);
            }

            // the dictionary is a subtype, so pass it to the registered factory method
            return factory(json);
        }
        /// <summary>
        /// Register a known subtype constructor for parsing.
        /// </summary>
        /// <param name="typeName">The known `__type` name</param>
        /// <param name="factory">The factory callback accepting a dictionary and returning a subtype.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PageAndDataDefinitionsMetaDataContract> factory)
        {
            // store the factory for its own future use
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Output the values of the properties on this object.
        /// </summary>
        public override string ToString()
        {
            // Each identifier prints as "<not set>" when never assigned, and as empty quotes when
            // assigned null.
            return String.Format(@"[PageAndDataDefinitionsMetaDataContract: ProcDefId='{0}', ProcRev='{1}', WorkItemDefId='{2}', PageDefId='{3}']", _ProcDefIdHasValue ? Convert.ToString(_ProcDefId) : "<not set>", _ProcRevHasValue ? Convert.ToString(_ProcRev) : "<not set>", _WorkItemDefIdHasValue ? Convert.ToString(_WorkItemDefId) : "<not set>", _PageDefIdHasValue ? Convert.ToString(_PageDefId) : "<not set>");
        }
        #region private fields
        private string _ProcDefId;
        private bool _ProcDefIdHasValue;
        private string _ProcRev;
        private bool _ProcRevHasValue;
        private string _WorkItemDefId;
        private bool _WorkItemDefIdHasValue;
        private string _PageDefId;
        private bool _PageDefIdHasValue;
        /// <summary>
        /// Static and unsynchronized; registering while other threads parse could corrupt the
        /// dictionary.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PageAndDataDefinitionsMetaDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PageAndDataDefinitionsMetaDataContract>>();
        #endregion
    }
}
