using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    /// <summary>
    /// Organizational data for an editable organization.
    /// </summary>
    public class EditableOrgEntryDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        // Private members ----------------

        private OrganizationDataContract _Organization;

        /// <summary>
        /// Like every HasValue flag in this type, it is set by the setter and never cleared.
        /// </summary>
        private bool _OrganizationHasValue;

        /// <summary>
        /// Contacts are added as whole contact records, while changes use the editable wrapper and
        /// removals use plain ids.
        /// </summary>
        private List<OrganizationContactDataContract> _OrganizationContactsAdded;

        private bool _OrganizationContactsAddedHasValue;

        private List<EditableOrgContactDataContract> _OrganizationContactsChanged;

        private bool _OrganizationContactsChangedHasValue;

        /// <summary>
        /// Removed contacts are listed by id string only.
        /// </summary>
        private List<string> _OrganizationContactsRemoved;

        private bool _OrganizationContactsRemovedHasValue;

        private List<LocationDataContract> _LocationsAdded;

        private bool _LocationsAddedHasValue;

        private List<EditablelocationDataContract> _LocationsChanged;

        private bool _LocationsChangedHasValue;

        private List<string> _LocationsRemoved;

        private bool _LocationsRemovedHasValue;

        // Private constants ----------------

        private const string _OrganizationPropertyName = "organization";

        private const string _OrganizationContactsAddedPropertyName = "organizationContactsAdded";

        private const string _OrganizationContactsChangedPropertyName = "organizationContactsChanged";

        private const string _OrganizationContactsRemovedPropertyName = "organizationContactsRemoved";

        private const string _LocationsAddedPropertyName = "locationsAdded";

        private const string _LocationsChangedPropertyName = "locationsChanged";

        private const string _LocationsRemovedPropertyName = "locationsRemoved";

        // Constructors ----------------

        /// <summary>
        /// Default constructor
        /// </summary>
        public EditableOrgEntryDataContract()
        {
        }

        /// <summary>
        /// Construct from values represented in a .Net dictionary object. This constructor is used by
        /// some of the Clients Server Library methods which process JSON-serialized data.
        /// </summary>
        /// <param name="json">A .Net dictionary object populated with values that represent a deserialized instance
        /// of this data contract.</param>
        protected EditableOrgEntryDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            json.SetValue(_OrganizationPropertyName,
                          v => Organization = v,
                          o0 => JsonConverters.ToObject<OrganizationDataContract>(o0, OrganizationDataContract.ConvertFromJson),
                          JsonBuilderOptions.None,
                          "EditableOrgEntryDataContract");

            // AllowEmptyList is passed so an empty array in the JSON is kept as a set, empty list
            // rather than being dropped.
            json.SetValue(_OrganizationContactsAddedPropertyName,
                          v => OrganizationContactsAdded = v,
                          o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject<OrganizationContactDataContract>(o1, OrganizationContactDataContract.ConvertFromJson)),
                          JsonBuilderOptions.AllowEmptyList,
                          "EditableOrgEntryDataContract");

            // Each changed entry goes through EditableOrgContactDataContract.ConvertFromJson, so
            // registered subtypes of it apply here too.
            json.SetValue(_OrganizationContactsChangedPropertyName,
                          v => OrganizationContactsChanged = v,
                          o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject<EditableOrgContactDataContract>(o1, EditableOrgContactDataContract.ConvertFromJson)),
                          JsonBuilderOptions.AllowEmptyList,
                          "EditableOrgEntryDataContract");

            // Removal lists hold only ids, converted one by one with JsonConverters.ToString.
            json.SetValue(_OrganizationContactsRemovedPropertyName,
                          v => OrganizationContactsRemoved = v,
                          o0 => JsonConverters.ToList(o0, JsonConverters.ToString),
                          JsonBuilderOptions.AllowEmptyList,
                          "EditableOrgEntryDataContract");

            json.SetValue(_LocationsAddedPropertyName,
                          v => LocationsAdded = v,
                          o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject<LocationDataContract>(o1, LocationDataContract.ConvertFromJson)),
                          JsonBuilderOptions.AllowEmptyList,
                          "EditableOrgEntryDataContract");

            // Changed locations use the EditablelocationDataContract type as it is named.
            json.SetValue(_LocationsChangedPropertyName,
                          v => LocationsChanged = v,
                          o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject<EditablelocationDataContract>(o1, EditablelocationDataContract.ConvertFromJson)),
                          JsonBuilderOptions.AllowEmptyList,
                          "EditableOrgEntryDataContract");

            json.SetValue(_LocationsRemovedPropertyName,
                          v => LocationsRemoved = v,
                          o0 => JsonConverters.ToList(o0, JsonConverters.ToString),
                          JsonBuilderOptions.AllowEmptyList,
                          "EditableOrgEntryDataContract");
        }

        // Public properties ----------------

        /// <summary>
        /// Gets and sets the Organization property.
        /// </summary>
        public OrganizationDataContract Organization
        {
            get { return _Organization; }
            set
            {
                _Organization = value;
                _OrganizationHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if a value has been set for Organization property.
        /// </summary>
        public bool OrganizationHasValue
        {
            get { return _OrganizationHasValue; }
        }

        /// <summary>
        /// Gets and sets the OrganizationContactsAdded property.
        /// </summary>
        public List<OrganizationContactDataContract> OrganizationContactsAdded
        {
            get { return _OrganizationContactsAdded; }
            set
            {
                // The list is stored by reference; later changes to it by the caller show up when
                // this contract is serialized.
                _OrganizationContactsAdded = value;
                _OrganizationContactsAddedHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if a value has been set for OrganizationContactsAdded property.
        /// </summary>
        public bool OrganizationContactsAddedHasValue
        {
            get { return _OrganizationContactsAddedHasValue; }
        }

        /// <summary>
        /// Gets and sets the OrganizationContactsChanged property.
        /// </summary>
        public List<EditableOrgContactDataContract> OrganizationContactsChanged
        {
            get { return _OrganizationContactsChanged; }
            set
            {
                _OrganizationContactsChanged = value;
                _OrganizationContactsChangedHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if a value has been set for OrganizationContactsChanged property.
        /// </summary>
        public bool OrganizationContactsChangedHasValue
        {
            get { return _OrganizationContactsChangedHasValue; }
        }

        /// <summary>
        /// Gets and sets the OrganizationContactsRemoved property.
        /// </summary>
        public List<string> OrganizationContactsRemoved
        {
            get { return _OrganizationContactsRemoved; }
            set
            {
                _OrganizationContactsRemoved = value;
                _OrganizationContactsRemovedHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if a value has been set for OrganizationContactsRemoved property.
        /// </summary>
        public bool OrganizationContactsRemovedHasValue
        {
            get { return _OrganizationContactsRemovedHasValue; }
        }

        /// <summary>
        /// Gets and sets the LocationsAdded property.
        /// </summary>
        public List<LocationDataContract> LocationsAdded
        {
            get { return _LocationsAdded; }
            set
            {
                _LocationsAdded = value;
                _LocationsAddedHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if a value has been set for LocationsAdded property.
        /// </summary>
        public bool LocationsAddedHasValue
        {
            get { return _LocationsAddedHasValue; }
        }

        /// <summary>
        /// Gets and sets the LocationsChanged property.
        /// </summary>
        public List<EditablelocationDataContract> LocationsChanged
        {
            get { return _LocationsChanged; }
            set
            {
                _LocationsChanged = value;
                _LocationsChangedHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if a value has been set for LocationsChanged property.
        /// </summary>
        public bool LocationsChangedHasValue
        {
            get { return _LocationsChangedHasValue; }
        }

        /// <summary>
        /// Gets and sets the LocationsRemoved property.
        /// </summary>
        public List<string> LocationsRemoved
        {
            get { return _LocationsRemoved; }
            set
            {
                _LocationsRemoved = value;
                _LocationsRemovedHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if a value has been set for LocationsRemoved property.
        /// </summary>
        public bool LocationsRemovedHasValue
        {
            get { return _LocationsRemovedHasValue; }
        }

        // Public methods ----------------

        /// <summary>
        /// Adds the properties of this data contract to the specified JsonBuilder object.
        /// </summary>
        /// <param name="builder">The JsonBuilder object to which the properties of this data contracts are to be added.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Members are written in a fixed order: organization, then contact
            // added/changed/removed, then location added/changed/removed.
            base.AddMembers(builder);
            builder.AddMember(_OrganizationPropertyName, _Organization, _OrganizationHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            // The list options mirror the constructor's AllowEmptyList, so a set but empty list is
            // written out and reads back as set.
            builder.AddMember(_OrganizationContactsAddedPropertyName, _OrganizationContactsAdded, _OrganizationContactsAddedHasValue, JsonBuilderOptions.AllowEmptyList, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_OrganizationContactsChangedPropertyName, _OrganizationContactsChanged, _OrganizationContactsChangedHasValue, JsonBuilderOptions.AllowEmptyList, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            // String id lists are serialized element by element with SerializeString, matching the
            // ToString conversion used when reading.
            builder.AddMember(_OrganizationContactsRemovedPropertyName, _OrganizationContactsRemoved, _OrganizationContactsRemovedHasValue, JsonBuilderOptions.AllowEmptyList, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            builder.AddMember(_LocationsAddedPropertyName, _LocationsAdded, _LocationsAddedHasValue, JsonBuilderOptions.AllowEmptyList, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LocationsChangedPropertyName, _LocationsChanged, _LocationsChangedHasValue, JsonBuilderOptions.AllowEmptyList, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LocationsRemovedPropertyName, _LocationsRemoved, _LocationsRemovedHasValue, JsonBuilderOptions.AllowEmptyList, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }

        /// <summary>
        /// Create an instance of this data contract type from a JSON encoded string.
        /// </summary>
        /// <param name="json">The JSON string to be deserialized.</param>
        /// <returns>An instance of the EditableOrgEntryDataContract.</returns>
        public static EditableOrgEntryDataContract CreateFromJson(string json)
        {
            return EditableOrgEntryDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Helper method to produce an instance of the EditableOrgEntryDataContract from
        /// values stored in a .Net dictionary instance. The method will defer to subtype factories if appropriate.
        /// </summary>
        /// <param name="json">The .Net dictionary containing the deserialized JSON data.</param>
        /// <returns>An instance of the EditableOrgEntryDataContract.</returns>
        public static EditableOrgEntryDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            var t = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EditableOrgEntryDataContract> factory;
            // A missing type name or one never registered falls through to constructing this class
            // directly.
            if (t != null && _SubtypeFactories.TryGetValue(t, out factory))
            {
                return factory(json);
            }
            return new EditableOrgEntryDataContract(json);
        }

        /// <summary>
        /// Adds the given function to a map of factory methods used to produce subtypes instances known by the specified type name.
        /// </summary>
        /// <param name="typeName">The name of the type (i.e., as it appears in the type property when the data
        /// contract is serialized to JSON).</param>
        /// <param name="factory">A function that can produce an instance from a .Net dictionary.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EditableOrgEntryDataContract> factory)
        {
            // Later registration for the same name wins.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string representation of this instance, useful for debugging.
        /// </summary>
        /// <returns>A string representation of this instance, useful for debugging.</returns>
        public override string ToString()
        {
            // Lists go through Convert.ToString, which gives the list's type name rather than its
            // elements.
            return string.Format("[EditableOrgEntryDataContract: Organization='{0}', OrganizationContactsAdded='{1}', OrganizationContactsChanged='{2}', OrganizationContactsRemoved='{3}', LocationsAdded='{4}', LocationsChanged='{5}', LocationsRemoved='{6}']", _OrganizationHasValue ? Convert.ToString(_Organization) : "<not set>", _OrganizationContactsAddedHasValue ? Convert.ToString(_OrganizationContactsAdded) : "<not set>", _OrganizationContactsChangedHasValue ? Convert.ToString(_OrganizationContactsChanged) : "<not set>", _OrganizationContactsRemovedHasValue ? Convert.ToString(_OrganizationContactsRemoved) : "<not set>", _LocationsAddedHasValue ? Convert.ToString(_LocationsAdded) : "<not set>", _LocationsChangedHasValue ? Convert.ToString(_LocationsChanged) : "<not set>", _LocationsRemovedHasValue ? Convert.ToString(_LocationsRemoved) : "<not set>");
        }

        /// <summary>
        /// One registry per contract type, shared process-wide and not locked.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EditableOrgEntryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EditableOrgEntryDataContract>>();
    }
}
