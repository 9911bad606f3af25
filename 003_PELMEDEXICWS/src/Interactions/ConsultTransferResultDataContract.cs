/*
 * Maps a JSON object carrying two string identifiers, consultId and consultInteractionId, to and
 * from a typed object. The dictionary constructor runs the DataContractBase constructor first and
 * then sets both strings through their setters, which record presence separately from the value.
 * AddMembers writes the base members and then the two keys, passing OMIT_NOTHING for both, the
 * same option the constructor passes on read. ConvertFromJson consults a static table of subtype
 * factories keyed by type name and builds this class when no entry matches, so subtypes must be
 * registered before parsing.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions {
    public class ConsultTransferResultDataContract : DataContractBase {
        /// <summary>
        /// Key names used by both the constructor and AddMembers; a change here changes both the
        /// accepted and the produced JSON.
        /// </summary>
        private const string _ConsultIdPropertyName = "consultId";
        private const string _ConsultInteractionIdPropertyName = "consultInteractionId";
        
        public ConsultTransferResultDataContract() {
        }
        
        protected ConsultTransferResultDataContract(IDictionary<string, object> json) : base(json) {
            // Both keys are read with OMIT_NOTHING, and values are converted with
            // JsonConverters.ToString before reaching the setter.
            DictionaryExtensions.SetValue<string>(json, _ConsultIdPropertyName, v => { this.ConsultId = v; }, o => JsonConverters.ToString(o), JsonBuilderOptions.OMIT_NOTHING, "ConsultTransferResultDataContract");
            DictionaryExtensions.SetValue<string>(json, _ConsultInteractionIdPropertyName, v => { this.ConsultInteractionId = v; }, o => JsonConverters.ToString(o), JsonBuilderOptions.OMIT_NOTHING, "ConsultTransferResultDataContract");
        }        
        
        /// <summary>
        /// A null here is ambiguous on its own; ConsultIdHasValue tells whether null was assigned
        /// or nothing was assigned at all.
        /// </summary>
        private string _ConsultId;
        public string ConsultId { 
            get { 
                return _ConsultId; 
            } 
            set {
                _ConsultId = value;
                // Assigning null still sets the marker, and nothing in this class clears it again.
                _ConsultIdHasValue = true;
            }
        }
        
        private bool _ConsultIdHasValue;
        public bool ConsultIdHasValue { 
            get { 
                return _ConsultIdHasValue; 
            }
        }
        
        private string _ConsultInteractionId;
        public string ConsultInteractionId { 
            get { 
                return _ConsultInteractionId; 
            } 
            set {
                _ConsultInteractionId = value;
                _ConsultInteractionIdHasValue = true;
            }
        }
        
        private bool _ConsultInteractionIdHasValue;
        public bool ConsultInteractionIdHasValue { 
            get { 
                return _ConsultInteractionIdHasValue; 
            }
        }
        
        /// <summary>
        /// This method adds the class members. It is called by the
        /// ToJson method so derived-type instances only have to call
        /// this method once to get a complete JSON representation.
        /// 
        /// This method is protected virtual so it can be overridden
        /// by derived types that have additional members to add.
        /// 
        /// To add a member properly, call this method on your "super" 
        /// instance first before you add your own members.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder) {
            // Output order is the base members, then consultId, then consultInteractionId, each
            // with its has-value marker so the builder can tell unset from null.
            base.AddMembers(builder);
            builder.AddMember<string>(_ConsultIdPropertyName, _ConsultId, _ConsultIdHasValue, JsonBuilderOptions.OMIT_NOTHING, o => JsonBuilder.SerializeString(o));
            builder.AddMember<string>(_ConsultInteractionIdPropertyName, _ConsultInteractionId, _ConsultInteractionIdHasValue, JsonBuilderOptions.OMIT_NOTHING, o => JsonBuilder.SerializeString(o));
        }
        
        public static ConsultTransferResultDataContract CreateFromJson(string json) {
            // Parses the string into a dictionary and reuses ConvertFromJson, so both entry points
            // dispatch to subtypes the same way.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static ConsultTransferResultDataContract ConvertFromJson(IDictionary<string, object> json) {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ConsultTransferResultDataContract> factory;
            // Only a non-null type name that has a registered factory is delegated; every other
            // input, including an object with no type name, builds this class through the
            // protected constructor.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }

            return new ConsultTransferResultDataContract(json);
        }
        
        /// <summary>
        /// Static and shared by all callers; RegisterSubtype replaces any earlier factory under the
        /// same name instead of adding a second one.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ConsultTransferResultDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ConsultTransferResultDataContract>>();
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ConsultTransferResultDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// An identifier that was assigned null prints as empty quotes, since Convert.ToString
        /// returns the null string and string.Format writes null as empty, while a never-assigned
        /// one prints &lt;not set&gt;.
        /// </summary>
        public override string ToString() {
            return string.Format(
                "[ConsultTransferResultDataContract: ConsultId='{0}', ConsultInteractionId='{1}']", 
                _ConsultIdHasValue ? Convert.ToString(_ConsultId) : "<not set>", 
                _ConsultInteractionIdHasValue ? Convert.ToString(_ConsultInteractionId) : "<not set>" );
        }
    }
}
