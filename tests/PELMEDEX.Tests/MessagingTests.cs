/*
 * Checks subscriptions and the session's message queue: after subscribing, the test makes changes
 * through ordinary resources, then reads the queue and checks the typed messages and their order.
 * The Messages helper wraps GetMessages, and the tests treat each read as returning only what was
 * queued since the previous read; the statistic-catalog test depends on this when it expects an
 * empty queue after one message was already read. Unsubscribing and then repeating a change checks
 * that nothing more is queued. The aliases keep subscription resources apart from the same-named
 * resources that make the changes.
 */
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.ICWS.Configuration.People;
using PELMEDEX.ICWS.Directories;
using PELMEDEX.ICWS.Interactions;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.ICWS.Messaging.Subscriptions.Statistics;
using PELMEDEX.ICWS.Queues;
using PELMEDEX.ICWS.Statistics;
using PELMEDEX.WebServices.Core;
using Xunit;
using ActivationSubscriptions = PELMEDEX.ICWS.Messaging.Subscriptions.Activations.UsersResource;
using DirectorySubscriptions = PELMEDEX.ICWS.Messaging.Subscriptions.DirectoriesResource;
using QueueSubscriptions = PELMEDEX.ICWS.Messaging.Subscriptions.QueuesResource;
using SkillSubscriptions = PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People.SkillsResource;
using StatusSubscriptions = PELMEDEX.ICWS.Messaging.Subscriptions.Status.UserStatusesResource;
using UserSubscriptions = PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People.UsersResource;

namespace PELMEDEX.Tests
{
	/// <summary>
	/// Subscriptions and the session's messages: a change on a subscribed path comes back as its
	/// typed message, none comes once unsubscribed, and nothing subscribed reads as an empty list.
	/// </summary>
	public class MessagingTests : IClassFixture<StandInFixture>
	{
		/// <summary>
		/// xUnit shares this one fixture across every test in the class.
		/// </summary>
		readonly StandInFixture _Server;

		public MessagingTests(StandInFixture server)
		{
			_Server									= server;
		}

		/// <summary>
		/// Returns null when GetMessages answers anything but 200, so a caller's first use of the
		/// list fails on the null.
		/// </summary>
		static List<MessageDataContract> Messages(IWebServiceUtility utility)
		{
			List<MessageDataContract> messages		= null;
			new MessagesResource(utility).GetMessages(new MessagesResource.GetMessagesRequestParameters()).Result.PerformIfResponseIs200(m => messages = m);
			return messages;
		}

		[Fact]
		public void SkillsSubscriptionBringsTheAddedChangedAndRemovedSkillItNamesOnly()
		{
			var utility								= _Server.LogIn();
			// Result is kept and checked later. The subscription names only the spanish skill and
			// only its notes property, so changes to other skills should not queue messages.
			var subscribed							= new SkillSubscriptions(utility).CreateSubscription(new SkillSubscriptions.CreateSubscriptionRequestParameters { SubscriptionId = "languages" },
				new ConfigObjectSubscriptionDataContract { ConfigurationIds = new List<string> { "spanish" }, Properties = new List<string> { "notes" }, RightsFilter = "view" }).Result;
			var skills								= new SkillsResource(utility);
			// french is created too; because the subscription leaves it out, its creation must not
			// add a fourth message.
			foreach(string id in new[] { "spanish", "french" })
				skills.CreateSkill(new SkillsResource.CreateSkillRequestParameters(), new SkillDataContract { ConfigurationId = new ConfigurationIdDataContract { Id = id } }).Wait();
			// The update sets only Notes, which is the one property the subscription asked for.
			skills.UpdateSkill(new SkillsResource.UpdateSkillRequestParameters { Id = "spanish" }, new SkillDataContract { Notes = "level 2" }).Wait();
			skills.DeleteSkill(new SkillsResource.DeleteSkillRequestParameters { Id = "spanish" }).Wait();

			bool wasSubscribed						= false;
			subscribed.PerformIfResponseIs200(() => wasSubscribed = true);
			Assert.True(wasSubscribed);
			// Assert.IsType inside Select fails if any queued message is not a skills message.
			var messages							= Messages(utility).Select(Assert.IsType<SkillsMessageDataContract>).ToList();
			// Three messages are expected: the spanish add, the notes change and the removal.
			Assert.Equal(3, messages.Count);
			Assert.All(messages, message => Assert.Equal("languages", message.SubscriptionId));
			Assert.Equal("spanish", Assert.Single(messages[0].Added).ConfigurationId.Id);
			Assert.Equal("level 2", Assert.Single(messages[1].Changed).Notes);
			// Removed carries only the removed skill's id, not a full skill.
			Assert.Equal("spanish", Assert.Single(messages[2].Removed));
		}

		[Fact]
		public void StatisticCatalogIsFreshForItsCurrentTagAndComesForAnOldOne()
		{
			var utility								= _Server.LogIn();
			// Put writes one statistic definition straight to the server, so the catalog holds one
			// category with one definition that takes a Workgroup parameter.
			StandInFixture.Put(utility, "statistics/statistic-definitions/Workgroup/Workgroup.AgentsAvailable", "{\"displayString\":\"Agents available\",\"description\":\"\",\"unitsDisplayString\":\"\",\"statisticDefinitionFlags\":[],\"sortIndex\":1,\"expanded\":false,\"drillDowns\":[],"
				+ "\"requiredParametersDefinitions\":[{\"orderedParameterTypeList\":[\"Workgroup\"]}],\"statisticDefinitionData\":{\"precision\":0,\"units\":0}}");
			var catalog								= new StatisticCatalogResource(utility);
			StatisticCatalogSubscriptionResponseDataContract old = null, current = null;
			// A cache tag that is not the server's current one makes the reply not fresh and
			// queues a catalog message.
			catalog.UpdateStatisticCatalogSubscription(new StatisticCatalogResource.UpdateStatisticCatalogSubscriptionRequestParameters(), new StatisticCatalogSubscriptionDataContract { StatisticCatalogCacheTag = "catalog-2025-03-04" }).Result.PerformIfResponseIs200(r => old = r);
			// Assert.Single proves the stale tag produced exactly one catalog message.
			var sent								= Assert.IsType<StatisticCatalogMessageDataContract>(Assert.Single(Messages(utility)));
			// Sending back the tag from that message should read as fresh and queue nothing.
			catalog.UpdateStatisticCatalogSubscription(new StatisticCatalogResource.UpdateStatisticCatalogSubscriptionRequestParameters(), new StatisticCatalogSubscriptionDataContract { StatisticCatalogCacheTag = sent.StatisticCatalogCacheTag }).Result.PerformIfResponseIs200(r => current = r);

			Assert.False(old.ClientStateIsFresh);
			StatisticCategoryDataContract category	= Assert.Single(sent.StatisticCategoryList);
			Assert.Equal("Workgroup.AgentsAvailable", Assert.Single(category.StatisticDefinitions).StatisticIdentifier);
			// The definition's one required parameter type surfaces here as the single parameter
			// type definition.
			Assert.Equal("Workgroup", Assert.Single(sent.ParameterTypeDefinitions).ParameterTypeId);
			Assert.True(current.ClientStateIsFresh);
			// The queue is empty because the catalog message was already read and the fresh update
			// queued no new one.
			Assert.Empty(Messages(utility));
		}

		[Fact]
		public void ContactAddedWithAPhoneNumberComesWithItsStandardizedNumber()
		{
			var utility								= _Server.LogIn();
			// The directory subscription must exist before the contact is created, or no message
			// is queued.
			new DirectorySubscriptions(utility).CreateDirectorySubscription(new DirectorySubscriptions.CreateDirectorySubscriptionRequestParameters { SubscriptionId = "mine" }, new DirectorySubscriptionParametersDataContract { DirectoryID = "personal" }).Wait();
			// The base number is given with punctuation and spaces, to exercise the standardizing.
			var contact								= new EditableContactEntryDataContract { DisplayName = "Ada Quill", BusinessPhone = new PELMEDEX.ICWS.Common.EditablePhoneNumberDataContract { BaseNumber = "+1 (317) 555-0100" } };
			new ContactsResource(utility).CreateContact(new ContactsResource.CreateContactRequestParameters { DirectoryID = "personal" }, contact).Wait();

			var phone								= Assert.Single(Assert.IsType<DirectoryMessageDataContract>(Assert.Single(Messages(utility))).ContactsAdded).BusinessPhone;
			// The standardized form keeps only the digits: "+1 (317) 555-0100" becomes
			// "13175550100", while the display string keeps the text as it was given.
			Assert.Equal("13175550100", phone.StandardizedNumber);
			Assert.Equal("+1 (317) 555-0100", phone.DisplayString);
		}

		[Fact]
		public void QueueAndDirectoryMessagesStopOnceUnsubscribed()
		{
			var utility								= _Server.LogIn("agent7");
			var queues								= new QueueSubscriptions(utility);
			var directories							= new DirectorySubscriptions(utility);
			// The user queue is named after the logged-in user.
			var queueId								= new QueueIdDataContract { QueueType = QueueTypeDataContract.User, QueueName = "agent7" };
			// remoteName is requested as an attribute, so the added interaction carries it in
			// Attributes, as checked below.
			queues.UpdateQueueSubscription(new QueueSubscriptions.UpdateQueueSubscriptionRequestParameters { SubscriptionId = "mine" }, new QueueSubscriptionParametersDataContract { QueueIds = new List<QueueIdDataContract> { queueId }, AttributeNames = new List<string> { "remoteName" } }).Wait();
			// This subscription takes no directory id and covers the directory list itself, so a
			// new speed-dial directory appears in DirectoriesAdded.
			directories.UpdateDirectoriesSubscription(new DirectorySubscriptions.UpdateDirectoriesSubscriptionRequestParameters()).Wait();
			var interactions						= new InteractionsResource(utility);
			var speedDial							= new SpeedDialResource(utility);
			InteractionCreatedDataContract created	= null;
			// The interaction goes into the subscribed queue, so it queues a queue-contents
			// message.
			interactions.CreateInteraction(new InteractionsResource.CreateInteractionRequestParameters(), new CreateGenericInteractionParametersDataContract { QueueId = queueId, RemoteName = "Dana" }).Result.PerformIfResponseIs201(c => created = c);
			DirectoryCreatedDataContract team		= null;
			speedDial.CreateSpeedDialDirectory(new SpeedDialResource.CreateSpeedDialDirectoryRequestParameters(), new DirectoryParametersDataContract { Name = "Team" }).Result.PerformIfResponseIs201(d => team = d);
			// Read while both subscriptions are live; the assertions on it come after the
			// unsubscribe steps.
			var received							= Messages(utility);

			queues.DeleteQueueSubscription(new QueueSubscriptions.DeleteQueueSubscriptionRequestParameters { SubscriptionId = "mine" }).Wait();
			// Result is kept so the test can check later that the unsubscribe answered 204.
			var removed								= directories.DeleteDirectoriesSubscription(new DirectorySubscriptions.DeleteDirectoriesSubscriptionRequestParameters()).Result;
			// The same two kinds of change are repeated after unsubscribing; the final empty read
			// shows neither was queued.
			interactions.CreateInteraction(new InteractionsResource.CreateInteractionRequestParameters(), new CreateGenericInteractionParametersDataContract { QueueId = queueId, RemoteName = "Finn" }).Wait();
			speedDial.CreateSpeedDialDirectory(new SpeedDialResource.CreateSpeedDialDirectoryRequestParameters(), new DirectoryParametersDataContract { Name = "Night" }).Wait();

			var queue								= Assert.Single(received.OfType<QueueContentsMessageDataContract>());
			Assert.Equal(created.InteractionId, Assert.Single(queue.InteractionsAdded).InteractionId);
			// Indexing is safe to rely on here because the line above already proved there is
			// exactly one added interaction.
			Assert.Equal("Dana", queue.InteractionsAdded[0].Attributes["remoteName"]);
			var directory							= Assert.Single(Assert.Single(received.OfType<DirectoriesMessageDataContract>()).DirectoriesAdded);
			Assert.Equal(team.DirectoryId, directory.DirectoryID);
			Assert.Equal("Team", directory.DisplayName);
			bool wasRemoved							= false;
			removed.PerformIfResponseIs204(() => wasRemoved = true);
			Assert.True(wasRemoved);
			Assert.Empty(Messages(utility));
		}

		[Fact]
		public void StatusActivationAndMemoOfTheWatchedUserComeBackAsTheirMessages()
		{
			// The user logs in as agent5 and subscribes to changes for agent5.
			var utility								= _Server.LogIn("agent5");
			new StatusSubscriptions(utility).UpdateUserStatusSubscription(new StatusSubscriptions.UpdateUserStatusSubscriptionRequestParameters(),
				new PELMEDEX.ICWS.Status.UserStatusSubscriptionDataContract { UserIds = new List<string> { "agent5" }, UserStatusProperties = new List<string> { "statusId" } }).Wait();
			// Only the Sales workgroup is watched, so the Billing change below must not appear.
			new ActivationSubscriptions(utility).UpdateUserSubscription(new ActivationSubscriptions.UpdateUserSubscriptionRequestParameters { SubscriptionId = "own" },
				new PELMEDEX.ICWS.Activations.UserActivationSubscriptionDataContract { UserId = "agent5", WorkgroupIds = new List<string> { "Sales" } }).Wait();
			new PELMEDEX.ICWS.Messaging.Subscriptions.Alerts.UserMemosResource(utility).UpdateUserMemoSubscription(new PELMEDEX.ICWS.Messaging.Subscriptions.Alerts.UserMemosResource.UpdateUserMemoSubscriptionRequestParameters()).Wait();
			new PELMEDEX.ICWS.Status.UserStatusesResource(utility).PutUserStatus(new PELMEDEX.ICWS.Status.UserStatusesResource.PutUserStatusRequestParameters { UserId = "agent5" },
				new PELMEDEX.ICWS.Status.UserStatusUpdateDataContract { StatusId = "At Lunch" }).Wait();
			// One delta sets Sales on and Billing off; with only Sales watched, ActivationsChanged
			// holds a single true entry.
			new PELMEDEX.ICWS.Activations.UsersResource(utility).SetUserActivations(new PELMEDEX.ICWS.Activations.UsersResource.SetUserActivationsRequestParameters { UserId = "agent5" },
				new PELMEDEX.ICWS.Activations.UserActivationDeltaDataContract { Activations = new Dictionary<string, bool> { ["Sales"] = true, ["Billing"] = false } }).Wait();
			new PELMEDEX.ICWS.Alerts.MemosResource(utility).CreateMemo(new PELMEDEX.ICWS.Alerts.MemosResource.CreateMemoRequestParameters(),
				new PELMEDEX.ICWS.Alerts.CreateMemoRequestDataContract { UserIds = new List<string> { "agent5" }, Memo = new PELMEDEX.ICWS.Alerts.MemoDataContract { MemoTitle = "Fire drill", MemoBody = "At noon" } }).Wait();

			// The messages are expected in the order the changes were made: status, activation,
			// then memo.
			var messages							= Messages(utility);
			var status								= Assert.Single(Assert.IsType<PELMEDEX.ICWS.Status.UserStatusMessageDataContract>(messages[0]).UserStatusList);
			Assert.Equal(("agent5", "At Lunch"), (status.UserId, status.StatusId));
			var activation							= Assert.IsType<PELMEDEX.ICWS.Activations.UserActivationMessageDataContract>(messages[1]);
			Assert.Equal(("own", "agent5"), (activation.SubscriptionId, activation.UserId));
			Assert.True(Assert.Single(activation.ActivationsChanged).Value);
			Assert.Equal("Fire drill", Assert.Single(Assert.IsType<PELMEDEX.ICWS.Alerts.MemoListMessageDataContract>(messages[2]).Added).Value.MemoTitle);
			// Exactly three, so no extra message came from the unwatched Billing change.
			Assert.Equal(3, messages.Count);
		}

		[Fact]
		public void NothingSubscribedGivesAnEmptyList()
		{
			// The test expects a fresh login to have no subscriptions, so the queue is empty
			// rather than null.
			Assert.Empty(Messages(_Server.LogIn()));
		}

		[Fact]
		public void UnsubscribingWhatWasNeverSubscribedIsNotFound()
		{
			// The subscription id was never created, so deleting it is expected to give a 404.
			var deleted								= new UserSubscriptions(_Server.LogIn()).DeleteSubscription(new UserSubscriptions.DeleteSubscriptionRequestParameters { SubscriptionId = "never" }).Result;

			PELMEDEX.ICWS.Common.ErrorDataContract error = null;
			deleted.PerformIfResponseIs404(e => error = e);
			Assert.Equal("error.request.notFound", error.ErrorId);
		}
	}
}
