// Stand-in part for the journey map: POST journeymap/organization keeps the organization and each
// location it sent under new ids (journeymap/organization/{id}, with its locationsList, and
// journeymap/location/{id}) and answers the organization's id. Reading them back, and every other
// journey map call, goes to the generic store.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		static bool HandleJourneymap(HttpContext context, ServerState state, string path, string body, out int status, out JsonNode reply)
		{
			status									= 201;
			reply									= null;
			if(path != "journeymap/organization" || !HttpMethods.IsPost(context.Request.Method))
			{
				return false;
			}
			JsonObject entry						= ParseObject(body) ?? new JsonObject();
			string organizationId					= (++state.NextId).ToString();
			var locationsList						= new JsonArray();
			foreach(JsonNode location in entry["locations"] as JsonArray ?? new JsonArray())
			{
				string locationId					= (++state.NextId).ToString();
				var record							= new JsonObject { ["location"] = location?.DeepClone(), ["locationId"] = locationId };
				state.Store["journeymap/location/" + locationId] = record;
				locationsList.Add(record.DeepClone());
			}
			state.Store[path + "/" + organizationId] = new JsonObject
			{
				["organization"]					= entry["organization"]?.DeepClone(),
				["organizationId"]					= organizationId,
				["locationsList"]					= locationsList
			};
			context.Response.Headers["Location"]	= context.Request.Path.Value + "/" + organizationId;
			reply									= new JsonObject { ["organizationId"] = organizationId };
			return true;
		}
	}
}
