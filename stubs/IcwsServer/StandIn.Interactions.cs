// Stand-in part for interactions and for the visitor routes (web chat, web callback), which carry no
// session. Plain and small, every reply computed from what the calls sent:
// - POST interactions makes an interaction whose attributes are the members the create body sent
//   (nested ones named with dots, e.g. "emailContent.bodies.0.body"); POST interactions/{id}/{action}
//   adds the action body's members under the action's name ("hold.on"; a bodyless action: its name,
//   empty). GET interactions/{id} is the store's. An action on an id never created is a 404.
// - web-chat: start gives a participant, send-message queues a text message, messages returns and
//   clears the queue, exit ends the chat. web-callback: create, status (position among the
//   callbacks waiting on its queue), exit. A participant unknown or gone is a 410.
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
			public readonly Dictionary<string, JsonArray>				WebChats		= new Dictionary<string, JsonArray>();
			public readonly List<JsonObject>							WebCallbacks	= new List<JsonObject>();
		}

		static async Task<bool> HandleInteraction(HttpContext context, ServerState state, string path, string body)
		{
			string[] parts							= path.Split('/');
			if(!HttpMethods.IsPost(context.Request.Method) || parts[0] != "interactions" || (parts.Length != 1 && parts.Length != 3))
			{
				return false;
			}
			int status								= 404;
			JsonNode reply							= Error("error.request.notFound", "There is no interaction " + parts.ElementAtOrDefault(1) + ".");
			lock(state.Store)
			{
				JsonObject interaction;
				if(parts.Length == 1)
				{
					string id						= (++state.NextId).ToString();
					var attributes					= new JsonObject();
					AddAttributes(attributes, "", ParseObject(body));
					state.Store[path + "/" + id]	= new JsonObject { ["attributes"] = attributes };
					context.Response.Headers["Location"] = context.Request.Path.Value + "/" + id;
					status							= 201;
					reply							= new JsonObject { ["interactionId"] = id };
				}
				else if(state.Store.TryGetValue("interactions/" + parts[1], out interaction))
				{
					AddAttributes((JsonObject)interaction["attributes"], parts[2], ParseObject(body));
					status							= 200;
					reply							= null;
				}
			}
			await Reply(context, status, reply);
			return true;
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
						status						= 200;
						reply						= new JsonObject { ["participantId"] = participant, ["chatId"] = (++state.NextId).ToString(), ["pollWaitSuggestion"] = "1000" };
						break;
					case "web-chat/send-message":
						if(chat == null) break;
						chat.Add(new JsonObject
						{
							["__type"]				= "urn:pelmedex.com:webChat:chatTextMessage",
							["participantId"]		= participant,
							["sequenceNumber"]		= ++state.NextId,
							["timestamp"]			= DateTime.UtcNow.ToString("o"),
							["contentType"]			= request["contentType"]?.DeepClone(),
							["value"]				= request["message"]?.DeepClone()
						});
						status						= 204;
						reply						= null;
						break;
					case "web-chat/messages":
						if(chat == null) break;
						state.WebChats[participant]	= new JsonArray();
						status						= 200;
						reply						= new JsonObject { ["pollWaitSuggestion"] = "1000", ["messages"] = chat };
						break;
					case "web-chat/exit":
						if(chat == null) break;
						state.WebChats.Remove(participant);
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
