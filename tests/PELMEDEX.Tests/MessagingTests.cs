using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.ICWS.Configuration.People;
using PELMEDEX.ICWS.Directories;
using PELMEDEX.ICWS.Interactions;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.ICWS.Queues;
using PELMEDEX.WebServices.Core;
using Xunit;
using DirectorySubscriptions = PELMEDEX.ICWS.Messaging.Subscriptions.DirectoriesResource;
using QueueSubscriptions = PELMEDEX.ICWS.Messaging.Subscriptions.QueuesResource;
using UserSubscriptions = PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People.UsersResource;

namespace PELMEDEX.Tests
{
	/// <summary>
	/// Subscriptions and the session's messages: a change on a subscribed path comes back as its
	/// typed message, none comes once unsubscribed, and nothing subscribed reads as an empty list.
	/// </summary>
	public class MessagingTests : IClassFixture<StandInFixture>
	{
		readonly StandInFixture _Server;

		public MessagingTests(StandInFixture server)
		{
			_Server									= server;
		}

		static List<MessageDataContract> Messages(IWebServiceUtility utility)
		{
			List<MessageDataContract> messages		= null;
			new MessagesResource(utility).GetMessages(new MessagesResource.GetMessagesRequestParameters()).Result.PerformIfResponseIs200(m => messages = m);
			return messages;
		}

		[Fact]
		public void CreatedUserComesBackAsUsersMessage()
		{
			var utility								= _Server.LogIn();
			var subscribed							= new UserSubscriptions(utility).CreateSubscription(new UserSubscriptions.CreateSubscriptionRequestParameters { SubscriptionId = "people" }, new ConfigObjectSubscriptionDataContract { ConfigurationIds = new List<string> { "*" }, Properties = new List<string> { "extension" }, RightsFilter = "view" }).Result;
			new UsersResource(utility).CreateUser(new UsersResource.CreateUserRequestParameters(), new UserDataContract { ConfigurationId = new ConfigurationIdDataContract { Id = "carla" }, Extension = "2001" }).Wait();

			bool wasSubscribed						= false;
			subscribed.PerformIfResponseIs200(() => wasSubscribed = true);
			Assert.True(wasSubscribed);
			var message								= Assert.IsType<UsersMessageDataContract>(Assert.Single(Messages(utility)));
			Assert.Equal("people", message.SubscriptionId);
			Assert.Equal("carla", Assert.Single(message.Added).ConfigurationId.Id);
			Assert.Equal("2001", message.Added[0].Extension);
			Assert.Empty(message.Removed);
		}

		[Fact]
		public void QueueAndDirectoryMessagesStopOnceUnsubscribed()
		{
			var utility								= _Server.LogIn("agent7");
			var queues								= new QueueSubscriptions(utility);
			var directories							= new DirectorySubscriptions(utility);
			var queueId								= new QueueIdDataContract { QueueType = QueueTypeDataContract.User, QueueName = "agent7" };
			queues.UpdateQueueSubscription(new QueueSubscriptions.UpdateQueueSubscriptionRequestParameters { SubscriptionId = "mine" }, new QueueSubscriptionParametersDataContract { QueueIds = new List<QueueIdDataContract> { queueId }, AttributeNames = new List<string> { "remoteName" } }).Wait();
			directories.UpdateDirectoriesSubscription(new DirectorySubscriptions.UpdateDirectoriesSubscriptionRequestParameters()).Wait();
			var interactions						= new InteractionsResource(utility);
			var speedDial							= new SpeedDialResource(utility);
			InteractionCreatedDataContract created	= null;
			interactions.CreateInteraction(new InteractionsResource.CreateInteractionRequestParameters(), new CreateGenericInteractionParametersDataContract { QueueId = queueId, RemoteName = "Dana" }).Result.PerformIfResponseIs201(c => created = c);
			DirectoryCreatedDataContract team		= null;
			speedDial.CreateSpeedDialDirectory(new SpeedDialResource.CreateSpeedDialDirectoryRequestParameters(), new DirectoryParametersDataContract { Name = "Team" }).Result.PerformIfResponseIs201(d => team = d);
			var received							= Messages(utility);

			queues.DeleteQueueSubscription(new QueueSubscriptions.DeleteQueueSubscriptionRequestParameters { SubscriptionId = "mine" }).Wait();
			var removed								= directories.DeleteDirectoriesSubscription(new DirectorySubscriptions.DeleteDirectoriesSubscriptionRequestParameters()).Result;
			interactions.CreateInteraction(new InteractionsResource.CreateInteractionRequestParameters(), new CreateGenericInteractionParametersDataContract { QueueId = queueId, RemoteName = "Finn" }).Wait();
			speedDial.CreateSpeedDialDirectory(new SpeedDialResource.CreateSpeedDialDirectoryRequestParameters(), new DirectoryParametersDataContract { Name = "Night" }).Wait();

			var queue								= Assert.Single(received.OfType<QueueContentsMessageDataContract>());
			Assert.Equal(created.InteractionId, Assert.Single(queue.InteractionsAdded).InteractionId);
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
		public void NothingSubscribedGivesAnEmptyList()
		{
			Assert.Empty(Messages(_Server.LogIn()));
		}

		[Fact]
		public void UnsubscribingWhatWasNeverSubscribedIsNotFound()
		{
			var deleted								= new UserSubscriptions(_Server.LogIn()).DeleteSubscription(new UserSubscriptions.DeleteSubscriptionRequestParameters { SubscriptionId = "never" }).Result;

			PELMEDEX.ICWS.Common.ErrorDataContract error = null;
			deleted.PerformIfResponseIs404(e => error = e);
			Assert.Equal("error.request.notFound", error.ErrorId);
		}
	}
}
