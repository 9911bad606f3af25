/*
 * Holds one audio source's standard configuration fields and moves them between a parsed JSON
 * dictionary and JSON text. Reading starts at CreateFromJson or ConvertFromJson, which picks a
 * registered subtype factory by the JSON type name or falls back to the protected constructor.
 * That constructor passes each known key through a converter into the public setters. Each setter
 * also raises a matching HasValue flag, and AddMembers and ToString read those flags to tell a
 * field never set from one set to null. The subtype table is static, so RegisterSubtype calls
 * affect every later conversion of this type.
 */
namespace PELMEDEX.ICWS.Configuration.Hardware
{
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;

    public class AudioSourceDataContract : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// These constants name the same JSON keys that the constructor and AddMembers spell out as
        /// literals, so renaming a key means changing all three places.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private ConfigurationIdDataContract _ConfigurationId;
        /// <summary>
        /// Becomes true once the property setter runs, even when it runs with null, so a field
        /// explicitly set to null stays distinct from one never touched.
        /// </summary>
        private bool _ConfigurationIdHasValue;
        private Nullable<DateTime> _CreatedDate;
        private bool _CreatedDateHasValue;
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;
        private Nullable<DateTime> _LastModifiedDate;
        private bool _LastModifiedDateHasValue;
        private string _Notes;
        private bool _NotesHasValue;
        /// <summary>
        /// Shared by every instance and keyed by the type name read from the JSON; RegisterSubtype
        /// writes to it and ConvertFromJson reads from it.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AudioSourceDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AudioSourceDataContract>>();

        public AudioSourceDataContract()
        {
        }

        /// <summary>
        /// Runs the base constructor first so inherited members are filled before these five keys.
        /// Each SetValue call gets a setter that goes through the public property, so the HasValue
        /// flag is raised whenever SetValue assigns, plus a converter from the raw JSON object to
        /// the field's type.
        /// </summary>
        protected AudioSourceDataContract(IDictionary<string, object> json) : base(json)
        {
            DictionaryExtensions.SetValue<ConfigurationIdDataContract>(json, "configurationId", delegate (ConfigurationIdDataContract v) {
                this.ConfigurationId = v;
            }, o0 => JsonConverters.ToObject<ConfigurationIdDataContract>(o0, new ObjectConverter<ConfigurationIdDataContract>(ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.OmitIfNull, "AudioSourceDataContract");
            DictionaryExtensions.SetValue<Nullable<DateTime>>(json, "createdDate", delegate (Nullable<DateTime> v) {
                this.CreatedDate = v;
            }, new Converter<Nullable<DateTime>>(JsonConverters.ToNullableDateTime), JsonBuilderOptions.OmitIfNull, "AudioSourceDataContract");
            // Each list element is converted separately through
            // CustomAttributeDataContract.ConvertFromJson, so every element gets that type's own
            // subtype lookup.
            DictionaryExtensions.SetValue<List<CustomAttributeDataContract>>(json, "customAttributes", delegate (List<CustomAttributeDataContract> v) {
                this.CustomAttributes = v;
            }, o0 => JsonConverters.ToList<CustomAttributeDataContract>(o0, o1 => JsonConverters.ToObject<CustomAttributeDataContract>(o1, new ObjectConverter<CustomAttributeDataContract>(CustomAttributeDataContract.ConvertFromJson))), JsonBuilderOptions.OmitIfNull, "AudioSourceDataContract");
            DictionaryExtensions.SetValue<Nullable<DateTime>>(json, "lastModifiedDate", delegate (Nullable<DateTime> v) {
                this.LastModifiedDate = v;
            }, new Converter<Nullable<DateTime>>(JsonConverters.ToNullableDateTime), JsonBuilderOptions.OmitIfNull, "AudioSourceDataContract");
            DictionaryExtensions.SetValue<string>(json, "notes", delegate (string v) {
                this.Notes = v;
            }, new Converter<string>(JsonConverters.ToString), JsonBuilderOptions.OmitIfNull, "AudioSourceDataContract");
        }

        /// <summary>
        /// Writes the base members before this class's five, in the same key order the constructor
        /// reads them. Each member is handed its raw field together with its HasValue flag, not the
        /// property, so the builder sees whether the field was ever set.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<ConfigurationIdDataContract>("configurationId", this._ConfigurationId, this._ConfigurationIdHasValue, JsonBuilderOptions.OmitIfNull, new Func<ConfigurationIdDataContract, string>(JsonBuilder.SerializeDataContract));
            builder.AddMember<Nullable<DateTime>>("createdDate", this._CreatedDate, this._CreatedDateHasValue, JsonBuilderOptions.OmitIfNull, new Func<Nullable<DateTime>, string>(JsonBuilder.SerializeDateTime));
            builder.AddMember<List<CustomAttributeDataContract>>("customAttributes", this._CustomAttributes, this._CustomAttributesHasValue, JsonBuilderOptions.OmitIfNull, delegate (List<CustomAttributeDataContract> list0) {
                return JsonBuilder.SerializeList<CustomAttributeDataContract>(list0, JsonBuilder.SerializeDataContract);
            });
            builder.AddMember<Nullable<DateTime>>("lastModifiedDate", this._LastModifiedDate, this._LastModifiedDateHasValue, JsonBuilderOptions.OmitIfNull, new Func<Nullable<DateTime>, string>(JsonBuilder.SerializeDateTime));
            builder.AddMember<string>("notes", this._Notes, this._NotesHasValue, JsonBuilderOptions.OmitIfNull, new Func<string, string>(JsonBuilder.SerializeString));
        }

        /// <summary>
        /// Example: if RegisterSubtype("X", f) ran earlier and the JSON carries the type name "X",
        /// the result is f(json). When there is no type name, or the name is unregistered, a plain
        /// AudioSourceDataContract is built instead.
        /// </summary>
        public static AudioSourceDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string keyValue = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, AudioSourceDataContract> func = null;
            if ((keyValue != null) && _SubtypeFactories.TryGetValue(keyValue, out func))
            {
                return func(json);
            }
            return new AudioSourceDataContract(json);
        }

        /// <summary>
        /// Parses the text into a dictionary and hands it to ConvertFromJson, so subtype lookup
        /// applies to text input as well.
        /// </summary>
        public static AudioSourceDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public override string ToString()
        {
            // A field whose flag is false prints as <not set>. One set to null prints as an empty
            // string, because Convert.ToString returns that for null. The list prints its type
            // name rather than its elements.
            return string.Format("[AudioSourceDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}']", new object[] { this._ConfigurationIdHasValue ? Convert.ToString(this._ConfigurationId) : "<not set>", this._CreatedDateHasValue ? Convert.ToString(this._CreatedDate) : "<not set>", this._CustomAttributesHasValue ? Convert.ToString(this._CustomAttributes) : "<not set>", this._LastModifiedDateHasValue ? Convert.ToString(this._LastModifiedDate) : "<not set>", this._NotesHasValue ? Convert.ToString(this._Notes) : "<not set>" });
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AudioSourceDataContract> factory)
        {
            // The indexer replaces any earlier factory registered under the same name instead of
            // throwing, so the last registration wins.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Like every setter here, this one raises the HasValue flag along with the value; nothing
        /// in this class lowers the flag again.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get
            {
                return this._ConfigurationId;
            }
            set
            {
                this._ConfigurationId = value;
                this._ConfigurationIdHasValue = true;
            }
        }

        public bool ConfigurationIdHasValue
        {
            get
            {
                return this._ConfigurationIdHasValue;
            }
        }

        public Nullable<DateTime> CreatedDate
        {
            get
            {
                return this._CreatedDate;
            }
            set
            {
                this._CreatedDate = value;
                this._CreatedDateHasValue = true;
            }
        }

        public bool CreatedDateHasValue
        {
            get
            {
                return this._CreatedDateHasValue;
            }
        }

        public List<CustomAttributeDataContract> CustomAttributes
        {
            get
            {
                return this._CustomAttributes;
            }
            set
            {
                this._CustomAttributes = value;
                this._CustomAttributesHasValue = true;
            }
        }

        public bool CustomAttributesHasValue
        {
            get
            {
                return this._CustomAttributesHasValue;
            }
        }

        public Nullable<DateTime> LastModifiedDate
        {
            get
            {
                return this._LastModifiedDate;
            }
            set
            {
                this._LastModifiedDate = value;
                this._LastModifiedDateHasValue = true;
            }
        }

        public bool LastModifiedDateHasValue
        {
            get
            {
                return this._LastModifiedDateHasValue;
            }
        }

        public string Notes
        {
            get
            {
                return this._Notes;
            }
            set
            {
                this._Notes = value;
                this._NotesHasValue = true;
            }
        }

        public bool NotesHasValue
        {
            get
            {
                return this._NotesHasValue;
            }
        }
    }
}
