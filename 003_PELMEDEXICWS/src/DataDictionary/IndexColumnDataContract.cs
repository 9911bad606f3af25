/*
 * Converts one index column, made of a name and a sort order, between a parsed JSON dictionary and
 * a typed object. Reading runs CreateFromJson, then ConvertFromJson, which either hands the
 * dictionary to a subtype factory registered under the JSON type name or falls back to the
 * protected dictionary constructor. Writing runs through AddMembers once the base class has added
 * its own members. Each property pairs its value with a HasValue flag that only its setter raises,
 * so "never set" and "set, perhaps to null" stay distinct for serialization and for ToString.
 */
namespace PELMEDEX.ICWS.DataDictionary {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Runtime.Serialization;
    using global::PELMEDEX.WebServices.Core;

    public class IndexColumnDataContract : DataContractBase {

        private const string _NamePropertyName = "name";
        private const string _SortOrderPropertyName = "sortOrder";

        public IndexColumnDataContract() {
        }

        /// <summary>
        /// Each SetValue call is given the property setter, so any value it assigns also raises the
        /// matching flag. The option passed for a key here is the same one AddMembers uses for that
        /// key, so the two should be changed together.
        /// </summary>
        protected IndexColumnDataContract(IDictionary<string, object> json) : base(json) {
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(IndexColumnDataContract));
            json.SetValue(_SortOrderPropertyName, v => SortOrder = v, JsonConverters.ToString, JsonBuilderOptions.Omission, nameof(IndexColumnDataContract));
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

        public static IndexColumnDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        public static IndexColumnDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, IndexColumnDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory.Invoke(json);
            }
            return new IndexColumnDataContract(json);
        }

        /// <summary>
        /// Static and shared by every caller of this class, keyed with the default ordinal,
        /// case-sensitive string comparer, so the type name in the JSON must match the registered
        /// name exactly.
        /// </summary>
        static readonly Dictionary<string, Func<IDictionary<string, object>, IndexColumnDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, IndexColumnDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, IndexColumnDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString() {
            // A property set to null prints as '' because Convert.ToString returns the null string
            // and String.Format writes null as empty. A property never assigned prints <not set>.
            return String.Format("[{0}: Name='{1}', SortOrder='{2}']", "IndexColumnDataContract", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _SortOrderHasValue ? Convert.ToString(_SortOrder) : "<not set>");
        }
    }
}
