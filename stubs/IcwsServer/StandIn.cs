// Stand-in for the contact-center server (the real host can't be had here). Plain and small:
// every reply is computed from what the calls sent. Logins open sessions, each session call needs
// its CSRF header and cookie, and everything else under a session is an in-memory JSON store
// keyed by path.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace IcwsServer
{
	public static partial class StandIn
	{
		const string				_CsrfHeader							= "PELMEDEX-ICWS-CSRF-Token";
		const string				_SessionHeader						= "PELMEDEX-ICWS-Session-ID";
		const string				_ContentType						= "application/vnd.pelmedex.icws+JSON; charset=utf-8";

		/// <summary>
		/// The routes whose resource reads another success code than the store's default (POST 201,
		/// PUT 200 with the item, DELETE 204, GET 200): method and path below /icws/, each id (the
		/// session's too) as *; a route that a wider entry fits and that keeps its default is named too.
		/// Every success is answered with its route's code here; 204 has no body.
		/// </summary>
		static readonly Dictionary<string, int>	_SuccessCodes						= new Dictionary<string, int>
		{
			["PUT */agent-quality/scorecards/*/acknowledge"]						= 204,
			["DELETE */alerts/alert-catalog/alert-sets/*"]							= 200,
			["POST */configuration/access-control-groups/*/*/assign-membership"]	= 200,
			["PUT */configuration/certificates/trust-subsystem-certificate"]		= 204,
			["POST */configuration/mail/send-email"]								= 204,
			["GET */configuration/mail/test-mailbox"]								= 204,
			["GET */configuration/mail/test-moniker"]								= 204,
			["POST */configuration/salesforce-cti-configurations/*/salesforce-cti-attribute-maps"]	= 200,
			["POST */configuration/transaction/*/transaction-end"]					= 204,
			["POST */configuration/workgroups/*/monitored-mailboxes"]				= 200,
			["DELETE */connection/station"]											= 200,
			["POST */connection/unique-auth-token"]									= 200,
			["DELETE */data-extractor/jobs/*"]										= 200,
			["POST */dialer/allocate-agents"]										= 202,
			["POST */dialer/disposition"]											= 200,
			["POST */dialer/end-break"]												= 200,
			["POST */dialer/establish-persistent-connection"]						= 202,
			["POST */dialer/initiate-manual-outbound-call"]							= 200,
			["POST */dialer/log-in"]												= 200,
			["POST */dialer/log-off"]												= 200,
			["POST */dialer/mark-call-for-finishing"]								= 200,
			["POST */dialer/perform-call-list-query"]								= 200,
			["POST */dialer/place-preview-call"]									= 200,
			["POST */dialer/ready-for-calls"]										= 200,
			["POST */dialer/recycle-campaign"]										= 202,
			["POST */dialer/request-break"]											= 202,
			["POST */dialer/request-contact-data"]									= 200,
			["POST */dialer/request-form-definition"]								= 200,
			["POST */dialer/request-phone-number-details"]							= 200,
			["POST */dialer/reset-campaign"]										= 202,
			["POST */dialer/set-agent-type"]										= 200,
			["POST */dialer/transfer-to-attendant-profile"]							= 200,
			["POST */dialer/transition-campaign"]									= 202,
			["POST */dialer/update-call-data"]										= 202,
			["POST */dialer/update-stage"]											= 200,
			["POST */interactions/*"]												= 200,
			["POST */interactions/conferences"]										= 201,
			["POST */interactions/*/blind-transfer"]								= 200,
			["PUT */interactions/*/callback/disposition"]							= 204,
			["POST */interactions/*/chat/messages"]									= 200,
			["POST */interactions/*/chat/send-file"]								= 200,
			["POST */interactions/*/chat/send-file/invitation"]						= 200,
			["POST */interactions/*/chat/send-response-management-file"]			= 204,
			["POST */interactions/*/coach"]											= 200,
			["POST */interactions/*/consult/*/change-audience"]						= 204,
			["POST */interactions/*/consult/*/conclude"]							= 204,
			["POST */interactions/*/conversation/locate-posts"]						= 200,
			["POST */interactions/*/conversation/posts/*/children"]					= 200,
			["POST */interactions/*/conversation/query-posts"]						= 200,
			["POST */interactions/*/direct-message/messages"]						= 200,
			["POST */interactions/*/disconnect"]									= 200,
			["POST */interactions/*/email/attachments/file/remove"]					= 204,
			["POST */interactions/*/email/attachments/file/upload"]					= 202,
			["POST */interactions/*/email/attachments/message/download"]			= 202,
			["POST */interactions/*/email/attachments/response-management/insert"]	= 200,
			["POST */interactions/*/email/save"]									= 200,
			["POST */interactions/*/email/send"]									= 200,
			["POST */interactions/*/hold"]											= 200,
			["POST */interactions/*/invite-party"]									= 202,
			["POST */interactions/*/join"]											= 200,
			["POST */interactions/*/listen"]										= 200,
			["POST */interactions/*/make-private"]									= 200,
			["POST */interactions/*/mute"]											= 200,
			["POST */interactions/*/park"]											= 200,
			["POST */interactions/*/pause"]											= 200,
			["POST */interactions/*/pickup"]										= 200,
			["POST */interactions/*/play-wav"]										= 200,
			["POST */interactions/*/record"]										= 200,
			["POST */interactions/*/record-snippet"]								= 200,
			["POST */interactions/*/secure-pause"]									= 200,
			["POST */interactions/*/send-digits"]									= 200,
			["POST */interactions/*/send-to-voicemail"]								= 200,
			["POST */interactions/*/transfer-to-voicemail"]							= 200,
			["POST */interactions/*/wrap-up-assignments"]							= 201,
			["POST */interactions/agent-assistance/*"]								= 204,
			["POST */interactions/conferences/*/invite-party"]						= 202,
			["POST */interactions/email/resolve-address"]							= 200,
			["POST */ipa/workitem-instances/*/current-page"]						= 202,
			["PUT */journeymap/individual/*"]										= 204,
			["PUT */journeymap/organization/*"]										= 204,
			["PUT */journeymap/resolve-interaction"]								= 204,
			["DELETE */licenses"]													= 200,
			["POST */licenses/license-stages"]										= 200,
			["POST */messaging/heartbeat"]											= 204,
			["PUT */messaging/subscription/journeymap/related-interaction/*"]		= 204,
			["PUT */messaging/subscriptions/directories"]							= 204,
			["PUT */messaging/subscriptions/directories/*"]							= 204,
			["PUT */messaging/subscriptions/interaction-alerting"]					= 204,
			["PUT */messaging/subscriptions/interaction-history"]					= 204,
			["PUT */messaging/subscriptions/interactions/*"]						= 204,
			["PUT */messaging/subscriptions/interactions/agent-assistance"]			= 204,
			["PUT */messaging/subscriptions/interactions/agent-assistance/*"]		= 204,
			["PUT */messaging/subscriptions/response-management"]					= 204,
			["PUT */messaging/subscriptions/system/handler-sent-notifications"]		= 204,
			["PUT */recordings/*/attributes"]										= 204,
			["POST */recordings/*/retention-expiration"]							= 204,
			["PUT */recordings/*/send-as-email"]									= 204,
			["PUT */recordings/*/tags"]												= 204,
			["POST */recordings/play/station-audio/start/*"]						= 202,
			["POST */recordings/play/station-audio/stop/*"]							= 204,
			["PUT */recordings/send-as-email"]										= 204,
			["PUT */response-management"]											= 204,
			["POST */security/password"]											= 204,
			["POST */statistics/statistic-parameter-values/chained-parameters-validator"]	= 200,
			["PUT */status/user-statuses/*"]										= 202,
			["POST */unified-messaging/*/voicemail-message/play/start"]				= 204,
			["POST */unified-messaging/*/voicemail-message/play/stop"]				= 204,
			["POST */voice-prompts/all/commit"]										= 204,
			["POST */voice-prompts/followme/commit"]								= 204,
			["POST */voice-prompts/followme/preview"]								= 204,
			["POST */voice-prompts/forward/commit"]									= 204,
			["POST */voice-prompts/forward/preview"]								= 204,
			["POST */voice-prompts/greeting/commit"]								= 204,
			["POST */voice-prompts/greeting/preview"]								= 204,
			["POST */voice-prompts/name/commit"]									= 204,
			["POST */voice-prompts/name/preview"]									= 204,
			["POST */voice-prompts/noanswer/commit"]								= 204,
			["POST */voice-prompts/noanswer/preview"]								= 204,
			["POST */voice-prompts/outofoffice/commit"]								= 204,
			["POST */voice-prompts/outofoffice/preview"]							= 204,
			["POST web-callback/exit/*"]											= 204,
			["POST web-callback/reconnect"]											= 204,
			["GET web-callback/status/*"]											= 202,
			["POST web-chat/exit/*"]												= 204,
			["POST web-chat/reconnect"]												= 204,
			["POST web-chat/send-message/*"]										= 204,
			["POST web-chat/typing-state/*"]										= 204,
		};

		/// <summary>
		/// Builds the server on 127.0.0.1; port 0 takes a free port, which app.Urls shows once
		/// started.
		/// </summary>
		public static WebApplication Build(int port)
		{
			var builder								= WebApplication.CreateSlimBuilder();
			builder.WebHost.UseUrls("http://127.0.0.1:" + port);
			builder.Logging.SetMinimumLevel(LogLevel.Warning);
			var app									= builder.Build();
			var state								= new ServerState();
			app.Run(context => Handle(context, state));
			return app;
		}

		partial class Session
		{
			public string			Id;
			public string			CsrfToken;
			public string			CookieName;
			public string			CookieValue;
			public string			UserId;
		}

		partial class ServerState
		{
			public readonly ConcurrentDictionary<string, Session>		Sessions	= new ConcurrentDictionary<string, Session>();
			public readonly Dictionary<string, JsonObject>				Store		= new Dictionary<string, JsonObject>();
			public int													NextId;
		}

		static async Task Handle(HttpContext context, ServerState state)
		{
			var request								= context.Request;
			string body								= await new StreamReader(request.Body).ReadToEndAsync();
			string[] segments						= request.Path.Value.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();

			if(segments.Length >= 2 && segments[0] == "talratec")
			{
				await HandleTalratec(context, state, segments, body);
				return;
			}

			if(segments.Length < 2 || segments[0] != "icws")
			{
				await Reply(context, 404, Error("error.request.notFound", "No such route: " + request.Path));
				return;
			}

			if(segments[1] == "connection")
			{
				await HandleConnection(context, state, segments, body);
				return;
			}
			if(await HandleVisitor(context, state, segments, body))
				return;
			if(await HandleWidgets(context, segments))
				return;

			Session session;
			if(!state.Sessions.TryGetValue(segments[1], out session) || !IsAuthorized(request, session))
			{
				await Reply(context, 401, Error("error.request.connection.authenticationFailure", "The session, its CSRF token or its cookie is missing or wrong."));
				return;
			}

			string path								= string.Join("/", segments.Skip(2));
			if(path == "connection")
			{
				if(HttpMethods.IsDelete(request.Method))
				{
					state.Sessions.TryRemove(session.Id, out session);
					await Reply(context, 200, null);
					return;
				}
				// ConnectionState 1 is "up": the session was found and checked above.
				await Reply(context, 200, new JsonObject { ["connectionState"] = 1 });
				return;
			}
			if(path == "connection/unique-auth-token" && HttpMethods.IsPost(request.Method))
			{
				// A one-time token: the seed sent, then a new id.
				await Reply(context, 200, new JsonObject { ["authToken"] = (string)ParseObject(body)?["authTokenSeed"] + "." + Guid.NewGuid().ToString("N") });
				return;
			}

			if(await HandleInteraction(context, state, path, body))
			{
				Changed(context, state, path, context.Response.StatusCode);
				return;
			}
			int status;
			JsonNode reply;
			lock(state.Store)
			{
				if(!HandleIpaData(context, state, session, path, body, out status, out reply) && !HandleMessaging(context, state, session, path, body, out status, out reply) && !HandleMediaDirectories(context, state, path, body, out status, out reply) && !HandleDialer(context, state, path, body, out status, out reply) && !HandleJourneymap(context, state, path, body, out status, out reply) && !HandleWfm(context, state, path, body, out status, out reply)
					&& !HandleRestAreas(context, state, path, body, out status, out reply) && !HandleOtherConfiguration(context, state, path, body, out status, out reply))
					HandleStore(context, state, path, body, out status, out reply);
				Changed(context, state, path, status);
			}
			await Reply(context, status, reply);
		}

		static async Task HandleConnection(HttpContext context, ServerState state, string[] segments, string body)
		{
			var request								= context.Request;
			string route							= string.Join("/", segments.Skip(2));
			if(route == "" && HttpMethods.IsPost(request.Method))
			{
				JsonObject login					= ParseObject(body);
				string userId						= (string)login?["userID"];
				string password						= (string)login?["password"];
				if(string.IsNullOrEmpty(userId) || string.IsNullOrEmpty(password))
				{
					await Reply(context, 400, Error("error.request.connection.authenticationFailure", "The authentication process failed: a user ID and a password are required."));
					return;
				}

				var session							= new Session
				{
					Id								= Guid.NewGuid().ToString("N"),
					CsrfToken						= Guid.NewGuid().ToString("N"),
					CookieValue						= Guid.NewGuid().ToString("N"),
					UserId							= userId
				};
				session.CookieName					= "icws_" + session.Id;
				state.Sessions[session.Id]			= session;

				var headers							= context.Response.Headers;
				headers[_CsrfHeader]				= session.CsrfToken;
				headers[_SessionHeader]				= session.Id;
				headers["Location"]					= "/icws/" + session.Id + "/connection";
				headers["Set-Cookie"]				= session.CookieName + "=" + session.CookieValue + "; Path=/icws/" + session.Id + "; HttpOnly";
				await Reply(context, 201, new JsonObject
				{
					["csrfToken"]					= session.CsrfToken,
					["sessionId"]					= session.Id,
					["userID"]						= userId,
					["userDisplayName"]				= userId,
					["icServer"]					= request.Host.Host,
					["alternateHostList"]			= new JsonArray()
				});
				return;
			}

			if(route == "version" && HttpMethods.IsGet(request.Method))
			{
				// The stand-in reports its own assembly version.
				Version version						= typeof(StandIn).Assembly.GetName().Version;
				await Reply(context, 200, new JsonObject
				{
					["majorVersion"]				= version.Major.ToString(),
					["minorVersion"]				= version.Minor.ToString(),
					["su"]							= version.Revision.ToString(),
					["build"]						= version.Build.ToString(),
					["productId"]					= typeof(StandIn).Assembly.GetName().Name,
					["codebaseId"]					= version.ToString()
				});
				return;
			}

			await Reply(context, 404, Error("error.request.notFound", "No such route: " + request.Path));
		}

		static bool IsAuthorized(HttpRequest request, Session session, string csrfHeader = _CsrfHeader)
		{
			string cookies							= request.Headers["Cookie"].ToString();
			bool hasCookie							= cookies.Split(';').Any(pair => pair.Trim() == session.CookieName + "=" + session.CookieValue);
			return hasCookie && request.Headers[csrfHeader].ToString() == session.CsrfToken;
		}

		/// <summary>
		/// The paths stored directly below a collection path.
		/// </summary>
		static IEnumerable<string> ChildPaths(Dictionary<string, JsonObject> store, string collection)
		{
			return store.Keys.Where(key => key.StartsWith(collection + "/") && key.IndexOf('/', collection.Length + 1) < 0);
		}

		/// <summary>
		/// PUT stores (merges) the body, GET returns it or the items below a collection path, POST
		/// adds an item under a new id, DELETE removes; a path never written is a 404.
		/// </summary>
		static void HandleStore(HttpContext context, ServerState state, string path, string body, out int status, out JsonNode reply)
		{
			var store								= state.Store;
			string method							= context.Request.Method;
			JsonObject stored;
			store.TryGetValue(path, out stored);

			if(HttpMethods.IsPut(method))
			{
				JsonObject update					= ParseObject(body) ?? new JsonObject();
				if(stored == null)
				{
					stored							= new JsonObject();
					store[path]						= stored;
				}
				foreach(var member in update.ToList())
				{
					update.Remove(member.Key);
					stored[member.Key]				= member.Value;
				}
				status								= 200;
				reply								= Identified(stored, path, path.Split('/').Last());
				return;
			}

			if(HttpMethods.IsPost(method))
			{
				JsonObject item						= ParseObject(body) ?? new JsonObject();
				string id							= (string)item["configurationId"]?["id"] ?? (++state.NextId).ToString();
				string itemPath						= path + "/" + id;
				store[itemPath]						= item;
				context.Response.Headers["Location"] = "/icws/" + context.Request.Path.Value.Split('/')[2] + "/" + itemPath;
				status								= 201;
				reply								= Identified(item, itemPath, id);
				return;
			}

			if(HttpMethods.IsDelete(method))
			{
				if(stored == null)
				{
					status							= 404;
					reply							= Error("error.request.notFound", "Nothing is stored at " + path + ".");
					return;
				}
				store.Remove(path);
				status								= 204;
				reply								= null;
				return;
			}

			if(stored != null)
			{
				status								= 200;
				reply								= Selected(context.Request, (JsonObject)stored.DeepClone());
				return;
			}
			List<string> children					= ChildPaths(store, path).ToList();
			if(children.Count > 0)
			{
				var items							= new JsonArray();
				foreach(string child in children)
				{
					var item						= Identified(store[child], child, child.Split('/').Last());
					if(MatchesWhere(context.Request, item))
						items.Add(Selected(context.Request, item));
				}
				status								= 200;
				reply								= new JsonObject { ["items"] = Ranged(context, items) };
				return;
			}

			status									= 404;
			reply									= Error("error.request.notFound", "Nothing is stored at " + path + ".");
		}

		/// <summary>
		/// A copy of the item with the id members that response contracts read: "id" and a
		/// "configurationId" of id, display name and uri.
		/// </summary>
		static JsonObject Identified(JsonObject item, string path, string id)
		{
			var copy								= (JsonObject)item.DeepClone();
			copy["id"]								??= id;
			var configurationId						= copy["configurationId"] as JsonObject ?? new JsonObject();
			configurationId["id"]					??= id;
			configurationId["displayName"]			??= id;
			configurationId["uri"]					??= "/" + path;
			copy["configurationId"]					= configurationId;
			return copy;
		}

		static JsonObject ParseObject(string body)
		{
			return string.IsNullOrWhiteSpace(body) ? null : JsonNode.Parse(body) as JsonObject;
		}

		static JsonObject Error(string errorId, string message)
		{
			return new JsonObject { ["errorId"] = errorId, ["message"] = message };
		}

		static async Task Reply(HttpContext context, int status, JsonNode body)
		{
			status									= SuccessCode(context.Request, status);
			if(status == 204)
			{
				body								= null;
			}
			if(status == 202 && body is JsonObject accepted)
			{
				// An accepted operation is named by its request id.
				accepted["requestId"]				??= Guid.NewGuid().ToString("N");
			}
			context.Response.StatusCode				= status;
			if(body != null)
			{
				context.Response.ContentType		= _ContentType;
				await context.Response.WriteAsync(body.ToJsonString());
			}
		}

		/// <summary>
		/// The code of the route's entry in _SuccessCodes for a success, the one with the fewest ids
		/// where more than one fits; any other status as it is.
		/// </summary>
		static int SuccessCode(HttpRequest request, int status)
		{
			if(status < 200 || status >= 300)
			{
				return status;
			}
			string[] path							= request.Path.Value.Trim('/').Split('/').Skip(1).ToArray();
			var routes								= _SuccessCodes.Where(entry =>
			{
				string[] route						= entry.Key.Split(' ', '/');
				return route[0] == request.Method && route.Length == path.Length + 1 && path.Select((segment, i) => route[i + 1] == "*" || route[i + 1] == segment).All(fits => fits);
			});
			return routes.OrderBy(entry => entry.Key.Count(c => c == '*')).Select(entry => entry.Value).DefaultIfEmpty(status).First();
		}
	}
}
