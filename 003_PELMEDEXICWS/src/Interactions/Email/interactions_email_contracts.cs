using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS;
using PELMEDEX.ICWS.Interactions;
using PELMEDEX.ICWS.Interactions.Email;
using PELMEDEX.WebServices.Core;

// ReSharper disable All

#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 1570, 1584, 1591

namespace PELMEDEX.ICWS.Interactions.Email
{
    /// <summary>
    /// Message contents whose attachments are split into file attachments and nested messages of
    /// this same type, so a message can hold a tree of messages.
    /// </summary>
    public class EmailMessageContentsResponseDataContract : EmailMessageContentsResponseBaseDataContract
    {
        private const string _FileAttachmentsPropertyName = "fileAttachments";
        private const string _MessageAttachmentsPropertyName = "messageAttachments";

        private List<EmailFileAttachmentDataContract> _FileAttachments;
        private bool _FileAttachmentsHasValue;
        /// <summary>
        /// Settable by constructor: True
        /// Settable by JSON in constructor: True
        /// Required for construction: False
        /// True by default: False
        /// Deprecated: False
        /// </summary>
        public List<EmailFileAttachmentDataContract> FileAttachments
        {
            get
            {
                return _FileAttachments;
            }
            set
            {
                _FileAttachments = value;
                _FileAttachmentsHasValue = true;
            }
        }
        /// <summary>
        /// For internal SDK use only.
        /// <para>Returns true if the property has a set value or a default value.</para>
        /// <para>Scenarios where this property will return false include: the property is not settable and was not set during deserialization, the property had a default value but the containing object had JsonBuilderOptions.NoDefaults specified, or the property was set to an invalid value and JsonBuilderOptions.IgnoreUndefined was specified.</para>
        /// </summary>
        public bool FileAttachmentsHasValue
        {
            get
            {
                return _FileAttachmentsHasValue;
            }
        }

        private List<EmailMessageContentsResponseDataContract> _MessageAttachments;
        private bool _MessageAttachmentsHasValue;
        /// <summary>
        /// Settable by constructor: True
        /// Settable by JSON in constructor: True
        /// Required for construction: False
        /// True by default: False
        /// Deprecated: False
        /// </summary>
        public List<EmailMessageContentsResponseDataContract> MessageAttachments
        {
            get
            {
                return _MessageAttachments;
            }
            set
            {
                _MessageAttachments = value;
                _MessageAttachmentsHasValue = true;
            }
        }
        /// <summary>
        /// For internal SDK use only.
        /// <para>Returns true if the property has a set value or a default value.</para>
        /// <para>Scenarios where this property will return false include: the property is not settable and was not set during deserialization, the property had a default value but the containing object had JsonBuilderOptions.NoDefaults specified, or the property was set to an invalid value and JsonBuilderOptions.IgnoreUndefined was specified.</para>
        /// </summary>
        public bool MessageAttachmentsHasValue
        {
            get
            {
                return _MessageAttachmentsHasValue;
            }
        }

        /// <summary>
        /// For internal SDK use only.
        /// <para>Constructs an instance with all parameters being optional. If not all optional parameters are set, the instance is in an invalid state (see ValidateContract).</para>
        /// </summary>
        public EmailMessageContentsResponseDataContract()
            : base()
        {
            // This type URN is set only by the parameterless constructor; the JSON constructor
            // leaves the type value to whatever the base constructor reads from the input.
            __TypeValue = "urn:pelmedex.com:interactions.email:emailMessageContentsResponse";
        }


        protected EmailMessageContentsResponseDataContract(IDictionary<string, object> json) : base(json)
        {
            // NoDefaults is passed for both lists, so a list missing from the JSON leaves the
            // setter uncalled and its HasValue flag stays false, which is how "absent" is kept
            // apart from "present but empty".
            json.SetValue<List<EmailFileAttachmentDataContract>>(_FileAttachmentsPropertyName, v => FileAttachments = v, o => JsonConverters.ToList(o, o2 => JsonConverters.ToObject(o2, EmailFileAttachmentDataContract.ConvertFromJson)), JsonBuilderOptions.NoDefaults, "EmailMessageContentsResponseDataContract");
            // Attachments that are themselves messages go through this class's own
            // ConvertFromJson, so a registered subtype name inside the JSON builds that subtype at
            // every nesting depth, and nesting depth follows the input with no limit.
            json.SetValue<List<EmailMessageContentsResponseDataContract>>(_MessageAttachmentsPropertyName, v => MessageAttachments = v, o => JsonConverters.ToList(o, o2 => JsonConverters.ToObject(o2, ConvertFromJson)), JsonBuilderOptions.NoDefaults, "EmailMessageContentsResponseDataContract");
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Serialization order is base members first, then file attachments, then message
            // attachments; the HasValue flag, not a null check, decides whether each member is
            // emitted, so a list set to null is still counted as set.
            builder.AddMember<List<EmailFileAttachmentDataContract>>(_FileAttachmentsPropertyName, _FileAttachments, _FileAttachmentsHasValue, JsonBuilderOptions.NoDefaults, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember<List<EmailMessageContentsResponseDataContract>>(_MessageAttachmentsPropertyName, _MessageAttachments, _MessageAttachmentsHasValue, JsonBuilderOptions.NoDefaults, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public new static EmailMessageContentsResponseDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        public static new EmailMessageContentsResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string subtypeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EmailMessageContentsResponseDataContract> factory;
            // A missing type name or one with no registered factory falls back to this class, so
            // unknown subtypes still parse as this type and their extra fields are not read.
            if (subtypeName != null && _SubtypeFactories.TryGetValue(subtypeName, out factory))
                return factory(json);
            else
                return new EmailMessageContentsResponseDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailMessageContentsResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailMessageContentsResponseDataContract>>();
        /// <summary>
        /// For internal SDK use only.
        /// </summary>
        /// <param name="subtypeName"></param>
        /// <param name="factory"></param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailMessageContentsResponseDataContract> factory)
        {
            // The indexer overwrites, so registering the same type name twice keeps the last
            // factory without throwing.
            _SubtypeFactories[typeName] = factory;
            // Registration goes to both this class's table and the base table, so a subtype is
            // found whether parsing enters through this class or through
            // EmailMessageContentsResponseBaseDataContract; registering only here would make
            // base-level parsing fall back to the base type.
            EmailMessageContentsResponseBaseDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // HasValue decides between the value and "<not set>", so a list set to null prints as
            // empty quotes rather than "<not set>".
            return String.Format("[EmailMessageContentsResponseDataContract: FileAttachments='{0}', MessageAttachments='{1}']", _FileAttachmentsHasValue ? Convert.ToString(_FileAttachments) : "<not set>", _MessageAttachmentsHasValue ? Convert.ToString(_MessageAttachments) : "<not set>");
        }
    }
}
namespace PELMEDEX.ICWS.Interactions.Email
{
    /// <summary>
    /// Request naming the single file attachment to remove by its URI.
    /// </summary>
    public class EmailRemoveFileAttachmentRequestDataContract : DataContractBase
    {
        private const string _FileUriPropertyName = "fileUri";

        private string _FileUri;
        private bool _FileUriHasValue;
        /// <summary>
        /// Settable by constructor: True
        /// Settable by JSON in constructor: True
        /// Required for construction: True
        /// True by default: False
        /// Deprecated: False
        /// </summary>
        public string FileUri
        {
            get
            {
                return _FileUri;
            }
            set
            {
                _FileUri = value;
                _FileUriHasValue = true;
            }
        }
        /// <summary>
        /// For internal SDK use only.
        /// <para>Returns true if the property has a set value or a default value.</para>
        /// <para>Scenarios where this property will return false include: the property is not settable and was not set during deserialization, the property had a default value but the containing object had JsonBuilderOptions.NoDefaults specified, or the property was set to an invalid value and JsonBuilderOptions.IgnoreUndefined was specified.</para>
        /// </summary>
        public bool FileUriHasValue
        {
            get
            {
                return _FileUriHasValue;
            }
        }

        /// <summary>
        /// For internal SDK use only.
        /// <para>Constructs an instance with all required and provided optional parameters. If not all optional parameters are set, the instance is in an invalid state (see ValidateContract).</para>
        /// </summary>
        public EmailRemoveFileAttachmentRequestDataContract()
        {
        }


        protected EmailRemoveFileAttachmentRequestDataContract(IDictionary<string, object> json) : base(json)
        {
            // Options are None here, unlike the NoDefaults used for optional lists, and the
            // property is marked required for construction.
            json.SetValue<string>(_FileUriPropertyName, v => FileUri = v, JsonConverters.ToString, JsonBuilderOptions.None, "EmailRemoveFileAttachmentRequestDataContract");
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<string>(_FileUriPropertyName, _FileUri, _FileUriHasValue, JsonBuilderOptions.None, s0 => JsonBuilder.SerializeString(s0));
        }

        public static EmailRemoveFileAttachmentRequestDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        public static EmailRemoveFileAttachmentRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string subtypeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EmailRemoveFileAttachmentRequestDataContract> factory;
            if (subtypeName != null && _SubtypeFactories.TryGetValue(subtypeName, out factory))
                return factory(json);
            else
                return new EmailRemoveFileAttachmentRequestDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailRemoveFileAttachmentRequestDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailRemoveFileAttachmentRequestDataContract>>();
        /// <summary>
        /// For internal SDK use only.
        /// </summary>
        /// <param name="subtypeName"></param>
        /// <param name="factory"></param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailRemoveFileAttachmentRequestDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return String.Format("[EmailRemoveFileAttachmentRequestDataContract: FileUri='{0}']", _FileUriHasValue ? Convert.ToString(_FileUri) : "<not set>");
        }
    }
}
namespace PELMEDEX.ICWS.Interactions.Email
{
    /// <summary>
    /// Lookup request for addresses matching a name, with an optional cap on results.
    /// </summary>
    public class EmailResolveAddressParametersDataContract : DataContractBase
    {
        private const string _NamePropertyName = "name";
        private const string _MaxResultsPropertyName = "maxResults";

        private string _Name;
        private bool _NameHasValue;
        /// <summary>
        /// Settable by constructor: True
        /// Settable by JSON in constructor: True
        /// Required for construction: True
        /// True by default: False
        /// Deprecated: False
        /// </summary>
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                _NameHasValue = true;
            }
        }
        /// <summary>
        /// For internal SDK use only.
        /// <para>Returns true if the property has a set value or a default value.</para>
        /// <para>Scenarios where this property will return false include: the property is not settable and was not set during deserialization, the property had a default value but the containing object had JsonBuilderOptions.NoDefaults specified, or the property was set to an invalid value and JsonBuilderOptions.IgnoreUndefined was specified.</para>
        /// </summary>
        public bool NameHasValue
        {
            get
            {
                return _NameHasValue;
            }
        }

        private int _MaxResults;
        private bool _MaxResultsHasValue;
        /// <summary>
        /// Settable by constructor: True
        /// Settable by JSON in constructor: True
        /// Required for construction: False
        /// True by default: False
        /// Deprecated: False
        /// </summary>
        public int MaxResults
        {
            get
            {
                return _MaxResults;
            }
            set
            {
                _MaxResults = value;
                _MaxResultsHasValue = true;
            }
        }
        /// <summary>
        /// For internal SDK use only.
        /// <para>Returns true if the property has a set value or a default value.</para>
        /// <para>Scenarios where this property will return false include: the property is not settable and was not set during deserialization, the property had a default value but the containing object had JsonBuilderOptions.NoDefaults specified, or the property was set to an invalid value and JsonBuilderOptions.IgnoreUndefined was specified.</para>
        /// </summary>
        public bool MaxResultsHasValue
        {
            get
            {
                return _MaxResultsHasValue;
            }
        }

        /// <summary>
        /// For internal SDK use only.
        /// <para>Constructs an instance with all required and provided optional parameters. If not all optional parameters are set, the instance is in an invalid state (see ValidateContract).</para>
        /// </summary>
        public EmailResolveAddressParametersDataContract()
        {
        }


        protected EmailResolveAddressParametersDataContract(IDictionary<string, object> json) : base(json)
        {
            json.SetValue<string>(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, "EmailResolveAddressParametersDataContract");
            // MaxResults is an int, so without the flag a zero from the default could not be told
            // apart from an explicit zero; NoDefaults leaves it unset when the key is missing, and
            // AddMembers below then omits it.
            json.SetValue<int>(_MaxResultsPropertyName, v => MaxResults = v, JsonConverters.ToInt32, JsonBuilderOptions.NoDefaults, "EmailResolveAddressParametersDataContract");
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<string>(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, s0 => JsonBuilder.SerializeString(s0));
            // Emitted only when MaxResultsHasValue is true, so an instance that never had
            // MaxResults assigned sends no "maxResults" key rather than 0.
            builder.AddMember<int>(_MaxResultsPropertyName, _MaxResults, _MaxResultsHasValue, JsonBuilderOptions.NoDefaults, i0 => JsonBuilder.SerializeInt(i0));
        }

        public static EmailResolveAddressParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        public static EmailResolveAddressParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string subtypeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EmailResolveAddressParametersDataContract> factory;
            if (subtypeName != null && _SubtypeFactories.TryGetValue(subtypeName, out factory))
                return factory(json);
            else
                return new EmailResolveAddressParametersDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailResolveAddressParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailResolveAddressParametersDataContract>>();
        /// <summary>
        /// For internal SDK use only.
        /// </summary>
        /// <param name="subtypeName"></param>
        /// <param name="factory"></param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailResolveAddressParametersDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return String.Format("[EmailResolveAddressParametersDataContract: Name='{0}', MaxResults='{1}']", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _MaxResultsHasValue ? Convert.ToString(_MaxResults) : "<not set>");
        }
    }
}
namespace PELMEDEX.ICWS.Interactions.Email
{
    /// <summary>
    /// Result of an address lookup; the list is documented as not settable by constructor and is
    /// expected to arrive from JSON.
    /// </summary>
    public class EmailResolvedAddressesDataContract : DataContractBase
    {
        private const string _MatchedAddressesPropertyName = "matchedAddresses";

        private List<EmailContactDataContract> _MatchedAddresses;
        private bool _MatchedAddressesHasValue;
        /// <summary>
        /// Settable by constructor: False
        /// Settable by JSON in constructor: True
        /// Required for construction: False
        /// True by default: False
        /// Deprecated: False
        /// </summary>
        public List<EmailContactDataContract> MatchedAddresses
        {
            get
            {
                return _MatchedAddresses;
            }
            set
            {
                _MatchedAddresses = value;
                _MatchedAddressesHasValue = true;
            }
        }
        /// <summary>
        /// For internal SDK use only.
        /// <para>Returns true if the property has a set value or a default value.</para>
        /// <para>Scenarios where this property will return false include: the property is not settable and was not set during deserialization, the property had a default value but the containing object had JsonBuilderOptions.NoDefaults specified, or the property was set to an invalid value and JsonBuilderOptions.IgnoreUndefined was specified.</para>
        /// </summary>
        public bool MatchedAddressesHasValue
        {
            get
            {
                return _MatchedAddressesHasValue;
            }
        }

        public EmailResolvedAddressesDataContract()
        {
        }


        protected EmailResolvedAddressesDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each matched entry is built through EmailContactDataContract.ConvertFromJson, so
            // that class's subtype registrations apply per element.
            json.SetValue<List<EmailContactDataContract>>(_MatchedAddressesPropertyName, v => MatchedAddresses = v, o => JsonConverters.ToList(o, o2 => JsonConverters.ToObject(o2, EmailContactDataContract.ConvertFromJson)), JsonBuilderOptions.None, "EmailResolvedAddressesDataContract");
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<List<EmailContactDataContract>>(_MatchedAddressesPropertyName, _MatchedAddresses, _MatchedAddressesHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static EmailResolvedAddressesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        public static EmailResolvedAddressesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string subtypeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EmailResolvedAddressesDataContract> factory;
            if (subtypeName != null && _SubtypeFactories.TryGetValue(subtypeName, out factory))
                return factory(json);
            else
                return new EmailResolvedAddressesDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailResolvedAddressesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailResolvedAddressesDataContract>>();
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailResolvedAddressesDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return String.Format("[EmailResolvedAddressesDataContract: MatchedAddresses='{0}']", _MatchedAddressesHasValue ? Convert.ToString(_MatchedAddresses) : "<not set>");
        }
    }
}
namespace PELMEDEX.ICWS.Interactions.Email
{
    /// <summary>
    /// Reply or forward content that adds which attachments to carry over from the parent message.
    /// </summary>
    public class EmailResponseContentDataContract : EmailContentBaseDataContract
    {
        private const string _AttachmentsFromParentPropertyName = "attachmentsFromParent";

        private EmailResponseAttachmentsDataContract _AttachmentsFromParent;
        private bool _AttachmentsFromParentHasValue;
        /// <summary>
        /// Settable by constructor: True
        /// Settable by JSON in constructor: True
        /// Required for construction: False
        /// True by default: False
        /// Deprecated: False
        /// </summary>
        public EmailResponseAttachmentsDataContract AttachmentsFromParent
        {
            get
            {
                return _AttachmentsFromParent;
            }
            set
            {
                _AttachmentsFromParent = value;
                _AttachmentsFromParentHasValue = true;
            }
        }
        /// <summary>
        /// For internal SDK use only.
        /// <para>Returns true if the property has a set value or a default value.</para>
        /// <para>Scenarios where this property will return false include: the property is not settable and was not set during deserialization, the property had a default value but the containing object had JsonBuilderOptions.NoDefaults specified, or the property was set to an invalid value and JsonBuilderOptions.IgnoreUndefined was specified.</para>
        /// </summary>
        public bool AttachmentsFromParentHasValue
        {
            get
            {
                return _AttachmentsFromParentHasValue;
            }
        }

        /// <summary>
        /// For internal SDK use only.
        /// <para>Constructs an instance with all parameters being optional. If not all optional parameters are set, the instance is in an invalid state (see ValidateContract).</para>
        /// </summary>
        public EmailResponseContentDataContract()
            : base()
        {
            __TypeValue = "urn:pelmedex.com:interactions.email:emailResponseContent";
        }


        protected EmailResponseContentDataContract(IDictionary<string, object> json) : base(json)
        {
            // The attachment choice travels as a serialized enum value and is converted through
            // the enum converters, not as a nested object.
            json.SetValue<EmailResponseAttachmentsDataContract>(_AttachmentsFromParentPropertyName, v => AttachmentsFromParent = v, o0 => JsonSerializedEnumConverters.ToEmailResponseAttachmentsDataContract(o0), JsonBuilderOptions.None, "EmailResponseContentDataContract");
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<EmailResponseAttachmentsDataContract>(_AttachmentsFromParentPropertyName, _AttachmentsFromParent, _AttachmentsFromParentHasValue, JsonBuilderOptions.None, e0 => JsonSerializedEnumConverters.Serialize(e0));
        }

        public new static EmailResponseContentDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        public static new EmailResponseContentDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string subtypeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EmailResponseContentDataContract> factory;
            if (subtypeName != null && _SubtypeFactories.TryGetValue(subtypeName, out factory))
                return factory(json);
            else
                return new EmailResponseContentDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailResponseContentDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailResponseContentDataContract>>();
        /// <summary>
        /// For internal SDK use only.
        /// </summary>
        /// <param name="subtypeName"></param>
        /// <param name="factory"></param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailResponseContentDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
            // As with the message contents type, the subtype is also registered on
            // EmailContentBaseDataContract so parsing through the base type can reach it.
            EmailContentBaseDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            return String.Format("[EmailResponseContentDataContract: AttachmentsFromParent='{0}']", _AttachmentsFromParentHasValue ? Convert.ToString(_AttachmentsFromParent) : "<not set>");
        }
    }
}
namespace PELMEDEX.ICWS.Interactions.Email
{
    /// <summary>
    /// Save request wrapping a single email content object.
    /// </summary>
    public class EmailSaveParametersDataContract : DataContractBase
    {
        private const string _EmailContentPropertyName = "emailContent";

        private EmailContentDataContract _EmailContent;
        private bool _EmailContentHasValue;
        /// <summary>
        /// Settable by constructor: True
        /// Settable by JSON in constructor: True
        /// Required for construction: True
        /// True by default: False
        /// Deprecated: False
        /// </summary>
        public EmailContentDataContract EmailContent
        {
            get
            {
                return _EmailContent;
            }
            set
            {
                _EmailContent = value;
                _EmailContentHasValue = true;
            }
        }
        /// <summary>
        /// For internal SDK use only.
        /// <para>Returns true if the property has a set value or a default value.</para>
        /// <para>Scenarios where this property will return false include: the property is not settable and was not set during deserialization, the property had a default value but the containing object had JsonBuilderOptions.NoDefaults specified, or the property was set to an invalid value and JsonBuilderOptions.IgnoreUndefined was specified.</para>
        /// </summary>
        public bool EmailContentHasValue
        {
            get
            {
                return _EmailContentHasValue;
            }
        }

        /// <summary>
        /// For internal SDK use only.
        /// <para>Constructs an instance with all required and provided optional parameters. If not all optional parameters are set, the instance is in an invalid state (see ValidateContract).</para>
        /// </summary>
        public EmailSaveParametersDataContract()
        {
        }


        protected EmailSaveParametersDataContract(IDictionary<string, object> json) : base(json)
        {
            // The nested content is parsed through EmailContentDataContract.ConvertFromJson, so a
            // registered subtype name in the JSON yields that subtype here.
            json.SetValue<EmailContentDataContract>(_EmailContentPropertyName, v => EmailContent = v, o => JsonConverters.ToObject(o, EmailContentDataContract.ConvertFromJson), JsonBuilderOptions.None, "EmailSaveParametersDataContract");
        }

        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<EmailContentDataContract>(_EmailContentPropertyName, _EmailContent, _EmailContentHasValue, JsonBuilderOptions.None, data0 => JsonBuilder.SerializeDataContract(data0));
        }

        public static EmailSaveParametersDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        public static EmailSaveParametersDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string subtypeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EmailSaveParametersDataContract> factory;
            if (subtypeName != null && _SubtypeFactories.TryGetValue(subtypeName, out factory))
                return factory(json);
            else
                return new EmailSaveParametersDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailSaveParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailSaveParametersDataContract>>();
        /// <summary>
        /// For internal SDK use only.
        /// </summary>
        /// <param name="subtypeName"></param>
        /// <param name="factory"></param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailSaveParametersDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            return String.Format("[EmailSaveParametersDataContract: EmailContent='{0}']", _EmailContentHasValue ? Convert.ToString(_EmailContent) : "<not set>");
        }
    }
}
