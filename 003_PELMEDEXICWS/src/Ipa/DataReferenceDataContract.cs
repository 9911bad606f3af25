using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Ipa {
    /// <summary>
    /// DataContract for DataReference
    /// </summary>
    public class DataReferenceDataContract : DataContractBase {
        /// <summary>
        /// Constructor
        /// </summary>
        public DataReferenceDataContract() { }

        /// <summary>
        /// A dictionary of subtype factory methods.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DataReferenceDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DataReferenceDataContract>>();

        /// <summary>
        /// Construct a DataContract from the given JSON dictionary
        /// </summary>
        /// <param name="json">The JSON dictionary</param>
        protected DataReferenceDataContract(IDictionary<string, object> json) : base(json) {
            // dataId uses SerializeIfNull, matching AddMembers, so a null id is kept as an
            // explicit null instead of being dropped.
            json.SetValue(
                _DataIdPropertyName,
                v => this.DataId = v,
                JsonConverters.ToString,
                JsonBuilderOptions.SerializeIfNull,
                "DataReferenceDataContract");
        }

        #region Public Properties

        private string _DataId;
        private bool _DataIdHasValue;
        private const string _DataIdPropertyName = "dataId";
        /// <summary>
        /// Assigning null still marks DataId as set, which makes AddMembers write "dataId": null.
        /// </summary>
        public string DataId {
            get { return _DataId; }
            set {
                _DataId = value;
                _DataIdHasValue = true;
            }
        }

        /// <summary>
        /// Gets whether or not a value for DataId is set.
        /// </summary>
        public bool DataIdHasValue {
            get {
                return _DataIdHasValue;
            }
        }

        #endregion

        /// <summary>
        /// Adds the members for this contract.
        /// </summary>
        /// <param name="builder">The JSON builder</param>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);

            // The HasValue flag decides inclusion: a DataId that was never assigned is left out,
            // and an assigned null is written as null.
            builder.AddMember(
                _DataIdPropertyName,
                _DataId,
                _DataIdHasValue,
                JsonBuilderOptions.SerializeIfNull,
                JsonBuilder.SerializeString);
        }

        /// <summary>
        /// Construct a new DataReferenceDataContract from a JSON string
        /// </summary>
        /// <param name="json">The JSON string</param>
        /// <returns>The new DataReferenceDataContract instance</returns>
        public static new DataReferenceDataContract CreateFromJson(string json) {
            // ParseObject throws if the JSON text does not parse to an object.
            return ConvertFromJson(
                JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Construct a new DataReferenceDataContract from a JSON dictionary
        /// </summary>
        /// <param name="json">The JSON dictionary</param>
        /// <returns>The new DataReferenceDataContract instance</returns>
        public static new DataReferenceDataContract ConvertFromJson(IDictionary<string, object> json) {
            // Only an exact registered $type name changes the created type; everything else yields
            // this class.
            var typeName = json.GetTypeNameOrNull();

            Func<IDictionary<string, object>, DataReferenceDataContract> factory;
            // The null guard is needed because TryGetValue rejects a null key.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }

            return new DataReferenceDataContract(json);
        }

        /// <summary>
        /// Registers a subtype factory method associated with a type name.
        /// </summary>
        /// <param name="typeName">The $type property value</param>
        /// <param name="factory">A factory method that converts an IDictionary into a DataReferenceDataContract instance.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DataReferenceDataContract> factory) {
            // Re-registering a name replaces the previous factory. Unlike the typed subclasses,
            // nothing is forwarded to a base table here.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a printable string of a DataReferenceDataContract instance
        /// </summary>
        /// <returns>The string</returns>
        public override string ToString() {
            // Members that were never assigned print as "<not set>", so they can be told apart
            // from an assigned null, which prints empty.
            return string.Format("[DataReferenceDataContract: DataId='{0}']",
                _DataIdHasValue ? Convert.ToString(_DataId) : "<not set>");
        }
    }
}
