/*
 * Carries one optional configuration id reference for an interaction recorder questionnaire and
 * converts it to and from JSON. ConvertFromJson picks a registered subtype factory or the
 * protected constructor, which parses the configurationId member with
 * ConfigurationIdDataContract.ConvertFromJson. AddMembers writes the id back after the base
 * members. The HasValue flag records whether the id was ever assigned, separate from whether its
 * value is null, and the questionnaires list contract builds each of its elements through this
 * class's ConvertFromJson.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionRecorder {
    public class InteractionRecorderQuestionnaireDataContract : PELMEDEX.WebServices.Core.DataContractBase {
        private const string _ConfigurationIdPropertyName = "configurationId";
        private ConfigurationIdDataContract _ConfigurationId;
        private bool _ConfigurationIdHasValue;
        
        public InteractionRecorderQuestionnaireDataContract() {
        }
        
        protected InteractionRecorderQuestionnaireDataContract(IDictionary<string, object> json) : 
                base(json) {
            // Optional member; the nested object is built by the id contract's own converter, and
            // assignment through the setter also sets the flag.
            json.SetValue(_ConfigurationIdPropertyName, (ConfigurationIdDataContract v) => ConfigurationId = v, v0 => JsonConverters.ToObject(v0, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "InteractionRecorderQuestionnaireDataContract");
        }

        public ConfigurationIdDataContract ConfigurationId {
            get {
                return _ConfigurationId;
            }
            // The flag stays true once set, even when the assigned id is null.
            set {
                _ConfigurationId = value;
                _ConfigurationIdHasValue = true;
            }
        }
        
        public bool ConfigurationIdHasValue {
            get {
                return _ConfigurationIdHasValue;
            }
        }
        
        #region Serialization
        
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Written as a nested data contract and passed as Optional together with its flag.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeDataContract);
        }
        
        /// <summary>
        /// Hides the base static method so the result is typed as this class.
        /// </summary>
        new public static InteractionRecorderQuestionnaireDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static InteractionRecorderQuestionnaireDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            // Check if a subtype has been registered
            Func<IDictionary<string, object>, InteractionRecorderQuestionnaireDataContract> factory;
            // A null or unregistered type name falls through to a plain instance.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            // No subtype registered, return an instance
            return new InteractionRecorderQuestionnaireDataContract(json);
        }
        
        private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionRecorderQuestionnaireDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionRecorderQuestionnaireDataContract>>();
        
        /// <summary>
        /// Registers a subtype wrap the .NET type.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionRecorderQuestionnaireDataContract> factory) {
            // Later registrations under the same name overwrite earlier ones.
            _SubtypeFactories[typeName] = factory;
        }
        
        #endregion
        
        #region Debug
        
        /// <summary>
        /// Reports &lt;not set&gt; when ConfigurationId was never assigned.
        /// </summary>
        public override string ToString() {
            return string.Format("[InteractionRecorderQuestionnaireDataContract: ConfigurationId='{0}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>");
        }
        
        #endregion
    }
}
