// Stand-in part for messaging: each session's subscriptions and message queue. Plain and small,
// every message computed from what the calls sent:
// - PUT messaging/subscriptions/{route} keeps the body as that session's subscription (200), DELETE
//   drops it (204; one never made is a 404).
// - After every write a session call makes (PUT, POST, DELETE answered below 300, on any route), each
//   subscription of every session that watches the written item gets a message in its session's
//   queue: configuration/{objects}/{id} watches configuration/{objects} (the configurationIds it
//   names; all for none or "*"), queues/{id} the interactions made with a queueId it names (with the
//   attributeNames it names), directories/{id} the contacts of its directoryID, directories the
//   speed-dial directories (their schemaID "speed-dial"), alerts/alert-catalog (no subscription id)
//   the alert sets under alerts/alert-catalog/alert-sets, in the form a client reads (each request
//   type name "...Request" as its read form; a condition's comparison number is passed on as sent,
//   in the request's numbering; the alertSetCategories it names are not looked at).
//   The message's __type is the one the client's message registry reads for that route; it says
//   what was added or changed (the item with its id) or removed (the id).
// - GET messaging/messages returns the session's queue and empties it ([] when nothing came).
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		const string				_SubscriptionsPath					= "messaging/subscriptions/";

		// The message type of each subscription route ("*" standing for the subscription id; a route
		// named whole has none).
		static readonly Dictionary<string, string>	_MessageTypes				= new Dictionary<string, string>
		{
			["configuration/users/*"]										= "urn:pelmedex.com:configuration.people:usersMessage",
			["configuration/workgroups/*"]									= "urn:pelmedex.com:configuration.people:workgroupsMessage",
			["configuration/roles/*"]										= "urn:pelmedex.com:configuration.people:rolesMessage",
			["queues/*"]													= "urn:pelmedex.com:queues:queueContentsMessage",
			["directories/*"]												= "urn:pelmedex.com:directories:directoryMessage",
			["directories"]													= "urn:pelmedex.com:directories:directoriesMessage",
			["alerts/alert-catalog"]										= "urn:pelmedex.com:alerts:alertCatalogChangedMessage"
		};

		partial class Session
		{
			public readonly Dictionary<string, JsonObject>				Subscriptions	= new Dictionary<string, JsonObject>();
			public readonly JsonArray									Messages		= new JsonArray();
		}

		/// <summary>
		/// Answers the subscription and message routes; false leaves the request to the others.
		/// </summary>
		static bool HandleMessaging(HttpContext context, Session session, string path, string body, out int status, out JsonNode reply)
		{
			string method							= context.Request.Method;
			status									= 200;
			reply									= null;
			if(path == "messaging/messages" && HttpMethods.IsGet(method))
			{
				reply								= new JsonArray(session.Messages.Select(message => message.DeepClone()).ToArray());
				session.Messages.Clear();
				return true;
			}
			if(!path.StartsWith(_SubscriptionsPath))
			{
				return false;
			}
			string route							= path.Substring(_SubscriptionsPath.Length);
			if(HttpMethods.IsPut(method))
			{
				session.Subscriptions[route]		= ParseObject(body) ?? new JsonObject();
				return true;
			}
			if(HttpMethods.IsDelete(method))
			{
				status								= session.Subscriptions.Remove(route) ? 204 : 404;
				reply								= status == 204 ? null : Error("error.request.notFound", "There is no subscription " + route + ".");
				return true;
			}
			return false;
		}

		/// <summary>
		/// After a write answered with status, queues a message for each subscription that watches the
		/// written item: the one the Location header names, or else the nearest stored path at or above
		/// the request's path (the path itself for a DELETE).
		/// </summary>
		static void Changed(HttpContext context, ServerState state, string path, int status)
		{
			string method							= context.Request.Method;
			if(status >= 300 || path.StartsWith("messaging/") || !(HttpMethods.IsPut(method) || HttpMethods.IsPost(method) || HttpMethods.IsDelete(method)))
			{
				return;
			}
			string location							= context.Response.Headers["Location"].ToString();
			string itemPath							= location == "" ? path : string.Join("/", location.Trim('/').Split('/').Skip(2));
			lock(state.Store)
			{
				JsonObject item;
				while(!state.Store.TryGetValue(itemPath, out item) && !HttpMethods.IsDelete(method) && itemPath.Contains('/'))
				{
					itemPath						= itemPath.Substring(0, itemPath.LastIndexOf('/'));
				}
				if(item == null && !HttpMethods.IsDelete(method))
				{
					return;
				}
				int slash							= itemPath.LastIndexOf('/');
				string collection					= slash < 0 ? "" : itemPath.Substring(0, slash);
				string id							= itemPath.Substring(slash + 1);
				int change							= item == null ? 2 : location != "" ? 0 : 1;
				foreach(Session session in state.Sessions.Values)
				{
					foreach(var subscription in session.Subscriptions)
					{
						JsonObject message			= Message(subscription.Key, subscription.Value, collection, id, item, change);
						if(message != null)
						{
							session.Messages.Add(message);
						}
					}
				}
			}
		}

		/// <summary>
		/// The message a subscription gets for the item id of collection added (change 0), changed (1)
		/// or removed (2, item null), or null when it doesn't watch it.
		/// </summary>
		static JsonObject Message(string route, JsonObject parameters, string collection, string id, JsonObject item, int change)
		{
			int slash								= route.LastIndexOf('/');
			string kind								= _MessageTypes.ContainsKey(route) ? route : route.Substring(0, slash + 1) + "*";
			string type;
			if(!_MessageTypes.TryGetValue(kind, out type))
			{
				return null;
			}
			string[] members;
			JsonNode entry;
			if(kind == "queues/*")
			{
				var queueIds						= (parameters["queueIds"] as JsonArray ?? new JsonArray()).OfType<JsonObject>();
				var attributes						= item?["attributes"] as JsonObject;
				if(collection != "interactions" || attributes == null || !queueIds.Any(queue => queue["queueType"]?.ToString() == (string)attributes["queueId.queueType"] && (string)queue["queueName"] == (string)attributes["queueId.queueName"]))
				{
					return null;
				}
				var named							= new JsonObject();
				foreach(string name in (parameters["attributeNames"] as JsonArray ?? new JsonArray()).Select(node => (string)node).Where(name => attributes.ContainsKey(name)))
				{
					named[name]						= attributes[name].DeepClone();
				}
				members								= new[] { "interactionsAdded", "interactionsChanged", "interactionsRemoved" };
				entry								= new JsonObject { ["interactionId"] = id, ["attributes"] = named };
			}
			else if(kind == "directories")
			{
				if(collection != "directories/speed-dial")
				{
					return null;
				}
				members								= new[] { "directoriesAdded", "directoriesChanged", "directoriesRemoved" };
				entry								= item == null ? null : new JsonObject { ["directoryID"] = id, ["displayName"] = item["name"]?.DeepClone(), ["schemaID"] = "speed-dial" };
			}
			else if(kind == "alerts/alert-catalog")
			{
				if(collection != "alerts/alert-catalog/alert-sets")
				{
					return null;
				}
				members								= new[] { "alertSetsAdded", "alertSetsChanged", "alertSetsRemoved" };
				entry								= item == null ? null : ReadForm(item.DeepClone());
			}
			else if(kind == "directories/*")
			{
				if(collection != "directories/contacts/" + (string)parameters["directoryID"])
				{
					return null;
				}
				members								= new[] { "contactsAdded", "contactsChanged", "contactsRemoved" };
				entry								= item == null ? null : Identified(item, collection + "/" + id, id);
			}
			else
			{
				var configurationIds				= (parameters["configurationIds"] as JsonArray ?? new JsonArray()).Select(node => (string)node).ToList();
				if(collection != route.Substring(0, slash) || (configurationIds.Count > 0 && !configurationIds.Contains("*") && !configurationIds.Contains(id)))
				{
					return null;
				}
				members								= new[] { "added", "changed", "removed" };
				entry								= item == null ? null : Identified(item, collection + "/" + id, id);
			}

			var message								= new JsonObject
			{
				["__type"]							= type,
				["isDelta"]							= true
			};
			if(kind != route)
			{
				message["subscriptionId"]			= route.Substring(slash + 1);
			}
			for(int i = 0; i < members.Length; i++)
			{
				message[members[i]]					= new JsonArray();
			}
			((JsonArray)message[members[change]]).Add(change == 2 ? JsonValue.Create(id) : entry);
			return message;
		}

		/// <summary>
		/// The node with every request type name ("urn:...:xRequest", as a create or update call
		/// sends it) turned into its read form ("urn:...:x"), as a client reads it back.
		/// </summary>
		static JsonNode ReadForm(JsonNode node)
		{
			var item								= node as JsonObject;
			string type								= (string)item?["__type"];
			if(type != null && type.EndsWith("Request"))
			{
				item["__type"]						= type.Substring(0, type.Length - "Request".Length);
			}
			foreach(JsonNode child in item != null ? item.Select(member => member.Value) : node as JsonArray ?? Enumerable.Empty<JsonNode>())
			{
				if(child != null)
				{
					ReadForm(child);
				}
			}
			return node;
		}
	}
}
