/*
 * Drives configuration objects of several kinds through their generated resources and reads them
 * back. Most tests store each call's raw response first and unpack it later with a
 * PerformIfResponseIsNNN callback, so all calls finish before any assertion runs. Objects that the
 * test does not create through a resource are seeded on the server with StandInFixture.Put and
 * then read through their resource. CountingUtility wraps the logged-in utility to show that a
 * create with a null body throws before any request is sent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.ICWS.Configuration.Collective;
using PELMEDEX.ICWS.Configuration.Hardware;
using PELMEDEX.ICWS.Configuration.Integrations;
using PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiConfigurations;
using PELMEDEX.ICWS.Configuration.InteractionAnalyzer;
using PELMEDEX.ICWS.Configuration.InteractionDialer;
using PELMEDEX.ICWS.Configuration.InteractionOptimizer;
using PELMEDEX.ICWS.Configuration.InteractionRecorder;
using PELMEDEX.ICWS.Configuration.Mail;
using PELMEDEX.ICWS.Configuration.Mail.InteractionMessageStoreMailbox;
using PELMEDEX.ICWS.Configuration.Reporting;
using PELMEDEX.ICWS.Configuration.Transaction;
using PELMEDEX.ICWS.Configuration.Transaction.Transaction;
using PELMEDEX.WebServices.Core;
using Xunit;

namespace PELMEDEX.Tests
{
	/// <summary>
	/// The other configuration folders (hardware, integrations, interaction analyzer, dialer,
	/// optimizer, recorder, mail, reporting, transaction, collective) through their resources
	/// against the stand-in.
	/// </summary>
	public class OtherConfigurationTests : IClassFixture<StandInFixture>
	{
		readonly StandInFixture _Server;

		public OtherConfigurationTests(StandInFixture server)
		{
			_Server									= server;
		}

		[Fact]
		public void LineIsCreatedReadListedChangedAndDeleted()
		{
			// A resource over a fresh login; the line trunk1 is created, changed and deleted
			// entirely in this test.
			var lines								= new LinesResource(_Server.LogIn());
			// AsrEnabled is left unset, so the read below expects AsrEnabledHasValue to be false.
			var line								= new LineDataContract { ConfigurationId = new ConfigurationIdDataContract { Id = "trunk1" }, Notes = "sip trunk", Active = true };

			// All calls run first in this order: the update comes before the list so the list
			// shows the changed notes, and the delete comes before the last read, which must miss.
			var created								= lines.CreateLine(new LinesResource.CreateLineRequestParameters(), line).Result;
			var read								= lines.GetLine(new LinesResource.GetLineRequestParameters { Id = "trunk1" }).Result;
			// The update body carries only Notes; the assertions expect Active and the id to keep
			// their values, so fields left out must not be cleared.
			var update								= lines.UpdateLine(new LinesResource.UpdateLineRequestParameters { Id = "trunk1" }, new LineDataContract { Notes = "backup trunk" }).Result;
			var listed								= lines.GetLines(new LinesResource.GetLinesRequestParameters()).Result;
			var deleted								= lines.DeleteLine(new LinesResource.DeleteLineRequestParameters { Id = "trunk1" }).Result;
			var gone								= lines.GetLine(new LinesResource.GetLineRequestParameters { Id = "trunk1" }).Result;

			UpdateOperationResultDataContract result = null;
			created.PerformIfResponseIs201(r => result = r);
			Assert.Equal("trunk1", result.Id);
			LineDataContract first					= null;
			read.PerformIfResponseIs200(l => first = l);
			Assert.Equal("sip trunk", first.Notes);
			Assert.True(first.Active);
			Assert.False(first.AsrEnabledHasValue);
			LinesDataContract all					= null;
			listed.PerformIfResponseIs200(l => all = l);
			LineDataContract changed				= all.Items.Single();
			Assert.Equal("backup trunk", changed.Notes);
			Assert.True(changed.Active);
			Assert.Equal("trunk1", changed.ConfigurationId.Id);
			ErrorDataContract missing				= null;
			gone.PerformIfResponseIs404(e => missing = e);
			// Only the presence of an error id is checked, not its value.
			Assert.NotNull(missing.ErrorId);
		}

		[Fact]
		public void LineGroupAndStationGroupAreReadBack()
		{
			WebServiceUtility utility				= _Server.LogIn();
			var lineGroups							= new LineGroupsResource(utility);
			var stationGroups						= new StationGroupsResource(utility);
			// The group refers to trunk1 only by id.
			var group								= new LineGroupDataContract { ConfigurationId = new ConfigurationIdDataContract { Id = "outbound" }, Lines = new List<ConfigurationIdDataContract> { new ConfigurationIdDataContract { Id = "trunk1" } } };

			lineGroups.CreateLineGroup(new LineGroupsResource.CreateLineGroupRequestParameters(), group).Wait();
			var readGroup							= lineGroups.GetLineGroup(new LineGroupsResource.GetLineGroupRequestParameters { Id = "outbound" }).Result;
			// The station group is seeded straight on the server, since the test creates none
			// through the resource.
			StandInFixture.Put(utility, "configuration/station-groups/lobby", "{\"notes\":\"front desk\"}");
			// The list and the single read both cover the seeded lobby group.
			var listed								= stationGroups.GetStationGroups(new StationGroupsResource.GetStationGroupsRequestParameters()).Result;
			var readStations						= stationGroups.GetStationGroup(new StationGroupsResource.GetStationGroupRequestParameters { Id = "lobby" }).Result;

			LineGroupDataContract lineGroup			= null;
			readGroup.PerformIfResponseIs200(g => lineGroup = g);
			Assert.Equal("trunk1", lineGroup.Lines.Single().Id);
			StationGroupsDataContract all			= null;
			listed.PerformIfResponseIs200(g => all = g);
			Assert.Equal("lobby", all.Items.Single().ConfigurationId.Id);
			StationGroupDataContract stationGroup	= null;
			readStations.PerformIfResponseIs200(g => stationGroup = g);
			Assert.Equal("front desk", stationGroup.Notes);
		}

		[Fact]
		public void SettingsAreCreatedOrSetAndReadBack()
		{
			WebServiceUtility utility				= _Server.LogIn();
			var widgets								= new WidgetsResource(utility);
			var keywordSets							= new KeywordSetsResource(utility);
			var recorder							= new InteractionRecorderConfigurationResource(utility);

			// The widget configuration is JSON held as plain text, and it must come back character
			// for character.
			widgets.CreateWidget(new WidgetsResource.CreateWidgetRequestParameters(), new WidgetDataContract { ConfigurationId = new ConfigurationIdDataContract { Id = "crm" }, WidgetConfiguration = "{\"url\":\"/crm\"}" }).Wait();
			var widget								= widgets.GetWidget(new WidgetsResource.GetWidgetRequestParameters { Id = "crm" }).Result;
			// Every field of the keyword set is filled in; the read only checks Category.
			keywordSets.CreateKeywordSet(new KeywordSetsResource.CreateKeywordSetRequestParameters(), new KeywordSetDataContract
			{
				ConfigurationId						= new ConfigurationIdDataContract { Id = "courtesy" },
				CreatedDate							= new DateTime(2026, 1, 5, 0, 0, 0, DateTimeKind.Utc),
				LastModifiedDate					= new DateTime(2026, 1, 5, 0, 0, 0, DateTimeKind.Utc),
				CustomAttributes					= new List<CustomAttributeDataContract>(),
				Notes								= "",
				AccessControlGroupAssignment		= new ConfigurationIdDataContract { Id = "analysts" },
				Category							= "tone",
				Keywords							= new List<KeywordDataContract>()
			}).Wait();
			var keywordSet							= keywordSets.GetKeywordSet(new KeywordSetsResource.GetKeywordSetRequestParameters { Id = "courtesy" }).Result;
			// The recorder configuration has no id; the update sets only EnableSnippetRecordings.
			recorder.UpdateInteractionRecorderConfiguration(new InteractionRecorderConfigurationResource.UpdateInteractionRecorderConfigurationRequestParameters(), new InteractionRecorderConfigurationDataContract { EnableSnippetRecordings = true }).Wait();
			var recording							= recorder.GetInteractionRecorderConfiguration(new InteractionRecorderConfigurationResource.GetInteractionRecorderConfigurationRequestParameters()).Result;

			WidgetDataContract readWidget			= null;
			widget.PerformIfResponseIs200(w => readWidget = w);
			Assert.Equal("{\"url\":\"/crm\"}", readWidget.WidgetConfiguration);
			KeywordSetDataContract readSet			= null;
			keywordSet.PerformIfResponseIs200(k => readSet = k);
			Assert.Equal("tone", readSet.Category);
			InteractionRecorderConfigurationDataContract readRecorder = null;
			recording.PerformIfResponseIs200(r => readRecorder = r);
			Assert.True(readRecorder.EnableSnippetRecordings);
			// ForceHandsetPlayback was never set, so it must come back without a value.
			Assert.False(readRecorder.ForceHandsetPlaybackHasValue);
		}

		[Fact]
		public void SalesforceCtiAttributeMapIsAddedToItsConfiguration()
		{
			WebServiceUtility utility				= _Server.LogIn();
			var configurations						= new SalesforceCtiConfigurationsResource(utility);
			// This map is part of the configuration when it is created, so the bulk add below
			// extends a list that already has one entry.
			var held								= new SalesforceCtiAttributeMapDataContract { CallAttribute = "Eic_CallId", SalesforceField = "Call_Id__c" };
			configurations.CreateSalesforceCTIConfiguration(new SalesforceCtiConfigurationsResource.CreateSalesforceCTIConfigurationRequestParameters(), new SalesforceCTIConfigurationDataContract
			{
				ConfigurationId						= new ConfigurationIdDataContract { Id = "crm-us" },
				CreatedDate							= new DateTime(2026, 1, 5, 0, 0, 0, DateTimeKind.Utc),
				LastModifiedDate					= new DateTime(2026, 1, 5, 0, 0, 0, DateTimeKind.Utc),
				CustomAttributes					= new List<CustomAttributeDataContract>(),
				Notes								= "",
				SalesforceCtiAttributeMaps			= new List<SalesforceCtiAttributeMapDataContract> { held },
				SaveWrapTimeField					= "",
				SpeedDialDirectory					= "",
				SpeedDialNumber						= "",
				CreateCallLogForInternalCalls		= false,
				CreateCallLogOnInteractionsNotConnected = false,
				OpenAndEditCallLogOnDisconnect		= false,
				PopAccountCodeDialogOnDisconnect	= false,
				SendScreenPopOnAlerting				= true,
				ShowAdvancedTransferButton			= false,
				ShowSpeedDial						= false,
				UseAdvancedDial						= false
			}).Wait();

			// The bulk update only adds one map. The response lists sub-object ids, which are the
			// CallAttribute values.
			var added								= new SalesforceCtiAttributeMapsResource(utility).UpdateSalesforceCtiAttributeMap(new SalesforceCtiAttributeMapsResource.UpdateSalesforceCtiAttributeMapRequestParameters { Id = "crm-us" }, new SalesforceCtiAttributeMapsBulkUpdateDataContract
			{
				Add									= new List<SalesforceCtiAttributeMapDataContract> { new SalesforceCtiAttributeMapDataContract { CallAttribute = "Eic_RemoteTn", SalesforceField = "Caller_Phone__c" } }
			}).Result;
			var read								= configurations.GetSalesforceCTIConfiguration(new SalesforceCtiConfigurationsResource.GetSalesforceCTIConfigurationRequestParameters { Id = "crm-us" }).Result;

			SubObjectSetDataContract maps			= null;
			added.PerformIfResponseIs200(s => maps = s);
			// The existing map comes before the added one: Eic_CallId, then Eic_RemoteTn.
			Assert.Equal(new[] { "Eic_CallId", "Eic_RemoteTn" }, maps.SubObjects.Select(m => m.Id));
			SalesforceCTIConfigurationDataContract configuration = null;
			read.PerformIfResponseIs200(c => configuration = c);
			// A full read shows the same two maps in the same order, by their Salesforce field.
			Assert.Equal(new[] { "Call_Id__c", "Caller_Phone__c" }, configuration.SalesforceCtiAttributeMaps.Select(m => m.SalesforceField));
		}

		[Fact]
		public void TransactionIsBegunAndEndedOnce()
		{
			WebServiceUtility utility				= _Server.LogIn();
			var transactionEnd						= new TransactionEndResource(utility);

			// Begin returns the transaction id that both end calls use.
			var begun								= new TransactionResource(utility).BeginTransaction(new TransactionResource.BeginTransactionRequestParameters()).Result;
			TransactionResponseDataContract transaction = null;
			begun.PerformIfResponseIs200(t => transaction = t);
			var ended								= transactionEnd.EndTransaction(new TransactionEndResource.EndTransactionRequestParameters { TransactionId = transaction.Id }).Result;
			// Ending the same id again is expected to be refused with a 400.
			var endedAgain							= transactionEnd.EndTransaction(new TransactionEndResource.EndTransactionRequestParameters { TransactionId = transaction.Id }).Result;

			bool wasEnded							= false;
			ended.PerformIfResponseIs204(() => wasEnded = true);
			Assert.True(wasEnded);
			ErrorDataContract refused				= null;
			endedAgain.PerformIfResponseIs400(e => refused = e);
			Assert.NotNull(refused.ErrorId);
		}

		[Fact]
		public void ServerHeldConfigurationIsRead()
		{
			WebServiceUtility utility				= _Server.LogIn();
			// Five objects are seeded at their configuration paths, then each is read through its
			// own resource.
			StandInFixture.Put(utility, "configuration/interaction-dialer-call-list-acls/leads", "{\"configurationId\":{\"id\":\"leads\"}}");
			StandInFixture.Put(utility, "configuration/interaction-optimizer-scheduling-units/east", "{\"configurationId\":{\"id\":\"east\"}}");
			StandInFixture.Put(utility, "configuration/interaction-message-store-mailbox/users", "{\"users\":[{\"id\":{\"id\":\"agent1\"},\"emailAddress\":\"agent1@example.test\",\"mailbox\":\"agent1\"}]}");
			StandInFixture.Put(utility, "configuration/historical-reports/daily", "{\"configurationId\":{\"id\":\"daily\"}}");
			StandInFixture.Put(utility, "configuration/peer-sites/north", "{\"notes\":\"second site\"}");

			var acl									= new InteractionDialerCallListAclsResource(utility).GetInteractionDialerCallListAcl(new InteractionDialerCallListAclsResource.GetInteractionDialerCallListAclRequestParameters { Id = "leads" }).Result;
			var unit								= new InteractionOptimizerSchedulingUnitsResource(utility).GetInteractionOptimizerSchedulingUnits(new InteractionOptimizerSchedulingUnitsResource.GetInteractionOptimizerSchedulingUnitsRequestParameters()).Result;
			// Reads the mailbox user list seeded above, which holds one user.
			var users								= new UsersResource(utility).Users(new UsersResource.UsersRequestParameters()).Result;
			var report								= new HistoricalReportsResource(utility).GetHistoricalReport(new HistoricalReportsResource.GetHistoricalReportRequestParameters { Id = "daily" }).Result;
			var site								= new PeerSitesResource(utility).GetPeerSite(new PeerSitesResource.GetPeerSiteRequestParameters { Id = "north" }).Result;

			InteractionDialerCallListAclDataContract readAcl = null;
			acl.PerformIfResponseIs200(a => readAcl = a);
			Assert.Equal("leads", readAcl.ConfigurationId.Id);
			InteractionOptimizerSchedulingUnitsDataContract units = null;
			unit.PerformIfResponseIs200(u => units = u);
			// The list call returns the one seeded scheduling unit, so Single holds.
			Assert.Equal("east", units.Items.Single().ConfigurationId.Id);
			UsersResultDataContract mailUsers		= null;
			users.PerformIfResponseIs200(u => mailUsers = u);
			Assert.Equal("agent1@example.test", mailUsers.Users.Single().EmailAddress);
			HistoricalReportDataContract readReport	= null;
			report.PerformIfResponseIs200(r => readReport = r);
			Assert.Equal("daily", readReport.ConfigurationId.Id);
			PeerSiteDataContract readSite			= null;
			site.PerformIfResponseIs200(p => readSite = p);
			Assert.Equal("second site", readSite.Notes);
		}

		[Fact]
		public void CreateWithoutBodyThrowsAndSendsNothing()
		{
			// Wraps the login so that the number of requests sent can be checked after the calls.
			var utility								= new CountingUtility(_Server.LogIn());
			// Each lambda passes a null body. Assert.Throws only sees an exception thrown
			// synchronously; a faulted task returned here would be dropped and the test would
			// fail.
			Action createLine						= () => new LinesResource(utility).CreateLine(new LinesResource.CreateLineRequestParameters(), null);
			Action createKeywordSet					= () => new KeywordSetsResource(utility).CreateKeywordSet(new KeywordSetsResource.CreateKeywordSetRequestParameters(), null);

			Assert.Throws<ArgumentNullException>(createLine);
			Assert.Throws<ArgumentNullException>(createKeywordSet);
			// Zero calls shows both creates threw before reaching CallAsync.
			Assert.Equal(0, utility.Calls);
		}

		/// <summary>
		/// Passes every call on to the logged-in utility and counts the calls sent.
		/// </summary>
		sealed class CountingUtility : IWebServiceUtility
		{
			/// <summary>
			/// Every member forwards to this utility.
			/// </summary>
			readonly IWebServiceUtility _Inner;

			/// <summary>
			/// Only CallAsync increments this; building a URI or reading a session parameter does
			/// not count as a call.
			/// </summary>
			public int Calls;

			public CountingUtility(IWebServiceUtility inner)
			{
				_Inner								= inner;
			}

			public Uri CreateUri(string resourcePath, string queryString)
			{
				return _Inner.CreateUri(resourcePath, queryString);
			}

			/// <summary>
			/// Counts before forwarding, so a call that then fails is still counted.
			/// </summary>
			public Task<IWebServiceResponse> CallAsync(Uri uri, string method, string jsonRequest, IDictionary<string, object> headers)
			{
				Calls++;
				return _Inner.CallAsync(uri, method, jsonRequest, headers);
			}

			public object GetSessionParameter(string parameterName)
			{
				return _Inner.GetSessionParameter(parameterName);
			}
		}

	}
}
