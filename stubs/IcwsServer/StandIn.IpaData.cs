// Stand-in part for process automation, the data dictionary and the data extractor. Plain and small,
// every reply computed from what the calls sent:
// - POST ipa/process-instances launches a process: it is kept at ipa/process-instances/{id} as the
//   query reads it (instance and definition id, revision, the launching user, status running), with
//   one work item of the same id at ipa/workitem-instances/{id} on its first page; the reply is the
//   instance id and its state. GET ipa/process-instances is the store's (where filters it).
// - Subscribing to a work item's current page (the subscription itself is messaging's) queues a
//   show-page message of that work item's page; POST ipa/workitem-instances/{id}/current-page sends
//   a page command: 202 with a request id, or 404 for a work item never made.
// - GET data-dictionary/{tables|views|stored-procedures} lists what was PUT below it (its ids are
//   the names), filtered by the ids and dataSetNames asked for; GET data-dictionary answers the
//   three lists at once (filtered by tableIds, viewIds, storedProcedureIds and dataSetNames);
//   data-dictionary/data-set-names lists the data set names those name.
// - POST data-extractor/jobs keeps the job's config under a new id; GET data-extractor/jobs/{id}
//   answers its status (submitted by the session's user) and config; DELETE removes it (200).
//   GET data-extractor/jobs lists the jobs in the same form, newest first: those older than
//   fromJobId if it names one, at most jobCount of them.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		const string				_ProcessesPath						= "ipa/process-instances";
		const string				_WorkItemsPath						= "ipa/workitem-instances";
		const string				_JobsPath							= "data-extractor/jobs";
		// The client numbers flow states None, NotFound, Invalid, Running, ...
		const int					_FlowStateRunning					= 3;

		// The list member each data dictionary route answers in.
		static readonly Dictionary<string, string>	_DictionaryLists			= new Dictionary<string, string>
		{
			["tables"]														= "tableList",
			["views"]														= "viewList",
			["stored-procedures"]											= "storedProcedureList"
		};

		// The member of the whole dictionary that holds each route's list, and the ids it is
		// filtered by there.
		static readonly Dictionary<string, string[]>	_DictionaryParts		= new Dictionary<string, string[]>
		{
			["tables"]														= new[] { "tables", "tableIds" },
			["views"]														= new[] { "views", "viewIds" },
			["stored-procedures"]											= new[] { "storedProcedures", "storedProcedureIds" }
		};

		/// <summary>
		/// Answers the routes above that the store can't; false leaves the request to the others.
		/// </summary>
		static bool HandleIpaData(HttpContext context, ServerState state, Session session, string path, string body, out int status, out JsonNode reply)
		{
			string method							= context.Request.Method;
			string[] parts							= path.Split('/');
			var store								= state.Store;
			status									= 200;
			reply									= null;

			if(path == _ProcessesPath && HttpMethods.IsPost(method))
			{
				JsonObject launch					= ParseObject(body) ?? new JsonObject();
				string id							= (++state.NextId).ToString();
				store[_ProcessesPath + "/" + id]	= new JsonObject
				{
					["instanceId"]					= id,
					["definitionId"]				= launch["processDefinitionId"]?.DeepClone(),
					["revision"]					= launch["processRevision"]?.DeepClone(),
					["initiatingUser"]				= new JsonObject { ["id"] = session.UserId },
					["status"]						= _FlowStateRunning
				};
				store[_WorkItemsPath + "/" + id]	= new JsonObject
				{
					["workItemInstanceId"]			= id,
					["workItemDynamicDetails"]		= launch["processDefinitionId"]?.DeepClone(),
					["pageInstanceId"]				= id + ".1",
					["pageAndDataDefinitions"]		= "/ipa/process-definitions/" + launch["processDefinitionId"] + "/pages/1"
				};
				reply								= new JsonObject { ["processInstanceId"] = id, ["processState"] = _FlowStateRunning };
				return true;
			}

			if(parts.Length == 6 && path.StartsWith(_SubscriptionsPath + _WorkItemsPath + "/") && parts[5] == "current-page" && HttpMethods.IsPut(method))
			{
				JsonObject workItem;
				if(store.TryGetValue(_WorkItemsPath + "/" + parts[4], out workItem))
				{
					var message						= (JsonObject)workItem.DeepClone();
					message["__type"]				= "urn:pelmedex.com:ipa:currentPageSubscriptionShowPageEventArgs";
					message["isDelta"]				= false;
					session.Messages.Add(message);
				}
				// The subscription itself is kept by messaging.
				return false;
			}

			if(parts.Length == 4 && path.StartsWith(_WorkItemsPath + "/") && parts[3] == "current-page" && HttpMethods.IsPost(method))
			{
				if(!store.ContainsKey(_WorkItemsPath + "/" + parts[2]))
				{
					status							= 404;
					reply							= Error("error.request.notFound", "There is no work item " + parts[2] + ".");
					return true;
				}
				status								= 202;
				reply								= new JsonObject { ["requestId"] = (++state.NextId).ToString() };
				return true;
			}

			if(path == "data-dictionary" && HttpMethods.IsGet(method))
			{
				var dictionary						= new JsonObject();
				foreach(var part in _DictionaryParts)
				{
					dictionary[part.Value[0]]		= DictionaryList(context, store, part.Key, part.Value[1]);
				}
				reply								= dictionary;
				return true;
			}

			if(parts[0] == "data-dictionary" && parts.Length == 2 && HttpMethods.IsGet(method))
			{
				string route						= parts[1];
				if(route == "data-set-names")
				{
					var names						= store.Where(entry => entry.Key.StartsWith("data-dictionary/")).Select(entry => (string)entry.Value["dataSetName"]?["name"]).Where(name => name != null).Distinct();
					reply							= new JsonObject { ["dataSetNameList"] = new JsonArray(names.Select(name => (JsonNode)new JsonObject { ["name"] = name }).ToArray()) };
					return true;
				}
				if(_DictionaryLists.ContainsKey(route))
				{
					reply							= DictionaryList(context, store, route, "ids");
					return true;
				}
				return false;
			}

			if(path == _JobsPath && HttpMethods.IsPost(method))
			{
				JsonObject config					= ParseObject(body) ?? new JsonObject();
				string id							= (++state.NextId).ToString();
				config["id"]						= id;
				config["submittedUserId"]			= session.UserId;
				store[_JobsPath + "/" + id]			= config;
				status								= 201;
				reply								= new JsonObject { ["id"] = id };
				return true;
			}

			if(path == _JobsPath && HttpMethods.IsGet(method))
			{
				// Ids are numbers given in turn: the longer, then the greater, is the newer.
				var jobs							= ChildPaths(store, _JobsPath).Select(key => key.Substring(_JobsPath.Length + 1)).OrderByDescending(id => id.Length).ThenByDescending(id => id, System.StringComparer.Ordinal).ToList();
				string from							= context.Request.Query["fromJobId"];
				int count;
				if(!string.IsNullOrEmpty(from))
					jobs							= jobs.SkipWhile(id => id != from).Skip(1).ToList();
				if(int.TryParse(context.Request.Query["jobCount"], out count))
					jobs							= jobs.Take(count).ToList();
				reply								= new JsonObject { ["jobList"] = new JsonArray(jobs.Select(id => (JsonNode)Job(store[_JobsPath + "/" + id])).ToArray()) };
				return true;
			}

			JsonObject job;
			if(parts.Length == 3 && path.StartsWith(_JobsPath + "/") && store.TryGetValue(path, out job))
			{
				if(HttpMethods.IsGet(method))
				{
					reply							= Job(job);
					return true;
				}
				if(HttpMethods.IsDelete(method))
				{
					store.Remove(path);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// A job as GET data-extractor/jobs/{id} answers it: its status and config. State 0 is
		/// submitted, as the client numbers job states; the stand-in is one site, 1.
		/// </summary>
		static JsonObject Job(JsonObject job)
		{
			return new JsonObject
			{
				["jobStatus"]						= new JsonObject { ["id"] = job["id"]?.DeepClone(), ["name"] = job["name"]?.DeepClone(), ["submittedUserId"] = job["submittedUserId"]?.DeepClone(), ["submittedUserSiteId"] = 1, ["state"] = 0 },
				["jobConfig"]						= job.DeepClone()
			};
		}

		/// <summary>
		/// What was PUT below data-dictionary/{route}, as that route's list, filtered by the request's
		/// ids (names, in the query parameter idsName) and dataSetNames, each a comma-separated list.
		/// </summary>
		static JsonObject DictionaryList(HttpContext context, Dictionary<string, JsonObject> store, string route, string idsName)
		{
			string[] ids							= context.Request.Query[idsName].ToString().Split(',', System.StringSplitOptions.RemoveEmptyEntries);
			string[] dataSets						= context.Request.Query["dataSetNames"].ToString().Split(',', System.StringSplitOptions.RemoveEmptyEntries);
			string collection						= "data-dictionary/" + route;
			var items								= ChildPaths(store, collection)
				.Where(key => ids.Length == 0 || ids.Contains(key.Substring(collection.Length + 1)))
				.Where(key => dataSets.Length == 0 || dataSets.Contains((string)store[key]["dataSetName"]?["name"]))
				.Select(key => store[key].DeepClone());
			return new JsonObject { [_DictionaryLists[route]] = new JsonArray(items.ToArray()) };
		}
	}
}
