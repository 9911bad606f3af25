/*
 * Holds the two optional interaction recorder flags and moves them between JSON objects and .NET
 * properties. Parsing enters through CreateFromJson or ConvertFromJson, which either hands the
 * dictionary to a registered subtype factory or runs the protected constructor; that constructor
 * fills the properties, and AddMembers later writes them back out through a JsonBuilder. Each
 * value is paired with a HasValue flag, so a property never assigned can be told apart from one
 * assigned null, and that flag is handed to the builder alongside each value.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionRecorder {
    public class InteractionRecorderConfigurationDataContract : PELMEDEX.WebServices.Core.DataContractBase {
        private const string _EnableSnippetRecordingsPropertyName = "enableSnippetRecordings";
        /// <summary>
        /// Nullable so the property can carry an explicit null; whether it was ever assigned is
        /// kept in the separate flag below.
        /// </summary>
        private bool? _EnableSnippetRecordings;
        private bool _EnableSnippetRecordingsHasValue;
        private const string _ForceHandsetPlaybackPropertyName = "forceHandsetPlayback";
        private bool? _ForceHandsetPlayback;
        private bool _ForceHandsetPlaybackHasValue;
        
        public InteractionRecorderConfigurationDataContract() {
        }
        
        /// <summary>
        /// Copies members out of an already parsed object; each callback assigns through the public
        /// setter, so any member the helper delivers also marks its HasValue flag.
        /// </summary>
        protected InteractionRecorderConfigurationDataContract(IDictionary<string, object> json) : 
                base(json) {
            json.SetValue(_EnableSnippetRecordingsPropertyName, v => EnableSnippetRecordings = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "InteractionRecorderConfigurationDataContract");
            json.SetValue(_ForceHandsetPlaybackPropertyName, v => ForceHandsetPlayback = v, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "InteractionRecorderConfigurationDataContract");
        }

        public bool? EnableSnippetRecordings {
            get {
                return _EnableSnippetRecordings;
            }
            // The flag is set even when value is null, so assigning null still counts as set, and
            // nothing in this class clears the flag again.
            set {
                _EnableSnippetRecordings = value;
                _EnableSnippetRecordingsHasValue = true;
            }
        }
        
        public bool EnableSnippetRecordingsHasValue {
            get {
                return _EnableSnippetRecordingsHasValue;
            }
        }
        
        public bool? ForceHandsetPlayback {
            get {
                return _ForceHandsetPlayback;
            }
            set {
                _ForceHandsetPlayback = value;
                _ForceHandsetPlaybackHasValue = true;
            }
        }
        
        public bool ForceHandsetPlaybackHasValue {
            get {
                return _ForceHandsetPlaybackHasValue;
            }
        }
        
        #region Serialization
        
        /// <summary>
        /// Base members are added first, then both flags under their JSON names; the HasValue flag
        /// goes with each value so the builder can tell an unassigned member from an assigned one.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            builder.AddMember(_EnableSnippetRecordingsPropertyName, _EnableSnippetRecordings, _EnableSnippetRecordingsHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
            builder.AddMember(_ForceHandsetPlaybackPropertyName, _ForceHandsetPlayback, _ForceHandsetPlaybackHasValue, JsonBuilderOptions.Optional, JsonBuilder.SerializeBoolean);
        }
        
        /// <summary>
        /// Hides the base class's static CreateFromJson so callers get this type back; the string
        /// is parsed to a dictionary and dispatched through ConvertFromJson.
        /// </summary>
        new public static InteractionRecorderConfigurationDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// A registered factory for the object's type name takes precedence; with no type name or
        /// no match, a plain instance of this class is built from the dictionary.
        /// </summary>
        public static InteractionRecorderConfigurationDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            // Check if a subtype has been registered
            Func<IDictionary<string, object>, InteractionRecorderConfigurationDataContract> factory;
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            // No subtype registered, return an instance
            return new InteractionRecorderConfigurationDataContract(json);
        }
        
        /// <summary>
        /// Static, so it is shared by every caller of this class; keyed by the type name read from
        /// the JSON.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionRecorderConfigurationDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionRecorderConfigurationDataContract>>();
        
        /// <summary>
        /// Registers a subtype wrap the .NET type.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionRecorderConfigurationDataContract> factory) {
            // Registering the same name again replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }
        
        #endregion
        
        #region Debug
        
        /// <summary>
        /// Unassigned members print as &lt;not set&gt;; for example EnableSnippetRecordings set to
        /// true with ForceHandsetPlayback never set yields EnableSnippetRecordings='True',
        /// ForceHandsetPlayback='&lt;not set&gt;'.
        /// </summary>
        public override string ToString() {
            return string.Format("[InteractionRecorderConfigurationDataContract: EnableSnippetRecordings='{0}', ForceHandsetPlayback='{1}']", _EnableSnippetRecordingsHasValue ? Convert.ToString(_EnableSnippetRecordings) : "<not set>", _ForceHandsetPlaybackHasValue ? Convert.ToString(_ForceHandsetPlayback) : "<not set>");
        }
        
        #endregion
    }
}
