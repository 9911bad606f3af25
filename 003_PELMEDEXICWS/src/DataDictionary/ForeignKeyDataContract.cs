/*
 * Holds four optional strings under the keys name, column, referenceTable and referenceColumn, and
 * converts them to and from JSON. CreateFromJson parses text and passes the map to
 * ConvertFromJson, which defers to a factory registered for the map's type name or else runs the
 * protected constructor. The constructor reads each key with the None option through its property
 * setter, raising a per-field flag. AddMembers writes the same keys in the same order with those
 * flags, and ToString reports each field as set or not.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.DataDictionary {
    public class ForeignKeyDataContract : DataContractBase {
        private const string _NamePropertyName = "name";
        private const string _ColumnPropertyName = "column";
        private const string _ReferenceTablePropertyName = "referenceTable";
        private const string _ReferenceColumnPropertyName = "referenceColumn";
        
        /// <summary>
        /// Each value/flag pair is independent: setting Column alone leaves the other three flags
        /// false.
        /// </summary>
        private string _Name;
        private bool _NameHasValue;
        private string _Column;
        private bool _ColumnHasValue;
        private string _ReferenceTable;
        private bool _ReferenceTableHasValue;
        private string _ReferenceColumn;
        private bool _ReferenceColumnHasValue;
        
        /// <summary>
        /// All four flags start false; assign properties to mark fields as set before serializing.
        /// </summary>
        public ForeignKeyDataContract ()
        {
            
        }
        
        
        /// <summary>
        /// All four keys use JsonBuilderOptions.None, in contrast to the Required keys of
        /// DictionaryDataContract and the column lists of IndexDataContract.
        /// </summary>
        protected ForeignKeyDataContract (IDictionary<string, object> json)
            : base(json)
        {
            DictionaryExtensions.SetValue(json, _NamePropertyName, delegate(string v) { Name = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "ForeignKeyDataContract");
            DictionaryExtensions.SetValue(json, _ColumnPropertyName, delegate(string v) { Column = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "ForeignKeyDataContract");
            DictionaryExtensions.SetValue(json, _ReferenceTablePropertyName, delegate(string v) { ReferenceTable = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "ForeignKeyDataContract");
            DictionaryExtensions.SetValue(json, _ReferenceColumnPropertyName, delegate(string v) { ReferenceColumn = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "ForeignKeyDataContract");
        }
        

        /// <summary>
        /// The setter raises the flag even for null or empty strings, so NameHasValue means
        /// assigned, not non-empty; the other three properties behave the same way.
        /// </summary>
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
        
        public string Column
        {
            get { return _Column; }
            set
            {
                _Column = value;
                _ColumnHasValue = true;
            }
        }
        
        public bool ColumnHasValue
        {
            get { return _ColumnHasValue; }
        }
        
        public string ReferenceTable
        {
            get { return _ReferenceTable; }
            set
            {
                _ReferenceTable = value;
                _ReferenceTableHasValue = true;
            }
        }
        
        public bool ReferenceTableHasValue
        {
            get { return _ReferenceTableHasValue; }
        }
        
        public string ReferenceColumn
        {
            get { return _ReferenceColumn; }
            set
            {
                _ReferenceColumn = value;
                _ReferenceColumnHasValue = true;
            }
        }
        
        public bool ReferenceColumnHasValue
        {
            get { return _ReferenceColumnHasValue; }
        }
        
        /// <summary>
        /// Passes each value with its flag and the None option, using the string serializer for all
        /// four.
        /// </summary>
        protected override void AddMembers (JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ColumnPropertyName, _Column, _ColumnHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ReferenceTablePropertyName, _ReferenceTable, _ReferenceTableHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
            builder.AddMember(_ReferenceColumnPropertyName, _ReferenceColumn, _ReferenceColumnHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }
        
        public static ForeignKeyDataContract CreateFromJson (string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Dispatch checks the type name before anything else. For a registered name, this class's
        /// constructor runs only if the factory reaches it through a subclass constructor.
        /// </summary>
        public static ForeignKeyDataContract ConvertFromJson (IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ForeignKeyDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            
            return new ForeignKeyDataContract(json);
        }
        
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ForeignKeyDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ForeignKeyDataContract>>();
        
        /// <summary>
        /// Overwrites any factory already stored under typeName.
        /// </summary>
        public static void RegisterSubtype (string typeName, Func<IDictionary<string, object>, ForeignKeyDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Example: with Name set to "fk1", Column set to "id" and nothing else assigned, the
        /// result is [ForeignKeyDataContract: Name='fk1', Column='id', ReferenceTable='&lt;not
        /// set&gt;', ReferenceColumn='&lt;not set&gt;'].
        /// </summary>
        public override string ToString () {
            return string.Format(
                "[ForeignKeyDataContract: Name='{0}', Column='{1}', ReferenceTable='{2}', ReferenceColumn='{3}']",
                (_NameHasValue ? Convert.ToString(_Name) : "<not set>"),
                (_ColumnHasValue ? Convert.ToString(_Column) : "<not set>"),
                (_ReferenceTableHasValue ? Convert.ToString(_ReferenceTable) : "<not set>"),
                (_ReferenceColumnHasValue ? Convert.ToString(_ReferenceColumn) : "<not set>")
            );
        }
    }
}
