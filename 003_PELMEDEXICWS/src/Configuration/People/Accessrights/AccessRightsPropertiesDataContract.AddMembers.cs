/*
 * Turns the access-rights settings held by AccessRightsPropertiesDataContract into JSON members by
 * handing them, one after another, to a JsonBuilder. The override first lets DataContractBase
 * contribute its own members. It then makes one AddMember call per access right, 135 in all, in
 * alphabetical order of the right's name. Every call uses the same shape: a property-name member,
 * the value field and its matching HasValue flag, followed by JsonBuilderOptions.ConvertNull and
 * the JsonBuilder.SerializeDataContract serializer. The method keeps no state of its own; its only
 * effect is the sequence of calls it makes on the builder it is given.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People.Accessrights
{
    public partial class AccessRightsPropertiesDataContract : DataContractBase
    {
        /// <summary>
        /// The caller supplies the builder. This method neither creates nor returns it, so whatever
        /// the builder ends up holding is the result. The method has no branches, so the same
        /// members are passed on every run regardless of their values; any skipping or null
        /// handling is left to AddMember and the options passed to it.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Calling the base first passes the base class's members to the builder before any
            // access right. Dropping this call would leave out whatever DataContractBase adds.
            // Moving it below the AddMember calls would change the order in which members reach
            // the builder.
            base.AddMembers(builder);

            // The name, value and flag in each call must belong to the same right. Writing, say,
            // _ActivateOthersPropertyName with _ActivateSelfHasValue would pair one right's JSON
            // name with another right's state. If the types line up, the compiler would not catch
            // it.
            builder.AddMember(_ActivateOthersPropertyName, _ActivateOthers, _ActivateOthersHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ActivateSelf follows ActivateOthers because the whole list is kept alphabetical by
            // right name. A new right slotted in at its alphabetical place keeps the list easy to
            // check against the class's fields.
            builder.AddMember(_ActivateSelfPropertyName, _ActivateSelf, _ActivateSelfHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // CanEditAccessRights is passed in exactly the same way as every other right. This
            // method gives no member special treatment, so the serializer and ConvertNull option
            // apply here as everywhere else.
            builder.AddMember(_CanEditAccessRightsPropertyName, _CanEditAccessRights, _CanEditAccessRightsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ChangeUserStatusPropertyName, _ChangeUserStatus, _ChangeUserStatusHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ClientButtons has no sibling verbs or queue kinds. Like the other single rights in
            // this list, it gets one call of the same form.
            builder.AddMember(_ClientButtonsPropertyName, _ClientButtons, _ClientButtonsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // Coach begins the first queue-action family, with one entry for each of the four
            // queue kinds: Line, Station, User and Workgroup. Disconnect, Join, Listen, Pickup,
            // Record, Snip and Transfer each repeat the same four kinds. Adding a queue kind
            // therefore means one more call in each of those eight families if they are to stay
            // uniform.
            builder.AddMember(_CoachLineQueuePropertyName, _CoachLineQueue, _CoachLineQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CoachStationQueuePropertyName, _CoachStationQueue, _CoachStationQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CoachUserQueuePropertyName, _CoachUserQueue, _CoachUserQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CoachWorkgroupQueuePropertyName, _CoachWorkgroupQueue, _CoachWorkgroupQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // CreateOptimizerForecasts is one of four forecast rights, with Delete, Modify and
            // View. The alphabetical order spreads these across the list rather than grouping
            // them. ViewModifyOptimizerAll and ViewOptimizerSchedulingUnits are further optimizer
            // entries near the end.
            builder.AddMember(_CreateOptimizerForecastsPropertyName, _CreateOptimizerForecasts, _CreateOptimizerForecastsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // The CreateSchedulingUnit rights cover six targets: AgentConstraints, AgentGroups,
            // Schedules, ShiftRotations, Shifts and TimeoffRequests. Delete repeats exactly these
            // six. Modify adds Configuration and ListRealTimeAdherence, making eight. View adds
            // IntradayMonitoring and SchedulePreferences as well, making ten, so the four families
            // differ in size.
            builder.AddMember(_CreateSchedulingUnitAgentConstraintsPropertyName, _CreateSchedulingUnitAgentConstraints, _CreateSchedulingUnitAgentConstraintsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreateSchedulingUnitAgentGroupsPropertyName, _CreateSchedulingUnitAgentGroups, _CreateSchedulingUnitAgentGroupsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreateSchedulingUnitSchedulesPropertyName, _CreateSchedulingUnitSchedules, _CreateSchedulingUnitSchedulesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreateSchedulingUnitShiftRotationsPropertyName, _CreateSchedulingUnitShiftRotations, _CreateSchedulingUnitShiftRotationsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreateSchedulingUnitShiftsPropertyName, _CreateSchedulingUnitShifts, _CreateSchedulingUnitShiftsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_CreateSchedulingUnitTimeoffRequestsPropertyName, _CreateSchedulingUnitTimeoffRequests, _CreateSchedulingUnitTimeoffRequestsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // DeleteOptimizerForecasts is the second of the four forecast verbs. It is passed with
            // the same options as CreateOptimizerForecasts above.
            builder.AddMember(_DeleteOptimizerForecastsPropertyName, _DeleteOptimizerForecasts, _DeleteOptimizerForecastsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // The Delete scheduling-unit rights mirror the six Create targets one for one, so each
            // created item kind has a delete counterpart in this list.
            builder.AddMember(_DeleteSchedulingUnitAgentConstraintsPropertyName, _DeleteSchedulingUnitAgentConstraints, _DeleteSchedulingUnitAgentConstraintsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DeleteSchedulingUnitAgentGroupsPropertyName, _DeleteSchedulingUnitAgentGroups, _DeleteSchedulingUnitAgentGroupsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DeleteSchedulingUnitSchedulesPropertyName, _DeleteSchedulingUnitSchedules, _DeleteSchedulingUnitSchedulesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DeleteSchedulingUnitShiftRotationsPropertyName, _DeleteSchedulingUnitShiftRotations, _DeleteSchedulingUnitShiftRotationsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DeleteSchedulingUnitShiftsPropertyName, _DeleteSchedulingUnitShifts, _DeleteSchedulingUnitShiftsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DeleteSchedulingUnitTimeoffRequestsPropertyName, _DeleteSchedulingUnitTimeoffRequests, _DeleteSchedulingUnitTimeoffRequestsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // Disconnect covers all four queue kinds. By contrast, Hold and Mute only have Station
            // and User entries, and PreviewEmail only has User and Workgroup entries.
            builder.AddMember(_DisconnectLineQueuePropertyName, _DisconnectLineQueue, _DisconnectLineQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DisconnectStationQueuePropertyName, _DisconnectStationQueue, _DisconnectStationQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DisconnectUserQueuePropertyName, _DisconnectUserQueue, _DisconnectUserQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_DisconnectWorkgroupQueuePropertyName, _DisconnectWorkgroupQueue, _DisconnectWorkgroupQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // EFaqs is used exactly as named. It is a single right with no related entries
            // elsewhere in the list.
            builder.AddMember(_EFaqsPropertyName, _EFaqs, _EFaqsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // FollowMePhoneNumberClassifications is one of four phone-number classification
            // rights. The others are Forward, the plain PhoneNumberClassifications and Tui.
            // Alphabetical order places them at four separate points in the list.
            builder.AddMember(_FollowMePhoneNumberClassificationsPropertyName, _FollowMePhoneNumberClassifications, _FollowMePhoneNumberClassificationsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ForwardPhoneNumberClassificationsPropertyName, _ForwardPhoneNumberClassifications, _ForwardPhoneNumberClassificationsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // Hold appears only for the Station and User queue kinds. A Line or Workgroup variant
            // would need its own field trio and its own call here before it could reach the
            // builder.
            builder.AddMember(_HoldStationQueuePropertyName, _HoldStationQueue, _HoldStationQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_HoldUserQueuePropertyName, _HoldUserQueue, _HoldUserQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // InteractionClientPlugins and InteractionConferenceRestrictRooms are single rights
            // that share a prefix. Each has its own name, value and flag.
            builder.AddMember(_InteractionClientPluginsPropertyName, _InteractionClientPlugins, _InteractionClientPluginsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_InteractionConferenceRestrictRoomsPropertyName, _InteractionConferenceRestrictRooms, _InteractionConferenceRestrictRoomsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // Join is another four-kind queue family. Its order (Line, Station, User, Workgroup)
            // matches every other four-kind family.
            builder.AddMember(_JoinLineQueuePropertyName, _JoinLineQueue, _JoinLineQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_JoinStationQueuePropertyName, _JoinStationQueue, _JoinStationQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_JoinUserQueuePropertyName, _JoinUserQueue, _JoinUserQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_JoinWorkgroupQueuePropertyName, _JoinWorkgroupQueue, _JoinWorkgroupQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // LaunchableProcessList, ManageProcessList and ViewProcessList make up the
            // process-list rights. The alphabetical ordering separates them into three places in
            // the list.
            builder.AddMember(_LaunchableProcessListPropertyName, _LaunchableProcessList, _LaunchableProcessListHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ListAccountCodes comes before the Listen family because "ListA" sorts ahead of
            // "Liste".
            builder.AddMember(_ListAccountCodesPropertyName, _ListAccountCodes, _ListAccountCodesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // Listen covers the same four queue kinds as Coach and Join.
            builder.AddMember(_ListenLineQueuePropertyName, _ListenLineQueue, _ListenLineQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ListenStationQueuePropertyName, _ListenStationQueue, _ListenStationQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ListenUserQueuePropertyName, _ListenUserQueue, _ListenUserQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ListenWorkgroupQueuePropertyName, _ListenWorkgroupQueue, _ListenWorkgroupQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // LoginStation is a single right placed between the Listen and Manage entries by name.
            builder.AddMember(_LoginStationPropertyName, _LoginStation, _LoginStationHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ManageProcessListPropertyName, _ManageProcessList, _ManageProcessListHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // Miscellaneous is passed whole to the serializer. This method does not look inside it
            // or treat its contents differently from any other right.
            builder.AddMember(_MiscellaneousPropertyName, _Miscellaneous, _MiscellaneousHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // The ModifyAttendant rights cover four profile kinds: Email, Inbound, Operator and
            // Outbound. On the View side, each kind also has an InSearch variant, giving eight
            // View attendant entries for these four Modify ones.
            builder.AddMember(_ModifyAttendantEmailProfilesPropertyName, _ModifyAttendantEmailProfiles, _ModifyAttendantEmailProfilesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ModifyAttendantInboundProfilesPropertyName, _ModifyAttendantInboundProfiles, _ModifyAttendantInboundProfilesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ModifyAttendantOperatorProfilesPropertyName, _ModifyAttendantOperatorProfiles, _ModifyAttendantOperatorProfilesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ModifyAttendantOutboundProfilesPropertyName, _ModifyAttendantOutboundProfiles, _ModifyAttendantOutboundProfilesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ModifyCampaignList pairs with ViewCampaignList further down. ModifyFeedbackSurveys
            // and ModifyRecorderQuestionnaires also each have a View counterpart.
            builder.AddMember(_ModifyCampaignListPropertyName, _ModifyCampaignList, _ModifyCampaignListHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ModifyFeedbackSurveysPropertyName, _ModifyFeedbackSurveys, _ModifyFeedbackSurveysHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ModifyOptimizerForecasts is the third forecast verb; ViewOptimizerForecasts
            // completes the set.
            builder.AddMember(_ModifyOptimizerForecastsPropertyName, _ModifyOptimizerForecasts, _ModifyOptimizerForecastsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ModifyRecorderQuestionnairesPropertyName, _ModifyRecorderQuestionnaires, _ModifyRecorderQuestionnairesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // The ModifySchedulingUnit family has eight entries. Configuration and
            // ListRealTimeAdherence sit between AgentGroups and Schedules because of alphabetical
            // order.
            builder.AddMember(_ModifySchedulingUnitAgentConstraintsPropertyName, _ModifySchedulingUnitAgentConstraints, _ModifySchedulingUnitAgentConstraintsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ModifySchedulingUnitAgentGroupsPropertyName, _ModifySchedulingUnitAgentGroups, _ModifySchedulingUnitAgentGroupsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ModifySchedulingUnitConfigurationPropertyName, _ModifySchedulingUnitConfiguration, _ModifySchedulingUnitConfigurationHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ModifySchedulingUnitListRealTimeAdherencePropertyName, _ModifySchedulingUnitListRealTimeAdherence, _ModifySchedulingUnitListRealTimeAdherenceHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ModifySchedulingUnitSchedulesPropertyName, _ModifySchedulingUnitSchedules, _ModifySchedulingUnitSchedulesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ModifySchedulingUnitShiftRotationsPropertyName, _ModifySchedulingUnitShiftRotations, _ModifySchedulingUnitShiftRotationsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ModifySchedulingUnitShiftsPropertyName, _ModifySchedulingUnitShifts, _ModifySchedulingUnitShiftsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ModifySchedulingUnitTimeoffRequestsPropertyName, _ModifySchedulingUnitTimeoffRequests, _ModifySchedulingUnitTimeoffRequestsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // Mute, like Hold, has only Station and User entries.
            builder.AddMember(_MuteStationQueuePropertyName, _MuteStationQueue, _MuteStationQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_MuteUserQueuePropertyName, _MuteUserQueue, _MuteUserQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // PhoneNumberClassifications without a prefix sorts between Mute and Pickup. It is the
            // plain member of the four classification rights.
            builder.AddMember(_PhoneNumberClassificationsPropertyName, _PhoneNumberClassifications, _PhoneNumberClassificationsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // Pickup is the next four-kind queue family.
            builder.AddMember(_PickupLineQueuePropertyName, _PickupLineQueue, _PickupLineQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_PickupStationQueuePropertyName, _PickupStationQueue, _PickupStationQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_PickupUserQueuePropertyName, _PickupUserQueue, _PickupUserQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_PickupWorkgroupQueuePropertyName, _PickupWorkgroupQueue, _PickupWorkgroupQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // PreviewEmail has only User and Workgroup entries, a different pair of queue kinds
            // from Hold and Mute.
            builder.AddMember(_PreviewEmailUserQueuePropertyName, _PreviewEmailUserQueue, _PreviewEmailUserQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_PreviewEmailWorkgroupQueuePropertyName, _PreviewEmailWorkgroupQueue, _PreviewEmailWorkgroupQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // Record covers all four queue kinds in the usual order.
            builder.AddMember(_RecordLineQueuePropertyName, _RecordLineQueue, _RecordLineQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_RecordStationQueuePropertyName, _RecordStationQueue, _RecordStationQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_RecordUserQueuePropertyName, _RecordUserQueue, _RecordUserQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_RecordWorkgroupQueuePropertyName, _RecordWorkgroupQueue, _RecordWorkgroupQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ResponseManagementDocuments is a single right.
            builder.AddMember(_ResponseManagementDocumentsPropertyName, _ResponseManagementDocuments, _ResponseManagementDocumentsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // Snip is another four-kind queue family.
            builder.AddMember(_SnipLineQueuePropertyName, _SnipLineQueue, _SnipLineQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_SnipStationQueuePropertyName, _SnipStationQueue, _SnipStationQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_SnipUserQueuePropertyName, _SnipUserQueue, _SnipUserQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_SnipWorkgroupQueuePropertyName, _SnipWorkgroupQueue, _SnipWorkgroupQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // StatusMessages is a single right.
            builder.AddMember(_StatusMessagesPropertyName, _StatusMessages, _StatusMessagesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // SubstituteQueueControlColumns pairs with ViewQueueControlColumns in the View block.
            builder.AddMember(_SubstituteQueueControlColumnsPropertyName, _SubstituteQueueControlColumns, _SubstituteQueueControlColumnsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // Transfer is the last of the eight four-kind queue families.
            builder.AddMember(_TransferLineQueuePropertyName, _TransferLineQueue, _TransferLineQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_TransferStationQueuePropertyName, _TransferStationQueue, _TransferStationQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_TransferUserQueuePropertyName, _TransferUserQueue, _TransferUserQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_TransferWorkgroupQueuePropertyName, _TransferWorkgroupQueue, _TransferWorkgroupQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // TuiPhoneNumberClassifications is the last of the four phone-number classification
            // rights.
            builder.AddMember(_TuiPhoneNumberClassificationsPropertyName, _TuiPhoneNumberClassifications, _TuiPhoneNumberClassificationsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // From here to the end, every call is a View right: 47 entries, more than a third of
            // the list.
            builder.AddMember(_ViewAnalyticsDashboardsPropertyName, _ViewAnalyticsDashboards, _ViewAnalyticsDashboardsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // Each InSearch variant comes directly before its plain sibling because
            // "ProfileInSearch" sorts ahead of "Profiles". This pattern repeats for all four
            // attendant profile kinds.
            builder.AddMember(_ViewAttendantEmailProfileInSearchPropertyName, _ViewAttendantEmailProfileInSearch, _ViewAttendantEmailProfileInSearchHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewAttendantEmailProfilesPropertyName, _ViewAttendantEmailProfiles, _ViewAttendantEmailProfilesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewAttendantInboundProfileInSearchPropertyName, _ViewAttendantInboundProfileInSearch, _ViewAttendantInboundProfileInSearchHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewAttendantInboundProfilesPropertyName, _ViewAttendantInboundProfiles, _ViewAttendantInboundProfilesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewAttendantOperatorProfileInSearchPropertyName, _ViewAttendantOperatorProfileInSearch, _ViewAttendantOperatorProfileInSearchHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewAttendantOperatorProfilesPropertyName, _ViewAttendantOperatorProfiles, _ViewAttendantOperatorProfilesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewAttendantOutboundProfileInSearchPropertyName, _ViewAttendantOutboundProfileInSearch, _ViewAttendantOutboundProfileInSearchHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewAttendantOutboundProfilesPropertyName, _ViewAttendantOutboundProfiles, _ViewAttendantOutboundProfilesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewCampaignList is the View half of the campaign pair started by
            // ModifyCampaignList.
            builder.AddMember(_ViewCampaignListPropertyName, _ViewCampaignList, _ViewCampaignListHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewDataSource, ViewGeneralDirectories, ViewHistoricalReports and
            // ViewIndividualStatistics are single View rights with no Modify partner in this list.
            builder.AddMember(_ViewDataSourcePropertyName, _ViewDataSource, _ViewDataSourceHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewFeedbackSurveysPropertyName, _ViewFeedbackSurveys, _ViewFeedbackSurveysHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewGeneralDirectoriesPropertyName, _ViewGeneralDirectories, _ViewGeneralDirectoriesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewHistoricalReportsPropertyName, _ViewHistoricalReports, _ViewHistoricalReportsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewIndividualStatisticsPropertyName, _ViewIndividualStatistics, _ViewIndividualStatisticsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewLayoutList comes before ViewLineQueue because "La" sorts ahead of "Li".
            builder.AddMember(_ViewLayoutListPropertyName, _ViewLayoutList, _ViewLayoutListHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewLineQueue starts the View queue set: Line, Station, User and Workgroup. Station
            // and Workgroup also have an InSearch entry; Line and User do not.
            builder.AddMember(_ViewLineQueuePropertyName, _ViewLineQueue, _ViewLineQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewModifyOptimizerAll carries two verbs in one name. It is still placed by its View
            // prefix, among the other View rights.
            builder.AddMember(_ViewModifyOptimizerAllPropertyName, _ViewModifyOptimizerAll, _ViewModifyOptimizerAllHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewOptimizerForecasts completes the Create, Delete, Modify and View forecast set.
            builder.AddMember(_ViewOptimizerForecastsPropertyName, _ViewOptimizerForecasts, _ViewOptimizerForecastsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewOptimizerSchedulingUnitsPropertyName, _ViewOptimizerSchedulingUnits, _ViewOptimizerSchedulingUnitsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewPositionsList is a single View right.
            builder.AddMember(_ViewPositionsListPropertyName, _ViewPositionsList, _ViewPositionsListHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewProcessListPropertyName, _ViewProcessList, _ViewProcessListHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewQueueControlColumns is the View counterpart of SubstituteQueueControlColumns.
            builder.AddMember(_ViewQueueControlColumnsPropertyName, _ViewQueueControlColumns, _ViewQueueControlColumnsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewRecorderQuestionnairesPropertyName, _ViewRecorderQuestionnaires, _ViewRecorderQuestionnairesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewReport is a single right and is separate from ViewHistoricalReports above.
            builder.AddMember(_ViewReportPropertyName, _ViewReport, _ViewReportHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // The ViewSchedulingUnit family has ten entries, the largest of the scheduling-unit
            // families.
            builder.AddMember(_ViewSchedulingUnitAgentConstraintsPropertyName, _ViewSchedulingUnitAgentConstraints, _ViewSchedulingUnitAgentConstraintsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewSchedulingUnitAgentGroupsPropertyName, _ViewSchedulingUnitAgentGroups, _ViewSchedulingUnitAgentGroupsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewSchedulingUnitConfigurationPropertyName, _ViewSchedulingUnitConfiguration, _ViewSchedulingUnitConfigurationHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // IntradayMonitoring and SchedulePreferences appear only in the View scheduling-unit
            // family.
            builder.AddMember(_ViewSchedulingUnitIntradayMonitoringPropertyName, _ViewSchedulingUnitIntradayMonitoring, _ViewSchedulingUnitIntradayMonitoringHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewSchedulingUnitListRealTimeAdherencePropertyName, _ViewSchedulingUnitListRealTimeAdherence, _ViewSchedulingUnitListRealTimeAdherenceHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // SchedulePreferences comes before Schedules because "ScheduleP" sorts ahead of
            // "Schedules".
            builder.AddMember(_ViewSchedulingUnitSchedulePreferencesPropertyName, _ViewSchedulingUnitSchedulePreferences, _ViewSchedulingUnitSchedulePreferencesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewSchedulingUnitSchedulesPropertyName, _ViewSchedulingUnitSchedules, _ViewSchedulingUnitSchedulesHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewSchedulingUnitShiftRotationsPropertyName, _ViewSchedulingUnitShiftRotations, _ViewSchedulingUnitShiftRotationsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewSchedulingUnitShiftsPropertyName, _ViewSchedulingUnitShifts, _ViewSchedulingUnitShiftsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewSchedulingUnitTimeoffRequestsPropertyName, _ViewSchedulingUnitTimeoffRequests, _ViewSchedulingUnitTimeoffRequestsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewSkillList is a single View right.
            builder.AddMember(_ViewSkillListPropertyName, _ViewSkillList, _ViewSkillListHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewStationGroups comes before ViewStationGroupsInSearch because the shorter name is
            // a prefix of the longer one. The same rule places each other InSearch entry after its
            // base name.
            builder.AddMember(_ViewStationGroupsPropertyName, _ViewStationGroups, _ViewStationGroupsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewStationGroupsInSearchPropertyName, _ViewStationGroupsInSearch, _ViewStationGroupsInSearchHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewStationQueue and ViewStationQueueInSearch are the Station part of the View queue
            // set.
            builder.AddMember(_ViewStationQueuePropertyName, _ViewStationQueue, _ViewStationQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewStationQueueInSearchPropertyName, _ViewStationQueueInSearch, _ViewStationQueueInSearchHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewStatusColumns and ViewUserInteractionHistory are single View rights.
            builder.AddMember(_ViewStatusColumnsPropertyName, _ViewStatusColumns, _ViewStatusColumnsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewUserInteractionHistoryPropertyName, _ViewUserInteractionHistory, _ViewUserInteractionHistoryHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewUserQueue has no InSearch partner in this list.
            builder.AddMember(_ViewUserQueuePropertyName, _ViewUserQueue, _ViewUserQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // ViewWorkgroup is a separate right from ViewWorkgroupQueue below. Each has its own
            // name, value and flag.
            builder.AddMember(_ViewWorkgroupPropertyName, _ViewWorkgroup, _ViewWorkgroupHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewWorkgroupQueuePropertyName, _ViewWorkgroupQueue, _ViewWorkgroupQueueHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ViewWorkgroupQueueInSearchPropertyName, _ViewWorkgroupQueueInSearch, _ViewWorkgroupQueueInSearchHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
            // This is the last call. A right given a field and flag in this class but no call here
            // is never passed to the builder by this method, so it would be absent from output
            // built through this path.
            builder.AddMember(_ViewWorkgroupStatisticsPropertyName, _ViewWorkgroupStatistics, _ViewWorkgroupStatisticsHasValue, JsonBuilderOptions.ConvertNull, JsonBuilder.SerializeDataContract);
        }
    }
}
