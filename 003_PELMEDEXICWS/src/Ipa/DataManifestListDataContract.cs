using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa {
    /// <summary>
    /// DataContract for DataManifestList
    /// </summary>
    public class DataManifestListDataContract : DataContractBase {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataManifestListDataContract() { }

        /// <summary>
        /// A dictionary of subtype factory methods.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DataManifestListDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DataManifestListDataContract>>();

        /// <summary>
        /// Construct a DataContract from the given JSON dictionary
        /// </summary>
        /// <param name="json">The JSON dictionary</param>
        protected DataManifestListDataContract(IDictionary<string, object> json) : base(json) {
            // Meta is optional on the wire: OmitIfNull here must match the option used for it in
            // AddMembers, so a null Meta round-trips as an absent member.
            json.SetValue(
                _MetaPropertyName,
                v => this.Meta = v,
                o0 => JsonConverters.ToObject(o0, DataManifestListMetaDataContract.ConvertFromJson),
                JsonBuilderOptions.OmitIfNull,
                "DataManifestListDataContract");

            // Items uses SerializeIfNull, unlike Meta, so a null list is written out as null
            // rather than dropped; the option here mirrors the one in AddMembers.
            json.SetValue(
                _ItemsPropertyName,
                v => this.Items = v,
                o0 => JsonConverters.ToList(o0, o1 => JsonConverters.ToObject(o1, DataManifestItemDataContract.ConvertFromJson)),
                JsonBuilderOptions.SerializeIfNull,
                "DataManifestListDataContract");
        }

        #region Public Properties

        private DataManifestListMetaDataContract _Meta;
        private bool _MetaHasValue;
        private const string _MetaPropertyName = "meta";
        /// <summary>
        /// Assigning null still marks Meta as set, so "set to null" and "never set" stay distinct
        /// for serialization and ToString.
        /// </summary>
        public DataManifestListMetaDataContract Meta {
            get { return _Meta; }
            set {
                _Meta = value;
                _MetaHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for Meta is set.
        /// </summary>
        public bool MetaHasValue {
            get {
                return _MetaHasValue;
            }
        }


        private List<DataManifestItemDataContract> _Items;
        private bool _ItemsHasValue;
        private const string _ItemsPropertyName = "items";
        /// <summary>
        /// Any assignment, null included, marks Items as set; the list is stored by reference, so
        /// later changes to it show in the output.
        /// </summary>
        public List<DataManifestItemDataContract> Items {
            get { return _Items; }
            set {
                _Items = value;
                _ItemsHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for Items is set.
        /// </summary>
        public bool ItemsHasValue {
            get {
                return _ItemsHasValue;
            }
        }

        #endregion

        /// <summary>
        /// Adds the members for this contract.
        /// </summary>
        /// <param name="builder">The JSON builder</param>
        protected override void AddMembers(JsonBuilder builder) {
            // Base members are written first, so the base contract's fields come before meta and
            // items in the output.
            base.AddMembers(builder);

            // The HasValue flag, not the value, decides whether meta is written; a Meta that was
            // never assigned is left out.
            builder.AddMember(
                _MetaPropertyName,
                _Meta,
                _MetaHasValue,
                JsonBuilderOptions.OmitIfNull,
                JsonBuilder.SerializeDataContract);

            builder.AddMember(
                _ItemsPropertyName,
                _Items,
                _ItemsHasValue,
                JsonBuilderOptions.SerializeIfNull,
                list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Construct a new DataManifestListDataContract from a JSON string
        /// </summary>
        /// <param name="json">The JSON string</param>
        /// <returns>The new DataManifestListDataContract instance</returns>
        public static new DataManifestListDataContract CreateFromJson(string json) {
            // ParseObject throws if the parsed JSON is not a dictionary, such as an array or a bare
            // value.
            return ConvertFromJson(
                JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Construct a new DataManifestListDataContract from a JSON dictionary
        /// </summary>
        /// <param name="json">The JSON dictionary</param>
        /// <returns>The new DataManifestListDataContract instance</returns>
        public static new DataManifestListDataContract ConvertFromJson(IDictionary<string, object> json) {
            // A registered $type name selects a subtype factory; a missing or unknown name falls
            // back to this class.
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, DataManifestListDataContract> factory;
            // The null check comes first because Dictionary.TryGetValue throws on a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }

            return new DataManifestListDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory method associated with a type name.
        /// </summary>
        /// <param name="typeName">The $type property value</param>
        /// <param name="factory">A factory method that converts an IDictionary into a DataManifestListDataContract instance.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DataManifestListDataContract> factory) {
            // The indexer replaces any earlier factory for the same name instead of throwing. The
            // static dictionary has no locking, so registration should finish before parsing
            // starts on other threads.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a printable string of a DataManifestListDataContract instance
        /// </summary>
        /// <returns>The string</returns>
        public override string ToString() {
            // Members that were never assigned print as "<not set>"; assigned nulls print as an
            // empty string through Convert.ToString.
            return string.Format("[DataManifestListDataContract: Meta='{0}', Items='{1}']",
                _MetaHasValue ? Convert.ToString(_Meta) : "<not set>",
                _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
    }
}
