/*
 * Carries one optional string under the key "name" and converts it to and from JSON.
 * ConvertFromJson picks a registered factory by the map's type name or falls back to the protected
 * constructor, which reads the key with the None option. AddMembers writes the key back with that
 * same option, passing the flag the setter raised, and ToString checks that flag.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.DataDictionary {
    public class FeatureDataContract : DataContractBase {
        private const string _NamePropertyName = "name";
        
        private string _Name;
        private bool _NameHasValue;
        
        public FeatureDataContract ()
        {
            
        }
        
        
        protected FeatureDataContract (IDictionary<string, object> json)
            : base(json)
        {
            // Uses JsonConverters.ToString as the converter with JsonBuilderOptions.None, unlike
            // IncludedColumnDataContract, which reads the same key as Required.
            DictionaryExtensions.SetValue(json, _NamePropertyName, delegate(string v) { Name = v; }, JsonConverters.ToString, JsonBuilderOptions.None, "FeatureDataContract");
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
            builder.AddMember(_NamePropertyName, _Name, _NameHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
        }
        
        public static FeatureDataContract CreateFromJson (string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// The type-name lookup comes first, so for a registered name the factory fully replaces
        /// the constructor below.
        /// </summary>
        public static FeatureDataContract ConvertFromJson (IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, FeatureDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            
            return new FeatureDataContract(json);
        }
        
        private static readonly Dictionary<string, Func<IDictionary<string, object>, FeatureDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, FeatureDataContract>>();
        
        public static void RegisterSubtype (string typeName, Func<IDictionary<string, object>, FeatureDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Prints Name='&lt;not set&gt;' when the name was never assigned and Name='' when it was
        /// assigned null.
        /// </summary>
        public override string ToString () {
            return string.Format(
                "[FeatureDataContract: Name='{0}']",
                (_NameHasValue ? Convert.ToString(_Name) : "<not set>")
            );
        }
    }
}
