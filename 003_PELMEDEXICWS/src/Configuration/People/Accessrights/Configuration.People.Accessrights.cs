/*
 * Builds AccessRightsPropertiesDataContract objects from JSON and renders them as readable text.
 * CreateFromJson parses a JSON string into a dictionary and passes it to ConvertFromJson.
 * ConvertFromJson reads a type name from that dictionary; if a factory was registered under that
 * exact name through RegisterSubtype, the factory builds the object, and otherwise the class's own
 * dictionary constructor does. The factory table is static and shared by every caller, so
 * RegisterSubtype has to run before any conversion that should produce the subtype. ToString
 * prints each access-right field by name, showing <not set> for any field whose value flag is
 * false.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People.Accessrights
{
    public partial class AccessRightsPropertiesDataContract
    {
        #region Deserialization stuff

        /// <summary>
        /// Maps a type name taken from incoming JSON to a function that builds the matching subtype
        /// from the same dictionary. It is static, so one table serves every caller in the process.
        /// It starts empty and gains entries only through RegisterSubtype. Until something is
        /// registered, ConvertFromJson always falls back to the base constructor. readonly stops
        /// the field from being reassigned, but entries can still be added or replaced. Keys use
        /// the default string comparer, so lookups are ordinal and case-sensitive: a factory
        /// registered as "Foo" is not found for "foo".
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AccessRightsPropertiesDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, AccessRightsPropertiesDataContract>>();

        /// <summary>
        /// Deserializes the specified JSON data.
        /// </summary>
        /// <param name="json">The JSON.</param>
        /// <returns>
        /// An instance of the <see cref="AccessRightsPropertiesDataContract" />.
        /// </returns>
        public static AccessRightsPropertiesDataContract CreateFromJson(string json)
        {
            // ParseObject throws ArgumentException if the parsed value is not a
            // dictionary, for example when the JSON text is an array or a bare value rather than
            // an object.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts a previously parsed JSON object into an instance of the <see cref="AccessRightsPropertiesDataContract" />.
        /// </summary>
        /// <param name="json">The JSON.</param>
        /// <returns>An instance of the <see cref="AccessRightsPropertiesDataContract" />.</returns>
        public static AccessRightsPropertiesDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // The code treats a null result as meaning the dictionary carries no type name, and
            // that case goes straight to the base constructor. A non-null name only chooses a
            // factory; it is not otherwise checked here.
            string type = json.GetTypeNameOrNull();
            // Only TryGetValue assigns this, and it is read only on the branch where the lookup
            // succeeded.
            Func<IDictionary<string, object>, AccessRightsPropertiesDataContract> factory;
            // The null check has to come before TryGetValue, because Dictionary throws
            // ArgumentNullException for a null key. With it in place, a missing type name quietly
            // produces the base type. A name that is present but not registered also falls back to
            // the base constructor instead of failing. For example, if "Foo" is registered and the
            // JSON names "Foo", that factory receives the whole dictionary. If the JSON names
            // "Bar", or names no type, new AccessRightsPropertiesDataContract(json) is returned.
            return type != null && _SubtypeFactories.TryGetValue(type, out factory) ? factory(json) : new AccessRightsPropertiesDataContract(json);
        }

        /// <summary>
        /// Enables additional subtypes to be specified when deserializing.
        /// </summary>
        /// <param name="typeName">Name of the schema.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AccessRightsPropertiesDataContract> factory)
        {
            // The indexer assignment adds a new entry or silently replaces an existing one.
            // Registering the same name twice therefore keeps only the last factory. A null
            // typeName throws ArgumentNullException from the dictionary. The change takes effect
            // for the next ConvertFromJson call; objects already converted keep the type they were
            // given.
            _SubtypeFactories[typeName] = factory;
        }

        #endregion

        #region ToString

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // The format string has placeholders {0} through {134}, one for each field, in
            // alphabetical order. The argument list has to follow exactly that order, so that each
            // index picks up its own field. If a placeholder index is equal to or greater than the
            // number of arguments, string.Format throws FormatException. Adding a field therefore
            // needs a new placeholder in the text and a new argument at the matching position.
            // Each argument checks its HasValue flag. An unset field prints <not set>, while a set
            // field prints Convert.ToString of its value. A set value that converts to null or
            // empty text shows as '' rather than <not set>, which keeps "set but empty" apart from
            // "never set".
            return string.Format(
                "[AccessRightsPropertiesDataContract: ActivateOthers='{0}', ActivateSelf='{1}', CanEditAccessRights='{2}', ChangeUserStatus='{3}', ClientButtons='{4}', CoachLineQueue='{5}', CoachStationQueue='{6}', CoachUserQueue='{7}', CoachWorkgroupQueue='{8}', CreateOptimizerForecasts='{9}', CreateSchedulingUnitAgentConstraints='{10}', CreateSchedulingUnitAgentGroups='{11}', CreateSchedulingUnitSchedules='{12}', CreateSchedulingUnitShiftRotations='{13}', CreateSchedulingUnitShifts='{14}', CreateSchedulingUnitTimeoffRequests='{15}', DeleteOptimizerForecasts='{16}', DeleteSchedulingUnitAgentConstraints='{17}', DeleteSchedulingUnitAgentGroups='{18}', DeleteSchedulingUnitSchedules='{19}', DeleteSchedulingUnitShiftRotations='{20}', DeleteSchedulingUnitShifts='{21}', DeleteSchedulingUnitTimeoffRequests='{22}', DisconnectLineQueue='{23}', DisconnectStationQueue='{24}', DisconnectUserQueue='{25}', DisconnectWorkgroupQueue='{26}', EFaqs='{27}', FollowMePhoneNumberClassifications='{28}', ForwardPhoneNumberClassifications='{29}', HoldStationQueue='{30}', HoldUserQueue='{31}', InteractionClientPlugins='{32}', InteractionConferenceRestrictRooms='{33}', JoinLineQueue='{34}', JoinStationQueue='{35}', JoinUserQueue='{36}', JoinWorkgroupQueue='{37}', LaunchableProcessList='{38}', ListAccountCodes='{39}', ListenLineQueue='{40}', ListenStationQueue='{41}', ListenUserQueue='{42}', ListenWorkgroupQueue='{43}', LoginStation='{44}', ManageProcessList='{45}', Miscellaneous='{46}', ModifyAttendantEmailProfiles='{47}', ModifyAttendantInboundProfiles='{48}', ModifyAttendantOperatorProfiles='{49}', ModifyAttendantOutboundProfiles='{50}', ModifyCampaignList='{51}', ModifyFeedbackSurveys='{52}', ModifyOptimizerForecasts='{53}', ModifyRecorderQuestionnaires='{54}', ModifySchedulingUnitAgentConstraints='{55}', ModifySchedulingUnitAgentGroups='{56}', ModifySchedulingUnitConfiguration='{57}', ModifySchedulingUnitListRealTimeAdherence='{58}', ModifySchedulingUnitSchedules='{59}', ModifySchedulingUnitShiftRotations='{60}', ModifySchedulingUnitShifts='{61}', ModifySchedulingUnitTimeoffRequests='{62}', MuteStationQueue='{63}', MuteUserQueue='{64}', PhoneNumberClassifications='{65}', PickupLineQueue='{66}', PickupStationQueue='{67}', PickupUserQueue='{68}', PickupWorkgroupQueue='{69}', PreviewEmailUserQueue='{70}', PreviewEmailWorkgroupQueue='{71}', RecordLineQueue='{72}', RecordStationQueue='{73}', RecordUserQueue='{74}', RecordWorkgroupQueue='{75}', ResponseManagementDocuments='{76}', SnipLineQueue='{77}', SnipStationQueue='{78}', SnipUserQueue='{79}', SnipWorkgroupQueue='{80}', StatusMessages='{81}', SubstituteQueueControlColumns='{82}', TransferLineQueue='{83}', TransferStationQueue='{84}', TransferUserQueue='{85}', TransferWorkgroupQueue='{86}', TuiPhoneNumberClassifications='{87}', ViewAnalyticsDashboards='{88}', ViewAttendantEmailProfileInSearch='{89}', ViewAttendantEmailProfiles='{90}', ViewAttendantInboundProfileInSearch='{91}', ViewAttendantInboundProfiles='{92}', ViewAttendantOperatorProfileInSearch='{93}', ViewAttendantOperatorProfiles='{94}', ViewAttendantOutboundProfileInSearch='{95}', ViewAttendantOutboundProfiles='{96}', ViewCampaignList='{97}', ViewDataSource='{98}', ViewFeedbackSurveys='{99}', ViewGeneralDirectories='{100}', ViewHistoricalReports='{101}', ViewIndividualStatistics='{102}', ViewLayoutList='{103}', ViewLineQueue='{104}', ViewModifyOptimizerAll='{105}', ViewOptimizerForecasts='{106}', ViewOptimizerSchedulingUnits='{107}', ViewPositionsList='{108}', ViewProcessList='{109}', ViewQueueControlColumns='{110}', ViewRecorderQuestionnaires='{111}', ViewReport='{112}', ViewSchedulingUnitAgentConstraints='{113}', ViewSchedulingUnitAgentGroups='{114}', ViewSchedulingUnitConfiguration='{115}', ViewSchedulingUnitIntradayMonitoring='{116}', ViewSchedulingUnitListRealTimeAdherence='{117}', ViewSchedulingUnitSchedulePreferences='{118}', ViewSchedulingUnitSchedules='{119}', ViewSchedulingUnitShiftRotations='{120}', ViewSchedulingUnitShifts='{121}', ViewSchedulingUnitTimeoffRequests='{122}', ViewSkillList='{123}', ViewStationGroups='{124}', ViewStationGroupsInSearch='{125}', ViewStationQueue='{126}', ViewStationQueueInSearch='{127}', ViewStatusColumns='{128}', ViewUserInteractionHistory='{129}', ViewUserQueue='{130}', ViewWorkgroup='{131}', ViewWorkgroupQueue='{132}', ViewWorkgroupQueueInSearch='{133}', ViewWorkgroupStatistics='{134}']",
                _ActivateOthersHasValue ? Convert.ToString(_ActivateOthers) : "<not set>",
                _ActivateSelfHasValue ? Convert.ToString(_ActivateSelf) : "<not set>",
                _CanEditAccessRightsHasValue ? Convert.ToString(_CanEditAccessRights) : "<not set>",
                _ChangeUserStatusHasValue ? Convert.ToString(_ChangeUserStatus) : "<not set>",
                _ClientButtonsHasValue ? Convert.ToString(_ClientButtons) : "<not set>",
                _CoachLineQueueHasValue ? Convert.ToString(_CoachLineQueue) : "<not set>",
                _CoachStationQueueHasValue ? Convert.ToString(_CoachStationQueue) : "<not set>",
                _CoachUserQueueHasValue ? Convert.ToString(_CoachUserQueue) : "<not set>",
                _CoachWorkgroupQueueHasValue ? Convert.ToString(_CoachWorkgroupQueue) : "<not set>",
                _CreateOptimizerForecastsHasValue ? Convert.ToString(_CreateOptimizerForecasts) : "<not set>",
                _CreateSchedulingUnitAgentConstraintsHasValue ? Convert.ToString(_CreateSchedulingUnitAgentConstraints) : "<not set>",
                _CreateSchedulingUnitAgentGroupsHasValue ? Convert.ToString(_CreateSchedulingUnitAgentGroups) : "<not set>",
                _CreateSchedulingUnitSchedulesHasValue ? Convert.ToString(_CreateSchedulingUnitSchedules) : "<not set>",
                _CreateSchedulingUnitShiftRotationsHasValue ? Convert.ToString(_CreateSchedulingUnitShiftRotations) : "<not set>",
                _CreateSchedulingUnitShiftsHasValue ? Convert.ToString(_CreateSchedulingUnitShifts) : "<not set>",
                _CreateSchedulingUnitTimeoffRequestsHasValue ? Convert.ToString(_CreateSchedulingUnitTimeoffRequests) : "<not set>",
                _DeleteOptimizerForecastsHasValue ? Convert.ToString(_DeleteOptimizerForecasts) : "<not set>",
                _DeleteSchedulingUnitAgentConstraintsHasValue ? Convert.ToString(_DeleteSchedulingUnitAgentConstraints) : "<not set>",
                _DeleteSchedulingUnitAgentGroupsHasValue ? Convert.ToString(_DeleteSchedulingUnitAgentGroups) : "<not set>",
                _DeleteSchedulingUnitSchedulesHasValue ? Convert.ToString(_DeleteSchedulingUnitSchedules) : "<not set>",
                _DeleteSchedulingUnitShiftRotationsHasValue ? Convert.ToString(_DeleteSchedulingUnitShiftRotations) : "<not set>",
                _DeleteSchedulingUnitShiftsHasValue ? Convert.ToString(_DeleteSchedulingUnitShifts) : "<not set>",
                _DeleteSchedulingUnitTimeoffRequestsHasValue ? Convert.ToString(_DeleteSchedulingUnitTimeoffRequests) : "<not set>",
                _DisconnectLineQueueHasValue ? Convert.ToString(_DisconnectLineQueue) : "<not set>",
                _DisconnectStationQueueHasValue ? Convert.ToString(_DisconnectStationQueue) : "<not set>",
                _DisconnectUserQueueHasValue ? Convert.ToString(_DisconnectUserQueue) : "<not set>",
                _DisconnectWorkgroupQueueHasValue ? Convert.ToString(_DisconnectWorkgroupQueue) : "<not set>",
                _EFaqsHasValue ? Convert.ToString(_EFaqs) : "<not set>",
                _FollowMePhoneNumberClassificationsHasValue ? Convert.ToString(_FollowMePhoneNumberClassifications) : "<not set>",
                _ForwardPhoneNumberClassificationsHasValue ? Convert.ToString(_ForwardPhoneNumberClassifications) : "<not set>",
                _HoldStationQueueHasValue ? Convert.ToString(_HoldStationQueue) : "<not set>",
                _HoldUserQueueHasValue ? Convert.ToString(_HoldUserQueue) : "<not set>",
                _InteractionClientPluginsHasValue ? Convert.ToString(_InteractionClientPlugins) : "<not set>",
                _InteractionConferenceRestrictRoomsHasValue ? Convert.ToString(_InteractionConferenceRestrictRooms) : "<not set>",
                _JoinLineQueueHasValue ? Convert.ToString(_JoinLineQueue) : "<not set>",
                _JoinStationQueueHasValue ? Convert.ToString(_JoinStationQueue) : "<not set>",
                _JoinUserQueueHasValue ? Convert.ToString(_JoinUserQueue) : "<not set>",
                _JoinWorkgroupQueueHasValue ? Convert.ToString(_JoinWorkgroupQueue) : "<not set>",
                _LaunchableProcessListHasValue ? Convert.ToString(_LaunchableProcessList) : "<not set>",
                _ListAccountCodesHasValue ? Convert.ToString(_ListAccountCodes) : "<not set>",
                _ListenLineQueueHasValue ? Convert.ToString(_ListenLineQueue) : "<not set>",
                _ListenStationQueueHasValue ? Convert.ToString(_ListenStationQueue) : "<not set>",
                _ListenUserQueueHasValue ? Convert.ToString(_ListenUserQueue) : "<not set>",
                _ListenWorkgroupQueueHasValue ? Convert.ToString(_ListenWorkgroupQueue) : "<not set>",
                _LoginStationHasValue ? Convert.ToString(_LoginStation) : "<not set>",
                _ManageProcessListHasValue ? Convert.ToString(_ManageProcessList) : "<not set>",
                _MiscellaneousHasValue ? Convert.ToString(_Miscellaneous) : "<not set>",
                _ModifyAttendantEmailProfilesHasValue ? Convert.ToString(_ModifyAttendantEmailProfiles) : "<not set>",
                _ModifyAttendantInboundProfilesHasValue ? Convert.ToString(_ModifyAttendantInboundProfiles) : "<not set>",
                _ModifyAttendantOperatorProfilesHasValue ? Convert.ToString(_ModifyAttendantOperatorProfiles) : "<not set>",
                _ModifyAttendantOutboundProfilesHasValue ? Convert.ToString(_ModifyAttendantOutboundProfiles) : "<not set>",
                _ModifyCampaignListHasValue ? Convert.ToString(_ModifyCampaignList) : "<not set>",
                _ModifyFeedbackSurveysHasValue ? Convert.ToString(_ModifyFeedbackSurveys) : "<not set>",
                _ModifyOptimizerForecastsHasValue ? Convert.ToString(_ModifyOptimizerForecasts) : "<not set>",
                _ModifyRecorderQuestionnairesHasValue ? Convert.ToString(_ModifyRecorderQuestionnaires) : "<not set>",
                _ModifySchedulingUnitAgentConstraintsHasValue ? Convert.ToString(_ModifySchedulingUnitAgentConstraints) : "<not set>",
                _ModifySchedulingUnitAgentGroupsHasValue ? Convert.ToString(_ModifySchedulingUnitAgentGroups) : "<not set>",
                _ModifySchedulingUnitConfigurationHasValue ? Convert.ToString(_ModifySchedulingUnitConfiguration) : "<not set>",
                _ModifySchedulingUnitListRealTimeAdherenceHasValue ? Convert.ToString(_ModifySchedulingUnitListRealTimeAdherence) : "<not set>",
                _ModifySchedulingUnitSchedulesHasValue ? Convert.ToString(_ModifySchedulingUnitSchedules) : "<not set>",
                _ModifySchedulingUnitShiftRotationsHasValue ? Convert.ToString(_ModifySchedulingUnitShiftRotations) : "<not set>",
                _ModifySchedulingUnitShiftsHasValue ? Convert.ToString(_ModifySchedulingUnitShifts) : "<not set>",
                _ModifySchedulingUnitTimeoffRequestsHasValue ? Convert.ToString(_ModifySchedulingUnitTimeoffRequests) : "<not set>",
                _MuteStationQueueHasValue ? Convert.ToString(_MuteStationQueue) : "<not set>",
                _MuteUserQueueHasValue ? Convert.ToString(_MuteUserQueue) : "<not set>",
                _PhoneNumberClassificationsHasValue ? Convert.ToString(_PhoneNumberClassifications) : "<not set>",
                _PickupLineQueueHasValue ? Convert.ToString(_PickupLineQueue) : "<not set>",
                _PickupStationQueueHasValue ? Convert.ToString(_PickupStationQueue) : "<not set>",
                _PickupUserQueueHasValue ? Convert.ToString(_PickupUserQueue) : "<not set>",
                _PickupWorkgroupQueueHasValue ? Convert.ToString(_PickupWorkgroupQueue) : "<not set>",
                _PreviewEmailUserQueueHasValue ? Convert.ToString(_PreviewEmailUserQueue) : "<not set>",
                _PreviewEmailWorkgroupQueueHasValue ? Convert.ToString(_PreviewEmailWorkgroupQueue) : "<not set>",
                _RecordLineQueueHasValue ? Convert.ToString(_RecordLineQueue) : "<not set>",
                _RecordStationQueueHasValue ? Convert.ToString(_RecordStationQueue) : "<not set>",
                _RecordUserQueueHasValue ? Convert.ToString(_RecordUserQueue) : "<not set>",
                _RecordWorkgroupQueueHasValue ? Convert.ToString(_RecordWorkgroupQueue) : "<not set>",
                _ResponseManagementDocumentsHasValue ? Convert.ToString(_ResponseManagementDocuments) : "<not set>",
                _SnipLineQueueHasValue ? Convert.ToString(_SnipLineQueue) : "<not set>",
                _SnipStationQueueHasValue ? Convert.ToString(_SnipStationQueue) : "<not set>",
                _SnipUserQueueHasValue ? Convert.ToString(_SnipUserQueue) : "<not set>",
                _SnipWorkgroupQueueHasValue ? Convert.ToString(_SnipWorkgroupQueue) : "<not set>",
                _StatusMessagesHasValue ? Convert.ToString(_StatusMessages) : "<not set>",
                _SubstituteQueueControlColumnsHasValue ? Convert.ToString(_SubstituteQueueControlColumns) : "<not set>",
                _TransferLineQueueHasValue ? Convert.ToString(_TransferLineQueue) : "<not set>",
                _TransferStationQueueHasValue ? Convert.ToString(_TransferStationQueue) : "<not set>",
                _TransferUserQueueHasValue ? Convert.ToString(_TransferUserQueue) : "<not set>",
                _TransferWorkgroupQueueHasValue ? Convert.ToString(_TransferWorkgroupQueue) : "<not set>",
                _TuiPhoneNumberClassificationsHasValue ? Convert.ToString(_TuiPhoneNumberClassifications) : "<not set>",
                _ViewAnalyticsDashboardsHasValue ? Convert.ToString(_ViewAnalyticsDashboards) : "<not set>",
                _ViewAttendantEmailProfileInSearchHasValue ? Convert.ToString(_ViewAttendantEmailProfileInSearch) : "<not set>",
                _ViewAttendantEmailProfilesHasValue ? Convert.ToString(_ViewAttendantEmailProfiles) : "<not set>",
                _ViewAttendantInboundProfileInSearchHasValue ? Convert.ToString(_ViewAttendantInboundProfileInSearch) : "<not set>",
                _ViewAttendantInboundProfilesHasValue ? Convert.ToString(_ViewAttendantInboundProfiles) : "<not set>",
                _ViewAttendantOperatorProfileInSearchHasValue ? Convert.ToString(_ViewAttendantOperatorProfileInSearch) : "<not set>",
                _ViewAttendantOperatorProfilesHasValue ? Convert.ToString(_ViewAttendantOperatorProfiles) : "<not set>",
                _ViewAttendantOutboundProfileInSearchHasValue ? Convert.ToString(_ViewAttendantOutboundProfileInSearch) : "<not set>",
                _ViewAttendantOutboundProfilesHasValue ? Convert.ToString(_ViewAttendantOutboundProfiles) : "<not set>",
                _ViewCampaignListHasValue ? Convert.ToString(_ViewCampaignList) : "<not set>",
                _ViewDataSourceHasValue ? Convert.ToString(_ViewDataSource) : "<not set>",
                _ViewFeedbackSurveysHasValue ? Convert.ToString(_ViewFeedbackSurveys) : "<not set>",
                _ViewGeneralDirectoriesHasValue ? Convert.ToString(_ViewGeneralDirectories) : "<not set>",
                _ViewHistoricalReportsHasValue ? Convert.ToString(_ViewHistoricalReports) : "<not set>",
                _ViewIndividualStatisticsHasValue ? Convert.ToString(_ViewIndividualStatistics) : "<not set>",
                _ViewLayoutListHasValue ? Convert.ToString(_ViewLayoutList) : "<not set>",
                _ViewLineQueueHasValue ? Convert.ToString(_ViewLineQueue) : "<not set>",
                _ViewModifyOptimizerAllHasValue ? Convert.ToString(_ViewModifyOptimizerAll) : "<not set>",
                _ViewOptimizerForecastsHasValue ? Convert.ToString(_ViewOptimizerForecasts) : "<not set>",
                _ViewOptimizerSchedulingUnitsHasValue ? Convert.ToString(_ViewOptimizerSchedulingUnits) : "<not set>",
                _ViewPositionsListHasValue ? Convert.ToString(_ViewPositionsList) : "<not set>",
                _ViewProcessListHasValue ? Convert.ToString(_ViewProcessList) : "<not set>",
                _ViewQueueControlColumnsHasValue ? Convert.ToString(_ViewQueueControlColumns) : "<not set>",
                _ViewRecorderQuestionnairesHasValue ? Convert.ToString(_ViewRecorderQuestionnaires) : "<not set>",
                _ViewReportHasValue ? Convert.ToString(_ViewReport) : "<not set>",
                _ViewSchedulingUnitAgentConstraintsHasValue ? Convert.ToString(_ViewSchedulingUnitAgentConstraints) : "<not set>",
                _ViewSchedulingUnitAgentGroupsHasValue ? Convert.ToString(_ViewSchedulingUnitAgentGroups) : "<not set>",
                _ViewSchedulingUnitConfigurationHasValue ? Convert.ToString(_ViewSchedulingUnitConfiguration) : "<not set>",
                _ViewSchedulingUnitIntradayMonitoringHasValue ? Convert.ToString(_ViewSchedulingUnitIntradayMonitoring) : "<not set>",
                _ViewSchedulingUnitListRealTimeAdherenceHasValue ? Convert.ToString(_ViewSchedulingUnitListRealTimeAdherence) : "<not set>",
                _ViewSchedulingUnitSchedulePreferencesHasValue ? Convert.ToString(_ViewSchedulingUnitSchedulePreferences) : "<not set>",
                _ViewSchedulingUnitSchedulesHasValue ? Convert.ToString(_ViewSchedulingUnitSchedules) : "<not set>",
                _ViewSchedulingUnitShiftRotationsHasValue ? Convert.ToString(_ViewSchedulingUnitShiftRotations) : "<not set>",
                _ViewSchedulingUnitShiftsHasValue ? Convert.ToString(_ViewSchedulingUnitShifts) : "<not set>",
                _ViewSchedulingUnitTimeoffRequestsHasValue ? Convert.ToString(_ViewSchedulingUnitTimeoffRequests) : "<not set>",
                _ViewSkillListHasValue ? Convert.ToString(_ViewSkillList) : "<not set>",
                _ViewStationGroupsHasValue ? Convert.ToString(_ViewStationGroups) : "<not set>",
                _ViewStationGroupsInSearchHasValue ? Convert.ToString(_ViewStationGroupsInSearch) : "<not set>",
                _ViewStationQueueHasValue ? Convert.ToString(_ViewStationQueue) : "<not set>",
                _ViewStationQueueInSearchHasValue ? Convert.ToString(_ViewStationQueueInSearch) : "<not set>",
                _ViewStatusColumnsHasValue ? Convert.ToString(_ViewStatusColumns) : "<not set>",
                _ViewUserInteractionHistoryHasValue ? Convert.ToString(_ViewUserInteractionHistory) : "<not set>",
                _ViewUserQueueHasValue ? Convert.ToString(_ViewUserQueue) : "<not set>",
                _ViewWorkgroupHasValue ? Convert.ToString(_ViewWorkgroup) : "<not set>",
                _ViewWorkgroupQueueHasValue ? Convert.ToString(_ViewWorkgroupQueue) : "<not set>",
                _ViewWorkgroupQueueInSearchHasValue ? Convert.ToString(_ViewWorkgroupQueueInSearch) : "<not set>",
                _ViewWorkgroupStatisticsHasValue ? Convert.ToString(_ViewWorkgroupStatistics) : "<not set>");
        }

        #endregion
    }
}
