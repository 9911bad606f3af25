using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    /// <summary>
    /// Pairs a full contact with its identifier for editing a stored contact entry; each field
    /// keeps a has-value flag so JSON output carries only fields that were set.
    /// </summary>
    public class EditableContactDataContract : DataContractBase
    {
        /// <summary>
        /// These names are the JSON member keys used both when parsing and when building output, so
        /// renaming one breaks the round trip.
        /// </summary>
        private const string _ContactPropertyName = "contact";
        private const string _ContactIdPropertyName = "contactId";

        public EditableContactDataContract()
        {
        }

        /// <summary>
        /// Protected so construction from JSON goes through ConvertFromJson, which can first
        /// dispatch to a registered subtype factory.
        /// </summary>
        protected EditableContactDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Assigning through the property setter marks the field as set, so a parsed contact is
            // written back out even when its value is null.
            json.SetValue(_ContactPropertyName, v => Contact = v, o => JsonConverters.ToObject<ContactDataContract>(o, ContactDataContract.ConvertFromJson), contractName: "EditableContactDataContract");
            json.SetValue(_ContactIdPropertyName, v => ContactId = v, JsonConverters.ToString, contractName: "EditableContactDataContract");
        }

        private ContactDataContract _Contact;
        private bool _ContactHasValue;

        /// <summary>
        /// A complete contact.
        /// </summary>
        public ContactDataContract Contact
        {
            get { return _Contact; }
            // Setting the property, even to null, marks it as set; there is no way to clear the
            // flag again.
            set { _Contact = value; _ContactHasValue = true; }
        }

        /// <summary>
        /// Gets a value indicating whether the value for Contact has been set.
        /// This value is true if, and only if, Contact has been set.
        /// </summary>
        public bool ContactHasValue
        {
            get { return _ContactHasValue; }
        }

        private string _ContactId;
        private bool _ContactIdHasValue;

        /// <summary>
        /// The identifier of the contact entry. This parameter must match the URI
        /// to which the PUT request is directed.
        /// </summary>
        public string ContactId
        {
            get { return _ContactId; }
            set { _ContactId = value; _ContactIdHasValue = true; }
        }

        /// <summary>
        /// Gets a value indicating whether the value for ContactId has been set.
        /// This value is true if, and only if, ContactId has been set.
        /// </summary>
        public bool ContactIdHasValue
        {
            get { return _ContactIdHasValue; }
        }

        /// <summary>
        /// Adds the members for this data contract to a <see cref="JsonBuilder"/>.
        /// </summary>
        /// <param name="builder">The <see cref="JsonBuilder"/> to add the members to. Must not be null.</param>
        /// <remarks>Subtypes must add their members to the provided <see cref="JsonBuilder"/>.</remarks>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members go first so subtypes and this type append theirs to the same builder in
            // a fixed order.
            base.AddMembers(builder);
            // An unset contact is skipped rather than sent as null, which lets a caller
            // distinguish "not supplied" from "set to null".
            builder.AddMember<ContactDataContract>(_ContactPropertyName, _Contact, _ContactHasValue, serializer: JsonBuilder.SerializeDataContract);
            builder.AddMember<string>(_ContactIdPropertyName, _ContactId, _ContactIdHasValue, serializer: JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Creates an instance of <see cref="EditableContactDataContract"/> from JSON.
        /// </summary>
        /// <param name="json">The JSON to convert to an instance of<see cref="EditableContactDataContract"/>. Must not be null or the empty string.</param>
        /// <returns>An instance of <see cref="EditableContactDataContract"/> parsed from JSON.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="json"/> was <null>.</null></exception>
        /// <exception cref="ArgumentException"><paramref name="json"/> was the empty string.</exception>
        public static EditableContactDataContract CreateFromJson(string json)
        {
            // Parses the string into a JSON object and reuses the dictionary path, so subtype
            // dispatch applies here too.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Creates an instance of <see cref="EditableContactDataContract"/> from JSON.
        /// </summary>
        /// <param name="json">The JSON to convert to an instance of<see cref="EditableContactDataContract"/>. Must not be null.</param>
        /// <returns>An instance of <see cref="EditableContactDataContract"/> parsed from JSON.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="json"/> was <null>.</null></exception>
        public static EditableContactDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name, or one with no registered factory, falls back to building this
            // base type.
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EditableContactDataContract> factory;
            if (typeName != null
                && _SubtypeFactories.TryGetValue(typeName, out factory))
            {
                return factory(json);
            }

            return new EditableContactDataContract(json);
        }

        /// <summary>
        /// Shared by all callers and not synchronized; registration is meant to finish before
        /// parsing begins.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EditableContactDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EditableContactDataContract>>();

        /// <summary>
        /// Registers a factory for a particular subtype.
        /// </summary>
        /// <param name="typeName">The name of the subtype. Must not be null.</param>
        /// <param name="factory">The factory for the subtype. Must not be null.</param>
        /// <exception cref="ArgumentNullException"><paramref name="typeName"/> was <null>.</null>
        /// -or-
        ///<paramref name="factory"/> was <null>.</null></exception>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EditableContactDataContract> factory)
        {
            // Registering the same type name again replaces the earlier factory instead of
            // throwing.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Unset fields show as "<not set>" so they read differently from a field that was set
            // to null or empty.
            return string.Format("[EditableContactDataContract: Contact='{0}', ContactId='{1}']",
                _ContactHasValue ? Convert.ToString(_Contact) : "<not set>",
                _ContactIdHasValue ? Convert.ToString(_ContactId) : "<not set>"
                );
        }
    }
}
