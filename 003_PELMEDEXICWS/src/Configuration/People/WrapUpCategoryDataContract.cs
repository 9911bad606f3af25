using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Class WrapUpCategoryDataContract.
    /// </summary>
    public class WrapUpCategoryDataContract : PELMEDEX.WebServices.Core.DataContractBase, IStandardProperties
    {
        /// <summary>
        /// This constant is the JSON key used both when reading in the protected constructor and
        /// when writing in AddMembers. Renaming it changes both sides together, but it no longer
        /// matches payloads that use the old key. The same holds for every other property-name
        /// constant below.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private ConfigurationIdDataContract _ConfigurationId;
        /// <summary>
        /// Every property follows the same pattern: a JSON key constant, a backing field and a
        /// HasValue flag that starts false. Only a setter call turns the flag on.
        /// </summary>
        private bool _ConfigurationIdHasValue = false;
        /// <summary>
        /// Gets a value indicating whether property has value.
        /// </summary>
        /// <value><c>true</c> if configuration identifier has value; otherwise, <c>false</c>.</value>
        public bool ConfigurationIdHasValue
        {
            get
            {
                return this._ConfigurationIdHasValue;
            }
        }
        /// <summary>
        /// Gets or sets the configuration identifier.
        /// </summary>
        /// <value>The configuration identifier.</value>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract ConfigurationId
        {
            get
            {
                return this._ConfigurationId;
            }
            set
            {
                this._ConfigurationId = value;
                // Each setter raises its HasValue flag even when the value assigned is null. This
                // is how "explicitly cleared" is told apart from "never touched". The flag is
                // never lowered again, so once a property is assigned it stays part of the
                // serialized output.
                this._ConfigurationIdHasValue = true;
            }
        }

        private const string _CreatedDatePropertyName = "createdDate";
        private DateTime? _CreatedDate;
        private bool _CreatedDateHasValue = false;
        /// <summary>
        /// Gets a value indicating whether property has value.
        /// </summary>
        /// <value><c>true</c> if created date has value; otherwise, <c>false</c>.</value>
        public bool CreatedDateHasValue
        {
            get
            {
                return this._CreatedDateHasValue;
            }
        }
        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>The created date.</value>
        public global::System.DateTime? CreatedDate
        {
            get
            {
                return this._CreatedDate;
            }
            set
            {
                this._CreatedDate = value;
                // Nullable dates keep two separate states: a null value with the flag on means
                // "set to no date", while the flag off means "not set at all".
                this._CreatedDateHasValue = true;
            }
        }

        private const string _CustomAttributesPropertyName = "customAttributes";
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue = false;
        /// <summary>
        /// Gets a value indicating whether property has value.
        /// </summary>
        /// <value><c>true</c> if custom attributes has value; otherwise, <c>false</c>.</value>
        public bool CustomAttributesHasValue
        {
            get
            {
                return this._CustomAttributesHasValue;
            }
        }
        /// <summary>
        /// Gets or sets the custom attributes.
        /// </summary>
        /// <value>The custom attributes.</value>
        public List<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract> CustomAttributes
        {
            get
            {
                return this._CustomAttributes;
            }
            set
            {
                this._CustomAttributes = value;
                // The list is stored by reference. Items added to or removed from it later change
                // what gets serialized, without touching the HasValue flag again.
                this._CustomAttributesHasValue = true;
            }
        }

        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private DateTime? _LastModifiedDate;
        private bool _LastModifiedDateHasValue = false;
        /// <summary>
        /// Gets a value indicating whether property has value.
        /// </summary>
        /// <value><c>true</c> if last modified date has value; otherwise, <c>false</c>.</value>
        public bool LastModifiedDateHasValue
        {
            get
            {
                return this._LastModifiedDateHasValue;
            }
        }
        /// <summary>
        /// Gets or sets the last modified date.
        /// </summary>
        /// <value>The last modified date.</value>
        public global::System.DateTime? LastModifiedDate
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

        private const string _NotesPropertyName = "notes";
        private string _Notes;
        private bool _NotesHasValue = false;
        /// <summary>
        /// Gets a value indicating whether property has value.
        /// </summary>
        /// <value><c>true</c> if notes has value; otherwise, <c>false</c>.</value>
        public bool NotesHasValue
        {
            get
            {
                return this._NotesHasValue;
            }
        }
        /// <summary>
        /// Gets or sets the notes.
        /// </summary>
        /// <value>The notes.</value>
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

        private const string _AccessControlGroupAssignmentPropertyName = "accessControlGroupAssignment";
        private ConfigurationIdDataContract _AccessControlGroupAssignment;
        private bool _AccessControlGroupAssignmentHasValue = false;
        /// <summary>
        /// Gets a value indicating whether property has value.
        /// </summary>
        /// <value><c>true</c> if access control group assignment has value; otherwise, <c>false</c>.</value>
        public bool AccessControlGroupAssignmentHasValue
        {
            get
            {
                return this._AccessControlGroupAssignmentHasValue;
            }
        }
        /// <summary>
        /// Gets or sets the access control group assignment.
        /// </summary>
        /// <value>The access control group assignment.</value>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract AccessControlGroupAssignment
        {
            get
            {
                return this._AccessControlGroupAssignment;
            }
            set
            {
                this._AccessControlGroupAssignment = value;
                this._AccessControlGroupAssignmentHasValue = true;
            }
        }

        private const string _IsActualContactPropertyName = "isActualContact";
        private bool? _IsActualContact;
        private bool _IsActualContactHasValue = false;
        /// <summary>
        /// Gets a value indicating whether property has value.
        /// </summary>
        /// <value><c>true</c> if is actual contact has value; otherwise, <c>false</c>.</value>
        public bool IsActualContactHasValue
        {
            get
            {
                return this._IsActualContactHasValue;
            }
        }
        /// <summary>
        /// Gets or sets the is actual contact.
        /// </summary>
        /// <value>The is actual contact.</value>
        public bool? IsActualContact
        {
            get
            {
                return this._IsActualContact;
            }
            set
            {
                this._IsActualContact = value;
                // The three-state bool is kept apart from the HasValue flag, so false, null and
                // not-set are three distinct outcomes for serialization.
                this._IsActualContactHasValue = true;
            }
        }

        private const string _IsPermanentPropertyName = "isPermanent";
        private bool? _IsPermanent;
        private bool _IsPermanentHasValue = false;
        /// <summary>
        /// Gets a value indicating whether property has value.
        /// </summary>
        /// <value><c>true</c> if is permanent has value; otherwise, <c>false</c>.</value>
        public bool IsPermanentHasValue
        {
            get
            {
                return this._IsPermanentHasValue;
            }
        }
        /// <summary>
        /// Gets or sets the is permanent.
        /// </summary>
        /// <value>The is permanent.</value>
        public bool? IsPermanent
        {
            get
            {
                return this._IsPermanent;
            }
            set
            {
                this._IsPermanent = value;
                this._IsPermanentHasValue = true;
            }
        }

        private const string _IsSuccessfulInteractionPropertyName = "isSuccessfulInteraction";
        private bool? _IsSuccessfulInteraction;
        private bool _IsSuccessfulInteractionHasValue = false;
        /// <summary>
        /// Gets a value indicating whether property has value.
        /// </summary>
        /// <value><c>true</c> if is successful interaction has value; otherwise, <c>false</c>.</value>
        public bool IsSuccessfulInteractionHasValue
        {
            get
            {
                return this._IsSuccessfulInteractionHasValue;
            }
        }
        /// <summary>
        /// Gets or sets the is successful interaction.
        /// </summary>
        /// <value>The is successful interaction.</value>
        public bool? IsSuccessfulInteraction
        {
            get
            {
                return this._IsSuccessfulInteraction;
            }
            set
            {
                this._IsSuccessfulInteraction = value;
                this._IsSuccessfulInteractionHasValue = true;
            }
        }

        private const string _LabelPropertyName = "label";
        private MultiLanguageStringDataContract _Label;
        private bool _LabelHasValue = false;
        /// <summary>
        /// Gets a value indicating whether property has value.
        /// </summary>
        /// <value><c>true</c> if label has value; otherwise, <c>false</c>.</value>
        public bool LabelHasValue
        {
            get
            {
                return this._LabelHasValue;
            }
        }
        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        /// <value>The label.</value>
        public PELMEDEX.ICWS.Configuration.MultiLanguageStringDataContract Label
        {
            get
            {
                return this._Label;
            }
            set
            {
                this._Label = value;
                this._LabelHasValue = true;
            }
        }

        private const string _PhoneNumberStatusPropertyName = "phoneNumberStatus";
        private string _PhoneNumberStatus;
        private bool _PhoneNumberStatusHasValue = false;
        /// <summary>
        /// Gets a value indicating whether property has value.
        /// </summary>
        /// <value><c>true</c> if phone number status has value; otherwise, <c>false</c>.</value>
        public bool PhoneNumberStatusHasValue
        {
            get
            {
                return this._PhoneNumberStatusHasValue;
            }
        }
        /// <summary>
        /// Gets or sets the phone number status.
        /// </summary>
        /// <value>The phone number status.</value>
        public string PhoneNumberStatus
        {
            get
            {
                return this._PhoneNumberStatus;
            }
            set
            {
                this._PhoneNumberStatus = value;
                this._PhoneNumberStatusHasValue = true;
            }
        }

        private const string _RecordStatusPropertyName = "recordStatus";
        private string _RecordStatus;
        private bool _RecordStatusHasValue = false;
        /// <summary>
        /// Gets a value indicating whether property has value.
        /// </summary>
        /// <value><c>true</c> if record status has value; otherwise, <c>false</c>.</value>
        public bool RecordStatusHasValue
        {
            get
            {
                return this._RecordStatusHasValue;
            }
        }
        /// <summary>
        /// Gets or sets the record status.
        /// </summary>
        /// <value>The record status.</value>
        public string RecordStatus
        {
            get
            {
                return this._RecordStatus;
            }
            set
            {
                this._RecordStatus = value;
                this._RecordStatusHasValue = true;
            }
        }

        private const string _ShouldIncrementAttemptsPropertyName = "shouldIncrementAttempts";
        private bool? _ShouldIncrementAttempts;
        private bool _ShouldIncrementAttemptsHasValue = false;
        /// <summary>
        /// Gets a value indicating whether property has value.
        /// </summary>
        /// <value><c>true</c> if should increment attempts has value; otherwise, <c>false</c>.</value>
        public bool ShouldIncrementAttemptsHasValue
        {
            get
            {
                return this._ShouldIncrementAttemptsHasValue;
            }
        }
        /// <summary>
        /// Gets or sets the should increment attempts.
        /// </summary>
        /// <value>The should increment attempts.</value>
        public bool? ShouldIncrementAttempts
        {
            get
            {
                return this._ShouldIncrementAttempts;
            }
            set
            {
                this._ShouldIncrementAttempts = value;
                this._ShouldIncrementAttemptsHasValue = true;
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="WrapUpCategoryDataContract" /> class.
        /// </summary>
        public WrapUpCategoryDataContract()
        {
        }

        #region JSON Serialization / Deserialization
        /// <summary>
        /// Initializes a new instance of the <see cref="WrapUpCategoryDataContract" /> class.
        /// </summary>
        /// <param name="json">The json.</param>
        protected WrapUpCategoryDataContract(IDictionary<string, object> json) : base(json)
        {
            // Values are assigned through the public setters, not the backing fields. Any value
            // this constructor assigns therefore also raises its HasValue flag, so a parsed object
            // re-serializes with the same set of fields it received.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => JsonConverters.ToObject<ConfigurationIdDataContract>(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Default, "WrapUpCategoryDataContract");
            json.SetValue(_CreatedDatePropertyName, v => CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Default, "WrapUpCategoryDataContract");
            // Each list element is converted through CustomAttributeDataContract.ConvertFromJson,
            // so registered subtypes of custom attributes are honoured inside the list too.
            json.SetValue(_CustomAttributesPropertyName, v => CustomAttributes = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject<CustomAttributeDataContract>(o1, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "WrapUpCategoryDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Default, "WrapUpCategoryDataContract");
            json.SetValue(_NotesPropertyName, v => Notes = v, JsonConverters.ToString, JsonBuilderOptions.Default, "WrapUpCategoryDataContract");
            // The access group uses the same ConfigurationId contract as the category's own
            // identifier. Both go through that contract's ConvertFromJson.
            json.SetValue(_AccessControlGroupAssignmentPropertyName, v => AccessControlGroupAssignment = v, o => JsonConverters.ToObject<ConfigurationIdDataContract>(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Default, "WrapUpCategoryDataContract");
            json.SetValue(_IsActualContactPropertyName, v => IsActualContact = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Default, "WrapUpCategoryDataContract");
            json.SetValue(_IsPermanentPropertyName, v => IsPermanent = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Default, "WrapUpCategoryDataContract");
            json.SetValue(_IsSuccessfulInteractionPropertyName, v => IsSuccessfulInteraction = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Default, "WrapUpCategoryDataContract");
            json.SetValue(_LabelPropertyName, v => Label = v, o => JsonConverters.ToObject<MultiLanguageStringDataContract>(o, MultiLanguageStringDataContract.ConvertFromJson), JsonBuilderOptions.Default, "WrapUpCategoryDataContract");
            json.SetValue(_PhoneNumberStatusPropertyName, v => PhoneNumberStatus = v, JsonConverters.ToString, JsonBuilderOptions.Default, "WrapUpCategoryDataContract");
            json.SetValue(_RecordStatusPropertyName, v => RecordStatus = v, JsonConverters.ToString, JsonBuilderOptions.Default, "WrapUpCategoryDataContract");
            json.SetValue(_ShouldIncrementAttemptsPropertyName, v => ShouldIncrementAttempts = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Default, "WrapUpCategoryDataContract");
        }

        /// <summary>
        /// Adds the members.
        /// </summary>
        /// <param name="builder">The builder.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // The base members are written first, so its fields come before this class's fields in
            // the output.
            base.AddMembers(builder);
            // The HasValue flag is passed alongside each value so the builder can leave out fields
            // that were never assigned. This is what lets an update send only the fields that were
            // set.
            builder.AddMember<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, this._ConfigurationId, this._ConfigurationIdHasValue, JsonBuilderOptions.Default, v => JsonBuilder.SerializeDataContract(v));
            builder.AddMember<DateTime?>(_CreatedDatePropertyName, this._CreatedDate, this._CreatedDateHasValue, JsonBuilderOptions.Default, v => JsonBuilder.SerializeDateTime(v));
            // The list is handed over as a whole and each element goes through
            // SerializeDataContract, mirroring how the constructor reads the list back.
            builder.AddMember<List<CustomAttributeDataContract>>(_CustomAttributesPropertyName, this._CustomAttributes, this._CustomAttributesHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, v => JsonBuilder.SerializeDataContract(v)));
            builder.AddMember<DateTime?>(_LastModifiedDatePropertyName, this._LastModifiedDate, this._LastModifiedDateHasValue, JsonBuilderOptions.Default, v => JsonBuilder.SerializeDateTime(v));
            builder.AddMember<string>(_NotesPropertyName, this._Notes, this._NotesHasValue, JsonBuilderOptions.Default, v => JsonBuilder.SerializeString(v));
            builder.AddMember<ConfigurationIdDataContract>(_AccessControlGroupAssignmentPropertyName, this._AccessControlGroupAssignment, this._AccessControlGroupAssignmentHasValue, JsonBuilderOptions.Default, v => JsonBuilder.SerializeDataContract(v));
            builder.AddMember<bool?>(_IsActualContactPropertyName, this._IsActualContact, this._IsActualContactHasValue, JsonBuilderOptions.Default, v => JsonBuilder.SerializeBoolean(v));
            builder.AddMember<bool?>(_IsPermanentPropertyName, this._IsPermanent, this._IsPermanentHasValue, JsonBuilderOptions.Default, v => JsonBuilder.SerializeBoolean(v));
            builder.AddMember<bool?>(_IsSuccessfulInteractionPropertyName, this._IsSuccessfulInteraction, this._IsSuccessfulInteractionHasValue, JsonBuilderOptions.Default, v => JsonBuilder.SerializeBoolean(v));
            builder.AddMember<MultiLanguageStringDataContract>(_LabelPropertyName, this._Label, this._LabelHasValue, JsonBuilderOptions.Default, v => JsonBuilder.SerializeDataContract(v));
            builder.AddMember<string>(_PhoneNumberStatusPropertyName, this._PhoneNumberStatus, this._PhoneNumberStatusHasValue, JsonBuilderOptions.Default, v => JsonBuilder.SerializeString(v));
            builder.AddMember<string>(_RecordStatusPropertyName, this._RecordStatus, this._RecordStatusHasValue, JsonBuilderOptions.Default, v => JsonBuilder.SerializeString(v));
            builder.AddMember<bool?>(_ShouldIncrementAttemptsPropertyName, this._ShouldIncrementAttempts, this._ShouldIncrementAttemptsHasValue, JsonBuilderOptions.Default, v => JsonBuilder.SerializeBoolean(v));
        }

        /// <summary>
        /// Maps a JSON type name to the constructor of a subtype of this class. It is filled only
        /// through RegisterSubtype and read only in ConvertFromJson.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, WrapUpCategoryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, WrapUpCategoryDataContract>>();

        /// <summary>
        /// Converts the string to object.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>WrapUpCategoryDataContract.</returns>
        public static WrapUpCategoryDataContract CreateFromJson(string json)
        {
            // The string is parsed into a dictionary first, then dispatched through
            // ConvertFromJson. Subtype selection therefore applies to string input as well.
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the json to object.
        /// </summary>
        /// <param name="json">The json.</param>
        /// <returns>WrapUpCategoryDataContract.</returns>
        public static WrapUpCategoryDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // The type name is read from the JSON itself, so which class gets built depends on the
            // payload and on what has been registered before this call.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, WrapUpCategoryDataContract> subtypeFactory;
            // A type name is used only when a factory was registered for it. A missing name, or
            // one with no registered factory, falls through to this class, so unknown subtypes
            // still load as a plain wrap-up category rather than failing.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory)) {
                // The factory receives the same dictionary, so a subtype is expected to pass it on
                // to its own protected JSON constructor, which chains back to this one.
                return subtypeFactory(json);
            }
            // The protected JSON constructor is reached only through here or through a subtype's
            // constructor chain.
            return new WrapUpCategoryDataContract(json);
        }

        /// <summary>
        /// Registers the subtype.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WrapUpCategoryDataContract> factory)
        {
            // Indexer assignment means a second registration for the same type name silently
            // replaces the first, with no duplicate error. A null type name throws from the
            // dictionary. The registry is static, so a registration affects every later
            // ConvertFromJson call in the process.
            _SubtypeFactories[typeName] = factory;
        }
        #endregion //JSON Serialization / Deserialization

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents this instance.</returns>
        public override string ToString()
        {
            // A field that was never assigned prints as <not set>. One assigned null prints as an
            // empty value, because Convert.ToString turns null into an empty or null string. Lists
            // print their type name rather than their elements, since List does not override
            // ToString.
            return string.Format("[WrapUpCategoryDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AccessControlGroupAssignment='{5}', IsActualContact='{6}', IsPermanent='{7}', IsSuccessfulInteraction='{8}', Label='{9}', PhoneNumberStatus='{10}', RecordStatus='{11}', ShouldIncrementAttempts='{12}']", _ConfigurationIdHasValue ? global::System.Convert.ToString(_ConfigurationId) : "<not set>", _CreatedDateHasValue ? global::System.Convert.ToString(_CreatedDate) : "<not set>", _CustomAttributesHasValue ? global::System.Convert.ToString(_CustomAttributes) : "<not set>", _LastModifiedDateHasValue ? global::System.Convert.ToString(_LastModifiedDate) : "<not set>", _NotesHasValue ? global::System.Convert.ToString(_Notes) : "<not set>", _AccessControlGroupAssignmentHasValue ? global::System.Convert.ToString(_AccessControlGroupAssignment) : "<not set>", _IsActualContactHasValue ? global::System.Convert.ToString(_IsActualContact) : "<not set>", _IsPermanentHasValue ? global::System.Convert.ToString(_IsPermanent) : "<not set>", _IsSuccessfulInteractionHasValue ? global::System.Convert.ToString(_IsSuccessfulInteraction) : "<not set>", _LabelHasValue ? global::System.Convert.ToString(_Label) : "<not set>", _PhoneNumberStatusHasValue ? global::System.Convert.ToString(_PhoneNumberStatus) : "<not set>", _RecordStatusHasValue ? global::System.Convert.ToString(_RecordStatus) : "<not set>", _ShouldIncrementAttemptsHasValue ? global::System.Convert.ToString(_ShouldIncrementAttempts) : "<not set>");
        }
    }
}
