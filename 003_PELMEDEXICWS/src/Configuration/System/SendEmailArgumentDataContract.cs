/*
 * Holds the arguments for sending an email (a recipient list, a subject and a body) and converts
 * them to and from JSON. CreateFromJson parses text, and ConvertFromJson dispatches on the type
 * name to a registered factory or to the protected constructor. That constructor reads recipients,
 * subject and body in that order through the property setters. AddMembers writes the same three
 * keys back after the base members. Each setter also raises a HasValue flag, so a member set to
 * null can be told apart from one never set.
 */
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.System
{
    public class SendEmailArgumentDataContract : DataContractBase
    {
        public SendEmailArgumentDataContract()
        {
        }
				/// <summary>
				/// Recipients is read as a list of strings without NullsAllowed, while subject and
				/// body pass NullsAllowed. AddMembers uses the same split when writing.
				/// </summary>
				protected SendEmailArgumentDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // Each list element is converted with JsonConverters.ToString, and the resulting
            // List<string> is assigned through the Recipients setter.
            json.SetValue(
                _RecipientsPropertyName,
                delegate(global::System.Collections.Generic.List<string> v) { Recipients = v; },
                o0 => JsonConverters.ToList<string>(o0, JsonConverters.ToString),
                contractName: "SendEmailArgumentDataContract"
            );
            json.SetValue(
                _SubjectPropertyName,
                delegate(string v) { Subject = v; },
                JsonConverters.ToString,
                JsonBuilderOptions.NullsAllowed,
                contractName: "SendEmailArgumentDataContract"
            );
            json.SetValue(
                _BodyPropertyName,
                delegate(string v) { Body = v; },
                JsonConverters.ToString,
                JsonBuilderOptions.NullsAllowed,
                contractName: "SendEmailArgumentDataContract"
            );
        }
				/// <summary>
        /// A list of strings representing email addresses for the recipients to receive the email.
        /// </summary>
        public global::System.Collections.Generic.List<string> Recipients
        {
            get
            {
                return _Recipients;
            }
            // The setter stores the caller's list reference, not a copy, so later changes to that
            // list show up when the contract is serialized.
            set
            {
                _Recipients = value;
                _RecipientsHasValue = true;
            }
        }
        /// <summary>
        /// Tests whether the <c>Recipients</c> property has been set
        /// </summary>
        public bool RecipientsHasValue { get { return _RecipientsHasValue; } }
        /// <summary>
        /// The subject line for the email to send.
        /// </summary>
        public string Subject
        {
            get
            {
                return _Subject;
            }
            // Any assignment, including null, marks Subject as set, so an explicit null subject
            // reaches AddMembers with its flag raised.
            set
            {
                _Subject = value;
                _SubjectHasValue = true;
            }
        }
        /// <summary>
        /// Tests whether the <c>Subject</c> property has been set
        /// </summary>
        public bool SubjectHasValue { get { return _SubjectHasValue; } }

        /// <summary>
        /// The body text for the email to send.
        /// </summary>
        public string Body
        {
            get
            {
                return _Body;
            }
            set
            {
                _Body = value;
                _BodyHasValue = true;
            }
        }
        /// <summary>
        /// Tests whether the <c>Body</c> property has been set
        /// </summary>
        public bool BodyHasValue { get { return _BodyHasValue; } }
        /// <summary>
        /// Writes happen in this order: base members, then recipients, subject and body. The
        /// recipients serializer writes each address with SerializeString.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_RecipientsPropertyName, _Recipients, _RecipientsHasValue, serializer: list0 => JsonBuilder.SerializeList<string>(list0, JsonBuilder.SerializeString));
            builder.AddMember(_SubjectPropertyName, _Subject, _SubjectHasValue, JsonBuilderOptions.NullsAllowed, JsonBuilder.SerializeString);
            builder.AddMember(_BodyPropertyName, _Body, _BodyHasValue, JsonBuilderOptions.NullsAllowed, JsonBuilder.SerializeString);
        }
        /// <summary>
        /// The top level of the JSON must be an object, because ParseObject only returns a
        /// dictionary and throws ArgumentException otherwise.
        /// </summary>
        public static SendEmailArgumentDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        /// <summary>
        /// A registered type name goes to its factory. A missing or unregistered name falls back to
        /// building this class from the dictionary.
        /// </summary>
        public static SendEmailArgumentDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var typeName = json.GetTypeNameOrNull();
            global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SendEmailArgumentDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }
            return new SendEmailArgumentDataContract(json);
        }
        static readonly global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SendEmailArgumentDataContract>> _SubtypeFactories
            = new global::System.Collections.Generic.Dictionary<string, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SendEmailArgumentDataContract>>();
        /// <summary>
        /// Registering an existing name replaces its factory, because the indexer overwrites.
        /// </summary>
        public static void RegisterSubtype(string typeName, global::System.Func<global::System.Collections.Generic.IDictionary<string, object>, SendEmailArgumentDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }
        public override string ToString()
        {
            // Recipients prints through the list's own ToString, giving its type name rather than
            // the addresses, while subject and body print as text or <not set>.
            return string.Format(
                "[SendEmailArgumentDataContract: Recipients='{0}', Subject='{1}', Body='{2}']",
                _RecipientsHasValue ? global::System.Convert.ToString(_Recipients) : "<not set>",
                _SubjectHasValue ? global::System.Convert.ToString(_Subject) : "<not set>",
                _BodyHasValue ? global::System.Convert.ToString(_Body) : "<not set>"
            );
        }
        /// <summary>
        /// These key constants are shared by the constructor and AddMembers, so each one names the
        /// member in both directions.
        /// </summary>
        private const string _RecipientsPropertyName = "recipients";
        private global::System.Collections.Generic.List<string> _Recipients;
        private bool _RecipientsHasValue = false;
        private const string _SubjectPropertyName = "subject";
        private string _Subject;
        private bool _SubjectHasValue = false;
        private const string _BodyPropertyName = "body";
        private string _Body;
        private bool _BodyHasValue = false;
    }
}
