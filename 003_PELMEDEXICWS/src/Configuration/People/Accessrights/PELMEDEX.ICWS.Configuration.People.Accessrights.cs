/*
 * Declares the storage for a data contract of access rights: for each right, a constant name
 * string, an instance slot of type InheritableBooleanPropertyDataContract with a bool flag beside
 * it, and a static Converter over that same type. The three blocks list the same 144 rights in the
 * same order. The nth constant, the nth slot-and-flag pair and the nth converter therefore share
 * one stem, such as AccessAllInteractionConferences. Every member is private, but because the
 * class is partial, all of its partial declarations form one type and can use them. No member has
 * an initializer, so a new instance starts with null slots and false flags, and each converter
 * starts null.
 */
using System;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.People.Accessrights
{
    public partial class SecurityRightsPropertiesDataContract : DataContractBase
    {
        /// <summary>
        /// The name strings are private const, so each value is fixed at compile time and copied
        /// into every expression that uses it. Each string is its stem with only the first
        /// character lowercased: AccessAllInteractionConferences gives
        /// "accessAllInteractionConferences". A rename has to change the constant's name, its
        /// string, the slot, the flag and the converter together, or the shared stem across the
        /// three blocks no longer lines up.
        /// </summary>
        private const string _AccessAllInteractionConferencesPropertyName = "accessAllInteractionConferences";
        /// <summary>
        /// accessOwnedInteractionConferences and accessAllInteractionConferences above are separate
        /// entries. Each has its own slot and flag, so giving one a value records nothing about the
        /// other.
        /// </summary>
        private const string _AccessOwnedInteractionConferencesPropertyName = "accessOwnedInteractionConferences";
        /// <summary>
        /// accountCodeVerification and requireForcedAuthorizationCode further down are unrelated
        /// entries as far as storage goes. The list is ordered by name, so rights on a similar
        /// topic can sit far apart.
        /// </summary>
        private const string _AccountCodeVerificationPropertyName = "accountCodeVerification";
        /// <summary>
        /// The add, delete and modify rights for individuals and for organizations are six separate
        /// entries. They are spread through the list by name: addIndividuals and addOrganizations
        /// here, deleteIndividuals and deleteOrganizations under D, modifyIndividuals and
        /// modifyOrganizations under M.
        /// </summary>
        private const string _AddIndividualsPropertyName = "addIndividuals";
        private const string _AddOrganizationsPropertyName = "addOrganizations";
        private const string _AgentPreferencesPropertyName = "agentPreferences";
        private const string _AllowAccessToProblemReporterPropertyName = "allowAccessToProblemReporter";
        private const string _AllowAgentRulesPropertyName = "allowAgentRules";
        private const string _AllowAgentScheduleBiddingPropertyName = "allowAgentScheduleBidding";
        /// <summary>
        /// Seeing one's own rank and seeing relative rank are two entries. A contract can carry a
        /// value for either, both or neither, and the two presence flags track this independently.
        /// </summary>
        private const string _AllowAgentSeeOwnRankPropertyName = "allowAgentSeeOwnRank";
        private const string _AllowAgentSeeRelativeRankPropertyName = "allowAgentSeeRelativeRank";
        /// <summary>
        /// allowAlertProgramming and the three alert kinds that follow (email, handler and memo
        /// alerts) are four separate slots. Nothing in their declarations makes one depend on
        /// another.
        /// </summary>
        private const string _AllowAlertProgrammingPropertyName = "allowAlertProgramming";
        /// <summary>
        /// The three "ViaTui" entries for email, fax and voicemail access are independent rights.
        /// In each string, only the T of "Tui" is upper case, exactly as in the stem.
        /// </summary>
        private const string _AllowEmailAccessViaTuiPropertyName = "allowEmailAccessViaTui";
        private const string _AllowEmailAlertsPropertyName = "allowEmailAlerts";
        private const string _AllowFaxAccessViaTuiPropertyName = "allowFaxAccessViaTui";
        /// <summary>
        /// Rights that mention handlers are spread across the list by name. They are
        /// allowHandlerAlerts here, then debugHandlers, manageHandlers and publishHandlers, and
        /// later viewModifyCustomHandlerActions. Finding every handler right means searching the
        /// whole list, not one region of it.
        /// </summary>
        private const string _AllowHandlerAlertsPropertyName = "allowHandlerAlerts";
        private const string _AllowIntercomChatPropertyName = "allowIntercomChat";
        private const string _AllowMemoAlertsPropertyName = "allowMemoAlerts";
        private const string _AllowMiniModePropertyName = "allowMiniMode";
        private const string _AllowMonitorColumnsPropertyName = "allowMonitorColumns";
        private const string _AllowMultipleCallsPropertyName = "allowMultipleCalls";
        private const string _AllowPersistentConnectionsPropertyName = "allowPersistentConnections";
        private const string _AllowReceiveVoicemailPropertyName = "allowReceiveVoicemail";
        private const string _AllowRelatedInteractionsPagePropertyName = "allowRelatedInteractionsPage";
        private const string _AllowResponseManagementPropertyName = "allowResponseManagement";
        private const string _AllowSpeedDialsPropertyName = "allowSpeedDials";
        private const string _AllowStatusNotesPropertyName = "allowStatusNotes";
        /// <summary>
        /// This is the longest name string in the list. Like the others, it is the complete string,
        /// with no prefix or separator added to it in its declaration.
        /// </summary>
        private const string _AllowUserDefinedTelephoneNumberOnRemoteLoginPropertyName = "allowUserDefinedTelephoneNumberOnRemoteLogin";
        private const string _AllowVideoPropertyName = "allowVideo";
        /// <summary>
        /// The stem AllowVoiceMaiAccessViaTui is spelled the same way in five places: the constant
        /// name, the string "allowVoiceMaiAccessViaTui", the slot, its flag and its converter. Any
        /// change to that spelling has to be made in all five to keep them aligned.
        /// </summary>
        private const string _AllowVoiceMaiAccessViaTuiPropertyName = "allowVoiceMaiAccessViaTui";
        private const string _AllowWorkgroupStatsPropertyName = "allowWorkgroupStats";
        /// <summary>
        /// The Can entries start here. The optimizer rights among them are split by action, with
        /// separate create, delete, modify and view entries for activity codes and for day
        /// classifications. Those eight are interleaved with other Can entries because of the name
        /// ordering.
        /// </summary>
        private const string _CanAccessOptimizerShiftTradingPropertyName = "canAccessOptimizerShiftTrading";
        private const string _CanCoachInteractionsPropertyName = "canCoachInteractions";
        private const string _CanConferenceCallsPropertyName = "canConferenceCalls";
        /// <summary>
        /// Creating attendant profiles is split by profile kind into four entries: email, inbound,
        /// operator and outbound. The outbound one comes after the two optimizer create entries
        /// because "Op" sorts before "Ou".
        /// </summary>
        private const string _CanCreateEmailAttendantProfilePropertyName = "canCreateEmailAttendantProfile";
        private const string _CanCreateInboundAttendantProfilePropertyName = "canCreateInboundAttendantProfile";
        private const string _CanCreateOperatorAttendantProfilePropertyName = "canCreateOperatorAttendantProfile";
        private const string _CanCreateOptimizerActivityCodesPropertyName = "canCreateOptimizerActivityCodes";
        private const string _CanCreateOptimizerDayClassificationsPropertyName = "canCreateOptimizerDayClassifications";
        private const string _CanCreateOutboundAttendantProfilePropertyName = "canCreateOutboundAttendantProfile";
        private const string _CanCreateQuestionnaireDirectoriesPropertyName = "canCreateQuestionnaireDirectories";
        /// <summary>
        /// Scheduling units have a create entry here and a delete entry (canDeleteSchedulingUnits)
        /// a few lines below. The list has no modify or view entry for them.
        /// </summary>
        private const string _CanCreateSchedulingUnitsPropertyName = "canCreateSchedulingUnits";
        private const string _CanDeleteOptimizerActivityCodesPropertyName = "canDeleteOptimizerActivityCodes";
        private const string _CanDeleteOptimizerDayClassificationsPropertyName = "canDeleteOptimizerDayClassifications";
        private const string _CanDeleteSchedulingUnitsPropertyName = "canDeleteSchedulingUnits";
        /// <summary>
        /// Many can...Interactions entries have a show...Button entry further down with a similar
        /// name. Examples are disconnect, join, listen in, mute, park, pause, pickup, record and
        /// transfer: canParkInteractions goes with showParkButton. The action right and the button
        /// are separate slots, so a contract can hold a value for one without the other.
        /// </summary>
        private const string _CanDisconnectInteractionsPropertyName = "canDisconnectInteractions";
        private const string _CanInitiateRecordingSnippetPropertyName = "canInitiateRecordingSnippet";
        /// <summary>
        /// canInitiateSecureInput and canInitiateRecordingSnippet above have buttons named without
        /// the "Initiate" part, showSecureInputButton and showRecordingSnippetButton. Matching a
        /// Can entry to its button by simple text substitution does not work for these.
        /// </summary>
        private const string _CanInitiateSecureInputPropertyName = "canInitiateSecureInput";
        private const string _CanJoinInteractionsPropertyName = "canJoinInteractions";
        private const string _CanListenInOnInteractionsPropertyName = "canListenInOnInteractions";
        private const string _CanManageClientTemplatesPropertyName = "canManageClientTemplates";
        private const string _CanModifyOptimizerActivityCodesPropertyName = "canModifyOptimizerActivityCodes";
        private const string _CanModifyOptimizerDayClassificationsPropertyName = "canModifyOptimizerDayClassifications";
        /// <summary>
        /// Status activity type mapping has only a modify entry here and a view entry
        /// (canViewOptimizerStatusActivityTypeMapping) further down. The list has no create or
        /// delete entry for it, unlike activity codes and day classifications.
        /// </summary>
        private const string _CanModifyOptimizerStatusActivityTypeMappingPropertyName = "canModifyOptimizerStatusActivityTypeMapping";
        private const string _CanMuteInteractionsPropertyName = "canMuteInteractions";
        /// <summary>
        /// canOrbitQueue, like canConferenceCalls, has no show...Button entry with a matching name
        /// among the button entries.
        /// </summary>
        private const string _CanOrbitQueuePropertyName = "canOrbitQueue";
        private const string _CanOverrideFinishedScorecardsPropertyName = "canOverrideFinishedScorecards";
        private const string _CanParkInteractionsPropertyName = "canParkInteractions";
        private const string _CanPauseInteractionsPropertyName = "canPauseInteractions";
        private const string _CanPickupInteractionsPropertyName = "canPickupInteractions";
        private const string _CanPublishProcessPropertyName = "canPublishProcess";
        /// <summary>
        /// The hold right's stem is CanPutInteractionsOnHold, while the button entry is
        /// showHoldButton. In the same way, canRequestAssistanceFromSupervisor sits beside
        /// showAssistanceButton and canTransferInteractionsToVoicemail beside showVoicemailButton,
        /// so their names differ by more than the prefix.
        /// </summary>
        private const string _CanPutInteractionsOnHoldPropertyName = "canPutInteractionsOnHold";
        private const string _CanRecordInteractionsPropertyName = "canRecordInteractions";
        private const string _CanRequestAssistanceFromSupervisorPropertyName = "canRequestAssistanceFromSupervisor";
        private const string _CanSecureRecordingPauseInteractionsPropertyName = "canSecureRecordingPauseInteractions";
        private const string _CanSubmitTimeOffPropertyName = "canSubmitTimeOff";
        private const string _CanTransferInteractionsPropertyName = "canTransferInteractions";
        private const string _CanTransferInteractionsToVoicemailPropertyName = "canTransferInteractionsToVoicemail";
        private const string _CanUserInteractionRecorderSelectorPropertyName = "canUserInteractionRecorderSelector";
        private const string _CanViewOptimizerActivityCodesPropertyName = "canViewOptimizerActivityCodes";
        private const string _CanViewOptimizerDayClassificationsPropertyName = "canViewOptimizerDayClassifications";
        private const string _CanViewOptimizerStatusActivityTypeMappingPropertyName = "canViewOptimizerStatusActivityTypeMapping";
        /// <summary>
        /// From cloudWorkforceEngagementAdministrator onward, the entries no longer use the Allow
        /// or Can prefixes. The prefix means nothing to the declarations: every entry has the same
        /// slot type, the same flag type and the same converter type.
        /// </summary>
        private const string _CloudWorkforceEngagementAdministratorPropertyName = "cloudWorkforceEngagementAdministrator";
        private const string _CustomizeClientPropertyName = "customizeClient";
        /// <summary>
        /// Both "Admin" and "Administrator" endings appear in the list (dataExtractorJobAdmin,
        /// directoryAdmin, reporterAdministrator, trackerAdministrator and others). Each string
        /// keeps whichever ending its stem has.
        /// </summary>
        private const string _DataExtractorJobAdminPropertyName = "dataExtractorJobAdmin";
        private const string _DebugHandlersPropertyName = "debugHandlers";
        private const string _DeleteIndividualsPropertyName = "deleteIndividuals";
        private const string _DeleteOrganizationsPropertyName = "deleteOrganizations";
        private const string _DirectoryAdminPropertyName = "directoryAdmin";
        private const string _FollowMePropertyName = "followMe";
        private const string _HavePrivateContactsPropertyName = "havePrivateContacts";
        private const string _InteractionRecorderMasterKeyPasswordAdministratorPropertyName = "interactionRecorderMasterKeyPasswordAdministrator";
        /// <summary>
        /// Only the first character is lowercased, so IPPhoneProvisioningAdmin becomes
        /// "iPPhoneProvisioningAdmin", not "ipPhoneProvisioningAdmin". This entry also comes after
        /// interactionRecorderMasterKeyPasswordAdministrator, so the list is not in ordinal,
        /// case-sensitive order, which would put "IP" before "In". A new entry needs to follow the
        /// same case-insensitive order to keep the blocks easy to line up.
        /// </summary>
        private const string _IPPhoneProvisioningAdminPropertyName = "iPPhoneProvisioningAdmin";
        private const string _LockPolicySetsPropertyName = "lockPolicySets";
        /// <summary>
        /// loginCampaign is kept apart from the viewModifyCampaign entries near the end of the
        /// list. This follows from ordering by name, since those entries begin with "view".
        /// </summary>
        private const string _LoginCampaignPropertyName = "loginCampaign";
        private const string _ManageHandlersPropertyName = "manageHandlers";
        private const string _MobileOfficeUserPropertyName = "mobileOfficeUser";
        /// <summary>
        /// The six modifyConfiguration entries here and the six viewConfiguration entries further
        /// down cover the same areas in the same order: change auditing, general, HTTP server,
        /// outbound servers, phone number types and preview call behavior. Viewing and modifying
        /// each area are two separate slots.
        /// </summary>
        private const string _ModifyConfigurationChangeAuditingPropertyName = "modifyConfigurationChangeAuditing";
        private const string _ModifyConfigurationGeneralPropertyName = "modifyConfigurationGeneral";
        /// <summary>
        /// As with the IP entry, the HTTP acronym keeps all its capitals inside the string
        /// "modifyConfigurationHTTPServer". Only the leading M is lowered.
        /// </summary>
        private const string _ModifyConfigurationHTTPServerPropertyName = "modifyConfigurationHTTPServer";
        private const string _ModifyConfigurationOutboundServersPropertyName = "modifyConfigurationOutboundServers";
        private const string _ModifyConfigurationPhoneNumberTypesPropertyName = "modifyConfigurationPhoneNumberTypes";
        private const string _ModifyConfigurationPreviewCallBehaviorPropertyName = "modifyConfigurationPreviewCallBehavior";
        private const string _ModifyIndividualsPropertyName = "modifyIndividuals";
        private const string _ModifyInteractionsPropertyName = "modifyInteractions";
        private const string _ModifyOrganizationsPropertyName = "modifyOrganizations";
        private const string _OutlookTuiUserPropertyName = "outlookTuiUser";
        /// <summary>
        /// privateCalls, havePrivateContacts above, showPrivateButton and
        /// viewOtherPeoplesPrivateInteractions further down all mention privacy. They are four
        /// independent entries with no link in their declarations.
        /// </summary>
        private const string _PrivateCallsPropertyName = "privateCalls";
        private const string _PublishHandlersPropertyName = "publishHandlers";
        private const string _RemoteControlPropertyName = "remoteControl";
        private const string _ReporterAdministratorPropertyName = "reporterAdministrator";
        private const string _RequireForcedAuthorizationCodePropertyName = "requireForcedAuthorizationCode";
        private const string _RunContactListPredefinedActionsPropertyName = "runContactListPredefinedActions";
        /// <summary>
        /// The show...Button entries run one after another from here to showVoicemailButton,
        /// seventeen in all. Their slots are the same type as the action rights, so a button entry
        /// and an action entry can be told apart only by their stem.
        /// </summary>
        private const string _ShowAssistanceButtonPropertyName = "showAssistanceButton";
        private const string _ShowCoachButtonPropertyName = "showCoachButton";
        private const string _ShowDisconnectButtonPropertyName = "showDisconnectButton";
        private const string _ShowHoldButtonPropertyName = "showHoldButton";
        private const string _ShowJoinButtonPropertyName = "showJoinButton";
        private const string _ShowListenButtonPropertyName = "showListenButton";
        private const string _ShowMuteButtonPropertyName = "showMuteButton";
        private const string _ShowParkButtonPropertyName = "showParkButton";
        private const string _ShowPauseButtonPropertyName = "showPauseButton";
        private const string _ShowPickupButtonPropertyName = "showPickupButton";
        private const string _ShowPrivateButtonPropertyName = "showPrivateButton";
        private const string _ShowRecordButtonPropertyName = "showRecordButton";
        private const string _ShowRecordingSnippetButtonPropertyName = "showRecordingSnippetButton";
        private const string _ShowSecureInputButtonPropertyName = "showSecureInputButton";
        private const string _ShowSecureRecordingPauseButtonPropertyName = "showSecureRecordingPauseButton";
        private const string _ShowTransferButtonPropertyName = "showTransferButton";
        private const string _ShowVoicemailButtonPropertyName = "showVoicemailButton";
        /// <summary>
        /// showWorkgroupsProfilesTab names a tab, not a button. It comes right after the buttons
        /// only because of name order, and it is stored the same way.
        /// </summary>
        private const string _ShowWorkgroupsProfilesTabPropertyName = "showWorkgroupsProfilesTab";
        private const string _TraceConfigurationPropertyName = "traceConfiguration";
        private const string _TrackerAdministratorPropertyName = "trackerAdministrator";
        /// <summary>
        /// useTiffForFaxes is held in the same InheritableBooleanPropertyDataContract form as the
        /// access rights around it. Every entry in the list has this one shape, whatever its name
        /// suggests.
        /// </summary>
        private const string _UseTiffForFaxesPropertyName = "useTiffForFaxes";
        /// <summary>
        /// Each view entry in this block has a modify twin at the same position in the
        /// modifyConfiguration block. The two blocks are far apart only because "modify" and "view"
        /// sort apart.
        /// </summary>
        private const string _ViewConfigurationChangeAuditingPropertyName = "viewConfigurationChangeAuditing";
        private const string _ViewConfigurationGeneralPropertyName = "viewConfigurationGeneral";
        private const string _ViewConfigurationHTTPServerPropertyName = "viewConfigurationHTTPServer";
        private const string _ViewConfigurationOutboundServersPropertyName = "viewConfigurationOutboundServers";
        private const string _ViewConfigurationPhoneNumberTypesPropertyName = "viewConfigurationPhoneNumberTypes";
        private const string _ViewConfigurationPreviewCallBehaviorPropertyName = "viewConfigurationPreviewCallBehavior";
        private const string _ViewInteractionDetailsPropertyName = "viewInteractionDetails";
        /// <summary>
        /// Each viewModify entry names a single right that covers both viewing and modifying one
        /// area. This differs from the configuration areas above, which use two entries per area.
        /// </summary>
        private const string _ViewModifyCampaignAgentlessCallingTypePropertyName = "viewModifyCampaignAgentlessCallingType";
        private const string _ViewModifyCampaignAutomaticTimeZoneMappingPropertyName = "viewModifyCampaignAutomaticTimeZoneMapping";
        private const string _ViewModifyCampaignLineSettingsPropertyName = "viewModifyCampaignLineSettings";
        private const string _ViewModifyCampaignMaxLinesPropertyName = "viewModifyCampaignMaxLines";
        private const string _ViewModifyCampaignStatusPropertyName = "viewModifyCampaignStatus";
        private const string _ViewModifyContactListDataQueryPropertyName = "viewModifyContactListDataQuery";
        private const string _ViewModifyCustomHandlerActionsPropertyName = "viewModifyCustomHandlerActions";
        private const string _ViewModifyDatabaseConnectionsPropertyName = "viewModifyDatabaseConnections";
        /// <summary>
        /// The Dnc part of viewModifyDncSources keeps its mixed casing in the string. As everywhere
        /// else, only the first letter of the stem changes.
        /// </summary>
        private const string _ViewModifyDncSourcesPropertyName = "viewModifyDncSources";
        private const string _ViewModifyEventLogPropertyName = "viewModifyEventLog";
        private const string _ViewModifyTimeZoneMapDataPropertyName = "viewModifyTimeZoneMapData";
        /// <summary>
        /// The stem ViewOtherPeoplesPrivateInteractions is used exactly as spelled, with letters
        /// only, in the constant, string, slot, flag and converter.
        /// </summary>
        private const string _ViewOtherPeoplesPrivateInteractionsPropertyName = "viewOtherPeoplesPrivateInteractions";
        /// <summary>
        /// widgetsConfigurationMaster ends the constant list. The field pairs and the converters
        /// below also end on this stem, which gives a quick check that the three blocks still line
        /// up after an edit.
        /// </summary>
        private const string _WidgetsConfigurationMasterPropertyName = "widgetsConfigurationMaster";
        
        /// <summary>
        /// Each right has two instance fields: the slot holding its
        /// InheritableBooleanPropertyDataContract, and a bool recording whether that slot counts as
        /// set. The unqualified type name is looked up first in this namespace and then in each
        /// enclosing namespace, before the using directive. The converters below instead name
        /// PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract explicitly.
        /// </summary>
        private InheritableBooleanPropertyDataContract _AccessAllInteractionConferences;
        /// <summary>
        /// The flag is stored apart from the reference, so two states can both be represented: a
        /// right set to null (flag true, slot null) and a right never set (flag false). The flag
        /// starts false on every new instance. The two fields are separate writes, so code that
        /// assigns the slot needs to set the flag as well, or the pair falls out of step.
        /// </summary>
        private bool _AccessAllInteractionConferencesHasValue;
        
        private InheritableBooleanPropertyDataContract _AccessOwnedInteractionConferences;
        private bool _AccessOwnedInteractionConferencesHasValue;
        
        private InheritableBooleanPropertyDataContract _AccountCodeVerification;
        private bool _AccountCodeVerificationHasValue;
        
        /// <summary>
        /// The slot holds a reference. If the same InheritableBooleanPropertyDataContract object is
        /// assigned to two rights, both slots point at one object, and any change made through one
        /// is visible through the other where the type allows changes.
        /// </summary>
        private InheritableBooleanPropertyDataContract _AddIndividuals;
        private bool _AddIndividualsHasValue;
        
        private InheritableBooleanPropertyDataContract _AddOrganizations;
        private bool _AddOrganizationsHasValue;
        
        private InheritableBooleanPropertyDataContract _AgentPreferences;
        private bool _AgentPreferencesHasValue;
        
        /// <summary>
        /// Slots default to null and flags to false by the language's rules for fields, so an empty
        /// contract needs no constructor work. Marking every right as present on a new instance
        /// takes one flag write per right, 144 in all.
        /// </summary>
        private InheritableBooleanPropertyDataContract _AllowAccessToProblemReporter;
        private bool _AllowAccessToProblemReporterHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowAgentRules;
        private bool _AllowAgentRulesHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowAgentScheduleBidding;
        private bool _AllowAgentScheduleBiddingHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowAgentSeeOwnRank;
        private bool _AllowAgentSeeOwnRankHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowAgentSeeRelativeRank;
        private bool _AllowAgentSeeRelativeRankHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowAlertProgramming;
        private bool _AllowAlertProgrammingHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowEmailAccessViaTui;
        private bool _AllowEmailAccessViaTuiHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowEmailAlerts;
        private bool _AllowEmailAlertsHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowFaxAccessViaTui;
        private bool _AllowFaxAccessViaTuiHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowHandlerAlerts;
        private bool _AllowHandlerAlertsHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowIntercomChat;
        private bool _AllowIntercomChatHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowMemoAlerts;
        private bool _AllowMemoAlertsHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowMiniMode;
        private bool _AllowMiniModeHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowMonitorColumns;
        private bool _AllowMonitorColumnsHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowMultipleCalls;
        private bool _AllowMultipleCallsHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowPersistentConnections;
        private bool _AllowPersistentConnectionsHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowReceiveVoicemail;
        private bool _AllowReceiveVoicemailHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowRelatedInteractionsPage;
        private bool _AllowRelatedInteractionsPageHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowResponseManagement;
        private bool _AllowResponseManagementHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowSpeedDials;
        private bool _AllowSpeedDialsHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowStatusNotes;
        private bool _AllowStatusNotesHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowUserDefinedTelephoneNumberOnRemoteLogin;
        private bool _AllowUserDefinedTelephoneNumberOnRemoteLoginHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowVideo;
        private bool _AllowVideoHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowVoiceMaiAccessViaTui;
        private bool _AllowVoiceMaiAccessViaTuiHasValue;
        
        private InheritableBooleanPropertyDataContract _AllowWorkgroupStats;
        private bool _AllowWorkgroupStatsHasValue;
        
        /// <summary>
        /// Both fields of each pair belong to the instance, so two
        /// SecurityRightsPropertiesDataContract objects never share slots or flags. The converters
        /// at the end are static and are shared.
        /// </summary>
        private InheritableBooleanPropertyDataContract _CanAccessOptimizerShiftTrading;
        private bool _CanAccessOptimizerShiftTradingHasValue;
        
        private InheritableBooleanPropertyDataContract _CanCoachInteractions;
        private bool _CanCoachInteractionsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanConferenceCalls;
        private bool _CanConferenceCallsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanCreateEmailAttendantProfile;
        private bool _CanCreateEmailAttendantProfileHasValue;
        
        private InheritableBooleanPropertyDataContract _CanCreateInboundAttendantProfile;
        private bool _CanCreateInboundAttendantProfileHasValue;
        
        private InheritableBooleanPropertyDataContract _CanCreateOperatorAttendantProfile;
        private bool _CanCreateOperatorAttendantProfileHasValue;
        
        private InheritableBooleanPropertyDataContract _CanCreateOptimizerActivityCodes;
        private bool _CanCreateOptimizerActivityCodesHasValue;
        
        private InheritableBooleanPropertyDataContract _CanCreateOptimizerDayClassifications;
        private bool _CanCreateOptimizerDayClassificationsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanCreateOutboundAttendantProfile;
        private bool _CanCreateOutboundAttendantProfileHasValue;
        
        private InheritableBooleanPropertyDataContract _CanCreateQuestionnaireDirectories;
        private bool _CanCreateQuestionnaireDirectoriesHasValue;
        
        private InheritableBooleanPropertyDataContract _CanCreateSchedulingUnits;
        private bool _CanCreateSchedulingUnitsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanDeleteOptimizerActivityCodes;
        private bool _CanDeleteOptimizerActivityCodesHasValue;
        
        private InheritableBooleanPropertyDataContract _CanDeleteOptimizerDayClassifications;
        private bool _CanDeleteOptimizerDayClassificationsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanDeleteSchedulingUnits;
        private bool _CanDeleteSchedulingUnitsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanDisconnectInteractions;
        private bool _CanDisconnectInteractionsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanInitiateRecordingSnippet;
        private bool _CanInitiateRecordingSnippetHasValue;
        
        private InheritableBooleanPropertyDataContract _CanInitiateSecureInput;
        private bool _CanInitiateSecureInputHasValue;
        
        private InheritableBooleanPropertyDataContract _CanJoinInteractions;
        private bool _CanJoinInteractionsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanListenInOnInteractions;
        private bool _CanListenInOnInteractionsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanManageClientTemplates;
        private bool _CanManageClientTemplatesHasValue;
        
        private InheritableBooleanPropertyDataContract _CanModifyOptimizerActivityCodes;
        private bool _CanModifyOptimizerActivityCodesHasValue;
        
        private InheritableBooleanPropertyDataContract _CanModifyOptimizerDayClassifications;
        private bool _CanModifyOptimizerDayClassificationsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanModifyOptimizerStatusActivityTypeMapping;
        private bool _CanModifyOptimizerStatusActivityTypeMappingHasValue;
        
        /// <summary>
        /// From here the pairs follow the Can section of the constant list entry for entry. Finding
        /// the slot for a constant means finding the same stem, not counting positions.
        /// </summary>
        private InheritableBooleanPropertyDataContract _CanMuteInteractions;
        private bool _CanMuteInteractionsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanOrbitQueue;
        private bool _CanOrbitQueueHasValue;
        
        private InheritableBooleanPropertyDataContract _CanOverrideFinishedScorecards;
        private bool _CanOverrideFinishedScorecardsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanParkInteractions;
        private bool _CanParkInteractionsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanPauseInteractions;
        private bool _CanPauseInteractionsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanPickupInteractions;
        private bool _CanPickupInteractionsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanPublishProcess;
        private bool _CanPublishProcessHasValue;
        
        private InheritableBooleanPropertyDataContract _CanPutInteractionsOnHold;
        private bool _CanPutInteractionsOnHoldHasValue;
        
        private InheritableBooleanPropertyDataContract _CanRecordInteractions;
        private bool _CanRecordInteractionsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanRequestAssistanceFromSupervisor;
        private bool _CanRequestAssistanceFromSupervisorHasValue;
        
        private InheritableBooleanPropertyDataContract _CanSecureRecordingPauseInteractions;
        private bool _CanSecureRecordingPauseInteractionsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanSubmitTimeOff;
        private bool _CanSubmitTimeOffHasValue;
        
        private InheritableBooleanPropertyDataContract _CanTransferInteractions;
        private bool _CanTransferInteractionsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanTransferInteractionsToVoicemail;
        private bool _CanTransferInteractionsToVoicemailHasValue;
        
        private InheritableBooleanPropertyDataContract _CanUserInteractionRecorderSelector;
        private bool _CanUserInteractionRecorderSelectorHasValue;
        
        private InheritableBooleanPropertyDataContract _CanViewOptimizerActivityCodes;
        private bool _CanViewOptimizerActivityCodesHasValue;
        
        private InheritableBooleanPropertyDataContract _CanViewOptimizerDayClassifications;
        private bool _CanViewOptimizerDayClassificationsHasValue;
        
        private InheritableBooleanPropertyDataContract _CanViewOptimizerStatusActivityTypeMapping;
        private bool _CanViewOptimizerStatusActivityTypeMappingHasValue;
        
        private InheritableBooleanPropertyDataContract _CloudWorkforceEngagementAdministrator;
        private bool _CloudWorkforceEngagementAdministratorHasValue;
        
        private InheritableBooleanPropertyDataContract _CustomizeClient;
        private bool _CustomizeClientHasValue;
        
        private InheritableBooleanPropertyDataContract _DataExtractorJobAdmin;
        private bool _DataExtractorJobAdminHasValue;
        
        private InheritableBooleanPropertyDataContract _DebugHandlers;
        private bool _DebugHandlersHasValue;
        
        private InheritableBooleanPropertyDataContract _DeleteIndividuals;
        private bool _DeleteIndividualsHasValue;
        
        private InheritableBooleanPropertyDataContract _DeleteOrganizations;
        private bool _DeleteOrganizationsHasValue;
        
        private InheritableBooleanPropertyDataContract _DirectoryAdmin;
        private bool _DirectoryAdminHasValue;
        
        private InheritableBooleanPropertyDataContract _FollowMe;
        private bool _FollowMeHasValue;
        
        private InheritableBooleanPropertyDataContract _HavePrivateContacts;
        private bool _HavePrivateContactsHasValue;
        
        private InheritableBooleanPropertyDataContract _InteractionRecorderMasterKeyPasswordAdministrator;
        private bool _InteractionRecorderMasterKeyPasswordAdministratorHasValue;
        
        /// <summary>
        /// The field stem keeps IPPhoneProvisioningAdmin in its original casing. Only the name
        /// string differs, by its first letter.
        /// </summary>
        private InheritableBooleanPropertyDataContract _IPPhoneProvisioningAdmin;
        private bool _IPPhoneProvisioningAdminHasValue;
        
        private InheritableBooleanPropertyDataContract _LockPolicySets;
        private bool _LockPolicySetsHasValue;
        
        private InheritableBooleanPropertyDataContract _LoginCampaign;
        private bool _LoginCampaignHasValue;
        
        private InheritableBooleanPropertyDataContract _ManageHandlers;
        private bool _ManageHandlersHasValue;
        
        private InheritableBooleanPropertyDataContract _MobileOfficeUser;
        private bool _MobileOfficeUserHasValue;
        
        private InheritableBooleanPropertyDataContract _ModifyConfigurationChangeAuditing;
        private bool _ModifyConfigurationChangeAuditingHasValue;
        
        private InheritableBooleanPropertyDataContract _ModifyConfigurationGeneral;
        private bool _ModifyConfigurationGeneralHasValue;
        
        private InheritableBooleanPropertyDataContract _ModifyConfigurationHTTPServer;
        private bool _ModifyConfigurationHTTPServerHasValue;
        
        private InheritableBooleanPropertyDataContract _ModifyConfigurationOutboundServers;
        private bool _ModifyConfigurationOutboundServersHasValue;
        
        private InheritableBooleanPropertyDataContract _ModifyConfigurationPhoneNumberTypes;
        private bool _ModifyConfigurationPhoneNumberTypesHasValue;
        
        private InheritableBooleanPropertyDataContract _ModifyConfigurationPreviewCallBehavior;
        private bool _ModifyConfigurationPreviewCallBehaviorHasValue;
        
        private InheritableBooleanPropertyDataContract _ModifyIndividuals;
        private bool _ModifyIndividualsHasValue;
        
        private InheritableBooleanPropertyDataContract _ModifyInteractions;
        private bool _ModifyInteractionsHasValue;
        
        private InheritableBooleanPropertyDataContract _ModifyOrganizations;
        private bool _ModifyOrganizationsHasValue;
        
        private InheritableBooleanPropertyDataContract _OutlookTuiUser;
        private bool _OutlookTuiUserHasValue;
        
        private InheritableBooleanPropertyDataContract _PrivateCalls;
        private bool _PrivateCallsHasValue;
        
        private InheritableBooleanPropertyDataContract _PublishHandlers;
        private bool _PublishHandlersHasValue;
        
        private InheritableBooleanPropertyDataContract _RemoteControl;
        private bool _RemoteControlHasValue;
        
        private InheritableBooleanPropertyDataContract _ReporterAdministrator;
        private bool _ReporterAdministratorHasValue;
        
        private InheritableBooleanPropertyDataContract _RequireForcedAuthorizationCode;
        private bool _RequireForcedAuthorizationCodeHasValue;
        
        private InheritableBooleanPropertyDataContract _RunContactListPredefinedActions;
        private bool _RunContactListPredefinedActionsHasValue;
        
        /// <summary>
        /// The button slots start here and use the same pair shape as every other right. Nothing in
        /// the field types separates a button setting from an action permission.
        /// </summary>
        private InheritableBooleanPropertyDataContract _ShowAssistanceButton;
        private bool _ShowAssistanceButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowCoachButton;
        private bool _ShowCoachButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowDisconnectButton;
        private bool _ShowDisconnectButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowHoldButton;
        private bool _ShowHoldButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowJoinButton;
        private bool _ShowJoinButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowListenButton;
        private bool _ShowListenButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowMuteButton;
        private bool _ShowMuteButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowParkButton;
        private bool _ShowParkButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowPauseButton;
        private bool _ShowPauseButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowPickupButton;
        private bool _ShowPickupButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowPrivateButton;
        private bool _ShowPrivateButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowRecordButton;
        private bool _ShowRecordButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowRecordingSnippetButton;
        private bool _ShowRecordingSnippetButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowSecureInputButton;
        private bool _ShowSecureInputButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowSecureRecordingPauseButton;
        private bool _ShowSecureRecordingPauseButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowTransferButton;
        private bool _ShowTransferButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowVoicemailButton;
        private bool _ShowVoicemailButtonHasValue;
        
        private InheritableBooleanPropertyDataContract _ShowWorkgroupsProfilesTab;
        private bool _ShowWorkgroupsProfilesTabHasValue;
        
        private InheritableBooleanPropertyDataContract _TraceConfiguration;
        private bool _TraceConfigurationHasValue;
        
        private InheritableBooleanPropertyDataContract _TrackerAdministrator;
        private bool _TrackerAdministratorHasValue;
        
        private InheritableBooleanPropertyDataContract _UseTiffForFaxes;
        private bool _UseTiffForFaxesHasValue;
        
        /// <summary>
        /// The view configuration pairs start here. They mirror the modify configuration pairs
        /// stored from _ModifyConfigurationChangeAuditing onward, each with its own flag.
        /// </summary>
        private InheritableBooleanPropertyDataContract _ViewConfigurationChangeAuditing;
        private bool _ViewConfigurationChangeAuditingHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewConfigurationGeneral;
        private bool _ViewConfigurationGeneralHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewConfigurationHTTPServer;
        private bool _ViewConfigurationHTTPServerHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewConfigurationOutboundServers;
        private bool _ViewConfigurationOutboundServersHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewConfigurationPhoneNumberTypes;
        private bool _ViewConfigurationPhoneNumberTypesHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewConfigurationPreviewCallBehavior;
        private bool _ViewConfigurationPreviewCallBehaviorHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewInteractionDetails;
        private bool _ViewInteractionDetailsHasValue;
        
        /// <summary>
        /// Each viewModify pair is a single slot and flag for its area, so there is no separate
        /// view field to keep consistent with it.
        /// </summary>
        private InheritableBooleanPropertyDataContract _ViewModifyCampaignAgentlessCallingType;
        private bool _ViewModifyCampaignAgentlessCallingTypeHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewModifyCampaignAutomaticTimeZoneMapping;
        private bool _ViewModifyCampaignAutomaticTimeZoneMappingHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewModifyCampaignLineSettings;
        private bool _ViewModifyCampaignLineSettingsHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewModifyCampaignMaxLines;
        private bool _ViewModifyCampaignMaxLinesHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewModifyCampaignStatus;
        private bool _ViewModifyCampaignStatusHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewModifyContactListDataQuery;
        private bool _ViewModifyContactListDataQueryHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewModifyCustomHandlerActions;
        private bool _ViewModifyCustomHandlerActionsHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewModifyDatabaseConnections;
        private bool _ViewModifyDatabaseConnectionsHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewModifyDncSources;
        private bool _ViewModifyDncSourcesHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewModifyEventLog;
        private bool _ViewModifyEventLogHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewModifyTimeZoneMapData;
        private bool _ViewModifyTimeZoneMapDataHasValue;
        
        private InheritableBooleanPropertyDataContract _ViewOtherPeoplesPrivateInteractions;
        private bool _ViewOtherPeoplesPrivateInteractionsHasValue;
        
        private InheritableBooleanPropertyDataContract _WidgetsConfigurationMaster;
        /// <summary>
        /// This is the last flag. Its position matches the last constant and the last converter,
        /// the same alignment that holds for every earlier pair.
        /// </summary>
        private bool _WidgetsConfigurationMasterHasValue;

        /// <summary>
        /// There is one static converter per right, declared in the same order as the constants and
        /// the field pairs. Because they are static, exactly one copy of each exists for the class,
        /// shared by all instances: assigning it once changes it for every object. They have no
        /// initializer and are not readonly, so each starts null and can be replaced at any later
        /// time.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AccessAllInteractionConferencesConverter;
        /// <summary>
        /// Both the Converter type and its generic argument are written with full namespaces. These
        /// declarations therefore do not depend on the using directive above to find either type.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AccessOwnedInteractionConferencesConverter;
        /// <summary>
        /// Every converter has the identical type
        /// Converter&lt;InheritableBooleanPropertyDataContract&gt;, so one converter object could
        /// be stored in several of these fields. They are still separate fields, and replacing one
        /// leaves the others unchanged.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AccountCodeVerificationConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AddIndividualsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AddOrganizationsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AgentPreferencesConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowAccessToProblemReporterConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowAgentRulesConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowAgentScheduleBiddingConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowAgentSeeOwnRankConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowAgentSeeRelativeRankConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowAlertProgrammingConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowEmailAccessViaTuiConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowEmailAlertsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowFaxAccessViaTuiConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowHandlerAlertsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowIntercomChatConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowMemoAlertsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowMiniModeConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowMonitorColumnsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowMultipleCallsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowPersistentConnectionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowReceiveVoicemailConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowRelatedInteractionsPageConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowResponseManagementConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowSpeedDialsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowStatusNotesConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowUserDefinedTelephoneNumberOnRemoteLoginConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowVideoConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowVoiceMaiAccessViaTuiConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _AllowWorkgroupStatsConverter;
        /// <summary>
        /// The Can converters start here, in the same position relative to the Allow converters as
        /// in the constant and field blocks.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanAccessOptimizerShiftTradingConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanCoachInteractionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanConferenceCallsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanCreateEmailAttendantProfileConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanCreateInboundAttendantProfileConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanCreateOperatorAttendantProfileConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanCreateOptimizerActivityCodesConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanCreateOptimizerDayClassificationsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanCreateOutboundAttendantProfileConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanCreateQuestionnaireDirectoriesConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanCreateSchedulingUnitsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanDeleteOptimizerActivityCodesConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanDeleteOptimizerDayClassificationsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanDeleteSchedulingUnitsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanDisconnectInteractionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanInitiateRecordingSnippetConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanInitiateSecureInputConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanJoinInteractionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanListenInOnInteractionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanManageClientTemplatesConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanModifyOptimizerActivityCodesConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanModifyOptimizerDayClassificationsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanModifyOptimizerStatusActivityTypeMappingConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanMuteInteractionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanOrbitQueueConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanOverrideFinishedScorecardsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanParkInteractionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanPauseInteractionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanPickupInteractionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanPublishProcessConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanPutInteractionsOnHoldConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanRecordInteractionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanRequestAssistanceFromSupervisorConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanSecureRecordingPauseInteractionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanSubmitTimeOffConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanTransferInteractionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanTransferInteractionsToVoicemailConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanUserInteractionRecorderSelectorConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanViewOptimizerActivityCodesConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanViewOptimizerDayClassificationsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CanViewOptimizerStatusActivityTypeMappingConverter;
        /// <summary>
        /// From here the converters follow the entries without Allow or Can prefixes. Their type is
        /// the same as the rest, so nothing in a converter's declaration shows which kind of right
        /// it serves.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CloudWorkforceEngagementAdministratorConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _CustomizeClientConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _DataExtractorJobAdminConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _DebugHandlersConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _DeleteIndividualsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _DeleteOrganizationsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _DirectoryAdminConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _FollowMeConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _HavePrivateContactsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _InteractionRecorderMasterKeyPasswordAdministratorConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _IPPhoneProvisioningAdminConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _LockPolicySetsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _LoginCampaignConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ManageHandlersConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _MobileOfficeUserConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ModifyConfigurationChangeAuditingConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ModifyConfigurationGeneralConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ModifyConfigurationHTTPServerConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ModifyConfigurationOutboundServersConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ModifyConfigurationPhoneNumberTypesConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ModifyConfigurationPreviewCallBehaviorConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ModifyIndividualsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ModifyInteractionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ModifyOrganizationsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _OutlookTuiUserConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _PrivateCallsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _PublishHandlersConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _RemoteControlConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ReporterAdministratorConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _RequireForcedAuthorizationCodeConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _RunContactListPredefinedActionsConverter;
        /// <summary>
        /// The seventeen button converters run from here to _ShowVoicemailButtonConverter. They
        /// match the show...Button constants one for one.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowAssistanceButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowCoachButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowDisconnectButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowHoldButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowJoinButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowListenButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowMuteButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowParkButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowPauseButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowPickupButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowPrivateButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowRecordButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowRecordingSnippetButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowSecureInputButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowSecureRecordingPauseButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowTransferButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowVoicemailButtonConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ShowWorkgroupsProfilesTabConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _TraceConfigurationConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _TrackerAdministratorConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _UseTiffForFaxesConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewConfigurationChangeAuditingConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewConfigurationGeneralConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewConfigurationHTTPServerConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewConfigurationOutboundServersConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewConfigurationPhoneNumberTypesConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewConfigurationPreviewCallBehaviorConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewInteractionDetailsConverter;
        /// <summary>
        /// The viewModify converters, like their slots, are one per area. There is no separate view
        /// and modify converter for these areas.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewModifyCampaignAgentlessCallingTypeConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewModifyCampaignAutomaticTimeZoneMappingConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewModifyCampaignLineSettingsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewModifyCampaignMaxLinesConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewModifyCampaignStatusConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewModifyContactListDataQueryConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewModifyCustomHandlerActionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewModifyDatabaseConnectionsConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewModifyDncSourcesConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewModifyEventLogConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewModifyTimeZoneMapDataConverter;
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _ViewOtherPeoplesPrivateInteractionsConverter;
        /// <summary>
        /// This is the last converter, with stem WidgetsConfigurationMaster, matching the last
        /// constant and the last field pair. A right added to any one block needs an entry at the
        /// matching position in the other two, so the shared order holds.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<PELMEDEX.ICWS.Configuration.InheritableBooleanPropertyDataContract> _WidgetsConfigurationMasterConverter;
    }
}
