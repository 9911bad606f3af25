/*
 * Runs the social-media, greeting-prompt, voicemail and directory resources end to end against the
 * server that StandInFixture provides. Each test logs in, builds resource objects over that one
 * utility, and blocks on every call with Result or Wait, so the calls reach the server in the
 * order written. Response bodies reach locals only through PerformIfResponseIsNNN callbacks, and
 * the assertions come after the calls. Several tests also read the session's queued messages
 * through MessagesResource to check what a subscription delivered. The aliases shorten nested
 * resource namespaces and keep same-named classes apart, such as the hub AccountResource and the
 * Facebook and Twitter ones.
 */
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Directories;
using PELMEDEX.ICWS.Directories.SpeedDial;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.ICWS.SocialMedia;
using PELMEDEX.ICWS.UnifiedMessaging;
using PELMEDEX.ICWS.UnifiedMessaging.MessagesWaitingIndicator;
using PELMEDEX.ICWS.VoicePrompts;
using PELMEDEX.WebServices.Core;
using Xunit;
using DirectorySubscriptions = PELMEDEX.ICWS.Messaging.Subscriptions.DirectoriesResource;
using Facebook = PELMEDEX.ICWS.SocialMedia.Facebook;
using Greeting = PELMEDEX.ICWS.VoicePrompts.Greeting;
using MwiSubscription = PELMEDEX.ICWS.Messaging.Subscriptions.UnifiedMessaging.MessagesWaitingIndicatorResource;
using Play = PELMEDEX.ICWS.UnifiedMessaging.VoicemailMessage.Play;
using Twitter = PELMEDEX.ICWS.SocialMedia.Twitter;
using TwitterAccount = PELMEDEX.ICWS.SocialMedia.Twitter.Account;
using VoicemailSubscription = PELMEDEX.ICWS.Messaging.Subscriptions.UnifiedMessaging.VoicemailMessagesResource;

namespace PELMEDEX.Tests
{
	/// <summary>
	/// Social media hub, accounts and channels, greeting prompts, voicemail, directory contacts and
	/// speed-dial links, against the stand-in.
	/// </summary>
	public class MediaDirectoriesTests : IClassFixture<StandInFixture>
	{
		/// <summary>
		/// xUnit makes one StandInFixture for this class and hands it to every test, so server
		/// state may carry over between tests here.
		/// </summary>
		readonly StandInFixture _Server;

		/// <summary>
		/// xUnit builds a new instance of the class for each test and passes the shared fixture in.
		/// </summary>
		public MediaDirectoriesTests(StandInFixture server)
		{
			_Server									= server;
		}

		[Fact]
		public void TwitterAccountAndChannelAreAddedListedReadAndDeleted()
		{
			// Every resource in this test shares this utility, and so shares one logged-in
			// session.
			WebServiceUtility utility				= _Server.LogIn();
			var channels							= new TwitterAccount.ChannelResource(utility);

			// Filled only when authorization answers 201. Later lines read account.AccountId, so
			// any other status fails the test there as a null dereference rather than as an
			// assertion.
			TwitterAccountResponseDataContract account = null;
			new Twitter.AccountResource(utility).AuthorizeTwitterAccount(new Twitter.AccountResource.AuthorizeTwitterAccountRequestParameters(), new TwitterAccountRequestDataContract()).Result.PerformIfResponseIs201(a => account = a);
			// The single keyword set here is what the assertion on read.Keywords expects back
			// after the channel is read.
			var request								= new TwitterChannelRequestDataContract { Name = "support", Keywords = new List<string> { "refund" }, Handles = new List<string> { "@shop" }, SocialConversationWorkgroup = "Social" };
			TwitterChannelResponseDataContract added = null;
			// The channel hangs under the account created above, so this call must follow the
			// authorization.
			channels.CreateTwitterChannel(new TwitterAccount.ChannelResource.CreateTwitterChannelRequestParameters { AccountId = account.AccountId }, request).Result.PerformIfResponseIs201(c => added = c);
			TwitterAccountsResponseDataContract accounts = null;
			// The whole account list is read, and the assertion uses Contains so that other
			// accounts in the list do not fail it.
			new Twitter.AccountsResource(utility).GetTwitterAccounts(new Twitter.AccountsResource.GetTwitterAccountsRequestParameters()).Result.PerformIfResponseIs200(l => accounts = l);
			TwitterChannelsResponseDataContract listed = null;
			// The channel list is scoped to this account, and Assert.Single later expects exactly
			// the one channel added.
			new TwitterAccount.ChannelsResource(utility).GetTwitterChannels(new TwitterAccount.ChannelsResource.GetTwitterChannelsRequestParameters { AccountId = account.AccountId }).Result.PerformIfResponseIs200(l => listed = l);
			TwitterChannelResponseDataContract read	= null;
			// Reads the channel back by the id the create returned; it must come before the delete
			// below.
			channels.GetTwitterChannel(new TwitterAccount.ChannelResource.GetTwitterChannelRequestParameters { AccountId = account.AccountId, ChannelId = added.ChannelId }).Result.PerformIfResponseIs200(c => read = c);
			TwitterAccountResponseDataContract updated = null;
			// The update sends an empty body, and the test checks only that the same account id
			// comes back.
			new Twitter.AccountResource(utility).UpdateTwitterAccount(new Twitter.AccountResource.UpdateTwitterAccountRequestParameters { AccountId = account.AccountId }, new TwitterAccountRequestDataContract()).Result.PerformIfResponseIs200(a => updated = a);
			// A 204 has no body, so a flag records that the delete answered as expected.
			bool deleted							= false;
			channels.DeleteTwitterChannel(new TwitterAccount.ChannelResource.DeleteTwitterChannelRequestParameters { AccountId = account.AccountId, ChannelId = added.ChannelId }).Result.PerformIfResponseIs204(() => deleted = true);

			Assert.Contains(accounts.Accounts, a => a.AccountId == account.AccountId);
			// Assert.Single proves the account holds exactly one channel, and that it is the one
			// just added.
			Assert.Equal(added.ChannelId, Assert.Single(listed.Channels).ChannelId);
			Assert.Equal(account.AccountId, read.AccountId);
			Assert.Equal(new[] { "refund" }, read.Keywords);
			Assert.Equal(account.AccountId, updated.AccountId);
			Assert.True(deleted);
		}

		[Fact]
		public void HubAccountIsProvisionedAndReadBackAndAFacebookAccountUpdated()
		{
			WebServiceUtility utility				= _Server.LogIn();
			var hub									= new AccountResource(utility);
			var facebook							= new Facebook.AccountResource(utility);

			// The provision response is not inspected; Wait only blocks until it completes, and
			// the read below checks the result.
			hub.ProvisionSelrebexHubAccount(new AccountResource.ProvisionSelrebexHubAccountRequestParameters(), new SelrebexHubConfigurationRequestDataContract { Email = "social@shop.example", Password = "hub-secret" }).Wait();
			SelrebexHubConfigurationResponseDataContract provisioned = null;
			// The read takes no id, so it returns the hub account configuration just provisioned.
			hub.GetSelrebexHubAccount(new AccountResource.GetSelrebexHubAccountRequestParameters()).Result.PerformIfResponseIs200(a => provisioned = a);
			FacebookAccountResponseDataContract account = null;
			// The Facebook account is created with an empty request, and its returned id drives
			// the update below.
			facebook.AuthorizeFacebookAccount(new Facebook.AccountResource.AuthorizeFacebookAccountRequestParameters(), new FacebookAccountRequestDataContract()).Result.PerformIfResponseIs201(a => account = a);
			FacebookAccountResponseDataContract updated = null;
			facebook.UpdateFacebookAccount(new Facebook.AccountResource.UpdateFacebookAccountRequestParameters { AccountId = account.AccountId }, new FacebookAccountRequestDataContract()).Result.PerformIfResponseIs200(a => updated = a);

			// Only the email is compared; the password sent in the provision is not read back.
			Assert.Equal("social@shop.example", provisioned.Email);
			Assert.Equal(account.AccountId, updated.AccountId);
		}

		[Fact]
		public void GreetingIsRecordedPreviewedCommittedAndClearedAndItsActivationRead()
		{
			WebServiceUtility utility				= _Server.LogIn();
			// Each step appends its name only when its response has the expected status, so one
			// assertion checks both every status and the order of the steps.
			var done								= new List<string>();

			new Greeting.RecordResource(utility).RecordGreeting(new Greeting.RecordResource.RecordGreetingRequestParameters()).Result.PerformIfResponseIs204(() => done.Add("record"));
			new Greeting.PreviewResource(utility).PreviewGreeting(new Greeting.PreviewResource.PreviewGreetingRequestParameters()).Result.PerformIfResponseIs204(() => done.Add("preview"));
			new Greeting.CommitResource(utility).CommitGreeting(new Greeting.CommitResource.CommitGreetingRequestParameters()).Result.PerformIfResponseIs204(() => done.Add("commit"));
			// Clearing comes after the commit, so the activation set below is tested on a greeting
			// that has just been cleared.
			new Greeting.ClearResource(utility).ClearGreeting(new Greeting.ClearResource.ClearGreetingRequestParameters()).Result.PerformIfResponseIs204(() => done.Add("clear"));
			var activation							= new Greeting.ActivationResource(utility);
			// Activation is set and then read back separately, so the state asserted is the one
			// the server stored.
			activation.SetGreetingActivation(new Greeting.ActivationResource.SetGreetingActivationRequestParameters(), new VoicePromptActivationDataContract { State = VoicePromptActivationStateDataContract.Enabled }).Result.PerformIfResponseIs204(() => done.Add("activate"));
			VoicePromptActivationDataContract read	= null;
			activation.GetGreetingActivation(new Greeting.ActivationResource.GetGreetingActivationRequestParameters()).Result.PerformIfResponseIs200(a => read = a);

			// Five names mean all five calls answered 204, in this order.
			Assert.Equal(new[] { "record", "preview", "commit", "clear", "activate" }, done);
			Assert.Equal(VoicePromptActivationStateDataContract.Enabled, read.State);
		}

		[Fact]
		public void GreetingCommittedWithNothingRecordedIsRefusedWithTheServersMessage()
		{
			WebServiceUtility utility				= _Server.LogIn();
			// Clearing first means the commit finds nothing recorded, whatever earlier tests on
			// the shared fixture left behind.
			new Greeting.ClearResource(utility).ClearGreeting(new Greeting.ClearResource.ClearGreetingRequestParameters()).Wait();

			ErrorDataContract error					= null;
			// Only a 400 fills error; any other status leaves it null and the assertion below
			// fails on the dereference.
			new Greeting.CommitResource(utility).CommitGreeting(new Greeting.CommitResource.CommitGreetingRequestParameters()).Result.PerformIfResponseIs400(e => error = e);

			// Contains, not Equal, so any wording around the server's phrase still passes.
			Assert.Contains("Nothing has been recorded", error.Message);
		}

		[Fact]
		public void VoicemailIsPlayedAndItsMessagesAndCountReadWhileSubscribed()
		{
			// Logs in as a named user, whose voicemail message vm-9 is the one used below.
			WebServiceUtility utility				= _Server.LogIn("agent9");
			var voicemails							= new VoicemailSubscription(utility);
			var indicator							= new MwiSubscription(utility);
			var done								= new List<string>();

			// The subscription answer is 200 with no body captured, so this only records that it
			// started.
			voicemails.UpdateVoicemailMessageSubscription(new VoicemailSubscription.UpdateVoicemailMessageSubscriptionRequestParameters()).Result.PerformIfResponseIs200(() => done.Add("start"));
			// The waiting-indicator subscription is opened so the count refresh below queues an
			// indicator message.
			indicator.UpdateMWISubscription(new MwiSubscription.UpdateMWISubscriptionRequestParameters()).Wait();
			// Marking vm-9 Unread while subscribed queues the first voicemail change.
			new UnifiedMessagingResource(utility).UpdateMessage(new UnifiedMessagingResource.UpdateMessageRequestParameters { UnifiedMessageId = "vm-9" }, new UnifiedMessageUpdateRequestDataContract { State = MessageStateDataContract.Unread }).Result.PerformIfResponseIs204(() => done.Add("update"));
			// Starting playback with state Read at the current station queues the second voicemail
			// change, with state Read.
			var play								= new UnifiedMessagePlayOperationRequestDataContract { State = MessageStateDataContract.Read, PlayTarget = new CurrentStationDataContract() };
			new Play.StartResource(utility).StartPlayOperationMessage(new Play.StartResource.StartPlayOperationMessageRequestParameters { UnifiedMessageId = "vm-9" }, play).Result.PerformIfResponseIs204(() => done.Add("play"));
			new Play.StopResource(utility).StopPlayOperationMessage(new Play.StopResource.StopPlayOperationMessageRequestParameters { UnifiedMessageId = "vm-9" }).Result.PerformIfResponseIs204(() => done.Add("stop"));
			// The refresh answers 200 with no body, and it queues the indicator message checked at
			// the end.
			new CountRefreshResource(utility).MwiCountRefresh(new CountRefreshResource.MwiCountRefreshRequestParameters()).Result.PerformIfResponseIs200(() => done.Add("refresh"));
			List<MessageDataContract> messages		= null;
			// Messages are read before the unsubscribe below, while both subscriptions are still
			// live.
			new MessagesResource(utility).GetMessages(new MessagesResource.GetMessagesRequestParameters()).Result.PerformIfResponseIs200(m => messages = m);
			voicemails.DeleteVoicemailMessageSubscription(new VoicemailSubscription.DeleteVoicemailMessageSubscriptionRequestParameters()).Result.PerformIfResponseIs204(() => done.Add("end"));

			Assert.Equal(new[] { "start", "update", "play", "stop", "refresh", "end" }, done);
			// Each voicemail message must carry exactly one change; Assert.Single inside Select
			// throws when ToList runs if one carries more or fewer.
			var changes								= messages.OfType<VoicemailMessagesMessageDataContract>().Select(m => Assert.Single(m.VoicemailMessagesChanged)).ToList();
			Assert.Equal(new[] { "vm-9", "vm-9" }, changes.Select(c => c.UnifiedMessageId));
			// Two changes, Unread from the update and then Read from the play start; the stop adds
			// no third.
			Assert.Equal(new[] { MessageStateDataContract.Unread, MessageStateDataContract.Read }, changes.Select(c => c.State));
			// The test expects exactly one indicator message, with zero waiting, once vm-9 ends as
			// Read.
			Assert.Equal(0, Assert.Single(messages.OfType<MwiMessageDataContract>()).MessagesWaiting);
		}

		[Fact]
		public void ContactIsAddedLookedUpAndReadBackThroughItsSpeedDialLink()
		{
			WebServiceUtility utility				= _Server.LogIn();

			// The contact goes into the personal directory, which the lookup and the speed-dial
			// link below both read.
			var contact								= new EditableContactEntryDataContract { FirstName = "Ada", LastName = "Quill", DisplayName = "Ada Quill" };
			ContactEntryIdDataContract added		= null;
			new ContactsResource(utility).CreateContact(new ContactsResource.CreateContactRequestParameters { DirectoryID = "personal" }, contact).Result.PerformIfResponseIs201(c => added = c);
			// The query matches last names that start with the lowercase "qu", so the test expects
			// "Quill" to match without regard to case.
			var query								= new LookupEntriesQueryDataContract
			{
				LookupEntryTypes					= new List<LookupEntryTypeDataContract>(),
				LookupEntryProperties				= new List<LookupEntryPropertyDataContract> { LookupEntryPropertyDataContract.LastName },
				LookupComparisonType				= LookupComparisonTypeDataContract.StartsWith,
				LookupString						= "qu",
				MaxEntries							= 5
			};
			LookupEntriesDataContract found			= null;
			new LookupEntriesResource(utility).QueryLookupEntries(new LookupEntriesResource.QueryLookupEntriesRequestParameters(), query).Result.PerformIfResponseIs200(l => found = l);
			DirectoryCreatedDataContract speedDial	= null;
			// The new speed-dial directory's id is used for both the subscription and the link, so
			// this call comes first.
			new SpeedDialResource(utility).CreateSpeedDialDirectory(new SpeedDialResource.CreateSpeedDialDirectoryRequestParameters(), new DirectoryParametersDataContract { Name = "favourites" }).Result.PerformIfResponseIs201(d => speedDial = d);
			// Subscribing before the link is created lets the link's addition arrive as a
			// directory message.
			new DirectorySubscriptions(utility).CreateDirectorySubscription(new DirectorySubscriptions.CreateDirectorySubscriptionRequestParameters { SubscriptionId = "dial" }, new DirectorySubscriptionParametersDataContract { DirectoryID = speedDial.DirectoryId }).Wait();
			// The link points at the personal contact by its source directory and the entry id the
			// create returned.
			var link								= new CreateSpeedDialContactLinkDataContract { SourceDirectoryID = "personal", SourceContactEntryID = added.EntryId, ContactPrimaryNumberDesignation = DefaultPhoneNumberTypeDataContract.MobilePhone };
			SpeedDialContactLinkCreatedDataContract linked = null;
			new LinksResource(utility).CreateSpeedDialLink(new LinksResource.CreateSpeedDialLinkRequestParameters { SpeedDialDirectoryId = speedDial.DirectoryId }, link).Result.PerformIfResponseIs201(l => linked = l);
			List<MessageDataContract> messages		= null;
			new MessagesResource(utility).GetMessages(new MessagesResource.GetMessagesRequestParameters()).Result.PerformIfResponseIs200(m => messages = m);

			LookupEntryDataContract entry			= Assert.Single(found.LookupEntriesList);
			Assert.Equal(added.EntryId, entry.EntryID);
			Assert.Equal("Ada", entry.FirstName);
			Assert.False(found.MoreEntriesMatched);
			// Nested Single calls demand exactly one directory message, which in turn holds
			// exactly one added contact.
			ContactEntryDataContract speedDialed	= Assert.Single(Assert.Single(messages.OfType<DirectoryMessageDataContract>()).ContactsAdded);
			// The entry id in the message is the link's id, not the contact's own entry id.
			Assert.Equal(linked.SpeedDialContactLinkId, speedDialed.EntryID);
			Assert.Equal("Ada Quill", speedDialed.DisplayName);
		}

		[Fact]
		public void ChannelReadByAnIdNeverAddedIsA404WithTheServersError()
		{
			// A fresh login is enough, since no account or channel is created first.
			var channels							= new TwitterAccount.ChannelResource(_Server.LogIn());

			ErrorDataContract error					= null;
			// The ids were never created, so only a 404 is expected to fill error.
			channels.GetTwitterChannel(new TwitterAccount.ChannelResource.GetTwitterChannelRequestParameters { AccountId = "nobody", ChannelId = "none" }).Result.PerformIfResponseIs404(e => error = e);

			Assert.Equal("error.request.notFound", error.ErrorId);
			// The message is expected to quote the request path built from the two ids.
			Assert.Contains("social-media/twitter/account/nobody/channel/none", error.Message);
		}
	}
}
