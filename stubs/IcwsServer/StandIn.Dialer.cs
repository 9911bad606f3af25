// Stand-in part for the dialer: a log-in naming an empty campaign id names no campaign the stand-in
// was ever given, and is refused with the campaign log-on error (logonError 2, CampaignNotFound).
// Every other dialer call goes to the generic store.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		static bool HandleDialer(HttpContext context, string path, string body, out int status, out JsonNode reply)
		{
			status									= 400;
			reply									= null;
			if(path != "dialer/log-in" || !HttpMethods.IsPost(context.Request.Method) || (string)ParseObject(body)?["campaignId"] != "")
			{
				return false;
			}
			JsonObject error						= Error("error.request.dialer.campaignLogonError", "The campaign \"\" was not found.");
			error["__type"]							= "urn:pelmedex.com:dialer:campaignLogonError";
			error["logonError"]						= 2;
			reply									= error;
			return true;
		}
	}
}
