/*
 * Describes one rule set ACL entry that holds a configuration id, and handles its JSON conversion.
 * ConvertFromJson is reached directly or through CreateFromJson after parsing. It looks up the
 * object's type name among the factories added with RegisterSubtype, and otherwise uses the
 * protected constructor. That constructor fills ConfigurationId by way of its setter, and
 * AddMembers serializes it as "configurationId" after the base members, passing the has-value flag
 * along with it.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.InteractionDialer {
	public class InteractionDialerRuleSetAclDataContract: DataContractBase {
		public InteractionDialerRuleSetAclDataContract() 
		{
			
		}
		
		protected InteractionDialerRuleSetAclDataContract(IDictionary<string, object> json): base(json) {
		// Because the lambda uses the property setter, a value read from JSON is marked as set in
		// the same way as one assigned in code.
		json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, (v => {  ConfigurationId = v; }), v => JsonConverters.ToObject<ConfigurationIdDataContract>(v, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.AllowDataContractWhenNotRequired, "InteractionDialerRuleSetAclDataContract");
		}
			
			
		private const string _ConfigurationIdPropertyName = "configurationId";
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;
		
		public ConfigurationIdDataContract ConfigurationId
		{
			get { return _ConfigurationId; }
			set { _ConfigurationId = value; _ConfigurationIdHasValue = true; }
		}
		
		public bool ConfigurationIdHasValue
		{
			get { return _ConfigurationIdHasValue; }
		}
				
		protected override void AddMembers(JsonBuilder builder) {
			// The base call runs first, so the inherited members are added before this class's
			// member.
			base.AddMembers(builder);
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, options: JsonBuilderOptions.AllowDataContractWhenNotRequired, serializer: JsonBuilder.SerializeDataContract);
		}

		public static InteractionDialerRuleSetAclDataContract CreateFromJson(string json)
		{
			return InteractionDialerRuleSetAclDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static InteractionDialerRuleSetAclDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, InteractionDialerRuleSetAclDataContract> factory;
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				// For example, after RegisterSubtype("X", f), a dictionary whose GetTypeNameOrNull
				// returns "X" is built by f, while any unknown name still yields this base class.
				return factory(json);
			}
			return new InteractionDialerRuleSetAclDataContract(json);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionDialerRuleSetAclDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionDialerRuleSetAclDataContract>>();
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionDialerRuleSetAclDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString() {
			return string.Format("[InteractionDialerRuleSetAclDataContract: ConfigurationId='{0}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>");
		}
	}

}
