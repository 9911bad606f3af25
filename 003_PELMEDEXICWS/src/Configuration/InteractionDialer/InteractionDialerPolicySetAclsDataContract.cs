/*
 * Carries the "items" list of policy set ACL entries and converts it to and from JSON. Parsing
 * runs CreateFromJson and then ConvertFromJson, which dispatches on the type name to a registered
 * factory or to the protected constructor. That constructor maps each array element through
 * InteractionDialerPolicySetAclDataContract.ConvertFromJson. AddMembers writes the base members
 * and then the list, serializing each element as a data contract.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.InteractionDialer {
	public class InteractionDialerPolicySetAclsDataContract: DataContractBase {
		public InteractionDialerPolicySetAclsDataContract() 
		{
			
		}
		
		protected InteractionDialerPolicySetAclsDataContract(IDictionary<string, object> json): base(json) {
		// This list member passes JsonBuilderOptions.None, while the single-entry classes pass
		// AllowDataContractWhenNotRequired for their id.
		json.SetValue<List<InteractionDialerPolicySetAclDataContract>>(_ItemsPropertyName, (v => {  Items = v; }), v => JsonConverters.ToList<InteractionDialerPolicySetAclDataContract>(v, (item => 
			JsonConverters.ToObject<InteractionDialerPolicySetAclDataContract>(item, InteractionDialerPolicySetAclDataContract.ConvertFromJson))), JsonBuilderOptions.None, "InteractionDialerPolicySetAclsDataContract");
		}
			
			
		private const string _ItemsPropertyName = "items";
		private List<InteractionDialerPolicySetAclDataContract> _Items;
		/// <summary>
		/// Only the Items setter raises this flag. A wrapper built with the default constructor
		/// therefore reports ItemsHasValue as false, and its ToString shows &lt;not set&gt;.
		/// </summary>
		private bool _ItemsHasValue;
		
		public List<InteractionDialerPolicySetAclDataContract> Items
		{
			get { return _Items; }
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

		public static InteractionDialerPolicySetAclsDataContract CreateFromJson(string json)
		{
			return InteractionDialerPolicySetAclsDataContract.ConvertFromJson(JsonParser.ParseObject(json));
		}
		
		public static InteractionDialerPolicySetAclsDataContract ConvertFromJson(IDictionary<string, object> json)
		{
			string typeName = json.GetTypeNameOrNull();
			Func<IDictionary<string, object>, InteractionDialerPolicySetAclsDataContract> factory;
			// When typeName is null, the && short-circuits past the lookup, so TryGetValue is
			// never handed a null key, which Dictionary rejects with an exception.
			if(typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
				return factory(json);
			}
			return new InteractionDialerPolicySetAclsDataContract(json);
		}
		
		private static readonly Dictionary<string, Func<IDictionary<string, object>, InteractionDialerPolicySetAclsDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, InteractionDialerPolicySetAclsDataContract>>();
		public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, InteractionDialerPolicySetAclsDataContract> factory)
		{
			_SubtypeFactories[typeName] = factory;
		}
		
		public override string ToString() {
			return string.Format("[InteractionDialerPolicySetAclsDataContract: Items='{0}']", _ItemsHasValue ? Convert.ToString(_Items) : "<not set>");
		}
	}

}
