/*
 * Converts a primary key, made of a name, a key type and an ordered list of columns, between a
 * parsed JSON dictionary and a typed object. Reading goes through ConvertFromJson, which uses a
 * registered subtype factory or the protected constructor. That constructor builds each column
 * through PrimaryKeyColumnDataContract.ConvertFromJson, so column subtypes registered there are
 * honoured inside a key. AddMembers writes the key's members after the base members and serializes
 * each column as a data contract of its own. As in the column class, HasValue flags raised only by
 * setters mark which members were assigned.
 */
namespace PELMEDEX.ICWS.DataDictionary {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Runtime.Serialization;
    using global::PELMEDEX.WebServices.Core;

    public class PrimaryKeyDataContract : DataContractBase {

        private const string _NamePropertyName = "name";
        private const string _PrimaryKeyTypePropertyName = "primaryKeyType";
        private const string _PrimaryKeyColumnsPropertyName = "primaryKeyColumns";

        public PrimaryKeyDataContract() {
        }

        protected PrimaryKeyDataContract(IDictionary<string, object> json) : base(json) {
            json.SetValue(_NamePropertyName, v => Name = v, JsonConverters.ToString, JsonBuilderOptions.None, nameof(PrimaryKeyDataContract));
            json.SetValue(_PrimaryKeyTypePropertyName, v => PrimaryKeyType = v, JsonConverters.ToString, JsonBuilderOptions.Omission, nameof(PrimaryKeyDataContract));
            // Nested converters: ToList walks the JSON array, and for each element ToObject hands
            // the element's dictionary to PrimaryKeyColumnDataContract.ConvertFromJson. For
            // example, an array of two column objects gives a list of two column contracts in
            // array order, each possibly a registered column subtype.
            json.SetValue<List<PrimaryKeyColumnDataContract>>(_PrimaryKeyColumnsPropertyName, v => PrimaryKeyColumns = v, o0 => JsonConverters.ToList<PrimaryKeyColumnDataContract>(o0, o1 => JsonConverters.ToObject<PrimaryKeyColumnDataContract>(o1, PrimaryKeyColumnDataContract.ConvertFromJson)), JsonBuilderOptions.None, nameof(PrimaryKeyDataContract));
        }

        private string _Name;
        private bool _NameHasValue;
        public string Name {
            get { return _Name; }
            set { _Name = value; _NameHasValue = true; }
        }
        public bool NameHasValue { get { return _NameHasValue; } }

        private string _PrimaryKeyType;
        private bool _PrimaryKeyTypeHasValue;
        public string PrimaryKeyType {
            get { return _PrimaryKeyType; }
            set { _PrimaryKeyType = value; _PrimaryKeyTypeHasValue = true; }
        }
        public bool PrimaryKeyTypeHasValue { get { return _PrimaryKeyTypeHasValue; } }

        private List<PrimaryKeyColumnDataContract> _PrimaryKeyColumns;
        private bool _PrimaryKeyColumnsHasValue;
        /// <summary>
        /// The setter keeps the caller's list reference without copying it, so columns added to
        /// that list later are still written by AddMembers. Assigning null raises the flag just as
        /// a real list does.
        /// </summary>
        public List<PrimaryKeyColumnDataContract> PrimaryKeyColumns {
            get { return _PrimaryKeyColumns; }
            set { _PrimaryKeyColumns = value; _PrimaryKeyColumnsHasValue = true; }
        }
        public bool PrimaryKeyColumnsHasValue { get { return _PrimaryKeyColumnsHasValue; } }

        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_PrimaryKeyTypePropertyName, _PrimaryKeyType, _PrimaryKeyTypeHasValue, JsonBuilderOptions.Omission, JsonBuilder.SerializeString);
            // Each list element is written with SerializeDataContract, so a column's own
            // AddMembers, including any subtype's override, decides what the column contributes.
            builder.AddMember(_PrimaryKeyColumnsPropertyName, _PrimaryKeyColumns, _PrimaryKeyColumnsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        public static PrimaryKeyDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Only the key's own type name is checked here. The type names of its columns are resolved
        /// separately, in the column class's registry, while the constructor reads the list.
        /// </summary>
        public static PrimaryKeyDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, PrimaryKeyDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory.Invoke(json);
            }
            return new PrimaryKeyDataContract(json);
        }

        static readonly Dictionary<string, Func<IDictionary<string, object>, PrimaryKeyDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, PrimaryKeyDataContract>>();

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, PrimaryKeyDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString() {
            // The columns member is printed with the list's own ToString, which for a List gives
            // its type name rather than the columns. To see the columns, call ToString on each
            // element.
            return String.Format("[{0}: Name='{1}', PrimaryKeyType='{2}', PrimaryKeyColumns='{3}']", "PrimaryKeyDataContract", _NameHasValue ? Convert.ToString(_Name) : "<not set>", _PrimaryKeyTypeHasValue ? Convert.ToString(_PrimaryKeyType) : "<not set>", _PrimaryKeyColumnsHasValue ? Convert.ToString(_PrimaryKeyColumns) : "<not set>");
        }
    }
}
