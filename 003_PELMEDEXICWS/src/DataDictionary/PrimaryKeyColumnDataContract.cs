/*
 * Converts one primary key column, its name and sort order, between a parsed JSON dictionary and a
 * typed object. ConvertFromJson routes the dictionary to a factory registered under the JSON type
 * name, or else to the protected constructor. AddMembers writes the two keys back after the base
 * members. Each value travels with a HasValue flag that only its setter raises, and both
 * directions use those flags to separate unset members from set ones.
 */
namespace PELMEDEX.ICWS.DataDictionary {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Runtime.Serialization;
    using global::PELMEDEX.WebServices.Core;

    public class PrimaryKeyColumnDataContract : DataContractBase {

        private const string _NamePropertyName = "name";
        private const string _SortOrderPropertyName = "sortOrder";

        public PrimaryKeyColumnDataContract() {
        }

        /// <summary>
        /// Values reach the fields only through the property setters, so every key SetValue assigns
        /// is also flagged as set. Each key's option here is the same one used in AddMembers.
        /// </summary>
        protected PrimaryKeyColumnDataContract(IDictionary<string, object> json) : base(json) {
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(PrimaryKeyColumnDataContract));
            json.SetValue(_SortOrderPropertyName, v => SortOrder = v, JsonConverters.ToString, JsonBuilderOptions.Omission, nameof(PrimaryKeyColumnDataContract));
        }

        private string _Name;
        private bool _NameHasValue;
        public string Name {
            get { return _Name; }
            set { _Name = value; _NameHasValue = true; }
        }
        public bool NameHasValue { get { return _NameHasValue; } }

        private string _SortOrder;
        private bool _SortOrderHasValue;
        public string SortOrder {
            get { return _SortOrder; }
            set { _SortOrder = value; _SortOrderHasValue = true; }
        }
        public bool SortOrderHasValue { get { return _SortOrderHasValue; } }

        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_SortOrderPropertyName, _SortOrder, _SortOrderHasValue, JsonBuilderOptions.Omission, JsonBuilder.SerializeString);
        }

        public static PrimaryKeyColumnDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// PrimaryKeyDataContract calls this once for each element of its column list, so a subtype
        /// registered here is also chosen for columns nested in a primary key. When no factory
        /// matches, or the type name is null, the base class is built from the dictionary.
        /// </summary>
        public static PrimaryKeyColumnDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PrimaryKeyColumnDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory.Invoke(json);
            }
            return new PrimaryKeyColumnDataContract(json);
        }

        /// <summary>
        /// Shared static registry, matched by exact, case-sensitive type name.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, PrimaryKeyColumnDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PrimaryKeyColumnDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PrimaryKeyColumnDataContract> factory) {
            // A second registration under the same name replaces the first. A null name throws
            // ArgumentNullException from the Dictionary.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString() {
            // An unassigned member shows <not set>. A member assigned null shows '' because
            // Convert.ToString passes the null string through and String.Format writes it as
            // empty.
            return String.Format("[{0}: Name='{1}', SortOrder='{2}']", "PrimaryKeyColumnDataContract", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _SortOrderHasValue ? Convert.ToString(_SortOrder) : "<not set>");
        }
    }
}
