/*
 * Maps a system configuration record between a parsed JSON object, held as a string-keyed
 * dictionary, and typed properties. The protected constructor reads each key through SetValue, and
 * AddMembers writes the keys back through a JsonBuilder. Every property pairs its value with a
 * HasValue flag that its setter raises, so an unassigned property can be told apart from one
 * assigned null; both the builder and ToString receive that flag. CreateFromJson parses text and
 * hands the dictionary to ConvertFromJson, which picks a registered subtype factory by the
 * object's type name or falls back to this class.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Configuration
{
    /// <summary>
    /// The base constructor and base AddMembers run before this class reads or writes its own
    /// members.
    /// </summary>
    public class SystemDataContract : DataContractBase, IStandardProperties 
    {
        //
        // Some code style constants
        //

        private const string _ConfigurationIdPropertyName = "configurationId";
        /// <summary>
        /// Backing field for ConfigurationId. Its flag below starts false and becomes true on any
        /// set, including a set to null.
        /// </summary>
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue = false;
        /// <summary>
        /// JSON key names, each used by both the deserializing constructor and AddMembers, so
        /// renaming one changes what is read and what is written alike.
        /// </summary>
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private const string _DefaultLanguagePropertyName = "defaultLanguage";
        private const string _InstalledLanguagePacksPropertyName = "installedLanguagePacks";
        private const string _LanguagesPropertyName = "languages";

        /// <summary>
        /// Static registry keyed by type name and shared by every call to ConvertFromJson in the
        /// process. RegisterSubtype fills it; while it is empty, every conversion builds a plain
        /// SystemDataContract.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SystemDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SystemDataContract>>();

        /* Default Constructor. */
        public SystemDataContract()
             {
        }

        
        /* JSON Deserializing Constructor. */
        protected SystemDataContract(IDictionary<string, object> json) : base(json)  {
            // Each call passes a key, a setter lambda, a converter for the raw value,
            // JsonBuilderOptions.NotNull and this class's name. Assignment goes through the public
            // setters, so whatever SetValue assigns also raises the matching HasValue flag. Nested
            // objects go through the element type's own ConvertFromJson, so subtypes registered
            // there apply inside this object too.
            json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, o0 => /* configurationId */ ConfigurationId = o0, o0 => o0.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.NotNull, "SystemDataContract");
            json.SetValue<DateTime?>(_CreatedDatePropertyName, o0 => /* createdDate */ CreatedDate = o0, o0 => o0.ToNullableDateTime(), JsonBuilderOptions.NotNull, "SystemDataContract");
            // Lists are converted element by element with the same ConvertFromJson pattern, giving
            // a List of data contracts.
            json.SetValue<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, o0 => /* customAttributes */ CustomAttributes = o0, o0 => o0.ToList(o1 => o1.ToObject(CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.NotNull, "SystemDataContract");
            json.SetValue<DateTime?>(_LastModifiedDatePropertyName, o0 => /* lastModifiedDate */ LastModifiedDate = o0, o0 => o0.ToNullableDateTime(), JsonBuilderOptions.NotNull, "SystemDataContract");
            json.SetValue<string>(_NotesPropertyName, o0 => /* notes */ Notes = o0, JsonConverters.ToString, JsonBuilderOptions.NotNull, "SystemDataContract");
            json.SetValue<IdDisplayNameDataContract>(_DefaultLanguagePropertyName, o0 => /* defaultLanguage */ DefaultLanguage = o0, o0 => o0.ToObject(IdDisplayNameDataContract.ConvertFromJson), JsonBuilderOptions.NotNull, "SystemDataContract");
            json.SetValue<List<IdDisplayNameDataContract>>(_InstalledLanguagePacksPropertyName, o0 => /* installedLanguagePacks */ InstalledLanguagePacks = o0, o0 => o0.ToList(o1 => o1.ToObject(IdDisplayNameDataContract.ConvertFromJson)), JsonBuilderOptions.NotNull, "SystemDataContract");
            json.SetValue<List<IdDisplayNameDataContract>>(_LanguagesPropertyName, o0 => /* languages */ Languages = o0, o0 => o0.ToList(o1 => o1.ToObject(IdDisplayNameDataContract.ConvertFromJson)), JsonBuilderOptions.NotNull, "SystemDataContract");
        }

        ///The Document State store ID.
        public ConfigurationIdDataContract ConfigurationId { get { return _ConfigurationId; } set { _ConfigurationId = value; _ConfigurationIdHasValue = true; } }

        /// <summary>
        /// Reports whether ConfigurationId was ever assigned, not whether it is non-null.
        /// </summary>
        public bool ConfigurationIdHasValue { get { return _ConfigurationIdHasValue; } }

        ///Date and time this object was created in the store. (See ISO 8601)
        public DateTime? CreatedDate { get { return _CreatedDate; } set { _CreatedDate = value; _CreatedDateHasValue = true; } }
        /// <summary>
        /// The same value-plus-flag pattern repeats for every property below. The flags only go
        /// from false to true, because no member clears them.
        /// </summary>
        private DateTime? _CreatedDate;
        private bool _CreatedDateHasValue = false;

        public bool CreatedDateHasValue { get { return _CreatedDateHasValue; } }

        ///Custom name-value pairs of attributes associated with the object
        public List<CustomAttributeDataContract> CustomAttributes { get { return _CustomAttributes; } set { _CustomAttributes = value; _CustomAttributesHasValue = true; } }
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue = false;

        public bool CustomAttributesHasValue { get { return _CustomAttributesHasValue; } }

        ///Date and time this object was last modified in the store. (See ISO 8601)
        public DateTime? LastModifiedDate { get { return _LastModifiedDate; } set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; } }
        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue = false;

        public bool LastModifiedDateHasValue { get { return _LastModifiedDateHasValue; } }

        ///Notes about this object in the store.
        public string Notes { get { return _Notes; } set { _Notes = value; _NotesHasValue = true; } }
        private string _Notes;
        private bool _NotesHasValue = false;

        public bool NotesHasValue { get { return _NotesHasValue; } }

        ///The system's default language setting in the format language-country.
        public IdDisplayNameDataContract DefaultLanguage { get { return _DefaultLanguage; } set { _DefaultLanguage = value; _DefaultLanguageHasValue = true; } }
        private IdDisplayNameDataContract _DefaultLanguage;
        private bool _DefaultLanguageHasValue = false;

        public bool DefaultLanguageHasValue { get { return _DefaultLanguageHasValue; } }

        ///The language packs that are installed on the server.
        public List<IdDisplayNameDataContract> InstalledLanguagePacks { get { return _InstalledLanguagePacks; } set { _InstalledLanguagePacks = value; _InstalledLanguagePacksHasValue = true; } }
        private List<IdDisplayNameDataContract> _InstalledLanguagePacks;
        private bool _InstalledLanguagePacksHasValue = false;

        public bool InstalledLanguagePacksHasValue { get { return _InstalledLanguagePacksHasValue; } }

        ///The languages that are installed on the server.
        public List<IdDisplayNameDataContract> Languages { get { return _Languages; } set { _Languages = value; _LanguagesHasValue = true; } }
        private List<IdDisplayNameDataContract> _Languages;
        private bool _LanguagesHasValue = false;

        public bool LanguagesHasValue { get { return _LanguagesHasValue; } }

        /// <summary>
        /// Each AddMember call receives the field, its HasValue flag, NotNull and a serializer.
        /// Whether an unset or null member is emitted is left to the builder. List members use
        /// SerializeList with SerializeDataContract applied to each element.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            // Called first so the base members are written ahead of these eight, in the order
            // listed.
            base.AddMembers(builder);
            
            // Adding member: configurationId
            builder.AddMember<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.NotNull, JsonBuilder.SerializeDataContract);

            
            // Adding member: createdDate
            builder.AddMember<DateTime?>(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.NotNull, JsonBuilder.SerializeDateTime);

            
            // Adding member: customAttributes
            builder.AddMember<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.NotNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));

            
            // Adding member: lastModifiedDate
            builder.AddMember<DateTime?>(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.NotNull, JsonBuilder.SerializeDateTime);

            
            // Adding member: notes
            builder.AddMember<string>(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.NotNull, JsonBuilder.SerializeString);

            
            // Adding member: defaultLanguage
            builder.AddMember<IdDisplayNameDataContract>(_DefaultLanguagePropertyName, _DefaultLanguage, _DefaultLanguageHasValue, JsonBuilderOptions.NotNull, JsonBuilder.SerializeDataContract);

            
            // Adding member: installedLanguagePacks
            builder.AddMember<List<IdDisplayNameDataContract>>(_InstalledLanguagePacksPropertyName, _InstalledLanguagePacks, _InstalledLanguagePacksHasValue, JsonBuilderOptions.NotNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));

            
            // Adding member: languages
            builder.AddMember<List<IdDisplayNameDataContract>>(_LanguagesPropertyName, _Languages, _LanguagesHasValue, JsonBuilderOptions.NotNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));

        }

        /* JSON Deserializing Factory Methods. */
        public static SystemDataContract CreateFromJson(string json) { return ConvertFromJson(JsonParser.ParseObject(json)); }
        /// Returns an instance of SystemDataContract or a class that inherits from 
        /// SystemDataContract based on the value of the '_type' property of the given 
        /// IDictionary<string, object>.
        public static SystemDataContract ConvertFromJson(IDictionary<string, object> json) {
            // A null name skips the lookup below, because Dictionary.TryGetValue throws on a null
            // key.
            string type = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, SystemDataContract> factoryMethod;
            // Example: after RegisterSubtype("urn:x", j => new Custom(j)), an object whose type
            // name is "urn:x" is built by that factory. Registering the same name again replaces
            // the earlier factory, and a registration only affects calls made after it.
            if (type != null && _SubtypeFactories.TryGetValue(type, out factoryMethod)) {
                return factoryMethod(json);
            }
            // Unknown or missing type names do not fail; the data is read into this class, and
            // keys its constructor does not handle are ignored here.
            return new SystemDataContract(json);
        }

        /// Allows custom classes that inherit from SystemDataContract to register themselves 
        /// in such a way that subsequent calls to SystemDataContract.ConvertFromJson will return 
        /// custom subclasses of SystemDataContract based on the type name.
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SystemDataContract> factory) { _SubtypeFactories[typeName] = factory; }

        public override string ToString() {
            // Unset members print "<not set>". A member set to null prints as empty, because
            // Convert.ToString returns an empty string for a null object and string.Format renders
            // a null string as empty. Lists print through List<T>.ToString, which gives the type
            // name rather than the elements.
            return string.Format("[SystemDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', DefaultLanguage='{5}', InstalledLanguagePacks='{6}', Languages='{7}']"
            , _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>"
            , _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>"
            , _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>"
            , _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>"
            , _NotesHasValue ? Convert.ToString(_Notes) : "<not set>"
            , _DefaultLanguageHasValue ? Convert.ToString(_DefaultLanguage) : "<not set>"
            , _InstalledLanguagePacksHasValue ? Convert.ToString(_InstalledLanguagePacks) : "<not set>"
            , _LanguagesHasValue ? Convert.ToString(_Languages) : "<not set>"
            );
        }

    }
}
