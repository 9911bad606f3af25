// Stand-in addition for the system configuration area: the /talratec/{sessionId}/... routes (image
// resource categories, license allocations). They need the session's cookie and its CSRF token in
// the PELMEDEX-TALRATEC-CSRF-Token header, and are answered by the same JSON store as /icws, kept
// apart under "talratec/": they list and read only what calls put there.
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		const string				_TalratecCsrfHeader					= "PELMEDEX-TALRATEC-CSRF-Token";

		static async Task HandleTalratec(HttpContext context, ServerState state, string[] segments, string body)
		{
			var request								= context.Request;
			Session session;
			if(!state.Sessions.TryGetValue(segments[1], out session) || !IsAuthorized(request, session, _TalratecCsrfHeader))
			{
				await Reply(context, 401, Error("error.request.connection.authenticationFailure", "The session, its CSRF token or its cookie is missing or wrong."));
				return;
			}

			int status;
			JsonNode reply;
			lock(state.Store)
			{
				HandleStore(context, state, "talratec/" + string.Join("/", segments.Skip(2)), body, out status, out reply);
			}
			await Reply(context, status, reply);
		}
	}
}
