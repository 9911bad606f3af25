/*
 * Models a single policy set ACL entry whose only member is a configuration id, and round-trips it
 * through JSON. Text enters through CreateFromJson, which parses it and defers to ConvertFromJson.
 * That method returns a registered subtype's object when the type name matches, and otherwise uses
 * the protected dictionary constructor. The constructor assigns ConfigurationId through its
 * setter, and AddMembers emits the base members first, then "configurationId" together with its
 * has-value flag.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.InteractionDialer {
	public class InteractionDialerPolicySetAclDataContract: DataContractBase {
		public InteractionDialerPolicySetAclDataContract() 
		{
			
		}
		
		protected InteractionDialerPolicySetAclDataContract(IDictionary<string, object> json): base(json) {
		// Routing the value through the ConfigurationId setter keeps the flag in step with the
		// field. The nested id object is built by its own ConvertFromJson.
		json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, (v => {  ConfigurationId = v; }), v => JsonConverters.ToObject<ConfigurationIdDataContract>(v, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.AllowDataContractWhenNotRequired, "InteractionDialerPolicySetAclDataContract");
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
			base.AddMembers(builder);
			builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, options: JsonBuilderOptions.AllowDataContractWhenNotRequired, serializer: JsonBuilder.SerializeDataContract);
		}

		public static InteractionDialerPolicySetAclDataContract CreateFromJson(string json)
		{
			return InteractionDialerPolicySetAclDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static InteractionDialerPolicySetAclDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, InteractionDialerPolicySetAclDataContract> factory;
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new InteractionDialerPolicySetAclDataContract(json);
		}
		
		/// <summary>
		/// The map is static, so one registration serves every later parse in the process. A
		/// subtype registered after a parse has no effect on objects that were already built.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionDialerPolicySetAclDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionDialerPolicySetAclDataContract>>();
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionDialerPolicySetAclDataContract> factory)
		{
			// Indexer assignment replaces any existing factory for the same name instead of
			// throwing.
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString() {
			return string.Format("[InteractionDialerPolicySetAclDataContract: ConfigurationId='{0}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>");
		}
	}

}
