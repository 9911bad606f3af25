namespace PELMEDEX.ICWS.Alerts
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Representation of an alert definition to post to the web service.
    /// </summary>
    public class AlertDefinitionRequestDataContract : BaseAlertDefinitionDataContract
    {
        /// <summary>
        /// Same key as the read form, but the elements here are AlertRuleRequestDataContract.
        /// </summary>
        private const string _AlertRulesPropertyName = "alertRules";
        
        private List<AlertRuleRequestDataContract> _AlertRules;
        private bool _AlertRulesHasValue;

        /// <summary>
        /// Holds only subtypes of the request form; it starts empty, so ConvertFromJson normally
        /// builds this class itself.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AlertDefinitionRequestDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, AlertDefinitionRequestDataContract>>();
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AlertDefinitionRequestDataContract"/> class.
        /// </summary>
        public AlertDefinitionRequestDataContract() : base()
        {
            // Instances built in code carry the request type name so they are recognised again
            // when parsed through the base class. The JSON constructor leaves it to the base
            // constructor.
            __TypeValue = "urn:pelmedex.com:alerts:alertDefinitionRequest";
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AlertDefinitionRequestDataContract"/> class.
        /// </summary>
        protected AlertDefinitionRequestDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each list element is converted through AlertRuleRequestDataContract.ConvertFromJson,
            // so rule subtypes are chosen per element.
            json.SetValue( _AlertRulesPropertyName, v =>  { AlertRules = v; }, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o1, AlertRuleRequestDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "AlertDefinitionRequestDataContract");
        }
        
        /// <summary>
        /// The alert rules that belong to this alert definition.
        /// </summary>
        public List<AlertRuleRequestDataContract> AlertRules
        {
            get {
                return _AlertRules;
            }
            set {
                _AlertRules = value;
                _AlertRulesHasValue = true;
            }
        }
        
        /// <summary>
        /// Check if the value of <see cref="AlertRules"/> has been populated.
        /// </summary>
        public bool AlertRulesHasValue
        {
            get {
                return _AlertRulesHasValue;
            }
        }
        
        /// <summary>
        /// Add object members.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            base.AddMembers(builder);
            // The rules are written as a list of data contracts after the inherited members, and
            // only when AlertRules has been assigned.
            builder.AddMember(_AlertRulesPropertyName, _AlertRules, _AlertRulesHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
        }
        
        /// <summary>
        /// Create an instance from the specified JSON.
        /// </summary>
        public static new AlertDefinitionRequestDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Convert an instance from JSON map.
        /// </summary>
        public static new AlertDefinitionRequestDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // An unknown or missing '__type' falls back to this class rather than to the base
            // class.
            var typeName = json.GetTypeNameOrNull();
            
            if (typeName != null) {
                Func<IDictionary<string, object>, AlertDefinitionRequestDataContract> typeFactory;
                
                if (_SubtypeFactories.TryGetValue(typeName, out typeFactory)) {
                    return typeFactory(json);
                }
            }
            
            return new AlertDefinitionRequestDataContract(json);
        }
        
        /// <summary>
        /// Register factory method to create subtype instances when the '__type' field equals '<paramref name="typeName"/>'.
        /// </summary>
        /// <remarks>
        /// Also registered as a subtype of the parent (aliased) data contract so that it may be created dynamically.
        /// </remarks>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertDefinitionRequestDataContract> factory)
        {
            // Registering with the base table too means a name already used there, including this
            // class's own type name, now resolves to the new factory from the base class as well.
            _SubtypeFactories[typeName] = factory;
            BaseAlertDefinitionDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Only the rules are shown; the inherited fields are not included here.
            return string.Format("[AlertDefinitionRequestDataContract: AlertRules='{0}']", _AlertRulesHasValue ? Convert.ToString(_AlertRules) : "<not set>");
        }
    }
}
