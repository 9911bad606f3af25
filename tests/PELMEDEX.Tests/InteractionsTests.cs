/*
 * Drives the interaction, web chat and web callback resources through the class's shared
 * StandInFixture. Agent tests log in, create interactions through the Create helper and read back
 * attribute maps through the Attributes helper. Keys in those maps, such as hold.on or
 * emailContent.bodies.0.body, show what each action recorded. Visitor tests use a utility from
 * CreateUtility with no session, carrying the participant id from the start response into every
 * later call. Most tests make all their calls first and assert afterwards, and several collect
 * success callbacks into a list so that one assertion checks both which calls succeeded and their
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Interactions;
using PELMEDEX.ICWS.Interactions.Assistance;
using PELMEDEX.ICWS.Interactions.Callback;
using PELMEDEX.ICWS.Interactions.Email;
using PELMEDEX.ICWS.Queues;
using PELMEDEX.ICWS.WebCallback;
using PELMEDEX.ICWS.WebChat;
using PELMEDEX.WebServices.Core;
using Xunit;
using ConferenceInvitePartyResource = PELMEDEX.ICWS.Interactions.Conferences.InvitePartyResource;

namespace PELMEDEX.Tests
{
	/// <summary>
	/// Interactions (a call acted on, an email with an address and a body, attributes set and
	/// selected, a conference), a visitor's web chat and web callback without a login, and an action
	/// on an interaction that doesn't exist.
	/// </summary>
	public class InteractionsTests : IClassFixture<StandInFixture>
	{
		readonly StandInFixture _Server;

		public InteractionsTests(StandInFixture server)
		{
			_Server									= server;
		}

		/// <summary>
		/// Creates an interaction of whatever kind the parameters describe and returns its id. It
		/// returns null if the response isn't a 201, and the caller's next use of that id then
		/// fails.
		/// </summary>
		static string Create(WebServiceUtility utility, CreateInteractionParametersDataContract parameters)
		{
			string id								= null;
			new InteractionsResource(utility).CreateInteraction(new InteractionsResource.CreateInteractionRequestParameters(), parameters).Result.PerformIfResponseIs201(c => id = c.InteractionId);
			return id;
		}

		/// <summary>
		/// Returns an interaction's attribute map, or null for any response other than 200. When
		/// select is given it is passed on as a comma-separated list of attribute names to return,
		/// and when it is null all attributes are asked for.
		/// </summary>
		static Dictionary<string, string> Attributes(WebServiceUtility utility, string id, string select = null)
		{
			Dictionary<string, string> attributes	= null;
			new InteractionsResource(utility).GetInteractionAttributes(new InteractionsResource.GetInteractionAttributesRequestParameters { InteractionId = id, Select = select }).Result.PerformIfResponseIs200(a => attributes = a.Attributes);
			return attributes;
		}

		[Fact]
		public void CallIsCreatedHeldMutedDisconnectedAndItsAttributesRead()
		{
			WebServiceUtility utility				= _Server.LogIn();
			// Creating a call answers 201, with the new id in the body and the resource path in
			// Location.
			var created								= new InteractionsResource(utility).CreateInteraction(new InteractionsResource.CreateInteractionRequestParameters(), new CreateCallParametersDataContract { Target = "5551234" }).Result;
			string id								= null;
			created.PerformIfResponseIs201(c => id = c.InteractionId);

			// Hold is sent with On true and mute with On false, so the attributes show both
			// values, recorded as the strings "true" and "false".
			var hold								= new HoldResource(utility).Hold(new HoldResource.HoldRequestParameters { InteractionId = id }, new HoldParametersDataContract { On = true }).Result;
			var mute								= new MuteResource(utility).Mute(new MuteResource.MuteRequestParameters { InteractionId = id }, new MuteParametersDataContract { On = false }).Result;
			var disconnect							= new DisconnectResource(utility).Disconnect(new DisconnectResource.DisconnectRequestParameters { InteractionId = id }).Result;
			var read								= new InteractionsResource(utility).GetInteractionAttributes(new InteractionsResource.GetInteractionAttributesRequestParameters { InteractionId = id }).Result;

			Assert.NotNull(id);
			// Location must end with the same id that the body gave.
			Assert.EndsWith("/interactions/" + id, created.Location);
			var done								= new List<string>();
			hold.PerformIfResponseIs200(() => done.Add("hold"));
			mute.PerformIfResponseIs200(() => done.Add("mute"));
			disconnect.PerformIfResponseIs200(() => done.Add("disconnect"));
			// Each callback adds its name only on a 200, so an equal list proves that all three
			// actions succeeded, in the order they were sent.
			Assert.Equal(new[] { "hold", "mute", "disconnect" }, done);
			Dictionary<string, string> attributes	= null;
			read.PerformIfResponseIs200(a => attributes = a.Attributes);
			Assert.Equal("5551234", attributes["target"]);
			Assert.Equal("true", attributes["hold.on"]);
			Assert.Equal("false", attributes["mute.on"]);
			// Disconnect sends no body, so only the presence of its key is checked.
			Assert.True(attributes.ContainsKey("disconnect"));
		}

		[Fact]
		public void AttributeIsSetAndOnlyTheSelectedAttributesAreRead()
		{
			WebServiceUtility utility				= _Server.LogIn();
			string id								= Create(utility, new CreateCallParametersDataContract { Target = "5551234" });
			// Park is given a transfer target, and Wait blocks until it finishes. Its response
			// isn't checked; only the park.target attribute it leaves is read below.
			new ParkResource(utility).Park(new ParkResource.ParkRequestParameters { InteractionId = id }, new TransferParametersDataContract { Target = "1001" }).Wait();
			var updated								= new InteractionsResource(utility).UpdateInteractionAttributes(new InteractionsResource.UpdateInteractionAttributesRequestParameters { InteractionId = id }, new InteractionAttributesUpdateDataContract { Attributes = new Dictionary<string, string> { ["Custom_Outcome"] = "upsell" } }).Result;

			bool wasUpdated							= false;
			updated.PerformIfResponseIs200(() => wasUpdated = true);
			Assert.True(wasUpdated);
			Assert.Equal("upsell", Attributes(utility, id)["Custom_Outcome"]);
			// With a select list only the named attributes come back, so Custom_Outcome, set just
			// above, must not appear in this map.
			Assert.Equal(new Dictionary<string, string> { ["target"] = "5551234", ["park.target"] = "1001" }, Attributes(utility, id, "target,park.target"));
		}

		[Fact]
		public void ConferenceOfACallAndACallbackTakesAnInvitedParty()
		{
			WebServiceUtility utility				= _Server.LogIn();
			string call								= Create(utility, new CreateCallParametersDataContract { Target = "5551234" });
			// A callback interaction needs a target queue, given by queue type and name.
			string callback							= Create(utility, new CreateCallbackParametersDataContract { Target = "5555678", TargetQueue = new QueueIdDataContract { QueueType = QueueTypeDataContract.Workgroup, QueueName = "Support" }, Name = "Visitor", Subject = "Billing" });

			ConferenceCreationResultDataContract conference = null;
			// The conference is created from the two interaction ids, and its id is later read
			// through the same attributes call used for interactions.
			new ConferencesResource(utility).CreateConference(new ConferencesResource.CreateConferenceRequestParameters(), new CreateConferenceParametersDataContract { Interactions = new List<string> { call, callback } }).Result.PerformIfResponseIs201(c => conference = c);
			bool invited							= false;
			// Inviting a party is answered with 202 and no body, so the invitee's id can only be
			// found in the conference's attributes.
			new ConferenceInvitePartyResource(utility).ConferenceInviteParty(new ConferenceInvitePartyResource.ConferenceInvitePartyRequestParameters { ConferenceId = conference.ConferenceId }, new InvitePartyParametersDataContract { Target = "5559999", CallMadeStage = CallMadeStorageTypesDataContract.Allocated }).Result.PerformIfResponseIs202(() => invited = true);

			Dictionary<string, string> parties		= Attributes(utility, conference.ConferenceId);
			Assert.True(invited);
			// Conference members are listed under interactions.N in the order they were given,
			// which puts the invited party at index 2.
			Assert.Equal(call, parties["interactions.0"]);
			Assert.Equal(callback, parties["interactions.1"]);
			// The invited party's id is taken from the conference, and that interaction's own
			// attributes must give the number that was dialled.
			Assert.Equal("5559999", Attributes(utility, parties["interactions.2"])["target"]);
		}

		[Fact]
		public void CallIsWrappedUpConsultedAndAssistedUntilCancelledOrCompleted()
		{
			WebServiceUtility utility				= _Server.LogIn();
			string id								= Create(utility, new CreateCallParametersDataContract { Target = "5551234" });
			var consults							= new ConsultResource(utility);
			var assistance							= new AgentAssistanceResource(utility);
			var done								= new List<string>();

			// The wrap-up assignment names the call itself as its source interaction, and a 201
			// adds "wrap-up" to the list.
			new WrapUpAssignmentsResource(utility).AddWrapupAssignment(new WrapUpAssignmentsResource.AddWrapupAssignmentRequestParameters { InteractionId = id }, new WrapupAssignmentDataContract { Code = "Sale", SegmentId = 1, Time = DateTime.UtcNow, User = "agent1", SourceInteractionId = id }).Result.PerformIfResponseIs201(() => done.Add("wrap-up"));
			ConsultTransferResultDataContract consult = null;
			consults.Consult(new ConsultResource.ConsultRequestParameters { InteractionId = id }, new CreateConsultParametersDataContract { Target = "1002" }).Result.PerformIfResponseIs201(c => consult = c);
			// The same cancel parameters are sent twice: the first cancel must answer 204 and the
			// second 404, so a cancelled consult can't be cancelled again.
			var cancel								= new ConsultResource.ConsultCancelRequestParameters { InteractionId = id, ConsultId = consult.ConsultId };
			consults.ConsultCancel(cancel).Result.PerformIfResponseIs204(() => done.Add("cancel"));
			consults.ConsultCancel(cancel).Result.PerformIfResponseIs404(e => done.Add("cancelled already"));
			string assistanceId						= null;
			assistance.RequestAssistance(new AgentAssistanceResource.RequestAssistanceRequestParameters { InteractionId = id }, new AssistanceRequestParametersDataContract { Text = "Help" }).Result.PerformIfResponseIs201(a => assistanceId = a.AssistanceId);
			// The message parameters are kept so the same request can be sent again after the
			// assistance is completed.
			var request								= new AgentAssistanceResource.SendAgentAssistanceRequestMessageRequestParameters { AssistanceId = assistanceId };
			assistance.SendAgentAssistanceRequestMessage(request, new AssistanceRequestParametersDataContract { Text = "Still there?" }).Result.PerformIfResponseIs204(() => done.Add("message"));
			var complete							= new AgentAssistanceResource.CompleteAssistanceRequestRequestParameters { AssistanceId = assistanceId };
			assistance.CompleteAssistanceRequest(complete).Result.PerformIfResponseIs204(() => done.Add("complete"));
			// PerformOnFailureResponse passes the status code, which is appended as a number, so a
			// second completion must add "completed already 404".
			assistance.CompleteAssistanceRequest(complete).Result.PerformOnFailureResponse(code => done.Add("completed already " + (int)code));
			// A message sent after completion must also fail with 404.
			assistance.SendAgentAssistanceRequestMessage(request, new AssistanceRequestParametersDataContract { Text = "Late" }).Result.PerformOnFailureResponse(code => done.Add("message too late " + (int)code));

			Assert.Equal(new[] { "wrap-up", "cancel", "cancelled already", "message", "complete", "completed already 404", "message too late 404" }, done);
			// The consult creates a separate interaction, whose own target is the consulted number
			// 1002.
			Assert.NotEqual(id, consult.ConsultInteractionId);
			Assert.Equal("1002", Attributes(utility, consult.ConsultInteractionId)["target"]);
		}

		[Fact]
		public void EmailIsCreatedWithAnAddressAndABody()
		{
			WebServiceUtility utility				= _Server.LogIn();
			var email								= new CreateEmailParametersDataContract
			{
				EmailContent						= new EmailContentDataContract
				{
					Sender							= new EmailAddressDataContract { Address = "agent1@example.org", DisplayName = "Agent" },
					ToRecipients					= new List<EmailAddressDataContract> { new EmailAddressDataContract { Address = "visitor@example.org", DisplayName = "Visitor" } },
					Bodies							= new List<EmailBodyDataContract> { new EmailBodyDataContract { Body = "Hello", BodyType = BodyTypeDataContract.Html } }
				}
			};

			var created								= new InteractionsResource(utility).CreateInteraction(new InteractionsResource.CreateInteractionRequestParameters(), email).Result;
			string id								= null;
			created.PerformIfResponseIs201(c => id = c.InteractionId);
			var read								= new InteractionsResource(utility).GetInteractionAttributes(new InteractionsResource.GetInteractionAttributesRequestParameters { InteractionId = id }).Result;

			Dictionary<string, string> attributes	= null;
			read.PerformIfResponseIs200(a => attributes = a.Attributes);
			// List members are flattened with their index, so the first recipient's address sits
			// under toRecipients.0.
			Assert.Equal("visitor@example.org", attributes["emailContent.toRecipients.0.address"]);
			Assert.Equal("Hello", attributes["emailContent.bodies.0.body"]);
			// BodyTypeDataContract.Html is expected to be recorded as its numeric value, 1.
			Assert.Equal("1", attributes["emailContent.bodies.0.bodyType"]);
		}

		[Fact]
		public void ActionOnAnInteractionThatDoesNotExistIsA404WithTheErrorParsed()
		{
			// Any logged-in utility will do here, because the id 999999 was never created.
			var hold								= new HoldResource(_Server.LogIn()).Hold(new HoldResource.HoldRequestParameters { InteractionId = "999999" }, new HoldParametersDataContract { On = true }).Result;

			ErrorDataContract error					= null;
			hold.PerformIfResponseIs404(e => error = e);
			// The 404 body must be parsed into an ErrorDataContract whose message names the
			// missing id.
			Assert.Equal("error.request.notFound", error.ErrorId);
			Assert.Contains("999999", error.Message);
		}

		[Fact]
		public void VisitorStartsAChatSendsReadsAndExits()
		{
			// The visitor never logs in; every chat call below is addressed by participant id
			// instead of a session.
			WebServiceUtility visitor				= _Server.CreateUtility();
			var start								= new StartResource(visitor).ChatStart(new StartResource.ChatStartRequestParameters(), new StartChatRequestDataContract { ParticipantName = "Visitor" }).Result;
			string participant						= null;
			start.PerformIfResponseIs200(s => participant = s.ParticipantId);

			var sent								= new SendMessageResource(visitor).ChatSendMessage(new SendMessageResource.ChatSendMessageRequestParameters { ParticipantId = participant }, new ChatSendMessageRequestDataContract { Message = "Is anyone there?" }).Result;
			var messages							= new MessagesResource(visitor).ChatGetMessages(new MessagesResource.ChatGetMessagesRequestParameters { ParticipantId = participant }).Result;
			var exit								= new PELMEDEX.ICWS.WebChat.ExitResource(visitor).ChatExit(new PELMEDEX.ICWS.WebChat.ExitResource.ChatExitRequestParameters { ParticipantId = participant }).Result;
			var afterExit							= new MessagesResource(visitor).ChatGetMessages(new MessagesResource.ChatGetMessagesRequestParameters { ParticipantId = participant }).Result;

			Assert.NotNull(participant);
			bool wasSent							= false, exited = false;
			sent.PerformIfResponseIs204(() => wasSent = true);
			Assert.True(wasSent);
			ChatGetMessagesResponseDataContract read = null;
			messages.PerformIfResponseIs200(m => read = m);
			// Exactly one message must come back, and it must be a text message carrying the
			// visitor's own words and participant id.
			var text								= Assert.IsType<ChatTextMessageDataContract>(Assert.Single(read.Messages));
			Assert.Equal("Is anyone there?", text.Value);
			Assert.Equal(participant, text.ParticipantId);
			exit.PerformIfResponseIs204(() => exited = true);
			Assert.True(exited);
			ErrorDataContract gone					= null;
			// After exit, reading messages must answer 410 with an error body.
			afterExit.PerformIfResponseIs410(e => gone = e);
			Assert.NotNull(gone.ErrorId);
		}

		[Fact]
		public void VisitorReadsTheWholeChatHistoryInOrder()
		{
			WebServiceUtility visitor				= _Server.CreateUtility();
			string participant						= null;
			new StartResource(visitor).ChatStart(new StartResource.ChatStartRequestParameters(), new StartChatRequestDataContract { ParticipantName = "Visitor" }).Result.PerformIfResponseIs200(s => participant = s.ParticipantId);
			var send								= new SendMessageResource(visitor);
			send.ChatSendMessage(new SendMessageResource.ChatSendMessageRequestParameters { ParticipantId = participant }, new ChatSendMessageRequestDataContract { Message = "Hello" }).Wait();
			// Messages are read between the two sends, so the history must also return messages
			// that ChatGetMessages has already delivered.
			new MessagesResource(visitor).ChatGetMessages(new MessagesResource.ChatGetMessagesRequestParameters { ParticipantId = participant }).Wait();
			send.ChatSendMessage(new SendMessageResource.ChatSendMessageRequestParameters { ParticipantId = participant }, new ChatSendMessageRequestDataContract { Message = "Anyone?" }).Wait();

			ChatGetAllMessagesResponseDataContract history = null;
			new MessageHistoryResource(visitor).ChatGetAllMessages(new MessageHistoryResource.ChatGetAllMessagesRequestParameters { ParticipantId = participant }).Result.PerformIfResponseIs200(h => history = h);
			// Every history entry is cast to a text message, and Cast throws if any other type
			// comes back.
			Assert.Equal(new[] { "Hello", "Anyone?" }, history.Messages.Cast<ChatTextMessageDataContract>().Select(m => m.Value));
		}

		[Fact]
		public void VisitorCreatesACallbackReadsItsStatusAndExits()
		{
			WebServiceUtility visitor				= _Server.CreateUtility();
			// Creating a web callback is expected to answer 200, not 201.
			var created								= new CreateResource(visitor).CallbackCreate(new CreateResource.CallbackCreateRequestParameters(), new CallbackCreateRequestDataContract { TargetQueue = "Support", TargetQueueType = "Workgroup", Telephone = "5551234", Name = "Visitor" }).Result;
			CallbackCreateResponseDataContract callback = null;
			created.PerformIfResponseIs200(c => callback = c);
			// ParticipantID isn't a string on the response contract, so it is converted with
			// ToString for the status and exit parameters.
			var participant							= new StatusResource.CallbackGetStatusRequestParameters { ParticipantId = callback.ParticipantID.ToString() };

			var status								= new StatusResource(visitor).CallbackGetStatus(participant).Result;
			var exit								= new PELMEDEX.ICWS.WebCallback.ExitResource(visitor).CallbackExit(new PELMEDEX.ICWS.WebCallback.ExitResource.CallbackExitRequestParameters { ParticipantId = participant.ParticipantId }).Result;
			var afterExit							= new StatusResource(visitor).CallbackGetStatus(participant).Result;

			Assert.NotNull(callback.CallbackID);
			CallbackStatusResponseDataContract read	= null;
			// A status read is answered with 202, and the test expects the callback to be first in
			// its queue.
			status.PerformIfResponseIs202(s => read = s);
			Assert.True(read.StateHasValue);
			Assert.Equal(1, read.AcdStatus.QueuePosition);
			bool exited								= false;
			exit.PerformIfResponseIs204(() => exited = true);
			Assert.True(exited);
			// Once the visitor has exited, a status read must answer 410 Gone; only the status
			// code is checked.
			Assert.Equal(HttpStatusCode.Gone, afterExit.StatusCode);
		}
	}
}
