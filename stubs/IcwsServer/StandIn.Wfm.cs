// Stand-in part for workforce management, whose reads show what the agents sent to the generic
// store (time off under wfm/time-off, shift trade requests under wfm/trade-requests):
// - GET wfm/scheduledatesrange: the schedule spans the stored time-off requests, from the earliest
//   startUtc to the latest endUtc (404 while there are none).
// - GET wfm/matching-tradeinfo: one matching trade per stored trade request that names the times
//   it accepts and offers: the asker trades away the time accepted and gains the time offered.
// - POST wfm/time-off adds the request through the store and answers it with its new id as its
//   "timeOffRequestId".
// - POST wfm/perform-trade performs the trade of a stored trade request whose accepted and offered
//   times are the times traded away and gained, removing that request: performTradeStatus 0
//   (Success); with no such request, 1 (Failed) and the failureReason.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		// Each time of a trade performed, and the time of the trade request that it must equal.
		static readonly Dictionary<string, string>	_TradeTimes			= new Dictionary<string, string>
		{
			["timeTradedAwayStartUTC"]				= "startTimeAcceptedUtc",
			["timeTradedAwayEndUTC"]				= "endTimeAcceptedUtc",
			["timeGainedStartUTC"]					= "startTimeOfferedUtc",
			["timeGainedEndUTC"]					= "endTimeOfferedUtc"
		};

		static bool HandleWfm(HttpContext context, ServerState state, string path, string body, out int status, out JsonNode reply)
		{
			status									= 200;
			reply									= null;
			if(HttpMethods.IsPost(context.Request.Method) && path == "wfm/time-off")
			{
				HandleStore(context, state, path, body, out status, out reply);
				string id							= (string)reply["id"];
				state.Store[path + "/" + id]["timeOffRequestId"] = id;
				reply["timeOffRequestId"]			= id;
				return true;
			}
			if(HttpMethods.IsPost(context.Request.Method) && path == "wfm/perform-trade")
			{
				JsonObject trade					= ParseObject(body) ?? new JsonObject();
				string traded						= ChildPaths(state.Store, "wfm/trade-requests").FirstOrDefault(key => _TradeTimes.All(time => trade[time.Key] != null && trade[time.Key].ToJsonString() == state.Store[key][time.Value]?.ToJsonString()));
				status								= 201;
				if(traded == null)
				{
					reply							= new JsonObject { ["performTradeStatus"] = 1, ["failureReason"] = "No shift trade request accepts the time traded away and offers the time gained." };
					return true;
				}
				state.Store.Remove(traded);
				reply								= new JsonObject { ["performTradeStatus"] = 0 };
				return true;
			}
			if(!HttpMethods.IsGet(context.Request.Method) || (path != "wfm/scheduledatesrange" && path != "wfm/matching-tradeinfo"))
			{
				return false;
			}
			string collection						= path == "wfm/scheduledatesrange" ? "wfm/time-off" : "wfm/trade-requests";
			var stored								= ChildPaths(state.Store, collection).Select(key => state.Store[key]).ToList();
			if(path == "wfm/matching-tradeinfo")
			{
				var items							= new JsonArray();
				foreach(JsonObject request in stored.Where(r => r["endTimeAcceptedUtc"] != null && r["endTimeOfferedUtc"] != null))
				{
					items.Add(new JsonObject
					{
						["timeTradedAwayStartUtc"]	= request["startTimeAcceptedUtc"]?.DeepClone(),
						["timeTradedAwayEndUtc"]	= request["endTimeAcceptedUtc"]?.DeepClone(),
						["timeGainedStartUtc"]		= request["startTimeOfferedUtc"]?.DeepClone(),
						["timeGainedEndUtc"]		= request["endTimeOfferedUtc"]?.DeepClone()
					});
				}
				reply								= new JsonObject { ["items"] = items };
				return true;
			}
			if(stored.Count == 0)
			{
				return false;
			}
			// The times are ISO 8601 UTC strings of one format, so they sort as text.
			reply									= new JsonObject
			{
				["scheduleStartTimeUTC"]			= stored.Select(request => (string)request["startUtc"]).Min(),
				["scheduleEndTimeUTC"]				= stored.Select(request => (string)request["endUtc"]).Max()
			};
			return true;
		}
	}
}
