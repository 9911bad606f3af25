using System;

using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Recordings
{
    /// <summary>
    /// List of participants contained in an EmailAddressListDataContract.
    /// </summary>
    public class EmailAddressListDataContract : DataContractBase
    {
        #region Private Variables

        /// <summary>
        /// JSON member name; used both when reading in the constructor and when writing in
        /// AddMembers, so a change here changes the wire name in both directions.
        /// </summary>
        private const string _EmailAddressesPropertyName = "emailAddresses";
        private List<EmailAddressDataContract> _EmailAddresses;
        private bool _EmailAddressesHasValue;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the EmailAddressListDataContract class.
        /// </summary>
        public EmailAddressListDataContract() {
        }

        /// <summary>
        /// Initializes a new instance of the EmailAddressListDataContract class from json.
        /// </summary>
        /// <param name="json">The json.</param>
        protected EmailAddressListDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // The value is assigned through the public setter, so reading from JSON raises the
            // has-value flag the same way a caller assignment does. Each list element is converted
            // through EmailAddressDataContract.ConvertFromJson, so registered subtypes apply per
            // element.
            json.SetValue(_EmailAddressesPropertyName, v => EmailAddresses = v, o => JsonConverters.ToList(o, o1 => JsonConverters.ToObject(o1, EmailAddressDataContract.ConvertFromJson)), JsonBuilderOptions.None, nameof(EmailAddressListDataContract));
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the email addresses list to be sent with an email recording.
        /// </summary>
        public List<EmailAddressDataContract> EmailAddresses {
            get {
                return _EmailAddresses;
            }
            // Any assignment marks the property as set, including null. A null list therefore
            // counts as set and is distinct from a list that was never assigned.
            set
            {
                _EmailAddresses = value;
                // Nothing in this class clears this flag. Once set, it stays set for the life of
                // the instance.
                _EmailAddressesHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the EmailAddresses property has been set.
        /// </summary>
        public bool EmailAddressesHasValue {
            get {
                return _EmailAddressesHasValue;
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
            // The has-value flag is passed along with the list. Each element is written with the
            // data-contract serializer.
            builder.AddMember(_EmailAddressesPropertyName, _EmailAddresses, _EmailAddressesHasValue, options: JsonBuilderOptions.None, serializer: list => JsonBuilder.SerializeList(list, JsonBuilder.SerializeDataContract));
        }

        #region Json Conversions

        /// <summary>
        /// Creates an instance of <c>EmailAddressListDataContract</c> from json.
        /// </summary>
        /// <param name="json">
        /// The json.
        /// </param>
        /// <returns>
        /// An instance of <c>EmailAddressListDataContract</c>.
        /// </returns>
        public static EmailAddressListDataContract CreateFromJson(string json) {
            // ParseObject returns the parse result as a dictionary. A top-level JSON value that is
            // not an object makes it throw ArgumentException.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts json to an instance of <c>EmailAddressListDataContract</c>.
        /// </summary>
        /// <param name="json">
        /// The json.
        /// </param>
        /// <returns>
        /// An instance of <c>EmailAddressListDataContract</c>.
        /// </returns>
        public static EmailAddressListDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EmailAddressListDataContract> factory;
            // The base type is used when there is no type name, or when the name has no registered
            // factory.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new EmailAddressListDataContract(json);
        }

        /// <summary>
        /// Shared by every caller in the process and filled only through RegisterSubtype.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EmailAddressListDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EmailAddressListDataContract>>();

        /// <summary>
        /// Register a type name and a method that creates an EmailAddressListDataContract from json.
        /// If a Type Name matches, the corresponding factory will be used to create the EmailAddressListDataContract.
        /// </summary>
        /// <param name="typeName">The typeName.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EmailAddressListDataContract> factory)
        {
            // The indexer replaces any earlier factory under the same name, so the last
            // registration wins.
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        #region ToString

        /// <summary>
        /// Returns the string representation of EmailAddressListDataContract object.  This is a helper function for
        /// logging and debugging that shows the values of a set properties.
        /// </summary>
        /// <returns>
        /// String representation of EmailAddressListDataContract object.
        /// </returns>
        public override string ToString()
        {
            // "<not set>" appears only when the setter was never called. A property set to null
            // prints as an empty value instead.
            return string.Format("[EmailAddressListDataContract: EmailAddresses='{0}']", _EmailAddressesHasValue ? Convert.ToString(_EmailAddresses) : "<not set>");
        }

        #endregion
    }
}
