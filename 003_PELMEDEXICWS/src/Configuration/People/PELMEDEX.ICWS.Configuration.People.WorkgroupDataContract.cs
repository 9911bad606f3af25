using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    public partial class WorkgroupDataContract : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// ConfigurationId property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract ConfigurationId { get { return _ConfigurationId; } set { _ConfigurationId = value; _ConfigurationIdHasValue = true; } }
        /// <summary>
        /// Indicates if the ConfigurationId property has been assigned a value.
        /// </summary>
        public bool ConfigurationIdHasValue { get { return _ConfigurationIdHasValue; } }

        /// <summary>
        /// CreatedDate property.
        /// </summary>
        public DateTime? CreatedDate { get { return _CreatedDate; } set { _CreatedDate = value; _CreatedDateHasValue = true; } }
        /// <summary>
        /// Indicates if the CreatedDate property has been assigned a value.
        /// </summary>
        public bool CreatedDateHasValue { get { return _CreatedDateHasValue; } }

        /// <summary>
        /// CustomAttributes property.
        /// </summary>
        public List<PELMEDEX.ICWS.Configuration.CustomAttributeDataContract> CustomAttributes { get { return _CustomAttributes; } set { _CustomAttributes = value; _CustomAttributesHasValue = true; } }
        /// <summary>
        /// Indicates if the CustomAttributes property has been assigned a value.
        /// </summary>
        public bool CustomAttributesHasValue { get { return _CustomAttributesHasValue; } }

        /// <summary>
        /// LastModifiedDate property.
        /// </summary>
        public DateTime? LastModifiedDate { get { return _LastModifiedDate; } set { _LastModifiedDate = value; _LastModifiedDateHasValue = true; } }
        /// <summary>
        /// Indicates if the LastModifiedDate property has been assigned a value.
        /// </summary>
        public bool LastModifiedDateHasValue { get { return _LastModifiedDateHasValue; } }

        /// <summary>
        /// Notes property.
        /// </summary>
        public string Notes { get { return _Notes; } set { _Notes = value; _NotesHasValue = true; } }
        /// <summary>
        /// Indicates if the Notes property has been assigned a value.
        /// </summary>
        public bool NotesHasValue { get { return _NotesHasValue; } }

        /// <summary>
        /// AccessControlGroupAssignment property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract AccessControlGroupAssignment { get { return _AccessControlGroupAssignment; } set { _AccessControlGroupAssignment = value; _AccessControlGroupAssignmentHasValue = true; } }
        /// <summary>
        /// Indicates if the AccessControlGroupAssignment property has been assigned a value.
        /// </summary>
        public bool AccessControlGroupAssignmentHasValue { get { return _AccessControlGroupAssignmentHasValue; } }

        /// <summary>
        /// AccessRights property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.People.Accessrights.AccessRightsPropertiesDataContract AccessRights { get { return _AccessRights; } set { _AccessRights = value; _AccessRightsHasValue = true; } }
        /// <summary>
        /// Indicates if the AccessRights property has been assigned a value.
        /// </summary>
        public bool AccessRightsHasValue { get { return _AccessRightsHasValue; } }

        /// <summary>
        /// AcdDisconnectedAction property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract AcdDisconnectedAction { get { return _AcdDisconnectedAction; } set { _AcdDisconnectedAction = value; _AcdDisconnectedActionHasValue = true; } }
        /// <summary>
        /// Indicates if the AcdDisconnectedAction property has been assigned a value.
        /// </summary>
        public bool AcdDisconnectedActionHasValue { get { return _AcdDisconnectedActionHasValue; } }

        /// <summary>
        /// AcdIncomingAction property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract AcdIncomingAction { get { return _AcdIncomingAction; } set { _AcdIncomingAction = value; _AcdIncomingActionHasValue = true; } }
        /// <summary>
        /// Indicates if the AcdIncomingAction property has been assigned a value.
        /// </summary>
        public bool AcdIncomingActionHasValue { get { return _AcdIncomingActionHasValue; } }

        /// <summary>
        /// AcdOfferingAction property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract AcdOfferingAction { get { return _AcdOfferingAction; } set { _AcdOfferingAction = value; _AcdOfferingActionHasValue = true; } }
        /// <summary>
        /// Indicates if the AcdOfferingAction property has been assigned a value.
        /// </summary>
        public bool AcdOfferingActionHasValue { get { return _AcdOfferingActionHasValue; } }

        /// <summary>
        /// AcdSaveRepliesToSentItemsFolder property.
        /// </summary>
        public bool? AcdSaveRepliesToSentItemsFolder { get { return _AcdSaveRepliesToSentItemsFolder; } set { _AcdSaveRepliesToSentItemsFolder = value; _AcdSaveRepliesToSentItemsFolderHasValue = true; } }
        /// <summary>
        /// Indicates if the AcdSaveRepliesToSentItemsFolder property has been assigned a value.
        /// </summary>
        public bool AcdSaveRepliesToSentItemsFolderHasValue { get { return _AcdSaveRepliesToSentItemsFolderHasValue; } }

        /// <summary>
        /// AcdTransferAction property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract AcdTransferAction { get { return _AcdTransferAction; } set { _AcdTransferAction = value; _AcdTransferActionHasValue = true; } }
        /// <summary>
        /// Indicates if the AcdTransferAction property has been assigned a value.
        /// </summary>
        public bool AcdTransferActionHasValue { get { return _AcdTransferActionHasValue; } }

        /// <summary>
        /// AcdUseAvailablityTime property.
        /// </summary>
        public bool? AcdUseAvailablityTime { get { return _AcdUseAvailablityTime; } set { _AcdUseAvailablityTime = value; _AcdUseAvailablityTimeHasValue = true; } }
        /// <summary>
        /// Indicates if the AcdUseAvailablityTime property has been assigned a value.
        /// </summary>
        public bool AcdUseAvailablityTimeHasValue { get { return _AcdUseAvailablityTimeHasValue; } }

        /// <summary>
        /// AdministrativeRights property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.People.Accessrights.AdministrativeRightsPropertiesDataContract AdministrativeRights { get { return _AdministrativeRights; } set { _AdministrativeRights = value; _AdministrativeRightsHasValue = true; } }
        /// <summary>
        /// Indicates if the AdministrativeRights property has been assigned a value.
        /// </summary>
        public bool AdministrativeRightsHasValue { get { return _AdministrativeRightsHasValue; } }

        /// <summary>
        /// AgentScoreChange property.
        /// </summary>
        public int? AgentScoreChange { get { return _AgentScoreChange; } set { _AgentScoreChange = value; _AgentScoreChangeHasValue = true; } }
        /// <summary>
        /// Indicates if the AgentScoreChange property has been assigned a value.
        /// </summary>
        public bool AgentScoreChangeHasValue { get { return _AgentScoreChangeHasValue; } }

        /// <summary>
        /// CallbackMaxRetry property.
        /// </summary>
        public int? CallbackMaxRetry { get { return _CallbackMaxRetry; } set { _CallbackMaxRetry = value; _CallbackMaxRetryHasValue = true; } }
        /// <summary>
        /// Indicates if the CallbackMaxRetry property has been assigned a value.
        /// </summary>
        public bool CallbackMaxRetryHasValue { get { return _CallbackMaxRetryHasValue; } }

        /// <summary>
        /// CallbackServiceLevelDistribution property.
        /// </summary>
        public List<TimeSpan> CallbackServiceLevelDistribution { get { return _CallbackServiceLevelDistribution; } set { _CallbackServiceLevelDistribution = value; _CallbackServiceLevelDistributionHasValue = true; } }
        /// <summary>
        /// Indicates if the CallbackServiceLevelDistribution property has been assigned a value.
        /// </summary>
        public bool CallbackServiceLevelDistributionHasValue { get { return _CallbackServiceLevelDistributionHasValue; } }

        /// <summary>
        /// CallbackServiceLevelTarget property.
        /// </summary>
        public TimeSpan? CallbackServiceLevelTarget { get { return _CallbackServiceLevelTarget; } set { _CallbackServiceLevelTarget = value; _CallbackServiceLevelTargetHasValue = true; } }
        /// <summary>
        /// Indicates if the CallbackServiceLevelTarget property has been assigned a value.
        /// </summary>
        public bool CallbackServiceLevelTargetHasValue { get { return _CallbackServiceLevelTargetHasValue; } }

        /// <summary>
        /// CallbackSnoozeDuration property.
        /// </summary>
        public int? CallbackSnoozeDuration { get { return _CallbackSnoozeDuration; } set { _CallbackSnoozeDuration = value; _CallbackSnoozeDurationHasValue = true; } }
        /// <summary>
        /// Indicates if the CallbackSnoozeDuration property has been assigned a value.
        /// </summary>
        public bool CallbackSnoozeDurationHasValue { get { return _CallbackSnoozeDurationHasValue; } }

        /// <summary>
        /// CallServiceLevelDistribution property.
        /// </summary>
        public List<TimeSpan> CallServiceLevelDistribution { get { return _CallServiceLevelDistribution; } set { _CallServiceLevelDistribution = value; _CallServiceLevelDistributionHasValue = true; } }
        /// <summary>
        /// Indicates if the CallServiceLevelDistribution property has been assigned a value.
        /// </summary>
        public bool CallServiceLevelDistributionHasValue { get { return _CallServiceLevelDistributionHasValue; } }

        /// <summary>
        /// CallServiceLevelTarget property.
        /// </summary>
        public TimeSpan? CallServiceLevelTarget { get { return _CallServiceLevelTarget; } set { _CallServiceLevelTarget = value; _CallServiceLevelTargetHasValue = true; } }
        /// <summary>
        /// Indicates if the CallServiceLevelTarget property has been assigned a value.
        /// </summary>
        public bool CallServiceLevelTargetHasValue { get { return _CallServiceLevelTargetHasValue; } }

        /// <summary>
        /// CallStatisticsPeriod property.
        /// </summary>
        public int? CallStatisticsPeriod { get { return _CallStatisticsPeriod; } set { _CallStatisticsPeriod = value; _CallStatisticsPeriodHasValue = true; } }
        /// <summary>
        /// Indicates if the CallStatisticsPeriod property has been assigned a value.
        /// </summary>
        public bool CallStatisticsPeriodHasValue { get { return _CallStatisticsPeriodHasValue; } }

        /// <summary>
        /// CaptureInRecordings property.
        /// </summary>
        public bool? CaptureInRecordings { get { return _CaptureInRecordings; } set { _CaptureInRecordings = value; _CaptureInRecordingsHasValue = true; } }
        /// <summary>
        /// Indicates if the CaptureInRecordings property has been assigned a value.
        /// </summary>
        public bool CaptureInRecordingsHasValue { get { return _CaptureInRecordingsHasValue; } }

        /// <summary>
        /// ChatServiceLevelDistribution property.
        /// </summary>
        public List<TimeSpan> ChatServiceLevelDistribution { get { return _ChatServiceLevelDistribution; } set { _ChatServiceLevelDistribution = value; _ChatServiceLevelDistributionHasValue = true; } }
        /// <summary>
        /// Indicates if the ChatServiceLevelDistribution property has been assigned a value.
        /// </summary>
        public bool ChatServiceLevelDistributionHasValue { get { return _ChatServiceLevelDistributionHasValue; } }

        /// <summary>
        /// ChatServiceLevelTarget property.
        /// </summary>
        public TimeSpan? ChatServiceLevelTarget { get { return _ChatServiceLevelTarget; } set { _ChatServiceLevelTarget = value; _ChatServiceLevelTargetHasValue = true; } }
        /// <summary>
        /// Indicates if the ChatServiceLevelTarget property has been assigned a value.
        /// </summary>
        public bool ChatServiceLevelTargetHasValue { get { return _ChatServiceLevelTargetHasValue; } }

        /// <summary>
        /// ClientWaitTimeout property.
        /// </summary>
        public int? ClientWaitTimeout { get { return _ClientWaitTimeout; } set { _ClientWaitTimeout = value; _ClientWaitTimeoutHasValue = true; } }
        /// <summary>
        /// Indicates if the ClientWaitTimeout property has been assigned a value.
        /// </summary>
        public bool ClientWaitTimeoutHasValue { get { return _ClientWaitTimeoutHasValue; } }

        /// <summary>
        /// EmailServiceLevelDistribution property.
        /// </summary>
        public List<TimeSpan> EmailServiceLevelDistribution { get { return _EmailServiceLevelDistribution; } set { _EmailServiceLevelDistribution = value; _EmailServiceLevelDistributionHasValue = true; } }
        /// <summary>
        /// Indicates if the EmailServiceLevelDistribution property has been assigned a value.
        /// </summary>
        public bool EmailServiceLevelDistributionHasValue { get { return _EmailServiceLevelDistributionHasValue; } }

        /// <summary>
        /// EmailServiceLevelTarget property.
        /// </summary>
        public TimeSpan? EmailServiceLevelTarget { get { return _EmailServiceLevelTarget; } set { _EmailServiceLevelTarget = value; _EmailServiceLevelTargetHasValue = true; } }
        /// <summary>
        /// Indicates if the EmailServiceLevelTarget property has been assigned a value.
        /// </summary>
        public bool EmailServiceLevelTargetHasValue { get { return _EmailServiceLevelTargetHasValue; } }

        /// <summary>
        /// EstimatedCallTimeInterval property.
        /// </summary>
        public int? EstimatedCallTimeInterval { get { return _EstimatedCallTimeInterval; } set { _EstimatedCallTimeInterval = value; _EstimatedCallTimeIntervalHasValue = true; } }
        /// <summary>
        /// Indicates if the EstimatedCallTimeInterval property has been assigned a value.
        /// </summary>
        public bool EstimatedCallTimeIntervalHasValue { get { return _EstimatedCallTimeIntervalHasValue; } }

        /// <summary>
        /// ExecuteTransferActionOnUserTransfer property.
        /// </summary>
        public bool? ExecuteTransferActionOnUserTransfer { get { return _ExecuteTransferActionOnUserTransfer; } set { _ExecuteTransferActionOnUserTransfer = value; _ExecuteTransferActionOnUserTransferHasValue = true; } }
        /// <summary>
        /// Indicates if the ExecuteTransferActionOnUserTransfer property has been assigned a value.
        /// </summary>
        public bool ExecuteTransferActionOnUserTransferHasValue { get { return _ExecuteTransferActionOnUserTransferHasValue; } }

        /// <summary>
        /// Extension property.
        /// </summary>
        public string Extension { get { return _Extension; } set { _Extension = value; _ExtensionHasValue = true; } }
        /// <summary>
        /// Indicates if the Extension property has been assigned a value.
        /// </summary>
        public bool ExtensionHasValue { get { return _ExtensionHasValue; } }

        /// <summary>
        /// FaxCapability property.
        /// </summary>
        public bool? FaxCapability { get { return _FaxCapability; } set { _FaxCapability = value; _FaxCapabilityHasValue = true; } }
        /// <summary>
        /// Indicates if the FaxCapability property has been assigned a value.
        /// </summary>
        public bool FaxCapabilityHasValue { get { return _FaxCapabilityHasValue; } }

        /// <summary>
        /// GenericServiceLevelDistribution property.
        /// </summary>
        public List<TimeSpan> GenericServiceLevelDistribution { get { return _GenericServiceLevelDistribution; } set { _GenericServiceLevelDistribution = value; _GenericServiceLevelDistributionHasValue = true; } }
        /// <summary>
        /// Indicates if the GenericServiceLevelDistribution property has been assigned a value.
        /// </summary>
        public bool GenericServiceLevelDistributionHasValue { get { return _GenericServiceLevelDistributionHasValue; } }

        /// <summary>
        /// GenericServiceLevelTarget property.
        /// </summary>
        public TimeSpan? GenericServiceLevelTarget { get { return _GenericServiceLevelTarget; } set { _GenericServiceLevelTarget = value; _GenericServiceLevelTargetHasValue = true; } }
        /// <summary>
        /// Indicates if the GenericServiceLevelTarget property has been assigned a value.
        /// </summary>
        public bool GenericServiceLevelTargetHasValue { get { return _GenericServiceLevelTargetHasValue; } }

        /// <summary>
        /// GracePeriodBeforeNew property.
        /// </summary>
        public int? GracePeriodBeforeNew { get { return _GracePeriodBeforeNew; } set { _GracePeriodBeforeNew = value; _GracePeriodBeforeNewHasValue = true; } }
        /// <summary>
        /// Indicates if the GracePeriodBeforeNew property has been assigned a value.
        /// </summary>
        public bool GracePeriodBeforeNewHasValue { get { return _GracePeriodBeforeNewHasValue; } }

        /// <summary>
        /// HasQueue property.
        /// </summary>
        public bool? HasQueue { get { return _HasQueue; } set { _HasQueue = value; _HasQueueHasValue = true; } }
        /// <summary>
        /// Indicates if the HasQueue property has been assigned a value.
        /// </summary>
        public bool HasQueueHasValue { get { return _HasQueueHasValue; } }

        /// <summary>
        /// InteractionDisconnectedAction property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract InteractionDisconnectedAction { get { return _InteractionDisconnectedAction; } set { _InteractionDisconnectedAction = value; _InteractionDisconnectedActionHasValue = true; } }
        /// <summary>
        /// Indicates if the InteractionDisconnectedAction property has been assigned a value.
        /// </summary>
        public bool InteractionDisconnectedActionHasValue { get { return _InteractionDisconnectedActionHasValue; } }

        /// <summary>
        /// InteractionOfferingAction property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract InteractionOfferingAction { get { return _InteractionOfferingAction; } set { _InteractionOfferingAction = value; _InteractionOfferingActionHasValue = true; } }
        /// <summary>
        /// Indicates if the InteractionOfferingAction property has been assigned a value.
        /// </summary>
        public bool InteractionOfferingActionHasValue { get { return _InteractionOfferingActionHasValue; } }

        /// <summary>
        /// InteractionOfferingTimeout property.
        /// </summary>
        public InheritableDurationPropertyDataContract InteractionOfferingTimeout { get { return _InteractionOfferingTimeout; } set { _InteractionOfferingTimeout = value; _InteractionOfferingTimeoutHasValue = true; } }
        /// <summary>
        /// Indicates if the InteractionOfferingTimeout property has been assigned a value.
        /// </summary>
        public bool InteractionOfferingTimeoutHasValue { get { return _InteractionOfferingTimeoutHasValue; } }

        /// <summary>
        /// IsAcdEmailRoutingActive property.
        /// </summary>
        public bool? IsAcdEmailRoutingActive { get { return _IsAcdEmailRoutingActive; } set { _IsAcdEmailRoutingActive = value; _IsAcdEmailRoutingActiveHasValue = true; } }
        /// <summary>
        /// Indicates if the IsAcdEmailRoutingActive property has been assigned a value.
        /// </summary>
        public bool IsAcdEmailRoutingActiveHasValue { get { return _IsAcdEmailRoutingActiveHasValue; } }

        /// <summary>
        /// IsActive property.
        /// </summary>
        public bool? IsActive { get { return _IsActive; } set { _IsActive = value; _IsActiveHasValue = true; } }
        /// <summary>
        /// Indicates if the IsActive property has been assigned a value.
        /// </summary>
        public bool IsActiveHasValue { get { return _IsActiveHasValue; } }

        /// <summary>
        /// IsCallbackEnabled property.
        /// </summary>
        public bool? IsCallbackEnabled { get { return _IsCallbackEnabled; } set { _IsCallbackEnabled = value; _IsCallbackEnabledHasValue = true; } }
        /// <summary>
        /// Indicates if the IsCallbackEnabled property has been assigned a value.
        /// </summary>
        public bool IsCallbackEnabledHasValue { get { return _IsCallbackEnabledHasValue; } }

        /// <summary>
        /// IsExemptHeldInteractionsEnabled property.
        /// </summary>
        public bool? IsExemptHeldInteractionsEnabled { get { return _IsExemptHeldInteractionsEnabled; } set { _IsExemptHeldInteractionsEnabled = value; _IsExemptHeldInteractionsEnabledHasValue = true; } }
        /// <summary>
        /// Indicates if the IsExemptHeldInteractionsEnabled property has been assigned a value.
        /// </summary>
        public bool IsExemptHeldInteractionsEnabledHasValue { get { return _IsExemptHeldInteractionsEnabledHasValue; } }

        /// <summary>
        /// IsWrapUpActive property.
        /// </summary>
        public bool? IsWrapUpActive { get { return _IsWrapUpActive; } set { _IsWrapUpActive = value; _IsWrapUpActiveHasValue = true; } }
        /// <summary>
        /// Indicates if the IsWrapUpActive property has been assigned a value.
        /// </summary>
        public bool IsWrapUpActiveHasValue { get { return _IsWrapUpActiveHasValue; } }

        /// <summary>
        /// KeypadWaitTimeout property.
        /// </summary>
        public int? KeypadWaitTimeout { get { return _KeypadWaitTimeout; } set { _KeypadWaitTimeout = value; _KeypadWaitTimeoutHasValue = true; } }
        /// <summary>
        /// Indicates if the KeypadWaitTimeout property has been assigned a value.
        /// </summary>
        public bool KeypadWaitTimeoutHasValue { get { return _KeypadWaitTimeoutHasValue; } }

        /// <summary>
        /// MaximumChatReponseTime property.
        /// </summary>
        public int? MaximumChatReponseTime { get { return _MaximumChatReponseTime; } set { _MaximumChatReponseTime = value; _MaximumChatReponseTimeHasValue = true; } }
        /// <summary>
        /// Indicates if the MaximumChatReponseTime property has been assigned a value.
        /// </summary>
        public bool MaximumChatReponseTimeHasValue { get { return _MaximumChatReponseTimeHasValue; } }

        /// <summary>
        /// MaxNumberOfExempt property.
        /// </summary>
        public int? MaxNumberOfExempt { get { return _MaxNumberOfExempt; } set { _MaxNumberOfExempt = value; _MaxNumberOfExemptHasValue = true; } }
        /// <summary>
        /// Indicates if the MaxNumberOfExempt property has been assigned a value.
        /// </summary>
        public bool MaxNumberOfExemptHasValue { get { return _MaxNumberOfExemptHasValue; } }

        /// <summary>
        /// Members property.
        /// </summary>
        public List<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract> Members { get { return _Members; } set { _Members = value; _MembersHasValue = true; } }
        /// <summary>
        /// Indicates if the Members property has been assigned a value.
        /// </summary>
        public bool MembersHasValue { get { return _MembersHasValue; } }

        /// <summary>
        /// MembersSpanSites property.
        /// </summary>
        public bool? MembersSpanSites { get { return _MembersSpanSites; } set { _MembersSpanSites = value; _MembersSpanSitesHasValue = true; } }
        /// <summary>
        /// Indicates if the MembersSpanSites property has been assigned a value.
        /// </summary>
        public bool MembersSpanSitesHasValue { get { return _MembersSpanSitesHasValue; } }

        /// <summary>
        /// MonitoredMailboxes property.
        /// </summary>
        public List<PELMEDEX.ICWS.Configuration.People.MonitoredMailboxDataContract> MonitoredMailboxes { get { return _MonitoredMailboxes; } set { _MonitoredMailboxes = value; _MonitoredMailboxesHasValue = true; } }
        /// <summary>
        /// Indicates if the MonitoredMailboxes property has been assigned a value.
        /// </summary>
        public bool MonitoredMailboxesHasValue { get { return _MonitoredMailboxesHasValue; } }

        /// <summary>
        /// NameSpellingsAsr property.
        /// </summary>
        public List<string> NameSpellingsAsr { get { return _NameSpellingsAsr; } set { _NameSpellingsAsr = value; _NameSpellingsAsrHasValue = true; } }
        /// <summary>
        /// Indicates if the NameSpellingsAsr property has been assigned a value.
        /// </summary>
        public bool NameSpellingsAsrHasValue { get { return _NameSpellingsAsrHasValue; } }

        /// <summary>
        /// NameSpellingTts property.
        /// </summary>
        public string NameSpellingTts { get { return _NameSpellingTts; } set { _NameSpellingTts = value; _NameSpellingTtsHasValue = true; } }
        /// <summary>
        /// Indicates if the NameSpellingTts property has been assigned a value.
        /// </summary>
        public bool NameSpellingTtsHasValue { get { return _NameSpellingTtsHasValue; } }

        /// <summary>
        /// NoAnswerStatus property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract NoAnswerStatus { get { return _NoAnswerStatus; } set { _NoAnswerStatus = value; _NoAnswerStatusHasValue = true; } }
        /// <summary>
        /// Indicates if the NoAnswerStatus property has been assigned a value.
        /// </summary>
        public bool NoAnswerStatusHasValue { get { return _NoAnswerStatusHasValue; } }

        /// <summary>
        /// OnCallStatus property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract OnCallStatus { get { return _OnCallStatus; } set { _OnCallStatus = value; _OnCallStatusHasValue = true; } }
        /// <summary>
        /// Indicates if the OnCallStatus property has been assigned a value.
        /// </summary>
        public bool OnCallStatusHasValue { get { return _OnCallStatusHasValue; } }

        /// <summary>
        /// OnHoldMessage property.
        /// </summary>
        public string OnHoldMessage { get { return _OnHoldMessage; } set { _OnHoldMessage = value; _OnHoldMessageHasValue = true; } }
        /// <summary>
        /// Indicates if the OnHoldMessage property has been assigned a value.
        /// </summary>
        public bool OnHoldMessageHasValue { get { return _OnHoldMessageHasValue; } }

        /// <summary>
        /// OnHoldMusic property.
        /// </summary>
        public string OnHoldMusic { get { return _OnHoldMusic; } set { _OnHoldMusic = value; _OnHoldMusicHasValue = true; } }
        /// <summary>
        /// Indicates if the OnHoldMusic property has been assigned a value.
        /// </summary>
        public bool OnHoldMusicHasValue { get { return _OnHoldMusicHasValue; } }

        /// <summary>
        /// OperatorTarget property.
        /// </summary>
        public string OperatorTarget { get { return _OperatorTarget; } set { _OperatorTarget = value; _OperatorTargetHasValue = true; } }
        /// <summary>
        /// Indicates if the OperatorTarget property has been assigned a value.
        /// </summary>
        public bool OperatorTargetHasValue { get { return _OperatorTargetHasValue; } }

        /// <summary>
        /// ParkedCallExtension property.
        /// </summary>
        public InheritableStringPropertyDataContract ParkedCallExtension { get { return _ParkedCallExtension; } set { _ParkedCallExtension = value; _ParkedCallExtensionHasValue = true; } }
        /// <summary>
        /// Indicates if the ParkedCallExtension property has been assigned a value.
        /// </summary>
        public bool ParkedCallExtensionHasValue { get { return _ParkedCallExtensionHasValue; } }

        /// <summary>
        /// ParkedCallTimeout property.
        /// </summary>
        public InheritableDurationPropertyDataContract ParkedCallTimeout { get { return _ParkedCallTimeout; } set { _ParkedCallTimeout = value; _ParkedCallTimeoutHasValue = true; } }
        /// <summary>
        /// Indicates if the ParkedCallTimeout property has been assigned a value.
        /// </summary>
        public bool ParkedCallTimeoutHasValue { get { return _ParkedCallTimeoutHasValue; } }

        /// <summary>
        /// ParkedChatExtension property.
        /// </summary>
        public InheritableStringPropertyDataContract ParkedChatExtension { get { return _ParkedChatExtension; } set { _ParkedChatExtension = value; _ParkedChatExtensionHasValue = true; } }
        /// <summary>
        /// Indicates if the ParkedChatExtension property has been assigned a value.
        /// </summary>
        public bool ParkedChatExtensionHasValue { get { return _ParkedChatExtensionHasValue; } }

        /// <summary>
        /// ParkedChatTimeout property.
        /// </summary>
        public InheritableDurationPropertyDataContract ParkedChatTimeout { get { return _ParkedChatTimeout; } set { _ParkedChatTimeout = value; _ParkedChatTimeoutHasValue = true; } }
        /// <summary>
        /// Indicates if the ParkedChatTimeout property has been assigned a value.
        /// </summary>
        public bool ParkedChatTimeoutHasValue { get { return _ParkedChatTimeoutHasValue; } }

        /// <summary>
        /// ParkedEmailExtension property.
        /// </summary>
        public InheritableStringPropertyDataContract ParkedEmailExtension { get { return _ParkedEmailExtension; } set { _ParkedEmailExtension = value; _ParkedEmailExtensionHasValue = true; } }
        /// <summary>
        /// Indicates if the ParkedEmailExtension property has been assigned a value.
        /// </summary>
        public bool ParkedEmailExtensionHasValue { get { return _ParkedEmailExtensionHasValue; } }

        /// <summary>
        /// ParkedEmailTimeout property.
        /// </summary>
        public InheritableDurationPropertyDataContract ParkedEmailTimeout { get { return _ParkedEmailTimeout; } set { _ParkedEmailTimeout = value; _ParkedEmailTimeoutHasValue = true; } }
        /// <summary>
        /// Indicates if the ParkedEmailTimeout property has been assigned a value.
        /// </summary>
        public bool ParkedEmailTimeoutHasValue { get { return _ParkedEmailTimeoutHasValue; } }

        /// <summary>
        /// ParkedGenericObjectExtension property.
        /// </summary>
        public InheritableStringPropertyDataContract ParkedGenericObjectExtension { get { return _ParkedGenericObjectExtension; } set { _ParkedGenericObjectExtension = value; _ParkedGenericObjectExtensionHasValue = true; } }
        /// <summary>
        /// Indicates if the ParkedGenericObjectExtension property has been assigned a value.
        /// </summary>
        public bool ParkedGenericObjectExtensionHasValue { get { return _ParkedGenericObjectExtensionHasValue; } }

        /// <summary>
        /// ParkedGenericObjectTimeout property.
        /// </summary>
        public InheritableDurationPropertyDataContract ParkedGenericObjectTimeout { get { return _ParkedGenericObjectTimeout; } set { _ParkedGenericObjectTimeout = value; _ParkedGenericObjectTimeoutHasValue = true; } }
        /// <summary>
        /// Indicates if the ParkedGenericObjectTimeout property has been assigned a value.
        /// </summary>
        public bool ParkedGenericObjectTimeoutHasValue { get { return _ParkedGenericObjectTimeoutHasValue; } }

        /// <summary>
        /// PlayToExternalPartiesOnly property.
        /// </summary>
        public bool? PlayToExternalPartiesOnly { get { return _PlayToExternalPartiesOnly; } set { _PlayToExternalPartiesOnly = value; _PlayToExternalPartiesOnlyHasValue = true; } }
        /// <summary>
        /// Indicates if the PlayToExternalPartiesOnly property has been assigned a value.
        /// </summary>
        public bool PlayToExternalPartiesOnlyHasValue { get { return _PlayToExternalPartiesOnlyHasValue; } }

        /// <summary>
        /// PreferredLanguage property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.IdDisplayNameDataContract PreferredLanguage { get { return _PreferredLanguage; } set { _PreferredLanguage = value; _PreferredLanguageHasValue = true; } }
        /// <summary>
        /// Indicates if the PreferredLanguage property has been assigned a value.
        /// </summary>
        public bool PreferredLanguageHasValue { get { return _PreferredLanguageHasValue; } }

        /// <summary>
        /// QueueType property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.People.WorkgroupQueueTypeDataContract? QueueType { get { return _QueueType; } set { _QueueType = value; _QueueTypeHasValue = true; } }
        /// <summary>
        /// Indicates if the QueueType property has been assigned a value.
        /// </summary>
        public bool QueueTypeHasValue { get { return _QueueTypeHasValue; } }

        /// <summary>
        /// RecordAll property.
        /// </summary>
        public bool? RecordAll { get { return _RecordAll; } set { _RecordAll = value; _RecordAllHasValue = true; } }
        /// <summary>
        /// Indicates if the RecordAll property has been assigned a value.
        /// </summary>
        public bool RecordAllHasValue { get { return _RecordAllHasValue; } }

        /// <summary>
        /// RevertToAvailableTimeout property.
        /// </summary>
        public int? RevertToAvailableTimeout { get { return _RevertToAvailableTimeout; } set { _RevertToAvailableTimeout = value; _RevertToAvailableTimeoutHasValue = true; } }
        /// <summary>
        /// Indicates if the RevertToAvailableTimeout property has been assigned a value.
        /// </summary>
        public bool RevertToAvailableTimeoutHasValue { get { return _RevertToAvailableTimeoutHasValue; } }

        /// <summary>
        /// Roles property.
        /// </summary>
        public List<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract> Roles { get { return _Roles; } set { _Roles = value; _RolesHasValue = true; } }
        /// <summary>
        /// Indicates if the Roles property has been assigned a value.
        /// </summary>
        public bool RolesHasValue { get { return _RolesHasValue; } }

        /// <summary>
        /// SecureInputForms property.
        /// </summary>
        public List<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract> SecureInputForms { get { return _SecureInputForms; } set { _SecureInputForms = value; _SecureInputFormsHasValue = true; } }
        /// <summary>
        /// Indicates if the SecureInputForms property has been assigned a value.
        /// </summary>
        public bool SecureInputFormsHasValue { get { return _SecureInputFormsHasValue; } }

        /// <summary>
        /// SecurityRights property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.People.Accessrights.SecurityRightsPropertiesDataContract SecurityRights { get { return _SecurityRights; } set { _SecurityRights = value; _SecurityRightsHasValue = true; } }
        /// <summary>
        /// Indicates if the SecurityRights property has been assigned a value.
        /// </summary>
        public bool SecurityRightsHasValue { get { return _SecurityRightsHasValue; } }

        /// <summary>
        /// SelectedTone property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract SelectedTone { get { return _SelectedTone; } set { _SelectedTone = value; _SelectedToneHasValue = true; } }
        /// <summary>
        /// Indicates if the SelectedTone property has been assigned a value.
        /// </summary>
        public bool SelectedToneHasValue { get { return _SelectedToneHasValue; } }

        /// <summary>
        /// Skills property.
        /// </summary>
        public List<PELMEDEX.ICWS.Configuration.SkillSettingDataContract> Skills { get { return _Skills; } set { _Skills = value; _SkillsHasValue = true; } }
        /// <summary>
        /// Indicates if the Skills property has been assigned a value.
        /// </summary>
        public bool SkillsHasValue { get { return _SkillsHasValue; } }

        /// <summary>
        /// SocialConversationServiceLevelDistribution property.
        /// </summary>
        public List<TimeSpan> SocialConversationServiceLevelDistribution { get { return _SocialConversationServiceLevelDistribution; } set { _SocialConversationServiceLevelDistribution = value; _SocialConversationServiceLevelDistributionHasValue = true; } }
        /// <summary>
        /// Indicates if the SocialConversationServiceLevelDistribution property has been assigned a value.
        /// </summary>
        public bool SocialConversationServiceLevelDistributionHasValue { get { return _SocialConversationServiceLevelDistributionHasValue; } }

        /// <summary>
        /// SocialConversationServiceLevelTarget property.
        /// </summary>
        public TimeSpan? SocialConversationServiceLevelTarget { get { return _SocialConversationServiceLevelTarget; } set { _SocialConversationServiceLevelTarget = value; _SocialConversationServiceLevelTargetHasValue = true; } }
        /// <summary>
        /// Indicates if the SocialConversationServiceLevelTarget property has been assigned a value.
        /// </summary>
        public bool SocialConversationServiceLevelTargetHasValue { get { return _SocialConversationServiceLevelTargetHasValue; } }

        /// <summary>
        /// SocialDirectMessageServiceLevelDistribution property.
        /// </summary>
        public List<TimeSpan> SocialDirectMessageServiceLevelDistribution { get { return _SocialDirectMessageServiceLevelDistribution; } set { _SocialDirectMessageServiceLevelDistribution = value; _SocialDirectMessageServiceLevelDistributionHasValue = true; } }
        /// <summary>
        /// Indicates if the SocialDirectMessageServiceLevelDistribution property has been assigned a value.
        /// </summary>
        public bool SocialDirectMessageServiceLevelDistributionHasValue { get { return _SocialDirectMessageServiceLevelDistributionHasValue; } }

        /// <summary>
        /// SocialDirectMessageServiceLevelTarget property.
        /// </summary>
        public TimeSpan? SocialDirectMessageServiceLevelTarget { get { return _SocialDirectMessageServiceLevelTarget; } set { _SocialDirectMessageServiceLevelTarget = value; _SocialDirectMessageServiceLevelTargetHasValue = true; } }
        /// <summary>
        /// Indicates if the SocialDirectMessageServiceLevelTarget property has been assigned a value.
        /// </summary>
        public bool SocialDirectMessageServiceLevelTargetHasValue { get { return _SocialDirectMessageServiceLevelTargetHasValue; } }

        /// <summary>
        /// StatisticParameterGroup property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract StatisticParameterGroup { get { return _StatisticParameterGroup; } set { _StatisticParameterGroup = value; _StatisticParameterGroupHasValue = true; } }
        /// <summary>
        /// Indicates if the StatisticParameterGroup property has been assigned a value.
        /// </summary>
        public bool StatisticParameterGroupHasValue { get { return _StatisticParameterGroupHasValue; } }

        /// <summary>
        /// StatisticsShiftStarts property.
        /// </summary>
        public List<TimeSpan> StatisticsShiftStarts { get { return _StatisticsShiftStarts; } set { _StatisticsShiftStarts = value; _StatisticsShiftStartsHasValue = true; } }
        /// <summary>
        /// Indicates if the StatisticsShiftStarts property has been assigned a value.
        /// </summary>
        public bool StatisticsShiftStartsHasValue { get { return _StatisticsShiftStartsHasValue; } }

        /// <summary>
        /// Supervisors property.
        /// </summary>
        public List<PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract> Supervisors { get { return _Supervisors; } set { _Supervisors = value; _SupervisorsHasValue = true; } }
        /// <summary>
        /// Indicates if the Supervisors property has been assigned a value.
        /// </summary>
        public bool SupervisorsHasValue { get { return _SupervisorsHasValue; } }

        /// <summary>
        /// UseRecordingTones property.
        /// </summary>
        public bool? UseRecordingTones { get { return _UseRecordingTones; } set { _UseRecordingTones = value; _UseRecordingTonesHasValue = true; } }
        /// <summary>
        /// Indicates if the UseRecordingTones property has been assigned a value.
        /// </summary>
        public bool UseRecordingTonesHasValue { get { return _UseRecordingTonesHasValue; } }

        /// <summary>
        /// UseTiffForFaxes property.
        /// </summary>
        public bool? UseTiffForFaxes { get { return _UseTiffForFaxes; } set { _UseTiffForFaxes = value; _UseTiffForFaxesHasValue = true; } }
        /// <summary>
        /// Indicates if the UseTiffForFaxes property has been assigned a value.
        /// </summary>
        public bool UseTiffForFaxesHasValue { get { return _UseTiffForFaxesHasValue; } }

        /// <summary>
        /// Utilizations property.
        /// </summary>
        public List<PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract> Utilizations { get { return _Utilizations; } set { _Utilizations = value; _UtilizationsHasValue = true; } }
        /// <summary>
        /// Indicates if the Utilizations property has been assigned a value.
        /// </summary>
        public bool UtilizationsHasValue { get { return _UtilizationsHasValue; } }

        /// <summary>
        /// VoicemailMessage property.
        /// </summary>
        public string VoicemailMessage { get { return _VoicemailMessage; } set { _VoicemailMessage = value; _VoicemailMessageHasValue = true; } }
        /// <summary>
        /// Indicates if the VoicemailMessage property has been assigned a value.
        /// </summary>
        public bool VoicemailMessageHasValue { get { return _VoicemailMessageHasValue; } }

        /// <summary>
        /// WorkgroupMailboxProperties property.
        /// </summary>
        public PELMEDEX.ICWS.Configuration.WorkgroupMailboxPropertiesDataContract WorkgroupMailboxProperties { get { return _WorkgroupMailboxProperties; } set { _WorkgroupMailboxProperties = value; _WorkgroupMailboxPropertiesHasValue = true; } }
        /// <summary>
        /// Indicates if the WorkgroupMailboxProperties property has been assigned a value.
        /// </summary>
        public bool WorkgroupMailboxPropertiesHasValue { get { return _WorkgroupMailboxPropertiesHasValue; } }

        /// <summary>
        /// WorkItemServiceLevelDistribution property.
        /// </summary>
        public List<TimeSpan> WorkItemServiceLevelDistribution { get { return _WorkItemServiceLevelDistribution; } set { _WorkItemServiceLevelDistribution = value; _WorkItemServiceLevelDistributionHasValue = true; } }
        /// <summary>
        /// Indicates if the WorkItemServiceLevelDistribution property has been assigned a value.
        /// </summary>
        public bool WorkItemServiceLevelDistributionHasValue { get { return _WorkItemServiceLevelDistributionHasValue; } }

        /// <summary>
        /// WorkItemServiceLevelTarget property.
        /// </summary>
        public TimeSpan? WorkItemServiceLevelTarget { get { return _WorkItemServiceLevelTarget; } set { _WorkItemServiceLevelTarget = value; _WorkItemServiceLevelTargetHasValue = true; } }
        /// <summary>
        /// Indicates if the WorkItemServiceLevelTarget property has been assigned a value.
        /// </summary>
        public bool WorkItemServiceLevelTargetHasValue { get { return _WorkItemServiceLevelTargetHasValue; } }
    }
}
