using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    /// <summary>
    /// The Editable Contact Data Contact
    /// </summary>
    public class EditableOrgContactDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        // Private members ----------------

        private OrganizationContactDataContract _Contact;

        /// <summary>
        /// Set only by the Contact setter and never cleared, so assigning null still counts as set
        /// and is written out rather than omitted.
        /// </summary>
        private bool _ContactHasValue;

        private string _ContactId;

        private bool _ContactIdHasValue;

        // Private constants ----------------

        private const string _ContactPropertyName = "contact";

        private const string _ContactIdPropertyName = "contactId";

        // Constructors ----------------

        /// <summary>
        /// Default constructor
        /// </summary>
        public EditableOrgContactDataContract()
        {
        }

        /// <summary>
        /// Construct from values represented in a .Net dictionary object. This constructor is used by
        /// some of the Clients Server Library methods which process JSON-serialized data.
        /// </summary>
        /// <param name="json">A .Net dictionary object populated with values that represent a deserialized instance
        /// of this data contract.</param>
        protected EditableOrgContactDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // Each SetValue call reads one named member from the parsed dictionary and routes it
            // through the property setter, so a member present in the JSON also marks its HasValue
            // flag.
            json.SetValue(_ContactPropertyName,
                          v => Contact = v,
                          o0 => JsonConverters.ToObject<OrganizationContactDataContract>(o0, OrganizationContactDataContract.ConvertFromJson),
                          JsonBuilderOptions.None,
                          "EditableOrgContactDataContract");

            // The id is read independently of the contact, so either member may appear without the
            // other.
            json.SetValue(_ContactIdPropertyName,
                          v => ContactId = v,
                          JsonConverters.ToString,
                          JsonBuilderOptions.None,
                          "EditableOrgContactDataContract");
        }

        // Public properties ----------------

        /// <summary>
        /// Gets and sets the Contact property.
        /// </summary>
        public OrganizationContactDataContract Contact
        {
            get { return _Contact; }
            set
            {
                // Any assignment, including null, marks the property as set; there is no way to
                // unset it afterwards.
                _Contact = value;
                _ContactHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if a value has been set for Contact property.
        /// </summary>
        public bool ContactHasValue
        {
            get { return _ContactHasValue; }
        }

        /// <summary>
        /// Gets and sets the ContactId property.
        /// </summary>
        public string ContactId
        {
            get { return _ContactId; }
            set
            {
                // As with Contact, assigning null here still flips the flag, so the id member is
                // emitted even when empty.
                _ContactId = value;
                _ContactIdHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if a value has been set for ContactId property.
        /// </summary>
        public bool ContactIdHasValue
        {
            get { return _ContactIdHasValue; }
        }

        // Public methods ----------------

        /// <summary>
        /// Adds the properties of this data contract to the specified JsonBuilder object.
        /// </summary>
        /// <param name="builder">The JsonBuilder object to which the properties of this data contracts are to be added.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members go first so inherited fields are written before this type's own
            // members.
            base.AddMembers(builder);
            // The HasValue flag, not a null check, decides whether the member is written, which
            // keeps "not set" apart from "set to null".
            builder.AddMember(_ContactPropertyName, _Contact, _ContactHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ContactIdPropertyName, _ContactId, _ContactIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Create an instance of this data contract type from a JSON encoded string.
        /// </summary>
        /// <param name="json">The JSON string to be deserialized.</param>
        /// <returns>An instance of the EditableOrgContactDataContract.</returns>
        public static EditableOrgContactDataContract CreateFromJson(string json)
        {
            return EditableOrgContactDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Helper method to produce an instance of the EditableOrgContactDataContract from
        /// values stored in a .Net dictionary instance. The method will defer to subtype factories if appropriate.
        /// </summary>
        /// <param name="json">The .Net dictionary containing the deserialized JSON data.</param>
        /// <returns>An instance of the EditableOrgContactDataContract.</returns>
        public static EditableOrgContactDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            // A type name in the JSON selects a registered subtype factory; with no name or no
            // match, the base type is built.
            var t = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EditableOrgContactDataContract> factory;
            if (t != null && _SubtypeFactories.TryGetValue(t, out factory))
            {
                return factory(json);
            }
            return new EditableOrgContactDataContract(json);
        }

        /// <summary>
        /// Adds the given function to a map of factory methods used to produce subtypes instances known by the specified type name.
        /// </summary>
        /// <param name="typeName">The name of the type (i.e., as it appears in the type property when the data
        /// contract is serialized to JSON).</param>
        /// <param name="factory">A function that can produce an instance from a .Net dictionary.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EditableOrgContactDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory instead of
            // failing.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string representation of this instance, useful for debugging.
        /// </summary>
        /// <returns>A string representation of this instance, useful for debugging.</returns>
        public override string ToString()
        {
            // Unset members print as "<not set>" so they can be told apart from members set to
            // null or empty.
            return string.Format("[EditableOrgContactDataContract: Contact='{0}', ContactId='{1}']", _ContactHasValue ? Convert.ToString(_Contact) : "<not set>", _ContactIdHasValue ? Convert.ToString(_ContactId) : "<not set>");
        }

        /// <summary>
        /// Shared across all threads and instances; registration writes to it without locking.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EditableOrgContactDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EditableOrgContactDataContract>>();
    }
}
