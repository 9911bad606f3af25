/*
 * Models one hardware selection rule: a configuration id, creation and last-modified dates, custom
 * attributes and notes, all optional. Parsing enters at CreateFromJson or ConvertFromJson, which
 * use a registered subtype factory when the JSON names one and otherwise the protected
 * constructor. That constructor assigns each present key through its property setter, and the
 * setter marks the matching HasValue flag. AddMembers later sends each value to the builder
 * together with that flag, after the base class's members. SelectionRulesDataContract parses its
 * items through this class's ConvertFromJson.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    public class SelectionRuleDataContract : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// These key names are used both for reading in the constructor and for writing in
        /// AddMembers, so renaming one changes both directions at once.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        
        /// <summary>
        /// A static table shared by every instance. Only RegisterSubtype adds to it, and it is not
        /// passed to any base class.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SelectionRuleDataContract>>
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SelectionRuleDataContract>>();
        
        private ConfigurationIdDataContract _ConfigurationId;
        /// <summary>
        /// Each HasValue flag turns true on any assignment, including null, and is never cleared. A
        /// rule read from JSON with no "notes" key therefore has Notes null and NotesHasValue
        /// false, while assigning Notes = null sets the flag true.
        /// </summary>
        private bool _ConfigurationIdHasValue;
        private DateTime? _CreatedDate;
        private bool _CreatedDateHasValue;
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;
        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue;
        private String _Notes;
        private bool _NotesHasValue;
        
        /// <summary>
        /// Unlike the message contract, this constructor sets no type identifier and leaves every
        /// flag false.
        /// </summary>
        public SelectionRuleDataContract() 
        {
        }
        
        protected SelectionRuleDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The configuration id is parsed by ConfigurationIdDataContract.ConvertFromJson, so
            // subtypes registered there are honored.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o0 =>
                JsonConverters.ToObject(o0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "SelectionRuleDataContract");
            // Both dates use nullable DateTime converters, so a date can be held as null without
            // an exception; AddMembers writes them back with SerializeDateTime.
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, o0 =>
                JsonConverters.ToNullableDateTime(o0), JsonBuilderOptions.Optional, "SelectionRuleDataContract");
            // Each custom attribute element is converted on its own through
            // CustomAttributeDataContract.ConvertFromJson.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o0 =>
                JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "SelectionRuleDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, o0 =>
                JsonConverters.ToNullableDateTime(o0), JsonBuilderOptions.Optional, "SelectionRuleDataContract");
            json.SetValue(_NotesPropertyName, v => Notes = v, o0 =>
                JsonConverters.ToString(o0), JsonBuilderOptions.Optional, "SelectionRuleDataContract");
        }
        
        public ConfigurationIdDataContract ConfigurationId
        {
            get { return this._ConfigurationId; }
            // Assigning through this setter is what marks the value as present for AddMembers and
            // ToString; writing the field directly would leave the flag unchanged.
            set
            {
                this._ConfigurationId = value;
                this._ConfigurationIdHasValue = true;
            }
        }
        
        public Boolean ConfigurationIdHasValue { get { return this._ConfigurationIdHasValue; } }
        
        public DateTime? CreatedDate
        {
            get { return this._CreatedDate; }
            set
            {
                this._CreatedDate = value;
                this._CreatedDateHasValue = true;
            }
        }
        
        public Boolean CreatedDateHasValue { get { return this._CreatedDateHasValue; } }
        
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get { return this._CustomAttributes; }
            set
            {
                this._CustomAttributes = value;
                this._CustomAttributesHasValue = true;
            }
        }
        
        public Boolean CustomAttributesHasValue { get { return this._CustomAttributesHasValue; } }
        
        public DateTime? LastModifiedDate
        {
            get { return this._LastModifiedDate; }
            set
            {
                this._LastModifiedDate = value;
                this._LastModifiedDateHasValue = true;
            }
        }
        
        public Boolean LastModifiedDateHasValue { get { return this._LastModifiedDateHasValue; } }
        
        public String Notes
        {
            get { return this._Notes; }
            set
            {
                this._Notes = value;
                this._NotesHasValue = true;
            }
        }
        
        public Boolean NotesHasValue { get { return this._NotesHasValue; } }
        
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are added first, then the five members in a fixed order. Each one
            // carries its HasValue flag and the Optional option.
            base.AddMembers(builder);
            builder.AddMember(_ConfigurationIdPropertyName, this._ConfigurationId, this._ConfigurationIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, this._CreatedDate, this._CreatedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
            builder.AddMember(_CustomAttributesPropertyName, this._CustomAttributes, this._CustomAttributesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, this._LastModifiedDate, this._LastModifiedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, this._Notes, this._NotesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
        }

        public static SelectionRuleDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static SelectionRuleDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = PELMEDEX.WebServices.Core.DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, SelectionRuleDataContract> factory;
            // The lookup is skipped when no type name is present. A name with no registered
            // factory also ends up in the base constructor.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            else
                return new SelectionRuleDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SelectionRuleDataContract> factory)
        {
            // Indexer assignment replaces any factory already stored under the same name instead
            // of throwing.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Unassigned members print as <not set>. Assigned dates use Convert.ToString with the
            // current culture, and the attribute list prints as its type name rather than its
            // items.
            return String.Format(@"[SelectionRuleDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}']", this._ConfigurationIdHasValue ? Convert.ToString(this._ConfigurationId) : "<not set>", this._CreatedDateHasValue ? Convert.ToString(this._CreatedDate) : "<not set>", this._CustomAttributesHasValue ? Convert.ToString(this._CustomAttributes) : "<not set>", this._LastModifiedDateHasValue ? Convert.ToString(this._LastModifiedDate) : "<not set>", this._NotesHasValue ? Convert.ToString(this._Notes) : "<not set>"); 
        }
    }
}
