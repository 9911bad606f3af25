/*
 * Wraps one interaction recorder configuration object as a typed message whose type URN is set by
 * the public constructor. Parsing goes from CreateFromJson to ConvertFromJson and then to a
 * subtype factory or the protected constructor. That constructor parses the nested configuration
 * member through the configuration class's own ConvertFromJson, so that class's subtype registry
 * also applies to the inner object. AddMembers writes the base message members and then the nested
 * object, and subtype registration feeds both this class's registry and the base message registry.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Configuration.InteractionRecorder {
    public class InteractionRecorderConfigurationMessageDataContract : PELMEDEX.ICWS.Messaging.MessageDataContract {
        private const string _InteractionRecorderConfigurationPropertyName = "interactionRecorderConfiguration";
        private InteractionRecorderConfigurationDataContract _InteractionRecorderConfiguration;
        private bool _InteractionRecorderConfigurationHasValue;
        
        public InteractionRecorderConfigurationMessageDataContract() {
            // Assigned only by the parameterless constructor; the JSON constructor does not assign
            // it in this class.
            __TypeValue = "urn:pelmedex.com:configuration.interactionRecorder:interactionRecorderConfigurationMessage";
        }
        
        protected InteractionRecorderConfigurationMessageDataContract(IDictionary<string, object> json) : 
                base(json) {
            // The member is passed as Required, unlike the optional flags inside it; the raw value
            // is turned into a configuration object before the setter runs, and the setter also
            // sets the HasValue flag.
            json.SetValue(_InteractionRecorderConfigurationPropertyName, (InteractionRecorderConfigurationDataContract v) => InteractionRecorderConfiguration = v, v0 => JsonConverters.ToObject(v0, InteractionRecorderConfigurationDataContract.ConvertFromJson), JsonBuilderOptions.Required, "InteractionRecorderConfigurationMessageDataContract");
        }

        public InteractionRecorderConfigurationDataContract InteractionRecorderConfiguration {
            get {
                return _InteractionRecorderConfiguration;
            }
            // Assigning null still marks the member as set.
            set {
                _InteractionRecorderConfiguration = value;
                _InteractionRecorderConfigurationHasValue = true;
            }
        }
        
        public bool InteractionRecorderConfigurationHasValue {
            get {
                return _InteractionRecorderConfigurationHasValue;
            }
        }
        
        #region Serialization
        
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // The nested object is written with SerializeDataContract and passed as Required,
            // matching how the constructor reads it.
            builder.AddMember(_InteractionRecorderConfigurationPropertyName, _InteractionRecorderConfiguration, _InteractionRecorderConfigurationHasValue, JsonBuilderOptions.Required, JsonBuilder.SerializeDataContract);
        }
        
        new public static InteractionRecorderConfigurationMessageDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static InteractionRecorderConfigurationMessageDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            // Check if a subtype has been registered
            Func<IDictionary<string, object>, InteractionRecorderConfigurationMessageDataContract> factory;
            // A factory registered under the parsed type name wins; otherwise this class itself is
            // instantiated.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            // No subtype registered, return an instance
            return new InteractionRecorderConfigurationMessageDataContract(json);
        }
        
        private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionRecorderConfigurationMessageDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionRecorderConfigurationMessageDataContract>>();
        
        /// <summary>
        /// Registers a subtype wrap the .NET type.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionRecorderConfigurationMessageDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
            // The factory is also placed in the base message class's registry under the same type
            // name.
            PELMEDEX.ICWS.Messaging.MessageDataContract.RegisterSubtype(typeName, factory);
        }
        
        #endregion
        
        #region Debug
        
        public override string ToString() {
            // Formats the nested configuration with Convert.ToString, or shows <not set> when it
            // was never assigned.
            return string.Format("[InteractionRecorderConfigurationMessageDataContract: InteractionRecorderConfiguration='{0}']", _InteractionRecorderConfigurationHasValue ? Convert.ToString(_InteractionRecorderConfiguration) : "<not set>");
        }
        
        #endregion
    }
}
