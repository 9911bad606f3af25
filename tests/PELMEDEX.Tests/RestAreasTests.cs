using System.Collections.Generic;
using System.Linq;
using System.Net;
using PELMEDEX.ICWS.Activations;
using PELMEDEX.ICWS.AgentQuality;
using PELMEDEX.ICWS.AgentQuality.Scorecards;
using PELMEDEX.ICWS.Alerts;
using PELMEDEX.ICWS.Alerts.AlertCatalog;
using PELMEDEX.ICWS.ClientButtons;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Licenses;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.ICWS.Messaging.Subscriptions.Alerts;
using PELMEDEX.ICWS.PhoneNumbers;
using PELMEDEX.ICWS.QualityManagement;
using PELMEDEX.ICWS.Queues;
using PELMEDEX.ICWS.Recordings;
using PELMEDEX.ICWS.ResponseManagement;
using PELMEDEX.ICWS.Screenrecordings.Record;
using PELMEDEX.ICWS.Statistics;
using PELMEDEX.ICWS.Statistics.StatisticParameterValues;
using PELMEDEX.ICWS.Status;
using PELMEDEX.ICWS.Widgets;
using PELMEDEX.WebServices.Core;
using Xunit;

namespace PELMEDEX.Tests
{
	/// <summary>
	/// The jobs of recordings, quality, alerts, statistics, status and the smaller areas, each
	/// through its resource classes against the stand-in from a logged-in session.
	/// </summary>
	public class RestAreasTests : IClassFixture<StandInFixture>
	{
		/// <summary>
		/// Fixture instance that xUnit shares across all tests in this class.
		/// </summary>
		readonly StandInFixture _Server;

		public RestAreasTests(StandInFixture server)
		{
			_Server									= server;
		}

		[Fact]
		public void RecordingIsTaggedUntaggedGivenAttributesAndExported()
		{
			// Every resource in this test is built on this one utility, so all calls go through
			// the same session.
			WebServiceUtility utility				= _Server.LogIn();
			var tags								= new TagsResource(utility);
			var attributes							= new AttributesResource(utility);

			// Incremented once per 204 reply, so a final value of 2 shows both add calls were
			// accepted.
			int tagged								= 0;
			tags.AddTags(new TagsResource.AddTagsRequestParameters { RecordingId = "rec1" }, new TagListDataContract { Tags = new List<string> { "coaching", "callback promised" } }).Result.PerformIfResponseIs204(() => tagged++);
			tags.AddTags(new TagsResource.AddTagsRequestParameters { RecordingId = "rec1" }, new TagListDataContract { Tags = new List<string> { "billing" } }).Result.PerformIfResponseIs204(() => tagged++);
			bool untagged							= false;
			// Removes the middle tag by name. The read below expects "coaching" then "billing", so
			// the remaining tags keep the order they were added in.
			tags.DeleteTags(new TagsResource.DeleteTagsRequestParameters { RecordingId = "rec1", Tag = "callback promised" }).Result.PerformIfResponseIs204(() => untagged = true);
			// Attributes are sent as a list of name and value pairs; the read below looks up
			// "campaign" by name.
			attributes.Setattributes(new AttributesResource.SetattributesRequestParameters { RecordingId = "rec1" },
				new AttributeMapDataContract { AttributesValues = new List<AttributeItemDataContract> { new AttributeItemDataContract { AttributeName = "campaign", AttributeValue = "spring" } } }).Wait();
			var readTags							= tags.GetTags(new TagsResource.GetTagsRequestParameters { RecordingId = "rec1" }).Result;
			var readAttributes						= attributes.Getattributes(new AttributesResource.GetattributesRequestParameters { RecordingId = "rec1" }).Result;
			// The export address is expected to end with the recording's own export path.
			var export								= new ExportUriResource(utility).GetExportUri(new ExportUriResource.GetExportUriRequestParameters { RecordingId = "rec1" }).Result;

			TagListDataContract tagList				= null;
			readTags.PerformIfResponseIs200(t => tagList = t);
			Assert.Equal(2, tagged);
			Assert.True(untagged);
			Assert.Equal(new[] { "coaching", "billing" }, tagList.Tags);
			AttributeMapDataContract map			= null;
			readAttributes.PerformIfResponseIs200(a => map = a);
			Assert.Equal("spring", map.AttributesValues.Single(a => a.AttributeName == "campaign").AttributeValue);
			GetExportUriResponseDataContract address = null;
			export.PerformIfResponseIs200(e => address = e);
			Assert.EndsWith("/recordings/rec1/export", address.Uri);
		}

		[Fact]
		public void ScreenRecordingIsStartedAndStopped()
		{
			WebServiceUtility utility				= _Server.LogIn();

			var started								= new StartResource(utility).StartScreenRecording(new StartResource.StartScreenRecordingRequestParameters { RecordedUserId = "agent1" }).Result;
			// Stop takes the user id plus the list of screen recording ids to end.
			var stopped								= new StopResource(utility).StopScreenRecording(new StopResource.StopScreenRecordingRequestParameters { RecordedUserId = "agent1" },
				new RecordingIdListDataContract { RecordingIds = new List<string> { "screen1" } }).Result;

			AsyncOperationAcceptedResponseDataContract start = null, stop = null;
			started.PerformIfResponseIs202(r => start = r);
			stopped.PerformIfResponseIs202(r => stop = r);
			Assert.NotNull(start.RequestId);
			// Start and stop are separate asynchronous operations, and each is expected to get its
			// own request id.
			Assert.NotEqual(start.RequestId, stop.RequestId);
		}

		[Fact]
		public void QuestionnairesAreListedAndAScorecardFoundReadAndAcknowledged()
		{
			WebServiceUtility utility				= _Server.LogIn();
			var directories							= new QuestionnaireDirectoriesResource(utility);
			var questionnaires						= new QuestionnairesResource(utility);

			// Both ids are set only by the 201 callbacks and then used in later requests, so if a
			// create fails, the next request carries a null id.
			string directoryId						= null, questionnaireId = null;
			directories.CreateQuestionnaireDir(new QuestionnaireDirectoriesResource.CreateQuestionnaireDirRequestParameters(),
				new CreateQuestionnaireDirRequestDataContract { Directory = new QuestionnaireDirectoryDataContract { Name = "Calls", IsTemplate = false, Version = 1 } }).Result
				.PerformIfResponseIs201(d => directoryId = d.QuestionnaireDirId);
			questionnaires.CreateQuestionnaire(new QuestionnairesResource.CreateQuestionnaireRequestParameters(),
				new CreateQuestionnaireRequestDataContract { Questionnaire = new QuestionnaireDataContract { Name = "Greeting", DirectoryId = directoryId, RankGroupId = "",
					IsTemplate = false, IsLocked = false, ShowRankWhileScoring = false, TotalNumCriticalQuestions = 0, IsActive = true, ShowPassFailWhileScoring = false, Version = 1 } }).Result
				.PerformIfResponseIs201(q => questionnaireId = q.QuestionnaireId);
			GetQuestionnaireDirsResponseDataContract listed = null;
			directories.GetQuestionnaireDirs(new QuestionnaireDirectoriesResource.GetQuestionnaireDirsRequestParameters()).Result.PerformIfResponseIs200(l => listed = l);
			QuestionnaireDataContract read			= null;
			questionnaires.GetQuestionnaire(new QuestionnairesResource.GetQuestionnaireRequestParameters { QuestionnaireId = questionnaireId }).Result.PerformIfResponseIs200(q => read = q);

			// Single expects exactly one directory in the listing, the one created above.
			var directory							= listed.Directories.Single();
			Assert.Equal("Calls", directory.Name);
			Assert.Equal(questionnaireId, directory.Questionnaires.Single().Id);
			Assert.Equal("Greeting", read.Name);

			// Tags rec7 before the search. The search results are later expected to hold rec7 with
			// a scorecard for this questionnaire.
			new TagsResource(utility).AddTags(new TagsResource.AddTagsRequestParameters { RecordingId = "rec7" }, new TagListDataContract { Tags = new List<string> { "review" } }).Wait();
			var search								= new SearchResource(utility);
			AsyncOperationAcceptedResponseDataContract accepted = null;
			// The search filters on the new questionnaire id and answers 202 with a request id
			// instead of results.
			search.CreateSearch(new SearchResource.CreateSearchRequestParameters(),
				new CreateSearchRequestDataContract { Filters = new QualityFiltersDataContract { QuestionnaireIds = new List<string> { questionnaireId } }, MaxResults = 10 }).Result
				.PerformIfResponseIs202(a => accepted = a);
			GetMoreSearchResultsResponseDataContract found = null;
			// The accepted request id is used as the search id to fetch a chunk of results.
			search.GetSearchChunk(new SearchResource.GetSearchChunkRequestParameters { SearchId = accepted.RequestId }).Result.PerformIfResponseIs200(r => found = r);
			var scorecard							= found.Results.Single(r => r.RecordingId == "rec7").Scorecard;
			ScorecardDataContract readScorecard		= null;
			// The scorecard id from the search result is used to read that scorecard, and below to
			// acknowledge it, which answers 204 with no body.
			new ScorecardsResource(utility).GetScorecard(new ScorecardsResource.GetScorecardRequestParameters { ScorecardId = scorecard.ScorecardId }).Result.PerformIfResponseIs200(c => readScorecard = c);
			bool acknowledged						= false;
			new AcknowledgeResource(utility).AckScorecard(new AcknowledgeResource.AckScorecardRequestParameters { ScorecardId = scorecard.ScorecardId },
				new AckScorecardRequestDataContract { Comments = "seen" }).Result.PerformIfResponseIs204(() => acknowledged = true);

			Assert.Equal(questionnaireId, scorecard.QuestionnaireId);
			Assert.Equal(scorecard.ScorecardId, readScorecard.Id);
			Assert.Equal("rec7", readScorecard.RecordingId);
			Assert.True(acknowledged);
		}

		[Fact]
		public void AlertSetIsCreatedReadBackThroughTheCatalogAndAMemoIsSent()
		{
			WebServiceUtility utility				= _Server.LogIn();
			// The catalog subscription for all categories comes first. The assertions below expect
			// a catalog-change message that announces the new set.
			new AlertCatalogResource(utility).UpdateAlertCatalogSubscription(new AlertCatalogResource.UpdateAlertCatalogSubscriptionRequestParameters(),
				new AlertCatalogSubscriptionDataContract { AlertSetCategories = new List<AlertSetCategoryDataContract> { AlertSetCategoryDataContract.All } }).Wait();
			var condition							= new StringConditionRequestDataContract { Text = "Sales", AlertConditionComparison = StringAlertConditionComparisonDataContract.EqualTo };
			var rule								= new AlertRuleRequestDataContract { AlertCondition = condition, AlertActions = new List<AlertActionDataContract>(), AlertSeverity = AlertSeverityDataContract.Minor, IsEditable = true };
			// A numeric rule with minimum 8 and maximum 80. Only the comparison and the maximum
			// are checked on read-back.
			var intCondition						= new NumericIntConditionRequestDataContract { Minimum = 8, Maximum = 80, AlertConditionComparison = NumericAlertConditionComparisonDataContract.IsGreaterThan };
			var intRule								= new AlertRuleRequestDataContract { AlertCondition = intCondition, AlertActions = new List<AlertActionDataContract>(), AlertSeverity = AlertSeverityDataContract.Minor, IsEditable = true };
			// The definition holds the text rule first and the numeric rule second. The read-back
			// indexes rules 0 and 1 in that order.
			var definition							= new AlertDefinitionRequestDataContract { DisplayString = "Queue", IsEditable = true, AlertRules = new List<AlertRuleRequestDataContract> { rule, intRule },
				StatisticKey = new StatisticKeyDataContract { StatisticIdentifier = "Workgroup.AgentsAvailable", ParameterValueItems = new List<ParameterValueItemDataContract>() } };

			var created								= new AlertSetsResource(utility).CreateAlertSet(new AlertSetsResource.CreateAlertSetRequestParameters(),
				new CreateAlertSetParametersDataContract { DisplayString = "Supervisor", AccessMode = AlertSetAccessModeDataContract.Owned, Owner = "agent1", Description = "",
					AlertDefinitions = new List<AlertDefinitionRequestDataContract> { definition } }).Result;
			var memo								= new MemosResource(utility).CreateMemo(new MemosResource.CreateMemoRequestParameters(),
				new CreateMemoRequestDataContract { UserIds = new List<string> { "agent1" }, Memo = new MemoDataContract { MemoTitle = "Fire drill", MemoBody = "At noon" } }).Result;
			List<MessageDataContract> messages		= null;
			new MessagesResource(utility).GetMessages(new MessagesResource.GetMessagesRequestParameters()).Result.PerformIfResponseIs200(m => messages = m);

			AlertSetCreatedDataContract alertSet	= null;
			created.PerformIfResponseIs201(a => alertSet = a);
			// The nested Single calls expect exactly one catalog-change message among the
			// messages, and exactly one alert set added in it.
			AlertSetDataContract read				= Assert.Single(Assert.Single(messages.OfType<AlertCatalogChangedMessageDataContract>()).AlertSetsAdded);
			Assert.Equal(alertSet.AlertSetId, read.AlertSetId);
			Assert.Equal("Supervisor", read.DisplayString);
			var readRules							= Assert.Single(read.AlertDefinitions).AlertRules;
			// Request condition types come back as their matching response types: the text request
			// as StringConditionDataContract and the numeric one as
			// NumericIntConditionDataContract.
			var readText							= Assert.IsType<StringConditionDataContract>(readRules[0].AlertCondition);
			var readInt								= Assert.IsType<NumericIntConditionDataContract>(readRules[1].AlertCondition);
			Assert.Equal("Sales", readText.Text);
			// The separate string and numeric comparison enums sent in the request both come back
			// as the one AlertConditionComparisonDataContract enum.
			Assert.Equal(AlertConditionComparisonDataContract.EqualTo, readText.AlertConditionComparison);
			Assert.Equal(AlertConditionComparisonDataContract.IsGreaterThan, readInt.AlertConditionComparison);
			Assert.Equal(80, readInt.Maximum);
			CreateMemoResponseDataContract sent		= null;
			memo.PerformIfResponseIs201(m => sent = m);
			// The memo reply only has to carry some non-empty id; its value is not checked.
			Assert.False(string.IsNullOrEmpty(sent.MemoId));
		}

		[Fact]
		public void StatisticParameterValuesAreReadQueriedAndValidated()
		{
			WebServiceUtility utility				= _Server.LogIn();
			var request								= new ParameterValuesRequestDataContract { ParameterValueItems = new List<ParameterValueItemDataContract>
			{
				new ParameterValueItemDataContract { ParameterTypeId = "Workgroup", Value = "Sales" },
				new ParameterValueItemDataContract { ParameterTypeId = "Workgroup", Value = "Support" }
			} };

			ParameterValuesResponseDataContract values = null;
			new StatisticParameterValuesResource(utility).RetrieveStatisticParameterValues(new StatisticParameterValuesResource.RetrieveStatisticParameterValuesRequestParameters(), request).Result
				.PerformIfResponseIs200(v => values = v);
			ParameterValueQueryResultsDataContract queried = null;
			new QueriesResource(utility).QueryStatisticParameterValues(new QueriesResource.QueryStatisticParameterValuesRequestParameters(),
				new ParameterValueQueryDataContract { ParameterTypeId = "Workgroup", Filter = "Sa", MaxToReturn = 5 }).Result
				.PerformIfResponseIs200(q => queried = q);
			ValidatedParameterValueResultsDataContract validated = null;
			new ChainedParametersValidatorResource(utility).ValidateChainedParameters(new ChainedParametersValidatorResource.ValidateChainedParametersRequestParameters(),
				new ChainedParameterValueQueryDataContract { ParameterValueItems = new List<ParameterValueItemDataContract>
				{
					new ParameterValueItemDataContract { ParameterTypeId = "Workgroup", Value = "Support" },
					new ParameterValueItemDataContract { ParameterTypeId = "Workgroup", Value = "Billing" }
				} }).Result.PerformIfResponseIs200(v => validated = v);

			// Values come back in a map keyed by parameter type, in the order they were requested:
			// Sales, then Support.
			Assert.Equal(new[] { "Sales", "Support" }, values.ParameterValuesMap["Workgroup"].ParameterValues.Select(v => v.Value));
			// The query for "Sa" with at most 5 results is expected to match exactly one value,
			// Sales.
			Assert.Equal(1, queried.TotalResultsAvailable);
			Assert.Equal("Sales", queried.ParameterValues.Single().Value);
			// Validation answers one entry per item, in request order: Support is valid and
			// Billing is not.
			Assert.Equal(new[] { true, false }, validated.ValidatedParameterValueList.Select(v => v.IsValid));
			Assert.Equal("Support", validated.ValidatedParameterValueList[0].QualifiedParameterValue.Value);
		}

		[Fact]
		public void UserStatusIsSetReadBackAndListed()
		{
			// Logs in as the same user whose status is set, so the put and the read are about the
			// session's own user.
			WebServiceUtility utility				= _Server.LogIn("agent2");
			var statuses							= new UserStatusesResource(utility);

			AsyncOperationAcceptedResponseDataContract accepted = null;
			// The put answers 202 with a request id, yet the read that follows already expects the
			// new status and notes.
			statuses.PutUserStatus(new UserStatusesResource.PutUserStatusRequestParameters { UserId = "agent2" }, new UserStatusUpdateDataContract { StatusId = "At Lunch", Notes = "back at one" }).Result.PerformIfResponseIs202(a => accepted = a);
			UserStatusDataContract read				= null;
			statuses.GetUserStatus(new UserStatusesResource.GetUserStatusRequestParameters { UserId = "agent2" }).Result.PerformIfResponseIs200(s => read = s);
			StatusMessagesDataContract messages		= null;
			new StatusMessagesResource(utility).GetStatusMessages(new StatusMessagesResource.GetStatusMessagesRequestParameters()).Result.PerformIfResponseIs200(m => messages = m);

			Assert.NotNull(accepted.RequestId);
			Assert.Equal("At Lunch", read.StatusId);
			Assert.Equal("back at one", read.Notes);
			// The status message list is expected to include the status id that was just set.
			Assert.Contains(messages.StatusMessageList, m => m.StatusId == "At Lunch");
		}

		[Fact]
		public void StatusOfAUserTheServerDoesNotKnowGivesItsError()
		{
			var set									= new UserStatusesResource(_Server.LogIn()).PutUserStatus(new UserStatusesResource.PutUserStatusRequestParameters { UserId = "nobody" },
				new UserStatusUpdateDataContract { StatusId = "Available" }).Result;

			ErrorDataContract error					= null;
			set.PerformIfResponseIs400(e => error = e);
			Assert.Equal("error.request.invalidRepresentation.userId", error.ErrorId);
			// The error message names the rejected user id.
			Assert.Contains("nobody", error.Message);
		}

		[Fact]
		public void ActivationsAreSetAndLicencesAskedForAreUnavailable()
		{
			WebServiceUtility utility				= _Server.LogIn();

			var activations							= new UsersResource(utility);
			// Sends only a change (Sales switched on); the read that follows expects that entry to
			// be true.
			activations.SetUserActivations(new UsersResource.SetUserActivationsRequestParameters { UserId = "agent1" },
				new UserActivationDeltaDataContract { Activations = new Dictionary<string, bool> { ["Sales"] = true } }).Wait();
			UserActivationSetDataContract activated	= null;
			activations.GetUserActivations(new UsersResource.GetUserActivationsRequestParameters { UserId = "agent1" }).Result.PerformIfResponseIs200(a => activated = a);
			WorkgroupActivationSetDataContract workgroup = null;
			// The workgroup activation change answers 200 with the resulting set, which carries
			// the workgroup id and the new value for agent1.
			new WorkgroupsResource(utility).SetWorkgroupActivations(new WorkgroupsResource.SetWorkgroupActivationsRequestParameters { WorkgroupId = "Billing East" },
				new WorkgroupActivationDeltaDataContract { Activations = new Dictionary<string, bool> { ["agent1"] = false } }).Result.PerformIfResponseIs200(w => workgroup = w);
			Assert.True(activated.Activations["Sales"]);
			Assert.Equal("Billing East", workgroup.WorkgroupId);
			Assert.False(workgroup.Activations["agent1"]);

			LicenseOperationResultsDataContract licenses = null;
			new LicensesResource(utility).AcquireLicenses(new LicensesResource.AcquireLicensesRequestParameters(), new LicensesDataContract { LicenseList = new List<string> { "Client Access" } }).Result
				.PerformIfResponseIs200(l => licenses = l);
			LicenseStageOperationResultsDataContract stages = null;
			// Two stages with different failure actions, Continue and Abort; each lists its own
			// licenses.
			new LicenseStagesResource(utility).AcquireLicenseStageList(new LicenseStagesResource.AcquireLicenseStageListRequestParameters(), new LicenseStageOperationsDataContract { LicenseStageOperationList = new List<LicenseStageOperationDataContract>
			{
				new LicenseStageOperationDataContract { StageName = "base", StageFailureAction = StageFailureActionDataContract.Continue, LicenseList = new List<string> { "Client Access", "Recorder" } },
				new LicenseStageOperationDataContract { StageName = "extra", StageFailureAction = StageFailureActionDataContract.Abort, LicenseList = new List<string> { "Dialer" } }
			} }).Result.PerformIfResponseIs200(l => stages = l);
			var license								= licenses.LicenseOperationResultList.Single();
			Assert.Equal("Client Access", license.LicenseName);
			Assert.False(license.IsAvailable);
			Assert.Equal(LicenseStatusDataContract.LicenseUnavailable, license.LicenseStatus);
			// Both stages are reported in request order, and their flattened results name all
			// three licenses, each of them unavailable.
			Assert.Equal(new[] { "base", "extra" }, stages.LicenseStageOperationResultList.Select(s => s.StageName));
			Assert.Equal(new[] { "Client Access", "Recorder", "Dialer" }, stages.LicenseStageOperationResultList.SelectMany(s => s.Result).Select(r => r.LicenseName));
			Assert.All(stages.LicenseStageOperationResultList.SelectMany(s => s.Result), r => Assert.Equal(LicenseStatusDataContract.LicenseUnavailable, r.LicenseStatus));
		}

		[Fact]
		public void SmallerAreasAnswerWhatWasSent()
		{
			WebServiceUtility utility				= _Server.LogIn();

			PhoneNumberDetailsDataContract number	= null;
			// The reply's normalized text keeps only the digits: "(317) 555-0100" becomes
			// "3175550100".
			new QueryDetailsResource(utility).QueryPhoneNumberDetails(new QueryDetailsResource.QueryPhoneNumberDetailsRequestParameters(), new PhoneNumberDetailsQueryDataContract { PhoneNumber = "(317) 555-0100" }).Result
				.PerformIfResponseIs200(n => number = n);
			Assert.Equal("3175550100", number.NormalizedText);

			GenerateFileUrlResponseDataContract file = null;
			new FileResource(utility).GenerateFileUrl(new FileResource.GenerateFileUrlRequestParameters(), new GenerateFileUrlRequestDataContract { Name = "price list.pdf" }).Result
				.PerformIfResponseIs200(f => file = f);
			// The space in the file name is percent-encoded in the absolute URI, so "price
			// list.pdf" ends the URL as "price%20list.pdf".
			Assert.EndsWith("/price%20list.pdf", file.Url.AbsoluteUri);

			// The full name selects the queue subscription resource under Messaging.Subscriptions;
			// the queue type enum is likewise qualified with its own namespace.
			var subscribed							= new PELMEDEX.ICWS.Messaging.Subscriptions.QueuesResource(utility).UpdateQueueSubscription(new PELMEDEX.ICWS.Messaging.Subscriptions.QueuesResource.UpdateQueueSubscriptionRequestParameters { SubscriptionId = "q1" },
				new QueueSubscriptionParametersDataContract { QueueIds = new List<QueueIdDataContract> { new QueueIdDataContract { QueueType = PELMEDEX.ICWS.Queues.QueueTypeDataContract.Workgroup, QueueName = "Sales" } }, AttributeNames = new List<string> { "Eic_State" } }).Result;
			bool wasSubscribed						= false, pressed = false, notified = false;
			// The subscription reply is checked only for its 200 status, through the overload that
			// takes no body.
			subscribed.PerformIfResponseIs200(() => wasSubscribed = true);
			Assert.True(wasSubscribed);
			new HandlerActionResource(utility).PutClientButtonHandlerAction(new HandlerActionResource.PutClientButtonHandlerActionRequestParameters(),
				new ClientButtonHandlerRequestDataContract { ButtonId = "b1", InteractionId = "i1" }).Result.PerformIfResponseIs204(() => pressed = true);
			// Two classes named HandlerNotificationResource are used, one under System and one
			// under Widgets, so each call names its namespace.
			new PELMEDEX.ICWS.System.HandlerNotificationResource(utility).SendHandlerNotification(new PELMEDEX.ICWS.System.HandlerNotificationResource.SendHandlerNotificationRequestParameters(),
				new PELMEDEX.ICWS.System.HandlerNotificationDataContract { ObjectId = "o1", EventId = "e1", Data = new List<string> { "ready" } }).Result.PerformIfResponseIs202(() => notified = true);
			bool registered							= false, widgetNotified = false;
			// This utility comes straight from the fixture without a login, so the registration
			// and the widget notification are sent with no session parameters set.
			var widgetUtility						= _Server.CreateUtility();
			new RegistrationResource(widgetUtility).Registration(new RegistrationResource.RegistrationRequestParameters { Id = "w1" }).Result.PerformIfResponseIs200(() => registered = true);
			new PELMEDEX.ICWS.Widgets.HandlerNotificationResource(widgetUtility).SendHandlerNotification(new PELMEDEX.ICWS.Widgets.HandlerNotificationResource.SendHandlerNotificationRequestParameters(),
				new HandlerNotificationRequestDataContract { EventId = "e1" }).Result.PerformIfResponseIs202(() => widgetNotified = true);
			Assert.True(pressed);
			Assert.True(notified);
			Assert.True(registered);
			Assert.True(widgetNotified);
		}
	}
}
