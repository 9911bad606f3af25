using System.Collections.Generic;
using System.Linq;
using System.Net;
using PELMEDEX.ICWS;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.ICWS.Configuration.System;
using PELMEDEX.TALRATEC.Configuration.System;
using PELMEDEX.WebServices.Core;
using Xunit;

namespace PELMEDEX.Tests
{
	/// <summary>
	/// The system configuration jobs through their resources against the stand-in: actions,
	/// positions, status messages and layouts created, read, listed, changed and deleted; server
	/// and system parameters set and read back; the problem reporter, a contact list source and a
	/// dial plan classification changed in part and read with and without select; the image
	/// resource categories and license allocations of the TALRATEC routes listed and read; a read
	/// of what was never created.
	/// </summary>
	public class SystemConfigurationTests : IClassFixture<StandInFixture>
	{
		/// <summary>
		/// One server serves every test in this class, so what one test writes may be seen by
		/// another. The listing check in the first test expects exactly its own four items, which
		/// holds only while no other test here creates actions, positions, status messages or
		/// layouts.
		/// </summary>
		readonly StandInFixture _Server;

		public SystemConfigurationTests(StandInFixture server)
		{
			_Server									= server;
		}

		/// <summary>
		/// Sets only Id. DisplayName stays unset, unlike the classification seeded later, whose
		/// display name is read back.
		/// </summary>
		static ConfigurationIdDataContract Id(string id)
		{
			return new ConfigurationIdDataContract { Id = id };
		}

		[Fact]
		public void ActionsPositionsStatusMessagesAndLayoutsAreCreatedReadListedChangedAndDeleted()
		{
			WebServiceUtility utility				= _Server.LogIn();
			var actions								= new ActionsResource(utility);
			var positions							= new PositionsResource(utility);
			var statusMessages						= new StatusMessagesResource(utility);
			var layouts								= new LayoutsResource(utility);

			// Each .Result waits, so the creates run in array order. The position names layout
			// "floor" before that layout exists, and Created is still expected for it.
			var created								= new[]
			{
				actions.CreateAction(new ActionsResource.CreateActionRequestParameters(), new ActionDataContract { ConfigurationId = Id("wrap-up"), Notes = "action" }).Result.StatusCode,
				positions.CreatePosition(new PositionsResource.CreatePositionRequestParameters(), new PositionDataContract { ConfigurationId = Id("desk-1"), Layout = Id("floor") }).Result.StatusCode,
				statusMessages.CreateStatusMessage(new StatusMessagesResource.CreateStatusMessageRequestParameters(), new StatusMessageDataContract { ConfigurationId = Id("lunch"), Group = "breaks" }).Result.StatusCode,
				layouts.CreateLayout(new LayoutsResource.CreateLayoutRequestParameters(), new LayoutDataContract { ConfigurationId = Id("floor"), Description = "first" }).Result.StatusCode
			};
			Assert.All(created, status => Assert.Equal(HttpStatusCode.Created, status));

			// Each get adds one value if it answers 200: the action's notes, the position's layout
			// id, the message's group and the layout's description, giving action, floor, breaks,
			// first.
			var read								= new List<string>();
			actions.GetAction(new ActionsResource.GetActionRequestParameters { Id = "wrap-up" }).Result.PerformIfResponseIs200(a => read.Add(a.Notes));
			positions.GetPosition(new PositionsResource.GetPositionRequestParameters { Id = "desk-1" }).Result.PerformIfResponseIs200(p => read.Add(p.Layout.Id));
			statusMessages.GetStatusMessage(new StatusMessagesResource.GetStatusMessageRequestParameters { Id = "lunch" }).Result.PerformIfResponseIs200(m => read.Add(m.Group));
			layouts.GetLayout(new LayoutsResource.GetLayoutRequestParameters { Id = "floor" }).Result.PerformIfResponseIs200(l => read.Add(l.Description));
			Assert.Equal(new[] { "action", "floor", "breaks", "first" }, read);

			// The four listings are joined in call order. The expected array holds one id per
			// listing, so each listing must return just the item created above.
			var listed								= new List<string>();
			actions.GetActions(new ActionsResource.GetActionsRequestParameters()).Result.PerformIfResponseIs200(l => listed.AddRange(l.Items.Select(i => i.ConfigurationId.Id)));
			positions.GetPositions(new PositionsResource.GetPositionsRequestParameters()).Result.PerformIfResponseIs200(l => listed.AddRange(l.Items.Select(i => i.ConfigurationId.Id)));
			statusMessages.GetStatusMessages(new StatusMessagesResource.GetStatusMessagesRequestParameters()).Result.PerformIfResponseIs200(l => listed.AddRange(l.Items.Select(i => i.ConfigurationId.Id)));
			layouts.GetLayouts(new LayoutsResource.GetLayoutsRequestParameters()).Result.PerformIfResponseIs200(l => listed.AddRange(l.Items.Select(i => i.ConfigurationId.Id)));
			Assert.Equal(new[] { "wrap-up", "desk-1", "lunch", "floor" }, listed);

			// The body carries only Description. The result's Id must echo the route id "floor",
			// and the read that follows must show "second".
			string changedId						= null;
			layouts.UpdateLayout(new LayoutsResource.UpdateLayoutRequestParameters { Id = "floor" }, new LayoutDataContract { Description = "second" }).Result.PerformIfResponseIs200(r => changedId = r.Id);
			LayoutDataContract layout				= null;
			layouts.GetLayout(new LayoutsResource.GetLayoutRequestParameters { Id = "floor" }).Result.PerformIfResponseIs200(l => layout = l);
			Assert.Equal("floor", changedId);
			Assert.Equal("second", layout.Description);

			// The flag is set only when the delete's response is a success. A get of the same id
			// must then give 404.
			bool deleted							= false;
			statusMessages.DeleteStatusMessage(new StatusMessagesResource.DeleteStatusMessageRequestParameters { Id = "lunch" }).Result.PerformOnSuccessResponse(s => deleted = true);
			Assert.True(deleted);
			Assert.Equal(HttpStatusCode.NotFound, statusMessages.GetStatusMessage(new StatusMessagesResource.GetStatusMessageRequestParameters { Id = "lunch" }).Result.StatusCode);
		}

		[Fact]
		public void ServerAndSystemParametersAreSetAndReadBack()
		{
			WebServiceUtility utility				= _Server.LogIn();
			var serverParameters					= new ServerParametersResource(utility);
			var systemParameters					= new SystemParametersResource(utility);

			// Parameters are addressed by name, spaces included. Values travel as strings, so the
			// log level is "3" and is compared as text when read back.
			var serverSet							= serverParameters.UpdateServerParameter(new ServerParametersResource.UpdateServerParameterRequestParameters { Id = "Log Level" }, new ServerParameterDataContract { Value = "3" }).Result;
			var systemSet							= systemParameters.UpdateSystemParameter(new SystemParametersResource.UpdateSystemParameterRequestParameters { Id = "Site Name" }, new SystemParameterDataContract { Value = "north" }).Result;

			Assert.Equal(HttpStatusCode.OK, serverSet.StatusCode);
			Assert.Equal(HttpStatusCode.OK, systemSet.StatusCode);
			ServerParameterDataContract serverParameter = null;
			serverParameters.GetServerParameter(new ServerParametersResource.GetServerParameterRequestParameters { Id = "Log Level" }).Result.PerformIfResponseIs200(p => serverParameter = p);
			Assert.Equal("3", serverParameter.Value);
			SystemParameterDataContract systemParameter = null;
			systemParameters.GetSystemParameter(new SystemParametersResource.GetSystemParameterRequestParameters { Id = "Site Name" }).Result.PerformIfResponseIs200(p => systemParameter = p);
			Assert.Equal("north", systemParameter.Value);
		}

		[Fact]
		public void ProblemReporterContactListSourceAndDialPlanClassificationAreChangedInPartAndReadWithAndWithoutSelect()
		{
			WebServiceUtility utility				= _Server.LogIn();
			var problemReporter						= new ProblemReporterResource(utility);
			var contactListSources					= new ContactListSourcesResource(utility);
			var classifications						= new DialPlanClassificationsResource(utility);

			// The first update sets notes and one address, and the second sets only notes. The
			// later reads show notes "second" with the address kept, so an update leaves the
			// fields it does not send unchanged.
			problemReporter.UpdateProblemReporter(new ProblemReporterResource.UpdateProblemReporterRequestParameters(), new ProblemReporterDataContract { Notes = "first", EmailAddresses = new List<string> { "ops@example.test" } }).Wait();
			problemReporter.UpdateProblemReporter(new ProblemReporterResource.UpdateProblemReporterRequestParameters(), new ProblemReporterDataContract { Notes = "second" }).Wait();
			// Put twice at the same path, first with id, notes and label, then with notes alone. A
			// full read must show "customers", and the label must survive the second put.
			StandInFixture.Put(utility, "configuration/contact-list-sources/crm", new ContactListSourceDataContract { ConfigurationId = Id("crm"), Notes = "leads", Label = new MultiLanguageStringDataContract { DefaultValue = "CRM" } }.SerializeToJson());
			StandInFixture.Put(utility, "configuration/contact-list-sources/crm", new ContactListSourceDataContract { Notes = "customers" }.SerializeToJson());
			// The display name "Local" is sent only in the first put and must still be there after
			// the second put changes notes to "region".
			StandInFixture.Put(utility, "configuration/dial-plan-classifications/local", new DialPlanClassificationDataContract { ConfigurationId = new ConfigurationIdDataContract { Id = "local", DisplayName = "Local" }, Notes = "city" }.SerializeToJson());
			StandInFixture.Put(utility, "configuration/dial-plan-classifications/local", new DialPlanClassificationDataContract { Notes = "region" }.SerializeToJson());

			var read								= new List<object>();
			// With select "notes" only the notes come back, so EmailAddressesHasValue is False and
			// the entry reads "second False".
			problemReporter.GetProblemReporter(new ProblemReporterResource.GetProblemReporterRequestParameters { Select = "notes" }).Result.PerformIfResponseIs200(p => read.Add(p.Notes + " " + p.EmailAddressesHasValue));
			problemReporter.GetProblemReporter(new ProblemReporterResource.GetProblemReporterRequestParameters()).Result.PerformIfResponseIs200(p => read.Add(p.EmailAddresses.Single()));
			contactListSources.GetContactListSource(new ContactListSourcesResource.GetContactListSourceRequestParameters { Id = "crm", Select = "label" }).Result.PerformIfResponseIs200(c => read.Add(c.Label.DefaultValue + " " + c.NotesHasValue));
			contactListSources.GetContactListSource(new ContactListSourcesResource.GetContactListSourceRequestParameters { Id = "crm" }).Result.PerformIfResponseIs200(c => read.Add(c.Notes));
			classifications.GetDialPlanClassification(new DialPlanClassificationsResource.GetDialPlanClassificationRequestParameters { Id = "local", Select = "notes" }).Result.PerformIfResponseIs200(d => read.Add(d.Notes));
			classifications.GetDialPlanClassification(new DialPlanClassificationsResource.GetDialPlanClassificationRequestParameters { Id = "local" }).Result.PerformIfResponseIs200(d => read.Add(d.ConfigurationId.DisplayName));

			// The list holds two entries per object: first the value from the selected read, then
			// the value from the full read.
			Assert.Equal(new object[] { "second False", "ops@example.test", "CRM False", "customers", "region", "Local" }, read);
		}

		[Fact]
		public void ReadingWhatWasNeverCreatedGivesTheServersError()
		{
			var actions								= new ActionsResource(_Server.LogIn());

			var read								= actions.GetAction(new ActionsResource.GetActionRequestParameters { Id = "never" }).Result;

			ErrorDataContract error					= null;
			read.PerformIfResponseIs404(e => error = e);
			Assert.Equal("error.request.notFound", error.ErrorId);
			Assert.Contains("configuration/actions/never", error.Message);
		}

		[Fact]
		public void TalratecImageResourceCategoriesAndLicenseAllocationsAreListedAndRead()
		{
			WebServiceUtility utility				= _Server.LogIn();
			// The login stored the token only under the first route's name. The wrapper also
			// returns it under the name used by the other route's resources, so Put and the
			// resources below can send it.
			utility.SessionParameters				= new TalratecSessionParameters((AuthenticationParameters)utility.SessionParameters);
			// The root and header name are given explicitly in place of Put's defaults.
			StandInFixture.Put(utility, "configuration/license-allocations/agent", new LicenseAllocationDataContract { ConfigurationId = Id("agent"), TotalCount = 5 }.SerializeToJson(), "talratec", "PELMEDEX-TALRATEC-CSRF-Token");
			StandInFixture.Put(utility, "configuration/image-resource-categories/icons", new ImageResourceCategoryDataContract { ConfigurationId = Id("icons"), Notes = "toolbar" }.SerializeToJson(), "talratec", "PELMEDEX-TALRATEC-CSRF-Token");
			var licenses							= new LicenseAllocationsResource(utility);
			var categories							= new ImageResourceCategoriesResource(utility);

			var read								= new List<object>();
			licenses.GetLicenseAllocations(new LicenseAllocationsResource.GetLicenseAllocationsRequestParameters()).Result.PerformIfResponseIs200(l => read.AddRange(l.Items.Select(i => i.ConfigurationId.Id)));
			licenses.GetLicenseAllocation(new LicenseAllocationsResource.GetLicenseAllocationRequestParameters { Id = "agent" }).Result.PerformIfResponseIs200(l => read.Add(l.TotalCount));
			categories.GetImageResourceCategories(new ImageResourceCategoriesResource.GetImageResourceCategoriesRequestParameters()).Result.PerformIfResponseIs200(l => read.AddRange(l.Items.Select(i => i.ConfigurationId.Id)));
			categories.GetImageResourceCategory(new ImageResourceCategoriesResource.GetImageResourceCategoryRequestParameters { Id = "icons" }).Result.PerformIfResponseIs200(c => read.Add(c.Notes));

			// The listing ids come before each single read: agent, its total count 5, icons, then
			// the category's notes.
			Assert.Equal(new object[] { "agent", 5, "icons", "toolbar" }, read);
		}


		/// <summary>
		/// The session's values as a caller of the TALRATEC routes passes them: its CSRF token also
		/// under the name those resources read.
		/// </summary>
		sealed class TalratecSessionParameters : ISessionParameters
		{
			readonly AuthenticationParameters _Session;

			public TalratecSessionParameters(AuthenticationParameters session)
			{
				_Session							= session;
			}

			public object GetParameter(string parameterName)
			{
				// Only the other route's CSRF header name maps to the stored token. Cookie,
				// sessionId and every other name go to the wrapped session unchanged.
				return parameterName == "PELMEDEX-TALRATEC-CSRF-Token" ? _Session.PELMEDEX_ICWS_CSRF_Token : _Session.GetParameter(parameterName);
			}
		}
	}
}
