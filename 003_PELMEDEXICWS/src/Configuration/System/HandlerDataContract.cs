/*
 * Holds five configuration fields (configuration id, created and last-modified dates, custom
 * attributes, notes) and converts them to and from JSON. ConvertFromJson routes a parsed object to
 * a factory registered for its type name, or else to the protected constructor, which reads each
 * of the five keys through the matching property setter. Every property pairs a backing field with
 * a HasValue flag set on assignment, and AddMembers passes both to the builder so never-assigned
 * and null values stay distinct. All five members use JsonBuilderOptions.Replicated on both the
 * read and write side.
 */
namespace PELMEDEX.ICWS.Configuration.System
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using PELMEDEX.WebServices.Core;

    public class HandlerDataContract : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// JSON keys shared by the constructor and AddMembers; renaming one changes both the
        /// accepted input and the emitted output.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;
        /// <summary>
        /// Nullable, so a date can be assigned null and still count as set through
        /// _CreatedDateHasValue.
        /// </summary>
        private DateTime? _CreatedDate;
        private bool _CreatedDateHasValue;
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;
        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue;
        private string _Notes;
        private bool _NotesHasValue;

        /// <summary>
        /// Leaves every HasValue flag false; a property counts as set only once it is assigned.
        /// </summary>
        public HandlerDataContract()
        {
        }
        
        /// <summary>
        /// base(json) runs first, then the five keys are read independently; each setter lambda
        /// goes through the public property, so the matching flag is raised whenever a value is
        /// assigned.
        /// </summary>
        protected HandlerDataContract(IDictionary<string, object> json) : base(json) 
        {
            // The id is built through ConfigurationIdDataContract.ConvertFromJson, so any subtype
            // registered there is used.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o0 => o0.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Replicated, "HandlerDataContract");
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Replicated, "HandlerDataContract");
            // Each attribute element is converted on its own through
            // CustomAttributeDataContract.ConvertFromJson, so subtypes registered there apply
            // inside the list.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o0 => o0.ToList(o1 => o1.ToObject(CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Replicated, "HandlerDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Replicated, "HandlerDataContract");
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.Replicated, "HandlerDataContract");
        }
        
        public ConfigurationIdDataContract ConfigurationId
        {
            get
            {
                return _ConfigurationId;
            }
            set
            {
                _ConfigurationId = value;
                // The flag is raised even for null and never cleared, matching the other four
                // properties.
                _ConfigurationIdHasValue = true;
            }
        }

        /// <value>
        /// <c>true</c> if the <see cref="ConfigurationId"/> property has been set; otherwise <c>false</c>.
        /// </value>
        public bool ConfigurationIdHasValue
        {
            get
            {
                return _ConfigurationIdHasValue;
            }
        }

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

        /// <value>
        /// <c>true</c> if the <see cref="CreatedDate"/> property has been set; otherwise <c>false</c>.
        /// </value>
        public bool CreatedDateHasValue
        {
            get
            {
                return _CreatedDateHasValue;
            }
        }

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

        /// <value>
        /// <c>true</c> if the <see cref="CustomAttributes"/> property has been set; otherwise <c>false</c>.
        /// </value>
        public bool CustomAttributesHasValue
        {
            get
            {
                return _CustomAttributesHasValue;
            }
        }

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

        /// <value>
        /// <c>true</c> if the <see cref="LastModifiedDate"/> property has been set; otherwise <c>false</c>.
        /// </value>
        public bool LastModifiedDateHasValue
        {
            get
            {
                return _LastModifiedDateHasValue;
            }
        }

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

        /// <value>
        /// <c>true</c> if the <see cref="Notes"/> property has been set; otherwise <c>false</c>.
        /// </value>
        public bool NotesHasValue
        {
            get
            {
                return _NotesHasValue;
            }
        }

        protected override void AddMembers(JsonBuilder builder) 
        {
            base.AddMembers(builder);

            // base.AddMembers above adds inherited members before these five, each paired with its
            // own HasValue flag.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Replicated, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.Replicated, JsonBuilder.SerializeDateTime);
            // SerializeList applies SerializeDataContract to each attribute in the list.
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.Replicated, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.Replicated, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Replicated, JsonBuilder.SerializeString);
        }
        
        public static HandlerDataContract CreateFromJson(string json) 
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static new HandlerDataContract ConvertFromJson(IDictionary<string, object> json) 
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, HandlerDataContract> factory;
	        // Falls back to HandlerDataContract itself when the JSON carries no type name, or one
	        // never passed to RegisterSubtype.
	        if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) 
            {
                return factory(json);
            }

            return new HandlerDataContract(json);
        }

        /// <summary>
        /// Hides the base RegisterSubtype with a typed factory; a later call with the same name
        /// overwrites the earlier factory.
        /// </summary>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, HandlerDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString() 
        {
            // Each value is shown only when its flag is set; e.g. a CreatedDate assigned null
            // prints CreatedDate='' because Convert.ToString of a null object is empty, while an
            // unassigned one prints '<not set>'.
            return string.Format("[HandlerDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>");
        }
        
        /// <summary>
        /// Static table shared by every call to this class's ConvertFromJson; its entries stay for
        /// as long as the type is loaded.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, HandlerDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, HandlerDataContract>>();
    }
}
