/*
 * Represents a JSON object with one optional member, configurationId, and tracks whether that
 * member was set so an unset value can be told apart from an explicit null. ConvertFromJson builds
 * an instance from parsed JSON, using a registered subtype factory when the object's type name
 * matches one and the base type otherwise. CreateFromJson parses a string and then takes the same
 * path.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Configuration.InteractionOptimizer
{
    // DataContract: Managed/Preview/Configuration/InteractionOptimizer/InteractionOptimizerSchedulingUnitDataContract.cs
    public class InteractionOptimizerSchedulingUnitDataContract : DataContractBase
    {
		private const string _ConfigurationIdPropertyName = "configurationId";
		private ConfigurationIdDataContract _ConfigurationId;
		/// <summary>
		/// Becomes true on any assignment through ConfigurationId, including an assignment of null.
		/// </summary>
		private bool _ConfigurationIdHasValue;

		public InteractionOptimizerSchedulingUnitDataContract() {}
        protected InteractionOptimizerSchedulingUnitDataContract(IDictionary<string, object> json) : base(json)
        {
            // Assigns through the property setter, so any value SetValue supplies also raises the
            // has-value flag.
            json.SetValue(_ConfigurationIdPropertyName, v => ConfigurationId = v, o => JsonConverters.ToObject<ConfigurationIdDataContract>(o, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Reifiable, "InteractionOptimizerSchedulingUnitDataContract");

        }
		public ConfigurationIdDataContract ConfigurationId
		{
			get { return _ConfigurationId; }
			set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
		}
		public bool ConfigurationIdHasValue {get {return _ConfigurationIdHasValue;}}

        protected override void AddMembers(JsonBuilder builder)
        {
            // Base members are added before configurationId, so they come first in the built
            // object.
            base.AddMembers(builder);
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.Reifiable, JsonBuilder.SerializeDataContract<ConfigurationIdDataContract>);
        }

        public static InteractionOptimizerSchedulingUnitDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

		public static InteractionOptimizerSchedulingUnitDataContract ConvertFromJson(IDictionary<string, object> json)
		{
            string jsonTypeName = json.GetTypeNameOrNull();
            Func<IDictionary<string, object>, InteractionOptimizerSchedulingUnitDataContract> factory;
            // A missing type name, or one with no registered factory, falls back to constructing
            // this base type.
            if(jsonTypeName != null && _SubtypeFactories.TryGetValue(jsonTypeName, out factory)) return factory(json);
			return new InteractionOptimizerSchedulingUnitDataContract(json);
        }

        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionOptimizerSchedulingUnitDataContract> factory)
        {
            // A later registration under the same name replaces the earlier one; the dictionary is
            // static, so a registration affects every later conversion.
            _SubtypeFactories[typeName] = factory;
        }
        private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionOptimizerSchedulingUnitDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionOptimizerSchedulingUnitDataContract>>();

		public override string ToString()
		{
			// Prints "<not set>" only when the member was never assigned; an explicit null prints
			// as an empty value.
			return String.Format("[InteractionOptimizerSchedulingUnitDataContract: ConfigurationId='{0}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>");
		}
        
    }
    
    
    
}
