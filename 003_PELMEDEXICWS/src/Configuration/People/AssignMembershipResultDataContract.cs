/*
 * Holds a single string id converted to and from JSON, with a flag recording whether it was
 * assigned; parsing may be routed to a subtype factory registered under the JSON type name, and
 * AddMembers writes the id after the base members.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
	public class AssignMembershipResultDataContract : DataContractBase
	{
		private const string _IdPropertyName = "id";

		public AssignMembershipResultDataContract() {
                    }
		protected AssignMembershipResultDataContract(IDictionary<string, object> json): base(json) {
			// Reads with JsonBuilderOptions.None, the same option AddMembers writes with, so both
			// directions treat this member alike.
			json.SetValue<string>(_IdPropertyName, v => Id = v, JsonConverters.ToString, JsonBuilderOptions.None, "AssignMembershipResultDataContract");
			
		}


		private string _Id;
		private bool _IdHasValue;
		public string Id
		{
			get
			{
				return _Id;
			}
			set
			{
				_Id = value;
				// Set even for a null id, so a null that was assigned differs from one never set.
				_IdHasValue = true;
			}
		}
		public bool IdHasValue
		{
			get
			{
				return _IdHasValue;
			} 
		}

		protected override void AddMembers(JsonBuilder builder)
		{
			base.AddMembers(builder);
			builder.AddMember<string>(_IdPropertyName, _Id, _IdHasValue, JsonBuilderOptions.None, JsonBuilder.SerializeString);
		}

		public static AssignMembershipResultDataContract CreateFromJson(string json)
        {
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

		private static readonly Dictionary <string, global::System.Func<IDictionary<string, object>, AssignMembershipResultDataContract>> _SubtypeFactories = new Dictionary<string, global::System.Func<IDictionary<string, object>, AssignMembershipResultDataContract>>();
        
		public static AssignMembershipResultDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // No type name, or no factory for it, means this class is built from the JSON
            // directly.
            var type = json.GetTypeNameOrNull();
            if (type != null)
            {
                global::System.Func<IDictionary<string, object>, AssignMembershipResultDataContract> creator;
                if (_SubtypeFactories.TryGetValue(type, out creator))
                {
                    return creator(json);
                }
            }
            return new AssignMembershipResultDataContract(json);
        }

        public static void RegisterSubtype(string typeName, global::System.Func<IDictionary<string, object>, AssignMembershipResultDataContract> factory)
        {
            // Overwrites any factory already stored under the same name.
            _SubtypeFactories[typeName] = factory;
        }

		public override string ToString()
		{
			// An unset id prints as <not set>; an assigned null prints as an empty string, since
			// Convert.ToString of a null string returns empty.
			return string.Format("[AssignMembershipResultDataContract: Id='{0}']", _IdHasValue ? global::System.Convert.ToString(_Id) : "<not set>");
		}
	}
}
