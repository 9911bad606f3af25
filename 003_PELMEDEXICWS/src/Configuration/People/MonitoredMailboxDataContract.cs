using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// A monitored mailbox entry. Every member is read and written with
    /// MapEmptyObjectToDefaultValue, unlike the follow-me and default-user contracts.
    /// </summary>
    public class MonitoredMailboxDataContract : DataContractBase
    {
        private const string _CanReceiveEncryptedEmailPropertyName = "canReceiveEncryptedEmail";
        private const string _ConfigurationIdPropertyName = "configurationId";
        private const string _EmailAddressPropertyName = "emailAddress";
        private const string _InboundFolderPropertyName = "inboundFolder";
        private const string _MailboxMonikerPropertyName = "mailboxMoniker";
        private const string _MailboxTypePropertyName = "mailboxType";
        /// <summary>
        /// Nullable, so this can be unset, set to null, true, or false. The flag below marks only
        /// the first of these.
        /// </summary>
        private Boolean? _CanReceiveEncryptedEmail;
        private bool _CanReceiveEncryptedEmailHasValue;
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;
        private String _EmailAddress;
        private bool _EmailAddressHasValue;
        private String _InboundFolder;
        private bool _InboundFolderHasValue;
        private String _MailboxMoniker;
        private bool _MailboxMonikerHasValue;
        private MonitoredMailboxTypeDataContract _MailboxType;
        private bool _MailboxTypeHasValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitoredMailboxDataContract"/> class.
        /// </summary>
        public MonitoredMailboxDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MonitoredMailboxDataContract"/> class from the specified
        /// JSON <see cref="global::System.Collections.Generic.IDictionary{String, Object}">Dictionary</see>.
        /// </summary>
        /// <param name="json">A JSON <see cref="global::System.Collections.Generic.IDictionary{String, Object}">Dictionary</see>
        /// from which to create a new <see cref="MonitoredMailboxDataContract"/> object.</param>
        protected MonitoredMailboxDataContract(IDictionary<string, object> json) : base(json)
        {
            // All six members share the same option and source tag. Keep new members consistent
            // with them and with the matching AddMember calls.
            json.SetValue(_CanReceiveEncryptedEmailPropertyName, v => CanReceiveEncryptedEmail = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.MapEmptyObjectToDefaultValue, "MonitoredMailboxDataContract");
            // The nested id goes through ConfigurationIdDataContract.ConvertFromJson, so
            // registered id subtypes are honoured.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o0 => JsonConverters.ToObject<ConfigurationIdDataContract>(o0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.MapEmptyObjectToDefaultValue, "MonitoredMailboxDataContract");
            json.SetValue(_EmailAddressPropertyName, v => EmailAddress = v, JsonConverters.ToString, JsonBuilderOptions.MapEmptyObjectToDefaultValue, "MonitoredMailboxDataContract");
            json.SetValue(_InboundFolderPropertyName, v => InboundFolder = v, JsonConverters.ToString, JsonBuilderOptions.MapEmptyObjectToDefaultValue, "MonitoredMailboxDataContract");
            json.SetValue(_MailboxMonikerPropertyName, v => MailboxMoniker = v, JsonConverters.ToString, JsonBuilderOptions.MapEmptyObjectToDefaultValue, "MonitoredMailboxDataContract");
            // The mailbox type is converted through the serialized-enum helper, not a plain
            // string. Its writer in AddMembers must use the matching Serialize.
            json.SetValue(_MailboxTypePropertyName, v => MailboxType = v, JsonSerializedEnumConverters.ToMonitoredMailboxTypeDataContract, JsonBuilderOptions.MapEmptyObjectToDefaultValue, "MonitoredMailboxDataContract");
        }

        public Boolean? CanReceiveEncryptedEmail
        {
            // A null here can mean unset or explicitly null. CanReceiveEncryptedEmailHasValue
            // gives the difference.
            get { return _CanReceiveEncryptedEmail; }
            set
            {
                _CanReceiveEncryptedEmail = value;
                // Assigning null still marks this as set, so a null member is sent rather than
                // omitted.
                _CanReceiveEncryptedEmailHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the CanReceiveEncryptedEmail property has been set.
        /// A property that has not been set will not be included when sending
        /// a request to the server, and can indicate that a response received from
        /// the server did not include a value for that property.
        /// </summary>
        public bool CanReceiveEncryptedEmailHasValue { get { return _CanReceiveEncryptedEmailHasValue; } }

        /// <summary>
        /// Gets or sets the value of the ConfigurationId property.
        /// </summary>
        public ConfigurationIdDataContract ConfigurationId
        {
            get { return _ConfigurationId; }
            set
            {
                // Setting null counts as set, and a null id is then passed to the builder as a
                // present member.
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ConfigurationId property has been set.
        /// A property that has not been set will not be included when sending
        /// a request to the server, and can indicate that a response received from
        /// the server did not include a value for that property.
        /// </summary>
        public bool ConfigurationIdHasValue { get { return _ConfigurationIdHasValue; } }

        /// <summary>
        /// An empty string and null both count as set once assigned. Nothing here checks the
        /// address format.
        /// </summary>
        public String EmailAddress
        {
            get { return _EmailAddress; }
            set
            {
                _EmailAddress = value;
                _EmailAddressHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the EmailAddress property has been set.
        /// A property that has not been set will not be included when sending
        /// a request to the server, and can indicate that a response received from
        /// the server did not include a value for that property.
        /// </summary>
        public bool EmailAddressHasValue { get { return _EmailAddressHasValue; } }

        /// <summary>
        /// The folder name is kept as given, with no normalising or validation.
        /// </summary>
        public String InboundFolder
        {
            get { return _InboundFolder; }
            set
            {
                _InboundFolder = value;
                _InboundFolderHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the InboundFolder property has been set.
        /// A property that has not been set will not be included when sending
        /// a request to the server, and can indicate that a response received from
        /// the server did not include a value for that property.
        /// </summary>
        public bool InboundFolderHasValue { get { return _InboundFolderHasValue; } }

        /// <summary>
        /// Stored and sent unchanged. No format is applied here.
        /// </summary>
        public String MailboxMoniker
        {
            get { return _MailboxMoniker; }
            set
            {
                _MailboxMoniker = value;
                _MailboxMonikerHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the MailboxMoniker property has been set.
        /// A property that has not been set will not be included when sending
        /// a request to the server, and can indicate that a response received from
        /// the server did not include a value for that property.
        /// </summary>
        public bool MailboxMonikerHasValue { get { return _MailboxMonikerHasValue; } }

        /// <summary>
        /// An unset MailboxType reads as the enum's default value. Only MailboxTypeHasValue shows
        /// whether the server sent one.
        /// </summary>
        public MonitoredMailboxTypeDataContract MailboxType
        {
            get { return _MailboxType; }
            set
            {
                _MailboxType = value;
                _MailboxTypeHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the MailboxType property has been set.
        /// A property that has not been set will not be included when sending
        /// a request to the server, and can indicate that a response received from
        /// the server did not include a value for that property.
        /// </summary>
        public bool MailboxTypeHasValue { get { return _MailboxTypeHasValue; } }

        /// <summary>
        /// Serialize the current object to JSON members
        /// </summary>
        /// <param name="builder">JSON object build to which to add the members</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are added before this class's members.
            base.AddMembers(builder);
            // The nullable flag is passed straight through. Which members are written depends on
            // the HasValue flags, not on whether the value is null.
            builder.AddMember
            (
                _CanReceiveEncryptedEmailPropertyName,
                _CanReceiveEncryptedEmail,
                _CanReceiveEncryptedEmailHasValue,
                JsonBuilderOptions.MapEmptyObjectToDefaultValue,
                JsonBuilder.SerializeBoolean
            );
            builder.AddMember
            (
                _ConfigurationIdPropertyName,
                _ConfigurationId,
                _ConfigurationIdHasValue,
                JsonBuilderOptions.MapEmptyObjectToDefaultValue,
                JsonBuilder.SerializeDataContract
            );
            builder.AddMember
            (
                _EmailAddressPropertyName,
                _EmailAddress,
                _EmailAddressHasValue,
                JsonBuilderOptions.MapEmptyObjectToDefaultValue,
                JsonBuilder.SerializeString
            );
            builder.AddMember
            (
                _InboundFolderPropertyName,
                _InboundFolder,
                _InboundFolderHasValue,
                JsonBuilderOptions.MapEmptyObjectToDefaultValue,
                JsonBuilder.SerializeString
            );
            builder.AddMember
            (
                _MailboxMonikerPropertyName,
                _MailboxMoniker,
                _MailboxMonikerHasValue,
                JsonBuilderOptions.MapEmptyObjectToDefaultValue,
                JsonBuilder.SerializeString
            );
            // Uses the enum serializer that pairs with the converter in the JSON constructor.
            // Changing one without the other breaks round-trips.
            builder.AddMember
            (
                _MailboxTypePropertyName,
                _MailboxType,
                _MailboxTypeHasValue,
                JsonBuilderOptions.MapEmptyObjectToDefaultValue,
                JsonSerializedEnumConverters.Serialize
            );
        }

        /// <summary>
        /// Creates a new instance of the <see cref="MonitoredMailboxDataContract"/> class from the specifed JSON string.
        /// </summary>
        /// <param name="json">The JSON RFC 4627 string from which to create the object.</param>
        /// <returns>A new <see cref="MonitoredMailboxDataContract"/> object.</returns>
        public static MonitoredMailboxDataContract CreateFromJson(String json) { return ConvertFromJson(JsonParser.ParseObject(json)); }

        /// <summary>
        /// Convert a JSON Dictionary into a new instance of the <see cref="MonitoredMailboxDataContract"/> class.
        /// </summary>
        /// <param name="json">A JSON <see cref="global::System.Collections.Generic.IDictionary{String, Object}">Dictionary</see>
        /// from which to create a new instance of the <see cref="MonitoredMailboxDataContract"/> object</param>
        /// <returns>A new <see cref="MonitoredMailboxDataContract"/> object</returns>
        public static MonitoredMailboxDataContract ConvertFromJson(IDictionary<String, object> json)
        {
            String typeName;
            Func<IDictionary<string, object>, MonitoredMailboxDataContract> factory;
            // An absent or unregistered type name falls back to the plain mailbox contract. List
            // elements in bulk updates come through here as well.
            if ((typeName = json.GetTypeNameOrNull()) != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);
            return new MonitoredMailboxDataContract(json);
        }


        /// <summary>
        /// Register a subtype with a factory method to be called from this base datacontract type.
        /// <note>
        /// This method is for internal use only.
        /// </note>
        /// </summary>
        /// <param name="typeName">The value of the __Type member for this subtype.</param>
        /// <param name="factory">The factory method that creates a new instance of this subtype by calling its JSON constructor.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MonitoredMailboxDataContract> factory)
        {
            // Re-registering a name replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        private static readonly Dictionary<String, Func<IDictionary<String, object>, MonitoredMailboxDataContract>> _SubtypeFactories = new Dictionary<String, Func<IDictionary<String, object>, MonitoredMailboxDataContract>>();

        /// <summary>
        /// Serializes the current <see cref="MonitoredMailboxDataContract"/> object to a string.
        /// </summary>
        /// <returns>The <see cref="MonitoredMailboxDataContract"/> object serialized as a string.</returns>
        public override string ToString()
        {
            // Each property prints "<not set>" when its flag is false. A set nullable with no
            // value prints as ''.
            return String.Format("[MonitoredMailboxDataContract: CanReceiveEncryptedEmail='{0}', ConfigurationId='{1}', EmailAddress='{2}', InboundFolder='{3}', MailboxMoniker='{4}', MailboxType='{5}']",
                (_CanReceiveEncryptedEmailHasValue ? Convert.ToString(_CanReceiveEncryptedEmail) : "<not set>"),
                (_ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>"),
                (_EmailAddressHasValue ? Convert.ToString(_EmailAddress) : "<not set>"),
                (_InboundFolderHasValue ? Convert.ToString(_InboundFolder) : "<not set>"),
                (_MailboxMonikerHasValue ? Convert.ToString(_MailboxMoniker) : "<not set>"),
                (_MailboxTypeHasValue ? Convert.ToString(_MailboxType) : "<not set>"));
        }
    }
}
