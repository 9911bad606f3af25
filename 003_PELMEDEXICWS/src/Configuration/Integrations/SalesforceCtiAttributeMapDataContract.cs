/*
 * Holds one mapping record of ten optional values (a nested configuration id, two timestamps, a
 * list of nested custom attributes, three strings and three nullable booleans), each paired with a
 * flag that records whether it was ever assigned. The protected JSON constructor fills the values
 * from a parsed JSON dictionary, and AddMembers writes them back to a JsonBuilder, with both
 * directions using the same key constants. CreateFromJson and ConvertFromJson are the entry points
 * for reading. ConvertFromJson first checks a static registry of subtype factories, then falls
 * back to this class. The bulk update contract below reads its add and modify lists through this
 * same ConvertFromJson.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Integrations
{
    /// <summary>
    /// Derives from DataContractBase. Its JSON constructor and AddMembers call the base versions
    /// first, so inherited members are read and written before the ten declared here.
    /// </summary>
    public class SalesforceCtiAttributeMapDataContract : global::PELMEDEX.WebServices.Core.DataContractBase, IStandardProperties
    {
        /// <summary>
        /// Initializes a new instance of the SalesforceCtiAttributeMapDataContract class.
        /// </summary>
        public SalesforceCtiAttributeMapDataContract()
        {
            // No action needed.
        }

        /// <summary>
        /// Initializes a new instance of the SalesforceCtiAttributeMapDataContract class.
        /// </summary>
        /// <param name="json">The JSON object to deserialize into an instance of this class.</param>
        protected SalesforceCtiAttributeMapDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // Each SetValue call passes a JSON key constant, a setter lambda, a converter from the
            // raw JSON value, a builder option, and this class name. The setter goes through the
            // public property, so every value it assigns also raises the matching HasValue flag.
            // The configuration id is converted through
            // ConfigurationIdDataContract.ConvertFromJson, so a nested object gets that type's own
            // subtype dispatch.
            json.SetValue(
                _ConfigurationIdPropertyName,
                v => ConfigurationId = v,
                c0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject(c0, ConfigurationIdDataContract.ConvertFromJson),
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                "SalesforceCtiAttributeMapDataContract");

            // Dates go through ToNullableDateTime into a Nullable<DateTime>, so the field can hold
            // null as well as a date.
            json.SetValue(
                _CreatedDatePropertyName,
                v => CreatedDate = v,
                global::PELMEDEX.WebServices.Core.JsonConverters.ToNullableDateTime,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                "SalesforceCtiAttributeMapDataContract");

            // The list converter runs every element through
            // CustomAttributeDataContract.ConvertFromJson. Each item can therefore become a
            // registered subtype of that contract.
            json.SetValue(
                _CustomAttributesPropertyName,
                v => CustomAttributes = v,
                c0 => global::PELMEDEX.WebServices.Core.JsonConverters.ToList(c0, c1 => global::PELMEDEX.WebServices.Core.JsonConverters.ToObject(c1, CustomAttributeDataContract.ConvertFromJson)),
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                "SalesforceCtiAttributeMapDataContract");

            json.SetValue(
                _LastModifiedDatePropertyName,
                v => LastModifiedDate = v,
                global::PELMEDEX.WebServices.Core.JsonConverters.ToNullableDateTime,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                "SalesforceCtiAttributeMapDataContract");

            // Notes, CallAttribute and SalesforceField all use the plain ToString converter into
            // string fields.
            json.SetValue(
                _NotesPropertyName,
                v => Notes = v,
                global::PELMEDEX.WebServices.Core.JsonConverters.ToString,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                "SalesforceCtiAttributeMapDataContract");

            json.SetValue(
                _CallAttributePropertyName,
                v => CallAttribute = v,
                global::PELMEDEX.WebServices.Core.JsonConverters.ToString,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                "SalesforceCtiAttributeMapDataContract");

            // The three flag-like values use ToNullableBoolean, so each keeps a third null state
            // besides true and false.
            json.SetValue(
                _IsDateTimeAttributePropertyName,
                v => IsDateTimeAttribute = v,
                global::PELMEDEX.WebServices.Core.JsonConverters.ToNullableBoolean,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                "SalesforceCtiAttributeMapDataContract");

            json.SetValue(
                _SalesforceFieldPropertyName,
                v => SalesforceField = v,
                global::PELMEDEX.WebServices.Core.JsonConverters.ToString,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                "SalesforceCtiAttributeMapDataContract");

            json.SetValue(
                _SyncOnInboundPropertyName,
                v => SyncOnInbound = v,
                global::PELMEDEX.WebServices.Core.JsonConverters.ToNullableBoolean,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                "SalesforceCtiAttributeMapDataContract");

            json.SetValue(
                _SyncOnOutboundPropertyName,
                v => SyncOnOutbound = v,
                global::PELMEDEX.WebServices.Core.JsonConverters.ToNullableBoolean,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                "SalesforceCtiAttributeMapDataContract");
        }

        /// <summary>
        /// Every setter below follows the same pattern: it stores the value and sets the flag to
        /// true. Assigning null still counts as set, which matters for ToString and for what
        /// AddMembers is given.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
        }

        /// <summary>
        /// Starts false on the parameterless constructor. Nothing in this class ever sets it back
        /// to false, so once true it stays true for the life of the instance.
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            get { return _ConfigurationIdHasValue; }
        }

        public global::System.Nullable<global::System.DateTime> CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; _CreatedDateHasValue = true; }
        }

        public bool CreatedDateHasValue
        {
            get { return _CreatedDateHasValue; }
        }

        public global::System.Collections.Generic.List<CustomAttributeDataContract> CustomAttributes
        {
            get { return _CustomAttributes; }
            // The flag tracks only assignment of the list reference. Adding or removing items on
            // the list returned by the getter leaves the flag unchanged.
            set { _CustomAttributes = value; _CustomAttributesHasValue = true; }
        }

        /// <summary>
        /// Gets a value indicating whether the CustomAttributes property was deserialized from JSON with a value assigned.
        /// </summary>
        public bool CustomAttributesHasValue
        {
            get { return _CustomAttributesHasValue; }
        }

        public global::System.Nullable<global::System.DateTime> LastModifiedDate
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

        public string CallAttribute
        {
            get { return _CallAttribute; }
            set { _CallAttribute = value; _CallAttributeHasValue = true; }
        }

        public bool CallAttributeHasValue
        {
            get { return _CallAttributeHasValue; }
        }

        public global::System.Nullable<bool> IsDateTimeAttribute
        {
            get { return _IsDateTimeAttribute; }
            set { _IsDateTimeAttribute = value; _IsDateTimeAttributeHasValue = true; }
        }

        public bool IsDateTimeAttributeHasValue
        {
            get { return _IsDateTimeAttributeHasValue; }
        }

        public string SalesforceField
        {
            get { return _SalesforceField; }
            set { _SalesforceField = value; _SalesforceFieldHasValue = true; }
        }

        public bool SalesforceFieldHasValue
        {
            get { return _SalesforceFieldHasValue; }
        }

        public global::System.Nullable<bool> SyncOnInbound
        {
            get { return _SyncOnInbound; }
            set { _SyncOnInbound = value; _SyncOnInboundHasValue = true; }
        }

        public bool SyncOnInboundHasValue
        {
            get { return _SyncOnInboundHasValue; }
        }

        public global::System.Nullable<bool> SyncOnOutbound
        {
            get { return _SyncOnOutbound; }
            set { _SyncOnOutbound = value; _SyncOnOutboundHasValue = true; }
        }

        public bool SyncOnOutboundHasValue
        {
            get { return _SyncOnOutboundHasValue; }
        }

        /// <summary>
        /// Add the members of this object to the JSON builder.
        /// </summary>
        /// <param name="builder">The JSON builder to add the members to.</param>
        protected override void AddMembers(global::PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            // The base members are added to the builder before this class's ten members.
            base.AddMembers(builder);

            // Each AddMember call receives the raw field, its HasValue flag, the
            // SkipSerializeIfNull option and a serializer lambda. The field's value and its flag
            // are handed over separately.
            builder.AddMember(
                _ConfigurationIdPropertyName,
                _ConfigurationId,
                _ConfigurationIdHasValue,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                c0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract(c0));

            builder.AddMember(
                _CreatedDatePropertyName,
                _CreatedDate,
                _CreatedDateHasValue,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                c0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime((global::System.Nullable<global::System.DateTime>)c0));

            // The lambda casts the boxed value back to the list type and serializes each element
            // with SerializeDataContract. This mirrors the per-element ConvertFromJson used when
            // reading.
            builder.AddMember(
                _CustomAttributesPropertyName,
                _CustomAttributes,
                _CustomAttributesHasValue,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                c0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeList((global::System.Collections.Generic.List<CustomAttributeDataContract>)c0, (global::System.Func<CustomAttributeDataContract, global::System.String>)(c1 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract((CustomAttributeDataContract)c1))));

            builder.AddMember(
                _LastModifiedDatePropertyName,
                _LastModifiedDate,
                _LastModifiedDateHasValue,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                c0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeDateTime((global::System.Nullable<global::System.DateTime>)c0));

            // The three string members share SerializeString. The three nullable booleans below
            // share SerializeBoolean on a Nullable<bool> cast.
            builder.AddMember(
                _NotesPropertyName,
                _Notes,
                _NotesHasValue,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                c0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString((string)c0));

            builder.AddMember(
                _CallAttributePropertyName,
                _CallAttribute,
                _CallAttributeHasValue,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                c0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString((global::System.String)c0));

            builder.AddMember(
                _IsDateTimeAttributePropertyName,
                _IsDateTimeAttribute,
                _IsDateTimeAttributeHasValue,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                c0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean((global::System.Nullable<global::System.Boolean>)c0));

            builder.AddMember(
                _SalesforceFieldPropertyName,
                _SalesforceField,
                _SalesforceFieldHasValue,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                c0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeString((global::System.String)c0));

            builder.AddMember(
                _SyncOnInboundPropertyName,
                _SyncOnInbound,
                _SyncOnInboundHasValue,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                c0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean((global::System.Nullable<global::System.Boolean>)c0));

            builder.AddMember(
                _SyncOnOutboundPropertyName,
                _SyncOnOutbound,
                _SyncOnOutboundHasValue,
                global::PELMEDEX.WebServices.Core.JsonBuilderOptions.SkipSerializeIfNull,
                c0 => global::PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean((global::System.Nullable<global::System.Boolean>)c0));
        }

        /// <summary>
        /// Creates an instance of the SalesforceCtiAttributeMapDataContract class from the specified JSON.
        /// </summary>
        /// <remarks>
        /// If isn't guaranteed that the object returned will be an instance of the
        /// exact class. In cases where the JSON contains an object that inherits from
        /// the SalesforceCtiAttributeMapDataContract class, the object returned will be an
        /// instance of the inheriting class.
        /// </remarks>
        /// <param name="json">The JSON to parse into an instance of the SalesforceCtiAttributeMapDataContract class.</param>
        /// <returns>An instance of the SalesforceCtiAttributeMapDataContract class.</returns>
        public static new global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapDataContract CreateFromJson(string json)
        {
            // Parses the text with JsonParser.ParseObject and hands the dictionary to
            // ConvertFromJson. String input therefore gets the same subtype dispatch as an already
            // parsed object.
            return ConvertFromJson(
                global::PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// The new modifier hides the base class's static member of the same name. A call made
        /// through DataContractBase reaches the base version, not this one.
        /// </summary>
        public static new global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapDataContract> factory;
            // The null check comes first because Dictionary.TryGetValue throws on a null key. For
            // example, a JSON object with no type name skips the registry and falls to the plain
            // constructor below.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                // A registered factory receives the whole dictionary and may return an instance of
                // an inheriting class typed as this class.
                return factory(json);
            }

            // Used when there is no type name or no factory registered under it.
            return new SalesforceCtiAttributeMapDataContract(json);
        }

        /// <summary>
        /// A dictionary of factories to create instances of the inheriting
        /// classes from JSON objects.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapDataContract>>();

        /// <summary>
        /// Registers a factory to build instances of an inheriting class.
        /// </summary>
        /// <param name="typeName">The value of the type property for the inheriting class.</param>
        /// <param name="factory">A factory to create instances of the inheriting class given the deserialized JSON.</param>
        public static new void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, global::PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiAttributeMapDataContract> factory)
        {
            // Indexer assignment overwrites, so registering the same type name twice keeps only
            // the last factory. A factory affects only ConvertFromJson calls made after it is
            // registered. The dictionary is static, so a registration applies to every caller in
            // the process.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string representation of the object.
        /// </summary>
        /// <returns>The initialized instance of the SalesforceCtiAttributeMapDataContract class as a string.</returns>
        public override string ToString()
        {
            // Unassigned members print as <not set>. An assigned null prints as an empty string
            // between the quotes, because Convert.ToString turns a null object into an empty
            // string. For example, Notes assigned null shows Notes='' while never-assigned Notes
            // shows Notes='<not set>'. CurrentCulture shapes the date text. List members print the
            // list's type name rather than their items, since List<T> does not override ToString.
            return string.Format(global::System.Globalization.CultureInfo.CurrentCulture, "[SalesforceCtiAttributeMapDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', CallAttribute='{5}', IsDateTimeAttribute='{6}', SalesforceField='{7}', SyncOnInbound='{8}', SyncOnOutbound='{9}']",
                _ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId, global::System.Globalization.CultureInfo.CurrentCulture) : "<not set>",
                _CreatedDateHasValue ? global::System.Convert.ToString(_CreatedDate, global::System.Globalization.CultureInfo.CurrentCulture) : "<not set>",
                _CustomAttributesHasValue ? global::System.Convert.ToString(_CustomAttributes, global::System.Globalization.CultureInfo.CurrentCulture) : "<not set>",
                _LastModifiedDateHasValue ? global::System.Convert.ToString(_LastModifiedDate, global::System.Globalization.CultureInfo.CurrentCulture) : "<not set>",
                _NotesHasValue ? global::System.Convert.ToString(_Notes, global::System.Globalization.CultureInfo.CurrentCulture) : "<not set>",
                _CallAttributeHasValue ? global::System.Convert.ToString(_CallAttribute, global::System.Globalization.CultureInfo.CurrentCulture) : "<not set>",
                _IsDateTimeAttributeHasValue ? global::System.Convert.ToString(_IsDateTimeAttribute, global::System.Globalization.CultureInfo.CurrentCulture) : "<not set>",
                _SalesforceFieldHasValue ? global::System.Convert.ToString(_SalesforceField, global::System.Globalization.CultureInfo.CurrentCulture) : "<not set>",
                _SyncOnInboundHasValue ? global::System.Convert.ToString(_SyncOnInbound, global::System.Globalization.CultureInfo.CurrentCulture) : "<not set>",
                _SyncOnOutboundHasValue ? global::System.Convert.ToString(_SyncOnOutbound, global::System.Globalization.CultureInfo.CurrentCulture) : "<not set>");
        }

        /// <summary>
        /// Each key constant is shared by the JSON constructor and AddMembers. Changing one renames
        /// the member in both reading and writing.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";

        /// <summary>
        /// Stays null until assigned, whether through the property or through the JSON constructor.
        /// </summary>
        private ConfigurationIdDataContract _ConfigurationId;

        private bool _ConfigurationIdHasValue;

        private const string _CreatedDatePropertyName = "createdDate";

        private global::System.Nullable<global::System.DateTime> _CreatedDate;

        private bool _CreatedDateHasValue;

        private const string _CustomAttributesPropertyName = "customAttributes";

        /// <summary>
        /// Holds whatever list reference was assigned. The class never copies it.
        /// </summary>
        private global::System.Collections.Generic.List<CustomAttributeDataContract> _CustomAttributes;

        private bool _CustomAttributesHasValue;

        private const string _LastModifiedDatePropertyName = "lastModifiedDate";

        private global::System.Nullable<global::System.DateTime> _LastModifiedDate;

        private bool _LastModifiedDateHasValue;

        private const string _NotesPropertyName = "notes";

        private string _Notes;

        private bool _NotesHasValue;

        private const string _CallAttributePropertyName = "callAttribute";

        private string _CallAttribute;

        private bool _CallAttributeHasValue;

        /// <summary>
        /// Key for the nullable boolean read by ToNullableBoolean and written by SerializeBoolean.
        /// </summary>
        private const string _IsDateTimeAttributePropertyName = "isDateTimeAttribute";

        private global::System.Nullable<bool> _IsDateTimeAttribute;

        private bool _IsDateTimeAttributeHasValue;

        private const string _SalesforceFieldPropertyName = "salesforceField";

        private string _SalesforceField;

        private bool _SalesforceFieldHasValue;

        private const string _SyncOnInboundPropertyName = "syncOnInbound";

        private global::System.Nullable<bool> _SyncOnInbound;

        private bool _SyncOnInboundHasValue;

        /// <summary>
        /// The last of the ten key, value and flag triples. Adding a new member needs a matching
        /// SetValue call, an AddMember call, a ToString slot, and its own three fields.
        /// </summary>
        private const string _SyncOnOutboundPropertyName = "syncOnOutbound";

        private global::System.Nullable<bool> _SyncOnOutbound;

        private bool _SyncOnOutboundHasValue;
    }
}
