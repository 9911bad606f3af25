/*
 * Carries a list of language strings under the "languages" key and converts it to and from JSON.
 * CreateFromJson parses text and defers to ConvertFromJson, which picks a registered subtype
 * factory by type name or falls back to the protected constructor. AddMembers writes the list back
 * out. A HasValue flag, raised only by the Languages setter, separates an assigned list from one
 * never set.
 */
namespace PELMEDEX.ICWS.Configuration {
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Security;
    
    
    public class SupportedLanguagesResultDataContract : DataContractBase {
        
        private const string _LanguagesPropertyName = "languages";
        
        #region Private Members
        
        #region Fields
        private List<string> _Languages;
        
        private bool _LanguagesHasValue;
        #endregion
        
        #endregion
        
        #region Public Members
        
        #region Constructors
        public SupportedLanguagesResultDataContract() {
        }
        #endregion
        
        #region Constructors
        protected SupportedLanguagesResultDataContract(IDictionary<string, object> json) : 
                base(json) {
            // Elements are converted with JsonConverters.ToString rather than a nested contract,
            // so entries stay plain strings. The result goes through the Languages setter, which
            // raises the flag.
            json.SetValue(_LanguagesPropertyName, (List<string> v) => Languages = v, (object o0) => JsonConverters.ToList(o0, JsonConverters.ToString), JsonBuilderOptions.None, "SupportedLanguagesResultDataContract");
        }
        #endregion
        
        #region Instance Methods
        
        public List<string> Languages {
            get {
                return this._Languages;
            }
            // Setting null still marks the list as set, and the flag is never cleared afterwards.
            set {
                this._Languages = value;
                this._LanguagesHasValue = true;
            }
        }
        
        public bool LanguagesHasValue {
            get {
                return this._LanguagesHasValue;
            }
        }
        
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Each entry is serialized with JsonBuilder.SerializeString after the base members,
            // and the flag is passed along with the list.
            builder.AddMember<List<string>>(_LanguagesPropertyName, _Languages, _LanguagesHasValue, JsonBuilderOptions.None, (List<string> list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
        }
        #endregion
        
        #region Object Creation
        public static SupportedLanguagesResultDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Example: with no type name in json, or one never passed to RegisterSubtype, the result
        /// is a plain SupportedLanguagesResultDataContract built by the protected constructor.
        /// </summary>
        public static SupportedLanguagesResultDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeNameOrNull = json.GetTypeNameOrNull();
            if (((typeNameOrNull != null) 
                        && _SubtypeFactories.ContainsKey(typeNameOrNull))) {
                return _SubtypeFactories[typeNameOrNull](json);
            }
            return new SupportedLanguagesResultDataContract(json);
        }
        
        /// <summary>
        /// Static and initially empty. Entries added by RegisterSubtype persist for the life of the
        /// process, and a repeated name replaces the previous factory.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SupportedLanguagesResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SupportedLanguagesResultDataContract>>();
        
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SupportedLanguagesResultDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
        #endregion
        
        #region To String
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String" /> that represents the current object.
        /// </returns>
        public override string ToString() {
            // Shows "<not set>" until the setter runs. After that, Convert.ToString renders the
            // list object's type name, not the language entries.
            return string.Format("[SupportedLanguagesResultDataContract: Languages='{0}']", (_LanguagesHasValue                     ? Convert.ToString(_Languages)                     : "<not set>"));
        }
        #endregion
        
        #endregion
    }
}
