/*
 * Wraps a list of campaign ACL entries under the "items" key and converts it to and from JSON.
 * ConvertFromJson uses a subtype factory registered under the type name, or falls back to the
 * protected constructor. That constructor turns each array element into an entry through
 * InteractionDialerCampaignAclDataContract.ConvertFromJson. AddMembers adds the base class members
 * first, then serializes the list element by element with the data contract serializer.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.InteractionDialer {
	public class InteractionDialerCampaignAclsDataContract: DataContractBase {
		public InteractionDialerCampaignAclsDataContract() 
		{
			
		}
		
		protected InteractionDialerCampaignAclsDataContract(IDictionary<string, object> json): base(json) {
		// Each element passes through the entry type's ConvertFromJson, so subtypes registered on
		// the entry class apply to every item, not just to the wrapper.
		json.SetValue<List<InteractionDialerCampaignAclDataContract>>(_ItemsPropertyName, (v => {  Items = v; }), v => JsonConverters.ToList<InteractionDialerCampaignAclDataContract>(v, (item => 
			JsonConverters.ToObject<InteractionDialerCampaignAclDataContract>(item, InteractionDialerCampaignAclDataContract.ConvertFromJson))), JsonBuilderOptions.None, "InteractionDialerCampaignAclsDataContract");
		}
			
			
		private const string _ItemsPropertyName = "items";
		private List<InteractionDialerCampaignAclDataContract> _Items;
		private bool _ItemsHasValue;
		
		public List<InteractionDialerCampaignAclDataContract> Items
		{
			get { return _Items; }
			// The list reference is stored as given, not copied, so later changes the caller makes
			// to that list show up when it is serialized.
			set { _Items = value; _ItemsHasValue = true; }
		}
		
		public bool ItemsHasValue
		{
			get { return _ItemsHasValue; }
		}
				
		protected override void AddMembers(JsonBuilder builder) {
			base.AddMembers(builder);
			builder.AddMember(_ItemsPropertyName, _Items, _ItemsHasValue, options: JsonBuilderOptions.None, serializer: (list0) => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
		}

		public static InteractionDialerCampaignAclsDataContract CreateFromJson(string json)
		{
			return InteractionDialerCampaignAclsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static InteractionDialerCampaignAclsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, InteractionDialerCampaignAclsDataContract> factory;
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new InteractionDialerCampaignAclsDataContract(json);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionDialerCampaignAclsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionDialerCampaignAclsDataContract>>();
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionDialerCampaignAclsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString() {
			// Convert.ToString on a List yields its type name rather than its elements, so the
			// individual items never appear in this text.
			return string.Format("[InteractionDialerCampaignAclsDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
	}

}
