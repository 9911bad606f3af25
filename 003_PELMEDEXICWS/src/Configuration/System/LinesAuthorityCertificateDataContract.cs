using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Object that represents a Lines Authority Certificates
    /// </summary>
    public class LinesAuthorityCertificateDataContract : DataContractBase, IStandardProperties
    {
        //--------------FIELDS------------------

        private const string _ConfigurationIdPropertyName = "configurationId";
        /// <summary>
        /// Each field has a matching has-value flag, so the record can tell a field the JSON left
        /// out from one that was present with a null value.
        /// </summary>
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

        //--------------CONSTRUCTORS------------------

        /// <summary>
        /// Default constructor
        /// </summary>
        public LinesAuthorityCertificateDataContract()
        {
        }

        /// <summary>
        /// Used by the JSON decoder.
        /// </summary>
        protected LinesAuthorityCertificateDataContract(IDictionary<string, object> json) : base(json)
        {
            // Every member here is read with IgnoreWhenNull, the same option used when writing in
            // AddMembers. A ConfigurationId object that names a registered subtype is built as
            // that subtype.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), contractName: "LinesAuthorityCertificateDataContract", optionsMask: JsonBuilderOptions.IgnoreWhenNull);
            // Dates are converted to DateTime? so that a JSON null can be held as a value.
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, contractName: "LinesAuthorityCertificateDataContract", optionsMask: JsonBuilderOptions.IgnoreWhenNull);
            // Each custom attribute goes through CustomAttributeDataContract.ConvertFromJson, so
            // registered subtypes are honoured for every element.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o => JsonConverters.ToList(o, o2 => JsonConverters.ToObject(o2, CustomAttributeDataContract.ConvertFromJson)), contractName: "LinesAuthorityCertificateDataContract", optionsMask: JsonBuilderOptions.IgnoreWhenNull);
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, contractName: "LinesAuthorityCertificateDataContract", optionsMask: JsonBuilderOptions.IgnoreWhenNull);
            // Notes is read as a string. The matching write in AddMembers uses the same
            // IgnoreWhenNull option.
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, contractName: "LinesAuthorityCertificateDataContract", optionsMask: JsonBuilderOptions.IgnoreWhenNull);
        }
        //--------------PROPERTIES--------------

        public ConfigurationIdDataContract ConfigurationId
        {
            get
            {
                return _ConfigurationId;
            }
            set
            {
                _ConfigurationId = value;
                // Marks the field as assigned even when the value is null. The flag is never
                // cleared again.
                _ConfigurationIdHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if ConfigurationId has a value (or was ever set).
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            get { return _ConfigurationIdHasValue; }
        }

        /// <summary>
        /// The time this object was created.
        /// </summary>
        public DateTime? CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                _CreatedDate = value;
                // The flag is set on assignment, so setting null still marks CreatedDate as
                // present.
                _CreatedDateHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if CreatedDate has a value (or was ever set).
        /// </summary>
        public bool CreatedDateHasValue
        {
            get { return _CreatedDateHasValue; }
        }

        /// <summary>
        /// The custom attributes. Can be null.
        /// </summary>
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get
            {
                return _CustomAttributes;
            }
            set
            {
                _CustomAttributes = value;
                // Setting null still marks CustomAttributes as present. The builder then applies
                // IgnoreWhenNull to decide whether it is written.
                _CustomAttributesHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if CustomAttributes has a value (or was ever set).
        /// </summary>
        public bool CustomAttributesHasValue
        {
            get { return _CustomAttributesHasValue; }
        }

        /// <summary>
        /// The time this object was last modified.
        /// </summary>
        public DateTime? LastModifiedDate
        {
            get
            {
                return _LastModifiedDate;
            }
            set
            {
                _LastModifiedDate = value;
                // The flag is set on assignment, so setting null still marks LastModifiedDate as
                // present.
                _LastModifiedDateHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if LastModifiedDate has a value (or was ever set).
        /// </summary>
        public bool LastModifiedDateHasValue
        {
            get { return _LastModifiedDateHasValue; }
        }

        /// <summary>
        /// The notes. Can be null.
        /// </summary>
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
                // The flag is set on assignment, so setting null still marks Notes as present.
                _NotesHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if Notes has a value (or was ever set).
        /// </summary>
        public bool NotesHasValue
        {
            get { return _NotesHasValue; }
        }

        //--------------METHODS-----------------

        /// <summary>
        /// Called when serializing to JSON. Overridden from base class.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are added first, then this type's members in a fixed order.
            base.AddMembers(builder);
            // The has-value flag and IgnoreWhenNull are both passed to the builder for each
            // member, so a field that was set to null is handled by that option rather than left
            // out because it was never set.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, options: JsonBuilderOptions.IgnoreWhenNull, serializer: JsonBuilder.SerializeDataContract);
            // Dates are written with SerializeDateTime, the counterpart of ToNullableDateTime used
            // when reading.
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, options: JsonBuilderOptions.IgnoreWhenNull, serializer: JsonBuilder.SerializeDateTime);
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, options: JsonBuilderOptions.IgnoreWhenNull, serializer: list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, options: JsonBuilderOptions.IgnoreWhenNull, serializer: JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, options: JsonBuilderOptions.IgnoreWhenNull, serializer: JsonBuilder.SerializeString);
        }

        //--------------STATIC------------------

        /// <summary>
        /// Parses the JSON string into a new LinesAuthorityCertificateDataContract instance.
        /// The root type should be an object.
        /// </summary>
        public static LinesAuthorityCertificateDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a deserialized JSON object to a LinesAuthorityCertificateDataContract instance.
        /// A registered subtype factory is used when the JSON names a matching type.
        /// </summary>
        /// <returns>This class type or a derived class.</returns>
        public static LinesAuthorityCertificateDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // With no type name, or a name no factory is registered for, the base type below is
            // built.
            var typeName = json.GetTypeNameOrNull();

            if (typeName != null)
            {
                Func<IDictionary<string, object>, LinesAuthorityCertificateDataContract> factory;

                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                    return factory(json);
            }

            return new LinesAuthorityCertificateDataContract(json);
        }

        /// <summary>
        /// This registry is shared by the whole process. It is a plain Dictionary with no locking,
        /// so registrations should finish before any parsing starts.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, LinesAuthorityCertificateDataContract>>
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LinesAuthorityCertificateDataContract>>();

        /// <summary>
        /// Used to register a derived type of LinesAuthorityCertificateDataContract.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LinesAuthorityCertificateDataContract> factory)
        {
            // Registering a name a second time replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        //--------------OBJECT OVERRIDES--------------

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Dates here are formatted with Convert.ToString, which uses the current culture,
            // unlike the JSON form written by SerializeDateTime.
            return string.Concat(
                "[LinesAuthorityCertificateDataContract: ConfigurationId='", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>",
                "', CreatedDate='", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>",
                "', CustomAttributes='", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>",
                "', LastModifiedDate='", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>",
                "', Notes='", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>", "']");
        }
    }
}
