// Stand-in part for the other configuration: transactions and the sub-object lists of a stored
// configuration object (the Salesforce CTI attribute maps, and a workgroup's monitored mailboxes).
// POST configuration/transaction opens a transaction under a new id and answers 200 with that id;
// POST configuration/transaction/{id}/transaction-end closes an open one (204) and refuses an id
// that is not open (400). POST configuration/salesforce-cti-configurations/{id}/
// salesforce-cti-attribute-maps and configuration/workgroups/{id}/monitored-mailboxes apply their
// "remove", "modify" and "add" lists to the stored object's salesforceCtiAttributeMaps or
// monitoredMailboxes (an entry is named by its configurationId id, else by its callAttribute or
// mailboxMoniker) and answer 200 with one subObject (id, uri) per entry the object now holds;
// an object never stored is a 404. Every other configuration call goes to the generic store.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		// The sub-object lists kept in a configuration object, by "{collection}/{route}": the object's
		// member that holds them, and the member that names an entry without a configurationId.
		static readonly Dictionary<string, string[]>	_SubObjectLists			= new Dictionary<string, string[]>
		{
			["salesforce-cti-configurations/salesforce-cti-attribute-maps"]	= new[] { "salesforceCtiAttributeMaps", "callAttribute" },
			["workgroups/monitored-mailboxes"]								= new[] { "monitoredMailboxes", "mailboxMoniker" }
		};

		partial class ServerState
		{
			public readonly HashSet<string>								OpenTransactions	= new HashSet<string>();
		}

		static bool HandleOtherConfiguration(HttpContext context, ServerState state, string path, string body, out int status, out JsonNode reply)
		{
			return HandleSubObjects(context, state, path, body, out status, out reply) || HandleTransaction(context, state, path, out status, out reply);
		}

		static bool HandleSubObjects(HttpContext context, ServerState state, string path, string body, out int status, out JsonNode reply)
		{
			status									= 200;
			reply									= null;
			string[] parts							= path.Split('/');
			string[] names;
			if(!HttpMethods.IsPost(context.Request.Method) || parts.Length != 4 || parts[0] != "configuration" || !_SubObjectLists.TryGetValue(parts[1] + "/" + parts[3], out names))
			{
				return false;
			}
			string listName							= names[0];
			string key								= names[1];
			string configurationPath				= string.Join("/", parts.Take(3));
			JsonObject configuration;
			if(!state.Store.TryGetValue(configurationPath, out configuration))
			{
				status								= 404;
				reply								= Error("error.request.notFound", "Nothing is stored at " + configurationPath + ".");
				return true;
			}
			JsonObject update						= ParseObject(body) ?? new JsonObject();
			var maps								= (configuration[listName] as JsonArray ?? new JsonArray()).OfType<JsonObject>().Select(map => (JsonObject)map.DeepClone()).ToList();
			var removed								= Strings(update["remove"]);
			maps.RemoveAll(map => removed.Contains(MapId(map, key)));
			foreach(JsonObject change in (update["modify"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
			{
				JsonObject map						= maps.FirstOrDefault(held => MapId(held, key) == MapId(change, key));
				if(map == null)
					continue;
				foreach(var member in change)
				{
					map[member.Key]					= member.Value?.DeepClone();
				}
			}
			foreach(JsonObject added in (update["add"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
			{
				maps.RemoveAll(held => MapId(held, key) == MapId(added, key));
				maps.Add((JsonObject)added.DeepClone());
			}
			configuration[listName]					= new JsonArray(maps.ToArray());
			reply									= new JsonObject
			{
				["subObjects"]						= new JsonArray(maps.Select(map => (JsonNode)new JsonObject { ["id"] = MapId(map, key), ["uri"] = "/" + path + "/" + MapId(map, key) }).ToArray())
			};
			return true;
		}

		static string MapId(JsonObject map, string key)
		{
			return (string)map["configurationId"]?["id"] ?? (string)map[key];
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
