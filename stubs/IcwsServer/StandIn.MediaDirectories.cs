// Stand-in routes of social media, voice prompts, unified messaging and directories that the
// generic store can't answer alone. Every reply is computed from what the calls sent:
// - Social media: the hub account is one item, social-media/account, that POST provisions (and
//   replaces) and GET, PUT and DELETE read, change and remove. An added account or channel carries
//   its id as "accountId"/"channelId" (a channel also its account's); PUT of an account or channel
//   changes the stored one and answers it (404 for one never added); GET .../accounts and
//   .../account/{id}/channels list them under "accounts"/"channels".
// - Voice prompts: record, preview, commit, cancel and clear of a prompt answer 204; preview and
//   commit need a recording made since the last commit, cancel or clear (else 400). PUT of the
//   activation is stored and answers 204.
// - Unified messaging: a voicemail message is what PUT unified-messaging/{id} stored (its state);
//   PUT and DELETE of it answer 204 and tell the sessions subscribed to voicemail messages what
//   changed or was removed. Play start and stop of a stored message answer 204 (else 400), start
//   setting the state it names; count refresh answers 200 and tells the session's
//   messages-waiting-indicator subscription how many messages are unread (state 0).
// - Directories: an added contact, speed-dial directory or link answers its id as "entryId",
//   "directoryId" or "speedDialContactLinkId"; a contact is stored as a directory entry: with its
//   "entryID", its "index" in its directory and null for the entry members it didn't give; a link needs its speed-dial directory and source contact, and adds a
//   copy of that contact to the speed-dial directory's contacts; lookup-entries searches the stored
//   contacts; PUT answers 204.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Http;

namespace IcwsServer
{
	public static partial class StandIn
	{
		static readonly string[]	_PromptActions						= { "record", "preview", "commit", "cancel", "clear" };

		// LookupEntryProperty numbers (1 to 13) named as the stored contact's members.
		static readonly string[]	_LookupProperties					= { null, "firstName", "lastName", "displayName", "department", "entryID", "extension", "mobilePhone", "homePhone", "homePhone2", "homeEmail", "businessPhone", "businessPhone2", "businessEmail" };

		// The members a directory entry always carries that a contact's body doesn't give (the
		// phones unless sent, the user, status and station ones).
		static readonly string[]	_EntryMembers						= { "alias", "assistantPhone", "businessPhone", "businessPhone2", "extension", "fax", "homePhone", "homePhone2", "mobilePhone", "ownerID", "pager", "skills", "trackerData", "userID", "voicemailLocation", "workgroups", "activated", "statusID", "statusSummary", "statusNotes", "forwardNumber", "until", "onPhone", "onPhoneChanged", "statusChanged", "loggedIn", "stations", "icServers" };

		/// <summary>
		/// Answers the routes above; false leaves the request to the generic store.
		/// </summary>
		static bool HandleMediaDirectories(HttpContext context, ServerState state, string path, string body, out int status, out JsonNode reply)
		{
			string method							= context.Request.Method;
			string[] parts							= path.Split('/');
			string last								= parts[parts.Length - 1];
			status									= 0;
			reply									= null;

			switch(parts[0])
			{
				case "social-media":
					if(HttpMethods.IsGet(method) && (last == "accounts" || last == "channels"))
					{
						string owner				= string.Join("/", parts.Take(parts.Length - 1));
						if(last == "channels" && !state.Store.ContainsKey(owner))
						{
							status					= 404;
							reply					= Error("error.request.notFound", "Nothing is stored at " + owner + ".");
							return true;
						}
						var items					= new JsonArray(Children(state, owner + "/" + last.TrimEnd('s')).Select(item => item.DeepClone()).ToArray());
						status						= 200;
						reply						= new JsonObject { [last] = items };
						return true;
					}
					if(path == "social-media/account" && HttpMethods.IsPost(method))
					{
						state.Store[path]			= ParseObject(body) ?? new JsonObject();
						status						= 201;
						reply						= state.Store[path].DeepClone();
						return true;
					}
					if(HttpMethods.IsPut(method) && ((parts.Length == 4 && parts[2] == "account") || (parts.Length == 6 && parts[4] == "channel")))
					{
						if(!state.Store.ContainsKey(path))
						{
							status					= 404;
							reply					= Error("error.request.notFound", "Nothing is stored at " + path + ".");
							return true;
						}
						HandleStore(context, state, path, body, out status, out reply);
						return true;
					}
					if(HttpMethods.IsPost(method) && (last == "account" || last == "channel"))
					{
						HandleStore(context, state, path, body, out status, out reply);
						string id					= (string)reply["id"];
						JsonObject stored			= state.Store[path + "/" + id];
						stored[last + "Id"]			= id;
						reply[last + "Id"]			= id;
						if(last == "channel")
						{
							stored["accountId"]		= parts[parts.Length - 2];
							reply["accountId"]		= parts[parts.Length - 2];
						}
						return true;
					}
					return false;

				case "voice-prompts":
					if(HttpMethods.IsPost(method) && parts.Length == 3 && _PromptActions.Contains(last))
					{
						string promptPath			= "voice-prompts/" + parts[1];
						JsonObject prompt;
						if(!state.Store.TryGetValue(promptPath, out prompt))
						{
							prompt					= new JsonObject();
							state.Store[promptPath]	= prompt;
						}
						if((last == "preview" || last == "commit") && (bool?)prompt["recorded"] != true)
						{
							status					= 400;
							reply					= Error("error.request.voicePrompts.notRecorded", "Nothing has been recorded for the " + parts[1] + " prompt.");
							return true;
						}
						prompt["recorded"]			= last == "record" || last == "preview";
						status						= 204;
						return true;
					}
					if(HttpMethods.IsPut(method))
					{
						HandleStore(context, state, path, body, out status, out reply);
						NoContent(ref status, ref reply);
						return true;
					}
					return false;

				case "unified-messaging":
					if(HttpMethods.IsPut(method) && last == "count-refresh")
					{
						Session session				= state.Sessions[context.Request.Path.Value.Split('/')[2]];
						if(session.Subscriptions.ContainsKey("unified-messaging/messages-waiting-indicator"))
						{
							int unread				= Children(state, "unified-messaging").Count(message => (int?)message["state"] == 0);
							session.Messages.Add(new JsonObject { ["__type"] = "urn:pelmedex.com:unifiedMessaging:mwiMessage", ["isDelta"] = false, ["messagesWaiting"] = unread });
						}
						status						= 200;
						return true;
					}
					if(HttpMethods.IsPost(method) && parts.Length == 5 && parts[2] == "voicemail-message" && parts[3] == "play")
					{
						JsonObject played;
						if(!state.Store.TryGetValue("unified-messaging/" + parts[1], out played))
						{
							status					= 400;
							reply					= Error("error.request.invalidValue", "There is no voicemail message " + parts[1] + ".");
							return true;
						}
						JsonNode playedState		= ParseObject(body)?["state"];
						if(last == "start" && playedState != null)
						{
							played["state"]			= playedState.DeepClone();
							VoicemailChanged(state, "voicemailMessagesChanged", played);
						}
						status						= 204;
						return true;
					}
					if(parts.Length == 2 && (HttpMethods.IsPut(method) || HttpMethods.IsDelete(method)))
					{
						HandleStore(context, state, path, body, out status, out reply);
						NoContent(ref status, ref reply);
						if(status == 204 && HttpMethods.IsPut(method))
						{
							state.Store[path]["unifiedMessageId"] = parts[1];
							VoicemailChanged(state, "voicemailMessagesChanged", state.Store[path]);
						}
						else if(status == 204)
						{
							VoicemailChanged(state, "voicemailMessagesRemoved", JsonValue.Create(parts[1]));
						}
						return true;
					}
					return false;

				case "directories":
					if(HttpMethods.IsPost(method) && path == "directories/lookup-entries")
					{
						status						= 200;
						reply						= LookUpEntries(state, ParseObject(body) ?? new JsonObject());
						return true;
					}
					if(HttpMethods.IsPost(method) && (path == "directories/speed-dial" || (parts.Length == 3 && parts[1] == "contacts")))
					{
						int index					= Children(state, path).Count();
						HandleStore(context, state, path, body, out status, out reply);
						string id					= (string)reply["id"];
						if(parts.Length == 3)
						{
							JsonObject entry		= state.Store[path + "/" + id];
							entry["entryID"]		= id;
							entry["index"]			= index;
							foreach(string member in _EntryMembers.Where(member => !entry.ContainsKey(member)))
							{
								entry[member]		= null;
							}
						}
						reply[parts.Length == 3 ? "entryId" : "directoryId"] = id;
						return true;
					}
					if(HttpMethods.IsPost(method) && parts.Length == 4 && parts[1] == "speed-dial" && last == "links")
					{
						JsonObject link				= ParseObject(body) ?? new JsonObject();
						string speedDial			= string.Join("/", parts.Take(3));
						string sourcePath			= "directories/contacts/" + (string)link["sourceDirectoryID"] + "/" + (string)link["sourceContactEntryID"];
						JsonObject source;
						if(!state.Store.ContainsKey(speedDial) || !state.Store.TryGetValue(sourcePath, out source))
						{
							status					= 404;
							reply					= Error("error.request.notFound", "Nothing is stored at " + (state.Store.ContainsKey(speedDial) ? sourcePath : speedDial) + ".");
							return true;
						}
						// The link shows in its speed-dial directory as a copy of the source contact, which
						// the Location names.
						string contacts				= "directories/contacts/" + parts[2];
						var linked					= (JsonObject)source.DeepClone();
						linked["index"]				= Children(state, contacts).Count();
						HandleStore(context, state, path, body, out status, out reply);
						string id					= (string)reply["id"];
						linked["entryID"]			= id;
						state.Store[contacts + "/" + id] = linked;
						context.Response.Headers["Location"] = "/icws/" + context.Request.Path.Value.Split('/')[2] + "/" + contacts + "/" + id;
						reply["speedDialContactLinkId"] = id;
						return true;
					}
					if(HttpMethods.IsPut(method))
					{
						HandleStore(context, state, path, body, out status, out reply);
						NoContent(ref status, ref reply);
						return true;
					}
					return false;
			}
			return false;
		}

		/// <summary>
		/// The stored items directly below a collection path.
		/// </summary>
		static IEnumerable<JsonObject> Children(ServerState state, string collection)
		{
			return ChildPaths(state.Store, collection).OrderBy(key => key, StringComparer.Ordinal).Select(key => state.Store[key]);
		}

		/// <summary>
		/// The text members of the stored contacts of every directory whose named properties (all
		/// when none are named) match the lookup string by the comparison asked for (Exact 1,
		/// StartsWith 2, else Contains), at most maxEntries of them.
		/// </summary>
		static JsonObject LookUpEntries(ServerState state, JsonObject query)
		{
			string text								= (string)query["lookupString"] ?? "";
			int comparison							= (int?)query["lookupComparisonType"] ?? 0;
			int max									= (int?)query["maxEntries"] ?? int.MaxValue;
			var named								= (query["lookupEntryProperties"] as JsonArray ?? new JsonArray()).Select(p => _LookupProperties.ElementAtOrDefault((int)p)).Where(p => p != null).ToList();
			List<string> properties					= named.Count > 0 ? named : _LookupProperties.Skip(1).ToList();

			var matches								= new List<JsonObject>();
			foreach(string key in state.Store.Keys.Where(key => key.StartsWith("directories/contacts/") && key.Split('/').Length == 4).OrderBy(key => key, StringComparer.Ordinal))
			{
				var entry							= new JsonObject();
				foreach(var member in state.Store[key].Where(member => member.Value is JsonValue value && value.TryGetValue(out string _)))
				{
					entry[member.Key]				= member.Value.DeepClone();
				}
				entry["entryID"]					= key.Split('/').Last();
				bool found							= properties.Any(property =>
				{
					string value					= (string)entry[property];
					return value != null && (comparison == 1 ? string.Equals(value, text, StringComparison.OrdinalIgnoreCase)
						: comparison == 2 ? value.StartsWith(text, StringComparison.OrdinalIgnoreCase)
						: value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
				});
				if(found)
				{
					entry["lookupEntryType"]		= 0;
					entry["voicemailCapable"]		= false;
					matches.Add(entry);
				}
			}
			return new JsonObject
			{
				["lookupEntriesList"]				= new JsonArray(matches.Take(max).Select(entry => (JsonNode)entry).ToArray()),
				["moreEntriesMatched"]				= matches.Count > max,
				["phoneNumber"]						= null
			};
		}

		/// <summary>
		/// Queues a voicemail messages message holding the change under member for every session
		/// subscribed to voicemail messages.
		/// </summary>
		static void VoicemailChanged(ServerState state, string member, JsonNode change)
		{
			foreach(Session session in state.Sessions.Values.Where(session => session.Subscriptions.ContainsKey("unified-messaging/voicemail-messages")))
			{
				var message							= new JsonObject
				{
					["__type"]						= "urn:pelmedex.com:unifiedMessaging:voicemailMessagesMessage",
					["isDelta"]						= true,
					["voicemailMessagesAdded"]		= new JsonArray(),
					["voicemailMessagesChanged"]	= new JsonArray(),
					["voicemailMessagesRemoved"]	= new JsonArray()
				};
				((JsonArray)message[member]).Add(change.DeepClone());
				session.Messages.Add(message);
			}
		}

		/// <summary>
		/// A success of a route whose resource reads no body is answered as 204 without one.
		/// </summary>
		static void NoContent(ref int status, ref JsonNode reply)
		{
			if(status == 200)
			{
				status								= 204;
				reply								= null;
			}
		}
	}
}
