/*
 * Holds the contents of an email response (subject, sender, four recipient lists, body parts,
 * received time and signature) and converts it to and from JSON. Each value is paired with a
 * HasValue flag that only its setter raises, so a member set to null can be told apart from one
 * never set. The flags decide what AddMembers writes and what ToString shows. Parsing goes through
 * ConvertFromJson, which reads the JSON type name and hands the dictionary to a factory registered
 * for that name, or builds this base type when no factory matches.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
    public class EmailContentsResponseBaseDataContract : DataContractBase
    {
        #region JSON Property Name Constants

        /// <summary>
        /// These JSON member names are shared by the reading constructor and AddMembers, so
        /// renaming one changes both the accepted input and the written output.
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

        #endregion
        
        #region Private fields
        
        /// <summary>
        /// Each backing field has a companion flag that starts false and is set to true only
        /// through the matching property setter, even when the assigned value is null.
        /// </summary>
        private string _Subject;
        private bool _SubjectHasValue;
        
        private EmailAddressDataContract _Sender;
        private bool _SenderHasValue;
        
        private List<EmailAddressDataContract> _ToRecipients;
        private bool _ToRecipientsHasValue;
        
        private List<EmailAddressDataContract> _CcRecipients;
        private bool _CcRecipientsHasValue;
        
        private List<EmailAddressDataContract> _BccRecipients;
        private bool _BccRecipientsHasValue;
        
        private List<EmailAddressDataContract> _ReplyToRecipients;
        private bool _ReplyToRecipientsHasValue;
        
        private List<EmailBodyDataContract> _Bodies;
        private bool _BodiesHasValue;
        
        /// <summary>
        /// DateTime is a value type, so an unset timestamp still holds default(DateTime); only
        /// _ReceivedTimestampHasValue shows whether a real time was assigned.
        /// </summary>
        private DateTime _ReceivedTimestamp;
        private bool _ReceivedTimestampHasValue;
        
        private EmailSignatureDataContract _Signature;
        private bool _SignatureHasValue;

        #endregion
        
        #region Subtype factory registration

        /// <summary>
        /// Static registry shared by every caller, mapping a JSON type name to a factory that
        /// builds the matching object. Assigning an existing key replaces the earlier factory, so
        /// the last registration for a name wins.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailContentsResponseBaseDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, EmailContentsResponseBaseDataContract>>();

        /// <summary>
        /// Runs once before the type is first used, so both built-in type names can be resolved
        /// before any call to ConvertFromJson or RegisterSubtype.
        /// </summary>
        static EmailContentsResponseBaseDataContract()
        {
            // Register known subtypes in the factory repository
            _SubtypeFactories["urn:pelmedex.com:interactions.email:emailContentsResponse"] =
                json => EmailContentsResponseDataContract.ConvertFromJson(json);
            // The lambdas must return something assignable to this base type, so each factory's
            // product can be returned directly from ConvertFromJson.
            _SubtypeFactories["urn:pelmedex.com:interactions.email:recordedEmailContentsResponse"] =
                json => RecordedEmailContentsResponseDataContract.ConvertFromJson(json);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its default and every HasValue flag false, so a new instance
        /// serializes none of its own members until properties are assigned.
        /// </summary>
        public EmailContentsResponseBaseDataContract()
            : base() {}

        /// <summary>
        /// base(json) runs first, so inherited members are read before this type's members. Each
        /// callback goes through the public setter, so any member that SetValue assigns also gets
        /// its HasValue flag set.
        /// </summary>
        protected EmailContentsResponseBaseDataContract(IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_SubjectPropertyName, v => { Subject = v; }, JsonConverters.ToString, JsonBuilderOptions.IncludeEmpty, "EmailContentsResponseBaseDataContract");
            // Sender, Bodies and ReceivedTimestamp use JsonBuilderOptions.Default, while the other
            // members use IncludeEmpty. AddMembers uses the same option for each member, so
            // reading and writing stay symmetric.
            json.SetValue(_SenderPropertyName, v => { Sender = v; }, o => JsonConverters.ToObject(o, EmailAddressDataContract.ConvertFromJson), JsonBuilderOptions.Default, "EmailContentsResponseBaseDataContract");
            // Nested converter: the outer ToList walks the JSON array and the inner ToObject turns
            // each element into an EmailAddressDataContract. The Cc, Bcc and ReplyTo lines repeat
            // this pattern.
            json.SetValue(_ToRecipientsPropertyName, v => { ToRecipients = v; }, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, EmailAddressDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeEmpty, "EmailContentsResponseBaseDataContract");
            json.SetValue(_CcRecipientsPropertyName, v => { CcRecipients = v; }, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, EmailAddressDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeEmpty, "EmailContentsResponseBaseDataContract");
            json.SetValue(_BccRecipientsPropertyName, v => { BccRecipients = v; }, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, EmailAddressDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeEmpty, "EmailContentsResponseBaseDataContract");
            json.SetValue(_ReplyToRecipientsPropertyName, v => { ReplyToRecipients = v; }, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, EmailAddressDataContract.ConvertFromJson)), JsonBuilderOptions.IncludeEmpty, "EmailContentsResponseBaseDataContract");
            // Bodies are converted element by element the same way, but through
            // EmailBodyDataContract.ConvertFromJson.
            json.SetValue(_BodiesPropertyName, v => { Bodies = v; }, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, EmailBodyDataContract.ConvertFromJson)), JsonBuilderOptions.Default, "EmailContentsResponseBaseDataContract");
            json.SetValue(_ReceivedTimestampPropertyName, v => { ReceivedTimestamp = v; }, JsonConverters.ToDateTime, JsonBuilderOptions.Default, "EmailContentsResponseBaseDataContract");
            json.SetValue(_SignaturePropertyName, v => { Signature = v; }, o => JsonConverters.ToObject(o, EmailSignatureDataContract.ConvertFromJson), JsonBuilderOptions.IncludeEmpty, "EmailContentsResponseBaseDataContract");
        }

        #endregion
        
        #region Public Properties

        /// <summary>
        /// Gets or sets subject. The subject for the item.
        /// </summary>
        public string Subject
        {
            get { return _Subject; }
            // Assigning through this setter, including assigning null, marks the subject as
            // present, and it is then serialized by AddMembers. The other setters below follow the
            // same rule.
            set
            {
                _Subject = value;
                _SubjectHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether subject has a value
        /// </summary>
        public bool SubjectHasValue
        {
            get { return _SubjectHasValue; }
        }

        /// <summary>
        /// Gets or sets sender. The email address to show as the sender of the item. This is not necessarily the sender's email address.
        /// </summary>
        public EmailAddressDataContract Sender
        {
            get { return _Sender; }
            set
            {
                _Sender = value;
                _SenderHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether sender has a value
        /// </summary>
        public bool SenderHasValue
        {
            get { return _SenderHasValue; }
        }

        /// <summary>
        /// Gets or sets toRecipients. The email address(es) of the To recipients.
        /// </summary>
        public List<EmailAddressDataContract> ToRecipients
        {
            get { return _ToRecipients; }
            set
            {
                _ToRecipients = value;
                _ToRecipientsHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether toRecipients has a value
        /// </summary>
        public bool ToRecipientsHasValue
        {
            get { return _ToRecipientsHasValue; }
        }

        /// <summary>
        /// Gets or sets ccRecipients. The email address(es) of the CC recipients.
        /// </summary>
        public List<EmailAddressDataContract> CcRecipients
        {
            get { return _CcRecipients; }
            set
            {
                _CcRecipients = value;
                _CcRecipientsHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether ccRecipients has a value
        /// </summary>
        public bool CcRecipientsHasValue
        {
            get { return _CcRecipientsHasValue; }
        }

        /// <summary>
        /// Gets or sets bccRecipients. The email address(es) of the BCC recipients.
        /// </summary>
        public List<EmailAddressDataContract> BccRecipients
        {
            get { return _BccRecipients; }
            set
            {
                _BccRecipients = value;
                _BccRecipientsHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether bccRecipients has a value
        /// </summary>
        public bool BccRecipientsHasValue
        {
            get { return _BccRecipientsHasValue; }
        }

        /// <summary>
        /// Gets or sets replyToRecipients. The email address(es) of the ReplyTo recipients.
        /// </summary>
        public List<EmailAddressDataContract> ReplyToRecipients
        {
            get { return _ReplyToRecipients; }
            set
            {
                _ReplyToRecipients = value;
                _ReplyToRecipientsHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether replyToRecipients has a value
        /// </summary>
        public bool ReplyToRecipientsHasValue
        {
            get { return _ReplyToRecipientsHasValue; }
        }

        /// <summary>
        /// Gets or sets bodies. The list of components that comprise the email body.
        /// </summary>
        public List<EmailBodyDataContract> Bodies
        {
            get { return _Bodies; }
            set
            {
                _Bodies = value;
                _BodiesHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether bodies has a value
        /// </summary>
        public bool BodiesHasValue
        {
            get { return _BodiesHasValue; }
        }

        /// <summary>
        /// Gets or sets receivedTimestamp. The timestamp for when the item was received.
        /// </summary>
        public DateTime ReceivedTimestamp
        {
            get { return _ReceivedTimestamp; }
            set
            {
                _ReceivedTimestamp = value;
                _ReceivedTimestampHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether receivedTimestamp has a value
        /// </summary>
        public bool ReceivedTimestampHasValue
        {
            get { return _ReceivedTimestampHasValue; }
        }

        /// <summary>
        /// Gets or sets signature. The email signature that was rendered for the user.
        /// </summary>
        public EmailSignatureDataContract Signature
        {
            get { return _Signature; }
            set
            {
                _Signature = value;
                _SignatureHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether signature has a value
        /// </summary>
        public bool SignatureHasValue
        {
            get { return _SignatureHasValue; }
        }

        #endregion
        
        #region Serialization/Deserialization

        /// <summary>
        /// Base members are added before this type's members, so inherited JSON members come first
        /// in the output. Each call passes the HasValue flag, which lets the builder decide whether
        /// a member that was never set is written at all.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_SubjectPropertyName, _Subject, _SubjectHasValue, JsonBuilderOptions.IncludeEmpty, JsonBuilder.SerializeString);
            builder.AddMember(_SenderPropertyName, _Sender, _SenderHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
            // Lists are written through SerializeList, which applies SerializeDataContract to each
            // element. This mirrors the nested converters used by the constructor.
            builder.AddMember(_ToRecipientsPropertyName, _ToRecipients, _ToRecipientsHasValue, JsonBuilderOptions.IncludeEmpty, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_CcRecipientsPropertyName, _CcRecipients, _CcRecipientsHasValue, JsonBuilderOptions.IncludeEmpty, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_BccRecipientsPropertyName, _BccRecipients, _BccRecipientsHasValue, JsonBuilderOptions.IncludeEmpty, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_ReplyToRecipientsPropertyName, _ReplyToRecipients, _ReplyToRecipientsHasValue, JsonBuilderOptions.IncludeEmpty, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_BodiesPropertyName, _Bodies, _BodiesHasValue, JsonBuilderOptions.Default, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            // The timestamp is written with SerializeDateTime, the counterpart of
            // JsonConverters.ToDateTime used when reading.
            builder.AddMember(_ReceivedTimestampPropertyName, _ReceivedTimestamp, _ReceivedTimestampHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDateTime);
            builder.AddMember(_SignaturePropertyName, _Signature, _SignatureHasValue, JsonBuilderOptions.IncludeEmpty, JsonBuilder.SerializeDataContract);
        }

        /// <summary>
        /// Parses the raw text into a dictionary first and then uses the same type-name dispatch as
        /// ConvertFromJson, so a string naming a registered subtype yields that subtype.
        /// </summary>
        public static EmailContentsResponseBaseDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Declared with new, so it hides the inherited static ConvertFromJson. Calls made through
        /// this type get the dispatching version.
        /// </summary>
        public static new EmailContentsResponseBaseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EmailContentsResponseBaseDataContract> subtypeFactory;
            // A missing type name (null) skips the lookup. For example, a type name of
            // "urn:pelmedex.com:interactions.email:recordedEmailContentsResponse" routes to
            // RecordedEmailContentsResponseDataContract.ConvertFromJson.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                return subtypeFactory(json);
            }
            // Fallback for a missing or unregistered type name: the JSON is read as this base
            // type, and only the members declared here and in the base class are kept.
            return new EmailContentsResponseBaseDataContract(json);
        }
        #endregion

        #region Subtype registration

        /// <summary>
        /// Adds or replaces the factory for typeName in the shared registry. Passing one of the two
        /// built-in names overrides the factory registered by the static constructor for every
        /// later ConvertFromJson call.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailContentsResponseBaseDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

        #endregion
        
        #region ToString()
        
        /// <summary>
        /// Each member prints "&lt;not set&gt;" when its flag is false, and otherwise prints the
        /// value through Convert.ToString. A set null therefore prints as an empty string, a List
        /// prints its type name rather than its items, and the timestamp follows the current
        /// culture's format.
        /// </summary>
        public override string ToString()
        {
            return String.Format("[EmailContentsResponseBaseDataContract: Subject='{0}', Sender='{1}', ToRecipients='{2}', CcRecipients='{3}', BccRecipients='{4}', ReplyToRecipients='{5}', Bodies='{6}', ReceivedTimestamp='{7}', Signature='{8}']",
                _SubjectHasValue ? Convert.ToString(_Subject) : "<not set>",
                _SenderHasValue ? Convert.ToString(_Sender) : "<not set>",
                _ToRecipientsHasValue ? Convert.ToString(_ToRecipients) : "<not set>",
                _CcRecipientsHasValue ? Convert.ToString(_CcRecipients) : "<not set>",
                _BccRecipientsHasValue ? Convert.ToString(_BccRecipients) : "<not set>",
                _ReplyToRecipientsHasValue ? Convert.ToString(_ReplyToRecipients) : "<not set>",
                _BodiesHasValue ? Convert.ToString(_Bodies) : "<not set>",
                _ReceivedTimestampHasValue ? Convert.ToString(_ReceivedTimestamp) : "<not set>",
                _SignatureHasValue ? Convert.ToString(_Signature) : "<not set>");
        }
        #endregion
        
    }
}
