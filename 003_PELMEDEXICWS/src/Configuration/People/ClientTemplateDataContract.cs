using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// A client template's configuration.
    /// </summary>
    public class ClientTemplateDataContract : DataContractBase
    {
        /// <summary>
        /// Constructs an instance.
        /// </summary>
        public ClientTemplateDataContract() { }

        /// <summary>
        /// Used internally for polymorphic deserialization. Prefer the 'new' operator and property initialization.
        /// </summary>
        /// <param name="json">The JSON representation to parse.</param>
        protected ClientTemplateDataContract(IDictionary<string,object> json)
            : base(json)
        {
            // Every member here passes IncludeNullValues, so an explicit JSON null is kept as a
            // set property whose value is null, which differs from the key being absent.
            json.SetValue(_ApplicationIdPropertyName, v => { ApplicationId = v; }, o => JsonConverters.ToString(o), JsonBuilderOptions.IncludeNullValues, "ClientTemplateDataContract");
            // The nested identifier goes through ConfigurationIdDataContract.ConvertFromJson, so a
            // registered subtype of that contract is produced when the JSON names one.
            json.SetValue(_ConfigurationIdPropertyName, v => { ConfigurationId = v; }, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.IncludeNullValues, "ClientTemplateDataContract");
            json.SetValue(_CreatedDatePropertyName, v => { CreatedDate = v; }, o => JsonConverters.ToNullableDateTime(o), JsonBuilderOptions.IncludeNullValues, "ClientTemplateDataContract");
            // Each list element is converted on its own through
            // CustomAttributeDataContract.ConvertFromJson, so one list can hold registered
            // subtypes mixed with the base type.
            json.SetValue(_CustomAttributesPropertyName, v => { CustomAttributes = v; }, o => JsonConverters.ToList<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>(o, list0 => JsonConverters.ToObject(list0, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeNullValues, "ClientTemplateDataContract");
            json.SetValue(_FileDateLastModifiedPropertyName, v => { FileDateLastModified = v; }, o => JsonConverters.ToNullableDateTime(o), JsonBuilderOptions.IncludeNullValues, "ClientTemplateDataContract");
            json.SetValue(_IsPermanentPropertyName, v => { IsPermanent = v; }, o => JsonConverters.ToNullableBoolean(o), JsonBuilderOptions.IncludeNullValues, "ClientTemplateDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => { LastModifiedDate = v; }, o => JsonConverters.ToNullableDateTime(o), JsonBuilderOptions.IncludeNullValues, "ClientTemplateDataContract");
            json.SetValue(_NotesPropertyName, v => { Notes = v; }, o => JsonConverters.ToString(o), JsonBuilderOptions.IncludeNullValues, "ClientTemplateDataContract");
        }

        /// <summary>
        /// The ID of the ICWS application this template is intended for.
        /// </summary>
        public string ApplicationId
        {
            get { return _ApplicationId; }
            // Assigning any value, null included, marks the property as set; nothing in this class
            // clears that flag once it is raised.
            set { _ApplicationId = value; _ApplicationIdHasValue = true; }
        }
        private string _ApplicationId;
        private bool _ApplicationIdHasValue;
        private const string _ApplicationIdPropertyName = "applicationId";
        /// <summary>
        /// Specifies whether <see cref="ApplicationId" /> has been set.
        /// </summary>
        public bool ApplicationIdHasValue { get { return _ApplicationIdHasValue; } }

        /// <summary>
        /// Used to uniquely identify the client template's configuration.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
        }
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;
        private const string _ConfigurationIdPropertyName = "configurationId";
        /// <summary>
        /// Specifies whether <see cref="ConfigurationId" /> has been set.
        /// </summary>
        public bool ConfigurationIdHasValue { get { return _ConfigurationIdHasValue; } }

        /// <summary>
        /// Records when the user's settings were first created.
        /// </summary>
        public DateTime? CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; _CreatedDateHasValue = true; }
        }
        private DateTime? _CreatedDate;
        private bool _CreatedDateHasValue;
        private const string _CreatedDatePropertyName = "createdDate";
        /// <summary>
        /// Specifies whether <see cref="CreatedDate" /> has been set.
        /// </summary>
        public bool CreatedDateHasValue { get { return _CreatedDateHasValue; } }

        /// <summary>
        /// User-defined attributes used for client-specific data.
        /// </summary>
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get { return _CustomAttributes; }
            set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
        }
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;
        private const string _CustomAttributesPropertyName = "customAttributes";
        /// <summary>
        /// Specifies whether <see cref="CustomAttributes" /> has been set.
        /// </summary>
        public bool CustomAttributesHasValue { get { return _CustomAttributesHasValue; } }

        /// <summary>
        /// When the user's settings were last modified. This value applies for file users; for configuration users, use lastModifiedDate instead.
        /// </summary>
        public DateTime? FileDateLastModified
        {
            get { return _FileDateLastModified; }
            set { _FileDateLastModified = value; _FileDateLastModifiedHasValue = true; }
        }
        private DateTime? _FileDateLastModified;
        private bool _FileDateLastModifiedHasValue;
        private const string _FileDateLastModifiedPropertyName = "fileDateLastModified";
        /// <summary>
        /// Specifies whether <see cref="FileDateLastModified" /> has been set.
        /// </summary>
        public bool FileDateLastModifiedHasValue { get { return _FileDateLastModifiedHasValue; } }

        /// <summary>
        /// Specifies whether to remove the user settings when the configurator session ends.
        /// </summary>
        public bool? IsPermanent
        {
            get { return _IsPermanent; }
            set { _IsPermanent = value; _IsPermanentHasValue = true; }
        }
        private bool? _IsPermanent;
        private bool _IsPermanentHasValue;
        private const string _IsPermanentPropertyName = "isPermanent";
        /// <summary>
        /// Specifies whether <see cref="IsPermanent" /> has been set.
        /// </summary>
        public bool IsPermanentHasValue { get { return _IsPermanentHasValue; } }

        /// <summary>
        /// When the user's settings were last modified. This value applies for configuration users; for file users, use fileDateLastModified instead.
        /// </summary>
        public DateTime? LastModifiedDate
        {
            get { return _LastModifiedDate; }
            set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; }
        }
        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue;
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        /// <summary>
        /// Specifies whether <see cref="LastModifiedDate" /> has been set.
        /// </summary>
        public bool LastModifiedDateHasValue { get { return _LastModifiedDateHasValue; } }

        /// <summary>
        /// Information about the application and user the template is published to.
        /// </summary>
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; _NotesHasValue = true; }
        }
        private string _Notes;
        private bool _NotesHasValue;
        private const string _NotesPropertyName = "notes";
        /// <summary>
        /// Specifies whether <see cref="Notes" /> has been set.
        /// </summary>
        public bool NotesHasValue { get { return _NotesHasValue; } }

        /// <summary>
        /// Appends JSON to the specified builder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Because IncludeNullValues is used and the HasValue flag is passed, a property set to
            // null is written as an explicit null, while a property never set is left out.
            builder.AddMember(_ApplicationIdPropertyName, _ApplicationId, _ApplicationIdHasValue, JsonBuilderOptions.IncludeNullValues, JsonBuilder.SerializeString);
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.IncludeNullValues, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.IncludeNullValues, JsonBuilder.SerializeDateTime);
            // The list is serialized element by element as data contracts, so each attribute
            // writes its own members, including those added by a subtype.
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.IncludeNullValues, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_FileDateLastModifiedPropertyName, _FileDateLastModified, _FileDateLastModifiedHasValue, JsonBuilderOptions.IncludeNullValues, JsonBuilder.SerializeDateTime);
            // IsPermanent is a nullable bool, so it can be true, false, or an explicit null when
            // set; an unset value is omitted entirely.
            builder.AddMember(_IsPermanentPropertyName, _IsPermanent, _IsPermanentHasValue, JsonBuilderOptions.IncludeNullValues, JsonBuilder.SerializeBoolean);
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.IncludeNullValues, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.IncludeNullValues, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Returns a new instance from a JSON string. This method should be called only on this type. For deserializing subtypes, use their CreateFromJson method (that of the most-derived subtype).
        /// </summary>
        /// <param name="json">The JSON representation to parse.</param>
        public static ClientTemplateDataContract CreateFromJson(string json)
        {
            // The whole string is parsed as a JSON object before dispatching; anything other than
            // an object cannot reach the subtype lookup.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Calls the parameterized constructor for the most-derived subtype of <paramref name="json" />. This method should be called only on this type. For deserializing subtypes, use their ConvertFromJson method (that of the most-derived subtype).
        /// </summary>
        /// <param name="json">The JSON representation to parse.</param>
        public static ClientTemplateDataContract ConvertFromJson(IDictionary<string,object> json)
        {
            string typeName;
            Func<IDictionary<string,object>,ClientTemplateDataContract> factory;
            // When there is no type name, or it has no registered factory, the base constructor
            // runs, so an unknown subtype falls back to this type and its extra fields are not
            // read into members.
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
                return new ClientTemplateDataContract(json);
        }

        /// <summary>
        /// The registry is static and shared by every caller, and Dictionary gives no thread
        /// safety, so registration should finish before any deserialization runs concurrently.
        /// </summary>
        private static readonly Dictionary<string,Func<IDictionary<string,object>,ClientTemplateDataContract>> _SubtypeFactories = new Dictionary<string,Func<IDictionary<string,object>,ClientTemplateDataContract>>();
        /// <summary>
        /// Registers a subtype. Used internally when calling <see cref="CreateFromJson(string)" />.
        /// </summary>
        /// <param name="typeName">The datacontract type name</param>
        /// <param name="factory">The <see cref="Func{T,T2}" /> that calls the subtype's parameterized constructor</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string,object>,ClientTemplateDataContract> factory)
        {
            // The indexer replaces any factory already stored under the same name, so registering
            // a name twice keeps only the last factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Unset members print as "<not set>", while a set null prints as an empty string,
            // which keeps the two cases apart in logs.
            return string.Format("[ClientTemplateDataContract: ApplicationId='{0}', ConfigurationId='{1}', CreatedDate='{2}', CustomAttributes='{3}', FileDateLastModified='{4}', IsPermanent='{5}', LastModifiedDate='{6}', Notes='{7}']", _ApplicationIdHasValue ? Convert.ToString(_ApplicationId) : "<not set>", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _FileDateLastModifiedHasValue ? Convert.ToString(_FileDateLastModified) : "<not set>", _IsPermanentHasValue ? Convert.ToString(_IsPermanent) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>");
        }
    }
}
