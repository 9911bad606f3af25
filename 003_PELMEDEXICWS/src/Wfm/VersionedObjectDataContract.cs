namespace PELMEDEX.ICWS.Wfm
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Represents Version enabled object that possibly contains integer version property.
    /// <p>Note: Note this DataContract is intended for querying and should not be used as part of a request for CreateOrUpdate.</p>
    /// </summary>
    public class VersionedObjectDataContract : DataContractBase
    {
        private const string _VersionPropertyName = "version";
        private int _Version;
        private bool _VersionHasValue;
        
        /// <summary>
        /// Factories for known subtypes, keyed by type name.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, VersionedObjectDataContract>> _SubtypeFactories;


        static VersionedObjectDataContract()
        {
            // Shared by every caller and filled once before first use; RegisterSubtype writes to
            // the same plain Dictionary, so registering while other threads convert JSON needs
            // outside locking.
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, VersionedObjectDataContract>>();
            // Keys must match the type name in the JSON exactly; a name with no entry falls back
            // to the base type and keeps only the version and base members.
            _SubtypeFactories["urn:pelmedex.com:wfm:versionedScheduleIntervalCollection"] = (json) => VersionedScheduleIntervalCollectionDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:wfm:versionedTimeOffRequestCollection"] = (json) => VersionedTimeOffRequestCollectionDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:wfm:versionedTimeOffAvailabilityCollection"] = (json) => VersionedTimeOffAvailabilityCollectionDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:wfm:versionedTimeOffAccrualCollection"] = (json) => VersionedTimeOffAccrualCollectionDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:wfm:versionedActivityCodeMap"] = (json) => VersionedActivityCodeMapDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:wfm:versionedStatusMap"] = (json) => VersionedStatusMapDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:wfm:agentConfiguration"] = (json) => AgentConfigurationDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:wfm:versionedNotificationCollection"] = (json) => VersionedNotificationCollectionDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:wfm:versionedShiftTradeRequestCollection"] = (json) => VersionedShiftTradeRequestCollectionDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:wfm:versionedShiftTradeMatchCollection"] = (json) => VersionedShiftTradeMatchCollectionDataContract.ConvertFromJson(json);
        }

        /// <summary>
        /// Default protected constructor.
        /// </summary>
        protected VersionedObjectDataContract()
        {
        }

        /// <summary>
        /// JSON constructor.
        /// </summary>
        protected VersionedObjectDataContract(IDictionary<string,object> json) : base(json)
        {
            // The setter is called only when the property is present, so VersionHasValue also
            // records whether the incoming JSON carried a version.
            json.SetValue<int>(_VersionPropertyName, (v) => Version = v, JsonConverters.ToInt32, 0, "VersionedObjectDataContract");
        }

        
        
        /// <summary>
        /// Version number. If present, see XSD documentation for other type name principles that must be supported.
        /// </summary>
        public int Version
        {
            get
            {
                return _Version;
            }
            
            set
            {
                _Version = value;
                // Any assignment, even 0, marks the version for serialization; a version that has
                // been set cannot be unset again.
                _VersionHasValue = true;
            }
        }

        /// <summary>
        /// Whether Version has been explicitly set and is going to be serialized on the next request.
        /// </summary>
        public bool VersionHasValue
        {
            get
            {
                return _VersionHasValue;
            }
        }

        /// <summary>
        /// Abstraction around serializing members of this object to json.
        /// </summary>
        /// <param name="builder">JSON builder containing the serialized object</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are written first so the version follows them in the output.
            base.AddMembers(builder);
            // When VersionHasValue is false the member is left out, so a version never set is not
            // sent as 0.
            builder.AddMember<int>(_VersionPropertyName, _Version, _VersionHasValue, 0, JsonBuilder.SerializeInt);
        }

        /// <summary>
        /// Construct from JSON object.
        /// </summary>
        public static VersionedObjectDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Create a new instance from a JSON dictionary.
        /// </summary>
        public static VersionedObjectDataContract ConvertFromJson(IDictionary<string,object> json)
        {
            // A missing or null type name skips the lookup and always yields the base type.
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, VersionedObjectDataContract> subtypeFactory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory))
            {
                // The factory gets the same dictionary, so the subtype reads the version through
                // this class's JSON constructor.
                return subtypeFactory(json);
            }
            // Fallback for unknown or unnamed types; the result is never null.
            return new VersionedObjectDataContract(json);
        }

        /// <summary>
        /// Register a Subtype factory
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, VersionedObjectDataContract> factory)
        {
            // A repeated name replaces the earlier factory, built-in ones included. A null name
            // makes the dictionary throw.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Get a string that represents the current object.
        /// </summary>
        public override string ToString()
        {
            // An unset version shows as "<not set>", so an unset value and an explicit 0 read
            // differently.
            return string.Format("[VersionedObjectDataContract: Version='{0}']", _VersionHasValue ? Convert.ToString(_Version) : "<not set>");
        }
    }
}
