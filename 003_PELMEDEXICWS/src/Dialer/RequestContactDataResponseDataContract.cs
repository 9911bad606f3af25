using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// All Members in this type are optional and not all are included in every response message.
    /// If the response has a contacts property then one or more contacts were acquired. A null contacts property indicates
    /// that there as no contact. An empty list means that there was an error or the message had expired.
    /// </summary>
    public class RequestContactDataResponseDataContract : DataContractBase
    {
        /// <summary>
        /// The JSON member name used both when reading and when writing, so changing it breaks
        /// round trips with the service.
        /// </summary>
        private const string _ContactsPropertyName = "contacts";

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestContactDataResponseDataContract"/> class.
        /// </summary>
        public RequestContactDataResponseDataContract()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RequestContactDataResponseDataContract"/> class from a JSON dictionary structure.
        /// </summary>
        /// <param name="json">The JSON dictionary structure used to initialize this instance.</param>
        protected RequestContactDataResponseDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // SetValue is handed a setter lambda, so the Contacts property setter runs and marks
            // the member as present. Each list element goes through
            // ContactDataContract.ConvertFromJson, which means registered contact subtypes are
            // honored.
            json.SetValue(_ContactsPropertyName, v => Contacts = v, o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject<ContactDataContract>(o1, ContactDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "RequestContactDataResponseDataContract");
        }

        /// <summary>
        /// Gets and sets the Contacts.
        /// </summary>
        public List<ContactDataContract> Contacts
        {
            get
            {
                return _Contacts;
            }

            // Assigning null still counts as set, so a null list is written out rather than
            // omitted. That keeps the documented difference between no contact (null) and an error
            // or expiry (empty list).
            set
            {
                _Contacts = value;
                _ContactsHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether the Contacts has been set.
        /// </summary>
        public bool ContactsHasValue
        {
            get
            {
                return _ContactsHasValue;
            }
        }

        /// <summary>
        /// Adds all of the serializable members to the specified <see cref="JsonBuilder"/>.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder"/> to add the serializable members to.</param>
        [SuppressMessage("Microsoft.Design", "CA1062", Justification = "The built-in code generator does not generate argument checks.")]
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The member is written only when _ContactsHasValue is true; a set null list is written
            // as null.
            builder.AddMember(_ContactsPropertyName, _Contacts, _ContactsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="RequestContactDataResponseDataContract"/> class from a JSON structure.
        /// </summary>
        /// <param name="json">A <see cref="String"/> containing the JSON structure to create the instance from.</param>
        /// <returns>A new instance of the <see cref="RequestContactDataResponseDataContract"/> class.</returns>
        public static RequestContactDataResponseDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates a new instance of the <see cref="RequestContactDataResponseDataContract"/> class from a JSON dictionary structure.
        /// </summary>
        /// <param name="json">An <see cref="IDictionary{TKey, TValue}"/> containing a JSON dictionary structure to initialize the instance with.</param>
        /// <returns>A new instance of the <see cref="RequestContactDataResponseDataContract"/> class.</returns>
        public static RequestContactDataResponseDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A registered "__type" value takes priority. A missing or unknown type falls back to
            // building this base class.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, RequestContactDataResponseDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory))
                return factory(json);

            return new RequestContactDataResponseDataContract(json);
        }

        /// <summary>
        /// Registers a factory function that can be used to create an instance of a sub-type of the <see cref="RequestContactDataResponseDataContract"/> type (or an override of the <see cref="CreateFromJson(string)"/> 
        /// method for this type) based on the value of the "__type" member of the JSON dictionary structure.
        /// </summary>
        /// <param name="typeName">The value of the "__type" member that indicates that <paramref name="factory"/> should be used to create an instance.</param>
        /// <param name="factory">The factory function to create an instance of a sub-type that is identified by type name <paramref name="typeName"/>.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, RequestContactDataResponseDataContract> factory)
        {
            // The indexer replaces any factory already registered under the same name, so the last
            // registration wins. The map is static and shared, with no locking.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Gets a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>A <see cref="System.String"/> that represents this instance.</returns>
        public override string ToString()
        {
            // "<not set>" is kept separate from a set null value, so logs can tell an absent
            // member from an explicit null.
            return string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "[RequestContactDataResponseDataContract: Contacts='{0}']", _ContactsHasValue ? Convert.ToString(_Contacts) : "<not set>");
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, RequestContactDataResponseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, RequestContactDataResponseDataContract>>();
        private List<ContactDataContract> _Contacts;
        private bool _ContactsHasValue;
    }
}
