namespace PELMEDEX.ICWS.Configuration.People.Accessrights
{
    using global::System.Diagnostics;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Security Rights
    /// </summary>
    /// <exclude/>
    public partial class SecurityRightsPropertiesDataContract : DataContractBase
    {
        #region Public properties

        /// <summary>
        /// Does InteractionRecorderMasterKeyPasswordAdministrator have a value
        /// </summary>
        public bool InteractionRecorderMasterKeyPasswordAdministratorHasValue{
            // This flag reports only whether the backing field was assigned. It says nothing about
            // whether the right is granted, denied or inherited.
            get { return _InteractionRecorderMasterKeyPasswordAdministratorHasValue; }
        }

        /// <summary>
        /// IP phone provisioning administrator right
        /// </summary>
        public InheritableBooleanPropertyDataContract IPPhoneProvisioningAdmin{
            // Before any assignment this returns the field's default, so callers should check
            // IPPhoneProvisioningAdminHasValue first.
            get { return _IPPhoneProvisioningAdmin; }
            set {
                _IPPhoneProvisioningAdmin = value;
                // The flag is raised on every assignment, null included. Assigning null therefore
                // still counts as an explicit setting, not as "left unset".
                _IPPhoneProvisioningAdminHasValue = true;
            }
        }

        /// <summary>
        /// Does IPPhoneProvisioningAdmin have a value
        /// </summary>
        public bool IPPhoneProvisioningAdminHasValue{
            // Read-only, so the only path that sets it here is the IPPhoneProvisioningAdmin
            // setter. Nothing shown resets it to false once it is true.
            get { return _IPPhoneProvisioningAdminHasValue; }
        }

        /// <summary>
        /// Lock policy sets-right
        /// </summary>
        public InheritableBooleanPropertyDataContract LockPolicySets{
            get { return _LockPolicySets; }
            set {
                _LockPolicySets = value;
                // Once raised, this flag stays true. Assigning the same value again leaves it true
                // and marks nothing new.
                _LockPolicySetsHasValue = true;
            }
        }

        /// <summary>
        /// Does LockPolicySets have a value
        /// </summary>
        public bool LockPolicySetsHasValue{
            // A false value means LockPolicySets was never assigned on this instance, which is
            // different from an assigned value that says "inherit".
            get { return _LockPolicySetsHasValue; }
        }

        /// <summary>
        /// Login campaign right
        /// </summary>
        public InheritableBooleanPropertyDataContract LoginCampaign{
            get { return _LoginCampaign; }
            set {
                _LoginCampaign = value;
                // The value is stored before the flag. Both steps must stay together, or the field
                // and its flag can disagree.
                _LoginCampaignHasValue = true;
            }
        }

        /// <summary>
        /// Does LoginCampaign have a value
        /// </summary>
        public bool LoginCampaignHasValue{
            // True after any LoginCampaign assignment, even one that put back the value read from
            // the getter.
            get { return _LoginCampaignHasValue; }
        }

        /// <summary>
        /// Manage handlers right
        /// </summary>
        public InheritableBooleanPropertyDataContract ManageHandlers{
            get { return _ManageHandlers; }
            set {
                _ManageHandlers = value;
                // Re-assigning ManageHandlers from its own getter still marks it as set.
                _ManageHandlersHasValue = true;
            }
        }

        /// <summary>
        /// Does ManageHandlers have a value
        /// </summary>
        public bool ManageHandlersHasValue{
            // Only the ManageHandlers setter makes this true. The property exposes no way to clear
            // it.
            get { return _ManageHandlersHasValue; }
        }

        /// <summary>
        /// Mobile office user right
        /// </summary>
        public InheritableBooleanPropertyDataContract MobileOfficeUser{
            get { return _MobileOfficeUser; }
            set {
                _MobileOfficeUser = value;
                // Setting MobileOfficeUser to null leaves the right empty but marked as set.
                _MobileOfficeUserHasValue = true;
            }
        }

        /// <summary>
        /// Does MobileOfficeUser have a value
        /// </summary>
        public bool MobileOfficeUserHasValue{
            // Distinguishes "never assigned" from "assigned", whatever value was assigned.
            get { return _MobileOfficeUserHasValue; }
        }

        /// <summary>
        /// Modify change request auditing right
        /// </summary>
        public InheritableBooleanPropertyDataContract ModifyConfigurationChangeAuditing{
            get { return _ModifyConfigurationChangeAuditing; }
            set {
                _ModifyConfigurationChangeAuditing = value;
                // The flag tracks assignment of the reference only. Changing members of the held
                // object afterward does not touch it.
                _ModifyConfigurationChangeAuditingHasValue = true;
            }
        }

        /// <summary>
        /// Does ModifyConfigurationChangeAuditing have a value
        /// </summary>
        public bool ModifyConfigurationChangeAuditingHasValue{
            // Stays false until ModifyConfigurationChangeAuditing is assigned at least once.
            get { return _ModifyConfigurationChangeAuditingHasValue; }
        }

        /// <summary>
        /// Modify general configuration right
        /// </summary>
        public InheritableBooleanPropertyDataContract ModifyConfigurationGeneral{
            get { return _ModifyConfigurationGeneral; }
            set {
                _ModifyConfigurationGeneral = value;
                // Like every setter in this class, this pairs one field with one flag. A new right
                // needs both, or its changes go unrecorded.
                _ModifyConfigurationGeneralHasValue = true;
            }
        }

        /// <summary>
        /// Does ModifyConfigurationGeneral have a value
        /// </summary>
        public bool ModifyConfigurationGeneralHasValue{
            // No setter here, so callers cannot fake or undo the "was set" state directly.
            get { return _ModifyConfigurationGeneralHasValue; }
        }

        /// <summary>
        /// Modify HTTP server right
        /// </summary>
        public InheritableBooleanPropertyDataContract ModifyConfigurationHTTPServer{
            get { return _ModifyConfigurationHTTPServer; }
            set {
                _ModifyConfigurationHTTPServer = value;
                // The value is kept by reference. The caller and this object share the same
                // InheritableBooleanPropertyDataContract instance.
                _ModifyConfigurationHTTPServerHasValue = true;
            }
        }

        /// <summary>
        /// Does ModifyConfigurationHTTPServer have a value
        /// </summary>
        public bool ModifyConfigurationHTTPServerHasValue{
            // True only after ModifyConfigurationHTTPServer has been assigned.
            get { return _ModifyConfigurationHTTPServerHasValue; }
        }

        /// <summary>
        /// Modify outbound servers right
        /// </summary>
        public InheritableBooleanPropertyDataContract ModifyConfigurationOutboundServers{
            get { return _ModifyConfigurationOutboundServers; }
            set {
                _ModifyConfigurationOutboundServers = value;
                // Any assignment marks the right as explicitly set, including null.
                _ModifyConfigurationOutboundServersHasValue = true;
            }
        }

        /// <summary>
        /// Does ModifyConfigurationOutboundServers have a value
        /// </summary>
        public bool ModifyConfigurationOutboundServersHasValue{
            // Check this before reading ModifyConfigurationOutboundServers, since an unassigned
            // getter yields the field default.
            get { return _ModifyConfigurationOutboundServersHasValue; }
        }

        /// <summary>
        /// Modify phone number types right
        /// </summary>
        public InheritableBooleanPropertyDataContract ModifyConfigurationPhoneNumberTypes{
            get { return _ModifyConfigurationPhoneNumberTypes; }
            set {
                _ModifyConfigurationPhoneNumberTypes = value;
                // The flag is raised unconditionally. No comparison with the previous value is
                // made.
                _ModifyConfigurationPhoneNumberTypesHasValue = true;
            }
        }

        /// <summary>
        /// Does ModifyConfigurationPhoneNumberTypes have a value
        /// </summary>
        public bool ModifyConfigurationPhoneNumberTypesHasValue{
            // Once true, this stays true for the life of the instance as far as the code shown
            // goes.
            get { return _ModifyConfigurationPhoneNumberTypesHasValue; }
        }

        /// <summary>
        /// Modify preview call behavior right
        /// </summary>
        public InheritableBooleanPropertyDataContract ModifyConfigurationPreviewCallBehavior{
            get { return _ModifyConfigurationPreviewCallBehavior; }
            set {
                _ModifyConfigurationPreviewCallBehavior = value;
                // Assigning null here still records ModifyConfigurationPreviewCallBehavior as set.
                _ModifyConfigurationPreviewCallBehaviorHasValue = true;
            }
        }

        /// <summary>
        /// Does ModifyConfigurationPreviewCallBehavior have a value
        /// </summary>
        public bool ModifyConfigurationPreviewCallBehaviorHasValue{
            // False means the right was never assigned, not that it is denied.
            get { return _ModifyConfigurationPreviewCallBehaviorHasValue; }
        }

        /// <summary>
        /// Modify individuals right
        /// </summary>
        public InheritableBooleanPropertyDataContract ModifyIndividuals{
            get { return _ModifyIndividuals; }
            set {
                _ModifyIndividuals = value;
                // Storing the value and raising the flag go together. Dropping the second line
                // would make the assignment invisible to HasValue checks.
                _ModifyIndividualsHasValue = true;
            }
        }

        /// <summary>
        /// Does ModifyIndividuals have a value
        /// </summary>
        public bool ModifyIndividualsHasValue{
            // Only the ModifyIndividuals setter raises this.
            get { return _ModifyIndividualsHasValue; }
        }

        /// <summary>
        /// Modify interactions right
        /// </summary>
        public InheritableBooleanPropertyDataContract ModifyInteractions{
            get { return _ModifyInteractions; }
            set {
                _ModifyInteractions = value;
                // The flag is raised on every write, even a repeat of the current value.
                _ModifyInteractionsHasValue = true;
            }
        }

        /// <summary>
        /// Does ModifyInteractions have a value
        /// </summary>
        public bool ModifyInteractionsHasValue{
            // Reports assignment, not the state of the right.
            get { return _ModifyInteractionsHasValue; }
        }

        /// <summary>
        /// Modify organizations right
        /// </summary>
        public InheritableBooleanPropertyDataContract ModifyOrganizations{
            get { return _ModifyOrganizations; }
            set {
                _ModifyOrganizations = value;
                // Null assignments count as set here as well.
                _ModifyOrganizationsHasValue = true;
            }
        }

        /// <summary>
        /// Does ModifyOrganizations have a value
        /// </summary>
        public bool ModifyOrganizationsHasValue{
            // False until ModifyOrganizations is first assigned. It is never lowered again by
            // shown code.
            get { return _ModifyOrganizationsHasValue; }
        }

        /// <summary>
        /// Outlook TUI user right
        /// </summary>
        public InheritableBooleanPropertyDataContract OutlookTuiUser{
            get { return _OutlookTuiUser; }
            set {
                _OutlookTuiUser = value;
                // Mutating the held object later does not change this flag, because it tracks the
                // setter call only.
                _OutlookTuiUserHasValue = true;
            }
        }

        /// <summary>
        /// Does OutlookTuiUser have a value
        /// </summary>
        public bool OutlookTuiUserHasValue{
            // Distinguishes an untouched OutlookTuiUser from one that was explicitly assigned.
            get { return _OutlookTuiUserHasValue; }
        }

        /// <summary>
        /// Private calls right
        /// </summary>
        public InheritableBooleanPropertyDataContract PrivateCalls{
            get { return _PrivateCalls; }
            set {
                _PrivateCalls = value;
                // Assigning PrivateCalls always raises its flag, whatever the value.
                _PrivateCallsHasValue = true;
            }
        }

        /// <summary>
        /// Does PrivateCalls have a value
        /// </summary>
        public bool PrivateCallsHasValue{
            // Read-only. It is driven solely by the PrivateCalls setter.
            get { return _PrivateCallsHasValue; }
        }

        /// <summary>
        /// Publish handlers right
        /// </summary>
        public InheritableBooleanPropertyDataContract PublishHandlers{
            get { return _PublishHandlers; }
            set {
                _PublishHandlers = value;
                // The object is stored by reference, so later changes made by the caller are
                // visible through PublishHandlers.
                _PublishHandlersHasValue = true;
            }
        }

        /// <summary>
        /// Does PublishHandlers have a value
        /// </summary>
        public bool PublishHandlersHasValue{
            // Stays false until PublishHandlers is assigned.
            get { return _PublishHandlersHasValue; }
        }

        /// <summary>
        /// Remote control right
        /// </summary>
        public InheritableBooleanPropertyDataContract RemoteControl{
            get { return _RemoteControl; }
            set {
                _RemoteControl = value;
                // Null still marks RemoteControl as set.
                _RemoteControlHasValue = true;
            }
        }

        /// <summary>
        /// Does RemoteControl have a value
        /// </summary>
        public bool RemoteControlHasValue{
            // Check this before reading RemoteControl, since an unassigned getter yields the field
            // default.
            get { return _RemoteControlHasValue; }
        }

        /// <summary>
        /// Reporter administrator right
        /// </summary>
        public InheritableBooleanPropertyDataContract ReporterAdministrator{
            get { return _ReporterAdministrator; }
            set {
                _ReporterAdministrator = value;
                // Every write raises the flag. No write clears it.
                _ReporterAdministratorHasValue = true;
            }
        }

        /// <summary>
        /// Does ReporterAdministrator have a value
        /// </summary>
        public bool ReporterAdministratorHasValue{
            // Reports only whether ReporterAdministrator was assigned.
            get { return _ReporterAdministratorHasValue; }
        }

        /// <summary>
        /// Require forced authorization code right
        /// </summary>
        public InheritableBooleanPropertyDataContract RequireForcedAuthorizationCode{
            get { return _RequireForcedAuthorizationCode; }
            set {
                _RequireForcedAuthorizationCode = value;
                // The flag follows the assignment, not the value. A null or unchanged value still
                // counts as set.
                _RequireForcedAuthorizationCodeHasValue = true;
            }
        }

        /// <summary>
        /// Does RequireForcedAuthorizationCode have a value
        /// </summary>
        public bool RequireForcedAuthorizationCodeHasValue{
            // False only while RequireForcedAuthorizationCode has never been assigned.
            get { return _RequireForcedAuthorizationCodeHasValue; }
        }

        /// <summary>
        /// Run contact list predefined actions right
        /// </summary>
        public InheritableBooleanPropertyDataContract RunContactListPredefinedActions{
            get { return _RunContactListPredefinedActions; }
            set {
                _RunContactListPredefinedActions = value;
                // Value first, then flag. These two lines should not be separated.
                _RunContactListPredefinedActionsHasValue = true;
            }
        }

        /// <summary>
        /// Does RunContactListPredefinedActions have a value
        /// </summary>
        public bool RunContactListPredefinedActionsHasValue{
            // Driven only by the RunContactListPredefinedActions setter.
            get { return _RunContactListPredefinedActionsHasValue; }
        }

        /// <summary>
        /// Show assistance button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowAssistanceButton{
            get { return _ShowAssistanceButton; }
            set {
                _ShowAssistanceButton = value;
                // Assigning the value read from the getter still marks this right as set.
                _ShowAssistanceButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowAssistanceButton have a value
        /// </summary>
        public bool ShowAssistanceButtonHasValue{
            // True after any assignment of ShowAssistanceButton.
            get { return _ShowAssistanceButtonHasValue; }
        }

        /// <summary>
        /// Show coach button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowCoachButton{
            get { return _ShowCoachButton; }
            set {
                _ShowCoachButton = value;
                // Null is accepted and still counts as an explicit assignment.
                _ShowCoachButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowCoachButton have a value
        /// </summary>
        public bool ShowCoachButtonHasValue{
            // Once true, this remains true.
            get { return _ShowCoachButtonHasValue; }
        }

        /// <summary>
        /// Show disconnect button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowDisconnectButton{
            get { return _ShowDisconnectButton; }
            set {
                _ShowDisconnectButton = value;
                // The setter does not compare with the old value, so every call marks the right as
                // set.
                _ShowDisconnectButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowDisconnectButton have a value
        /// </summary>
        public bool ShowDisconnectButtonHasValue{
            // Distinguishes "never assigned" from any assigned value.
            get { return _ShowDisconnectButtonHasValue; }
        }

        /// <summary>
        /// Show hold button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowHoldButton{
            get { return _ShowHoldButton; }
            set {
                _ShowHoldButton = value;
                // The reference is stored as given, without a copy.
                _ShowHoldButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowHoldButton have a value
        /// </summary>
        public bool ShowHoldButtonHasValue{
            // False until ShowHoldButton is first assigned.
            get { return _ShowHoldButtonHasValue; }
        }

        /// <summary>
        /// Show join button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowJoinButton{
            get { return _ShowJoinButton; }
            set {
                _ShowJoinButton = value;
                // Any write raises the flag, null included.
                _ShowJoinButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowJoinButton have a value
        /// </summary>
        public bool ShowJoinButtonHasValue{
            // Read-only. Only the ShowJoinButton setter changes it.
            get { return _ShowJoinButtonHasValue; }
        }

        /// <summary>
        /// Show listen button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowListenButton{
            get { return _ShowListenButton; }
            set {
                _ShowListenButton = value;
                // Keep the flag line with the assignment, or writes to ShowListenButton go
                // unrecorded.
                _ShowListenButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowListenButton have a value
        /// </summary>
        public bool ShowListenButtonHasValue{
            // Reports assignment only.
            get { return _ShowListenButtonHasValue; }
        }

        /// <summary>
        /// Show mute button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowMuteButton{
            get { return _ShowMuteButton; }
            set {
                _ShowMuteButton = value;
                // Setting null still marks ShowMuteButton as set.
                _ShowMuteButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowMuteButton have a value
        /// </summary>
        public bool ShowMuteButtonHasValue{
            // Never reset by the code shown.
            get { return _ShowMuteButtonHasValue; }
        }

        /// <summary>
        /// Show park button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowParkButton{
            get { return _ShowParkButton; }
            set {
                _ShowParkButton = value;
                // Repeat assignments keep the flag true and change nothing else.
                _ShowParkButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowParkButton have a value
        /// </summary>
        public bool ShowParkButtonHasValue{
            // False until ShowParkButton is assigned.
            get { return _ShowParkButtonHasValue; }
        }

        /// <summary>
        /// Show pause button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowPauseButton{
            get { return _ShowPauseButton; }
            set {
                _ShowPauseButton = value;
                // The flag tracks the setter call, not later changes to the held object.
                _ShowPauseButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowPauseButton have a value
        /// </summary>
        public bool ShowPauseButtonHasValue{
            // Only the ShowPauseButton setter raises this.
            get { return _ShowPauseButtonHasValue; }
        }

        /// <summary>
        /// Show pickup button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowPickupButton{
            get { return _ShowPickupButton; }
            set {
                _ShowPickupButton = value;
                // Null still counts as set.
                _ShowPickupButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowPickupButton have a value
        /// </summary>
        public bool ShowPickupButtonHasValue{
            // Check this before trusting ShowPickupButton's value.
            get { return _ShowPickupButtonHasValue; }
        }

        /// <summary>
        /// Show private button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowPrivateButton{
            get { return _ShowPrivateButton; }
            set {
                _ShowPrivateButton = value;
                // Every assignment raises the flag, unconditionally.
                _ShowPrivateButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowPrivateButton have a value
        /// </summary>
        public bool ShowPrivateButtonHasValue{
            // True after any assignment of ShowPrivateButton.
            get { return _ShowPrivateButtonHasValue; }
        }

        /// <summary>
        /// Show record button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowRecordButton{
            get { return _ShowRecordButton; }
            set {
                _ShowRecordButton = value;
                // The value is stored by reference, as given.
                _ShowRecordButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowRecordButton have a value
        /// </summary>
        public bool ShowRecordButtonHasValue{
            // Once true, this stays true.
            get { return _ShowRecordButtonHasValue; }
        }

        /// <summary>
        /// Show recording snippet button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowRecordingSnippetButton{
            get { return _ShowRecordingSnippetButton; }
            set {
                _ShowRecordingSnippetButton = value;
                // A null assignment still marks ShowRecordingSnippetButton as set.
                _ShowRecordingSnippetButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowRecordingSnippetButton have a value
        /// </summary>
        public bool ShowRecordingSnippetButtonHasValue{
            // Driven solely by the matching setter.
            get { return _ShowRecordingSnippetButtonHasValue; }
        }

        /// <summary>
        /// Show secure input button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowSecureInputButton{
            get { return _ShowSecureInputButton; }
            set {
                _ShowSecureInputButton = value;
                // Value and flag are updated together. No path sets one without the other.
                _ShowSecureInputButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowSecureInputButton have a value
        /// </summary>
        public bool ShowSecureInputButtonHasValue{
            // False means never assigned, not denied.
            get { return _ShowSecureInputButtonHasValue; }
        }

        /// <summary>
        /// Show secure recording pause button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowSecureRecordingPauseButton{
            get { return _ShowSecureRecordingPauseButton; }
            set {
                _ShowSecureRecordingPauseButton = value;
                // Any write, including null, marks this right as set.
                _ShowSecureRecordingPauseButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowSecureRecordingPauseButton have a value
        /// </summary>
        public bool ShowSecureRecordingPauseButtonHasValue{
            // Not lowered by any shown member.
            get { return _ShowSecureRecordingPauseButtonHasValue; }
        }

        /// <summary>
        /// Show transfer button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowTransferButton{
            get { return _ShowTransferButton; }
            set {
                _ShowTransferButton = value;
                // Assigning the current value again still records an explicit set.
                _ShowTransferButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowTransferButton have a value
        /// </summary>
        public bool ShowTransferButtonHasValue{
            // Reports only whether ShowTransferButton was assigned.
            get { return _ShowTransferButtonHasValue; }
        }

        /// <summary>
        /// Show voicemail button right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowVoicemailButton{
            get { return _ShowVoicemailButton; }
            set {
                _ShowVoicemailButton = value;
                // Null is stored and flagged like any other value.
                _ShowVoicemailButtonHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowVoicemailButton have a value
        /// </summary>
        public bool ShowVoicemailButtonHasValue{
            // False until ShowVoicemailButton is first assigned.
            get { return _ShowVoicemailButtonHasValue; }
        }

        /// <summary>
        /// Show workgroups profiles tab right
        /// </summary>
        public InheritableBooleanPropertyDataContract ShowWorkgroupsProfilesTab{
            get { return _ShowWorkgroupsProfilesTab; }
            set {
                _ShowWorkgroupsProfilesTab = value;
                // The flag is raised on every call to this setter.
                _ShowWorkgroupsProfilesTabHasValue = true;
            }
        }

        /// <summary>
        /// Does ShowWorkgroupsProfilesTab have a value
        /// </summary>
        public bool ShowWorkgroupsProfilesTabHasValue{
            // Read-only. Only its setter changes it.
            get { return _ShowWorkgroupsProfilesTabHasValue; }
        }

        /// <summary>
        /// Trace configuration right
        /// </summary>
        public InheritableBooleanPropertyDataContract TraceConfiguration{
            get { return _TraceConfiguration; }
            set {
                _TraceConfiguration = value;
                // Later mutation of the held object does not touch this flag.
                _TraceConfigurationHasValue = true;
            }
        }

        /// <summary>
        /// Does TraceConfiguration have a value
        /// </summary>
        public bool TraceConfigurationHasValue{
            // Distinguishes an untouched TraceConfiguration from an assigned one.
            get { return _TraceConfigurationHasValue; }
        }

        /// <summary>
        /// Tracker administrator right
        /// </summary>
        public InheritableBooleanPropertyDataContract TrackerAdministrator{
            get { return _TrackerAdministrator; }
            set {
                _TrackerAdministrator = value;
                // Null still counts as set.
                _TrackerAdministratorHasValue = true;
            }
        }

        /// <summary>
        /// Does TrackerAdministrator have a value
        /// </summary>
        public bool TrackerAdministratorHasValue{
            // Once true, this stays true.
            get { return _TrackerAdministratorHasValue; }
        }

        /// <summary>
        /// Use TIFF for faxes right
        /// </summary>
        public InheritableBooleanPropertyDataContract UseTiffForFaxes{
            get { return _UseTiffForFaxes; }
            set {
                _UseTiffForFaxes = value;
                // The flag follows every assignment, regardless of value.
                _UseTiffForFaxesHasValue = true;
            }
        }

        /// <summary>
        /// Does UseTiffForFaxes have a value
        /// </summary>
        public bool UseTiffForFaxesHasValue{
            // False until UseTiffForFaxes is assigned.
            get { return _UseTiffForFaxesHasValue; }
        }

        /// <summary>
        /// View change request auditing right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewConfigurationChangeAuditing{
            get { return _ViewConfigurationChangeAuditing; }
            set {
                _ViewConfigurationChangeAuditing = value;
                // Keep value and flag updates paired.
                _ViewConfigurationChangeAuditingHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewConfigurationChangeAuditing have a value
        /// </summary>
        public bool ViewConfigurationChangeAuditingHasValue{
            // Reports assignment, not the right's state.
            get { return _ViewConfigurationChangeAuditingHasValue; }
        }

        /// <summary>
        /// View general configuration right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewConfigurationGeneral{
            get { return _ViewConfigurationGeneral; }
            set {
                _ViewConfigurationGeneral = value;
                // Null assignment marks ViewConfigurationGeneral as set.
                _ViewConfigurationGeneralHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewConfigurationGeneral have a value
        /// </summary>
        public bool ViewConfigurationGeneralHasValue{
            // Driven only by the ViewConfigurationGeneral setter.
            get { return _ViewConfigurationGeneralHasValue; }
        }

        /// <summary>
        /// View HTTP server right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewConfigurationHTTPServer{
            get { return _ViewConfigurationHTTPServer; }
            set {
                _ViewConfigurationHTTPServer = value;
                // Repeat writes keep the flag true.
                _ViewConfigurationHTTPServerHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewConfigurationHTTPServer have a value
        /// </summary>
        public bool ViewConfigurationHTTPServerHasValue{
            // False while ViewConfigurationHTTPServer is unassigned.
            get { return _ViewConfigurationHTTPServerHasValue; }
        }

        /// <summary>
        /// View outbound servers right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewConfigurationOutboundServers{
            get { return _ViewConfigurationOutboundServers; }
            set {
                _ViewConfigurationOutboundServers = value;
                // The reference is stored without a copy.
                _ViewConfigurationOutboundServersHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewConfigurationOutboundServers have a value
        /// </summary>
        public bool ViewConfigurationOutboundServersHasValue{
            // Never cleared by shown code.
            get { return _ViewConfigurationOutboundServersHasValue; }
        }

        /// <summary>
        /// View phone number types right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewConfigurationPhoneNumberTypes{
            get { return _ViewConfigurationPhoneNumberTypes; }
            set {
                _ViewConfigurationPhoneNumberTypes = value;
                // Any assignment, null included, raises the flag.
                _ViewConfigurationPhoneNumberTypesHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewConfigurationPhoneNumberTypes have a value
        /// </summary>
        public bool ViewConfigurationPhoneNumberTypesHasValue{
            // Check this before reading the value.
            get { return _ViewConfigurationPhoneNumberTypesHasValue; }
        }

        /// <summary>
        /// View preview call behavior right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewConfigurationPreviewCallBehavior{
            get { return _ViewConfigurationPreviewCallBehavior; }
            set {
                _ViewConfigurationPreviewCallBehavior = value;
                // The flag is raised unconditionally on every write.
                _ViewConfigurationPreviewCallBehaviorHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewConfigurationPreviewCallBehavior have a value
        /// </summary>
        public bool ViewConfigurationPreviewCallBehaviorHasValue{
            // Only the matching setter sets this.
            get { return _ViewConfigurationPreviewCallBehaviorHasValue; }
        }

        /// <summary>
        /// View interaction details right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewInteractionDetails{
            get { return _ViewInteractionDetails; }
            set {
                _ViewInteractionDetails = value;
                // Null still counts as an explicit set.
                _ViewInteractionDetailsHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewInteractionDetails have a value
        /// </summary>
        public bool ViewInteractionDetailsHasValue{
            // False means never assigned.
            get { return _ViewInteractionDetailsHasValue; }
        }

        /// <summary>
        /// View/Modify campaign agentless calling type right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewModifyCampaignAgentlessCallingType{
            get { return _ViewModifyCampaignAgentlessCallingType; }
            set {
                _ViewModifyCampaignAgentlessCallingType = value;
                // Value first, then flag. Both lines belong together.
                _ViewModifyCampaignAgentlessCallingTypeHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewModifyCampaignAgentlessCallingType have a value
        /// </summary>
        public bool ViewModifyCampaignAgentlessCallingTypeHasValue{
            // Once true, this remains true.
            get { return _ViewModifyCampaignAgentlessCallingTypeHasValue; }
        }

        /// <summary>
        /// View/modify campaign automatic time zone mapping right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewModifyCampaignAutomaticTimeZoneMapping{
            get { return _ViewModifyCampaignAutomaticTimeZoneMapping; }
            set {
                _ViewModifyCampaignAutomaticTimeZoneMapping = value;
                // Every assignment marks the right as set.
                _ViewModifyCampaignAutomaticTimeZoneMappingHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewModifyCampaignAutomaticTimeZoneMapping have a value
        /// </summary>
        public bool ViewModifyCampaignAutomaticTimeZoneMappingHasValue{
            // Reports only whether the right was assigned.
            get { return _ViewModifyCampaignAutomaticTimeZoneMappingHasValue; }
        }

        /// <summary>
        /// View/modify campaign line time windows and preview time windows right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewModifyCampaignLineSettings{
            get { return _ViewModifyCampaignLineSettings; }
            set {
                _ViewModifyCampaignLineSettings = value;
                // Null is flagged like any other value.
                _ViewModifyCampaignLineSettingsHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewModifyCampaignLineSettings have a value
        /// </summary>
        public bool ViewModifyCampaignLineSettingsHasValue{
            // False until ViewModifyCampaignLineSettings is assigned.
            get { return _ViewModifyCampaignLineSettingsHasValue; }
        }

        /// <summary>
        /// View/modify campaign maximum lines right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewModifyCampaignMaxLines{
            get { return _ViewModifyCampaignMaxLines; }
            set {
                _ViewModifyCampaignMaxLines = value;
                // The flag tracks the setter call, not later object changes.
                _ViewModifyCampaignMaxLinesHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewModifyCampaignMaxLines have a value
        /// </summary>
        public bool ViewModifyCampaignMaxLinesHasValue{
            // Read-only, driven by its setter.
            get { return _ViewModifyCampaignMaxLinesHasValue; }
        }

        /// <summary>
        /// View/modify campaign status right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewModifyCampaignStatus{
            get { return _ViewModifyCampaignStatus; }
            set {
                _ViewModifyCampaignStatus = value;
                // A repeat of the current value still raises the flag.
                _ViewModifyCampaignStatusHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewModifyCampaignStatus have a value
        /// </summary>
        public bool ViewModifyCampaignStatusHasValue{
            // Distinguishes "unassigned" from "assigned".
            get { return _ViewModifyCampaignStatusHasValue; }
        }

        /// <summary>
        /// View/modify contact list data query right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewModifyContactListDataQuery{
            get { return _ViewModifyContactListDataQuery; }
            set {
                _ViewModifyContactListDataQuery = value;
                // Null still marks this right as set.
                _ViewModifyContactListDataQueryHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewModifyContactListDataQuery have a value
        /// </summary>
        public bool ViewModifyContactListDataQueryHasValue{
            // Not reset by any shown member.
            get { return _ViewModifyContactListDataQueryHasValue; }
        }

        /// <summary>
        /// View/modify custom handler actions right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewModifyCustomHandlerActions{
            get { return _ViewModifyCustomHandlerActions; }
            set {
                _ViewModifyCustomHandlerActions = value;
                // Every write raises the flag.
                _ViewModifyCustomHandlerActionsHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewModifyCustomHandlerActions have a value
        /// </summary>
        public bool ViewModifyCustomHandlerActionsHasValue{
            // False until ViewModifyCustomHandlerActions is assigned.
            get { return _ViewModifyCustomHandlerActionsHasValue; }
        }

        /// <summary>
        /// View/modify database connections right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewModifyDatabaseConnections{
            get { return _ViewModifyDatabaseConnections; }
            set {
                _ViewModifyDatabaseConnections = value;
                // The reference is stored as given.
                _ViewModifyDatabaseConnectionsHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewModifyDatabaseConnections have a value
        /// </summary>
        public bool ViewModifyDatabaseConnectionsHasValue{
            // Only the matching setter changes this.
            get { return _ViewModifyDatabaseConnectionsHasValue; }
        }

        /// <summary>
        /// View/modify DNC sources right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewModifyDncSources{
            get { return _ViewModifyDncSources; }
            set {
                _ViewModifyDncSources = value;
                // Null counts as an explicit set.
                _ViewModifyDncSourcesHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewModifyDncSources have a value
        /// </summary>
        public bool ViewModifyDncSourcesHasValue{
            // Once true, this stays true.
            get { return _ViewModifyDncSourcesHasValue; }
        }

        /// <summary>
        /// View/Modify event log right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewModifyEventLog{
            get { return _ViewModifyEventLog; }
            set {
                _ViewModifyEventLog = value;
                // Value and flag are updated together on every write.
                _ViewModifyEventLogHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewModifyEventLog have a value
        /// </summary>
        public bool ViewModifyEventLogHasValue{
            // Reports assignment only.
            get { return _ViewModifyEventLogHasValue; }
        }

        /// <summary>
        /// View/modify time zone map right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewModifyTimeZoneMapData{
            get { return _ViewModifyTimeZoneMapData; }
            set {
                _ViewModifyTimeZoneMapData = value;
                // Any assignment marks the right as set, regardless of value.
                _ViewModifyTimeZoneMapDataHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewModifyTimeZoneMapData have a value
        /// </summary>
        public bool ViewModifyTimeZoneMapDataHasValue{
            // False while ViewModifyTimeZoneMapData is unassigned.
            get { return _ViewModifyTimeZoneMapDataHasValue; }
        }

        /// <summary>
        /// View other people`s private interactions right
        /// </summary>
        public InheritableBooleanPropertyDataContract ViewOtherPeoplesPrivateInteractions{
            get { return _ViewOtherPeoplesPrivateInteractions; }
            set {
                _ViewOtherPeoplesPrivateInteractions = value;
                // Null still raises the flag.
                _ViewOtherPeoplesPrivateInteractionsHasValue = true;
            }
        }

        /// <summary>
        /// Does ViewOtherPeoplesPrivateInteractions have a value
        /// </summary>
        public bool ViewOtherPeoplesPrivateInteractionsHasValue{
            // Driven only by its setter. It is never lowered.
            get { return _ViewOtherPeoplesPrivateInteractionsHasValue; }
        }

        /// <summary>
        /// Master configuration for widgets
        /// </summary>
        public InheritableBooleanPropertyDataContract WidgetsConfigurationMaster{
            get { return _WidgetsConfigurationMaster; }
            set {
                _WidgetsConfigurationMaster = value;
                // Same rule as every right here: each write, even null, raises the flag.
                _WidgetsConfigurationMasterHasValue = true;
            }
        }

        /// <summary>
        /// Does WidgetsConfigurationMaster have a value
        /// </summary>
        public bool WidgetsConfigurationMasterHasValue{
            // False until WidgetsConfigurationMaster is first assigned.
            get { return _WidgetsConfigurationMasterHasValue; }
        }

        #endregion
    }
}
