/*
 * Holds the contents of an email message and converts it to and from a JSON object held as a
 * string-keyed dictionary. The protected constructor reads each member through SetValue, and
 * AddMembers writes it back, using the same key constants and the same Optional markings. Every
 * property setter raises a paired HasValue flag. AddMembers and ToString read those flags, so a
 * member that was never assigned is told apart from one set to null or to a default.
 * ConvertFromJson reads a type name from the dictionary and passes the dictionary to a matching
 * factory in a static table; the static constructor seeds that table, and RegisterSubtype can add
 * to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
    public class EmailMessageContentsResponseBaseDataContract: DataContractBase
    {
        #region Constructors

        /// <summary>
        /// Leaves every HasValue flag false, so AddMembers and ToString treat all members as unset
        /// until each property is assigned.
        /// </summary>
        public EmailMessageContentsResponseBaseDataContract() { }

        /// <summary>
        /// base(json) runs before the body, so base-class members are read before these. Each
        /// setter lambda goes through the public property rather than the field, so every value
        /// SetValue assigns also raises its HasValue flag.
        /// </summary>
        protected EmailMessageContentsResponseBaseDataContract(IDictionary<string, object> json): base(json)
        {
            json.SetValue<string>(_SubjectPropertyName, v => Subject = v, JsonConverters.ToString, contractName: "EmailMessageContentsResponseBaseDataContract");
            json.SetValue<EmailAddressDataContract>(_SenderPropertyName, v => Sender = v, o => JsonConverters.ToObject(o, EmailAddressDataContract.ConvertFromJson), contractName: "EmailMessageContentsResponseBaseDataContract");
            // Each recipient list is converted with ToList, and each element is built by
            // EmailAddressDataContract.ConvertFromJson. Only the four recipient lists and
            // Signature pass JsonBuilderOptions.Optional, the same options AddMembers uses for
            // those keys.
            json.SetValue<List<EmailAddressDataContract>>(_ToRecipientsPropertyName, v => ToRecipients = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, EmailAddressDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, contractName: "EmailMessageContentsResponseBaseDataContract");
            json.SetValue<List<EmailAddressDataContract>>(_CcRecipientsPropertyName, v => CcRecipients = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, EmailAddressDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, contractName: "EmailMessageContentsResponseBaseDataContract");
            json.SetValue<List<EmailAddressDataContract>>(_BccRecipientsPropertyName, v => BccRecipients = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, EmailAddressDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, contractName: "EmailMessageContentsResponseBaseDataContract");
            json.SetValue<List<EmailAddressDataContract>>(_ReplyToRecipientsPropertyName, v => ReplyToRecipients = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, EmailAddressDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, contractName: "EmailMessageContentsResponseBaseDataContract");
            json.SetValue<List<EmailBodyDataContract>>(_BodiesPropertyName, v => Bodies = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, EmailBodyDataContract.ConvertFromJson)), contractName: "EmailMessageContentsResponseBaseDataContract");
            // DateTime is a value type, so the field alone cannot show absence. An unassigned
            // timestamp reads as DateTime.MinValue, and only ReceivedTimestampHasValue tells it
            // apart from a real value.
            json.SetValue<DateTime>(_ReceivedTimestampPropertyName, v => ReceivedTimestamp = v, JsonConverters.ToDateTime, contractName: "EmailMessageContentsResponseBaseDataContract");
            json.SetValue<EmailSignatureDataContract>(_SignaturePropertyName, v => Signature = v, o => JsonConverters.ToObject(o, EmailSignatureDataContract.ConvertFromJson), JsonBuilderOptions.Optional, contractName: "EmailMessageContentsResponseBaseDataContract");
        }

        #endregion

        #region Instance Properties

        public string Subject
        {
            get
            {
                return _Subject;
            }
            // Assigning null still sets the flag to true, so the member counts as set with a null
            // value. Nothing in this class clears a flag once it is raised.
            set
            {
                _Subject = value;
                _SubjectHasValue = true;
            }
        }

        /// <summary>
        /// Read-only; only the Subject setter can change the flag, and AddMembers passes it so the
        /// builder knows whether the member was assigned.
        /// </summary>
        public bool SubjectHasValue
        {
            get
            {
                return _SubjectHasValue;
            }
        }

        private string _Subject;

        private bool _SubjectHasValue;

        public EmailAddressDataContract Sender
        {
            get
            {
                return _Sender;
            }
            set
            {
                _Sender = value;
                _SenderHasValue = true;
            }
        }

        public bool SenderHasValue
        {
            get
            {
                return _SenderHasValue;
            }
        }

        private EmailAddressDataContract _Sender;

        private bool _SenderHasValue;

        /// <summary>
        /// The setter stores the caller's list reference without copying it. Later changes made
        /// through that reference show up in this contract and in its serialized output.
        /// </summary>
        public List<EmailAddressDataContract> ToRecipients
        {
            get
            {
                return _ToRecipients;
            }
            set
            {
                _ToRecipients = value;
                _ToRecipientsHasValue = true;
            }
        }

        public bool ToRecipientsHasValue
        {
            get
            {
                return _ToRecipientsHasValue;
            }
        }

        private List<EmailAddressDataContract> _ToRecipients;

        private bool _ToRecipientsHasValue;

        public List<EmailAddressDataContract> CcRecipients
        {
            get
            {
                return _CcRecipients;
            }
            set
            {
                _CcRecipients = value;
                _CcRecipientsHasValue = true;
            }
        }

        public bool CcRecipientsHasValue
        {
            get
            {
                return _CcRecipientsHasValue;
            }
        }

        private List<EmailAddressDataContract> _CcRecipients;

        private bool _CcRecipientsHasValue;

        public List<EmailAddressDataContract> BccRecipients
        {
            get
            {
                return _BccRecipients;
            }
            set
            {
                _BccRecipients = value;
                _BccRecipientsHasValue = true;
            }
        }

        public bool BccRecipientsHasValue
        {
            get
            {
                return _BccRecipientsHasValue;
            }
        }

        private List<EmailAddressDataContract> _BccRecipients;

        private bool _BccRecipientsHasValue;

        public List<EmailAddressDataContract> ReplyToRecipients
        {
            get
            {
                return _ReplyToRecipients;
            }
            set
            {
                _ReplyToRecipients = value;
                _ReplyToRecipientsHasValue = true;
            }
        }

        public bool ReplyToRecipientsHasValue
        {
            get
            {
                return _ReplyToRecipientsHasValue;
            }
        }

        private List<EmailAddressDataContract> _ReplyToRecipients;

        private bool _ReplyToRecipientsHasValue;

        /// <summary>
        /// Unlike the recipient lists, Bodies is read and written without the Optional option.
        /// </summary>
        public List<EmailBodyDataContract> Bodies
        {
            get
            {
                return _Bodies;
            }
            set
            {
                _Bodies = value;
                _BodiesHasValue = true;
            }
        }

        public bool BodiesHasValue
        {
            get
            {
                return _BodiesHasValue;
            }
        }

        private List<EmailBodyDataContract> _Bodies;

        private bool _BodiesHasValue;

        /// <summary>
        /// The HasValue flag matters most here, because a DateTime can never be null.
        /// </summary>
        public DateTime ReceivedTimestamp
        {
            get
            {
                return _ReceivedTimestamp;
            }
            set
            {
                _ReceivedTimestamp = value;
                _ReceivedTimestampHasValue = true;
            }
        }

        public bool ReceivedTimestampHasValue
        {
            get
            {
                return _ReceivedTimestampHasValue;
            }
        }

        private DateTime _ReceivedTimestamp;

        private bool _ReceivedTimestampHasValue;

        public EmailSignatureDataContract Signature
        {
            get
            {
                return _Signature;
            }
            set
            {
                _Signature = value;
                _SignatureHasValue = true;
            }
        }

        public bool SignatureHasValue
        {
            get
            {
                return _SignatureHasValue;
            }
        }

        private EmailSignatureDataContract _Signature;

        private bool _SignatureHasValue;

        #endregion

        /// <summary>
        /// Calls the base first so its members are added before these. Each AddMember call receives
        /// the raw field, its HasValue flag, the options and a serializer; it reads fields directly
        /// rather than properties. List members serialize each element with SerializeDataContract.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember<string>(_SubjectPropertyName, _Subject, _SubjectHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeString);
            builder.AddMember<EmailAddressDataContract>(_SenderPropertyName, _Sender, _SenderHasValue, default(JsonBuilderOptions), o => JsonBuilder.SerializeDataContract(o));
            builder.AddMember<List<EmailAddressDataContract>>(_ToRecipientsPropertyName, _ToRecipients, _ToRecipientsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<EmailAddressDataContract>(list0, o0 => JsonBuilder.SerializeDataContract(o0)));
            builder.AddMember<List<EmailAddressDataContract>>(_CcRecipientsPropertyName, _CcRecipients, _CcRecipientsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<EmailAddressDataContract>(list0, o0 => JsonBuilder.SerializeDataContract(o0)));
            builder.AddMember<List<EmailAddressDataContract>>(_BccRecipientsPropertyName, _BccRecipients, _BccRecipientsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<EmailAddressDataContract>(list0, o0 => JsonBuilder.SerializeDataContract(o0)));
            builder.AddMember<List<EmailAddressDataContract>>(_ReplyToRecipientsPropertyName, _ReplyToRecipients, _ReplyToRecipientsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList<EmailAddressDataContract>(list0, o0 => JsonBuilder.SerializeDataContract(o0)));
            builder.AddMember<List<EmailBodyDataContract>>(_BodiesPropertyName, _Bodies, _BodiesHasValue, default(JsonBuilderOptions), list0 => JsonBuilder.SerializeList<EmailBodyDataContract>(list0, o0 => JsonBuilder.SerializeDataContract(o0)));
            builder.AddMember<DateTime>(_ReceivedTimestampPropertyName, _ReceivedTimestamp, _ReceivedTimestampHasValue, default(JsonBuilderOptions), JsonBuilder.SerializeDateTime);
            builder.AddMember<EmailSignatureDataContract>(_SignaturePropertyName, _Signature, _SignatureHasValue, JsonBuilderOptions.Optional, o => JsonBuilder.SerializeDataContract(o));
        }

        /// <summary>
        /// These keys are shared by the constructor and AddMembers. Renaming one changes the JSON
        /// name for both reading and writing, so existing JSON with the old key is no longer
        /// matched.
        /// </summary>
        private const string _SubjectPropertyName = "subject";

        private const string _SenderPropertyName = "sender";

        private const string _ToRecipientsPropertyName = "toRecipients";

        private const string _CcRecipientsPropertyName = "ccRecipients";

        private const string _BccRecipientsPropertyName = "bccRecipients";

        private const string _ReplyToRecipientsPropertyName = "replyToRecipients";

        private const string _BodiesPropertyName = "bodies";

        private const string _ReceivedTimestampPropertyName = "receivedTimestamp";

        private const string _SignaturePropertyName = "signature";

        #region Factories

        /// <summary>
        /// Parses the text with JsonParser.ParseObject and then goes through ConvertFromJson, so
        /// text that carries a registered type name produces that subtype rather than this base
        /// class.
        /// </summary>
        public static EmailMessageContentsResponseBaseDataContract CreateFromJson(string json)
        {
            return EmailMessageContentsResponseBaseDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// For example, a type name equal to the recorded-message key in the table runs
        /// RecordedEmailMessageContentsResponseDataContract.ConvertFromJson. A null name, or a name
        /// with no entry, falls through to the protected constructor and yields this base type.
        /// </summary>
        public static EmailMessageContentsResponseBaseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var typeName = DictionaryExtensions.GetTypeNameOrNull(json);
            Func<IDictionary<string, object>, EmailMessageContentsResponseBaseDataContract> f;
            // The null check comes first because Dictionary.TryGetValue throws
            // ArgumentNullException on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out f)) {
                return f(json);
            }
            return new EmailMessageContentsResponseBaseDataContract(json);
        }

        /// <summary>
        /// Maps type names to factory delegates. It is created and seeded only in the static
        /// constructor and changed afterwards only by RegisterSubtype.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailMessageContentsResponseBaseDataContract>> _SubtypeFactories;

        /// <summary>
        /// The indexer assignment adds a new name or replaces an existing factory, including either
        /// seeded entry. A null typeName throws ArgumentNullException.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailMessageContentsResponseBaseDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// The runtime runs this before any static member is first used, so the table exists before
        /// ConvertFromJson or RegisterSubtype can reach it.
        /// </summary>
        static EmailMessageContentsResponseBaseDataContract()
        {
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailMessageContentsResponseBaseDataContract>>();
            // The factories are lambdas, so each subtype's ConvertFromJson is called only when a
            // matching name is dispatched, not while the table is being seeded.
            _SubtypeFactories["urn:pelmedex.com:interactions.email:emailMessageContentsResponse"] = json => EmailMessageContentsResponseDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.email:recordedEmailMessageContentsResponse"] = json => RecordedEmailMessageContentsResponseDataContract.ConvertFromJson(json);
        }

        #endregion

        #region Other Overrides

        /// <summary>
        /// A member whose flag is false prints as "&lt;not set&gt;", and a member set to null
        /// prints as an empty value. Lists and nested contracts print whatever their own ToString
        /// returns; for List that is the type name, not the elements.
        /// </summary>
        public override string ToString()
        {
            return String.Format("[EmailMessageContentsResponseBaseDataContract: Subject='{0}', Sender='{1}', ToRecipients='{2}', CcRecipients='{3}', BccRecipients='{4}', ReplyToRecipients='{5}', Bodies='{6}', ReceivedTimestamp='{7}', Signature='{8}']", _SubjectHasValue ? Convert.ToString(_Subject) : "<not set>", _SenderHasValue ? Convert.ToString(_Sender) : "<not set>", _ToRecipientsHasValue ? Convert.ToString(_ToRecipients) : "<not set>", _CcRecipientsHasValue ? Convert.ToString(_CcRecipients) : "<not set>", _BccRecipientsHasValue ? Convert.ToString(_BccRecipients) : "<not set>", _ReplyToRecipientsHasValue ? Convert.ToString(_ReplyToRecipients) : "<not set>", _BodiesHasValue ? Convert.ToString(_Bodies) : "<not set>", _ReceivedTimestampHasValue ? Convert.ToString(_ReceivedTimestamp) : "<not set>", _SignatureHasValue ? Convert.ToString(_Signature) : "<not set>");
        }

        #endregion
    }
}
