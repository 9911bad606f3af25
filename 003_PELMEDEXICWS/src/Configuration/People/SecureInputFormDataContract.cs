/*
 * Models a secure input form configuration, with its identity, timestamps, notes, custom
 * attributes and parameters, field definitions, name, type and handler name, and converts it to
 * and from a JSON object. Every field has a flag that its setter turns on. The JSON constructor
 * assigns through those setters, so it marks the fields it fills, and AddMembers hands each value
 * to the builder together with that flag. Nested objects and list elements are delegated to the
 * element type's own ConvertFromJson. ConvertFromJson on this class first looks for a subtype
 * factory registered under the object's type name.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// All properties follow one pattern: a backing field, a flag raised by any assignment, and a
    /// read-only HasValue property exposing that flag; no member of the class ever clears a flag
    /// once it is set.
    /// </summary>
    public class SecureInputFormDataContract : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// Each JSON key constant is used both for reading in the JSON constructor and for writing
        /// in AddMembers, so changing one affects both directions at once.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private const string _CustomParametersPropertyName = "customParameters";
        private const string _DescriptionPropertyName = "description";
        private const string _FormFieldsPropertyName = "formFields";
        private const string _FormNamePropertyName = "formName";
        private const string _FormTypePropertyName = "formType";
        private const string _IvrHandlerNamePropertyName = "ivrHandlerName";

        /// <summary>
        /// The default state of each pair (null value, false flag) means not set, while (null
        /// value, true flag) means explicitly set to null.
        /// </summary>
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;
        private DateTime? _CreatedDate;
        private bool _CreatedDateHasValue;
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;
        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue;
        private string _Notes;
        private bool _NotesHasValue;
        private List<SecureInputFormCustomParameterDataContract> _CustomParameters;
        private bool _CustomParametersHasValue;
        private string _Description;
        private bool _DescriptionHasValue;
        private List<SecureInputFormFieldDefinitionDataContract> _FormFields;
        private bool _FormFieldsHasValue;
        private string _FormName;
        private bool _FormNameHasValue;
        /// <summary>
        /// This is stored as a nullable enum so that a null can be held. In the JSON constructor
        /// and AddMembers its text form comes from JsonSerializedEnumConverters, while ToString
        /// below uses the enum's default name.
        /// </summary>
        private SecureInputFormTypeDataContract? _FormType;
        private bool _FormTypeHasValue;
        private string _IvrHandlerName;
        private bool _IvrHandlerNameHasValue;

        public SecureInputFormDataContract()
            : base()
        {
        }

        /// <summary>
        /// Base fields are read first, then every key here is read with AllowNull, whereas the
        /// parameter class reads its keys with None.
        /// </summary>
        protected SecureInputFormDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The nested object is converted through ConfigurationIdDataContract.ConvertFromJson,
            // so any subtype factory registered on that type also applies here.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.AllowNull, "SecureInputFormDataContract");
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.AllowNull, "SecureInputFormDataContract");
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o => JsonConverters.ToList(o, item => JsonConverters.ToObject(item, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNull, "SecureInputFormDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.AllowNull, "SecureInputFormDataContract");
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "SecureInputFormDataContract");
            // Lists are converted item by item with the element type's ConvertFromJson. For
            // example, a customParameters array of two objects yields a list of two
            // SecureInputFormCustomParameterDataContract, each built by that class's JSON
            // constructor or by a registered subtype factory.
            json.SetValue(_CustomParametersPropertyName, v => CustomParameters = v, o => JsonConverters.ToList(o, item => JsonConverters.ToObject(item, SecureInputFormCustomParameterDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNull, "SecureInputFormDataContract");
            json.SetValue(_DescriptionPropertyName, v => Description = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "SecureInputFormDataContract");
            json.SetValue(_FormFieldsPropertyName, v => FormFields = v, o => JsonConverters.ToList(o, item => JsonConverters.ToObject(item, SecureInputFormFieldDefinitionDataContract.ConvertFromJson)), JsonBuilderOptions.AllowNull, "SecureInputFormDataContract");
            json.SetValue(_FormNamePropertyName, v => FormName = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "SecureInputFormDataContract");
            // The form type goes through ToNullable with the enum-specific converter, matching the
            // JsonSerializedEnumConverters.Serialize call used for this key in AddMembers.
            json.SetValue(_FormTypePropertyName, v => FormType = v, o => JsonConverters.ToNullable(o, JsonSerializedEnumConverters.ToSecureInputFormTypeDataContract), JsonBuilderOptions.AllowNull, "SecureInputFormDataContract");
            json.SetValue(_IvrHandlerNamePropertyName, v => IvrHandlerName = v, JsonConverters.ToString, JsonBuilderOptions.AllowNull, "SecureInputFormDataContract");
        }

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

        /// <summary>
        /// Assigning null still raises the flag, so CreatedDateHasValue reports true even though no
        /// date is held; the same holds for every other setter in this class.
        /// </summary>
        public DateTime? CreatedDate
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

        /// <summary>
        /// The getter returns the stored list itself. Adding or removing items through it changes
        /// what AddMembers will write but leaves the flag alone, since only the setter raises it.
        /// </summary>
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

        public DateTime? LastModifiedDate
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

        public List<SecureInputFormCustomParameterDataContract> CustomParameters
        {
            get
            {
                return this._CustomParameters;
            }
            set
            {
                this._CustomParameters = value;
                this._CustomParametersHasValue = true;
            }
        }

        public bool CustomParametersHasValue
        {
            get
            {
                return this._CustomParametersHasValue;
            }
        }

        public string Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this._Description = value;
                this._DescriptionHasValue = true;
            }
        }

        public bool DescriptionHasValue
        {
            get
            {
                return this._DescriptionHasValue;
            }
        }

        public List<SecureInputFormFieldDefinitionDataContract> FormFields
        {
            get
            {
                return this._FormFields;
            }
            set
            {
                this._FormFields = value;
                this._FormFieldsHasValue = true;
            }
        }

        public bool FormFieldsHasValue
        {
            get
            {
                return this._FormFieldsHasValue;
            }
        }

        public string FormName
        {
            get
            {
                return this._FormName;
            }
            set
            {
                this._FormName = value;
                this._FormNameHasValue = true;
            }
        }

        public bool FormNameHasValue
        {
            get
            {
                return this._FormNameHasValue;
            }
        }

        public SecureInputFormTypeDataContract? FormType
        {
            get
            {
                return this._FormType;
            }
            set
            {
                this._FormType = value;
                this._FormTypeHasValue = true;
            }
        }

        public bool FormTypeHasValue
        {
            get
            {
                return this._FormTypeHasValue;
            }
        }

        public string IvrHandlerName
        {
            get
            {
                return this._IvrHandlerName;
            }
            set
            {
                this._IvrHandlerName = value;
                this._IvrHandlerNameHasValue = true;
            }
        }

        public bool IvrHandlerNameHasValue
        {
            get
            {
                return this._IvrHandlerNameHasValue;
            }
        }

        /// <summary>
        /// Base members are written before this class's members, in the same key order the JSON
        /// constructor reads them. Lists are serialized element by element with
        /// SerializeDataContract, and the form type uses the enum serializer.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_ConfigurationIdPropertyName, this._ConfigurationId, this._ConfigurationIdHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, this._CreatedDate, this._CreatedDateHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDateTime);
            builder.AddMember(_CustomAttributesPropertyName, this._CustomAttributes, this._CustomAttributesHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, this._LastModifiedDate, this._LastModifiedDateHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, this._Notes, this._NotesHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
            builder.AddMember(_CustomParametersPropertyName, this._CustomParameters, this._CustomParametersHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_DescriptionPropertyName, this._Description, this._DescriptionHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
            builder.AddMember(_FormFieldsPropertyName, this._FormFields, this._FormFieldsHasValue, JsonBuilderOptions.AllowNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_FormNamePropertyName, this._FormName, this._FormNameHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
            builder.AddMember(_FormTypePropertyName, this._FormType, this._FormTypeHasValue, JsonBuilderOptions.AllowNull, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_IvrHandlerNamePropertyName, this._IvrHandlerName, this._IvrHandlerNameHasValue, JsonBuilderOptions.AllowNull, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// The text is parsed into a dictionary with JsonParser.ParseObject and handed to
        /// ConvertFromJson, so subtype lookup also applies to string input.
        /// </summary>
        public static SecureInputFormDataContract CreateFromJson(string json)
        {
            return SecureInputFormDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// The type name is checked first; a null name, or one with no registered factory, yields a
        /// plain SecureInputFormDataContract built by the protected constructor.
        /// </summary>
        public static SecureInputFormDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SecureInputFormDataContract> factory;
            if (typeName != null && SecureInputFormDataContract._SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            else
            {
                return new SecureInputFormDataContract(json);
            }
        }

        /// <summary>
        /// This dictionary is shared by all instances for the life of the process; it uses the
        /// default string comparer, so type names are matched case-sensitively.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SecureInputFormDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, SecureInputFormDataContract>>();

        /// <summary>
        /// Adds or replaces the factory for a type name, so a later call with the same name wins; a
        /// null name makes the dictionary indexer throw ArgumentNullException.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SecureInputFormDataContract> factory)
        {
            SecureInputFormDataContract._SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Each unset field prints as &lt;not set&gt;. Set fields go through Convert.ToString, so a
        /// list shows its type name rather than its items, and a value set to null shows as empty
        /// quotes.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[SecureInputFormDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', CustomParameters='{5}', Description='{6}', FormFields='{7}', FormName='{8}', FormType='{9}', IvrHandlerName='{10}']", this._ConfigurationIdHasValue ? Convert.ToString(this._ConfigurationId) : "<not set>", this._CreatedDateHasValue ? Convert.ToString(this._CreatedDate) : "<not set>", this._CustomAttributesHasValue ? Convert.ToString(this._CustomAttributes) : "<not set>", this._LastModifiedDateHasValue ? Convert.ToString(this._LastModifiedDate) : "<not set>", this._NotesHasValue ? Convert.ToString(this._Notes) : "<not set>", this._CustomParametersHasValue ? Convert.ToString(this._CustomParameters) : "<not set>", this._DescriptionHasValue ? Convert.ToString(this._Description) : "<not set>", this._FormFieldsHasValue ? Convert.ToString(this._FormFields) : "<not set>", this._FormNameHasValue ? Convert.ToString(this._FormName) : "<not set>", this._FormTypeHasValue ? Convert.ToString(this._FormType) : "<not set>", this._IvrHandlerNameHasValue ? Convert.ToString(this._IvrHandlerName) : "<not set>");
        }
    }
}
