using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Directories {

    /// <summary>
    /// A variant that adds no members of its own; it differs from the base class only in its
    /// declared type name.
    /// </summary>
    public class DirectorySubscriptionSettingsDataContract : DirectorySubscriptionParametersBaseDataContract {

        /// <summary>
        /// Constructor
        /// </summary>
        public DirectorySubscriptionSettingsDataContract() {
            // Set the type
            __TypeValue = "urn:pelmedex.com:directories:directorySubscriptionSettings";
        }

        /// <summary>
        /// Constructor for use by subclasses
        /// </summary>
        protected DirectorySubscriptionSettingsDataContract(IDictionary<string, object> json) : base(json) {
        }

        /// <summary>
        /// Add the properties of <see cref="DirectorySubscriptionSettingsDataContract">DirectorySubscriptionSettingsDataContract</see> to a JSON builder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            // Nothing is added beyond the inherited members, so the JSON differs from the base
            // only in its type.
            base.AddMembers(builder);

        }

        /// <summary>
        /// Construct a data contract object from JSON
        /// </summary>
        /// <returns>A new instance of <see cref="DirectorySubscriptionSettingsDataContract">DirectorySubscriptionSettingsDataContract</see></returns>
        public static new DirectorySubscriptionSettingsDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Create a data contract from JSON
        /// </summary>
        /// <returns>A new instance of <see cref="DirectorySubscriptionSettingsDataContract">DirectorySubscriptionSettingsDataContract</see></returns>
        public static new DirectorySubscriptionSettingsDataContract ConvertFromJson(IDictionary<string, object> json) {
            // The lookup uses only this class's own table, which starts empty, so unregistered or
            // missing type names produce this class.
            var typeName = json.GetTypeNameOrNull();
            if (typeName != null) {
                Func<IDictionary<string, object>, DirectorySubscriptionSettingsDataContract> subtypeFactory;
                if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory)) {
                    return subtypeFactory(json);
                }
            }
            return new DirectorySubscriptionSettingsDataContract(json);
        }

        private static readonly Dictionary<string, Func<IDictionary<string, object>, DirectorySubscriptionSettingsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DirectorySubscriptionSettingsDataContract>>();

        /// <summary>
        /// Register the <paramref name="factory"/> to be used when DirectorySubscriptionSettingsDataContract objects are created where <see cref="DataContractBase.__Type" qualify="true"/> is <paramref name="typeName"/>
        /// </summary>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DirectorySubscriptionSettingsDataContract> factory) {
            // Registering here also updates the base table, so the same type name resolves to this
            // factory from either entry point.
            _SubtypeFactories[typeName] = factory;
            DirectorySubscriptionParametersBaseDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a string that represents the instance.
        /// </summary>
        /// <returns>
        /// A string that represents the instance.
        /// </returns>
        public override string ToString() {
            // Member values are not included in this text even when they are set.
            return "[DirectorySubscriptionSettingsDataContract]";
        }
    }
}
