/*
 * Holds the required items list of questionnaire contracts and converts it to and from JSON. The
 * protected constructor turns the JSON array into a List and converts each element with
 * InteractionRecorderQuestionnaireDataContract.ConvertFromJson, so per-element subtype factories
 * apply. AddMembers serializes the list element by element with SerializeDataContract. As in the
 * other contracts, a HasValue flag marks whether Items was ever assigned, and ConvertFromJson
 * routes to a registered subtype factory before falling back to this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionRecorder {
    public class InteractionRecorderQuestionnairesDataContract : PELMEDEX.WebServices.Core.DataContractBase {
        private const string _ItemsPropertyName = "items";
        private List<InteractionRecorderQuestionnaireDataContract> _Items;
        private bool _ItemsHasValue;
        
        public InteractionRecorderQuestionnairesDataContract() {
        }
        
        protected InteractionRecorderQuestionnairesDataContract(IDictionary<string, object> json) : 
                base(json) {
            // Two converter layers: ToList walks the array and the inner lambda converts each
            // entry to a questionnaire; the finished list then reaches the setter, which sets the
            // flag.
            json.SetValue(_ItemsPropertyName, (List<InteractionRecorderQuestionnaireDataContract> v) => Items = v, v0 => JsonConverters.ToList(v0, v1 => JsonConverters.ToObject(v1, InteractionRecorderQuestionnaireDataContract.ConvertFromJson)), JsonBuilderOptions.Required, "InteractionRecorderQuestionnairesDataContract");
        }

        public List<InteractionRecorderQuestionnaireDataContract> Items {
            get {
                return _Items;
            }
            // The caller's list reference is stored as is, so later changes to that list show up
            // when the contract is serialized.
            set {
                _Items = value;
                _ItemsHasValue = true;
            }
        }
        
        public bool ItemsHasValue {
            get {
                return _ItemsHasValue;
            }
        }
        
        #region Serialization
        
        protected override void AddMembers(JsonBuilder builder) {
            base.AddMembers(builder);
            // Passed as Required like the constructor side; the outer lambda maps the list and
            // SerializeDataContract handles each element.
            builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, JsonBuilderOptions.Required, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
        }
        
        new public static InteractionRecorderQuestionnairesDataContract CreateFromJson(string json) {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }
        
        public static InteractionRecorderQuestionnairesDataContract ConvertFromJson(IDictionary<string, object> json) {
            string typeName = json.GetTypeNameOrNull();
            // Check if a subtype has been registered
            Func<IDictionary<string, object>, InteractionRecorderQuestionnairesDataContract> factory;
            // A registered factory for the type name takes over; otherwise a plain instance is
            // built.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                return factory(json);
            }
            // No subtype registered, return an instance
            return new InteractionRecorderQuestionnairesDataContract(json);
        }
        
        private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionRecorderQuestionnairesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionRecorderQuestionnairesDataContract>>();
        
        /// <summary>
        /// Registers a subtype wrap the .NET type.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionRecorderQuestionnairesDataContract> factory) {
            // A registration under a name already present replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }
        
        #endregion
        
        #region Debug
        
        /// <summary>
        /// Convert.ToString on a List yields the list's type name rather than its elements, so the
        /// items themselves are not printed; &lt;not set&gt; appears when Items was never assigned.
        /// </summary>
        public override string ToString() {
            return string.Format("[InteractionRecorderQuestionnairesDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
        }
        
        #endregion
    }
}
