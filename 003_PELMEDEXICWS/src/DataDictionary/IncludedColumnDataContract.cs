/*
 * Carries a single string under the key "name", read and written with the Required option, and
 * converts it to and from JSON. ConvertFromJson chooses a registered factory by the map's type
 * name or builds an instance through the protected constructor. IndexDataContract uses
 * ConvertFromJson as the element converter for its includedColumns list, so this dispatch runs
 * once per list element.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.DataDictionary {
    public class IncludedColumnDataContract : DataContractBase {
        private const string _NamePropertyName = "name";
        
        private string _Name;
        private bool _NameHasValue;
        
        public IncludedColumnDataContract ()
        {
            
        }
        
        
        protected IncludedColumnDataContract (IDictionary<string, object> json)
            : base(json)
        {
            // Passes JsonBuilderOptions.Required, whereas FeatureDataContract reads the same key
            // with None. The name reaches the field through the Name setter, which raises
            // NameHasValue.
            DictionaryExtensions.SetValue(json, _NamePropertyName, delegate(string v) { Name = v; }, JsonConverters.ToString, JsonBuilderOptions.Required, "IncludedColumnDataContract");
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
        
        protected override void AddMembers (JsonBuilder builder)
        {
            base.AddMembers(builder);
            // Writes the name with the same Required option used when reading, passing
            // NameHasValue alongside the value.
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeString);
        }
        
        public static IncludedColumnDataContract CreateFromJson (string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// A registered type name on the element map selects its factory; otherwise the protected
        /// constructor reads the Required name key.
        /// </summary>
        public static IncludedColumnDataContract ConvertFromJson (IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, IncludedColumnDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            
            return new IncludedColumnDataContract(json);
        }
        
        private static readonly Dictionary<string, Func<IDictionary<string, object>, IncludedColumnDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, IncludedColumnDataContract>>();
        
        /// <summary>
        /// Registration is per class: a factory registered here is not consulted by
        /// IndexDataContract or the other contracts' ConvertFromJson methods.
        /// </summary>
        public static void RegisterSubtype (string typeName, Func<IDictionary<string, object>, IncludedColumnDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Prints Name='&lt;not set&gt;' until the name is assigned, and Name='' if it is assigned
        /// null.
        /// </summary>
        public override string ToString () {
            return string.Format(
                "[IncludedColumnDataContract: Name='{0}']",
                (_NameHasValue ? Convert.ToString(_Name) : "<not set>")
            );
        }
    }
}
