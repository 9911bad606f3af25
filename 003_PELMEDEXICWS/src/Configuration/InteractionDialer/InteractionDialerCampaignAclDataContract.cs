/*
 * Represents one campaign ACL entry that carries a single configuration id, and converts it to and
 * from JSON. CreateFromJson parses text into a dictionary and passes it to ConvertFromJson. That
 * method builds a registered subtype chosen by the object's type name, or else calls the protected
 * dictionary constructor. The constructor fills ConfigurationId through its setter, and AddMembers
 * writes it back under the same "configurationId" key after the base class members.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.InteractionDialer {
	public class InteractionDialerCampaignAclDataContract: DataContractBase {
		public InteractionDialerCampaignAclDataContract() 
		{
			
		}
		
		protected InteractionDialerCampaignAclDataContract(IDictionary<string, object> json): base(json) {
		// The lambda assigns through the property rather than the field, so the has-value flag is
		// raised whenever SetValue calls it. The nested id is built by
		// ConfigurationIdDataContract.ConvertFromJson, so that type's own subtype registry
		// applies.
		json.SetValue<ConfigurationIdDataContract>(_ConfigurationIdPropertyName, (v => {  ConfigurationId = v; }), v => JsonConverters.ToObject<ConfigurationIdDataContract>(v, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.AllowDataContractWhenNotRequired, "InteractionDialerCampaignAclDataContract");
		}
			
			
		private const string _ConfigurationIdPropertyName = "configurationId";
		private ConfigurationIdDataContract _ConfigurationId;
		private bool _ConfigurationIdHasValue;
		
		public ConfigurationIdDataContract ConfigurationId
		{
			get { return _ConfigurationId; }
			// Setting null still marks the member as set, so ToString then shows an empty value
			// between the quotes instead of <not set>.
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

		public static InteractionDialerCampaignAclDataContract CreateFromJson(string json)
		{
			return InteractionDialerCampaignAclDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static InteractionDialerCampaignAclDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, InteractionDialerCampaignAclDataContract> factory;
			// A null type name, or a name that was never registered, falls back to constructing
			// this class itself.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new InteractionDialerCampaignAclDataContract(json);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionDialerCampaignAclDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionDialerCampaignAclDataContract>>();
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionDialerCampaignAclDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString() {
			return string.Format("[InteractionDialerCampaignAclDataContract: ConfigurationId='{0}']", _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>");
		}
	}

}
