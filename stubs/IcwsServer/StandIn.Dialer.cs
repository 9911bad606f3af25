// Stand-in part for the dialer. A campaign's call list is kept in the store under its campaign id
// (dialer/call-lists/{campaignId}/{identity}, each row a contact's "status", "zone" and "values"),
// and a call is the row whose identity is the call's id:
// - log-in naming an empty campaign id names no campaign the stand-in was ever given, and is
//   refused with the campaign log-on error (logonError 2, CampaignNotFound).
// - update-call-data merges the call's attributes into the values of its row (a new row, with no
//   status yet, for a call not yet listed).
// - request-contact-data answers the values of the call's row as its contact data (400 for a call
//   that isn't in its campaign's call list).
// - perform-call-list-query answers the rows of the call list its command names
//   (contactlisttable) with their identities, and their count as the records affected; the
//   stand-in runs no statement.
// - request-phone-number-details answers the phone number details stored below
//   dialer/phone-number-details/{campaignId}/{interactionId}; request-form-definition the form
//   stored at dialer/form-definitions/{campaignId} (400 while there is none). Both are given to the
//   store as the server's own tools would, by PUT.
// - initiate-manual-outbound-call answers whether the contact it names (identity) is a row of its
//   campaign's call list (campaignid), the only contact a manual call can be placed to.
// Every other dialer call goes to the generic store.
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		static bool HandleDialer(HttpContext context, ServerState state, string path, string body, out int status, out JsonNode reply)
		{
			status									= 400;
			reply									= null;
			if(!path.StartsWith("dialer/") || !HttpMethods.IsPost(context.Request.Method))
			{
				return false;
			}
			JsonObject request						= ParseObject(body) ?? new JsonObject();
			string campaignId						= (string)request["campaignId"];
			string callPath							= "dialer/call-lists/" + campaignId + "/" + (string)request["callId"];
			JsonObject row;
			state.Store.TryGetValue(callPath, out row);
			switch(path)
			{
				case "dialer/log-in":
					if(campaignId != "")
					{
						return false;
					}
					JsonObject error				= Error("error.request.dialer.campaignLogonError", "The campaign \"\" was not found.");
					error["__type"]					= "urn:pelmedex.com:dialer:campaignLogonError";
					error["logonError"]				= 2;
					reply							= error;
					return true;

				case "dialer/update-call-data":
					if(row == null)
					{
						row							= new JsonObject { ["status"] = null };
						state.Store[callPath]		= row;
					}
					if(!(row["values"] is JsonObject))
					{
						row["values"]				= new JsonObject();
					}
					var values						= (JsonObject)row["values"];
					foreach(var attribute in request["callAttributes"] as JsonObject ?? new JsonObject())
					{
						values[attribute.Key]		= attribute.Value?.DeepClone();
					}
					status							= 200;
					reply							= new JsonObject();
					return true;

				case "dialer/request-contact-data":
					if(row == null)
					{
						reply						= Error("error.request.dialer.callNotFound", "The call \"" + (string)request["callId"] + "\" is not in the call list of campaign \"" + campaignId + "\".");
						return true;
					}
					status							= 200;
					reply							= new JsonObject { ["contacts"] = new JsonArray(new JsonObject { ["contactdata"] = row["values"]?.DeepClone() }) };
					return true;

				case "dialer/perform-call-list-query":
					var records						= new JsonArray();
					foreach(string key in ChildPaths(state.Store, "dialer/call-lists/" + (string)request["command"]?["contactlisttable"]).OrderBy(key => key, System.StringComparer.Ordinal))
					{
						var record					= (JsonObject)state.Store[key].DeepClone();
						record["identity"]			= key.Split('/').Last();
						records.Add(record);
					}
					status							= 200;
					reply							= new JsonObject { ["recordsaffected"] = records.Count, ["records"] = records };
					return true;

				case "dialer/request-phone-number-details":
					status							= 200;
					reply							= new JsonObject { ["records"] = new JsonArray(Children(state, "dialer/phone-number-details/" + campaignId + "/" + (string)request["interactionId"]).Select(detail => detail.DeepClone()).ToArray()) };
					return true;

				case "dialer/initiate-manual-outbound-call":
					status							= 200;
					reply							= new JsonObject { ["response"] = state.Store.ContainsKey("dialer/call-lists/" + (string)request["campaignid"] + "/" + (string)request["identity"]) };
					return true;

				case "dialer/request-form-definition":
					JsonObject form;
					if(!state.Store.TryGetValue("dialer/form-definitions/" + campaignId, out form))
					{
						reply						= Error("error.request.dialer.formDefinitionNotFound", "Campaign \"" + campaignId + "\" has no form definition.");
						return true;
					}
					status							= 200;
					reply							= form.DeepClone();
					return true;
			}
			return false;
		}
	}
}
