/*
 * Drives the journey map, dialer and workforce resource clients end to end against a shared server
 * fixture. Each test logs in afresh through the fixture and builds every resource object on the
 * returned WebServiceUtility. Calls block on each task's Result. Outcomes are captured through the
 * PerformIfResponseIsNNN helpers into a captured variable or a list of step names, and the
 * assertions run only after all calls are made. A step that answers with another status therefore
 * shows up later as a null or a missing entry. One test skips the server and round-trips dialer
 * contracts through JSON directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Dialer;
using PELMEDEX.ICWS.Dialer.Dialer;
using PELMEDEX.ICWS.Journeymap;
using PELMEDEX.ICWS.Wfm;
using PELMEDEX.WebServices.Core;
using Xunit;

namespace PELMEDEX.Tests
{
	/// <summary>
	/// The journey map, dialer and workforce jobs of a logged-in session against the stand-in.
	/// </summary>
	public class JourneysDialerWfmTests : IClassFixture<StandInFixture>
	{
		/// <summary>
		/// xUnit creates one fixture per test class, so server state such as individuals,
		/// organizations and trade requests carries over between these tests. That is why the tests
		/// pick fresh ids or filter by the id they got back, rather than counting totals.
		/// </summary>
		readonly StandInFixture _Server;

		/// <summary>
		/// xUnit supplies the shared fixture instance here; the constructor only keeps a reference
		/// to it.
		/// </summary>
		public JourneysDialerWfmTests(StandInFixture server)
		{
			_Server									= server;
		}

		[Fact]
		public void JourneyMapRecordsAnIndividualAndALocationAndResolvesAnInteraction()
		{
			WebServiceUtility utility				= _Server.LogIn();
			var individuals							= new IndividualResource(utility);
			var organizations						= new OrganizationResource(utility);
			// The "N" format gives 32 hex digits without hyphens, making the id unique even though
			// earlier tests have written to the same server.
			string individualId						= Guid.NewGuid().ToString("N");

			// The update targets an id that was never added. The test expects it to answer 204 and
			// thereby record the individual, which the read on the next line depends on. The
			// status is only checked further down, so the order of done reflects the order of
			// checks.
			var recorded							= individuals.UpdateIndividual(new IndividualResource.UpdateIndividualRequestParameters { IndividualId = individualId },
				new EditableIndividualContactEntryDataContract { IndividualInfo = new IndividualDataContract { FirstName = "Ada", LastName = "Byron" } }).Result;
			IndividualContactEntryDataContract individual = null;
			// If this read is not a 200, individual stays null and the assertion further down
			// fails with a NullReferenceException instead of an assertion message.
			individuals.GetIndividual(new IndividualResource.GetIndividualRequestParameters { IndividualId = individualId }).Result.PerformIfResponseIs200(i => individual = i);
			OrganizationEntryIdDataContract added	= null;
			// The organization and its single location are added in one call; the 201 body
			// supplies the organization id used next.
			organizations.AddOrganization(new OrganizationResource.AddOrganizationRequestParameters(), new OrganizationEntryDataContract
			{
				Organization						= new OrganizationDataContract { Name = "Harbour Ltd" },
				Locations							= new List<LocationDataContract> { new LocationDataContract { LocationName = "Quay 4" } }
			}).Result.PerformIfResponseIs201(a => added = a);
			OrganizationInfoDataContract organization = null;
			organizations.GetOrganization(new OrganizationResource.GetOrganizationRequestParameters { OrganizationId = added.OrganizationId }).Result.PerformIfResponseIs200(o => organization = o);
			EditableLocationInfoDataContract location = null;
			// Index 0 is the only location added above, so its id reaches the location read.
			new LocationResource(utility).GetLocation(new LocationResource.GetLocationRequestParameters { LocationId = organization.LocationsList[0].LocationId }).Result.PerformIfResponseIs200(l => location = l);
			// Links interaction "1001" to the individual recorded above by its generated id.
			var resolved							= new ResolveInteractionResource(utility).ResolveInteraction(new ResolveInteractionResource.ResolveInteractionRequestParameters(),
				new ResolveInteractionDataContract { IcInteractionId = "1001", IndivId = individualId }).Result;

			var done								= new List<string>();
			recorded.PerformIfResponseIs204(() => done.Add("recorded"));
			Assert.Equal("Ada", individual.IndividualInfo.FirstName);
			Assert.Equal("Harbour Ltd", organization.Organization.Name);
			Assert.Equal("Quay 4", location.Location.LocationName);
			resolved.PerformIfResponseIs204(() => done.Add("resolved"));
			// Requires both 204 checks to have fired, in the order they were checked.
			Assert.Equal(new[] { "recorded", "resolved" }, done);
		}

		[Fact]
		public void JourneyMapListsTheOrganizationsAndIndividualsAdded()
		{
			WebServiceUtility utility				= _Server.LogIn();
			var individuals							= new IndividualResource(utility);
			var organizations						= new OrganizationResource(utility);

			IndividualEntryIdDataContract added		= null;
			individuals.AddIndividual(new IndividualResource.AddIndividualRequestParameters(), new IndividualEntryDataContract
			{
				Individual							= new IndividualDataContract { FirstName = "Grace", LastName = "Hopper" },
				IndividualAddresses					= new List<AddressDataContract>(),
				IndividualContact					= new List<PELMEDEX.ICWS.Journeymap.ContactDataContract>()
			}).Result.PerformIfResponseIs201(a => added = a);
			IndividualInfoListDataContract listed	= null;
			// The listing may also hold individuals from other tests, so the assertion below
			// filters by the returned EntryId.
			individuals.GetIndividuals(new IndividualResource.GetIndividualsRequestParameters()).Result.PerformIfResponseIs200(l => listed = l);
			OrganizationEntryIdDataContract organization = null;
			// This organization is added without locations, only a name.
			organizations.AddOrganization(new OrganizationResource.AddOrganizationRequestParameters(), new OrganizationEntryDataContract { Organization = new OrganizationDataContract { Name = "Lighthouse Co" } }).Result.PerformIfResponseIs201(o => organization = o);
			OrganizationInfoListDataContract listedOrganizations = null;
			organizations.GetOrganizations(new OrganizationResource.GetOrganizationsRequestParameters()).Result.PerformIfResponseIs200(l => listedOrganizations = l);

			// Assert.Single with a predicate throws on zero or several matches and otherwise
			// returns the match, whose name is then compared.
			Assert.Equal("Grace", Assert.Single(listed.IndividualList, i => i.IndividualId == added.EntryId).FirstName);
			Assert.Equal("Lighthouse Co", Assert.Single(listedOrganizations.OrganizationList, o => o.OrganizationId == organization.OrganizationId).OrganizationName);
		}

		[Fact]
		public void DialerAgentWorksACampaignFromLogInToLogOff()
		{
			WebServiceUtility utility				= _Server.LogIn();
			// The same campaign list is reused for ReadyForCalls and LogOff, so the agent leaves
			// exactly the campaigns it readied for.
			var campaigns							= new List<string> { "winter-renewals-2027" };
			var done								= new List<string>();

			// Steps follow an agent session: log in, ready, write call data, read it back, query
			// the call list, disposition, break, end break and log off. UpdateCallData and
			// RequestBreak are expected to answer 202, the rest 200.
			new LogInResource(utility).LogIn(new LogInResource.LogInRequestParameters(), new LogInParametersDataContract { CampaignId = "winter-renewals-2027" }).Result.PerformIfResponseIs200(() => done.Add("log-in"));
			new ReadyForCallsResource(utility).ReadyForCalls(new ReadyForCallsResource.ReadyForCallsRequestParameters(), new StartReceivingParametersDataContract { CampaignIds = campaigns }).Result.PerformIfResponseIs200(() => done.Add("ready"));
			// The "notes" attribute written to call-7731 here is what both the contact-data read
			// and the call-list query are later expected to return.
			new UpdateCallDataResource(utility).UpdateCallData(new UpdateCallDataResource.UpdateCallDataRequestParameters(),
				new UpdateCallDataParametersDataContract { CallId = "call-7731", CampaignId = "winter-renewals-2027", CallAttributes = new Dictionary<string, string> { ["notes"] = "call back" } }).Result.PerformIfResponseIs202(() => done.Add("call data"));
			RequestContactDataResponseDataContract contactData = null;
			new RequestContactDataResource(utility).RequestContactData(new RequestContactDataResource.RequestContactDataRequestParameters(),
				new RequestContactDataParametersDataContract { CallId = "call-7731", CampaignId = "winter-renewals-2027" }).Result.PerformIfResponseIs200(c => contactData = c);
			CallListQueryResponseDataContract callList = null;
			// A Select against the call-list table named after the campaign, with empty connection
			// id and statement; the assertions expect exactly one record back.
			new PerformCallListQueryResource(utility).PerformCallListQuery(new PerformCallListQueryResource.PerformCallListQueryRequestParameters(), new PerformCallListQueryParametersDataContract
			{
				Connectionid						= "",
				Command								= new DbCommandParametersDataContract { Contactlisttable = "winter-renewals-2027", Statement = "", Commandtype = DbCommandTypeDataContract.EDBCommandType_Select, Tabletype = DbTableTypeDataContract.CallList }
			}).Result.PerformIfResponseIs200(q => callList = q);
			new DispositionResource(utility).Disposition(new DispositionResource.DispositionRequestParameters(), new PELMEDEX.ICWS.Dialer.DispositionParametersDataContract { Label = "Success" }).Result.PerformIfResponseIs200(() => done.Add("disposition"));
			new RequestBreakResource(utility).RequestBreak(new RequestBreakResource.RequestBreakRequestParameters()).Result.PerformIfResponseIs202(() => done.Add("break"));
			new EndBreakResource(utility).EndBreak(new EndBreakResource.EndBreakRequestParameters()).Result.PerformIfResponseIs200(() => done.Add("end break"));
			new LogOffResource(utility).LogOff(new LogOffResource.LogOffRequestParameters(), new LogOffParametersDataContract { CampaignIds = campaigns }).Result.PerformIfResponseIs200(() => done.Add("log-off"));

			// The contact-data read and the call-list query are absent here because they are
			// checked through their own variables below.
			Assert.Equal(new[] { "log-in", "ready", "call data", "disposition", "break", "end break", "log-off" }, done);
			Assert.Equal("call back", Assert.Single(contactData.Contacts).Contactdata["notes"]);
			DialerContactDataDataContract row		= Assert.Single(callList.Records);
			Assert.Equal("call-7731", row.Identity);
			Assert.Equal("call back", row.Values["notes"]);
		}

		[Fact]
		public void DialerMessageAndContactDataLeaveTheirAbsentOptionalMembersUnset()
		{
			// CreateFromJson on the base message type chooses the concrete type from "__type";
			// Assert.IsType demands that exact type and returns it cast.
			var campaigns							= Assert.IsType<AvailableCampaignsMessageDataContract>(PELMEDEX.ICWS.Messaging.MessageDataContract.CreateFromJson(
				"{\"__type\":\"urn:pelmedex.com:dialer:availableCampaignsMessage\",\"campaignsAdded\":[]}"));
			var noContact							= RequestContactDataResponseDataContract.CreateFromJson("{}");

			// An empty "campaignsAdded" array still counts as present, while the omitted
			// agentHasLogonCampaignRight member stays unset.
			Assert.True(campaigns.CampaignsAddedHasValue);
			Assert.False(campaigns.AgentHasLogonCampaignRightHasValue);
			Assert.False(noContact.ContactsHasValue);
			// Serialization writes only members that are set, so each contract reproduces its
			// input text exactly, key order included; the empty object comes back as "{}".
			Assert.Equal("{\"__type\":\"urn:pelmedex.com:dialer:availableCampaignsMessage\",\"campaignsAdded\":[]}", campaigns.SerializeToJson());
			Assert.Equal("{}", noContact.SerializeToJson());
		}

		[Fact]
		public void DialerLogInRefusedComesBackAsTheCampaignLogOnError()
		{
			// An empty campaign id is expected to be refused with a 400.
			var refused								= new LogInResource(_Server.LogIn()).LogIn(new LogInResource.LogInRequestParameters(), new LogInParametersDataContract { CampaignId = "" }).Result;

			ErrorDataContract error					= null;
			refused.PerformIfResponseIs400(e => error = e);
			// The 400 body must deserialize as the campaign logon error subtype, not the plain
			// error contract, for its code to be read.
			var logonError							= Assert.IsType<CampaignLogonErrorDataContract>(error);
			Assert.Equal(CampaignLogonErrorCodeDataContract.CampaignNotFound, logonError.LogonError);
		}

		[Fact]
		public void WorkforceRequestsTimeOffReadsTheScheduleRangeAndTradesAShift()
		{
			WebServiceUtility utility				= _Server.LogIn();
			// The start is fixed with Kind Utc so it compares directly with the UTC values checked
			// at the end.
			var start								= new DateTime(2026, 12, 24, 8, 0, 0, DateTimeKind.Utc);

			TimeOffRequestDataContract timeOff		= null;
			// 480 minutes matches the span from StartUtc to EndUtc, which is 8 hours.
			new TimeOffResource(utility).AddTimeOffRequest(new TimeOffResource.AddTimeOffRequestRequestParameters(),
				new TimeOffRequestDataContract
				{
					// A time-off request writes every one of its members: each is sent as required.
					RequestType						= TimeOffRequestTypeDataContract.FullDay,
					RequestState					= TimeOffRequestStateDataContract.Pending,
					LengthInMinutes					= 480,
					Description						= "family visit",
					StartUtc						= start,
					EndUtc							= start.AddHours(8),
					ActivityCodeId					= "vacation",
					TimeOffRequestId				= "",
					CicUserName						= "agent1",
					IsPaidTime						= true,
					SubmittedUserId					= "agent1",
					SubmittedDateTimeUtc			= start.AddDays(-7),
					ReviewerUserId					= "",
					ReviewedDateTimeUtc				= start.AddDays(-7),
					WaitlistReason					= WaitlistReasonDataContract.NotWaitlisted,
					DenyReason						= DenyReasonDataContract.NotDenied
				}).Result.PerformIfResponseIs201(t => timeOff = t);
			ScheduleDatesRangeDataContract range	= null;
			// DateUTC is passed as the string "true". The returned range must cover the whole
			// 8-hour time-off window.
			new ScheduledatesrangeResource(utility).GetScheduleDatesRange(new ScheduledatesrangeResource.GetScheduleDatesRangeRequestParameters { DateUTC = "true" }).Result.PerformIfResponseIs200(r => range = r);
			// Another agent offers the morning of the 24th and takes the morning of the 25th.
			new TradeRequestsResource(utility).AddShiftTrade(new TradeRequestsResource.AddShiftTradeRequestParameters(), new ShiftTradeRequestDataContract
			{
				StartTimeOfferedUtc					= start,
				EndTimeOfferedUtc					= start.AddHours(4),
				StartTimeAcceptedUtc				= start.AddDays(1),
				EndTimeAcceptedUtc					= start.AddDays(1).AddHours(4)
			}).Wait();
			MatchingShiftTradeInfoCollectionContainerDataContract matches = null;
			// The response to the shift trade added above is never inspected. The test relies
			// instead on that trade appearing as the last matching item.
			new MatchingTradeinfoResource(utility).GetMatchingTradeInfo(new MatchingTradeinfoResource.GetMatchingTradeInfoRequestParameters()).Result.PerformIfResponseIs200(m => matches = m);
			// Seen from this agent the match reverses the offer. It gains the offered morning
			// starting at start and trades away the accepted one, which ends at start plus 1 day
			// plus 4 hours, as checked below.
			MatchingShiftTradeInfoDataContract match = matches.Items.Last();
			// The trade is performed once: the trade request it takes is then used up.
			var statuses							= new List<PerformTradeStatusDataContract>();
			// One request object is built and sent unchanged on both attempts.
			var trade								= new PerformTradeRequestDataContract
			{
				TimeTradedAwayStartUTC				= match.TimeTradedAwayStartUtc,
				TimeTradedAwayEndUTC				= match.TimeTradedAwayEndUtc,
				TimeGainedStartUTC					= match.TimeGainedStartUtc,
				TimeGainedEndUTC					= match.TimeGainedEndUtc
			};
			// Both attempts must answer 201 to add a status. The expected result is Success then
			// Failed, because the first trade uses up the request.
			for(int i = 0; i < 2; i++)
			{
				new PerformTradeResource(utility).PerformTrade(new PerformTradeResource.PerformTradeRequestParameters(), trade).Result.PerformIfResponseIs201(t => statuses.Add(t.PerformTradeStatus));
			}

			Assert.Equal("family visit", timeOff.Description);
			// The request was sent with an empty id, so a non-empty one shows the server assigned
			// it.
			Assert.False(string.IsNullOrEmpty(timeOff.TimeOffRequestId));
			// ToUniversalTime normalises the range ends before comparing; a value already of Kind
			// Utc is returned unchanged.
			Assert.True(range.ScheduleStartTimeUTC.ToUniversalTime() <= start && range.ScheduleEndTimeUTC.ToUniversalTime() >= start.AddHours(8));
			Assert.Equal(start, match.TimeGainedStartUtc);
			Assert.Equal(start.AddDays(1).AddHours(4), match.TimeTradedAwayEndUtc);
			Assert.Equal(new[] { PerformTradeStatusDataContract.Success, PerformTradeStatusDataContract.Failed }, statuses);
		}
	}
}
