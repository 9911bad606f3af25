using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa {
    /// <summary>
    /// DataContract for DataManifestListMeta
    /// </summary>
    public class DataManifestListMetaDataContract : BasePageAndDataMetaDataContract {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataManifestListMetaDataContract() {
            // Only the parameterless constructor assigns the type URN here; the JSON constructor
            // leaves that state to the base constructor.
            this.__TypeValue = "urn:pelmedex.com:ipa:dataManifestListMeta";
        }

        /// <summary>
        /// A dictionary of subtype factory methods.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DataManifestListMetaDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DataManifestListMetaDataContract>>();

        /// <summary>
        /// Construct a DataContract from the given JSON dictionary
        /// </summary>
        /// <param name="json">The JSON dictionary</param>
        protected DataManifestListMetaDataContract(IDictionary<string, object> json) : base(json) { }

        /// <summary>
        /// Adds the members for this contract.
        /// </summary>
        /// <param name="builder">The JSON builder</param>
        protected override void AddMembers(JsonBuilder builder) {
            // This type adds no members of its own, so its JSON is exactly the base page-and-data
            // meta members.
            base.AddMembers(builder);
        }

        /// <summary>
        /// Construct a new DataManifestListMetaDataContract from a JSON string
        /// </summary>
        /// <param name="json">The JSON string</param>
        /// <returns>The new DataManifestListMetaDataContract instance</returns>
        public static new DataManifestListMetaDataContract CreateFromJson(string json) {
            return ConvertFromJson(
                JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Construct a new DataManifestListMetaDataContract from a JSON dictionary
        /// </summary>
        /// <param name="json">The JSON dictionary</param>
        /// <returns>The new DataManifestListMetaDataContract instance</returns>
        public static new DataManifestListMetaDataContract ConvertFromJson(IDictionary<string, object> json) {
            // A registered $type name picks a subtype factory; otherwise a plain
            // DataManifestListMetaDataContract is built.
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, DataManifestListMetaDataContract> factory;
            // Without the null check, TryGetValue would throw ArgumentNullException for JSON that
            // has no $type.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }

            return new DataManifestListMetaDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory method associated with a type name.
        /// </summary>
        /// <param name="typeName">The $type property value</param>
        /// <param name="factory">A factory method that converts an IDictionary into a DataManifestListMetaDataContract instance.</param>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DataManifestListMetaDataContract> factory) {
            // Registration goes into this class's table and also into the base table, so both this
            // ConvertFromJson and the base one can resolve the name to the subtype.
            _SubtypeFactories[typeName] = factory;
            // A later call with the same name overwrites the entry in both tables.
            BasePageAndDataMetaDataContract.RegisterSubtype(typeName, factory);
        }

        /// <summary>
        /// Returns a printable string of a DataManifestListMetaDataContract instance
        /// </summary>
        /// <returns>The string</returns>
        public override string ToString() {
            // Members inherited from the base are not printed; only the type name appears.
            return "[DataManifestListMetaDataContract]";
        }
    }
}
