// Stand-in part for interactions and for the visitor routes (web chat, web callback), which carry no
// session. Plain and small, every reply computed from what the calls sent:
// - POST interactions makes an interaction whose attributes are the members the create body sent
//   (nested ones named with dots, e.g. "emailContent.bodies.0.body"); POST interactions/{id}/{action}
//   adds the action body's members under the action's name ("hold.on"; a bodyless action: its name,
//   empty). Some also answer: email/attachments/response-management/insert the id sent as its
//   content id; chat/send-file/invitation a new invitation id and direct-message/messages a new
//   message id, each kept as an attribute; chat/send-file and email/attachments/file/upload the
//   uri the file goes to (the route's path, then the file's name); consult a new consult, kept at
//   interactions/{id}/consult/{consultId} with a new interaction made of the target sent;
//   agent-assistance a new assistance request, kept at interactions/agent-assistance/{assistanceId}
//   with its text, to which POST on that path adds a message's text (DELETE on either path goes
//   to the store and removes it). POST interactions/{id} sets
//   the attributes sent; GET interactions/{id} answers the attributes, only those its select names
//   if it names any. A call on an id never created is a 404.
// - POST interactions/conferences makes a conference, an interaction whose attributes name the
//   interactions sent ("interactions.0" ...); conferences/{id}/invite-party makes an interaction of
//   the party invited and adds it as the conference's next one.
// - POST interactions/{id}/conversation/posts/{postId}/children keeps the text posted below that
//   post, by the session's user; locate-posts answers where the posts asked for sit (the posts
//   above each), query-posts what they say.
// - web-chat: start gives a participant, send-message queues a text message, messages returns and
//   clears the queue, message-history returns every message of the chat in order, exit ends the
//   chat. web-callback: create, status (position among the callbacks waiting on its queue), exit.
//   A participant unknown or gone is a 410.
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
		partial class ServerState
		{
			public readonly Dictionary<string, JsonArray>				WebChats			= new Dictionary<string, JsonArray>();
			public readonly Dictionary<string, JsonArray>				WebChatHistories	= new Dictionary<string, JsonArray>();
			public readonly List<JsonObject>							WebCallbacks		= new List<JsonObject>();
		}

		// The routes below interactions answered here beside POST interactions/{id}/{action}, each id as *.
		static readonly HashSet<string>	_InteractionRoutes					= new HashSet<string>
		{
			"POST interactions",
			"POST interactions/*",
			"GET interactions/*",
			"POST interactions/conferences",
			"POST interactions/conferences/*/invite-party",
			"POST interactions/agent-assistance/*",
			"POST interactions/*/conversation/posts/*/children",
			"POST interactions/*/conversation/locate-posts",
			"POST interactions/*/conversation/query-posts",
			"POST interactions/*/email/attachments/response-management/insert",
			"POST interactions/*/email/attachments/file/upload",
			"POST interactions/*/chat/send-file",
			"POST interactions/*/chat/send-file/invitation",
			"POST interactions/*/direct-message/messages"
		};

		static async Task<bool> HandleInteraction(HttpContext context, ServerState state, string path, string body)
		{
			string[] parts							= path.Split('/');
			string method							= context.Request.Method;
			// The interaction's id is the second segment, a conference's and an assistance request's
			// the third; a post's id follows conversation/posts.
			int idIndex								= parts.ElementAtOrDefault(1) == "conferences" || parts.ElementAtOrDefault(1) == "agent-assistance" ? 2 : 1;
			string[] pattern						= (string[])parts.Clone();
			if(pattern.Length > idIndex)
				pattern[idIndex]					= "*";
			if(pattern.Length > 4 && pattern[2] == "conversation" && pattern[3] == "posts")
				pattern[4]							= "*";
			string route							= method + " " + string.Join("/", pattern);
			bool action								= HttpMethods.IsPost(method) && idIndex == 1 && parts.Length == 3;
			if(parts[0] != "interactions" || !action && !_InteractionRoutes.Contains(route))
			{
				return false;
			}
			string id								= parts.ElementAtOrDefault(idIndex);
			string sessionId						= context.Request.Path.Value.Split('/')[2];
			JsonObject request						= ParseObject(body);
			int status								= 404;
			JsonNode reply							= Error("error.request.notFound", "There is no interaction " + id + ".");
			lock(state.Store)
			{
				var attributes						= (id == null ? null : state.Store.GetValueOrDefault("interactions/" + id))?["attributes"] as JsonObject;
				if(route == "POST interactions" || route == "POST interactions/conferences")
				{
					id								= NewInteraction(state, request);
					context.Response.Headers["Location"] = "/icws/" + sessionId + "/interactions/" + id;
					status							= 201;
					reply							= new JsonObject { [idIndex == 1 ? "interactionId" : "conferenceId"] = id };
				}
				else if(route == "POST interactions/agent-assistance/*")
				{
					if(state.Store.GetValueOrDefault(path)?["texts"] is JsonArray texts)
					{
						texts.Add(request?["text"]?.DeepClone());
						status						= 204;
						reply						= null;
					}
				}
				else if(attributes != null)
				{
					status							= 200;
					reply							= null;
					if(route == "GET interactions/*")
					{
						string select				= context.Request.Query["select"];
						string[] names				= (select ?? "").Split(',').Select(name => name.Trim()).ToArray();
						var selected				= new JsonObject();
						foreach(var attribute in attributes.Where(a => string.IsNullOrEmpty(select) || select == "*" || names.Contains(a.Key)))
						{
							selected[attribute.Key]	= attribute.Value.DeepClone();
						}
						reply						= new JsonObject { ["attributes"] = selected };
					}
					else if(route == "POST interactions/*")
					{
						foreach(var attribute in request?["attributes"] as JsonObject ?? new JsonObject())
						{
							attributes[attribute.Key] = attribute.Value?.ToString() ?? "";
						}
					}
					else if(route == "POST interactions/conferences/*/invite-party")
					{
						// The invited party is a new interaction, the conference's next one.
						attributes["interactions." + attributes.Count(a => a.Key.StartsWith("interactions."))] = NewInteraction(state, request);
					}
					else if(route == "POST interactions/*/conversation/posts/*/children")
					{
						string post					= (++state.NextId).ToString();
						state.Store[PostPath(id, post)] = new JsonObject
						{
							["id"]					= post,
							["parentId"]			= parts[4],
							["from"]				= new JsonObject { ["name"] = state.Sessions[sessionId].UserId },
							["time"]				= DateTime.UtcNow.ToString("o"),
							["text"]				= request?["text"]?.DeepClone()
						};
						reply						= new JsonObject { ["postId"] = post };
					}
					else if(route == "POST interactions/*/conversation/locate-posts" || route == "POST interactions/*/conversation/query-posts")
					{
						reply						= new JsonObject { ["posts"] = Posts(state.Store, id, request?["posts"] as JsonArray ?? new JsonArray(), route.EndsWith("locate-posts")) };
					}
					else
					{
						string name					= string.Join(".", parts.Skip(2));
						AddAttributes(attributes, name, request);
						if(route == "POST interactions/*/email/attachments/response-management/insert")
							reply					= new JsonObject { ["contentId"] = request?["id"]?.DeepClone() };
						else if(route == "POST interactions/*/chat/send-file/invitation")
						{
							attributes[name]		= Guid.NewGuid().ToString();
							reply					= new JsonObject { ["invitationId"] = attributes[name].DeepClone() };
						}
						else if(route == "POST interactions/*/consult")
						{
							string consult			= (++state.NextId).ToString();
							reply					= new JsonObject { ["consultId"] = consult, ["consultInteractionId"] = NewInteraction(state, request) };
							state.Store["interactions/" + id + "/consult/" + consult] = (JsonObject)reply.DeepClone();
							status					= 201;
						}
						else if(route == "POST interactions/*/agent-assistance")
						{
							string assistance		= (++state.NextId).ToString();
							state.Store["interactions/agent-assistance/" + assistance] = new JsonObject { ["interactionId"] = id, ["texts"] = new JsonArray(request?["text"]?.DeepClone()) };
							status					= 201;
							reply					= new JsonObject { ["assistanceId"] = assistance };
						}
						else if(route == "POST interactions/*/direct-message/messages")
						{
							attributes[name + ".messageId"] = (++state.NextId).ToString();
							reply					= new JsonObject { ["messageId"] = attributes[name + ".messageId"].DeepClone() };
						}
						else if(route == "POST interactions/*/chat/send-file" || route == "POST interactions/*/email/attachments/file/upload")
						{
							// The file goes below the route's path, under its name.
							JsonNode file			= request?["fileName"] ?? request?["uploadFileName"];
							string uri				= "/icws/" + sessionId + "/" + path + "/" + Uri.EscapeDataString(file?.ToString() ?? "");
							reply					= route.EndsWith("send-file") ? new JsonObject { ["url"] = uri } : new JsonObject { ["interactionId"] = id, ["fileName"] = file?.DeepClone(), ["uploadUri"] = uri };
						}
					}
				}
			}
			await Reply(context, status, reply);
			return true;
		}

		/// <summary>
		/// Keeps a new interaction whose attributes are the members of request; its id.
		/// </summary>
		static string NewInteraction(ServerState state, JsonObject request)
		{
			string id								= (++state.NextId).ToString();
			var attributes							= new JsonObject();
			AddAttributes(attributes, "", request);
			state.Store["interactions/" + id]		= new JsonObject { ["attributes"] = attributes };
			return id;
		}

		/// <summary>
		/// The posts of the interaction's conversation that ids name: each one's location (the ids of
		/// the posts above it, the top first) or its content (the text posted, hidden once a PUT of the
		/// post hides it).
		/// </summary>
		static JsonArray Posts(Dictionary<string, JsonObject> store, string interactionId, JsonArray ids, bool locations)
		{
			var posts								= new JsonArray();
			foreach(string id in ids.Select(node => node?.ToString()).Where(id => store.ContainsKey(PostPath(interactionId, id))))
			{
				JsonObject post						= store[PostPath(interactionId, id)];
				var location						= new List<string>();
				for(string parent = (string)post["parentId"]; parent != null; parent = (string)store.GetValueOrDefault(PostPath(interactionId, parent))?["parentId"])
				{
					location.Insert(0, parent);
				}
				posts.Add(locations
					? new JsonObject { ["postId"] = id, ["location"] = new JsonArray(location.Select(p => (JsonNode)p).ToArray()) }
					: new JsonObject
					{
						["id"]						= id,
						["from"]					= post["from"]?.DeepClone(),
						["hidden"]					= post["hide"]?.DeepClone() ?? false,
						["contents"]				= new JsonArray(new JsonObject { ["time"] = post["time"]?.DeepClone(), ["text"] = post["text"]?.DeepClone(), ["images"] = new JsonArray() })
					});
			}
			return posts;
		}

		static string PostPath(string interactionId, string postId)
		{
			return "interactions/" + interactionId + "/conversation/posts/" + postId;
		}

		/// <summary>
		/// Puts each value under node into attributes as a string, named by its path below name.
		/// </summary>
		static void AddAttributes(JsonObject attributes, string name, JsonNode node)
		{
			string prefix							= name == "" ? "" : name + ".";
			if(node is JsonObject members)
			{
				foreach(var member in members.Where(m => m.Key != "__type"))
				{
					AddAttributes(attributes, prefix + member.Key, member.Value);
				}
			}
			else if(node is JsonArray items)
			{
				for(int i = 0; i < items.Count; i++)
				{
					AddAttributes(attributes, prefix + i, items[i]);
				}
			}
			else if(name != "")
			{
				attributes[name]					= node?.ToString() ?? "";
			}
		}

		/// <summary>
		/// The web-chat and web-callback routes (icws/{web-chat|web-callback}/{action}[/{participantId}]);
		/// false for any other path.
		/// </summary>
		static async Task<bool> HandleVisitor(HttpContext context, ServerState state, string[] segments, string body)
		{
			if(segments[1] != "web-chat" && segments[1] != "web-callback")
			{
				return false;
			}
			string route							= segments[1] + "/" + segments.ElementAtOrDefault(2);
			string participant						= segments.ElementAtOrDefault(3);
			JsonObject request						= ParseObject(body) ?? new JsonObject();
			int status								= 410;
			JsonNode reply							= Error("error.request.notFound", "The participant " + participant + " is unknown or gone.");
			lock(state.Store)
			{
				JsonArray chat						= participant == null ? null : state.WebChats.GetValueOrDefault(participant);
				JsonObject callback					= state.WebCallbacks.FirstOrDefault(c => (string)c["participantID"] == participant);
				switch(route)
				{
					case "web-chat/start":
						participant					= Guid.NewGuid().ToString();
						state.WebChats[participant]	= new JsonArray();
						state.WebChatHistories[participant] = new JsonArray();
						status						= 200;
						reply						= new JsonObject { ["participantId"] = participant, ["chatId"] = (++state.NextId).ToString(), ["pollWaitSuggestion"] = "1000" };
						break;
					case "web-chat/send-message":
						if(chat == null) break;
						var message					= new JsonObject
						{
							["__type"]				= "urn:pelmedex.com:webChat:chatTextMessage",
							["participantId"]		= participant,
							["sequenceNumber"]		= ++state.NextId,
							["timestamp"]			= DateTime.UtcNow.ToString("o"),
							["contentType"]			= request["contentType"]?.DeepClone(),
							["value"]				= request["message"]?.DeepClone()
						};
						chat.Add(message);
						state.WebChatHistories[participant].Add(message.DeepClone());
						status						= 204;
						reply						= null;
						break;
					case "web-chat/messages":
						if(chat == null) break;
						state.WebChats[participant]	= new JsonArray();
						status						= 200;
						reply						= new JsonObject { ["pollWaitSuggestion"] = "1000", ["messages"] = chat };
						break;
					case "web-chat/message-history":
						if(chat == null) break;
						status						= 200;
						reply						= new JsonObject { ["messages"] = state.WebChatHistories[participant].DeepClone() };
						break;
					case "web-chat/exit":
						if(chat == null) break;
						state.WebChats.Remove(participant);
						state.WebChatHistories.Remove(participant);
						status						= 204;
						reply						= null;
						break;
					case "web-callback/create":
						request["participantID"]	= Guid.NewGuid().ToString();
						state.WebCallbacks.Add(request);
						status						= 200;
						reply						= new JsonObject
						{
							["participantID"]		= request["participantID"].DeepClone(),
							["dateFormat"]			= "yyyy-MM-dd",
							["timeFormat"]			= "HH:mm",
							["callbackID"]			= (++state.NextId).ToString()
						};
						break;
					case "web-callback/status":
						if(callback == null) break;
						var queue					= state.WebCallbacks.Where(c => (string)c["targetQueue"] == (string)callback["targetQueue"]).ToList();
						status						= 202;
						reply						= new JsonObject { ["state"] = "waiting", ["acdStatus"] = new JsonObject { ["queuePosition"] = queue.IndexOf(callback) + 1 } };
						break;
					case "web-callback/exit":
						if(callback == null) break;
						state.WebCallbacks.Remove(callback);
						status						= 204;
						reply						= null;
						break;
					default:
						status						= 404;
						reply						= Error("error.request.notFound", "No such route: " + context.Request.Path);
						break;
				}
			}
			await Reply(context, status, reply);
			return true;
		}
	}
}
