// Stand-in part for the journey map, in the forms its resources read:
// - POST journeymap/organization keeps the organization and each location it sent under new ids
//   (journeymap/organization/{id}, with its locationsList, and journeymap/location/{id}) and
//   answers the organization's id.
// - POST journeymap/individual keeps the individual under a new id as it is read back
//   (journeymap/individual/{id}: individualInfo, its addresses and contacts each with a new id,
//   individualId) and answers that id as "entryId".
// - GET journeymap/organization and journeymap/individual list the stored ones (those that a
//   "where" names, see StandIn.People.cs) under "organizationList" (organizationName and
//   organizationId) and "individualList" (firstName, lastName and individualId).
// Reading one back, and every other journey map call, goes to the generic store.
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		static bool HandleJourneymap(HttpContext context, ServerState state, string path, string body, out int status, out JsonNode reply)
		{
			status									= 200;
			reply									= null;
			if(path != "journeymap/organization" && path != "journeymap/individual")
			{
				return false;
			}
			bool organizations						= path == "journeymap/organization";
			if(HttpMethods.IsGet(context.Request.Method))
			{
				var list							= new JsonArray();
				foreach(JsonObject stored in Children(state, path))
				{
					var item						= organizations
						? new JsonObject { ["organizationName"] = stored["organization"]?["name"]?.DeepClone(), ["organizationId"] = stored["organizationId"]?.DeepClone() }
						: new JsonObject { ["firstName"] = stored["individualInfo"]?["firstName"]?.DeepClone(), ["lastName"] = stored["individualInfo"]?["lastName"]?.DeepClone(), ["individualId"] = stored["individualId"]?.DeepClone() };
					if(MatchesWhere(context.Request, item))
						list.Add(item);
				}
				reply								= new JsonObject { [organizations ? "organizationList" : "individualList"] = list };
				return true;
			}
			if(!HttpMethods.IsPost(context.Request.Method))
			{
				return false;
			}
			JsonObject entry						= ParseObject(body) ?? new JsonObject();
			string id								= (++state.NextId).ToString();
			status									= 201;
			context.Response.Headers["Location"]	= context.Request.Path.Value + "/" + id;
			if(!organizations)
			{
				state.Store[path + "/" + id]		= new JsonObject
				{
					["individualInfo"]				= entry["individual"]?.DeepClone(),
					["individualAddresses"]			= Numbered(state, entry["individualAddresses"], "address"),
					["individualContact"]			= Numbered(state, entry["individualContact"], "contact"),
					["individualId"]				= id
				};
				reply								= new JsonObject { ["entryId"] = id };
				return true;
			}
			JsonArray locationsList					= Numbered(state, entry["locations"], "location");
			foreach(JsonNode location in locationsList)
			{
				state.Store["journeymap/location/" + (string)location["locationId"]] = (JsonObject)location.DeepClone();
			}
			state.Store[path + "/" + id]			= new JsonObject
			{
				["organization"]					= entry["organization"]?.DeepClone(),
				["organizationId"]					= id,
				["locationsList"]					= locationsList
			};
			reply									= new JsonObject { ["organizationId"] = id };
			return true;
		}

		/// <summary>
		/// Each item of a list sent, as {member: item, memberId: a new id}.
		/// </summary>
		static JsonArray Numbered(ServerState state, JsonNode list, string member)
		{
			return new JsonArray((list as JsonArray ?? new JsonArray()).Select(item => (JsonNode)new JsonObject { [member] = item?.DeepClone(), [member + "Id"] = (++state.NextId).ToString() }).ToArray());
		}
	}
}
