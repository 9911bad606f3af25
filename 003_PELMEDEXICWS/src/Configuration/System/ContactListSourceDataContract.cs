using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Defines a contact list source.
    /// </summary>
    public class ContactListSourceDataContract : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// The JSON member names below must stay in step with both the json constructor and
        /// AddMembers, since each name is used in both directions.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private const string _LabelPropertyName = "label";
        
        private ConfigurationIdDataContract _ConfigurationId;
        /// <summary>
        /// Each HasValue flag starts false and is set only by the property setter, so it records
        /// "was assigned" rather than "is non-null": assigning null still sets it to true.
        /// </summary>
        private bool _ConfigurationIdHasValue = false;
        private DateTime? _CreatedDate;
        private bool _CreatedDateHasValue = false;
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue = false;
        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue = false;
        private string _Notes;
        private bool _NotesHasValue = false;
        private MultiLanguageStringDataContract _Label;
        private bool _LabelHasValue = false;

        /// <summary>
        /// The registry is static and shared by every caller; each registered type name maps to one
        /// factory, and a later registration under the same name replaces the earlier one.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ContactListSourceDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ContactListSourceDataContract>>();

        /// <summary> 
        /// Initializes a new instance of the <see cref="ContactListSourceDataContract" /> class. 
        /// </summary> 
        public ContactListSourceDataContract()
        {
        }

        /// <summary> 
        /// Initializes a new instance of the <see cref="ContactListSourceDataContract" /> class from a json object. 
        /// </summary> 
        protected ContactListSourceDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each SetValue call feeds its member through the public setter, so a member read from
            // JSON also has its HasValue flag set, and a later round trip writes it back out.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => o.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.AlwaysInclude, "ContactListSourceDataContract");
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, o => o.ToNullableDateTime(), JsonBuilderOptions.AlwaysInclude, "ContactListSourceDataContract");
            // Each list element is converted through CustomAttributeDataContract.ConvertFromJson,
            // so registered subtypes of custom attributes are built for elements that name one.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o => o.ToList(o1 => o1.ToObject(CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.AlwaysInclude, "ContactListSourceDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, o => o.ToNullableDateTime(), JsonBuilderOptions.AlwaysInclude, "ContactListSourceDataContract");
            json.SetValue(_NotesPropertyName, v => Notes = v, o => JsonConverters.ToString(o), JsonBuilderOptions.AlwaysInclude, "ContactListSourceDataContract");
            json.SetValue(_LabelPropertyName, v => Label = v, o => o.ToObject(MultiLanguageStringDataContract.ConvertFromJson), JsonBuilderOptions.AlwaysInclude, "ContactListSourceDataContract");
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
        /// Gets or sets the Label value. 
        /// </summary> 
        public MultiLanguageStringDataContract Label
        {
            get { return _Label; }
            set
            {
                _Label = value;
                _LabelHasValue = true;
            }
        }

        /// <summary> 
        /// Returns a bool indicating whether or not the Label value has a value. 
        /// </summary> 
        public bool LabelHasValue
        {
            get { return _LabelHasValue; }
        }

        /// <summary> 
        /// Fills out the members for serialization to JSON. 
        /// </summary> 
        /// <param name="builder">The JSON Builder.</param> 
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are written before this type's own members, so inherited members
            // come first in the output object.
            base.AddMembers(builder);

            // Members use AlwaysInclude here while the collection type uses Standard; the HasValue
            // flag is passed along so the builder can tell an unset member from one set to null.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.AlwaysInclude, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.AlwaysInclude, JsonBuilder.SerializeDateTime);
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.AlwaysInclude, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.AlwaysInclude, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.AlwaysInclude, JsonBuilder.SerializeString);
            builder.AddMember(_LabelPropertyName, _Label, _LabelHasValue, JsonBuilderOptions.AlwaysInclude, JsonBuilder.SerializeDataContract);
        }

        /// <summary> 
        /// Creates a ContactListSourceDataContract from a json string. 
        /// </summary> 
        /// <remarks>If the json string represents a sub-type of ContactListSourceDataContract, that type will
        /// be created instead</remarks>
        /// <param name="json">The JSON string to parse.</param> 
        /// <returns>An initialized ContactListSourceDataContract.</returns> 
        public new static ContactListSourceDataContract CreateFromJson(string json)
        {
            // ParseObject returns the parsed result as a dictionary, so the JSON text has to be an
            // object at the top level; it throws ArgumentException for an array or a scalar.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary> 
        /// Creates a ContactListSourceDataContract from a json object. 
        /// </summary> 
        /// <remarks>If the JSON object represents a sub-type of ContactListSourceDataContract, that type will
        /// be created instead</remarks>
        /// <param name="json">The json object that has already been parsed from a JSON string.</param> 
        /// <returns>An initialized ContactListSourceDataContract.</returns> 
        public static ContactListSourceDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name, or one with no registered factory, falls back to building this
            // base type, so unknown subtypes still load with the members this class knows.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ContactListSourceDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new ContactListSourceDataContract(json);
        }

        /// <summary>
        /// Registers a derived type with the base type's factory
        /// </summary>
        /// <param name="typeName">The type name that selects the derived type.</param>
        /// <param name="factory">Creates the derived type from a json object.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ContactListSourceDataContract> factory)
        {
            // The indexer overwrites any factory already stored for this name rather than
            // throwing, and a null name throws ArgumentNullException from the Dictionary.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary> 
        /// Returns a string that represents the current object. This is not JSON. 
        /// </summary> 
        /// <returns>String that represents the current object</returns> 
        public override string ToString()
        {
            // Unset members print as "<not set>", whereas a member set to null prints as an empty
            // string through Convert.ToString, so the two cases can be told apart.
            return string.Format("[ContactListSourceDataContract: ConfigurationId='{0}', CreatedDate='{1}', " +
                "CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', Label='{5}']",
                _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>",
                _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>",
                _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>",
                _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>",
                _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", 
                _LabelHasValue ? Convert.ToString(_Label) : "<not set>");
        }
    }
}
