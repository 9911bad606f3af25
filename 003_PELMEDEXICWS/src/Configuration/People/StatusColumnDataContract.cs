/*
 * Holds one status column's configuration data (a configuration id, creation and last-modified
 * dates, custom attributes and notes) and converts it to and from JSON. CreateFromJson parses text
 * and hands the dictionary to ConvertFromJson, which uses a subtype factory registered under the
 * object's type name or else the protected JSON constructor. That constructor reads all five
 * members as optional and assigns them through property setters, so each matching HasValue flag
 * turns true. AddMembers writes the base members and then the same five keys, passing each flag
 * along. Reading and writing share the private key constants, so changing one changes both.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    public class StatusColumnDataContract : DataContractBase, IStandardProperties
    {
        public StatusColumnDataContract()
        {
        }

        protected StatusColumnDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The nested id is built through ConfigurationIdDataContract.ConvertFromJson, so
            // subtypes registered there apply.
            json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "StatusColumnDataContract");
            // The dates are nullable so that a set-but-null value can be held; whether one was set
            // at all is tracked separately in CreatedDateHasValue.
            json.SetValue<DateTime?>(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Optional, "StatusColumnDataContract");
            // Each custom attribute element goes through
            // CustomAttributeDataContract.ConvertFromJson.
            json.SetValue<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, v => CustomAttributes = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "StatusColumnDataContract");
            json.SetValue<DateTime?>(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Optional, "StatusColumnDataContract");
            json.SetValue<string>(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "StatusColumnDataContract");
        }

        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            // Every setter raises its flag, even when given null; nothing in this class ever
            // clears a flag.
            set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
        }

        public bool ConfigurationIdHasValue { get { return _ConfigurationIdHasValue; } }

        public DateTime? CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; _CreatedDateHasValue = true; }
        }

        public bool CreatedDateHasValue { get { return _CreatedDateHasValue; } }

        public List<CustomAttributeDataContract> CustomAttributes
        {
            get { return _CustomAttributes; }
            set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
        }

        public bool CustomAttributesHasValue { get { return _CustomAttributesHasValue; } }

        public DateTime? LastModifiedDate
        {
            get { return _LastModifiedDate; }
            set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; }
        }

        public bool LastModifiedDateHasValue { get { return _LastModifiedDateHasValue; } }

        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; _NotesHasValue = true; }
        }

        public bool NotesHasValue { get { return _NotesHasValue; } }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);

            // The serializers match the field types: data contract, DateTime, list of data
            // contracts and string.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
        }

        public static StatusColumnDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static StatusColumnDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<IDictionary<string, object>, StatusColumnDataContract> factory;
            // A null type name, or one with no registered factory, falls through to a plain
            // StatusColumnDataContract.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new StatusColumnDataContract(json);
        }

        public static void RegisterSubtype(string typeName, global::System.Func<IDictionary<string, object>, StatusColumnDataContract> factory)
        {
            // Registration overwrites any earlier factory for the same type name; unlike the
            // message contract, nothing is registered on a base class.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // For example, with only Notes set to "x", the result shows Notes='x' and <not set>
            // for the other four members; a date set to null prints as empty quotes.
            return string.Format("[StatusColumnDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}']",_ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId) : "<not set>",_CreatedDateHasValue ? global::System.Convert.ToString(_CreatedDate) : "<not set>",_CustomAttributesHasValue ? global::System.Convert.ToString(_CustomAttributes) : "<not set>",_LastModifiedDateHasValue ? global::System.Convert.ToString(_LastModifiedDate) : "<not set>",_NotesHasValue ? global::System.Convert.ToString(_Notes) : "<not set>");
        }
        /// <summary>
        /// Each member has three fields: the JSON key, the value and the flag recording whether the
        /// value was assigned.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;
        private const string _CreatedDatePropertyName = "createdDate";
        private DateTime? _CreatedDate;
        private bool _CreatedDateHasValue;
        private const string _CustomAttributesPropertyName = "customAttributes";
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue;
        private const string _NotesPropertyName = "notes";
        private string _Notes;
        private bool _NotesHasValue;

        /// <summary>
        /// The table is shared by all instances and keyed by type name. It starts empty, so
        /// ConvertFromJson builds this class itself until RegisterSubtype is called.
        /// </summary>
        private static readonly Dictionary<string, global::System.Func<IDictionary<string, object>, StatusColumnDataContract>> _SubtypeFactories =
            new Dictionary<string, global::System.Func<IDictionary<string, object>, StatusColumnDataContract>>();
    }
}
