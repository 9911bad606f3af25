/*
 * Models a peer site as a JSON data contract that carries a configuration id, creation and
 * last-modified dates, custom attributes and notes. The protected constructor reads each member
 * out of a parsed JSON dictionary through the property setters. AddMembers writes the members back
 * under the same key constants, so the reading and writing code must stay in step. Each property
 * keeps a flag recording whether it was ever assigned, which lets serialization and ToString tell
 * a member that was never set from one set to null. ConvertFromJson, also reached through
 * CreateFromJson, uses a factory registered for the JSON's type name if there is one, and
 * otherwise builds this class.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Collective
{
    /// <summary>
    /// WDS.Collective.PeerSite.
    /// </summary>
    public class PeerSiteDataContract : DataContractBase, IStandardProperties
    {
        // Members
        private const string _ConfigurationIdPropertyName = "configurationId";
        /// <summary>
        /// Each value field is paired with a HasValue flag. Only the property setter raises the
        /// flag, and nothing in the class lowers it again.
        /// </summary>
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;
        /// <summary>
        /// These key constants are used both when reading and when writing JSON. Renaming one
        /// changes the wire name in both directions at once.
        /// </summary>
        private const string _CreatedDatePropertyName = "createdDate";
        private DateTime? _CreatedDate;
        private bool _CreatedDateHasValue;
        private const string _CustomAttributesPropertyName = "customAttributes";
        /// <summary>
        /// Null until it is assigned. Nothing creates an empty list by default.
        /// </summary>
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue;
        private const string _NotesPropertyName = "notes";
        private string _Notes;
        private bool _NotesHasValue;

        // Constructors
        /// <summary>
        /// Constructs a new PeerSiteDataContract.
        /// </summary>
        public PeerSiteDataContract()
        {
        }

        /// <summary>
        /// Constructs a new PeerSiteDataContract.
        /// </summary>
        protected PeerSiteDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The base constructor has already run on the same dictionary. Each setter lambda
            // assigns through the public property, so any value that SetValue delivers also marks
            // that member as present.
            json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => JsonConverters.ToObject(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.IncludeDefaultValues, "PeerSiteDataContract");
            json.SetValue<DateTime?>(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.IncludeDefaultValues, "PeerSiteDataContract");
            // Each list element is converted separately through
            // CustomAttributeDataContract.ConvertFromJson. A subtype registered on that class is
            // therefore honoured per element.
            json.SetValue<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, v => CustomAttributes = v, o => JsonConverters.ToList<CustomAttributeDataContract>(o, i => JsonConverters.ToObject(i, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeDefaultValues, "PeerSiteDataContract");
            json.SetValue<DateTime?>(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.IncludeDefaultValues, "PeerSiteDataContract");
            // Notes is read as plain text with JsonConverters.ToString. Every member here passes
            // IncludeDefaultValues, while the container class uses None.
            json.SetValue<string>(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.IncludeDefaultValues, "PeerSiteDataContract");
        }

        // Properties

        /// <summary>
        /// Gets or sets the PeerSite's ConfigurationIdDataContract.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get
            {
                return _ConfigurationId;
            }
            set
            {
                // Assigning null still counts as a value. Setting ConfigurationId = null raises
                // the flag, so the member stays distinct from one that was never touched.
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if the PeerSite has a ConfigurationId.
        /// </summary>
        public bool ConfigurationIdHasValue
        {
            // The flag is read-only from outside. Once it is true, no member of this class resets
            // it to false.
            get
            {
                return _ConfigurationIdHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the PeerSite's date created.
        /// </summary>
        public DateTime? CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                // A null date assigned here still sets CreatedDateHasValue to true.
                _CreatedDate = value;
                _CreatedDateHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if the PeerSite has a CreatedDate.
        /// </summary>
        public bool CreatedDateHasValue
        {
            get
            {
                return _CreatedDateHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the PeerSite's custom attributes.
        /// </summary>
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get
            {
                return _CustomAttributes;
            }
            set
            {
                // The list reference is stored as given. Later changes made through that reference
                // show up in this object.
                _CustomAttributes = value;
                _CustomAttributesHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if the PeerSite has CustomAttributes.
        /// </summary>
        public bool CustomAttributesHasValue
        {
            get
            {
                return _CustomAttributesHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the PeerSite's date last modified.
        /// </summary>
        public DateTime? LastModifiedDate
        {
            get
            {
                return _LastModifiedDate;
            }
            set
            {
                // A null date assigned here still sets LastModifiedDateHasValue to true.
                _LastModifiedDate = value;
                _LastModifiedDateHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if the PeerSite has a LastModifiedDate.
        /// </summary>
        public bool LastModifiedDateHasValue
        {
            get
            {
                return _LastModifiedDateHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the PeerSite's notes.
        /// </summary>
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                // A null or empty string counts as set, just like any other value.
                _Notes = value;
                _NotesHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if the PeerSite has Notes.
        /// </summary>
        public bool NotesHasValue
        {
            get
            {
                return _NotesHasValue;
            }
        }

        /// <summary>
        /// Adds the members of PeerSiteDataContract to the dictionary.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base class adds its members first, then this class adds its own keys in
            // declaration order.
            base.AddMembers(builder);
            // The HasValue flag is passed next to the field so the builder has it for each member.
            // The field alone cannot show whether a null was set on purpose.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.IncludeDefaultValues, b => JsonBuilder.SerializeDataContract(b));
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.IncludeDefaultValues, d => JsonBuilder.SerializeDateTime(d));
            // Each attribute in the list is serialized as a nested data contract.
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.IncludeDefaultValues, l => JsonBuilder.SerializeList(l, i => JsonBuilder.SerializeDataContract(i)));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.IncludeDefaultValues, d => JsonBuilder.SerializeDateTime(d));
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.IncludeDefaultValues, s => JsonBuilder.SerializeString(s));
        }

        /// <summary>
        /// Parses a PeerSiteDataContract from a JSON string.
        /// </summary>
        public static PeerSiteDataContract CreateFromJson(string json)
        {
            // Parses the text into a dictionary and then dispatches through ConvertFromJson, so
            // registered subtypes apply to string input too.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Builds a PeerSiteDataContract from a dictionary.
        /// </summary>
        public static new PeerSiteDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Reads the type name carried in the JSON, if any.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PeerSiteDataContract> typedFactory;
            // Falls back to the base class when the JSON has no type name or its name was never
            // registered. For example, if "X" was registered, JSON tagged "X" goes to that
            // factory, while JSON tagged "Y" becomes a plain PeerSiteDataContract.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out typedFactory))
            {
                return typedFactory(json);
            }
            return new PeerSiteDataContract(json);
        }

        /// <summary>
        /// A static registry shared by every caller in the process. A subtype has to be registered
        /// before JSON that names it is converted, or it is silently built as the base type.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, PeerSiteDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PeerSiteDataContract>>();

        /// <summary>
        /// Registers a type name for a derived type.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PeerSiteDataContract> factory)
        {
            // The indexer overwrites any earlier factory registered under the same name. A null
            // typeName makes Dictionary throw ArgumentNullException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            // Unset members print as "<not set>". A member set to null prints as an empty string.
            // The list prints through Convert.ToString, which shows the list's type name rather
            // than its elements.
            return String.Format("[PeerSiteDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? Convert.ToString(_Notes) : "<not set>");
        }
    }
}
