/*
 * Serializes and deserializes an "items" list of rule set ACL entries. CreateFromJson parses text
 * and calls ConvertFromJson, which uses a factory registered under the object's type name or else
 * the protected constructor. The constructor converts the items array element by element through
 * InteractionDialerRuleSetAclDataContract.ConvertFromJson. AddMembers reverses this with
 * SerializeList over SerializeDataContract, after the base members.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.InteractionDialer {
	public class InteractionDialerRuleSetAclsDataContract: DataContractBase {
		public InteractionDialerRuleSetAclsDataContract() 
		{
			
		}
		
		protected InteractionDialerRuleSetAclsDataContract(IDictionary<string, object> json): base(json) {
		// The item lambda defers to the entry class, so subtype dispatch for each element comes
		// from that class's registry, not from this wrapper's.
		json.SetValue<List<InteractionDialerRuleSetAclDataContract>>(_ItemsPropertyName, (v => {  Items = v; }), v => JsonConverters.ToList<InteractionDialerRuleSetAclDataContract>(v, (item => 
			JsonConverters.ToObject<InteractionDialerRuleSetAclDataContract>(item, InteractionDialerRuleSetAclDataContract.ConvertFromJson))), JsonBuilderOptions.None, "InteractionDialerRuleSetAclsDataContract");
		}
			
			
		private const string _ItemsPropertyName = "items";
		private List<InteractionDialerRuleSetAclDataContract> _Items;
		private bool _ItemsHasValue;
		
		public List<InteractionDialerRuleSetAclDataContract> Items
		{
			get { return _Items; }
			// Assigning any list, even null or an empty one, marks the member as set. The
			// reference is kept, not copied.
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

		public static InteractionDialerRuleSetAclsDataContract CreateFromJson(string json)
		{
			return InteractionDialerRuleSetAclsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static InteractionDialerRuleSetAclsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, InteractionDialerRuleSetAclsDataContract> factory;
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new InteractionDialerRuleSetAclsDataContract(json);
		}
		
		/// <summary>
		/// This registry holds wrapper factories only and is separate from the entry class's
		/// registry, so a subtype must be registered on each class on its own.
		/// </summary>
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionDialerRuleSetAclsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionDialerRuleSetAclsDataContract>>();
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionDialerRuleSetAclsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString() {
			return string.Format("[InteractionDialerRuleSetAclsDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
	}

}
