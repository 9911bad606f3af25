using System;

using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Recordings
{
    /// <summary>
    /// This data contract contains all the possible values associated with a partial email recording session.
    /// </summary>
    public class EmailParametersDataContract : DataContractBase
    {
        #region Private Variables

        /// <summary>
        /// Every property uses the same pattern: a wire name, a value field and a has-value flag.
        /// Add all three when adding a property, and add it in the constructor, AddMembers and
        /// ToString.
        /// </summary>
        private const string _ToParticipantsPropertyName = "toParticipants";
        private EmailAddressListDataContract _ToParticipants;
        private bool _ToParticipantsHasValue;
        private const string _CcParticipantsPropertyName = "ccParticipants";
        private EmailAddressListDataContract _CcParticipants;
        private bool _CcParticipantsHasValue;
        private const string _ReplyToAddressPropertyName = "replyToAddress";
        private string _ReplyToAddress;
        private bool _ReplyToAddressHasValue;
        private const string _EmailSubjectPropertyName = "emailSubject";
        private string _EmailSubject;
        private bool _EmailSubjectHasValue;
        private const string _EmailBodyPropertyName = "emailBody";
        private string _EmailBody;
        private bool _EmailBodyHasValue;
        private const string _PriorityPropertyName = "priority";
        /// <summary>
        /// An unset priority reads as 0. Use PriorityHasValue to tell an unset priority from a
        /// priority of 0.
        /// </summary>
        private int _Priority;
        private bool _PriorityHasValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the EmailParametersDataContract class.
        /// </summary>
        public EmailParametersDataContract() {
        }

        /// <summary>
        /// Initializes a new instance of the EmailParametersDataContract class from json.
        /// </summary>
        /// <param name="json">The json.</param>
        protected EmailParametersDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Each value goes through its public setter, so has-value flags raised here match
            // those raised by caller assignments. The participant lists dispatch through
            // EmailAddressListDataContract.ConvertFromJson, so its registered subtypes apply.
            json.SetValue(_ToParticipantsPropertyName, v => ToParticipants = v, o => JsonConverters.ToObject(o, EmailAddressListDataContract.ConvertFromJson), JsonBuilderOptions.None, nameof(EmailParametersDataContract));
            json.SetValue(_CcParticipantsPropertyName, v => CcParticipants = v, o => JsonConverters.ToObject(o, EmailAddressListDataContract.ConvertFromJson), JsonBuilderOptions.None, nameof(EmailParametersDataContract));
            json.SetValue(_ReplyToAddressPropertyName, v => ReplyToAddress = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(EmailParametersDataContract));
            json.SetValue(_EmailSubjectPropertyName, v => EmailSubject = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(EmailParametersDataContract));
            json.SetValue(_EmailBodyPropertyName, v => EmailBody = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(EmailParametersDataContract));
            // The priority is read with the Int32 converter to match the int field and the
            // SerializeInt writer below.
            json.SetValue(_PriorityPropertyName, v => Priority = v, JsonConverters.ToInt32, JsonBuilderOptions.None, nameof(EmailParametersDataContract));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the list of email addresses who are intended to receive the email.
        /// </summary>
        public EmailAddressListDataContract ToParticipants {
            get {
                return _ToParticipants;
            }
            set
            {
                _ToParticipants = value;
                _ToParticipantsHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ToParticipants property has been set.
        /// </summary>
        public bool ToParticipantsHasValue {
            get {
                return _ToParticipantsHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the listening of email address who will be copied.
        /// </summary>
        public EmailAddressListDataContract CcParticipants {
            get {
                return _CcParticipants;
            }
            set
            {
                _CcParticipants = value;
                _CcParticipantsHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the CcParticipants property has been set.
        /// </summary>
        public bool CcParticipantsHasValue {
            get {
                return _CcParticipantsHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the reply to address.
        /// </summary>
        public string ReplyToAddress {
            get {
                return _ReplyToAddress;
            }
            set
            {
                _ReplyToAddress = value;
                _ReplyToAddressHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the ReplyToAddress property has been set.
        /// </summary>
        public bool ReplyToAddressHasValue {
            get {
                return _ReplyToAddressHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the subject of the email.
        /// </summary>
        public string EmailSubject {
            get {
                return _EmailSubject;
            }
            set
            {
                _EmailSubject = value;
                _EmailSubjectHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the EmailSubject property has been set.
        /// </summary>
        public bool EmailSubjectHasValue {
            get {
                return _EmailSubjectHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the body of the email.
        /// </summary>
        public string EmailBody {
            get {
                return _EmailBody;
            }
            set
            {
                _EmailBody = value;
                _EmailBodyHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the EmailBody property has been set.
        /// </summary>
        public bool EmailBodyHasValue {
            get {
                return _EmailBodyHasValue;
            }
        }

        /// <summary>
        /// Gets or sets the priority value associated with an email.
        /// </summary>
        public int Priority {
            get {
                return _Priority;
            }
            // Setting any value marks the priority as set, including 0.
            set
            {
                _Priority = value;
                _PriorityHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the Priority property has been set.
        /// </summary>
        public bool PriorityHasValue {
            get {
                return _PriorityHasValue;
            }
        }

        #endregion

        /// <summary>
        /// Add members to Dictionary for json.
        /// </summary>
        /// <param name="builder">The builder to add members to.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The members are written in this order, and each carries its own has-value flag
            // alongside the value.
            builder.AddMember(_ToParticipantsPropertyName, _ToParticipants, _ToParticipantsHasValue, options: JsonBuilderOptions.None, serializer: JsonBuilder.SerializeDataContract);
            builder.AddMember(_CcParticipantsPropertyName, _CcParticipants, _CcParticipantsHasValue, options: JsonBuilderOptions.None, serializer: JsonBuilder.SerializeDataContract);
            builder.AddMember(_ReplyToAddressPropertyName, _ReplyToAddress, _ReplyToAddressHasValue, options: JsonBuilderOptions.None, serializer: JsonBuilder.SerializeString);
            builder.AddMember(_EmailSubjectPropertyName, _EmailSubject, _EmailSubjectHasValue, options: JsonBuilderOptions.None, serializer: JsonBuilder.SerializeString);
            builder.AddMember(_EmailBodyPropertyName, _EmailBody, _EmailBodyHasValue, options: JsonBuilderOptions.None, serializer: JsonBuilder.SerializeString);
            builder.AddMember(_PriorityPropertyName, _Priority, _PriorityHasValue, options: JsonBuilderOptions.None, serializer: JsonBuilder.SerializeInt);
        }

        #region Json Conversions

        /// <summary>
        /// Creates an instance of <c>EmailParametersDataContract</c> from json.
        /// </summary>
        /// <param name="json">
        /// The json.
        /// </param>
        /// <returns>
        /// An instance of <c>EmailParametersDataContract</c>.
        /// </returns>
        public static EmailParametersDataContract CreateFromJson(string json) {
            // ParseObject returns the parse result as a dictionary, so a top-level JSON value that
            // is not an object throws ArgumentException here.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts json to an instance of <c>EmailParametersDataContract</c>.
        /// </summary>
        /// <param name="json">
        /// The json.
        /// </param>
        /// <returns>
        /// An instance of <c>EmailParametersDataContract</c>.
        /// </returns>
        public static EmailParametersDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EmailParametersDataContract> factory;
            // Unregistered or missing type names fall back to constructing this class directly.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new EmailParametersDataContract(json);
        }

        /// <summary>
        /// This static table is shared by all callers. Registrations remain for the life of the
        /// process.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailParametersDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailParametersDataContract>>();

        /// <summary>
        /// Register a type name and a method that creates an EmailParametersDataContract from json.
        /// If a Type Name matches, the corresponding factory will be used to create the EmailParametersDataContract.
        /// </summary>
        /// <param name="typeName">The typeName.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailParametersDataContract> factory)
        {
            // A duplicate type name overwrites the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        #region ToString

        /// <summary>
        /// Returns the string representation of EmailParametersDataContract object.  This is a helper function for
        /// logging and debugging that shows the values of a set properties.
        /// </summary>
        /// <returns>
        /// String representation of EmailParametersDataContract object.
        /// </returns>
        public override string ToString()
        {
            // A field prints "<not set>" only when its flag is false. The body and subject appear
            // in full, so the output can be long.
            return string.Format("[EmailParametersDataContract: ToParticipants='{0}', CcParticipants='{1}', ReplyToAddress='{2}', EmailSubject='{3}', EmailBody='{4}', Priority='{5}']"
                , _ToParticipantsHasValue ? Convert.ToString(_ToParticipants) : "<not set>"
                , _CcParticipantsHasValue ? Convert.ToString(_CcParticipants) : "<not set>"
                , _ReplyToAddressHasValue ? Convert.ToString(_ReplyToAddress) : "<not set>"
                , _EmailSubjectHasValue ? Convert.ToString(_EmailSubject) : "<not set>"
                , _EmailBodyHasValue ? Convert.ToString(_EmailBody) : "<not set>"
                , _PriorityHasValue ? Convert.ToString(_Priority) : "<not set>");
        }

        #endregion
    }
}
