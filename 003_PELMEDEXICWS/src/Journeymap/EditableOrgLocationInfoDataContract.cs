using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Journeymap
{
    /// <summary>
    /// The Editable Organization Location Info Data Contact
    /// </summary>
    public class EditableOrgLocationInfoDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        // Private members ----------------

        private LocationInfoDataContract _Location;

        /// <summary>
        /// Set by the Location setter only and never reset, so a null location still counts as set.
        /// </summary>
        private bool _LocationHasValue;

        private string _LocationId;

        private bool _LocationIdHasValue;

        // Private constants ----------------

        private const string _LocationPropertyName = "location";

        private const string _LocationIdPropertyName = "locationId";

        // Constructors ----------------

        /// <summary>
        /// Default constructor
        /// </summary>
        public EditableOrgLocationInfoDataContract()
        {
        }

        /// <summary>
        /// Construct from values represented in a .Net dictionary object. This constructor is used by
        /// some of the Clients Server Library methods which process JSON-serialized data.
        /// </summary>
        /// <param name="json">A .Net dictionary object populated with values that represent a deserialized instance
        /// of this data contract.</param>
        protected EditableOrgLocationInfoDataContract(global::System.Collections.Generic.IDictionary<string, object> json)
            : base(json)
        {
            // The location is converted through LocationInfoDataContract.ConvertFromJson, so
            // subtypes registered there are honoured.
            json.SetValue(_LocationPropertyName,
                          v => Location = v,
                          o0 => JsonConverters.ToObject<LocationInfoDataContract>(o0, LocationInfoDataContract.ConvertFromJson),
                          JsonBuilderOptions.None,
                          "EditableOrgLocationInfoDataContract");

            // The id is read on its own; a payload may carry the id with no location, or the
            // reverse.
            json.SetValue(_LocationIdPropertyName,
                          v => LocationId = v,
                          JsonConverters.ToString,
                          JsonBuilderOptions.None,
                          "EditableOrgLocationInfoDataContract");
        }

        // Public properties ----------------

        /// <summary>
        /// Gets and sets the Location property.
        /// </summary>
        public LocationInfoDataContract Location
        {
            get { return _Location; }
            set
            {
                // Any assignment, including null, marks Location as set.
                _Location = value;
                _LocationHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if a value has been set for Location property.
        /// </summary>
        public bool LocationHasValue
        {
            get { return _LocationHasValue; }
        }

        /// <summary>
        /// Gets and sets the LocationId property.
        /// </summary>
        public string LocationId
        {
            get { return _LocationId; }
            set
            {
                // Any assignment, including null, marks LocationId as set, so it is then
                // serialized.
                _LocationId = value;
                _LocationIdHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if a value has been set for LocationId property.
        /// </summary>
        public bool LocationIdHasValue
        {
            get { return _LocationIdHasValue; }
        }

        // Public methods ----------------

        /// <summary>
        /// Adds the properties of this data contract to the specified JsonBuilder object.
        /// </summary>
        /// <param name="builder">The JsonBuilder object to which the properties of this data contracts are to be added.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written before location and locationId.
            base.AddMembers(builder);
            // Whether each member is written depends on its HasValue flag, not on whether the
            // value is null.
            builder.AddMember(_LocationPropertyName, _Location, _LocationHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
            builder.AddMember(_LocationIdPropertyName, _LocationId, _LocationIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Create an instance of this data contract type from a JSON encoded string.
        /// </summary>
        /// <param name="json">The JSON string to be deserialized.</param>
        /// <returns>An instance of the EditableOrgLocationInfoDataContract.</returns>
        public static EditableOrgLocationInfoDataContract CreateFromJson(string json)
        {
            return EditableOrgLocationInfoDataContract.ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Helper method to produce an instance of the EditableOrgLocationInfoDataContract from
        /// values stored in a .Net dictionary instance. The method will defer to subtype factories if appropriate.
        /// </summary>
        /// <param name="json">The .Net dictionary containing the deserialized JSON data.</param>
        /// <returns>An instance of the EditableOrgLocationInfoDataContract.</returns>
        public static EditableOrgLocationInfoDataContract ConvertFromJson(global::System.Collections.Generic.IDictionary<string, object> json)
        {
            // A type name in the JSON selects a registered subtype factory, if one exists.
            var t = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, EditableOrgLocationInfoDataContract> factory;
            if (t != null && _SubtypeFactories.TryGetValue(t, out factory))
            {
                return factory(json);
            }
            return new EditableOrgLocationInfoDataContract(json);
        }

        /// <summary>
        /// Adds the given function to a map of factory methods used to produce subtypes instances known by the specified type name.
        /// </summary>
        /// <param name="typeName">The name of the type (i.e., as it appears in the type property when the data
        /// contract is serialized to JSON).</param>
        /// <param name="factory">A function that can produce an instance from a .Net dictionary.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, EditableOrgLocationInfoDataContract> factory)
        {
            // Registering an existing type name overwrites the previous factory.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string representation of this instance, useful for debugging.
        /// </summary>
        /// <returns>A string representation of this instance, useful for debugging.</returns>
        public override string ToString()
        {
            // Unset members print as "<not set>", separate from a null value that was set.
            return string.Format("[EditableOrgLocationInfoDataContract: Location='{0}', LocationId='{1}']", _LocationHasValue ? Convert.ToString(_Location) : "<not set>", _LocationIdHasValue ? Convert.ToString(_LocationId) : "<not set>");
        }

        /// <summary>
        /// Static registry shared by all callers; writes to it are not synchronized.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, EditableOrgLocationInfoDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, EditableOrgLocationInfoDataContract>>();
    }
}
