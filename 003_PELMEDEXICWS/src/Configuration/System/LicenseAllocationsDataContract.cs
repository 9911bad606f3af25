using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// List wrapper for license allocations that reads and writes its "items" member as JSON. Items
    /// is only written out once it has been set, so an unset list and a list set to null are kept
    /// apart.
    /// </summary>
    public class LicenseAllocationsDataContract : DataContractBase
    {
        //--------------FIELDS------------------

        private const string _ItemsPropertyName = "items";
        private List<LicenseAllocationDataContract> _Items;
        /// <summary>
        /// Becomes true on the first assignment to Items and is never reset, even when the value
        /// assigned is null.
        /// </summary>
        private bool _ItemsHasValue;

        //--------------CONSTRUCTORS------------------

        /// <summary>
        /// Default constructor
        /// </summary>
        public LicenseAllocationsDataContract()
        {
        }

        /// <summary>
        /// Used by the JSON decoder.
        /// </summary>
        protected LicenseAllocationsDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each list element goes through LicenseAllocationDataContract.ConvertFromJson, so
            // elements whose type name is registered as a subtype are built as that subtype.
            json.SetValue(_ItemsPropertyName, v => Items = v, o => JsonConverters.ToList(o, o2 => JsonConverters.ToObject(o2, LicenseAllocationDataContract.ConvertFromJson)), contractName: "LicenseAllocationsDataContract");
        }
        //--------------PROPERTIES--------------

        public List<LicenseAllocationDataContract> Items
        {
            get
            {
                return _Items;
            }
            set
            {
                _Items = value;
                // Setting the flag here lets serialization and ToString tell an unset list from
                // one that was set to null.
                _ItemsHasValue = true;
            }
        }

        /// <summary>
        /// Returns true if Items has a value (or was ever set).
        /// </summary>
        public bool ItemsHasValue
        {
            get { return _ItemsHasValue; }
        }

        //--------------METHODS-----------------

        /// <summary>
        /// Called when serializing to JSON. Overridden from base class.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            base.AddMembers(builder);
            // No IgnoreWhenNull option is passed, so an Items value that was set to null is still
            // passed to the builder with its has-value flag. If Items was never set, the has-value
            // flag is false when it is passed.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, serializer: list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        //--------------STATIC------------------

        /// <summary>
        /// Parses the JSON string into a new LicenseAllocationsDataContract instance.
        /// The root type should be an object.
        /// </summary>
        public static LicenseAllocationsDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a deserialized JSON object to a LicenseAllocationsDataContract instance.
        /// A registered subtype factory is used when the JSON names a matching type.
        /// </summary>
        /// <returns>This class type or a derived class.</returns>
        public static LicenseAllocationsDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A JSON object with no type name skips the subtype lookup and builds this base type.
            var typeName = json.GetTypeNameOrNull();

            if (typeName != null)
            {
                Func<IDictionary<string, object>, LicenseAllocationsDataContract> factory;

                // An unknown type name is not an error; it also falls back to the base type below.
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                    return factory(json);
            }

            return new LicenseAllocationsDataContract(json);
        }

        /// <summary>
        /// This registry is shared by the whole process. It is a plain Dictionary with no locking,
        /// so registrations should finish before any parsing starts.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, LicenseAllocationsDataContract>>
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LicenseAllocationsDataContract>>();

        /// <summary>
        /// Used to register a derived type of LicenseAllocationsDataContract.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LicenseAllocationsDataContract> factory)
        {
            // The indexer replaces any factory already registered under the same name instead of
            // throwing.
            _SubtypeFactories[typeName] = factory;
        }

        //--------------OBJECT OVERRIDES--------------

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // "<not set>" marks a property that was never assigned, unlike a null that was
            // assigned.
            return string.Concat(
                "[LicenseAllocationsDataContract: Items='", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>", "']");
        }
    }
}
