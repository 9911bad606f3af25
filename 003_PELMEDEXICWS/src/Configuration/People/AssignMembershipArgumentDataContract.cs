/*
 * Wraps a list of configuration identifiers, the JSON member objects, for conversion to and from
 * JSON. ConvertFromJson first looks for a subtype factory registered under the JSON type name,
 * else runs the protected constructor, which fills Objects element by element; AddMembers writes
 * the list back after the base members, passing along whether it was ever assigned.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	public class AssignMembershipArgumentDataContract : DataContractBase
	{
		private const string _ObjectsPropertyName = "objects";

		public AssignMembershipArgumentDataContract() {
                    }
		protected AssignMembershipArgumentDataContract(IDictionary<string, object> json): base(json) {
			// Each element goes through ConfigurationIdDataContract.ConvertFromJson, so identifier
			// subtypes registered there are built per element.
			json.SetValue<List<ConfigurationIdDataContract>>(_ObjectsPropertyName, v => Objects = v, o => o.ToList<ConfigurationIdDataContract>(o1 => o1.ToObject<ConfigurationIdDataContract>(ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.None, "AssignMembershipArgumentDataContract");
			
		}


		private List<ConfigurationIdDataContract> _Objects;
		private bool _ObjectsHasValue;
		public List<ConfigurationIdDataContract> Objects
		{
			get
			{
				return _Objects;
			}
			set
			{
				_Objects = value;
				// Assigning null still marks the list as set, which AddMembers and ToString both
				// observe through this flag.
				_ObjectsHasValue = true;
			}
		}
		public bool ObjectsHasValue
		{
			get
			{
				return _ObjectsHasValue;
			} 
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			// Uses JsonBuilderOptions.None, matching the option used when reading, and serializes
			// each element as a data contract.
			builder.AddMember<List<ConfigurationIdDataContract>>(_ObjectsPropertyName, _Objects, _ObjectsHasValue, JsonBuilderOptions.None, list0 => JsonBuilder.SerializeList<ConfigurationIdDataContract>(list0, JsonBuilder.SerializeDataContract));
		}

		public static AssignMembershipArgumentDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

		/// <summary>
		/// Static and shared: factories registered here affect every later ConvertFromJson call,
		/// not objects already parsed.
		/// </summary>
		private static readonly Dictionary <string, global::System.Func<IDictionary<string, object>, AssignMembershipArgumentDataContract>> _SubtypeFactories = new Dictionary<string, global::System.Func<IDictionary<string, object>, AssignMembershipArgumentDataContract>>();
        
		public static AssignMembershipArgumentDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            var type = json.GetTypeNameOrNull();
            if (type != null)
            {
                global::System.Func<IDictionary<string, object>, AssignMembershipArgumentDataContract> creator;
                if (_SubtypeFactories.TryGetValue(type, out creator))
                {
                    return creator(json);
                }
            }
            return new AssignMembershipArgumentDataContract(json);
        }

        public static void RegisterSubtype(string typeName, global::System.Func<IDictionary<string, object>, AssignMembershipArgumentDataContract> factory)
        {
            _SubtypeFactories[typeName] = factory;
        }

		public override string ToString()
		{
			// Shows <not set> when Objects was never assigned; otherwise Convert.ToString yields
			// the list type's name, not its contents.
			return string.Format("[AssignMembershipArgumentDataContract: Objects='{0}']", _ObjectsHasValue ? global::System.Convert.ToString(_Objects) : "<not set>");
		}
	}
}
