/*
 * Maps a JSON object with two optional boolean flags, originalParty and consultedParty, to and
 * from a typed object. The protected dictionary constructor lets DataContractBase read its part
 * first, then copies each flag through its setter, which also records that the flag was present.
 * AddMembers writes the flags back after the base members and hands each flag's has-value marker
 * to the builder, and ToString uses the same markers to report unset fields. ConvertFromJson picks
 * a registered subtype factory by the object's type name before falling back to this class, so
 * RegisterSubtype calls must come before parsing.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions {
    public class ConsultTransferAudienceDataContract : DataContractBase {
        /// <summary>
        /// JSON key names shared by the dictionary constructor and AddMembers, so reading and
        /// writing use the same spelling.
        /// </summary>
        private const string _OriginalPartyPropertyName = "originalParty";
        private const string _ConsultedPartyPropertyName = "consultedParty";
        
        public ConsultTransferAudienceDataContract() {
        }
        
        protected ConsultTransferAudienceDataContract(IDictionary<string, object> json) : base(json) {
            // Each value goes through its property setter, so a flag read here is also marked as
            // present; JsonConverters.ToBoolean converts the raw parsed value.
            DictionaryExtensions.SetValue<bool>(json, _OriginalPartyPropertyName, v => { this.OriginalParty = v; }, o => JsonConverters.ToBoolean(o), JsonBuilderOptions.OMIT_IF_NULL, "ConsultTransferAudienceDataContract");
            DictionaryExtensions.SetValue<bool>(json, _ConsultedPartyPropertyName, v => { this.ConsultedParty = v; }, o => JsonConverters.ToBoolean(o), JsonBuilderOptions.OMIT_IF_NULL, "ConsultTransferAudienceDataContract");
        }        
        
        /// <summary>
        /// A bool defaults to false, so reading false alone cannot tell an explicit false from a
        /// missing value; OriginalPartyHasValue makes that distinction.
        /// </summary>
        private bool _OriginalParty;
        public bool OriginalParty { 
            get { 
                return _OriginalParty; 
            } 
            set {
                _OriginalParty = value;
                // The marker is set on every assignment and never cleared, so assigning false
                // still counts as present.
                _OriginalPartyHasValue = true;
            }
        }
        
        private bool _OriginalPartyHasValue;
        public bool OriginalPartyHasValue { 
            get { 
                return _OriginalPartyHasValue; 
            }
        }
        
        private bool _ConsultedParty;
        public bool ConsultedParty { 
            get { 
                return _ConsultedParty; 
            } 
            set {
                _ConsultedParty = value;
                _ConsultedPartyHasValue = true;
            }
        }
        
        private bool _ConsultedPartyHasValue;
        public bool ConsultedPartyHasValue { 
            get { 
                return _ConsultedPartyHasValue; 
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
            // Base members are written first, so in output originalParty follows whatever
            // DataContractBase adds, then consultedParty.
            base.AddMembers(builder);
            builder.AddMember<bool>(_OriginalPartyPropertyName, _OriginalParty, _OriginalPartyHasValue, JsonBuilderOptions.OMIT_IF_NULL, o => JsonBuilder.SerializeBoolean(o));
            builder.AddMember<bool>(_ConsultedPartyPropertyName, _ConsultedParty, _ConsultedPartyHasValue, JsonBuilderOptions.OMIT_IF_NULL, o => JsonBuilder.SerializeBoolean(o));
        }
        
        public static ConsultTransferAudienceDataContract CreateFromJson(string json) {
            // Parses the text into a dictionary and hands it to ConvertFromJson, so string input
            // gets the same subtype dispatch as an already parsed object.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static ConsultTransferAudienceDataContract ConvertFromJson(IDictionary<string, object> json) {
            var typeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, ConsultTransferAudienceDataContract> factory;
            // A missing type name, or one with no registered factory, falls through to building
            // this class itself; a type name never passed to RegisterSubtype yields a plain
            // ConsultTransferAudienceDataContract.
            if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }

            return new ConsultTransferAudienceDataContract(json);
        }
        
        /// <summary>
        /// One static table serves every caller for the life of the process; RegisterSubtype
        /// assigns by indexer, so registering the same type name twice keeps only the later
        /// factory.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, ConsultTransferAudienceDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, ConsultTransferAudienceDataContract>>();
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, ConsultTransferAudienceDataContract> factory) {
            _SubtypeFactories[typeName] = factory;
        }
        
        /// <summary>
        /// Unset fields print as &lt;not set&gt; rather than False; an object with only
        /// ConsultedParty = true gives OriginalParty='&lt;not set&gt;', ConsultedParty='True'.
        /// </summary>
        public override string ToString() {
            return string.Format(
                "[ConsultTransferAudienceDataContract: OriginalParty='{0}', ConsultedParty='{1}']", 
                _OriginalPartyHasValue ? Convert.ToString(_OriginalParty) : "<not set>", 
                _ConsultedPartyHasValue ? Convert.ToString(_ConsultedParty) : "<not set>" );
        }
    }
}
