using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// List wrapper for lines authority certificates. It writes "items" only once the list has been
    /// set, and it does not pass IgnoreWhenNull.
    /// </summary>
    public class LinesAuthorityCertificatesDataContract : DataContractBase
    {
        //--------------FIELDS------------------

        private const string _ItemsPropertyName = "items";
        private List<LinesAuthorityCertificateDataContract> _Items;
        /// <summary>
        /// Becomes true on the first assignment to Items and is never reset, even when the value
        /// assigned is null.
        /// </summary>
        private bool _ItemsHasValue;

        //--------------CONSTRUCTORS------------------

        /// <summary>
        /// Default constructor
        /// </summary>
        public LinesAuthorityCertificatesDataContract()
        {
        }

        /// <summary>
        /// Used by the JSON decoder.
        /// </summary>
        protected LinesAuthorityCertificatesDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each element goes through LinesAuthorityCertificateDataContract.ConvertFromJson, so
            // a registered certificate subtype is kept for each item.
            json.SetValue(_ItemsPropertyName, v => Items = v, o => JsonConverters.ToList(o, o2 => JsonConverters.ToObject(o2, LinesAuthorityCertificateDataContract.ConvertFromJson)), contractName: "LinesAuthorityCertificatesDataContract");
        }
        //--------------PROPERTIES--------------

        public List<LinesAuthorityCertificateDataContract> Items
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
            // passed to the builder with its has-value flag.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, serializer: list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        //--------------STATIC------------------

        /// <summary>
        /// Parses the JSON string into a new LinesAuthorityCertificatesDataContract instance.
        /// The root type should be an object.
        /// </summary>
        public static LinesAuthorityCertificatesDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a deserialized JSON object to a LinesAuthorityCertificatesDataContract instance.
        /// A registered subtype factory is used when the JSON names a matching type.
        /// </summary>
        /// <returns>This class type or a derived class.</returns>
        public static LinesAuthorityCertificatesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A missing type name, or one with no registered factory, falls back to constructing
            // the base type.
            var typeName = json.GetTypeNameOrNull();

            if (typeName != null)
            {
                Func<IDictionary<string, object>, LinesAuthorityCertificatesDataContract> factory;

                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                    return factory(json);
            }

            return new LinesAuthorityCertificatesDataContract(json);
        }

        /// <summary>
        /// This registry is shared by the whole process. It is a plain Dictionary with no locking,
        /// so registrations should finish before any parsing starts.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, LinesAuthorityCertificatesDataContract>>
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, LinesAuthorityCertificatesDataContract>>();

        /// <summary>
        /// Used to register a derived type of LinesAuthorityCertificatesDataContract.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, LinesAuthorityCertificatesDataContract> factory)
        {
            // Registering a name a second time replaces the earlier factory.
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
            // Convert.ToString on a List prints its type name, not its elements.
            return string.Concat(
                "[LinesAuthorityCertificatesDataContract: Items='", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>", "']");
        }
    }
}
