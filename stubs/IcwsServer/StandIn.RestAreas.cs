// Stand-in part for recordings, quality, alerts, statistics, status, licenses, phone numbers,
// response management, client buttons and system handler notifications. Plain and small, every
// reply computed from what the calls sent; everything else is the generic store's.
// - POST alerts/alert-catalog/alert-sets, alerts/memos, agent-quality/questionnaire-directories and
//   agent-quality/questionnaires are the store's, answered with the new id under the name the
//   response reads. A stored alert set (created, or changed with PUT alert-sets/{id}) also gets what
//   a client reads beside what was sent: its alertSetId, when it was created and changed, who changed
//   it (the session's user) and its owner's display name (the owner: the stand-in knows users by id);
//   each condition sent in a request form ("...ConditionRequest") is kept in its read form, its
//   comparison renumbered by name from the request's numbering (numeric, string or boolean) into the
//   catalog's (AlertConditionComparisonDataContract).
//   GET agent-quality/questionnaire-directories lists the directories created, each
//   with the questionnaires created in it; GET agent-quality/questionnaires/{id} is the one created.
// - POST agent-quality/search keeps the search (202, its id); GET agent-quality/search/{id} gives one
//   result per recording the store knows (one that was tagged or given attributes) and questionnaire
//   the search's filter names: a scorecard "{recordingId}-{questionnaireId}" not scored yet, stored
//   under agent-quality/scorecards/{id} (the store's GET reads it) when first named. PUT
//   agent-quality/scorecards/{id}/acknowledge is the store's for a scorecard so named, else a 404.
// - GET and PUT of activations/users/{id}, activations/workgroups/{id} and status/user-statuses/{id}
//   are the store's, with the user's or workgroup's id; a status PUT for a user the stand-in was
//   never given (no session of that user, nothing stored under configuration/users/{userId}) is a 400.
// - PUT recordings/{id}/tags adds the tags sent to those stored; DELETE recordings/{id}/tags with a
//   tag query removes only the tags it names from those stored.
// - GET recordings/{id}/export-uri: an address under the recording, for a recording the store knows.
// - POST screenrecordings/record/{start|stop}/{userId}: 202 with a new request id.
// - POST statistics/statistic-parameter-values keeps the parameter values sent and answers each
//   type's kept values; POST .../queries answers the kept values of a type that contain the filter;
//   POST .../chained-parameters-validator answers each value sent as valid when it is kept for its
//   type, with the count of kept values of its type that contain it.
// - GET status/status-messages lists the status ids users were set to.
// - POST and PUT licenses (acquire, replace) and POST licenses/license-stages: the stand-in holds no
//   licence, so every licence asked for (of every stage) is unavailable.
// - POST phone-numbers/query-details: the number sent and its digits.
// - POST response-management/file: an address for the file name sent.
// - POST client-buttons/handler-action answers 204, system/handler-notification 202.
// - Widgets, without a session: GET widgets/registration/{id} answers 200, POST widgets/handler-notification 202.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		static readonly Dictionary<string, string>	_CreatedIdNames				= new Dictionary<string, string>
		{
			["alerts/alert-catalog/alert-sets"]								= "alertSetId",
			["alerts/memos"]												= "memoId",
			["agent-quality/questionnaire-directories"]						= "questionnaireDirId",
			["agent-quality/questionnaires"]								= "questionnaireId"
		};
		// An alert condition's comparison as the catalog (AlertConditionComparisonDataContract) numbers
		// it, by the request condition's kind and indexed by that kind's own numbering (Numeric-,
		// String- and BooleanAlertConditionComparisonDataContract): the same names, other numbers.
		static readonly Dictionary<string, int[]>	_CatalogComparisons			= new Dictionary<string, int[]>
		{
			["numeric"]														= new[] { 0, 1, 2, 5, 6, 7 },
			["string"]														= new[] { 0, 1, 2, 8, 9, 10, 11, 12 },
			["bool"]														= new[] { 0, 1, 2, 3, 4 }
		};
		// LicenseStatus "LicenseUnavailable" as the client's enum numbers it.
		const int					_LicenseUnavailable					= 4;

		partial class ServerState
		{
			public readonly Dictionary<string, SortedSet<string>>		ParameterValues	= new Dictionary<string, SortedSet<string>>();
		}

		static bool HandleRestAreas(HttpContext context, ServerState state, string path, string body, out int status, out JsonNode reply)
		{
			string method							= context.Request.Method;
			string[] parts							= path.Split('/');
			string idName;
			status									= 200;
			reply									= null;

			if(HttpMethods.IsPost(method) && _CreatedIdNames.TryGetValue(path, out idName))
			{
				HandleStore(context, state, path, body, out status, out reply);
				reply[idName]						= (string)reply["id"];
				if(idName == "alertSetId")
					RestAlertSetStamped(context, state, path + "/" + (string)reply["id"]);
				return true;
			}
			if(HttpMethods.IsPut(method) && parts.Length == 4 && path.StartsWith("alerts/alert-catalog/alert-sets/"))
			{
				HandleStore(context, state, path, body, out status, out reply);
				RestAlertSetStamped(context, state, path);
				return true;
			}
			if(HttpMethods.IsGet(method) && path == "agent-quality/questionnaire-directories")
			{
				var questionnaires					= RestChildren(state, "agent-quality/questionnaires").ToList();
				var directories						= new JsonArray();
				foreach(var item in RestChildren(state, path))
				{
					var directory					= (JsonObject)(item.Value["directory"] ?? new JsonObject()).DeepClone();
					directory["id"]					= item.Key;
					directory["writable"]			= true;
					directory["questionnaires"]		= new JsonArray(questionnaires.Where(q => (string)q.Value["questionnaire"]?["directoryId"] == item.Key)
						.Select(q => (JsonNode)new JsonObject { ["id"] = q.Key, ["name"] = q.Value["questionnaire"]["name"]?.DeepClone() }).ToArray());
					directories.Add(directory);
				}
				reply								= new JsonObject { ["directories"] = directories };
				return true;
			}
			if(HttpMethods.IsGet(method) && parts.Length == 3 && parts[0] == "agent-quality" && parts[1] == "questionnaires" && state.Store.ContainsKey(path))
			{
				var questionnaire					= (JsonObject)(state.Store[path]["questionnaire"] ?? new JsonObject()).DeepClone();
				questionnaire["id"]					= parts[2];
				reply								= questionnaire;
				return true;
			}
			if(HttpMethods.IsPost(method) && (path == "agent-quality/search" || parts.Length == 4 && parts[0] == "screenrecordings" && parts[1] == "record"))
			{
				string requestId					= (++state.NextId).ToString();
				state.Store[path + "/" + requestId]	= ParseObject(body) ?? new JsonObject();
				status								= 202;
				reply								= new JsonObject { ["requestId"] = requestId };
				return true;
			}
			if(HttpMethods.IsGet(method) && parts.Length == 3 && parts[0] == "agent-quality" && parts[1] == "search" && state.Store.ContainsKey(path))
			{
				var questionnaireIds				= Strings(state.Store[path]["filters"]?["questionnaireIds"]);
				var results							= new JsonArray();
				string searched						= DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'");
				foreach(string recordingId in RestRecordings(state))
				{
					foreach(string questionnaireId in questionnaireIds)
					{
						// A scorecard not scored yet, kept so that it can be read; the stand-in knows no
						// interaction or time of a recording.
						string scorecardId			= recordingId + "-" + questionnaireId;
						state.Store.TryAdd("agent-quality/scorecards/" + scorecardId, new JsonObject
						{
							["id"]					= scorecardId,
							["questionnaireId"]		= questionnaireId,
							["recordingId"]			= recordingId,
							["scoringState"]		= 0,
							["score"]				= 0,
							["scorePct"]			= 0,
							["calibration"]			= 0,
							["signoffState"]		= 0,
							["version"]				= 1
						});
						JsonObject scorecard		= state.Store["agent-quality/scorecards/" + scorecardId];
						results.Add(new JsonObject
						{
							["recordingId"]			= recordingId,
							["interactionId"]		= recordingId,
							["recordingTime"]		= searched,
							["recordingVersion"]	= 1,
							["scorecard"]			= new JsonObject
							{
								["scorecardId"]		= scorecardId,
								["questionnaireId"]	= questionnaireId,
								["scoringTime"]		= searched,
								["scoringState"]	= scorecard["scoringState"].DeepClone(),
								["scorePct"]		= scorecard["scorePct"].DeepClone(),
								["signoffState"]	= scorecard["signoffState"].DeepClone(),
								["calibration"]		= scorecard["calibration"].DeepClone()
							}
						});
					}
				}
				reply								= new JsonObject { ["numRemaining"] = 0, ["results"] = results };
				return true;
			}
			if(HttpMethods.IsPut(method) && parts.Length == 4 && path.StartsWith("agent-quality/scorecards/") && parts[3] == "acknowledge" && !state.Store.ContainsKey("agent-quality/scorecards/" + parts[2]))
			{
				status								= 404;
				reply								= Error("error.request.notFound", "There is no scorecard '" + parts[2] + "'.");
				return true;
			}
			if((HttpMethods.IsGet(method) || HttpMethods.IsPut(method)) && parts.Length == 3 && (path.StartsWith("activations/users/") || path.StartsWith("activations/workgroups/") || path.StartsWith("status/user-statuses/")))
			{
				if(HttpMethods.IsPut(method) && parts[0] == "status" && !RestKnownUser(state, parts[2]))
				{
					status							= 400;
					reply							= Error("error.request.invalidRepresentation.userId", "There is no user '" + parts[2] + "'.");
					return true;
				}
				HandleStore(context, state, path, body, out status, out reply);
				if(status == 200)
					reply[parts[1] == "workgroups" ? "workgroupId" : "userId"] = parts[2];
				return true;
			}
			if(HttpMethods.IsPut(method) && parts.Length == 3 && parts[0] == "recordings" && parts[2] == "tags")
			{
				var kept							= Strings(state.Store.GetValueOrDefault(path)?["tags"]);
				var added							= Strings(ParseObject(body)?["tags"]);
				state.Store[path]					= new JsonObject { ["tags"] = new JsonArray(kept.Union(added).Select(tag => (JsonNode)tag).ToArray()) };
				status								= 204;
				return true;
			}
			if(HttpMethods.IsDelete(method) && parts.Length == 3 && parts[0] == "recordings" && parts[2] == "tags" && context.Request.Query.ContainsKey("tag") && state.Store.ContainsKey(path))
			{
				var named							= context.Request.Query["tag"].ToList();
				var tags							= state.Store[path]["tags"] as JsonArray ?? new JsonArray();
				state.Store[path]["tags"]			= new JsonArray(tags.Where(tag => !named.Contains((string)tag)).Select(tag => tag.DeepClone()).ToArray());
				status								= 204;
				return true;
			}
			if(HttpMethods.IsGet(method) && parts.Length == 3 && parts[0] == "recordings" && parts[2] == "export-uri" && RestRecordings(state).Contains(parts[1]))
			{
				reply								= new JsonObject { ["uri"] = "http://" + context.Request.Host + "/recordings/" + Uri.EscapeDataString(parts[1]) + "/export" };
				return true;
			}
			if(HttpMethods.IsPost(method) && path.StartsWith("statistics/statistic-parameter-values"))
			{
				JsonObject request					= ParseObject(body) ?? new JsonObject();
				if(path == "statistics/statistic-parameter-values")
				{
					var map							= new JsonObject();
					foreach(JsonNode item in request["parameterValueItems"] as JsonArray ?? new JsonArray())
					{
						string typeId				= (string)item["parameterTypeId"];
						RestParameterValues(state, typeId).Add((string)item["value"]);
						map[typeId]					= new JsonObject { ["parameterValues"] = RestValueList(RestParameterValues(state, typeId)) };
					}
					reply							= new JsonObject { ["parameterValuesMap"] = map };
					return true;
				}
				if(path == "statistics/statistic-parameter-values/queries")
				{
					string filter					= (string)request["filter"] ?? "";
					var found						= RestParameterValues(state, (string)request["parameterTypeId"]).Where(v => v.Contains(filter)).ToList();
					int max							= (int?)request["maxToReturn"] ?? found.Count;
					reply							= new JsonObject { ["totalResultsAvailable"] = found.Count, ["parameterValues"] = RestValueList(found.Take(max)) };
					return true;
				}
				if(path == "statistics/statistic-parameter-values/chained-parameters-validator")
				{
					var validated					= new JsonArray();
					foreach(JsonNode item in request["parameterValueItems"] as JsonArray ?? new JsonArray())
					{
						string typeId				= (string)item["parameterTypeId"];
						string value				= (string)item["value"] ?? "";
						var kept					= RestParameterValues(state, typeId);
						var qualified				= (JsonObject)RestValueList(new[] { value })[0].DeepClone();
						qualified["parameterTypeId"] = typeId;
						validated.Add(new JsonObject { ["isValid"] = kept.Contains(value), ["matchCount"] = kept.Count(v => v.Contains(value)), ["qualifiedParameterValue"] = qualified });
					}
					reply							= new JsonObject { ["validatedParameterValueList"] = validated };
					return true;
				}
			}
			if(HttpMethods.IsGet(method) && path == "status/status-messages")
			{
				var statusIds						= RestChildren(state, "status/user-statuses").Select(s => (string)s.Value["statusId"]).Where(s => s != null).Distinct();
				reply								= new JsonObject { ["statusMessageList"] = new JsonArray(statusIds.Select(s => (JsonNode)new JsonObject { ["statusId"] = s, ["messageText"] = s }).ToArray()) };
				return true;
			}
			if((HttpMethods.IsPost(method) || HttpMethods.IsPut(method)) && path == "licenses")
			{
				reply								= new JsonObject { ["licenseOperationResultList"] = RestLicensesUnavailable(ParseObject(body)?["licenseList"]) };
				return true;
			}
			if(HttpMethods.IsPost(method) && path == "licenses/license-stages")
			{
				var stages							= new JsonArray();
				foreach(JsonNode stage in ParseObject(body)?["licenseStageOperationList"] as JsonArray ?? new JsonArray())
					stages.Add(new JsonObject { ["stageName"] = (string)stage?["stageName"], ["result"] = RestLicensesUnavailable(stage?["licenseList"]) });
				reply								= new JsonObject { ["licenseStageOperationResultList"] = stages };
				return true;
			}
			if(HttpMethods.IsPost(method) && path == "phone-numbers/query-details")
			{
				string number						= (string)ParseObject(body)?["phoneNumber"] ?? "";
				string digits						= new string(number.Where(char.IsDigit).ToArray());
				// An outside number the stand-in knows nothing more of: no queue, no classification.
				reply								= new JsonObject
				{
					["rawText"]						= number,
					["displayText"]					= number,
					["normalizedText"]				= digits,
					["dialCapable"]					= digits.Length > 0,
					["autoDialExtension"]			= false,
					["internal"]					= false,
					["voicemailCapable"]			= false,
					["defaultClassification"]		= "",
					["queueType"]					= 0
				};
				return true;
			}
			if(HttpMethods.IsPost(method) && path == "response-management/file")
			{
				string name							= (string)ParseObject(body)?["name"] ?? "";
				reply								= new JsonObject { ["url"] = "http://" + context.Request.Host + "/response-management/files/" + Uri.EscapeDataString(name) };
				return true;
			}
			if(HttpMethods.IsPost(method) && (path == "client-buttons/handler-action" || path == "system/handler-notification"))
			{
				status								= path == "system/handler-notification" ? 202 : 204;
				return true;
			}
			return false;
		}

		/// <summary>
		/// The widget routes carry no session: a widget's registration answers 200, a handler
		/// notification is accepted (202).
		/// </summary>
		static async Task<bool> HandleWidgets(HttpContext context, string[] segments)
		{
			if(segments[1] != "widgets")
				return false;
			string route							= string.Join("/", segments.Skip(2));
			if(HttpMethods.IsGet(context.Request.Method) && segments.Length == 4 && segments[2] == "registration")
			{
				await Reply(context, 200, null);
				return true;
			}
			if(HttpMethods.IsPost(context.Request.Method) && route == "handler-notification")
			{
				await Reply(context, 202, null);
				return true;
			}
			return false;
		}

		/// <summary>
		/// The items stored directly below a collection, by id.
		/// </summary>
		static IEnumerable<KeyValuePair<string, JsonObject>> RestChildren(ServerState state, string collection)
		{
			return ChildPaths(state.Store, collection).Select(key => new KeyValuePair<string, JsonObject>(key.Substring(collection.Length + 1), state.Store[key])).ToList();
		}

		/// <summary>
		/// Stamps the alert set stored at itemPath with its id, its times of creation and last change,
		/// the user of the session that changed it and its owner's display name, and turns each
		/// condition sent in its request form into the read form, its comparison in the catalog's
		/// numbering (one kept in the read form already stays as it is).
		/// </summary>
		static void RestAlertSetStamped(HttpContext context, ServerState state, string itemPath)
		{
			JsonObject alertSet						= state.Store[itemPath];
			alertSet["alertSetId"]					= itemPath.Split('/').Last();
			alertSet["modified"]					= DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'");
			alertSet["created"]						??= (string)alertSet["modified"];
			alertSet["modifiedBy"]					= state.Sessions[context.Request.Path.Value.Split('/')[2]].UserId;
			alertSet["ownerDisplayName"]			= alertSet["owner"]?.DeepClone();
			foreach(JsonNode rule in (alertSet["alertDefinitions"] as JsonArray ?? new JsonArray()).SelectMany(definition => definition?["alertRules"] as JsonArray ?? new JsonArray()))
			{
				var condition						= rule?["alertCondition"] as JsonObject;
				string type							= (string)condition?["__type"] ?? "";
				string kind							= type.Split(':').Last();
				int[] numbers						= _CatalogComparisons.Where(entry => kind.StartsWith(entry.Key)).Select(entry => entry.Value).FirstOrDefault();
				int? comparison						= (int?)condition?["alertConditionComparison"];
				if(!type.EndsWith("ConditionRequest") || numbers == null)
					continue;
				if(comparison >= 0 && comparison < numbers.Length)
					condition["alertConditionComparison"] = numbers[comparison.Value];
				ReadForm(condition);
			}
		}

		/// <summary>
		/// The recordings the store knows: those something was stored under (tags, attributes ...).
		/// </summary>
		static List<string> RestRecordings(ServerState state)
		{
			return state.Store.Keys.Select(k => k.Split('/')).Where(p => p.Length > 2 && p[0] == "recordings").Select(p => p[1]).Distinct().ToList();
		}

		/// <summary>
		/// A user the stand-in was given: one with a session, or stored under configuration/users.
		/// </summary>
		static bool RestKnownUser(ServerState state, string userId)
		{
			return state.Sessions.Values.Any(s => s.UserId == userId) || state.Store.ContainsKey("configuration/users/" + userId);
		}

		/// <summary>
		/// Each licence named in the list as unavailable: the stand-in holds no licence.
		/// </summary>
		static JsonArray RestLicensesUnavailable(JsonNode licenseList)
		{
			var results								= new JsonArray();
			foreach(JsonNode name in licenseList as JsonArray ?? new JsonArray())
				results.Add(new JsonObject { ["licenseName"] = (string)name, ["isAvailable"] = false, ["licenseStatus"] = _LicenseUnavailable, ["errorDetails"] = "The server holds no licence '" + (string)name + "'." });
			return results;
		}

		static SortedSet<string> RestParameterValues(ServerState state, string typeId)
		{
			SortedSet<string> values;
			if(!state.ParameterValues.TryGetValue(typeId ?? "", out values))
			{
				values								= new SortedSet<string>();
				state.ParameterValues[typeId ?? ""]	= values;
			}
			return values;
		}

		static JsonArray RestValueList(IEnumerable<string> values)
		{
			return new JsonArray(values.Select(v => (JsonNode)new JsonObject { ["value"] = v, ["displayString"] = v, ["description"] = v }).ToArray());
		}
	}
}
