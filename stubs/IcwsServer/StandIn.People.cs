// Stand-in part for the people configuration: generic store features on GETs, computed from the
// stored items (HandleStore in StandIn.cs calls them).
// - "where=property eq value" (a dotted property path) keeps the listed items whose value matches.
// - "select=a,b" keeps only the named members (and configurationId) of a listed or read item;
//   "*" or no select keeps all.
// - A "Range: unit=start-end" (or "start-", "-count") header on a list answers the matching slice
//   of the items, with "Content-Range: unit start-end/total".
// POST configuration/workgroups/{id}/monitored-mailboxes is answered in StandIn.OtherConfiguration.cs,
// as the Salesforce CTI attribute maps are.
using System;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		static bool MatchesWhere(HttpRequest request, JsonObject item)
		{
			string where							= request.Query["where"];
			if(string.IsNullOrEmpty(where))
				return true;
			int eq									= where.IndexOf(" eq ", StringComparison.Ordinal);
			if(eq < 0)
				return false;
			JsonNode value							= item;
			foreach(string name in where.Substring(0, eq).Trim().Split('.'))
			{
				value								= (value as JsonObject)?[name];
			}
			return value != null && value.ToString() == where.Substring(eq + 4).Trim();
		}

		static JsonObject Selected(HttpRequest request, JsonObject item)
		{
			string select							= request.Query["select"];
			if(string.IsNullOrEmpty(select) || select == "*")
				return item;
			string[] names							= select.Split(',').Select(name => name.Trim()).ToArray();
			foreach(var member in item.ToList())
			{
				if(member.Key != "configurationId" && !names.Contains(member.Key))
					item.Remove(member.Key);
			}
			return item;
		}

		static JsonArray Ranged(HttpContext context, JsonArray items)
		{
			string range							= context.Request.Headers["Range"].ToString();
			int equals								= range.IndexOf('=');
			int dash								= range.IndexOf('-', equals + 1);
			if(equals < 0 || dash < 0)
				return items;
			string from								= range.Substring(equals + 1, dash - equals - 1).Trim();
			string to								= range.Substring(dash + 1).Trim();
			int total								= items.Count;
			int start								= from == "" ? Math.Max(0, total - int.Parse(to)) : int.Parse(from);
			int end									= from == "" || to == "" ? total - 1 : Math.Min(int.Parse(to), total - 1);
			var slice								= new JsonArray();
			for(int i = start; i <= end; i++)
			{
				slice.Add(items[i].DeepClone());
			}
			context.Response.Headers["Content-Range"] = range.Substring(0, equals) + " " + (start <= end ? start + "-" + end : "*") + "/" + total;
			return slice;
		}
	}
}
