/*
 * Maps an alert definition's five optional fields to and from a JSON map and picks the concrete
 * class to build when parsing. Each field has a paired flag that its setter raises, so unset
 * fields can be told apart from null or default values. The JSON constructor fills fields through
 * SetValue, and AddMembers writes them back, passing each flag to the builder. ConvertFromJson
 * looks up the map's type name in a static factory table seeded with the request and response
 * subclasses. Anything it cannot match becomes a plain base instance.
 */
namespace PELMEDEX.ICWS.Alerts
{
    using global::System;
    using global::System.Collections.Generic;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Base representation of an alert definition.
    /// </summary>
    public class BaseAlertDefinitionDataContract : PELMEDEX.WebServices.Core.DataContractBase
    {
        private const string _AlertDefinitionIdPropertyName = "alertDefinitionId";
        private const string _DescriptionPropertyName = "description";
        private const string _DisplayStringPropertyName = "displayString";
        private const string _IsEditablePropertyName = "isEditable";
        private const string _StatisticKeyPropertyName = "statisticKey";
        
        /// <summary>
        /// Every value field has a companion HasValue flag that only its property setter sets to
        /// true. For IsEditable this is the only way to tell a false that was received or assigned
        /// from one never set.
        /// </summary>
        private string _AlertDefinitionId;
        private bool _AlertDefinitionIdHasValue;
        private string _Description;
        private bool _DescriptionHasValue;
        private string _DisplayString;
        private bool _DisplayStringHasValue;
        private bool _IsEditable;
        private bool _IsEditableHasValue;
        private PELMEDEX.ICWS.Statistics.StatisticKeyDataContract _StatisticKey;
        private bool _StatisticKeyHasValue;

        /// <summary>
        /// Maps a type name to the factory that builds the matching subclass. It is shared by all
        /// instances and filled by the static constructor and by RegisterSubtype.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, BaseAlertDefinitionDataContract>> _SubtypeFactories =
            new Dictionary<string, Func<IDictionary<string, object>, BaseAlertDefinitionDataContract>>();
        
        /// <summary>
        /// The seeded keys are the same strings the subclasses' default constructors assign to
        /// __TypeValue. The lambdas only call the subclass converters when a matching name is
        /// looked up.
        /// </summary>
        static BaseAlertDefinitionDataContract()
        {
            _SubtypeFactories["urn:pelmedex.com:alerts:alertDefinitionRequest"] = json =>
            {
                // The subclass converter checks its own table and otherwise builds its own type,
                // without calling back into this class's converter, so the dispatch cannot loop.
                return AlertDefinitionRequestDataContract.ConvertFromJson(json);
            };
            
            _SubtypeFactories["urn:pelmedex.com:alerts:alertDefinition"] = json =>
            {
                return AlertDefinitionDataContract.ConvertFromJson(json);
            };
            
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseAlertDefinitionDataContract"/> class.
        /// </summary>
        protected BaseAlertDefinitionDataContract() : base()
        {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseAlertDefinitionDataContract"/> class.
        /// </summary>
        protected BaseAlertDefinitionDataContract(IDictionary<string, object> json) : base(json)
        {
            // Each SetValue gets the property name, a setter lambda, a converter and options.
            // Assigning through the properties rather than the fields marks each value as
            // populated. The three string fields use EmptyStringAsNull; the boolean and the nested
            // key use None.
            json.SetValue( _AlertDefinitionIdPropertyName, v =>  { AlertDefinitionId = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmptyStringAsNull, "BaseAlertDefinitionDataContract");
            json.SetValue( _DescriptionPropertyName, v =>  { Description = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmptyStringAsNull, "BaseAlertDefinitionDataContract");
            json.SetValue( _DisplayStringPropertyName, v =>  { DisplayString = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToString, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmptyStringAsNull, "BaseAlertDefinitionDataContract");
            json.SetValue( _IsEditablePropertyName, v =>  { IsEditable = v; }, PELMEDEX.WebServices.Core.JsonConverters.ToBoolean, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "BaseAlertDefinitionDataContract");
            // The statistic key is converted by its own contract's ConvertFromJson, so a nested
            // object goes through that type's parsing.
            json.SetValue( _StatisticKeyPropertyName, v =>  { StatisticKey = v; }, o0 => PELMEDEX.WebServices.Core.JsonConverters.ToObject(o0, PELMEDEX.ICWS.Statistics.StatisticKeyDataContract.ConvertFromJson), PELMEDEX.WebServices.Core.JsonBuilderOptions.None, "BaseAlertDefinitionDataContract");
        }
        
        /// <summary>
        /// The identifier of the alert definition.
        /// </summary>
        public string AlertDefinitionId
        {
            get {
                return _AlertDefinitionId;
            }
            // Assigning null still sets the flag, so a property explicitly set to null differs
            // from one never set, both in ToString and in what is passed to the builder.
            set {
                _AlertDefinitionId = value;
                _AlertDefinitionIdHasValue = true;
            }
        }
        
        /// <summary>
        /// Check if the value of <see cref="AlertDefinitionId"/> has been populated.
        /// </summary>
        public bool AlertDefinitionIdHasValue
        {
            get {
                return _AlertDefinitionIdHasValue;
            }
        }
        
        /// <summary>
        /// Description of the alert definition.
        /// </summary>
        public string Description
        {
            get {
                return _Description;
            }
            set {
                _Description = value;
                _DescriptionHasValue = true;
            }
        }
        
        /// <summary>
        /// Check if the value of <see cref="Description"/> has been populated.
        /// </summary>
        public bool DescriptionHasValue
        {
            get {
                return _DescriptionHasValue;
            }
        }
        
        /// <summary>
        /// Display string for the alert definition.
        /// </summary>
        public string DisplayString
        {
            get {
                return _DisplayString;
            }
            set {
                _DisplayString = value;
                _DisplayStringHasValue = true;
            }
        }
        
        /// <summary>
        /// Check if the value of <see cref="DisplayString"/> has been populated.
        /// </summary>
        public bool DisplayStringHasValue
        {
            get {
                return _DisplayStringHasValue;
            }
        }
        
        /// <summary>
        /// Indicates if the alert definition is editable.
        /// </summary>
        public bool IsEditable
        {
            get {
                return _IsEditable;
            }
            set {
                _IsEditable = value;
                _IsEditableHasValue = true;
            }
        }
        
        /// <summary>
        /// Check if the value of <see cref="IsEditable"/> has been populated.
        /// </summary>
        public bool IsEditableHasValue
        {
            get {
                return _IsEditableHasValue;
            }
        }
        
        /// <summary>
        /// The statistic key of the statistic that this alert definition is based on.
        /// </summary>
        public PELMEDEX.ICWS.Statistics.StatisticKeyDataContract StatisticKey
        {
            get {
                return _StatisticKey;
            }
            set {
                _StatisticKey = value;
                _StatisticKeyHasValue = true;
            }
        }
        
        /// <summary>
        /// Check if the value of <see cref="StatisticKey"/> has been populated.
        /// </summary>
        public bool StatisticKeyHasValue
        {
            get {
                return _StatisticKeyHasValue;
            }
        }
        
        /// <summary>
        /// Add object members.
        /// </summary>
        protected override void AddMembers(PELMEDEX.WebServices.Core.JsonBuilder builder)
        {
            // The base members are added first, then these five in a fixed order. Each call gets
            // the field, its HasValue flag and the same options used when reading.
            base.AddMembers(builder);
            builder.AddMember(_AlertDefinitionIdPropertyName, _AlertDefinitionId, _AlertDefinitionIdHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmptyStringAsNull, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_DescriptionPropertyName, _Description, _DescriptionHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmptyStringAsNull, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_DisplayStringPropertyName, _DisplayString, _DisplayStringHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.EmptyStringAsNull, PELMEDEX.WebServices.Core.JsonBuilder.SerializeString);
            builder.AddMember(_IsEditablePropertyName, _IsEditable, _IsEditableHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeBoolean);
            builder.AddMember(_StatisticKeyPropertyName, _StatisticKey, _StatisticKeyHasValue, PELMEDEX.WebServices.Core.JsonBuilderOptions.None, PELMEDEX.WebServices.Core.JsonBuilder.SerializeDataContract);
        }
        
        /// <summary>
        /// Create an instance from the specified JSON.
        /// </summary>
        public static BaseAlertDefinitionDataContract CreateFromJson(string json)
        {
            // Parses the text into a map and defers to ConvertFromJson, so string input gets the
            // same subtype dispatch as a map.
            return ConvertFromJson(PELMEDEX.WebServices.Core.JsonParser.ParseObject(json));
        }
        
        /// <summary>
        /// Convert an instance from JSON map.
        /// </summary>
        public static BaseAlertDefinitionDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A null type name skips the table and falls through to building a base instance.
            var typeName = json.GetTypeNameOrNull();
            
            if (typeName != null) {
                Func<IDictionary<string, object>, BaseAlertDefinitionDataContract> typeFactory;
                
                // For example, a type name of urn:pelmedex.com:alerts:alertDefinition finds the
                // seeded lambda. That lambda returns an AlertDefinitionDataContract built from the
                // same map.
                if (_SubtypeFactories.TryGetValue(typeName, out typeFactory)) {
                    return typeFactory(json);
                }
            }
            
            // Reached when the name is absent or not registered. The result is then the base type
            // even if the map holds alertRules, because only the subclass constructors read that
            // member.
            return new BaseAlertDefinitionDataContract(json);
        }
        
        /// <summary>
        /// Register factory method to create subtype instances when the '__type' field equals '<paramref name="typeName"/>'.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, BaseAlertDefinitionDataContract> factory)
        {
            // The indexer replaces any existing entry, so registering a seeded name again
            // overrides the built-in mapping for later lookups. The subclasses' RegisterSubtype
            // methods also forward here, so their registrations reach this table too.
            _SubtypeFactories[typeName] = factory;
        }

        public override string ToString()
        {
            // Fields whose flag is false print as <not set> instead of their default, so a
            // never-set IsEditable does not show as False.
            return string.Format("[BaseAlertDefinitionDataContract: AlertDefinitionId='{0}', Description='{1}', DisplayString='{2}', IsEditable='{3}', StatisticKey='{4}']", _AlertDefinitionIdHasValue ? Convert.ToString(_AlertDefinitionId) : "<not set>", _DescriptionHasValue ? Convert.ToString(_Description) : "<not set>", _DisplayStringHasValue ? Convert.ToString(_DisplayString) : "<not set>", _IsEditableHasValue ? Convert.ToString(_IsEditable) : "<not set>", _StatisticKeyHasValue ? Convert.ToString(_StatisticKey) : "<not set>");
        }
    }
}
