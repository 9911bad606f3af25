using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.Directories {

    /// <summary>
    /// Basic information relevant to changes to directory contacts
    /// </summary>
    public class DirectorySubscriptionParametersBaseDataContract : DataContractBase {

        /// <summary>
        /// These JSON member names are shared by parsing and serialization, so a rename here
        /// changes both the accepted input and the emitted output.
        /// </summary>
        private const string _CountPropertyName = "count";
        private const string _FilterItemsPropertyName = "filterItems";
        private const string _IndexPropertyName = "index";
        private const string _SortItemsPropertyName = "sortItems";

        /// <summary>
        /// Each value has a paired HasValue flag, so an explicit 0 or null can be told apart from a
        /// member that was never set.
        /// </summary>
        private int _Count;
        private bool _CountHasValue;

        private List<ContactFilterItemDataContract> _FilterItems;
        private bool _FilterItemsHasValue;

        private int _Index;
        private bool _IndexHasValue;

        private List<ContactSortItemDataContract> _SortItems;
        private bool _SortItemsHasValue;

        /// <summary>
        /// Maps a declared JSON type name to the factory for the matching variant. Both concrete
        /// subclasses are listed here, so base-level parsing can pick the right variant without
        /// either subclass having been touched first.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DirectorySubscriptionParametersBaseDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DirectorySubscriptionParametersBaseDataContract>>() {
            {"urn:pelmedex.com:directories:directorySubscriptionParameters", json => DirectorySubscriptionParametersDataContract.ConvertFromJson(json)},
            {"urn:pelmedex.com:directories:directorySubscriptionSettings", json => DirectorySubscriptionSettingsDataContract.ConvertFromJson(json)},
        };

        /// <summary>
        /// Constructor for use by subclasses
        /// </summary>
        protected DirectorySubscriptionParametersBaseDataContract() {
        }

        /// <summary>
        /// Constructor for use by subclasses
        /// </summary>
        protected DirectorySubscriptionParametersBaseDataContract(IDictionary<string, object> json) : base(json) {
            // Set properties from the JSON dictionary
            json.SetValue(_CountPropertyName, v => Count = v, JsonConverters.ToInt32, JsonBuilderOptions.Optional, "DirectorySubscriptionParametersBaseDataContract");
            // Each filter item goes through its own ConvertFromJson, so a declared subtype inside
            // the list is also honoured.
            json.SetValue(_FilterItemsPropertyName, v => FilterItems = v, o0 => JsonConverters.ToList(o0, new Converter<ContactFilterItemDataContract>((o1) => JsonConverters.ToObject<ContactFilterItemDataContract>(o1, ContactFilterItemDataContract.ConvertFromJson))), JsonBuilderOptions.Optional, "DirectorySubscriptionParametersBaseDataContract");
            json.SetValue(_IndexPropertyName, v => Index = v, JsonConverters.ToInt32, JsonBuilderOptions.Optional, "DirectorySubscriptionParametersBaseDataContract");
            json.SetValue(_SortItemsPropertyName, v => SortItems = v, o0 => JsonConverters.ToList(o0, new Converter<ContactSortItemDataContract>((o1) => JsonConverters.ToObject<ContactSortItemDataContract>(o1, ContactSortItemDataContract.ConvertFromJson))), JsonBuilderOptions.Optional, "DirectorySubscriptionParametersBaseDataContract");
        }

        /// <summary>
        /// Count of contacts to return.
        /// </summary>
        public int Count {
            // Reading gives no hint whether the value was set; an unset Count reads as 0, so check
            // CountHasValue.
            get {
                return _Count;
            }
            // Any assignment marks the value as present, including 0, and it will then be
            // serialized.
            set {
                _Count = value;
                _CountHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether <see cref="Count"/> has had a value set.
        /// </summary>
        public bool CountHasValue {
            get {
                return _CountHasValue;
            }
        }

        /// <summary>
        /// Filter items to apply based on contact name and address in the directory.
        /// </summary>
        public List<ContactFilterItemDataContract> FilterItems {
            get {
                return _FilterItems;
            }
            // Assigning null still sets FilterItemsHasValue, so a null list counts as present.
            set {
                _FilterItems = value;
                _FilterItemsHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether <see cref="FilterItems"/> has had a value set.
        /// </summary>
        public bool FilterItemsHasValue {
            get {
                return _FilterItemsHasValue;
            }
        }

        /// <summary>
        /// Index of the contact to start from within the filtered view of directory. Zero implies the first contact.
        /// </summary>
        public int Index {
            // An unset Index also reads as 0, the same as an explicit request for the first
            // contact; only IndexHasValue tells them apart.
            get {
                return _Index;
            }
            set {
                _Index = value;
                _IndexHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether <see cref="Index"/> has had a value set.
        /// </summary>
        public bool IndexHasValue {
            get {
                return _IndexHasValue;
            }
        }

        /// <summary>
        /// Sort parameters to be used when returning a filtered list of contacts.
        /// </summary>
        public List<ContactSortItemDataContract> SortItems {
            get {
                return _SortItems;
            }
            // Assigning null still marks SortItems as present.
            set {
                _SortItems = value;
                _SortItemsHasValue = true;
            }
        }

        /// <summary>
        /// Indicates whether <see cref="SortItems"/> has had a value set.
        /// </summary>
        public bool SortItemsHasValue {
            get {
                return _SortItemsHasValue;
            }
        }

        /// <summary>
        /// Add the properties of <see cref="DirectorySubscriptionParametersBaseDataContract">DirectorySubscriptionParametersBaseDataContract</see> to a JSON builder.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            // Base members are written first, so every subclass writes these four members before
            // its own.
            base.AddMembers(builder);

            // Add public properties to the JSON builder
            builder.AddMember(_CountPropertyName, _Count, _CountHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
            // Members whose flag is false are passed with their flag so the builder can leave them
            // out as optional.
            builder.AddMember(_FilterItemsPropertyName, _FilterItems, _FilterItemsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_IndexPropertyName, _Index, _IndexHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeInt);
            builder.AddMember(_SortItemsPropertyName, _SortItems, _SortItemsHasValue, JsonBuilderOptions.Optional, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }

        /// <summary>
        /// Construct a data contract object from JSON
        /// </summary>
        /// <returns>A new instance of <see cref="DirectorySubscriptionParametersBaseDataContract">DirectorySubscriptionParametersBaseDataContract</see></returns>
        public static DirectorySubscriptionParametersBaseDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Create a data contract from JSON
        /// </summary>
        /// <returns>A new instance of <see cref="DirectorySubscriptionParametersBaseDataContract">DirectorySubscriptionParametersBaseDataContract</see></returns>
        public static new DirectorySubscriptionParametersBaseDataContract ConvertFromJson(IDictionary<string, object> json) {
            // With no type name, or a name with no registered factory, this falls back to a plain
            // base instance, so unknown variants lose their extra members but still parse.
            var typeName = json.GetTypeNameOrNull();
            if (typeName != null) {
                Func<IDictionary<string, object>, DirectorySubscriptionParametersBaseDataContract> subtypeFactory;
                if (_SubtypeFactories.TryGetValue(typeName, out subtypeFactory)) {
                    return subtypeFactory(json);
                }
            }
            return new DirectorySubscriptionParametersBaseDataContract(json);
        }

        /// <summary>
        /// Register the <paramref name="factory"/> to be used when DirectorySubscriptionParametersBaseDataContract objects are created where <see cref="DataContractBase.__Type" qualify="true"/> is <paramref name="typeName"/>
        /// </summary>
        public new static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, DirectorySubscriptionParametersBaseDataContract> factory) {
            // A later registration for the same type name replaces the earlier factory, including
            // the built-in ones.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Returns a string that represents the instance.
        /// </summary>
        /// <returns>
        /// A string that represents the instance.
        /// </returns>
        public override string ToString() {
            // Shows only this class's four members. Lists go through Convert.ToString, which gives
            // the list's own ToString, not its items.
            return string.Format("[DirectorySubscriptionParametersBaseDataContract: Count='{0}', FilterItems='{1}', Index='{2}', SortItems='{3}']",
                _CountHasValue ? Convert.ToString(Count) : "<not set>",
                _FilterItemsHasValue ? Convert.ToString(FilterItems) : "<not set>",
                _IndexHasValue ? Convert.ToString(Index) : "<not set>",
                _SortItemsHasValue ? Convert.ToString(SortItems) : "<not set>");
        }
    }
}
