/*
 * Holds a client button's settings as optional fields and converts them to and from JSON
 * dictionaries. Each value has a companion flag that its setter raises, so a field never assigned
 * can be told apart from one assigned null. The flags decide what AddMembers passes on as set and
 * what ToString prints. Reading runs CreateFromJson, then ConvertFromJson, which builds a
 * registered subtype by the JSON type name or falls back to the protected constructor. That
 * constructor feeds each key through its public setter. The static factory table is shared by
 * every caller and is filled only through RegisterSubtype, so a subtype is chosen only if it was
 * registered before parsing.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Every value property is backed by a field and a bool flag. No code here clears a flag once
    /// it is set, so a property can move from not set to set but never back.
    /// </summary>
    public class ClientButtonDataContract : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// The fields below come in pairs of a value and its HasValue flag. The flag starts false,
        /// and only the matching property setter makes it true, even when that setter is given
        /// null.
        /// </summary>
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;
        private Nullable<DateTime> _CreatedDate;
        private bool _CreatedDateHasValue;
        private List<CustomAttributeDataContract> _CustomAttributes;
        private bool _CustomAttributesHasValue;
        private Nullable<DateTime> _LastModifiedDate;
        private bool _LastModifiedDateHasValue;
        private string _Notes;
        private bool _NotesHasValue;
        private ActionDataContract _Action;
        private bool _ActionHasValue;
        private AvailabilityDataContract _Availability;
        private bool _AvailabilityHasValue;
        private MultiLanguageStringDataContract _ButtonText;
        private bool _ButtonTextHasValue;
        /// <summary>
        /// Holds three values, null, true or false, and all three differ from never set, which the
        /// flag on the next line tracks.
        /// </summary>
        private Nullable<bool> _DeactivateAfterUse;
        private bool _DeactivateAfterUseHasValue;
        private MultiLanguageStringDataContract _Description;
        private bool _DescriptionHasValue;
        private Nullable<bool> _DisplayNotification;
        private bool _DisplayNotificationHasValue;
        private Nullable<bool> _Enabled;
        private bool _EnabledHasValue;
        /// <summary>
        /// Typed as Uri, and the constructor reads it with JsonConverters.ToUri. OpenUrl below is
        /// held as a string instead.
        /// </summary>
        private Uri _IconUri;
        private bool _IconUriHasValue;
        private List<InteractionTypeDataContract> _InteractionTypes;
        private bool _InteractionTypesHasValue;
        private string _LocalApplication;
        private bool _LocalApplicationHasValue;
        private List<LocationDataContract> _Locations;
        private bool _LocationsHasValue;
        /// <summary>
        /// Kept as a plain string. The constructor reads it with JsonConverters.ToString, so unlike
        /// IconUri it is not converted to a Uri.
        /// </summary>
        private string _OpenUrl;
        private bool _OpenUrlHasValue;
        /// <summary>
        /// These JSON keys are used by both the JSON constructor and AddMembers, so changing one
        /// changes the key that is read and the key that is written together.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _CreatedDatePropertyName = "createdDate";
        private const string _CustomAttributesPropertyName = "customAttributes";
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        private const string _NotesPropertyName = "notes";
        private const string _ActionPropertyName = "action";
        private const string _AvailabilityPropertyName = "availability";
        private const string _ButtonTextPropertyName = "buttonText";
        private const string _DeactivateAfterUsePropertyName = "deactivateAfterUse";
        private const string _DescriptionPropertyName = "description";
        private const string _DisplayNotificationPropertyName = "displayNotification";
        private const string _EnabledPropertyName = "enabled";
        private const string _IconUriPropertyName = "iconUri";
        private const string _InteractionTypesPropertyName = "interactionTypes";
        private const string _LocalApplicationPropertyName = "localApplication";
        private const string _LocationsPropertyName = "locations";
        private const string _OpenUrlPropertyName = "openUrl";
        /// <summary>
        /// Maps a JSON type name to a factory that builds a derived contract. It is static, so a
        /// single table serves the whole process. Entries are added only by RegisterSubtype and are
        /// never removed here.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ClientButtonDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ClientButtonDataContract>>();
        /// <summary>
        /// Builds an empty contract with every flag false. Until properties are assigned,
        /// AddMembers receives false for each of this class's members, and ToString reports each
        /// one as &lt;not set&gt;.
        /// </summary>
        public ClientButtonDataContract()
        {
        }
        /// <summary>
        /// Reads a parsed JSON object. It is protected, so derived contracts can chain to it from
        /// their factories, while outside code reaches it through ConvertFromJson. The base
        /// constructor runs first with the same dictionary.
        /// </summary>
        protected ClientButtonDataContract(IDictionary<string, object> json) :
            base(json)
        {
            // Each SetValue call receives the key, a setter lambda and a converter for the raw
            // value. The lambda goes through the public property, so whenever SetValue invokes it
            // the matching HasValue flag becomes true, just as it would if the value were assigned
            // in code.
            json.SetValue(_ConfigurationIdPropertyName, v => this.ConfigurationId = v, x => JsonConverters.ToObject(x, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            json.SetValue(_CreatedDatePropertyName, v => this.CreatedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            // The outer converter builds the list, and the inner one turns each element into a
            // CustomAttributeDataContract through that class's ConvertFromJson.
            json.SetValue(_CustomAttributesPropertyName, v => this.CustomAttributes = v, x => JsonConverters.ToList(x, y => JsonConverters.ToObject(y, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            json.SetValue(_LastModifiedDatePropertyName, v => this.LastModifiedDate = v, JsonConverters.ToNullableDateTime, JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            json.SetValue(_NotesPropertyName, v => this.Notes = v, JsonConverters.ToString, JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            // Action and Availability are read with JsonSerializedEnumConverters, and AddMembers
            // writes them back with JsonSerializedEnumConverters.Serialize, so both directions use
            // the same converter class.
            json.SetValue(_ActionPropertyName, v => this.Action = v, JsonSerializedEnumConverters.ToActionDataContract, JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            json.SetValue(_AvailabilityPropertyName, v => this.Availability = v, JsonSerializedEnumConverters.ToAvailabilityDataContract, JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            json.SetValue(_ButtonTextPropertyName, v => this.ButtonText = v, x => JsonConverters.ToObject(x, MultiLanguageStringDataContract.ConvertFromJson), JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            json.SetValue(_DeactivateAfterUsePropertyName, v => this.DeactivateAfterUse = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            json.SetValue(_DescriptionPropertyName, v => this.Description = v, x => JsonConverters.ToObject(x, MultiLanguageStringDataContract.ConvertFromJson), JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            json.SetValue(_DisplayNotificationPropertyName, v => this.DisplayNotification = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            json.SetValue(_EnabledPropertyName, v => this.Enabled = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            json.SetValue(_IconUriPropertyName, v => this.IconUri = v, JsonConverters.ToUri, JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            // Each element of the list is converted on its own by the per-item converter.
            // Locations below is handled the same way.
            json.SetValue(_InteractionTypesPropertyName, v => this.InteractionTypes = v, x => JsonConverters.ToList(x, JsonSerializedEnumConverters.ToInteractionTypeDataContract), JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            json.SetValue(_LocalApplicationPropertyName, v => this.LocalApplication = v, JsonConverters.ToString, JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            json.SetValue(_LocationsPropertyName, v => this.Locations = v, x => JsonConverters.ToList(x, JsonSerializedEnumConverters.ToLocationDataContract), JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
            json.SetValue(_OpenUrlPropertyName, v => this.OpenUrl = v, JsonConverters.ToString, JsonBuilderOptions.DiscardIfNull, "ClientButtonDataContract");
        }
        public ConfigurationIdDataContract ConfigurationId
        {
            get
            {
                return this._ConfigurationId;
            }
            set
            {
                // The flag is raised after the value is stored and whatever that value is, so
                // assigning null still marks the field as set. AddMembers then receives the null
                // together with a true flag and DiscardIfNull.
                this._ConfigurationId = value;
                this._ConfigurationIdHasValue = true;
            }
        }
        /// <summary>
        /// Read-only. Nothing here can lower a flag, so once a property is assigned it stays set
        /// for the life of the object.
        /// </summary>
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
                // Returns the stored list reference itself. The setter keeps the caller's
                // reference, so adding to that list later changes what AddMembers serializes
                // without touching the flag.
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
        public ActionDataContract Action
        {
            get
            {
                return this._Action;
            }
            set
            {
                this._Action = value;
                this._ActionHasValue = true;
            }
        }
        public bool ActionHasValue
        {
            get
            {
                return this._ActionHasValue;
            }
        }
        public AvailabilityDataContract Availability
        {
            get
            {
                return this._Availability;
            }
            set
            {
                this._Availability = value;
                this._AvailabilityHasValue = true;
            }
        }
        public bool AvailabilityHasValue
        {
            get
            {
                return this._AvailabilityHasValue;
            }
        }
        public MultiLanguageStringDataContract ButtonText
        {
            get
            {
                return this._ButtonText;
            }
            set
            {
                this._ButtonText = value;
                this._ButtonTextHasValue = true;
            }
        }
        public bool ButtonTextHasValue
        {
            get
            {
                return this._ButtonTextHasValue;
            }
        }
        public Nullable<bool> DeactivateAfterUse
        {
            get
            {
                return this._DeactivateAfterUse;
            }
            set
            {
                this._DeactivateAfterUse = value;
                this._DeactivateAfterUseHasValue = true;
            }
        }
        public bool DeactivateAfterUseHasValue
        {
            get
            {
                return this._DeactivateAfterUseHasValue;
            }
        }
        public MultiLanguageStringDataContract Description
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
        public Nullable<bool> DisplayNotification
        {
            get
            {
                return this._DisplayNotification;
            }
            set
            {
                this._DisplayNotification = value;
                this._DisplayNotificationHasValue = true;
            }
        }
        public bool DisplayNotificationHasValue
        {
            get
            {
                return this._DisplayNotificationHasValue;
            }
        }
        /// <summary>
        /// A value of false and a value that was never set are different states. Check
        /// EnabledHasValue before treating a null here as absent.
        /// </summary>
        public Nullable<bool> Enabled
        {
            get
            {
                return this._Enabled;
            }
            set
            {
                this._Enabled = value;
                this._EnabledHasValue = true;
            }
        }
        public bool EnabledHasValue
        {
            get
            {
                return this._EnabledHasValue;
            }
        }
        public Uri IconUri
        {
            get
            {
                return this._IconUri;
            }
            set
            {
                this._IconUri = value;
                this._IconUriHasValue = true;
            }
        }
        public bool IconUriHasValue
        {
            get
            {
                return this._IconUriHasValue;
            }
        }
        public List<InteractionTypeDataContract> InteractionTypes
        {
            get
            {
                return this._InteractionTypes;
            }
            set
            {
                this._InteractionTypes = value;
                this._InteractionTypesHasValue = true;
            }
        }
        public bool InteractionTypesHasValue
        {
            get
            {
                return this._InteractionTypesHasValue;
            }
        }
        public string LocalApplication
        {
            get
            {
                return this._LocalApplication;
            }
            set
            {
                this._LocalApplication = value;
                this._LocalApplicationHasValue = true;
            }
        }
        public bool LocalApplicationHasValue
        {
            get
            {
                return this._LocalApplicationHasValue;
            }
        }
        public List<LocationDataContract> Locations
        {
            get
            {
                return this._Locations;
            }
            set
            {
                this._Locations = value;
                this._LocationsHasValue = true;
            }
        }
        public bool LocationsHasValue
        {
            get
            {
                return this._LocationsHasValue;
            }
        }
        public string OpenUrl
        {
            get
            {
                return this._OpenUrl;
            }
            set
            {
                this._OpenUrl = value;
                this._OpenUrlHasValue = true;
            }
        }
        public bool OpenUrlHasValue
        {
            get
            {
                return this._OpenUrlHasValue;
            }
        }
        /// <summary>
        /// Writes this object's members into the builder. The base members are added first, so they
        /// come before this class's keys. Each AddMember call gets the value, its HasValue flag and
        /// DiscardIfNull, which gives the builder what it needs to skip members never set and to
        /// drop nulls. The last argument turns the value into JSON.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_ConfigurationIdPropertyName, this._ConfigurationId, this._ConfigurationIdHasValue, JsonBuilderOptions.DiscardIfNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreatedDatePropertyName, this._CreatedDate, this._CreatedDateHasValue, JsonBuilderOptions.DiscardIfNull, JsonBuilder.SerializeDateTime);
            // The lambda wraps SerializeList around the serializer for each element. The ! only
            // silences the compiler's nullable warning and has no effect at run time.
            builder.AddMember(_CustomAttributesPropertyName, this._CustomAttributes, this._CustomAttributesHasValue, JsonBuilderOptions.DiscardIfNull, list0 => JsonBuilder.SerializeList(list0!, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, this._LastModifiedDate, this._LastModifiedDateHasValue, JsonBuilderOptions.DiscardIfNull, JsonBuilder.SerializeDateTime);
            builder.AddMember(_NotesPropertyName, this._Notes, this._NotesHasValue, JsonBuilderOptions.DiscardIfNull, JsonBuilder.SerializeString);
            builder.AddMember(_ActionPropertyName, this._Action, this._ActionHasValue, JsonBuilderOptions.DiscardIfNull, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_AvailabilityPropertyName, this._Availability, this._AvailabilityHasValue, JsonBuilderOptions.DiscardIfNull, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_ButtonTextPropertyName, this._ButtonText, this._ButtonTextHasValue, JsonBuilderOptions.DiscardIfNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DeactivateAfterUsePropertyName, this._DeactivateAfterUse, this._DeactivateAfterUseHasValue, JsonBuilderOptions.DiscardIfNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_DescriptionPropertyName, this._Description, this._DescriptionHasValue, JsonBuilderOptions.DiscardIfNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DisplayNotificationPropertyName, this._DisplayNotification, this._DisplayNotificationHasValue, JsonBuilderOptions.DiscardIfNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_EnabledPropertyName, this._Enabled, this._EnabledHasValue, JsonBuilderOptions.DiscardIfNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IconUriPropertyName, this._IconUri, this._IconUriHasValue, JsonBuilderOptions.DiscardIfNull, JsonBuilder.SerializeUri);
            builder.AddMember(_InteractionTypesPropertyName, this._InteractionTypes, this._InteractionTypesHasValue, JsonBuilderOptions.DiscardIfNull, list0 => JsonBuilder.SerializeList(list0!, JsonSerializedEnumConverters.Serialize));
            builder.AddMember(_LocalApplicationPropertyName, this._LocalApplication, this._LocalApplicationHasValue, JsonBuilderOptions.DiscardIfNull, JsonBuilder.SerializeString);
            builder.AddMember(_LocationsPropertyName, this._Locations, this._LocationsHasValue, JsonBuilderOptions.DiscardIfNull, list0 => JsonBuilder.SerializeList(list0!, JsonSerializedEnumConverters.Serialize));
            builder.AddMember(_OpenUrlPropertyName, this._OpenUrl, this._OpenUrlHasValue, JsonBuilderOptions.DiscardIfNull, JsonBuilder.SerializeString);
        }
        /// <summary>
        /// Parses raw JSON text into a dictionary with JsonParser.ParseObject and passes it to
        /// ConvertFromJson, so text input gets the same subtype dispatch as an already parsed
        /// object.
        /// </summary>
        public static ClientButtonDataContract CreateFromJson(string json)
        {
            return ClientButtonDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }
        /// <summary>
        /// Chooses the concrete type to build. For example, if RegisterSubtype("X", f) ran earlier
        /// and the JSON carries the type name "X", the result is f(json). With no type name, or
        /// with a name that was never registered, a plain ClientButtonDataContract is returned.
        /// </summary>
        public static ClientButtonDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ClientButtonDataContract> firstCandidate;
            // The null check comes first because Dictionary.TryGetValue throws
            // ArgumentNullException when given a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out firstCandidate))
            {
                return firstCandidate(json);
            }
            // This is the fallback for a missing or unregistered type name. It uses this class's
            // protected constructor, which reads only the keys handled by it and its base.
            return new ClientButtonDataContract(json);
        }
        /// <summary>
        /// Adds or replaces a factory. Because it assigns through the indexer, registering the same
        /// name twice keeps only the second factory. A null name makes the Dictionary indexer throw
        /// ArgumentNullException. Only conversions that run after registration see the new entry.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ClientButtonDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        /// <summary>
        /// Lists every field in declaration order. A field never set shows &lt;not set&gt;, and a
        /// field set to null shows empty quotes. That happens because Convert.ToString of a null
        /// object returns an empty string and a null string interpolates as empty. For example,
        /// after Notes = null the output contains Notes=''.
        /// </summary>
        public override string ToString()
        {
            return $"[ClientButtonDataContract: ConfigurationId='{(this._ConfigurationIdHasValue ? Convert.ToString(this._ConfigurationId) : "<not set>")}', CreatedDate='{(this._CreatedDateHasValue ? Convert.ToString(this._CreatedDate) : "<not set>")}', CustomAttributes='{(this._CustomAttributesHasValue ? Convert.ToString(this._CustomAttributes) : "<not set>")}', LastModifiedDate='{(this._LastModifiedDateHasValue ? Convert.ToString(this._LastModifiedDate) : "<not set>")}', Notes='{(this._NotesHasValue ? Convert.ToString(this._Notes) : "<not set>")}', Action='{(this._ActionHasValue ? Convert.ToString(this._Action) : "<not set>")}', Availability='{(this._AvailabilityHasValue ? Convert.ToString(this._Availability) : "<not set>")}', ButtonText='{(this._ButtonTextHasValue ? Convert.ToString(this._ButtonText) : "<not set>")}', DeactivateAfterUse='{(this._DeactivateAfterUseHasValue ? Convert.ToString(this._DeactivateAfterUse) : "<not set>")}', Description='{(this._DescriptionHasValue ? Convert.ToString(this._Description) : "<not set>")}', DisplayNotification='{(this._DisplayNotificationHasValue ? Convert.ToString(this._DisplayNotification) : "<not set>")}', Enabled='{(this._EnabledHasValue ? Convert.ToString(this._Enabled) : "<not set>")}', IconUri='{(this._IconUriHasValue ? Convert.ToString(this._IconUri) : "<not set>")}', InteractionTypes='{(this._InteractionTypesHasValue ? Convert.ToString(this._InteractionTypes) : "<not set>")}', LocalApplication='{(this._LocalApplicationHasValue ? Convert.ToString(this._LocalApplication) : "<not set>")}', Locations='{(this._LocationsHasValue ? Convert.ToString(this._Locations) : "<not set>")}', OpenUrl='{(this._OpenUrlHasValue ? Convert.ToString(this._OpenUrl) : "<not set>")}']";
        }
    }
}
