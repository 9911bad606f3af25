/*
 * Describes one node of a tree of access control groups: a configuration identifier plus a list of
 * child nodes of the same type, converted to and from JSON. Parsing recurses: the protected
 * constructor converts each child through this class's own ConvertFromJson, so subtype dispatch
 * applies at every level, and AddMembers writes children back as nested data contracts. Each
 * member carries a flag recording whether it was assigned.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	public class AssignableAccessControlGroupDataContract : DataContractBase
	{
		private const string _AccessControlGroupIdPropertyName = "accessControlGroupId";
		private const string _ChildrenPropertyName = "children";

		public AssignableAccessControlGroupDataContract() {
                    }
		protected AssignableAccessControlGroupDataContract(IDictionary<string, object> json): base(json) {
			// The identifier is converted through ConfigurationIdDataContract.ConvertFromJson, so
			// its registered subtypes apply here.
			json.SetValue<ConfigurationIdDataContract>(_AccessControlGroupIdPropertyName, v => AccessControlGroupId = v, o => o.ToObject<ConfigurationIdDataContract>(ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.None, "AssignableAccessControlGroupDataContract");
			// Children use this class's ConvertFromJson, so a node two levels deep is built by the
			// same dispatch as the root; the depth of recursion follows the JSON nesting.
			json.SetValue<List<AssignableAccessControlGroupDataContract>>(_ChildrenPropertyName, v => Children = v, o => o.ToList<AssignableAccessControlGroupDataContract>(o1 => o1.ToObject<AssignableAccessControlGroupDataContract>(ConvertFromJson)), JsonBuilderOptions.IncludeNull, "AssignableAccessControlGroupDataContract");
			
		}


		private ConfigurationIdDataContract _AccessControlGroupId;
		private bool _AccessControlGroupIdHasValue;
		public ConfigurationIdDataContract AccessControlGroupId
		{
			get
			{
				return _AccessControlGroupId;
			}
			set
			{
				_AccessControlGroupId = value;
				// The flag is set on any assignment, including null.
				_AccessControlGroupIdHasValue = true;
			}
		}
		public bool AccessControlGroupIdHasValue
		{
			get
			{
				return _AccessControlGroupIdHasValue;
			} 
		}

		private List<AssignableAccessControlGroupDataContract> _Children;
		private bool _ChildrenHasValue;
		public List<AssignableAccessControlGroupDataContract> Children
		{
			get
			{
				return _Children;
			}
			set
			{
				_Children = value;
				// A leaf can have children never assigned, assigned null, or assigned an empty
				// list; only the flag separates the first case from the second.
				_ChildrenHasValue = true;
			}
		}
		public bool ChildrenHasValue
		{
			get
			{
				return _ChildrenHasValue;
			} 
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// The identifier is written with None while children use IncludeNull, matching the
			// options used when reading each member.
			builder.AddMember<ConfigurationIdDataContract>(_AccessControlGroupIdPropertyName, _AccessControlGroupId, _AccessControlGroupIdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeDataContract);
			// Each child is serialized as a data contract, which runs that child's own AddMembers
			// and so recurses down the tree.
			builder.AddMember<List<AssignableAccessControlGroupDataContract>>(_ChildrenPropertyName, _Children, _ChildrenHasValue, JsonBuilderOptions.IncludeNull, list0 => JsonBuilder.SerializeList<AssignableAccessControlGroupDataContract>(list0, JsonBuilder.SerializeDataContract));
		}

		public static AssignableAccessControlGroupDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

		/// <summary>
		/// One static table serves the root and every nested child, so a subtype registered here is
		/// used at every level of later parses.
		/// </summary>
		private static readonly Dictionary <string, global::System.Func<IDictionary<string, object>, AssignableAccessControlGroupDataContract>> _SubtypeFactories = new Dictionary<string, global::System.Func<IDictionary<string, object>, AssignableAccessControlGroupDataContract>>();
        
		public static AssignableAccessControlGroupDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            if (type != null)
            {
                global::System.Func<IDictionary<string, object>, AssignableAccessControlGroupDataContract> creator;
                if (_SubtypeFactories.TryGetValue(type, out creator))
                {
                    return creator(json);
                }
            }
            // Without a matching registered type name the node becomes a plain instance of this
            // class.
            return new AssignableAccessControlGroupDataContract(json);
        }

        public static void RegisterSubtype(string typeName, global::System.Func<IDictionary<string, object>, AssignableAccessControlGroupDataContract> factory)
        {
            // Registering an existing name replaces the earlier factory.
            _SubtypeFactories[typeName] = factory;
        }

		public override string ToString()
		{
			// For children, Convert.ToString shows the list type's name, not the nested nodes.
			return string.Format("[AssignableAccessControlGroupDataContract: AccessControlGroupId='{0}', Children='{1}']", _AccessControlGroupIdHasValue ? global::System.Convert.ToString(_AccessControlGroupId) : "<not set>", _ChildrenHasValue ? global::System.Convert.ToString(_Children) : "<not set>");
		}
	}
}
