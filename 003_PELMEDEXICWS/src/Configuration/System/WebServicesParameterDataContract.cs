using PELMEDEX.WebServices.Core;

using System;
using System.Collections.Generic;
using System.Linq;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// A WebServices parameter.
    /// </summary>
    public class WebServicesParameterDataContract : DataContractBase, IStandardProperties
    {
        
        /// <summary>
        /// Static registry to store subtype factories.
        ///
        /// key = type name
        /// value = subtype factory
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, WebServicesParameterDataContract>>
            _SubtypeFactories = new Dictionary
                <string, Func<IDictionary<string, object>, WebServicesParameterDataContract>>();


        ///<summary>
        ///This is the JSON property name for the ConfigurationId property.
        ///</summary>
        ///<remarks>If the ConfigurationId property is renamed, then this MUST be updated.</remarks>
        private const string _ConfigurationIdPropertyName = "configurationId";

        ///<summary>
        ///This is the JSON property name for the CreatedDate property.
        ///</summary>
        ///<remarks>If the CreatedDate property is renamed, then this MUST be updated.</remarks>
        private const string _CreatedDatePropertyName = "createdDate";

        ///<summary>
        ///This is the JSON property name for the CustomAttributes property.
        ///</summary>
        ///<remarks>If the CustomAttributes property is renamed, then this MUST be updated.</remarks>
        private const string _CustomAttributesPropertyName = "customAttributes";

        ///<summary>
        ///This is the JSON property name for the LastModifiedDate property.
        ///</summary>
        ///<remarks>If the LastModifiedDate property is renamed, then this MUST be updated.</remarks>
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";

        ///<summary>
        ///This is the JSON property name for the Notes property.
        ///</summary>
        ///<remarks>If the Notes property is renamed, then this MUST be updated.</remarks>
        private const string _NotesPropertyName = "notes";

        ///<summary>
        ///Field for ConfigurationId.
        ///</summary>
        private ConfigurationIdDataContract _ConfigurationId;

        /// <summary>
        /// Raised only by the ConfigurationId setter, so an unassigned ID is left out of the JSON
        /// and reported as "&lt;not set&gt;".
        /// </summary>
        private Boolean _ConfigurationIdHasValue;

        ///<summary>
        ///Field for CreatedDate.
        ///</summary>
        private DateTime? _CreatedDate;

        /// <summary>
        /// Tracks assignment separately from the nullable value, so CreatedDate set to null differs
        /// from CreatedDate never set.
        /// </summary>
        private Boolean _CreatedDateHasValue;

        ///<summary>
        ///Field for CustomAttributes.
        ///</summary>
        private List<CustomAttributeDataContract> _CustomAttributes;

        /// <summary>
        /// Raised only by the CustomAttributes setter; an explicitly assigned empty or null list
        /// still counts as set.
        /// </summary>
        private Boolean _CustomAttributesHasValue;

        ///<summary>
        ///Field for LastModifiedDate.
        ///</summary>
        private DateTime? _LastModifiedDate;

        /// <summary>
        /// Tracks assignment separately from the nullable value, so a cleared date and an untouched
        /// date are written differently.
        /// </summary>
        private Boolean _LastModifiedDateHasValue;

        ///<summary>
        ///Field for Notes.
        ///</summary>
        private string _Notes;

        /// <summary>
        /// Raised only by the Notes setter; an assigned null or empty string counts as set.
        /// </summary>
        private Boolean _NotesHasValue;

        /// <summary>
        /// Default (empty) constructor.
        /// </summary>
        public WebServicesParameterDataContract()
        {}

        /// <summary>
        /// Constructor with JSON dictionary.
        /// </summary>
        protected WebServicesParameterDataContract(IDictionary<string, object> json) : base(json)
        {
            // The nested ID is built through ConfigurationIdDataContract.ConvertFromJson, so a
            // registered ID subtype is used when the JSON names one.
            json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName,
                v => ConfigurationId = v,
                v => v.ToObject(ConfigurationIdDataContract.ConvertFromJson),
                JsonBuilderOptions.IncludeList,
                contractName: "WebServicesParameterDataContract");
            // Values arrive through the setters, so every date present in the JSON raises its
            // HasValue flag as it is read.
            json.SetValue<DateTime?>(_CreatedDatePropertyName,
                v => CreatedDate = v,
                JsonConverters.ToNullableDateTime,
                JsonBuilderOptions.IncludeList,
                contractName: "WebServicesParameterDataContract");
            // Each attribute goes through CustomAttributeDataContract.ConvertFromJson, so subtype
            // dispatch applies per element.
            json.SetValue<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName,
                v => CustomAttributes = v,
                v => v.ToList(v1 => v1.ToObject(CustomAttributeDataContract.ConvertFromJson)),
                JsonBuilderOptions.IncludeList,
                contractName: "WebServicesParameterDataContract");
            json.SetValue<DateTime?>(_LastModifiedDatePropertyName,
                v => LastModifiedDate = v,
                JsonConverters.ToNullableDateTime,
                JsonBuilderOptions.IncludeList,
                contractName: "WebServicesParameterDataContract");
            json.SetValue<string>(_NotesPropertyName,
                v => Notes = v,
                JsonConverters.ToString,
                JsonBuilderOptions.IncludeList,
                contractName: "WebServicesParameterDataContract");
        }

        ///<summary>
        ///The ID of this configuration.
        ///</summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            // Assigning null still marks the property as set.
            set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
        }

        ///<summary>
        ///Boolean flag indicating whether the ConfigurationId property has been assigned a value.
        ///</summary>
        public Boolean ConfigurationIdHasValue
        {
            get { return _ConfigurationIdHasValue; }
        }

        ///<summary>
        ///The date this configuration was created.
        ///</summary>
        public DateTime? CreatedDate
        {
            get { return _CreatedDate; }
            // Assigning null marks the date as set, which differs from leaving it unassigned.
            set { _CreatedDate = value; _CreatedDateHasValue = true; }
        }

        ///<summary>
        ///Boolean flag indicating whether the CreatedDate property has been assigned a value.
        ///</summary>
        public Boolean CreatedDateHasValue
        {
            get { return _CreatedDateHasValue; }
        }

        ///<summary>
        ///The custom attributes for this configuration.
        ///</summary>
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get { return _CustomAttributes; }
            set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
        }

        ///<summary>
        ///Boolean flag indicating whether the CustomAttributes property has been assigned a value.
        ///</summary>
        public Boolean CustomAttributesHasValue
        {
            get { return _CustomAttributesHasValue; }
        }

        ///<summary>
        ///The date this configuration was last modified.
        ///</summary>
        public DateTime? LastModifiedDate
        {
            get { return _LastModifiedDate; }
            set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; }
        }

        ///<summary>
        ///Boolean flag indicating whether the LastModifiedDate property has been assigned a value.
        ///</summary>
        public Boolean LastModifiedDateHasValue
        {
            get { return _LastModifiedDateHasValue; }
        }

        ///<summary>
        ///Notes for this configuration.
        ///</summary>
        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; _NotesHasValue = true; }
        }

        ///<summary>
        ///Boolean flag indicating whether the Notes property has been assigned a value.
        ///</summary>
        public Boolean NotesHasValue
        {
            get { return _NotesHasValue; }
        }

        /// <summary>
        /// Add all the members of this object to the JsonBuilder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members come first; this class appends only its own properties.
            base.AddMembers(builder);

            // Each member is written only when its HasValue flag is true, so partial objects carry
            // just the fields that were assigned.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId,
                _ConfigurationIdHasValue, JsonBuilderOptions.IncludeList,
                JsonBuilder.SerializeDataContract);
            // Both dates go through JsonBuilder.SerializeDateTime with the same options, so they
            // keep one format in the output.
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate,
                _CreatedDateHasValue, JsonBuilderOptions.IncludeList,
                JsonBuilder.SerializeDateTime);
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes,
                _CustomAttributesHasValue, JsonBuilderOptions.IncludeList,
                (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate,
                _LastModifiedDateHasValue, JsonBuilderOptions.IncludeList,
                JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes,
                _NotesHasValue, JsonBuilderOptions.IncludeList,
                JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Create a WebServicesParameterDataContract object from a JSON string.
        /// </summary>
        public static WebServicesParameterDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Convert a json dictionary to a WebServicesParameterDataContract object.
        /// </summary>
        public static WebServicesParameterDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WebServicesParameterDataContract> factory;

            // Without a type name, or with one that has no registered factory, this class itself
            // is built.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new WebServicesParameterDataContract(json);
        }

        /// <summary>
        /// Register a subtype factory.
        ///
        /// type name = name of the subtype
        /// factory = subtype factory
        /// </summary>
        public static void RegisterSubtype(string typeName,
                          Func<IDictionary<string, object>, WebServicesParameterDataContract> factory)
        {
            // A second registration under the same name overwrites the first; the dictionary is
            // not locked against concurrent use.
            _SubtypeFactories[typeName] = factory;
        }

        ///<summary>
        ///Return a string that represents the current object.
        ///</summary>
        ///<returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Unset members show "<not set>" while set nulls show empty quotes; the list shows its
            // type name, not its contents.
            return $"[WebServicesParameterDataContract: ConfigurationId='{(_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>")}', CreatedDate='{(_CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>")}', CustomAttributes='{(_CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>")}', LastModifiedDate='{(_LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>")}', Notes='{(_NotesHasValue ? Convert.ToString(_Notes) : "<not set>")}']";
        }
    }
}
