/*
 * Carries one system parameter (a string value and notes, a configuration id, creation and
 * last-modified timestamps, and a list of custom attributes) and maps it to and from JSON
 * dictionaries. The protected constructor reads each key through the public setters, AddMembers
 * writes the fields back, and ConvertFromJson tries a factory registered by type name before
 * falling back to the constructor. Each field keeps a HasValue flag raised only by its setter.
 * Every read and write here passes JsonBuilderOptions.OmitIfDefault, where the certificate
 * contracts pass default(JsonBuilderOptions).
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    public class SystemParameterDataContract : DataContractBase, IStandardProperties
    {
        public SystemParameterDataContract()
        {
        }

        /// <summary>
        /// Nested values reuse other contracts' converters: configurationId goes through
        /// ConfigurationIdDataContract.ConvertFromJson and each customAttributes element through
        /// CustomAttributeDataContract.ConvertFromJson, so subtypes registered on those classes
        /// apply here. Both dates go through JsonConverters.ToNullableDateTime into DateTime?
        /// fields.
        /// </summary>
        protected SystemParameterDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, json1 => json1.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.OmitIfDefault, "SystemParameterDataContract");
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.OmitIfDefault, "SystemParameterDataContract");
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, json1 => json1.ToList(json2 => json2.ToObject(CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.OmitIfDefault, "SystemParameterDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.OmitIfDefault, "SystemParameterDataContract");
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.OmitIfDefault, "SystemParameterDataContract");
            json.SetValue(_ValuePropertyName, v => Value = v, JsonConverters.ToString, JsonBuilderOptions.OmitIfDefault, "SystemParameterDataContract");
        }

        /// <summary>
        /// Assigning null raises the flag like any other value, so a cleared id still counts as
        /// set.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
        }

        public bool ConfigurationIdHasValue
        {
            get { return _ConfigurationIdHasValue; }
        }

        /// <summary>
        /// Nullable, so assigning null after a date was set keeps CreatedDateHasValue true while
        /// the value becomes empty.
        /// </summary>
        public DateTime? CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; _CreatedDateHasValue = true; }
        }

        public bool CreatedDateHasValue
        {
            get { return _CreatedDateHasValue; }
        }

        /// <summary>
        /// Only the setter raises the flag: adding items to the list returned by the getter leaves
        /// CustomAttributesHasValue unchanged, so a list never assigned stays unset even after it
        /// is mutated in place.
        /// </summary>
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get { return _CustomAttributes; }
            set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
        }

        public bool CustomAttributesHasValue
        {
            get { return _CustomAttributesHasValue; }
        }

        public DateTime? LastModifiedDate
        {
            get { return _LastModifiedDate; }
            set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; }
        }

        public bool LastModifiedDateHasValue
        {
            get { return _LastModifiedDateHasValue; }
        }

        public string Notes
        {
            get { return _Notes; }
            set { _Notes = value; _NotesHasValue = true; }
        }

        public bool NotesHasValue
        {
            get { return _NotesHasValue; }
        }

        public string Value
        {
            get { return _Value; }
            set { _Value = value; _ValueHasValue = true; }
        }

        public bool ValueHasValue
        {
            get { return _ValueHasValue; }
        }

        /// <summary>
        /// Base members are written first. Each call passes the same OmitIfDefault option used for
        /// that key in the constructor, so reading and writing treat every key alike.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.OmitIfDefault, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.OmitIfDefault, JsonBuilder.SerializeDateTime);
            // The list is written element by element with SerializeDataContract, matching the
            // per-element ConvertFromJson used when reading.
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.OmitIfDefault, list1 => JsonBuilder.SerializeList(list1, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.OmitIfDefault, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.OmitIfDefault, JsonBuilder.SerializeString);
            builder.AddMember(_ValuePropertyName, _Value, _ValueHasValue, JsonBuilderOptions.OmitIfDefault, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Parses a JSON string into a SystemParameterDataContract instance
        /// </summary>
        /// <param name="json">
        /// The data to parse, e.g. "{ 'id': 'abc' }"
        /// </param>
        public static SystemParameterDataContract CreateFromJson(string json)
        {
            // Delegating keeps subtype dispatch in one place for string and dictionary input
            // alike.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a dictionary from JSON serializer format to a SystemParameterDataContract
        /// instance. This method is typically only used by framework code.
        /// </summary>
        /// <param name="json">
        /// The dictionary to convert, e.g. a dictionary with a key/value pair of "id":"abc"
        /// </param>
        public static SystemParameterDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SystemParameterDataContract> factory;
            // Example: after RegisterSubtype("special", f), a dictionary whose type name is
            // "special" yields f(json); with no type name, or an unregistered one, a plain
            // SystemParameterDataContract is built.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new SystemParameterDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SystemParameterDataContract> factory)
        {
            // The indexer overwrites an earlier factory registered under the same name; a null
            // typeName throws ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Static and per class, so registrations here are process-wide for this contract and
        /// invisible to ConfigurationIdDataContract or CustomAttributeDataContract.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SystemParameterDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SystemParameterDataContract>>();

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

        private const string _ValuePropertyName = "value";
        private string _Value;
        private bool _ValueHasValue;

        public override string ToString()
        {
            // Dates go through Convert.ToString, which formats with the current culture, so the
            // same timestamp can print differently on different machines; a date set to null
            // prints as empty. The custom attribute list prints as its type name rather than its
            // items.
            return string.Format("[SystemParameterDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', Value='{5}']"
                , _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>"
                , _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>"
                , _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>"
                , _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>"
                , _NotesHasValue ? Convert.ToString(_Notes) : "<not set>"
                , _ValueHasValue ? Convert.ToString(_Value) : "<not set>");
        }
    }
}
