/*
 * Describes a named index with a type string and two lists of nested contracts, index columns and
 * included columns, and converts it to and from JSON. The protected constructor reads the two
 * strings with the None option and the two lists with Required. Each list element is converted
 * through its own type's ConvertFromJson, so registered subtypes can appear inside the lists.
 * AddMembers writes the lists back through SerializeList, applying the data-contract serializer to
 * each element. Setters raise a flag per field, which AddMembers passes along and ToString checks.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.DataDictionary {
    public class IndexDataContract : DataContractBase {
        private const string _NamePropertyName = "name";
        private const string _IndexTypePropertyName = "indexType";
        private const string _IndexColumnsPropertyName = "indexColumns";
        private const string _IncludedColumnsPropertyName = "includedColumns";
        
        private string _Name;
        private bool _NameHasValue;
        private string _IndexType;
        private bool _IndexTypeHasValue;
        /// <summary>
        /// Stored by reference: the list given to the setter and returned by the getter is the one
        /// held here. Adding to it later changes what AddMembers writes without touching the flag.
        /// </summary>
        private List<IndexColumnDataContract> _IndexColumns;
        private bool _IndexColumnsHasValue;
        private List<IncludedColumnDataContract> _IncludedColumns;
        private bool _IncludedColumnsHasValue;
        
        public IndexDataContract ()
        {
            
        }
        
        
        protected IndexDataContract (IDictionary<string, object> json)
            : base(json)
        {
            DictionaryExtensions.SetValue(json, _NamePropertyName, delegate(string v) { Name = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "IndexDataContract");
            DictionaryExtensions.SetValue(json, _IndexTypePropertyName, delegate(string v) { IndexType = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "IndexDataContract");
            // Two nested converters: the outer turns the raw value into a List via
            // JsonConverters.ToList, and the inner turns each element map into an
            // IndexColumnDataContract through that class's ConvertFromJson.
            DictionaryExtensions.SetValue(json, _IndexColumnsPropertyName, delegate(List<IndexColumnDataContract> v) { IndexColumns = v; }, delegate (object o0) { return JsonConverters.ToList(o0, delegate (object o1) { return JsonConverters.ToObject(o1, IndexColumnDataContract.ConvertFromJson); }); }, JsonBuilderOptions.Required, "IndexDataContract");
            // Same shape as the line above, with IncludedColumnDataContract as the element type.
            DictionaryExtensions.SetValue(json, _IncludedColumnsPropertyName, delegate(List<IncludedColumnDataContract> v) { IncludedColumns = v; }, delegate (object o0) { return JsonConverters.ToList(o0, delegate (object o1) { return JsonConverters.ToObject(o1, IncludedColumnDataContract.ConvertFromJson); }); }, JsonBuilderOptions.Required, "IndexDataContract");
        }
        

        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                _NameHasValue = true;
            }
        }
        
        public bool NameHasValue
        {
            get { return _NameHasValue; }
        }
        
        public string IndexType
        {
            get { return _IndexType; }
            set
            {
                _IndexType = value;
                _IndexTypeHasValue = true;
            }
        }
        
        public bool IndexTypeHasValue
        {
            get { return _IndexTypeHasValue; }
        }
        
        public List<IndexColumnDataContract> IndexColumns
        {
            get { return _IndexColumns; }
            // Assigning replaces the whole list reference, and the flag stays true even when the
            // new value is null or an empty list.
            set
            {
                _IndexColumns = value;
                _IndexColumnsHasValue = true;
            }
        }
        
        public bool IndexColumnsHasValue
        {
            get { return _IndexColumnsHasValue; }
        }
        
        public List<IncludedColumnDataContract> IncludedColumns
        {
            get { return _IncludedColumns; }
            set
            {
                _IncludedColumns = value;
                _IncludedColumnsHasValue = true;
            }
        }
        
        public bool IncludedColumnsHasValue
        {
            get { return _IncludedColumnsHasValue; }
        }
        
        protected override void AddMembers (JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_IndexTypePropertyName, _IndexType, _IndexTypeHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            // The delegate adapts SerializeList to this list type: each element goes through
            // SerializeDataContract, the same serializer DictionaryDataContract uses for its
            // single nested objects.
            builder.AddMember(_IndexColumnsPropertyName, _IndexColumns, _IndexColumnsHasValue, JsonBuilderOptions.Required, delegate (List<IndexColumnDataContract> list0) { return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract); });
            builder.AddMember(_IncludedColumnsPropertyName, _IncludedColumns, _IncludedColumnsHasValue, JsonBuilderOptions.Required, delegate (List<IncludedColumnDataContract> list0) { return JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract); });
        }
        
        public static IndexDataContract CreateFromJson (string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// A registered type name on the index map picks the factory. Element maps inside the lists
        /// are dispatched separately, by their own classes' registries.
        /// </summary>
        public static IndexDataContract ConvertFromJson (IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, IndexDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            
            return new IndexDataContract(json);
        }
        
        private static readonly Dictionary<string, Func<IDictionary<string, object>, IndexDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, IndexDataContract>>();
        
        public static void RegisterSubtype (string typeName, Func<IDictionary<string, object>, IndexDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// The list fields go through Convert.ToString, which for a List yields the type name
        /// rather than its elements. IndexColumns therefore shows the List type name once set and
        /// '&lt;not set&gt;' otherwise.
        /// </summary>
        public override string ToString () {
            return string.Format(
                "[IndexDataContract: Name='{0}', IndexType='{1}', IndexColumns='{2}', IncludedColumns='{3}']",
                (_NameHasValue ? Convert.ToString(_Name) : "<not set>"),
                (_IndexTypeHasValue ? Convert.ToString(_IndexType) : "<not set>"),
                (_IndexColumnsHasValue ? Convert.ToString(_IndexColumns) : "<not set>"),
                (_IncludedColumnsHasValue ? Convert.ToString(_IncludedColumns) : "<not set>")
            );
        }
    }
}
