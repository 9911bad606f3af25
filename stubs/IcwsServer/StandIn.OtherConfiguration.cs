// Stand-in part for configuration transactions: POST configuration/transaction opens a transaction
// under a new id and answers 200 with that id; POST configuration/transaction/{id}/transaction-end
// closes an open one (204) and refuses an id that is not open (400). Every other configuration
// call goes to the generic store.
using System.Collections.Generic;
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
