using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Data contract for one wrap-up code. Every field is nullable and paired with a HasValue flag,
    /// so "never set" and "set to null" stay distinct when the object is read from or written back
    /// to JSON.
    /// </summary>
    public class
        WrapUpCodeDataContract : DataContractBase, IStandardProperties
    {
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private const string _AccessControlGroupAssignmentPropertyName = "accessControlGroupAssignment";
        private const string _CategoryPropertyName = "category";
        private const string _DigitsPropertyName = "digits";
        private const string _IsPermanentPropertyName = "isPermanent";
        private const string _IsRightPartyContactPropertyName = "isRightPartyContact";
        private const string _LabelPropertyName = "label";

        private ConfigurationIdDataContract _ConfigurationId;
        private DateTime? _CreatedDate;
        private List<CustomAttributeDataContract> _CustomAttributes;
        private DateTime? _LastModifiedDate;
        private string _Notes;
        private ConfigurationIdDataContract _AccessControlGroupAssignment;
        private ConfigurationIdDataContract _Category;
        private string _Digits;
        private bool? _IsPermanent;
        private bool? _IsRightPartyContact;
        private MultiLanguageStringDataContract _Label;

        /// <summary>
        /// A new instance starts with every HasValue flag false, so it serializes no members until
        /// properties are assigned.
        /// </summary>
        public WrapUpCodeDataContract()
        {
        }

        /// <summary>
        /// Protected so that outside code goes through ConvertFromJson, which picks a registered
        /// subtype before this constructor runs.
        /// </summary>
        protected WrapUpCodeDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each field is optional, so a member absent from the JSON leaves its setter uncalled
            // and its HasValue flag false. That keeps an absent member from being written back out
            // later.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => o.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WrapUpCodeDataContract");
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Optional, "WrapUpCodeDataContract");
            // Each list element goes through the element type's own ConvertFromJson, so registered
            // subtypes of the custom attribute contract are honoured inside the list too.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o => o.ToList(o1 => o1.ToObject(CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "WrapUpCodeDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Optional, "WrapUpCodeDataContract");
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "WrapUpCodeDataContract");
            json.SetValue(_AccessControlGroupAssignmentPropertyName, v => AccessControlGroupAssignment = v, o => o.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WrapUpCodeDataContract");
            json.SetValue(_CategoryPropertyName, v => Category = v, o => o.ToObject(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WrapUpCodeDataContract");
            json.SetValue(_DigitsPropertyName, v => Digits = v, JsonConverters.ToString, JsonBuilderOptions.Optional, "WrapUpCodeDataContract");
            json.SetValue(_IsPermanentPropertyName, v => IsPermanent = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WrapUpCodeDataContract");
            json.SetValue(_IsRightPartyContactPropertyName, v => IsRightPartyContact = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WrapUpCodeDataContract");
            json.SetValue(_LabelPropertyName, v => Label = v, o => o.ToObject(MultiLanguageStringDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WrapUpCodeDataContract");
        }

        /// <summary>
        /// Gets or sets the unique ID of the object. Either ID or name is required when sending instance parameters for some operations. ID and name are interchangeable in dictionary parameters. If both values are present, ID takes precedence.
        /// </summary>
        /// <remarks>Gets or sets the unique ID of the object. Either ID or name is required when sending instance
        /// parameters for some operations. ID and name are interchangeable in dictionary parameters. If both values
        /// are present, ID takes precedence.
        /// </remarks>
        public ConfigurationIdDataContract ConfigurationId
        {
            get
            {
                return _ConfigurationId;
            }
            set
            {
                // Any assignment, including null, marks the field as set. Setting null therefore
                // sends an explicit null rather than leaving the member out.
                _ConfigurationId = value;
                ConfigurationIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ConfigurationId value has a value. This value is not returned to the server and is for informational purposes only.
        /// </summary>
        /// <remarks>Gets a value indicating whether the ConfigurationId value has a value. This value is not returned to the server and is for
        /// informational purposes only.
        /// </remarks>
        public bool ConfigurationIdHasValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the creation date of the object. This value is returned in ISO 8601 format.
        /// </summary>
        /// <remarks>Gets or sets the creation date of the object. This value is returned in ISO 8601 format.
        /// </remarks>
        public DateTime? CreatedDate
        {
            get
            {
                return _CreatedDate;
            }
            set
            {
                _CreatedDate = value;
                CreatedDateHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the CreatedDate value has a value. This value is not returned to the server and is for informational purposes only.
        /// </summary>
        /// <remarks>Gets a value indicating whether the CreatedDate value has a value. This value is not returned
        /// to the server and is for informational purposes only.
        /// </remarks>
        public bool CreatedDateHasValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the user custom attributes for this item.
        /// </summary>
        /// <remarks>Gets or sets the user custom attributes for this item.
        /// </remarks>
        public List<CustomAttributeDataContract> CustomAttributes
        {
            get
            {
                return _CustomAttributes;
            }
            set
            {
                _CustomAttributes = value;
                CustomAttributesHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the CustomAttributes value has a value. This value is not returned to the server and is for informational purposes only.
        /// </summary>
        /// <remarks>Gets a value indicating whether the CustomAttributes value has a value. This value is not
        /// returned to the server and is for informational purposes only.
        /// </remarks>
        public bool CustomAttributesHasValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the last modification date of the object. This value is returned in ISO 8601 format.
        /// </summary>
        /// <remarks>Gets or sets the last modification date of the object. This value is returned in ISO 8601
        /// format.
        /// </remarks>
        public DateTime? LastModifiedDate
        {
            get
            {
                return _LastModifiedDate;
            }
            set
            {
                _LastModifiedDate = value;
                LastModifiedDateHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the LastModifiedDate value has a value. This value is not returned to the server and is for informational purposes only.
        /// </summary>
        /// <remarks>Gets a value indicating whether the LastModifiedDate value has a value. This value is not
        /// returned to the server and is for informational purposes only.
        /// </remarks>
        public bool LastModifiedDateHasValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the notes for the object.
        /// </summary>
        /// <remarks>Gets or sets the notes for the object.
        /// </remarks>
        public string Notes
        {
            get
            {
                return _Notes;
            }
            set
            {
                _Notes = value;
                NotesHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Notes value has a value. This value is not returned to the server and is for informational purposes only.
        /// </summary>
        /// <remarks>Gets a value indicating whether the Notes value has a value. This value is not returned to the
        /// server and is for informational purposes only.
        /// </remarks>
        public bool NotesHasValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the optional access control group of the wrap-up code.
        /// </summary>
        /// <remarks>Gets or sets the optional access control group of the wrap-up code.
        /// </remarks>
        public ConfigurationIdDataContract AccessControlGroupAssignment
        {
            get
            {
                return _AccessControlGroupAssignment;
            }
            set
            {
                _AccessControlGroupAssignment = value;
                AccessControlGroupAssignmentHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the AccessControlGroupAssignment value has a value. This value is not returned to the server and is for informational purposes only.
        /// </summary>
        /// <remarks>Gets a value indicating whether the AccessControlGroupAssignment value has a value. This
        /// value is not returned to the server and is for informational purposes only.
        /// </remarks>
        public bool AccessControlGroupAssignmentHasValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the category of the wrap-up code. The provided object need only include the ConfigurationId.
        /// </summary>
        /// <remarks>Gets or sets the category of the wrap-up code. The provided object need only include the
        /// ConfigurationId.
        /// </remarks>
        public ConfigurationIdDataContract Category
        {
            get
            {
                return _Category;
            }
            set
            {
                _Category = value;
                CategoryHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Category value has a value. This value is not returned to the server and is for informational purposes only.
        /// </summary>
        /// <remarks>Gets a value indicating whether the Category value has a value. This value is not returned to
        /// the server and is for informational purposes only.
        /// </remarks>
        public bool CategoryHasValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the digits that invoke this wrap-up code.
        /// </summary>
        /// <remarks>Gets or sets the digits that invoke this wrap-up code.
        /// </remarks>
        public string Digits
        {
            get
            {
                return _Digits;
            }
            set
            {
                _Digits = value;
                DigitsHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Digits value has a value. This value is not returned to the server and is for informational purposes only.
        /// </summary>
        /// <remarks>Gets a value indicating whether the Digits value has a value. This value is not returned to
        /// the server and is for informational purposes only.
        /// </remarks>
        public bool DigitsHasValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets if this wrap-up code can be used more than once within the same wrap-up. If this is false, additional interactions of the same wrap-up code are merged with the existing wrap-up.
        /// </summary>
        /// <remarks>Gets or sets if this wrap-up code can be used more than once within the same wrap-up. If this
        /// is false, additional interactions of the same wrap-up code are merged with the existing
        /// wrap-up.
        /// </remarks>
        public bool? IsPermanent
        {
            get
            {
                return _IsPermanent;
            }
            set
            {
                _IsPermanent = value;
                IsPermanentHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the IsPermanent value has a value. This value is not returned to the server and is for informational purposes only.
        /// </summary>
        /// <remarks>Gets a value indicating whether the IsPermanent value has a value. This value is not
        /// returned to the server and is for informational purposes only.
        /// </remarks>
        public bool IsPermanentHasValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets if this wrap-up code can only be used with a contact connected with the right party.
        /// </summary>
        /// <remarks>Gets or sets if this wrap-up code can only be used with a contact connected with the right
        /// party.
        /// </remarks>
        public bool? IsRightPartyContact
        {
            get
            {
                return _IsRightPartyContact;
            }
            set
            {
                _IsRightPartyContact = value;
                IsRightPartyContactHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the IsRightPartyContact value has a value. This value is not returned to the server and is for informational purposes only.
        /// </summary>
        /// <remarks>Gets a value indicating whether the IsRightPartyContact value has a value. This value is not
        /// returned to the server and is for informational purposes only.
        /// </remarks>
        public bool IsRightPartyContactHasValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the object label. Can be localized into multiple languages. Strings not included in any particular language should default to SourceString.
        /// </summary>
        /// <remarks>Gets or sets the object label. Can be localized into multiple languages. Strings not
        /// included in any particular language should default to the source string.
        /// </remarks>
        public MultiLanguageStringDataContract Label
        {
            get
            {
                return _Label;
            }
            set
            {
                _Label = value;
                LabelHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Label value has a value. This value is not returned to the server and is for informational purposes only.
        /// </summary>
        /// <remarks>Gets a value indicating whether the Label value has a value. This value is not returned to the
        /// server and is for informational purposes only.
        /// </remarks>
        public bool LabelHasValue
        {
            get;
            private set;
        }

        /// <summary>
        /// Override this method to add members to _builder.
        /// </summary>
        /// <param name="builder">The JSON builder to add members to.</param>
        /// <remarks>Override this method to add members to <paramref name="builder" />.
        /// </remarks>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first. Each member below is emitted only when its HasValue
            // flag is true, so fields the caller never touched are left out of the request.
            base.AddMembers(builder);
            builder.AddMember(_ConfigurationIdPropertyName, ConfigurationId, ConfigurationIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, CreatedDate, CreatedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
            // The list is serialized element by element through each item's own data contract
            // serialization. A list that was set to null is still emitted, because it counts as
            // set.
            builder.AddMember(_CustomAttributesPropertyName, CustomAttributes, CustomAttributesHasValue, JsonBuilderOptions.Optional, list =>
                                                                                                              JsonBuilder.SerializeList(
                                                                                                                  list,
                                                                                                                  JsonBuilder
                                                                                                                      .
                                                                                                                      SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, LastModifiedDate, LastModifiedDateHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, Notes, NotesHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_AccessControlGroupAssignmentPropertyName, AccessControlGroupAssignment, AccessControlGroupAssignmentHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CategoryPropertyName, Category, CategoryHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DigitsPropertyName, Digits, DigitsHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeString);
            builder.AddMember(_IsPermanentPropertyName, IsPermanent, IsPermanentHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsRightPartyContactPropertyName, IsRightPartyContact, IsRightPartyContactHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_LabelPropertyName, Label, LabelHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
        }

        /// <summary>
        /// Creates a new instance of this type from JSON.
        /// </summary>
        /// <param name="json"></param>
        public static WrapUpCodeDataContract CreateFromJson(string json)
        {
            // ParseObject throws ArgumentException if the text parses to something other than a
            // JSON object, for example an array.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a parsed JSON object into an instance of this type.
        /// </summary>
        /// <param name="json"></param>
        public static WrapUpCodeDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A type name only redirects construction when a factory has been registered under it;
            // an unknown or missing name falls back to this base type instead of failing.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WrapUpCodeDataContract> createInstance;
            if (typeName != null &&
                _SubtypeFactories.TryGetValue(typeName, out createInstance))
                return createInstance(json);

            return new WrapUpCodeDataContract(json);
        }

        /// <summary>
        /// Registers a factory method for creating specific subtypes from JSON.
        /// </summary>
        /// <param name="typeName"></param>
        /// <param name="factory"></param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WrapUpCodeDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory rather than
            // throwing, so the last registration wins.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Fields that were never set print as "&lt;not set&gt;". A field that was set to null
        /// prints as an empty value, so the two cases can be told apart in logs.
        /// </summary>
        public override string ToString()
        {
            return string.Format("[WrapUpCodeDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AccessControlGroupAssignment='{5}', Category='{6}', Digits='{7}', IsPermanent='{8}', IsRightPartyContact='{9}', Label='{10}']", ConfigurationIdHasValue ? Convert.ToString(ConfigurationId) : "<not set>", CreatedDateHasValue ? Convert.ToString(CreatedDate) : "<not set>", CustomAttributesHasValue ? Convert.ToString(CustomAttributes) : "<not set>", LastModifiedDateHasValue ? Convert.ToString(LastModifiedDate) : "<not set>", NotesHasValue ? Convert.ToString(Notes) : "<not set>", AccessControlGroupAssignmentHasValue ? Convert.ToString(AccessControlGroupAssignment) : "<not set>", CategoryHasValue ? Convert.ToString(Category) : "<not set>", DigitsHasValue ? Convert.ToString(Digits) : "<not set>", IsPermanentHasValue ? Convert.ToString(IsPermanent) : "<not set>", IsRightPartyContactHasValue ? Convert.ToString(IsRightPartyContact) : "<not set>", LabelHasValue ? Convert.ToString(Label) : "<not set>");
        }

        /// <summary>
        /// Registry shared by every caller in the process, keyed by the JSON type name. It is a
        /// plain Dictionary with no locking, so registrations should finish before parsing starts
        /// on other threads.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, WrapUpCodeDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, WrapUpCodeDataContract>>();
    }
}
