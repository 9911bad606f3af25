/*
 * Builds SecurityRightsPropertiesDataContract instances from JSON and renders an instance as
 * readable text. CreateFromJson parses the raw string and passes the resulting dictionary to
 * ConvertFromJson. ConvertFromJson reads a type name from that dictionary. If a factory is
 * registered under that name, it delegates to the factory; otherwise it builds the base contract.
 * RegisterSubtype fills the static factory table that ConvertFromJson reads, so a subtype is only
 * produced for payloads converted after it is registered. ToString lists every access-right field
 * and marks the unassigned ones distinctly, which makes partial payloads easy to inspect.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People.Accessrights {
    public partial class SecurityRightsPropertiesDataContract : DataContractBase {

		/// <summary>Deserializes a JSON string to create a SecurityRightsPropertiesDataContract instance.</summary>
        /// <param name="json">The JSON string.</param>
		/// <returns>The SecurityRightsPropertiesDataContract instance.</returns>
		public static SecurityRightsPropertiesDataContract CreateFromJson(string json) {
			// ParseObject returns the parsed value as a dictionary. JSON whose top level is not an
			// object fails here with an ArgumentException instead of producing an instance.
			// Dispatch to subtypes happens in ConvertFromJson, so both entry points produce the
			// same type for the same payload.
			return ConvertFromJson(JsonParser.ParseObject(json));
		}

		/// <summary>Converts a JSON-based dictionary to create a SecurityRightsPropertiesDataContract instance.</summary>
		/// <param name="json">The JSON-based dictionary.</param>
		/// <returns>The SecurityRightsPropertiesDataContract instance.</returns>
        public static SecurityRightsPropertiesDataContract ConvertFromJson(IDictionary<string, object> json) {
			// The type name comes from the payload itself, so the payload decides which concrete
			// type is built, not the caller. A null result here means the dictionary carried no
			// usable name. It is handled below by building the base contract rather than raising
			// an error.
			string typeName = json.GetTypeNameOrNull();
			// Declared before the lookup because TryGetValue assigns it through an out parameter.
			// It is only meaningful when TryGetValue returns true; on a miss it holds the default
			// null and is never invoked.
			Func<IDictionary<string, object>, SecurityRightsPropertiesDataContract> subtypeFactory;

			// The null test must come first. Dictionary.TryGetValue throws ArgumentNullException
			// for a null key, and the short-circuit && keeps a nameless payload from reaching it.
			// The table is built with the default string comparer, so matching is ordinal and
			// case-sensitive. For example, a factory registered as "Foo" is not chosen for a
			// payload naming "foo"; that payload falls through to the base constructor. A name
			// that was never registered takes the same fallback path.
			if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out subtypeFactory)) {
				// The registered factory receives the whole, unmodified dictionary, so it can read
				// both the base fields and any subtype-specific fields from the same data.
				// Whatever the factory returns is passed straight back to the caller, with no
				// check or wrapping here. That includes a null or an instance of some other
				// derived type. Exceptions thrown inside the factory also propagate unchanged to
				// the caller of ConvertFromJson or CreateFromJson.
				return subtypeFactory(json);
			}

			// Reached in two cases: the payload has no type name, or its name has no registered
			// factory. In both cases the base contract is constructed from the same dictionary, so
			// unknown subtypes deserialize into the base type rather than failing. This fallback
			// also covers names that are registered later: a payload converted before its subtype
			// is registered gets the base type, and the same payload converted afterwards gets the
			// subtype.
			return new SecurityRightsPropertiesDataContract(json);
		}

		/// <summary>Registers a subtype factory for deserialization.</summary>
		/// <param name="typeName">Name of the type.</param>
        /// <param name="factory">The factory.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, SecurityRightsPropertiesDataContract> factory) {
			// Assigning through the indexer adds a new entry or silently replaces an existing one.
			// Registering the same name twice therefore keeps only the last factory, and no
			// exception is raised for the duplicate. The table is static, so one registration
			// affects every later ConvertFromJson and CreateFromJson call in the process, not just
			// one instance or caller. A null typeName makes the indexer throw
			// ArgumentNullException, so a subtype cannot be registered under a missing name. A
			// null factory is stored as given and would only fail when ConvertFromJson invokes it.
			_SubtypeFactories[typeName] = factory;
		}

		/// <summary>Returns a <see cref="System.String" /> that represents this instance.</summary>
		/// <returns>A <see cref="System.String" /> that represents this instance.</returns>
		public override string ToString() {
			// Placeholders {0} through {143} are matched to the arguments below by position, so
			// each argument's place in the list must equal its index in the text. Adding a right
			// in the middle means renumbering every later placeholder and inserting its argument
			// at the same position. For example, a new entry after AddOrganizations='{4}' becomes
			// {5}, and AgentPreferences must change from {5} to {6}. If a placeholder index has no
			// argument, string.Format throws FormatException. Each argument prints the converted
			// value when its HasValue flag is set and the literal <not set> otherwise. A right
			// explicitly set to its default value therefore still prints that value, so an
			// unassigned right can be told apart from one that was set.
			return string.Format("[SecurityRightsPropertiesDataContract: AccessAllInteractionConferences='{0}', AccessOwnedInteractionConferences='{1}', AccountCodeVerification='{2}', AddIndividuals='{3}', AddOrganizations='{4}', AgentPreferences='{5}', AllowAccessToProblemReporter='{6}', AllowAgentRules='{7}', AllowAgentScheduleBidding='{8}', AllowAgentSeeOwnRank='{9}', AllowAgentSeeRelativeRank='{10}', AllowAlertProgramming='{11}', AllowEmailAccessViaTui='{12}', AllowEmailAlerts='{13}', AllowFaxAccessViaTui='{14}', AllowHandlerAlerts='{15}', AllowIntercomChat='{16}', AllowMemoAlerts='{17}', AllowMiniMode='{18}', AllowMonitorColumns='{19}', AllowMultipleCalls='{20}', AllowPersistentConnections='{21}', AllowReceiveVoicemail='{22}', AllowRelatedInteractionsPage='{23}', AllowResponseManagement='{24}', AllowSpeedDials='{25}', AllowStatusNotes='{26}', AllowUserDefinedTelephoneNumberOnRemoteLogin='{27}', AllowVideo='{28}', AllowVoiceMaiAccessViaTui='{29}', AllowWorkgroupStats='{30}', CanAccessOptimizerShiftTrading='{31}', CanCoachInteractions='{32}', CanConferenceCalls='{33}', CanCreateEmailAttendantProfile='{34}', CanCreateInboundAttendantProfile='{35}', CanCreateOperatorAttendantProfile='{36}', CanCreateOptimizerActivityCodes='{37}', CanCreateOptimizerDayClassifications='{38}', CanCreateOutboundAttendantProfile='{39}', CanCreateQuestionnaireDirectories='{40}', CanCreateSchedulingUnits='{41}', CanDeleteOptimizerActivityCodes='{42}', CanDeleteOptimizerDayClassifications='{43}', CanDeleteSchedulingUnits='{44}', CanDisconnectInteractions='{45}', CanInitiateRecordingSnippet='{46}', CanInitiateSecureInput='{47}', CanJoinInteractions='{48}', CanListenInOnInteractions='{49}', CanManageClientTemplates='{50}', CanModifyOptimizerActivityCodes='{51}', CanModifyOptimizerDayClassifications='{52}', CanModifyOptimizerStatusActivityTypeMapping='{53}', CanMuteInteractions='{54}', CanOrbitQueue='{55}', CanOverrideFinishedScorecards='{56}', CanParkInteractions='{57}', CanPauseInteractions='{58}', CanPickupInteractions='{59}', CanPublishProcess='{60}', CanPutInteractionsOnHold='{61}', CanRecordInteractions='{62}', CanRequestAssistanceFromSupervisor='{63}', CanSecureRecordingPauseInteractions='{64}', CanSubmitTimeOff='{65}', CanTransferInteractions='{66}', CanTransferInteractionsToVoicemail='{67}', CanUserInteractionRecorderSelector='{68}', CanViewOptimizerActivityCodes='{69}', CanViewOptimizerDayClassifications='{70}', CanViewOptimizerStatusActivityTypeMapping='{71}', CloudWorkforceEngagementAdministrator='{72}', CustomizeClient='{73}', DataExtractorJobAdmin='{74}', DebugHandlers='{75}', DeleteIndividuals='{76}', DeleteOrganizations='{77}', DirectoryAdmin='{78}', FollowMe='{79}', HavePrivateContacts='{80}', InteractionRecorderMasterKeyPasswordAdministrator='{81}', IPPhoneProvisioningAdmin='{82}', LockPolicySets='{83}', LoginCampaign='{84}', ManageHandlers='{85}', MobileOfficeUser='{86}', ModifyConfigurationChangeAuditing='{87}', ModifyConfigurationGeneral='{88}', ModifyConfigurationHTTPServer='{89}', ModifyConfigurationOutboundServers='{90}', ModifyConfigurationPhoneNumberTypes='{91}', ModifyConfigurationPreviewCallBehavior='{92}', ModifyIndividuals='{93}', ModifyInteractions='{94}', ModifyOrganizations='{95}', OutlookTuiUser='{96}', PrivateCalls='{97}', PublishHandlers='{98}', RemoteControl='{99}', ReporterAdministrator='{100}', RequireForcedAuthorizationCode='{101}', RunContactListPredefinedActions='{102}', ShowAssistanceButton='{103}', ShowCoachButton='{104}', ShowDisconnectButton='{105}', ShowHoldButton='{106}', ShowJoinButton='{107}', ShowListenButton='{108}', ShowMuteButton='{109}', ShowParkButton='{110}', ShowPauseButton='{111}', ShowPickupButton='{112}', ShowPrivateButton='{113}', ShowRecordButton='{114}', ShowRecordingSnippetButton='{115}', ShowSecureInputButton='{116}', ShowSecureRecordingPauseButton='{117}', ShowTransferButton='{118}', ShowVoicemailButton='{119}', ShowWorkgroupsProfilesTab='{120}', TraceConfiguration='{121}', TrackerAdministrator='{122}', UseTiffForFaxes='{123}', ViewConfigurationChangeAuditing='{124}', ViewConfigurationGeneral='{125}', ViewConfigurationHTTPServer='{126}', ViewConfigurationOutboundServers='{127}', ViewConfigurationPhoneNumberTypes='{128}', ViewConfigurationPreviewCallBehavior='{129}', ViewInteractionDetails='{130}', ViewModifyCampaignAgentlessCallingType='{131}', ViewModifyCampaignAutomaticTimeZoneMapping='{132}', ViewModifyCampaignLineSettings='{133}', ViewModifyCampaignMaxLines='{134}', ViewModifyCampaignStatus='{135}', ViewModifyContactListDataQuery='{136}', ViewModifyCustomHandlerActions='{137}', ViewModifyDatabaseConnections='{138}', ViewModifyDncSources='{139}', ViewModifyEventLog='{140}', ViewModifyTimeZoneMapData='{141}', ViewOtherPeoplesPrivateInteractions='{142}', WidgetsConfigurationMaster='{143}']",
				_AccessAllInteractionConferencesHasValue ? Convert.ToString(_AccessAllInteractionConferences) : "<not set>", 
				_AccessOwnedInteractionConferencesHasValue ? Convert.ToString(_AccessOwnedInteractionConferences) : "<not set>", 
				_AccountCodeVerificationHasValue ? Convert.ToString(_AccountCodeVerification) : "<not set>", 
				_AddIndividualsHasValue ? Convert.ToString(_AddIndividuals) : "<not set>", 
				_AddOrganizationsHasValue ? Convert.ToString(_AddOrganizations) : "<not set>", 
				_AgentPreferencesHasValue ? Convert.ToString(_AgentPreferences) : "<not set>", 
				_AllowAccessToProblemReporterHasValue ? Convert.ToString(_AllowAccessToProblemReporter) : "<not set>", 
				_AllowAgentRulesHasValue ? Convert.ToString(_AllowAgentRules) : "<not set>", 
				_AllowAgentScheduleBiddingHasValue ? Convert.ToString(_AllowAgentScheduleBidding) : "<not set>", 
				_AllowAgentSeeOwnRankHasValue ? Convert.ToString(_AllowAgentSeeOwnRank) : "<not set>", 
				_AllowAgentSeeRelativeRankHasValue ? Convert.ToString(_AllowAgentSeeRelativeRank) : "<not set>", 
				_AllowAlertProgrammingHasValue ? Convert.ToString(_AllowAlertProgramming) : "<not set>", 
				_AllowEmailAccessViaTuiHasValue ? Convert.ToString(_AllowEmailAccessViaTui) : "<not set>", 
				_AllowEmailAlertsHasValue ? Convert.ToString(_AllowEmailAlerts) : "<not set>", 
				_AllowFaxAccessViaTuiHasValue ? Convert.ToString(_AllowFaxAccessViaTui) : "<not set>", 
				_AllowHandlerAlertsHasValue ? Convert.ToString(_AllowHandlerAlerts) : "<not set>", 
				_AllowIntercomChatHasValue ? Convert.ToString(_AllowIntercomChat) : "<not set>", 
				_AllowMemoAlertsHasValue ? Convert.ToString(_AllowMemoAlerts) : "<not set>", 
				_AllowMiniModeHasValue ? Convert.ToString(_AllowMiniMode) : "<not set>", 
				_AllowMonitorColumnsHasValue ? Convert.ToString(_AllowMonitorColumns) : "<not set>", 
				_AllowMultipleCallsHasValue ? Convert.ToString(_AllowMultipleCalls) : "<not set>", 
				_AllowPersistentConnectionsHasValue ? Convert.ToString(_AllowPersistentConnections) : "<not set>", 
				_AllowReceiveVoicemailHasValue ? Convert.ToString(_AllowReceiveVoicemail) : "<not set>", 
				_AllowRelatedInteractionsPageHasValue ? Convert.ToString(_AllowRelatedInteractionsPage) : "<not set>", 
				_AllowResponseManagementHasValue ? Convert.ToString(_AllowResponseManagement) : "<not set>", 
				_AllowSpeedDialsHasValue ? Convert.ToString(_AllowSpeedDials) : "<not set>", 
				_AllowStatusNotesHasValue ? Convert.ToString(_AllowStatusNotes) : "<not set>", 
				_AllowUserDefinedTelephoneNumberOnRemoteLoginHasValue ? Convert.ToString(_AllowUserDefinedTelephoneNumberOnRemoteLogin) : "<not set>", 
				_AllowVideoHasValue ? Convert.ToString(_AllowVideo) : "<not set>", 
				_AllowVoiceMaiAccessViaTuiHasValue ? Convert.ToString(_AllowVoiceMaiAccessViaTui) : "<not set>", 
				_AllowWorkgroupStatsHasValue ? Convert.ToString(_AllowWorkgroupStats) : "<not set>", 
				_CanAccessOptimizerShiftTradingHasValue ? Convert.ToString(_CanAccessOptimizerShiftTrading) : "<not set>", 
				_CanCoachInteractionsHasValue ? Convert.ToString(_CanCoachInteractions) : "<not set>", 
				_CanConferenceCallsHasValue ? Convert.ToString(_CanConferenceCalls) : "<not set>", 
				_CanCreateEmailAttendantProfileHasValue ? Convert.ToString(_CanCreateEmailAttendantProfile) : "<not set>", 
				_CanCreateInboundAttendantProfileHasValue ? Convert.ToString(_CanCreateInboundAttendantProfile) : "<not set>", 
				_CanCreateOperatorAttendantProfileHasValue ? Convert.ToString(_CanCreateOperatorAttendantProfile) : "<not set>", 
				_CanCreateOptimizerActivityCodesHasValue ? Convert.ToString(_CanCreateOptimizerActivityCodes) : "<not set>", 
				_CanCreateOptimizerDayClassificationsHasValue ? Convert.ToString(_CanCreateOptimizerDayClassifications) : "<not set>", 
				_CanCreateOutboundAttendantProfileHasValue ? Convert.ToString(_CanCreateOutboundAttendantProfile) : "<not set>", 
				_CanCreateQuestionnaireDirectoriesHasValue ? Convert.ToString(_CanCreateQuestionnaireDirectories) : "<not set>", 
				_CanCreateSchedulingUnitsHasValue ? Convert.ToString(_CanCreateSchedulingUnits) : "<not set>", 
				_CanDeleteOptimizerActivityCodesHasValue ? Convert.ToString(_CanDeleteOptimizerActivityCodes) : "<not set>", 
				_CanDeleteOptimizerDayClassificationsHasValue ? Convert.ToString(_CanDeleteOptimizerDayClassifications) : "<not set>", 
				_CanDeleteSchedulingUnitsHasValue ? Convert.ToString(_CanDeleteSchedulingUnits) : "<not set>", 
				_CanDisconnectInteractionsHasValue ? Convert.ToString(_CanDisconnectInteractions) : "<not set>", 
				_CanInitiateRecordingSnippetHasValue ? Convert.ToString(_CanInitiateRecordingSnippet) : "<not set>", 
				_CanInitiateSecureInputHasValue ? Convert.ToString(_CanInitiateSecureInput) : "<not set>", 
				_CanJoinInteractionsHasValue ? Convert.ToString(_CanJoinInteractions) : "<not set>", 
				_CanListenInOnInteractionsHasValue ? Convert.ToString(_CanListenInOnInteractions) : "<not set>", 
				_CanManageClientTemplatesHasValue ? Convert.ToString(_CanManageClientTemplates) : "<not set>", 
				_CanModifyOptimizerActivityCodesHasValue ? Convert.ToString(_CanModifyOptimizerActivityCodes) : "<not set>", 
				_CanModifyOptimizerDayClassificationsHasValue ? Convert.ToString(_CanModifyOptimizerDayClassifications) : "<not set>", 
				_CanModifyOptimizerStatusActivityTypeMappingHasValue ? Convert.ToString(_CanModifyOptimizerStatusActivityTypeMapping) : "<not set>", 
				_CanMuteInteractionsHasValue ? Convert.ToString(_CanMuteInteractions) : "<not set>", 
				_CanOrbitQueueHasValue ? Convert.ToString(_CanOrbitQueue) : "<not set>", 
				_CanOverrideFinishedScorecardsHasValue ? Convert.ToString(_CanOverrideFinishedScorecards) : "<not set>", 
				_CanParkInteractionsHasValue ? Convert.ToString(_CanParkInteractions) : "<not set>", 
				_CanPauseInteractionsHasValue ? Convert.ToString(_CanPauseInteractions) : "<not set>", 
				_CanPickupInteractionsHasValue ? Convert.ToString(_CanPickupInteractions) : "<not set>", 
				_CanPublishProcessHasValue ? Convert.ToString(_CanPublishProcess) : "<not set>", 
				_CanPutInteractionsOnHoldHasValue ? Convert.ToString(_CanPutInteractionsOnHold) : "<not set>", 
				_CanRecordInteractionsHasValue ? Convert.ToString(_CanRecordInteractions) : "<not set>", 
				_CanRequestAssistanceFromSupervisorHasValue ? Convert.ToString(_CanRequestAssistanceFromSupervisor) : "<not set>", 
				_CanSecureRecordingPauseInteractionsHasValue ? Convert.ToString(_CanSecureRecordingPauseInteractions) : "<not set>", 
				_CanSubmitTimeOffHasValue ? Convert.ToString(_CanSubmitTimeOff) : "<not set>", 
				_CanTransferInteractionsHasValue ? Convert.ToString(_CanTransferInteractions) : "<not set>", 
				_CanTransferInteractionsToVoicemailHasValue ? Convert.ToString(_CanTransferInteractionsToVoicemail) : "<not set>", 
				_CanUserInteractionRecorderSelectorHasValue ? Convert.ToString(_CanUserInteractionRecorderSelector) : "<not set>", 
				_CanViewOptimizerActivityCodesHasValue ? Convert.ToString(_CanViewOptimizerActivityCodes) : "<not set>", 
				_CanViewOptimizerDayClassificationsHasValue ? Convert.ToString(_CanViewOptimizerDayClassifications) : "<not set>", 
				_CanViewOptimizerStatusActivityTypeMappingHasValue ? Convert.ToString(_CanViewOptimizerStatusActivityTypeMapping) : "<not set>", 
				_CloudWorkforceEngagementAdministratorHasValue ? Convert.ToString(_CloudWorkforceEngagementAdministrator) : "<not set>", 
				_CustomizeClientHasValue ? Convert.ToString(_CustomizeClient) : "<not set>", 
				_DataExtractorJobAdminHasValue ? Convert.ToString(_DataExtractorJobAdmin) : "<not set>", 
				_DebugHandlersHasValue ? Convert.ToString(_DebugHandlers) : "<not set>", 
				_DeleteIndividualsHasValue ? Convert.ToString(_DeleteIndividuals) : "<not set>", 
				_DeleteOrganizationsHasValue ? Convert.ToString(_DeleteOrganizations) : "<not set>", 
				_DirectoryAdminHasValue ? Convert.ToString(_DirectoryAdmin) : "<not set>", 
				_FollowMeHasValue ? Convert.ToString(_FollowMe) : "<not set>", 
				_HavePrivateContactsHasValue ? Convert.ToString(_HavePrivateContacts) : "<not set>", 
				_InteractionRecorderMasterKeyPasswordAdministratorHasValue ? Convert.ToString(_InteractionRecorderMasterKeyPasswordAdministrator) : "<not set>", 
				_IPPhoneProvisioningAdminHasValue ? Convert.ToString(_IPPhoneProvisioningAdmin) : "<not set>", 
				_LockPolicySetsHasValue ? Convert.ToString(_LockPolicySets) : "<not set>", 
				_LoginCampaignHasValue ? Convert.ToString(_LoginCampaign) : "<not set>", 
				_ManageHandlersHasValue ? Convert.ToString(_ManageHandlers) : "<not set>", 
				_MobileOfficeUserHasValue ? Convert.ToString(_MobileOfficeUser) : "<not set>", 
				_ModifyConfigurationChangeAuditingHasValue ? Convert.ToString(_ModifyConfigurationChangeAuditing) : "<not set>", 
				_ModifyConfigurationGeneralHasValue ? Convert.ToString(_ModifyConfigurationGeneral) : "<not set>", 
				_ModifyConfigurationHTTPServerHasValue ? Convert.ToString(_ModifyConfigurationHTTPServer) : "<not set>", 
				_ModifyConfigurationOutboundServersHasValue ? Convert.ToString(_ModifyConfigurationOutboundServers) : "<not set>", 
				_ModifyConfigurationPhoneNumberTypesHasValue ? Convert.ToString(_ModifyConfigurationPhoneNumberTypes) : "<not set>", 
				_ModifyConfigurationPreviewCallBehaviorHasValue ? Convert.ToString(_ModifyConfigurationPreviewCallBehavior) : "<not set>", 
				_ModifyIndividualsHasValue ? Convert.ToString(_ModifyIndividuals) : "<not set>", 
				_ModifyInteractionsHasValue ? Convert.ToString(_ModifyInteractions) : "<not set>", 
				_ModifyOrganizationsHasValue ? Convert.ToString(_ModifyOrganizations) : "<not set>", 
				_OutlookTuiUserHasValue ? Convert.ToString(_OutlookTuiUser) : "<not set>", 
				_PrivateCallsHasValue ? Convert.ToString(_PrivateCalls) : "<not set>", 
				_PublishHandlersHasValue ? Convert.ToString(_PublishHandlers) : "<not set>", 
				_RemoteControlHasValue ? Convert.ToString(_RemoteControl) : "<not set>", 
				_ReporterAdministratorHasValue ? Convert.ToString(_ReporterAdministrator) : "<not set>", 
				_RequireForcedAuthorizationCodeHasValue ? Convert.ToString(_RequireForcedAuthorizationCode) : "<not set>", 
				_RunContactListPredefinedActionsHasValue ? Convert.ToString(_RunContactListPredefinedActions) : "<not set>", 
				_ShowAssistanceButtonHasValue ? Convert.ToString(_ShowAssistanceButton) : "<not set>", 
				_ShowCoachButtonHasValue ? Convert.ToString(_ShowCoachButton) : "<not set>", 
				_ShowDisconnectButtonHasValue ? Convert.ToString(_ShowDisconnectButton) : "<not set>", 
				_ShowHoldButtonHasValue ? Convert.ToString(_ShowHoldButton) : "<not set>", 
				_ShowJoinButtonHasValue ? Convert.ToString(_ShowJoinButton) : "<not set>", 
				_ShowListenButtonHasValue ? Convert.ToString(_ShowListenButton) : "<not set>", 
				_ShowMuteButtonHasValue ? Convert.ToString(_ShowMuteButton) : "<not set>", 
				_ShowParkButtonHasValue ? Convert.ToString(_ShowParkButton) : "<not set>", 
				_ShowPauseButtonHasValue ? Convert.ToString(_ShowPauseButton) : "<not set>", 
				_ShowPickupButtonHasValue ? Convert.ToString(_ShowPickupButton) : "<not set>", 
				_ShowPrivateButtonHasValue ? Convert.ToString(_ShowPrivateButton) : "<not set>", 
				_ShowRecordButtonHasValue ? Convert.ToString(_ShowRecordButton) : "<not set>", 
				_ShowRecordingSnippetButtonHasValue ? Convert.ToString(_ShowRecordingSnippetButton) : "<not set>", 
				_ShowSecureInputButtonHasValue ? Convert.ToString(_ShowSecureInputButton) : "<not set>", 
				_ShowSecureRecordingPauseButtonHasValue ? Convert.ToString(_ShowSecureRecordingPauseButton) : "<not set>", 
				_ShowTransferButtonHasValue ? Convert.ToString(_ShowTransferButton) : "<not set>", 
				_ShowVoicemailButtonHasValue ? Convert.ToString(_ShowVoicemailButton) : "<not set>", 
				_ShowWorkgroupsProfilesTabHasValue ? Convert.ToString(_ShowWorkgroupsProfilesTab) : "<not set>", 
				_TraceConfigurationHasValue ? Convert.ToString(_TraceConfiguration) : "<not set>", 
				_TrackerAdministratorHasValue ? Convert.ToString(_TrackerAdministrator) : "<not set>", 
				_UseTiffForFaxesHasValue ? Convert.ToString(_UseTiffForFaxes) : "<not set>", 
				_ViewConfigurationChangeAuditingHasValue ? Convert.ToString(_ViewConfigurationChangeAuditing) : "<not set>", 
				_ViewConfigurationGeneralHasValue ? Convert.ToString(_ViewConfigurationGeneral) : "<not set>", 
				_ViewConfigurationHTTPServerHasValue ? Convert.ToString(_ViewConfigurationHTTPServer) : "<not set>", 
				_ViewConfigurationOutboundServersHasValue ? Convert.ToString(_ViewConfigurationOutboundServers) : "<not set>", 
				_ViewConfigurationPhoneNumberTypesHasValue ? Convert.ToString(_ViewConfigurationPhoneNumberTypes) : "<not set>", 
				_ViewConfigurationPreviewCallBehaviorHasValue ? Convert.ToString(_ViewConfigurationPreviewCallBehavior) : "<not set>", 
				_ViewInteractionDetailsHasValue ? Convert.ToString(_ViewInteractionDetails) : "<not set>", 
				_ViewModifyCampaignAgentlessCallingTypeHasValue ? Convert.ToString(_ViewModifyCampaignAgentlessCallingType) : "<not set>", 
				_ViewModifyCampaignAutomaticTimeZoneMappingHasValue ? Convert.ToString(_ViewModifyCampaignAutomaticTimeZoneMapping) : "<not set>", 
				_ViewModifyCampaignLineSettingsHasValue ? Convert.ToString(_ViewModifyCampaignLineSettings) : "<not set>", 
				_ViewModifyCampaignMaxLinesHasValue ? Convert.ToString(_ViewModifyCampaignMaxLines) : "<not set>", 
				_ViewModifyCampaignStatusHasValue ? Convert.ToString(_ViewModifyCampaignStatus) : "<not set>", 
				_ViewModifyContactListDataQueryHasValue ? Convert.ToString(_ViewModifyContactListDataQuery) : "<not set>", 
				_ViewModifyCustomHandlerActionsHasValue ? Convert.ToString(_ViewModifyCustomHandlerActions) : "<not set>", 
				_ViewModifyDatabaseConnectionsHasValue ? Convert.ToString(_ViewModifyDatabaseConnections) : "<not set>", 
				_ViewModifyDncSourcesHasValue ? Convert.ToString(_ViewModifyDncSources) : "<not set>", 
				_ViewModifyEventLogHasValue ? Convert.ToString(_ViewModifyEventLog) : "<not set>", 
				_ViewModifyTimeZoneMapDataHasValue ? Convert.ToString(_ViewModifyTimeZoneMapData) : "<not set>", 
				_ViewOtherPeoplesPrivateInteractionsHasValue ? Convert.ToString(_ViewOtherPeoplesPrivateInteractions) : "<not set>", 
				_WidgetsConfigurationMasterHasValue ? Convert.ToString(_WidgetsConfigurationMaster) : "<not set>");
		}

        /// <summary>The registered subtype factories, keyed by type name.</summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, SecurityRightsPropertiesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, SecurityRightsPropertiesDataContract>>();
    }
}
