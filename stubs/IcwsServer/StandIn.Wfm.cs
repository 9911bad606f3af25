// Stand-in part for workforce management, whose reads show what the agents sent to the generic
// store (time off under wfm/time-off, shift trade requests under wfm/trade-requests):
// - GET wfm/scheduledatesrange: the schedule spans the stored time-off requests, from the earliest
//   startUtc to the latest endUtc (404 while there are none).
// - GET wfm/matching-tradeinfo: one matching trade per stored trade request that names the times
//   it accepts and offers: the asker trades away the time accepted and gains the time offered.
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		static bool HandleWfm(HttpContext context, ServerState state, string path, out int status, out JsonNode reply)
		{
			status									= 200;
			reply									= null;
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
