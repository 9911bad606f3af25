/*
 * Holds three nested contracts under the keys "tables", "views" and "storedProcedures" and
 * converts them to and from JSON. CreateFromJson parses text into a key/value map and hands it to
 * ConvertFromJson. That method either calls a factory registered under the map's type name or runs
 * the protected constructor. The constructor converts each nested object through the child type's
 * own ConvertFromJson, so subtype dispatch repeats at every level. AddMembers writes the same
 * three keys back out, and each setter records in a flag that its value was assigned.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.DataDictionary {
    public class DictionaryDataContract : DataContractBase {
        private const string _TablesPropertyName = "tables";
        private const string _ViewsPropertyName = "views";
        private const string _StoredProceduresPropertyName = "storedProcedures";
        
        private TablesDataContract _Tables;
        /// <summary>
        /// Each HasValue flag is raised by the matching setter and never cleared, so it separates a
        /// value never assigned from one assigned as null.
        /// </summary>
        private bool _TablesHasValue;
        private ViewsDataContract _Views;
        private bool _ViewsHasValue;
        private StoredProceduresDataContract _StoredProcedures;
        private bool _StoredProceduresHasValue;
        
        /// <summary>
        /// Leaves all three flags false, so ToString shows "&lt;not set&gt;" for each and
        /// AddMembers receives false flags until properties are assigned.
        /// </summary>
        public DictionaryDataContract ()
        {
            
        }
        
        
        /// <summary>
        /// Only reached from ConvertFromJson or a subclass. Each call passes the key, a setter
        /// delegate (so the flag is raised through the property), a converter for the raw value,
        /// the Required option and this type's name.
        /// </summary>
        protected DictionaryDataContract (IDictionary<string, object> json)
            : base(json)
        {
            // The converter routes the nested map through TablesDataContract.ConvertFromJson, so a
            // tables object carrying a registered type name becomes that subtype; the next two
            // lines do the same for views and stored procedures.
            DictionaryExtensions.SetValue(json, _TablesPropertyName, delegate(TablesDataContract v) { Tables = v; }, delegate (object o0) { return JsonConverters.ToObject(o0, TablesDataContract.ConvertFromJson); }, JsonBuilderOptions.Required, "DictionaryDataContract");
            DictionaryExtensions.SetValue(json, _ViewsPropertyName, delegate(ViewsDataContract v) { Views = v; }, delegate (object o0) { return JsonConverters.ToObject(o0, ViewsDataContract.ConvertFromJson); }, JsonBuilderOptions.Required, "DictionaryDataContract");
            DictionaryExtensions.SetValue(json, _StoredProceduresPropertyName, delegate(StoredProceduresDataContract v) { StoredProcedures = v; }, delegate (object o0) { return JsonConverters.ToObject(o0, StoredProceduresDataContract.ConvertFromJson); }, JsonBuilderOptions.Required, "DictionaryDataContract");
        }
        

        public TablesDataContract Tables
        {
            get { return _Tables; }
            set
            {
                _Tables = value;
                _TablesHasValue = true;
            }
        }
        
        public bool TablesHasValue
        {
            get { return _TablesHasValue; }
        }
        
        public ViewsDataContract Views
        {
            get { return _Views; }
            set
            {
                _Views = value;
                _ViewsHasValue = true;
            }
        }
        
        public bool ViewsHasValue
        {
            get { return _ViewsHasValue; }
        }
        
        public StoredProceduresDataContract StoredProcedures
        {
            get { return _StoredProcedures; }
            set
            {
                _StoredProcedures = value;
                _StoredProceduresHasValue = true;
            }
        }
        
        public bool StoredProceduresHasValue
        {
            get { return _StoredProceduresHasValue; }
        }
        
        /// <summary>
        /// Base members are passed to the builder before these three. Each call hands over the
        /// current value together with its HasValue flag, the Required option and the serializer
        /// for nested contracts.
        /// </summary>
        protected override void AddMembers (JsonBuilder builder)
        {
            base.AddMembers(builder);
            builder.AddMember(_TablesPropertyName, _Tables, _TablesHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewsPropertyName, _Views, _ViewsHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDataContract);
            builder.AddMember(_StoredProceduresPropertyName, _StoredProcedures, _StoredProceduresHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDataContract);
        }
        
        public static DictionaryDataContract CreateFromJson (string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Example: a map whose type name is registered returns that factory's object and skips the
        /// constructor here. A map with no type name, or with an unregistered one, yields a plain
        /// DictionaryDataContract.
        /// </summary>
        public static DictionaryDataContract ConvertFromJson (IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, DictionaryDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            
            return new DictionaryDataContract(json);
        }
        
        /// <summary>
        /// Keyed by type name and shared by every ConvertFromJson call for this class; it is
        /// separate from the other contracts' registries.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, DictionaryDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, DictionaryDataContract>>();
        
        /// <summary>
        /// Uses the indexer, so registering the same name twice replaces the earlier factory
        /// instead of failing. A factory only affects conversions that run after it is registered.
        /// </summary>
        public static void RegisterSubtype (string typeName, Func<IDictionary<string, object>, DictionaryDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// A value set to null prints as empty quotes, e.g. Tables='', while one never set prints
        /// Tables='&lt;not set&gt;'.
        /// </summary>
        public override string ToString () {
            return string.Format(
                "[DictionaryDataContract: Tables='{0}', Views='{1}', StoredProcedures='{2}']",
                (_TablesHasValue ? Convert.ToString(_Tables) : "<not set>"),
                (_ViewsHasValue ? Convert.ToString(_Views) : "<not set>"),
                (_StoredProceduresHasValue ? Convert.ToString(_StoredProcedures) : "<not set>")
            );
        }
    }
}
