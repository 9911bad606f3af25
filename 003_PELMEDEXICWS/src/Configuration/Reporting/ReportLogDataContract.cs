/*
 * Holds one report log record (a configuration reference, creation and last-modified timestamps,
 * custom attributes and notes) and converts it to and from a JSON dictionary. Each property pairs
 * a backing field with a HasValue flag that its setter raises, so an assigned null is told apart
 * from a property never touched. Reading goes from CreateFromJson to ConvertFromJson, which picks
 * a registered subtype factory by the JSON type name or else the protected dictionary constructor.
 * Writing goes through AddMembers, which hands each value and its flag to the builder.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Reporting {
    public class ReportLogDataContract : PELMEDEX.WebServices.Core.DataContractBase, IStandardProperties {
        /// <summary>
        /// The same key constants are used for reading in the constructor and writing in
        /// AddMembers, so changing one changes both directions together.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;
        private global::System.Nullable<global::System.DateTime> _CreatedDate;
        private bool _CreatedDateHasValue;
        private global::System.Collections.Generic.List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;
        private global::System.Nullable<global::System.DateTime> _LastModifiedDate;
        private bool _LastModifiedDateHasValue;
        private string _Notes;
        private bool _NotesHasValue;

        public ReportLogDataContract() {
        }

        /// <summary>
        /// Runs the base constructor first, then passes each key with a lambda that assigns through
        /// the public property, so every value applied also raises that property's HasValue flag; a
        /// property whose setter is never invoked keeps its flag false.
        /// </summary>
        protected ReportLogDataContract(global::System.Collections.Generic.IDictionary<string, object> json) : base(json) {
            // The nested object is built by ConfigurationIdDataContract.ConvertFromJson, so
            // subtypes registered on that class are honoured here.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => JsonConverters.ToObject<ConfigurationIdDataContract>(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.ExplicitCreate, "ReportLogDataContract");
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.ExplicitCreate, "ReportLogDataContract");
            // Two levels of conversion: the outer converter builds the list and the inner lambda
            // turns each element into a CustomAttributeDataContract through that class's
            // ConvertFromJson.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o => JsonConverters.ToList<CustomAttributeDataContract>(o, o0 => JsonConverters.ToObject<CustomAttributeDataContract>(o0, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.ExplicitCreate, "ReportLogDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.ExplicitCreate, "ReportLogDataContract");
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.ExplicitCreate, "ReportLogDataContract");
        }

        public ConfigurationIdDataContract ConfigurationId {
            get { return _ConfigurationId; }
            set {
                // Assigning null still marks the property as set, and no code in this class clears
                // the flag again; the other four setters follow the same rule.
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }

        public bool ConfigurationIdHasValue {
            get { return _ConfigurationIdHasValue; }
        }

        public global::System.Nullable<global::System.DateTime> CreatedDate {
            get { return _CreatedDate; }
            set {
                _CreatedDate = value;
                _CreatedDateHasValue = true;
            }
        }

        public bool CreatedDateHasValue {
            get { return _CreatedDateHasValue; }
        }

        public global::System.Collections.Generic.List<CustomAttributeDataContract> CustomAttributes {
            get { return _CustomAttributes; }
            set {
                _CustomAttributes = value;
                _CustomAttributesHasValue = true;
            }
        }

        public bool CustomAttributesHasValue {
            get { return _CustomAttributesHasValue; }
        }

        public global::System.Nullable<global::System.DateTime> LastModifiedDate {
            get { return _LastModifiedDate; }
            set {
                _LastModifiedDate = value;
                _LastModifiedDateHasValue = true;
            }
        }

        public bool LastModifiedDateHasValue {
            get { return _LastModifiedDateHasValue; }
        }

        public string Notes {
            get { return _Notes; }
            set {
                _Notes = value;
                _NotesHasValue = true;
            }
        }

        public bool NotesHasValue {
            get { return _NotesHasValue; }
        }

        /// <summary>
        /// The base class adds its members first, then the five properties follow in a fixed order,
        /// each with its HasValue flag, so the builder learns whether a property was assigned and
        /// not only whether it is null.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.ExplicitCreate, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.ExplicitCreate, JsonBuilder.SerializeDateTime);
            // The list is serialized element by element with SerializeDataContract.
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.ExplicitCreate, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.ExplicitCreate, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.ExplicitCreate, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// ParseObject throws ArgumentException if the parsed result is not a JSON object, for
        /// example when the text is an array.
        /// </summary>
        public static ReportLogDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static ReportLogDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            // A null type name, or one with no registered factory, falls back to constructing a
            // plain ReportLogDataContract.
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ReportLogDataContract> factory;
            return typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory) ? factory(json) : new ReportLogDataContract(json);
        }

        /// <summary>
        /// Static, so one registration affects every later parse of this class, including items
        /// parsed through ConvertFromJson by other types; keys compare with the default
        /// case-sensitive string comparison.
        /// </summary>
        private static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ReportLogDataContract>> _SubtypeFactories = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ReportLogDataContract>>();

        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, ReportLogDataContract> factory)
        {
            // The indexer overwrites an existing entry, so registering the same name twice keeps
            // the last factory; a null name makes the Dictionary throw ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// An unassigned property prints as &lt;not set&gt;, an assigned null prints as empty
        /// quotes, and the list prints as its type name, not its elements, because List does not
        /// override ToString.
        /// </summary>
        public override string ToString() {
            return string.Format(
                "[ReportLogDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}']",
                _ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId) : "<not set>",
                _CreatedDateHasValue ? global::System.Convert.ToString(_CreatedDate) : "<not set>",
                _CustomAttributesHasValue ? global::System.Convert.ToString(_CustomAttributes) : "<not set>",
                _LastModifiedDateHasValue ? global::System.Convert.ToString(_LastModifiedDate) : "<not set>",
                _NotesHasValue ? global::System.Convert.ToString(_Notes) : "<not set>");
        }
    }
}
