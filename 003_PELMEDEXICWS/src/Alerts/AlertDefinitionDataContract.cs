namespace PELMEDEX.ICWS.Alerts
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Representation of an alert definition returned from the web service.
    /// </summary>
    public class AlertDefinitionDataContract : BaseAlertDefinitionDataContract
    {
        /// <summary>
        /// Uses the same "alertRules" key as the request form, but here each rule is read as an
        /// AlertRuleDataContract.
        /// </summary>
        private const string _AlertRulesPropertyName = "alertRules";
        
        private List<AlertRuleDataContract> _AlertRules;
        private bool _AlertRulesHasValue;

        /// <summary>
        /// Holds only subtypes of this class; it starts empty, so ConvertFromJson normally builds
        /// this class itself.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AlertDefinitionDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, AlertDefinitionDataContract>>();
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AlertDefinitionDataContract"/> class.
        /// </summary>
        public AlertDefinitionDataContract() : base()
        {
            // Instances built in code carry the read-form type name so they are recognised again
            // when parsed through the base class. The JSON constructor leaves it to the base
            // constructor.
            __TypeValue = "urn:pelmedex.com:alerts:alertDefinition";
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AlertDefinitionDataContract"/> class.
        /// </summary>
        protected AlertDefinitionDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each list element is converted through AlertRuleDataContract.ConvertFromJson, so
            // rule subtypes are chosen per element.
            json.SetValue( _AlertRulesPropertyName, v =>  { AlertRules = v; }, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToList(o0, o1 => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o1, AlertRuleDataContract.ConvertFromJson)), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "AlertDefinitionDataContract");
        }
        
        /// <summary>
        /// The alert rules that belong to this alert definition.
        /// </summary>
        public List<AlertRuleDataContract> AlertRules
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
            // The list is written element by element as data contracts; an unassigned list is left
            // out entirely.
            builder.AddMember(_AlertRulesPropertyName, _AlertRules, _AlertRulesHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, list0 => PELMEDEX.WebServices.Core.JsonBuilder.SerializeList(list0, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract));
        }
        
        /// <summary>
        /// Create an instance from the specified JSON.
        /// </summary>
        public static new AlertDefinitionDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Convert an instance from JSON map.
        /// </summary>
        public static new AlertDefinitionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // Unlike the base class, this never returns a plain base instance: an unknown or
            // missing '__type' still gives this class.
            var typeName = json.GetTypeNameOrNull();
            
            if (typeName != null) {
                Func<IDictionary<string, object>, AlertDefinitionDataContract> typeFactory;
                
                if (_SubtypeFactories.TryGetValue(typeName, out typeFactory)) {
                    return typeFactory(json);
                }
            }
            
            return new AlertDefinitionDataContract(json);
        }
        
        /// <summary>
        /// Register factory method to create subtype instances when the '__type' field equals '<paramref name="typeName"/>'.
        /// </summary>
        /// <remarks>
        /// Also registered as a subtype of the parent (aliased) data contract so that it may be created dynamically.
        /// </remarks>
        public static new void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AlertDefinitionDataContract> factory)
        {
            // Registering with the base table as well lets
            // BaseAlertDefinitionDataContract.ConvertFromJson produce the new subtype, and a name
            // already used there, such as this class's own type name, replaces its factory.
            _SubtypeFactories[typeName] = factory;
            BaseAlertDefinitionDataContract.RegisterSubtype(typeName, factory);
        }

        public override string ToString()
        {
            // Only the rules are shown; the inherited fields are not included here.
            return string.Format("[AlertDefinitionDataContract: AlertRules='{0}']", _AlertRulesHasValue ? Convert.ToString(_AlertRules) : "<not set>");
        }
    }
}
