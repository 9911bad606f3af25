/*
 * Drives the process automation, data dictionary and data extractor resources through the class's
 * shared StandInFixture. Tests log in under named users where the result records who made a
 * request. Process tests start instances through the Launch helper, then query them or subscribe
 * to a work item's current page and answer it with a page command. The subscription is created
 * before GetMessages, so the page event is there to read. Data dictionary tests first store
 * entries with StandInFixture.Put and read them back filtered and whole, job tests create, read,
 * list and delete extraction jobs, and the last test parses user-queue property JSON without any
 * server call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.DataDictionary;
using PELMEDEX.ICWS.DataExtractor;
using PELMEDEX.ICWS.Ipa;
using PELMEDEX.ICWS.Messaging;
using PELMEDEX.WebServices.Core;
using Xunit;
using CurrentPageResource = PELMEDEX.ICWS.Ipa.WorkitemInstances.CurrentPageResource;
using CurrentPageSubscriptions = PELMEDEX.ICWS.Messaging.Subscriptions.Ipa.WorkitemInstances.CurrentPageResource;
using ExtractorTables = PELMEDEX.ICWS.DataExtractor.TablesDataContract;
using ExtractorTable = PELMEDEX.ICWS.DataExtractor.TableDataContract;
using ExtractorViews = PELMEDEX.ICWS.DataExtractor.ViewsDataContract;

namespace PELMEDEX.Tests
{
	/// <summary>
	/// Process automation (launch, query, a work item's current page and page command, a user-queue
	/// property without its optional members), the data dictionary (what the server was given,
	/// listed and filtered, by part or whole) and the data extractor (a job made, read and deleted;
	/// the jobs listed).
	/// </summary>
	public class IpaDataTests : IClassFixture<StandInFixture>
	{
		readonly StandInFixture _Server;

		public IpaDataTests(StandInFixture server)
		{
			_Server									= server;
		}

		/// <summary>
		/// Launches a process and returns its instance id. It fails at once unless the launch
		/// answered 200 with the process Running.
		/// </summary>
		static string Launch(IWebServiceUtility utility, string definitionId)
		{
			LaunchProcessResultsDataContract launched = null;
			new ProcessInstancesResource(utility).LaunchProcess(new ProcessInstancesResource.LaunchProcessRequestParameters(), new LaunchProcessParametersDataContract { ProcessDefinitionId = definitionId }).Result.PerformIfResponseIs200(r => launched = r);
			Assert.Equal(FlowStatusDataContract.Running, launched.ProcessState);
			return launched.ProcessInstanceId;
		}

		[Fact]
		public void LaunchedProcessIsFoundByItsId()
		{
			// The user planner is logged in because the query result is later expected to name
			// planner as the initiating user.
			var utility								= _Server.LogIn("planner");
			// A second instance is launched so the filter has something to exclude; Assert.Single
			// then proves that only the matching id came back.
			string other							= Launch(utility, "hiring");
			string id								= Launch(utility, "onboarding");

			QueryProcessInstancesResultsDataContract found = null;
			// Where takes a filter expression, here instanceId eq followed by the launched id.
			new ProcessInstancesResource(utility).QueryProcessInstances(new ProcessInstancesResource.QueryProcessInstancesRequestParameters { Where = "instanceId eq " + id }).Result.PerformIfResponseIs200(r => found = r);

			Assert.NotEqual(other, id);
			var instance							= Assert.Single(found.Items);
			Assert.Equal(id, instance.InstanceId);
			Assert.Equal("onboarding", instance.DefinitionId);
			Assert.Equal(FlowStatusDataContract.Running, instance.Status);
			Assert.Equal("planner", instance.InitiatingUser.Id);
		}

		[Fact]
		public void WorkItemShowsItsCurrentPageAndTakesACommand()
		{
			var utility								= _Server.LogIn();
			string id								= Launch(utility, "expenses");

			var subscribed							= new CurrentPageSubscriptions(utility).CreateCurrentPageSubscription(new CurrentPageSubscriptions.CreateCurrentPageSubscriptionRequestParameters { WorkItemInstanceId = id }).Result;
			List<MessageDataContract> messages		= null;
			new MessagesResource(utility).GetMessages(new MessagesResource.GetMessagesRequestParameters()).Result.PerformIfResponseIs200(m => messages = m);
			// Exactly one message must be waiting, and it must be the show-page event. Its
			// PageInstanceId is needed to address the command.
			var page								= Assert.IsType<CurrentPageSubscriptionShowPageEventArgsDataContract>(Assert.Single(messages));
			SendPageCommandResultsDataContract sent	= null;
			// A page command is accepted with 202 and a request id. Submit is sent here and Save
			// in the 404 test below.
			new CurrentPageResource(utility).SendPageCommand(new CurrentPageResource.SendPageCommandRequestParameters { WorkItemInstanceId = id }, new SendPageCommandParametersDataContract { PageInstanceId = page.PageInstanceId, CommandType = PageCommandTypeDataContract.Submit }).Result.PerformIfResponseIs202(r => sent = r);

			bool wasSubscribed						= false;
			subscribed.PerformIfResponseIs200(() => wasSubscribed = true);
			Assert.True(wasSubscribed);
			Assert.Equal(id, page.WorkItemInstanceId);
			// The event's dynamic details are expected to carry the process definition id that was
			// launched.
			Assert.Equal("expenses", page.WorkItemDynamicDetails);
			Assert.False(string.IsNullOrEmpty(sent.RequestId));
		}

		[Fact]
		public void PageCommandToAProcessNeverLaunchedIs404()
		{
			// The work item id was never launched, so the command must be refused with a 404 whose
			// message names that id.
			var response							= new CurrentPageResource(_Server.LogIn()).SendPageCommand(new CurrentPageResource.SendPageCommandRequestParameters { WorkItemInstanceId = "no-such-process" }, new SendPageCommandParametersDataContract { PageInstanceId = "1", CommandType = PageCommandTypeDataContract.Save }).Result;

			ErrorDataContract error					= null;
			response.PerformIfResponseIs404(e => error = e);
			Assert.Equal("error.request.notFound", error.ErrorId);
			Assert.Contains("no-such-process", error.Message);
		}

		[Fact]
		public void DataDictionaryListsWhatItWasGivenInPartsAndWhole()
		{
			var utility								= _Server.LogIn();
			// Stores the dictionary's contents as raw JSON at their paths: two tables in different
			// data sets, plus a view and a stored procedure in Telephony.
			StandInFixture.Put(utility, "data-dictionary/tables/Calls", "{\"name\":\"Calls\",\"dataSetName\":{\"name\":\"Telephony\"}}");
			StandInFixture.Put(utility, "data-dictionary/tables/Agents", "{\"name\":\"Agents\",\"dataSetName\":{\"name\":\"People\"}}");
			StandInFixture.Put(utility, "data-dictionary/views/CallsByHour", "{\"name\":\"CallsByHour\",\"schema\":\"dbo\",\"shortDescription\":\"\",\"longDescription\":\"\",\"cicProductCode\":\"\",\"column\":[],\"dataSetName\":{\"name\":\"Telephony\"}}");
			StandInFixture.Put(utility, "data-dictionary/stored-procedures/PurgeCalls", "{\"name\":\"PurgeCalls\",\"schema\":\"dbo\",\"lastChangeVersion\":\"1\",\"lastChangeReason\":\"\",\"shortDescription\":\"\",\"cicProductCode\":\"\",\"containsPII\":false,\"dataSetName\":{\"name\":\"Telephony\"}}");

			DataSetNamesDataContract dataSets		= null;
			new DataSetNamesResource(utility).GetDataSetNames(new DataSetNamesResource.GetDataSetNamesRequestParameters()).Result.PerformIfResponseIs200(d => dataSets = d);
			PELMEDEX.ICWS.DataDictionary.TablesDataContract tables = null;
			// Filtering by Telephony must leave only Calls, because Agents belongs to People.
			new TablesResource(utility).GetTables(new TablesResource.GetTablesRequestParameters { DataSetNames = "Telephony" }).Result.PerformIfResponseIs200(t => tables = t);
			PELMEDEX.ICWS.DataDictionary.ViewsDataContract views = null;
			// Views are read without a filter, and only one was stored.
			new ViewsResource(utility).GetViews(new ViewsResource.GetViewsRequestParameters()).Result.PerformIfResponseIs200(v => views = v);
			StoredProceduresDataContract procedures	= null;
			// Ids selects stored procedures by name.
			new StoredProceduresResource(utility).GetStoredProcedures(new StoredProceduresResource.GetStoredProceduresRequestParameters { Ids = "PurgeCalls" }).Result.PerformIfResponseIs200(p => procedures = p);
			DictionaryDataContract dictionary		= null;
			// The whole dictionary, filtered by Telephony, must hold exactly one table, one view
			// and one stored procedure.
			new DataDictionaryResource(utility).GetDictionary(new DataDictionaryResource.GetDictionaryRequestParameters { DataSetNames = "Telephony" }).Result.PerformIfResponseIs200(d => dictionary = d);

			// Data set names are sorted before comparing, so the order the server returns them in
			// doesn't matter.
			Assert.Equal(new[] { "People", "Telephony" }, dataSets.DataSetNameList.Select(d => d.Name).OrderBy(n => n));
			Assert.Equal("Calls", Assert.Single(tables.TableList).Name);
			Assert.Equal("Telephony", Assert.Single(views.ViewList).DataSetName.Name);
			Assert.Equal("PurgeCalls", Assert.Single(procedures.StoredProcedureList).Name);
			Assert.Equal("Calls", Assert.Single(dictionary.Tables.TableList).Name);
			Assert.Equal("CallsByHour", Assert.Single(dictionary.Views.ViewList).Name);
			Assert.Equal("PurgeCalls", Assert.Single(dictionary.StoredProcedures.StoredProcedureList).Name);
		}

		[Fact]
		public void ExtractionJobIsCreatedReadAndDeleted()
		{
			var utility								= _Server.LogIn("analyst");
			var jobs								= new JobsResource(utility);
			// Tables, views and site filters are given as lists, and are left empty where nothing
			// is chosen.
			var config								= new JobConfigDataContract
			{
				Name								= "nightly",
				SubmittedUserId						= "analyst",
				Id									= "",
				Tables								= new ExtractorTables { TableList = new List<ExtractorTable> { new ExtractorTable { Name = "Calls", Column = new List<PELMEDEX.ICWS.DataExtractor.ColumnDataContract>() } } },
				Views								= new ExtractorViews { ViewList = new List<PELMEDEX.ICWS.DataExtractor.ViewDataContract>() },
				StartTimeFilter						= new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc),
				EndTimeFilter						= new DateTime(2026, 1, 2, 0, 0, 0, DateTimeKind.Utc),
				SiteIdFilters						= new List<SiteIdFilterDataContract>()
			};

			JobReponseDataContract created			= null;
			// PostJob answers 201 with the new job's id, which every later call uses.
			jobs.PostJob(new JobsResource.PostJobRequestParameters(), config).Result.PerformIfResponseIs201(r => created = r);
			JobDataContract job						= null;
			jobs.GetJob(new JobsResource.GetJobRequestParameters { JobId = created.Id }).Result.PerformIfResponseIs200(j => job = j);
			bool removed							= false;
			jobs.RemoveJob(new JobsResource.RemoveJobRequestParameters { JobId = created.Id }).Result.PerformIfResponseIs200(() => removed = true);
			var gone								= jobs.GetJob(new JobsResource.GetJobRequestParameters { JobId = created.Id }).Result;

			Assert.Equal(created.Id, job.JobStatus.Id);
			Assert.Equal("nightly", job.JobStatus.Name);
			Assert.Equal("analyst", job.JobStatus.SubmittedUserId);
			// A newly posted job must read back as Submitted.
			Assert.Equal(StateDataContract.Submitted, job.JobStatus.State);
			Assert.Equal("Calls", Assert.Single(job.JobConfig.Tables.TableList).Name);
			// The returned EndTimeFilter is converted to UTC before comparing, so a value read
			// back in local time still matches the UTC value that was sent.
			Assert.Equal(config.EndTimeFilter, job.JobConfig.EndTimeFilter.ToUniversalTime());
			Assert.True(removed);
			// After removal, GetJob for the same id must answer 404.
			Assert.Equal(404, (int)gone.StatusCode);
		}

		[Fact]
		public void JobsAreListedNewestFirstAndPaged()
		{
			var utility								= _Server.LogIn("analyst");
			var jobs								= new JobsResource(utility);
			var created								= new List<string>();
			// morning is posted first and evening second, so created holds their ids in that
			// order.
			foreach(string name in new[] { "morning", "evening" })
			{
				var config							= new JobConfigDataContract { Name = name, SubmittedUserId = "analyst", Id = "", Tables = new ExtractorTables { TableList = new List<ExtractorTable>() }, Views = new ExtractorViews { ViewList = new List<PELMEDEX.ICWS.DataExtractor.ViewDataContract>() }, StartTimeFilter = DateTime.UtcNow, EndTimeFilter = DateTime.UtcNow, SiteIdFilters = new List<SiteIdFilterDataContract>() };
				jobs.PostJob(new JobsResource.PostJobRequestParameters(), config).Result.PerformIfResponseIs201(r => created.Add(r.Id));
			}

			JobsDataContract newest					= null, older = null;
			// JobCount 1 asks for one job only, which must be the newest, evening.
			jobs.GetJobs(new JobsResource.GetJobsRequestParameters { JobCount = "1" }).Result.PerformIfResponseIs200(j => newest = j);
			// Paging from created[1] (evening) must return the next older job, morning, so the job
			// named by FromJobId isn't itself included.
			jobs.GetJobs(new JobsResource.GetJobsRequestParameters { JobCount = "1", FromJobId = created[1] }).Result.PerformIfResponseIs200(j => older = j);

			Assert.Equal("evening", Assert.Single(newest.JobList).JobStatus.Name);
			Assert.Equal(created[0], Assert.Single(older.JobList).JobStatus.Id);
			Assert.Equal("morning", older.JobList[0].JobConfig.Name);
		}

		[Fact]
		public void UserQueuePropertyIsReadAndWrittenWithoutItsOptionalMembers()
		{
			// CreateFromJson on the base type picks the concrete type from __type, and each cast
			// throws InvalidCastException if a different type is built.
			var definition							= (UserQueuePropDefDataContract)BasePropDefDataContract.CreateFromJson("{\"__type\":\"urn:pelmedex.com:ipa:userQueuePropDef\",\"defId\":\"queue\",\"rules\":{\"minItems\":1}}");
			var single								= (UserQueuePropValSingDataContract)BasePropValDataContract.CreateFromJson("{\"__type\":\"urn:pelmedex.com:ipa:userQueuePropValSing\",\"defId\":\"queue\",\"name\":\"owner\"}");
			var collection							= (UserQueuePropValCollDataContract)BasePropValDataContract.CreateFromJson("{\"__type\":\"urn:pelmedex.com:ipa:userQueuePropValColl\",\"defId\":\"queue\",\"name\":\"owners\"}");

			// Members absent from the JSON read as not set, rather than making the read fail.
			Assert.False(definition.InitialValuesHasValue);
			Assert.Equal(1, definition.Rules.MinItems);
			Assert.False(definition.Rules.MaxItemsHasValue);
			Assert.False(single.ValHasValue);
			Assert.False(collection.ItemsHasValue);
			// Optional members that were never set are left out of the serialized JSON.
			Assert.DoesNotContain("initialValues", definition.SerializeToJson());
			Assert.DoesNotContain("maxItems", definition.SerializeToJson());
		}
	}
}
