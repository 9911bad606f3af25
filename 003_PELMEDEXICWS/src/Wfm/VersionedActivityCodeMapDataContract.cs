namespace PELMEDEX.ICWS.Wfm
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// A versioned activity code map contains information corresponding to a specific local change sequence number (LROS) corresponding
    /// to the LROS of the associated VersionedObject. Each versioned activity code map contains all data that is written out to the
    /// AGENT_HISTORY file and hence is required for payroll.
    /// </summary>
    public class VersionedActivityCodeMapDataContract : VersionedObjectDataContract
    {
        private const string _ItemsPropertyName = "items";

        private static readonly
        Dictionary<string, Func<IDictionary<string, object>, VersionedActivityCodeMapDataContract>>
        _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, VersionedActivityCodeMapDataContract>>();

        Dictionary<string, ActivityCodeInfoDataContract> _Items;
        bool _ItemsHasValue;

        /// <summary>
        /// Constructs an empty data contract object with all its properties set to nothing.
        /// </summary>
        public VersionedActivityCodeMapDataContract()
        {
            // A newly built map carries this fixed type name, so when it is serialized the output
            // identifies it as a versioned activity code map.
            __TypeValue = "urn:pelmedex.com:wfm:versionedActivityCodeMap";
        }

        /// <summary>
        /// Deserializes JSON text into a data contract object.
        /// </summary>
        /// <param name="json">JSON object holding this object's properties.</param>
        protected VersionedActivityCodeMapDataContract(IDictionary<string, object> json)
            : base(json)
        {
            // Items is optional (JsonBuilderOptions.None). Each entry value goes through
            // ActivityCodeInfoDataContract.ConvertFromJson, so registered subtypes of the item
            // type are built as well. Keys are kept as the activity code IDs.
            json.SetValue(_ItemsPropertyName, v => Items = v, j => j.ToDictionary(o => o.ToObject(ActivityCodeInfoDataContract.ConvertFromJson)), JsonBuilderOptions.None,
                          "VersionedActivityCodeMapDataContract");
        }

        /// <summary>
        /// Gets or sets the items contained in this map. The items are keyed by activity code ID.
        /// </summary>
        public Dictionary<string, ActivityCodeInfoDataContract> Items
        {
            get { return _Items; }
            set
            {
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether items has a value.
        /// </summary>
        public bool ItemsHasValue { get { return _ItemsHasValue; } }

        /// <summary>
        /// Serialized this object using the specified <see cref="JsonBuilder" />.
        /// </summary>
        /// <param name="builder">Builder used to serialize this object.</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Each dictionary value is written out through its own data contract serialization,
            // using the same optional rule as on read.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.None, dict => JsonBuilder.SerializeDictionary(dict, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Deserializes JSON text into a data contract object.
        /// </summary>
        /// <param name="json">JSON text holding this object's properties.</param>
        public static new VersionedActivityCodeMapDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a JSON dictionary into a data contract object.
        /// </summary>
        /// <param name="json">JSON dictionary holding this object's properties.</param>
        public static new VersionedActivityCodeMapDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            string typeName = json.GetTypeNameOrNull();
            if (typeName != null)
            {
                Func<IDictionary<string, object>, VersionedActivityCodeMapDataContract> factory;
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    return factory(json);
                }
            }

            return new VersionedActivityCodeMapDataContract(json);
        }

        /// <summary>
        /// Registers a data contract subtype against its type name. The type name (aka Content-Type) should be a URI that defines the
        /// JSON schema and the semantics of the web resource.
        /// </summary>
        /// <param name="typeName">Type name (aka Content-Type URI).</param>
        /// <param name="factory">Factory method that converts a JSON dictionary into a data contract object.</param>
        public static new void RegisterSubtype(string typeName,
                                               Func<IDictionary<string, object>, VersionedActivityCodeMapDataContract>
                                                   factory)
        {
            // The factory is registered both here and on VersionedObjectDataContract. That way, a
            // lookup through the base class's ConvertFromJson also finds this subtype. Both
            // registrations overwrite any earlier factory with the same name.
            _SubtypeFactories[typeName] = factory;
            VersionedObjectDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a string describing this object's properties.
        /// </summary>
        public override string ToString()
        {
            // Convert.ToString on a Dictionary gives its type name, not its entries, so only
            // presence shows here.
            return string.Format("[VersionedActivityCodeMapDataContract: Items='{0}']",
                                 _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
