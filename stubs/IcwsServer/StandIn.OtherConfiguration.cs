// Stand-in part for the other configuration: transactions and the Salesforce CTI attribute maps.
// POST configuration/transaction opens a transaction under a new id and answers 200 with that id;
// POST configuration/transaction/{id}/transaction-end closes an open one (204) and refuses an id
// that is not open (400). POST configuration/salesforce-cti-configurations/{id}/
// salesforce-cti-attribute-maps applies its "remove", "modify" and "add" lists to the stored
// configuration's salesforceCtiAttributeMaps (a map is named by its configurationId id, else by its
// callAttribute) and answers 200 with one subObject (id, uri) per map the configuration now holds;
// a configuration never stored is a 404. Every other configuration call goes to the generic store.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		partial class ServerState
		{
			public readonly HashSet<string>								OpenTransactions	= new HashSet<string>();
		}

		static bool HandleOtherConfiguration(HttpContext context, ServerState state, string path, string body, out int status, out JsonNode reply)
		{
			return HandleSalesforceCtiAttributeMaps(context, state, path, body, out status, out reply) || HandleTransaction(context, state, path, out status, out reply);
		}

		static bool HandleSalesforceCtiAttributeMaps(HttpContext context, ServerState state, string path, string body, out int status, out JsonNode reply)
		{
			status									= 200;
			reply									= null;
			string[] parts							= path.Split('/');
			if(!HttpMethods.IsPost(context.Request.Method) || parts.Length != 4 || parts[0] != "configuration" || parts[1] != "salesforce-cti-configurations" || parts[3] != "salesforce-cti-attribute-maps")
			{
				return false;
			}
			string configurationPath				= string.Join("/", parts.Take(3));
			JsonObject configuration;
			if(!state.Store.TryGetValue(configurationPath, out configuration))
			{
				status								= 404;
				reply								= Error("error.request.notFound", "Nothing is stored at " + configurationPath + ".");
				return true;
			}
			JsonObject update						= ParseObject(body) ?? new JsonObject();
			var maps								= (configuration["salesforceCtiAttributeMaps"] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Select(map => (JsonObject)map.DeepClone()).ToList();
			var removed								= (update["remove"] as JsonArray ?? new JsonArray()).Select(id => (string)id).ToList();
			maps.RemoveAll(map => removed.Contains(MapId(map)));
			foreach(JsonObject change in (update["modify"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
			{
				JsonObject map						= maps.FirstOrDefault(held => MapId(held) == MapId(change));
				if(map == null)
					continue;
				foreach(var member in change)
				{
					map[member.Key]					= member.Value?.DeepClone();
				}
			}
			foreach(JsonObject added in (update["add"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
			{
				maps.RemoveAll(held => MapId(held) == MapId(added));
				maps.Add((JsonObject)added.DeepClone());
			}
			configuration["salesforceCtiAttributeMaps"] = new JsonArray(maps.ToArray());
			reply									= new JsonObject
			{
				["subObjects"]						= new JsonArray(maps.Select(map => (JsonNode)new JsonObject { ["id"] = MapId(map), ["uri"] = "/" + path + "/" + MapId(map) }).ToArray())
			};
			return true;
		}

		static string MapId(JsonObject map)
		{
			return (string)map["configurationId"]?["id"] ?? (string)map["callAttribute"];
		}

		static bool HandleTransaction(HttpContext context, ServerState state, string path, out int status, out JsonNode reply)
		{
			status									= 200;
			reply									= null;
			string[] parts							= path.Split('/');
			if(!HttpMethods.IsPost(context.Request.Method) || parts.Length < 2 || parts[0] != "configuration" || parts[1] != "transaction")
			{
				return false;
			}
			if(parts.Length == 2)
			{
				string id							= (++state.NextId).ToString();
				state.OpenTransactions.Add(id);
				reply								= new JsonObject { ["id"] = id };
				return true;
			}
			if(parts.Length == 4 && parts[3] == "transaction-end" && state.OpenTransactions.Remove(parts[2]))
			{
				status								= 204;
				return true;
			}
			status									= 400;
			reply									= Error("error.request.invalidRepresentation", "No transaction " + (parts.Length > 2 ? parts[2] : "") + " is open.");
			return true;
		}
	}
}
