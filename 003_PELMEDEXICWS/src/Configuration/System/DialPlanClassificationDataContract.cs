using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Defines a dial plan classification.
    /// </summary>
    public class DialPlanClassificationDataContract : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// This type carries the same member names as ContactListSourceDataContract, but it has no
        /// label member.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue = false;
        private DateTime? _CreatedDate;
        private bool _CreatedDateHasValue = false;
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue = false;
        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue = false;
        private string _Notes;
        /// <summary>
        /// As in the other contracts, each HasValue flag turns true on any assignment, null
        /// included, and there is no way to reset it.
        /// </summary>
        private bool _NotesHasValue = false;

        /// <summary>
        /// This registry is per-type and static; it is not shared with the other data contracts.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DialPlanClassificationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DialPlanClassificationDataContract>>();

        /// <summary> 
        /// Initializes a new instance of the <see cref="DialPlanClassificationDataContract" /> class. 
        /// </summary> 
        public DialPlanClassificationDataContract()
        {
        }

        /// <summary> 
        /// Initializes a new instance of the <see cref="DialPlanClassificationDataContract" /> class from a json object. 
        /// </summary> 
        protected DialPlanClassificationDataContract(IDictionary<string, object> json) : base(json)
        {
            // Assigning through the properties marks every member read from the JSON as set, which
            // keeps it in the output on reserialization.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => o.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.AlwaysInclude, "DialPlanClassificationDataContract");
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, o => o.ToNullableDateTime(), JsonBuilderOptions.AlwaysInclude, "DialPlanClassificationDataContract");
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o => o.ToList(o1 => o1.ToObject(CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.AlwaysInclude, "DialPlanClassificationDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, o => o.ToNullableDateTime(), JsonBuilderOptions.AlwaysInclude, "DialPlanClassificationDataContract");
            // Notes is converted with JsonConverters.ToString rather than a typed reader.
            json.SetValue(_NotesPropertyName, v => Notes = v, o => JsonConverters.ToString(o), JsonBuilderOptions.AlwaysInclude, "DialPlanClassificationDataContract");
        }

        /// <summary> 
        /// Gets or sets the ConfigurationId value. 
        /// </summary> 
        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            set
            {
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }

        /// <summary> 
        /// Returns a bool indicating whether or not the ConfigurationId value has a value. 
        /// </summary> 
        public bool ConfigurationIdHasValue
        {
            get { return _ConfigurationIdHasValue; }
        }
        
        /// <summary> 
        /// Gets or sets the CreatedDate value. 
        /// </summary> 
        public DateTime? CreatedDate
        {
            get { return _CreatedDate; }
            set
            {
                _CreatedDate = value;
                _CreatedDateHasValue = true;
            }
        }

        /// <summary> 
        /// Returns a bool indicating whether or not the CreatedDate value has a value. 
        /// </summary> 
        public bool CreatedDateHasValue
        {
            get { return _CreatedDateHasValue; }
        }
        
        /// <summary> 
        /// Gets or sets the CustomAttributes value. 
        /// </summary> 
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get { return _CustomAttributes; }
            set
            {
                _CustomAttributes = value;
                _CustomAttributesHasValue = true;
            }
        }

        /// <summary> 
        /// Returns a bool indicating whether or not the CustomAttributes value has a value. 
        /// </summary> 
        public bool CustomAttributesHasValue
        {
            get { return _CustomAttributesHasValue; }
        }
        
        /// <summary> 
        /// Gets or sets the LastModifiedDate value. 
        /// </summary> 
        public DateTime? LastModifiedDate
        {
            get { return _LastModifiedDate; }
            set
            {
                _LastModifiedDate = value;
                _LastModifiedDateHasValue = true;
            }
        }

        /// <summary> 
        /// Returns a bool indicating whether or not the LastModifiedDate value has a value. 
        /// </summary> 
        public bool LastModifiedDateHasValue
        {
            get { return _LastModifiedDateHasValue; }
        }
        
        /// <summary> 
        /// Gets or sets the Notes value. 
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

        /// <summary> 
        /// Returns a bool indicating whether or not the Notes value has a value. 
        /// </summary> 
        public bool NotesHasValue
        {
            get { return _NotesHasValue; }
        }

        /// <summary> 
        /// Fills out the members for serialization to JSON. 
        /// </summary> 
        /// <param name="builder">The JSON Builder.</param> 
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first; a subtype overriding AddMembers should call this
            // method so that these members are written too.
            base.AddMembers(builder);

            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.AlwaysInclude, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.AlwaysInclude, JsonBuilder.SerializeDateTime);
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.AlwaysInclude, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.AlwaysInclude, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.AlwaysInclude, JsonBuilder.SerializeString);
        }

        /// <summary> 
        /// Creates a DialPlanClassificationDataContract from a json string. 
        /// </summary> 
        /// <remarks>If the json string represents a sub-type of DialPlanClassificationDataContract, that type will
        /// be created instead</remarks>
        /// <param name="json">The JSON string to parse.</param> 
        /// <returns>An initialized DialPlanClassificationDataContract.</returns> 
        public new static DialPlanClassificationDataContract CreateFromJson(string json)
        {
            // ParseObject requires the top-level JSON to be an object.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary> 
        /// Creates a DialPlanClassificationDataContract from a json object. 
        /// </summary> 
        /// <remarks>If the JSON object represents a sub-type of DialPlanClassificationDataContract, that type will
        /// be created instead</remarks>
        /// <param name="json">The json object that has already been parsed from a JSON string.</param> 
        /// <returns>An initialized DialPlanClassificationDataContract.</returns> 
        public static DialPlanClassificationDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, DialPlanClassificationDataContract> factory;
            // A null type name skips the lookup, because Dictionary throws on a null key; an
            // unregistered name falls back to the base type.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new DialPlanClassificationDataContract(json);
        }

        /// <summary>
        /// Registers a derived type with the base type's factory
        /// </summary>
        /// <param name="typeName">The type name that selects the derived type.</param>
        /// <param name="factory">Creates the derived type from a json object.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DialPlanClassificationDataContract> factory)
        {
            // Registering the same name again replaces the earlier factory, with no error raised.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary> 
        /// Returns a string that represents the current object. This is not JSON. 
        /// </summary> 
        /// <returns>String that represents the current object</returns> 
        public override string ToString()
        {
            return string.Format("[DialPlanClassificationDataContract: ConfigurationId='{0}', CreatedDate='{1}', " +
                "CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}']",
                _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>",
                _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>",
                _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>",
                _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>",
                _NotesHasValue ? Convert.ToString(_Notes) : "<not set>");
        }
    }
}
