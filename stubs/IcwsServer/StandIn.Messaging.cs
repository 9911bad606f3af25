// Stand-in part for messaging: each session's subscriptions and message queue. Plain and small,
// every message computed from what the calls sent:
// - PUT messaging/subscriptions/{route} keeps the body as that session's subscription (200), DELETE
//   drops it (204; one never made is a 404).
// - After every write a session call makes (PUT, POST, DELETE answered below 300, on any route), each
//   subscription of every session that watches the written item gets a message in its session's
//   queue: configuration/{objects}/{id} watches configuration/{objects} (the configurationIds it
//   names; all for none or "*"; a single object such as configuration/default-user is watched at
//   its own path, and its message carries it whole under its name), queues/{id} the interactions
//   made with a queueId it names (with the attributeNames it names), interactions/{id} that
//   interaction's attributeNames, status/user-statuses the statuses of its userIds,
//   activations/{users|workgroups}/{id} the activations of its userId (workgroupId) in the
//   workgroupIds (userIds) it names (all for none), alerts/user-memos the memos sent to the
//   session's user (and every memo removed), response-management the library stored (as a library
//   file: where it is read, a hash of it as cache tag), wfm-data/data-versions the time-off and
//   trade requests (a version counted for each), directories/{id} the contacts of its directoryID,
//   directories the
//   speed-dial directories (their schemaID "speed-dial"), alerts/alert-catalog (no subscription id)
//   the alert sets under alerts/alert-catalog/alert-sets, in the form a client reads (each request
//   type name "...Request" as its read form; a condition's comparison is passed on as the store
//   keeps it, in the catalog's numbering (AlertConditionComparisonDataContract), into which the
//   alert-set part renumbered it; the alertSetCategories it names are not looked at).
//   The message's __type is the one the client's message registry reads for that route; it says
//   what was added or changed (the item with its id) or removed (the id). A configuration route's
//   type is the registry's configuration message (_ConfigurationMessages) named as its {objects}
//   without dashes, case aside. A contact's phone numbers, sent as baseNumber, come in the form a
//   client reads (standardizedNumber: the digits of the number sent; displayString: as sent).
// - PUT messaging/subscriptions/statistics/statistic-catalog answers clientStateIsFresh: whether the
//   statisticCatalogCacheTag sent is the current catalog's. When it isn't, and whenever a statistic
//   definition is written, the subscribed session gets the catalog: one category per {category} of
//   the definitions stored under statistics/statistic-definitions/{category}/{statisticIdentifier},
//   the parameter types their required parameters name, and as cache tag a hash of all that.
// - GET messaging/messages returns the session's queue and empties it ([] when nothing came).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		const string				_SubscriptionsPath					= "messaging/subscriptions/";
		const string				_StatisticCatalogRoute				= "statistics/statistic-catalog";
		const string				_StatisticDefinitionsPath			= "statistics/statistic-definitions/";

		// The message type of each subscription route ("*" standing for the subscription id; a route
		// named whole has none); the configuration routes' are in _ConfigurationMessages.
		static readonly Dictionary<string, string>	_MessageTypes				= new Dictionary<string, string>
		{
			["queues/*"]													= "urn:pelmedex.com:queues:queueContentsMessage",
			["interactions/*"]												= "urn:pelmedex.com:interactions:interactionChangedMessage",
			["status/user-statuses"]										= "urn:pelmedex.com:status:userStatusMessage",
			["activations/users/*"]											= "urn:pelmedex.com:activations:userActivationMessage",
			["activations/workgroups/*"]									= "urn:pelmedex.com:activations:workgroupActivationMessage",
			["alerts/user-memos"]											= "urn:pelmedex.com:alerts:memoListMessage",
			["response-management"]											= "urn:pelmedex.com:responseManagement:responseManagementMessage",
			["wfm-data/data-versions"]										= "urn:pelmedex.com:wfm:dataVersionsMessage",
			["directories/*"]												= "urn:pelmedex.com:directories:directoryMessage",
			["directories"]													= "urn:pelmedex.com:directories:directoriesMessage",
			["alerts/alert-catalog"]										= "urn:pelmedex.com:alerts:alertCatalogChangedMessage"
		};

		// The configuration messages of the client's message registry (Messaging/MessageDataContract.cs):
		// each area's message names, "Message" left off.
		static readonly Dictionary<string, string>	_ConfigurationMessages		= new Dictionary<string, string>
		{
			["configuration"]												= "system",
			["configuration.hardware"]										= "audioSources recordingBeepTones structuredParameters",
			["configuration.integrations"]									= "salesforceCTIConfigurations",
			["configuration.interactionAnalyzer"]							= "keywordSets",
			["configuration.interactionRecorder"]							= "interactionRecorderConfiguration",
			["configuration.people"]										= "accessControlGroups accountCodes accountCodesConfiguration clientButtons clientConfigurationTemplates clientTemplates defaultUser passwordPolicies queueColumns"
																			+ " responseManagementDocuments roles schedules secureInputForms skillCategories skills statisticParameterGroups users workgroups wrapUpCategories wrapUpCodes",
			["configuration.system"]										= "actions dialPlanClassifications imageResources layouts loginAuthentication positions problemReporter serverParameters systemParameters"
		};

		// The workforce data whose version a data-versions message names, by the collection holding it.
		static readonly Dictionary<string, string>	_DataVersions				= new Dictionary<string, string>
		{
			["wfm/time-off"]												= "timeOffRequestVersion",
			["wfm/trade-requests"]											= "tradeRequestVersion"
		};

		partial class ServerState
		{
			public readonly Dictionary<string, int>						DataVersions	= new Dictionary<string, int>();
		}

		partial class Session
		{
			public readonly Dictionary<string, JsonObject>				Subscriptions	= new Dictionary<string, JsonObject>();
			public readonly JsonArray									Messages		= new JsonArray();
		}

		/// <summary>
		/// Answers the subscription and message routes; false leaves the request to the others.
		/// </summary>
		static bool HandleMessaging(HttpContext context, ServerState state, Session session, string path, string body, out int status, out JsonNode reply)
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
				reply								= route == _StatisticCatalogRoute ? new JsonObject { ["clientStateIsFresh"] = CatalogChanged(state, session) } : null;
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
		/// the request's path (the path itself for a DELETE). A statistic definition written goes to
		/// CatalogChanged instead.
		/// </summary>
		static void Changed(HttpContext context, ServerState state, string path, int status)
		{
			string method							= context.Request.Method;
			if(status >= 300 || !(HttpMethods.IsPut(method) || HttpMethods.IsPost(method) || HttpMethods.IsDelete(method)))
			{
				return;
			}
			if(path.StartsWith(_StatisticDefinitionsPath))
			{
				lock(state.Store)
				{
					CatalogChanged(state, null);
				}
				return;
			}
			if(path.StartsWith("messaging/"))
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
				string version;
				if(_DataVersions.TryGetValue(collection, out version))
				{
					state.DataVersions[version]		= state.DataVersions.GetValueOrDefault(version) + 1;
				}
				foreach(Session session in state.Sessions.Values)
				{
					foreach(var subscription in session.Subscriptions)
					{
						JsonObject message			= Message(state, session, subscription.Key, subscription.Value, collection, id, item, change);
						if(message != null)
						{
							session.Messages.Add(message);
						}
					}
				}
			}
		}

		/// <summary>
		/// The message a subscription of session gets for the item id of collection added (change 0),
		/// changed (1) or removed (2, item null), or null when it doesn't watch it.
		/// </summary>
		static JsonObject Message(ServerState state, Session session, string route, JsonObject parameters, string collection, string id, JsonObject item, int change)
		{
			int slash								= route.LastIndexOf('/');
			string kind								= _MessageTypes.ContainsKey(route) ? route : route.Substring(0, slash + 1) + "*";
			string type;
			if(!_MessageTypes.TryGetValue(kind, out type) && (type = ConfigurationMessageType(route)) == null)
			{
				return null;
			}
			JsonObject held;
			if(HeldMessage(state, session, type, kind, route.Substring(slash + 1), parameters, collection, id, item, out held))
			{
				return held;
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
				members								= new[] { "interactionsAdded", "interactionsChanged", "interactionsRemoved" };
				entry								= new JsonObject { ["interactionId"] = id, ["attributes"] = Named(attributes, parameters["attributeNames"]) };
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
				entry								= item == null ? null : WithPhoneNumbersRead(Identified(item, collection + "/" + id, id));
			}
			else
			{
				var configurationIds				= Strings(parameters["configurationIds"]);
				if(collection + "/" + id == route.Substring(0, slash) && item != null)
				{
					// A single object: its message carries it whole, under the message's name.
					string name						= type.Substring(type.LastIndexOf(':') + 1);
					return new JsonObject { ["__type"] = type, ["isDelta"] = false, [name.Substring(0, name.Length - "Message".Length)] = item.DeepClone() };
				}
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
		/// For the routes whose message is no added/changed/removed list (set to true): the message of
		/// the subscription named subscriptionId, or null when it doesn't watch the item.
		/// - interactions/{interactionId}: that interaction's attributes named in attributeNames.
		/// - status/user-statuses: the status of a user named in userIds, with its userId.
		/// - activations/{users|workgroups}/{id}: the activations stored for the userId (workgroupId)
		///   the subscription names, of the workgroupIds (userIds) it names (all for none).
		/// - alerts/user-memos: a memo sent to the session's user, by its id; a removed one's id.
		/// - response-management: the library stored, as a library file (id, name, where it is read,
		///   a hash of it as cache tag).
		/// - wfm-data/data-versions: the version of the workforce data changed (_DataVersions).
		/// </summary>
		static bool HeldMessage(ServerState state, Session session, string type, string kind, string subscriptionId, JsonObject parameters, string collection, string id, JsonObject item, out JsonObject message)
		{
			message									= new JsonObject { ["__type"] = type, ["isDelta"] = true };
			string[] parts							= kind.Split('/');
			switch(kind)
			{
				case "interactions/*":
					var attributes					= item?["attributes"] as JsonObject;
					if(collection != "interactions" || id != subscriptionId || attributes == null)
						break;
					message["interactionID"]		= id;
					message["attributes"]			= Named(attributes, parameters["attributeNames"]);
					return true;
				case "status/user-statuses":
					if(collection != kind || item == null || !Strings(parameters["userIds"]).Contains(id))
						break;
					var status						= (JsonObject)item.DeepClone();
					status["userId"]				= id;
					message["userStatusList"]		= new JsonArray(status);
					return true;
				case "activations/users/*":
				case "activations/workgroups/*":
					string one						= parts[1].TrimEnd('s');
					if(collection != "activations/" + parts[1] || item == null || (string)parameters[one + "Id"] != id)
						break;
					var others						= Strings(parameters[(one == "user" ? "workgroup" : "user") + "Ids"]);
					var changed						= new JsonObject();
					foreach(var activation in (item["activations"] as JsonObject ?? new JsonObject()).Where(activation => others.Count == 0 || others.Contains(activation.Key)))
					{
						changed[activation.Key]		= activation.Value?.DeepClone();
					}
					message["subscriptionId"]		= subscriptionId;
					message[one + "Id"]				= id;
					message["activationsChanged"]	= changed;
					return true;
				case "alerts/user-memos":
					if(collection != "alerts/memos" || (item != null && !Strings(item["userIds"]).Contains(session.UserId)))
						break;
					message["added"]				= item == null ? new JsonObject() : new JsonObject { [id] = item["memo"]?.DeepClone() };
					message["removed"]				= item == null ? new JsonArray(JsonValue.Create(id)) : new JsonArray();
					return true;
				case "response-management":
					if(collection != "" || id != kind || item == null)
						break;
					message["librariesChanged"]		= new JsonArray(new JsonObject { ["id"] = item["id"]?.DeepClone(), ["name"] = item["name"]?.DeepClone(), ["url"] = kind, ["cacheTag"] = Hash(item) });
					return true;
				case "wfm-data/data-versions":
					string version;
					if(!_DataVersions.TryGetValue(collection, out version))
						break;
					message[version]				= state.DataVersions[version];
					return true;
				default:
					message							= null;
					return false;
			}
			message									= null;
			return true;
		}

		/// <summary>
		/// The attributes named in names (a JSON list) that there are.
		/// </summary>
		static JsonObject Named(JsonObject attributes, JsonNode names)
		{
			var named								= new JsonObject();
			foreach(string name in Strings(names).Where(name => attributes.ContainsKey(name)))
			{
				named[name]							= attributes[name]?.DeepClone();
			}
			return named;
		}

		/// <summary>
		/// The strings of a JSON list; none for anything else.
		/// </summary>
		static List<string> Strings(JsonNode list)
		{
			return (list as JsonArray ?? new JsonArray()).Select(node => (string)node).ToList();
		}

		/// <summary>
		/// A short hash of a node's JSON, as a cache tag.
		/// </summary>
		static string Hash(JsonNode node)
		{
			return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(node.ToJsonString()))).Substring(0, 16);
		}

		/// <summary>
		/// The registry's message type of a configuration route configuration/{objects}/{id}: the
		/// configuration message named as {objects} without its dashes, case aside; else null.
		/// </summary>
		static string ConfigurationMessageType(string route)
		{
			string[] parts							= route.Split('/');
			foreach(var area in _ConfigurationMessages)
			{
				foreach(string name in area.Value.Split(' ').Where(name => parts.Length == 3 && parts[0] == "configuration" && string.Equals(name, parts[1].Replace("-", ""), StringComparison.OrdinalIgnoreCase)))
				{
					return "urn:pelmedex.com:" + area.Key + ":" + name + "Message";
				}
			}
			return null;
		}

		/// <summary>
		/// The contact with each phone number sent as the caller sends it (baseNumber, extension) in
		/// the form a client reads: standardized to its digits, displayed and editable as sent.
		/// </summary>
		static JsonObject WithPhoneNumbersRead(JsonObject contact)
		{
			foreach(var member in contact.ToList().Where(member => member.Value is JsonObject number && number.ContainsKey("baseNumber")))
			{
				string sent							= (string)member.Value["baseNumber"] ?? "";
				string extension					= (string)member.Value["extension"];
				string digits						= new string(sent.Where(char.IsDigit).ToArray());
				contact[member.Key]					= new JsonObject
				{
					["standardizedNumber"]			= digits,
					["displayString"]				= string.IsNullOrEmpty(extension) ? sent : sent + " x" + extension,
					["numberInfo"]					= member.Value.DeepClone(),
					["editNumber"]					= sent,
					["dialable"]					= digits.Length > 0
				};
			}
			return contact;
		}

		/// <summary>
		/// Queues the statistic catalog for the session whose subscription was just sent, when the
		/// cache tag it sent is not the catalog's (and returns whether it is), or else, the catalog having
		/// changed, for every session subscribed to it.
		/// </summary>
		static bool CatalogChanged(ServerState state, Session subscriber)
		{
			JsonObject catalog						= StatisticCatalog(state);
			if(subscriber != null)
			{
				bool fresh							= (string)subscriber.Subscriptions[_StatisticCatalogRoute]["statisticCatalogCacheTag"] == (string)catalog["statisticCatalogCacheTag"];
				if(!fresh)
				{
					subscriber.Messages.Add(catalog);
				}
				return fresh;
			}
			foreach(Session session in state.Sessions.Values.Where(session => session.Subscriptions.ContainsKey(_StatisticCatalogRoute)))
			{
				session.Messages.Add(catalog.DeepClone());
			}
			return true;
		}

		/// <summary>
		/// The statistic catalog message of the definitions stored under
		/// statistics/statistic-definitions/{category}/{statisticIdentifier}: a category of each, and the
		/// parameter types their required parameters name; its cache tag is a hash of them.
		/// </summary>
		static JsonObject StatisticCatalog(ServerState state)
		{
			var categories							= new JsonArray();
			var definitions							= new List<JsonObject>();
			foreach(var category in state.Store.Keys.Where(key => key.StartsWith(_StatisticDefinitionsPath) && key.Split('/').Length == 4).OrderBy(key => key, StringComparer.Ordinal).GroupBy(key => key.Split('/')[2]))
			{
				var listed							= new JsonArray();
				foreach(string key in category)
				{
					var definition					= (JsonObject)state.Store[key].DeepClone();
					definition["statisticIdentifier"] ??= key.Split('/')[3];
					definitions.Add(definition);
					listed.Add(definition);
				}
				categories.Add(new JsonObject { ["statisticCategoryId"] = category.Key, ["displayString"] = category.Key, ["description"] = "", ["statisticDefinitions"] = listed, ["accessControlRights"] = new JsonArray(), ["licenses"] = new JsonArray() });
			}
			var parameterTypes						= definitions.SelectMany(definition => (definition["requiredParametersDefinitions"] as JsonArray ?? new JsonArray()).OfType<JsonObject>())
				.SelectMany(required => Strings(required["orderedParameterTypeList"])).Distinct();
			var catalog								= new JsonObject
			{
				["__type"]							= "urn:pelmedex.com:statistics:statisticCatalogMessage",
				["isDelta"]							= false,
				["statisticCategoryList"]			= categories,
				["parameterTypeDefinitions"]		= new JsonArray(parameterTypes.Select(type => (JsonNode)new JsonObject { ["parameterTypeId"] = type, ["displayString"] = type, ["description"] = "", ["accessControlLists"] = new JsonArray(), ["preserveOrder"] = false }).ToArray())
			};
			catalog["statisticCatalogCacheTag"]		= Hash(catalog);
			return catalog;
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
