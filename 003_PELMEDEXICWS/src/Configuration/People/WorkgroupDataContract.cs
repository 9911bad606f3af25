/*
 * Holds one workgroup configuration record as a set of per-entry slots. Each entry has a private
 * constant camelCase key, a value field and a separate bool flag. Static helpers are shared by
 * every instance. Each field typed as a data contract, a list or the nullable queue type has a
 * static Converter. List fields also have a static Func that turns the whole list into a string.
 * Plain bool, int, string, DateTime and TimeSpan fields have no helper. This part declares only
 * constants and fields, with no methods or properties.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    public partial class WorkgroupDataContract
        : DataContractBase, IStandardProperties
    {
        
        
        /// <summary>
        /// The first five keys sit ahead of the alphabetical run that starts at
        /// accessControlGroupAssignment. The first five value fields below follow the same order.
        /// Being private const, each key can be used only inside this partial class, and its value
        /// is built into every use at compile time.
        /// </summary>
        private const string _ConfigurationIdPropertyName = "configurationId";
        
        /// <summary>
        /// Key for the creation timestamp, which is stored below as a Nullable&lt;DateTime&gt;. It
        /// has no converter, like the other plain value types.
        /// </summary>
        private const string _CreatedDatePropertyName = "createdDate";
        
        /// <summary>
        /// Key for the custom attributes list. It is the only list among the first five entries, so
        /// it is the only one of them with a whole-list converter, an item converter and a string
        /// serializer.
        /// </summary>
        private const string _CustomAttributesPropertyName = "customAttributes";
        
        /// <summary>
        /// Key for the last-modified timestamp. Like createdDate, it pairs with a
        /// Nullable&lt;DateTime&gt; field and its own presence flag.
        /// </summary>
        private const string _LastModifiedDatePropertyName = "lastModifiedDate";
        
        /// <summary>
        /// Key for the free-text notes entry, which is held as a plain string with no converter or
        /// serializer.
        /// </summary>
        private const string _NotesPropertyName = "notes";
        
        /// <summary>
        /// Key for an entry stored as a single ConfigurationIdDataContract. Many later keys share
        /// that shape, including the ACD actions, interaction actions, statuses, selectedTone and
        /// statisticParameterGroup.
        /// </summary>
        private const string _AccessControlGroupAssignmentPropertyName = "accessControlGroupAssignment";
        
        /// <summary>
        /// accessRights, administrativeRights and securityRights each use their own contract type
        /// from the People.Accessrights namespace. Each of them has its own converter.
        /// </summary>
        private const string _AccessRightsPropertyName = "accessRights";
        
        /// <summary>
        /// The four acd*Action keys (disconnected, incoming, offering, transfer) all map to
        /// ConfigurationIdDataContract fields. Each has a separate converter field even though the
        /// converter types are identical.
        /// </summary>
        private const string _AcdDisconnectedActionPropertyName = "acdDisconnectedAction";
        
        private const string _AcdIncomingActionPropertyName = "acdIncomingAction";
        
        private const string _AcdOfferingActionPropertyName = "acdOfferingAction";
        
        /// <summary>
        /// This key and acdUseAvailablityTime below sit among the ACD action keys but pair with
        /// Nullable&lt;bool&gt; fields rather than contracts.
        /// </summary>
        private const string _AcdSaveRepliesToSentItemsFolderPropertyName = "acdSaveRepliesToSentItemsFolder";
        
        private const string _AcdTransferActionPropertyName = "acdTransferAction";
        
        /// <summary>
        /// The key string uses the same spelling as its field, _AcdUseAvailablityTime, so anything
        /// looking the key up must use that exact text.
        /// </summary>
        private const string _AcdUseAvailablityTimePropertyName = "acdUseAvailablityTime";
        
        private const string _AdministrativeRightsPropertyName = "administrativeRights";
        
        /// <summary>
        /// Key for a Nullable&lt;int&gt; entry. The int gives it the full signed 32-bit range, so
        /// negative values fit the field type.
        /// </summary>
        private const string _AgentScoreChangePropertyName = "agentScoreChange";
        
        private const string _CallbackMaxRetryPropertyName = "callbackMaxRetry";
        
        /// <summary>
        /// Service-level keys come in pairs per media type: a distribution key for a
        /// List&lt;TimeSpan&gt; and a target key for a Nullable&lt;TimeSpan&gt;. The media types
        /// are callback, call, chat, email, generic, social conversation, social direct message and
        /// work item, giving eight pairs.
        /// </summary>
        private const string _CallbackServiceLevelDistributionPropertyName = "callbackServiceLevelDistribution";
        
        private const string 
            _CallbackServiceLevelTargetPropertyName = "callbackServiceLevelTarget";
        
        private const string _CallbackSnoozeDurationPropertyName = "callbackSnoozeDuration";
        
        private const string 
            _CallServiceLevelDistributionPropertyName = "callServiceLevelDistribution";
        
        private const string _CallServiceLevelTargetPropertyName = "callServiceLevelTarget";
        
        /// <summary>
        /// callStatisticsPeriod, clientWaitTimeout, estimatedCallTimeInterval,
        /// gracePeriodBeforeNew, keypadWaitTimeout and revertToAvailableTimeout are all stored as
        /// Nullable&lt;int&gt;. No unit is recorded alongside them in this class.
        /// </summary>
        private const string _CallStatisticsPeriodPropertyName = "callStatisticsPeriod";
        
        /// <summary>
        /// Key for a Nullable&lt;bool&gt; recording option. recordAll, useRecordingTones and
        /// playToExternalPartiesOnly are stored the same way.
        /// </summary>
        private const string _CaptureInRecordingsPropertyName = "captureInRecordings";
        
        private const string _ChatServiceLevelDistributionPropertyName = "chatServiceLevelDistribution";
        
        private const string _ChatServiceLevelTargetPropertyName = "chatServiceLevelTarget";
        
        private const string _ClientWaitTimeoutPropertyName = "clientWaitTimeout";
        
        private const string _EmailServiceLevelDistributionPropertyName = "emailServiceLevelDistribution";
        
        private const string _EmailServiceLevelTargetPropertyName = "emailServiceLevelTarget";
        
        private const string _EstimatedCallTimeIntervalPropertyName = "estimatedCallTimeInterval";
        
        /// <summary>
        /// Key for a Nullable&lt;bool&gt; entry. Its name ends in ...OnUserTransfer, while the
        /// related acdTransferAction key holds a ConfigurationIdDataContract.
        /// </summary>
        private const string 
            _ExecuteTransferActionOnUserTransferPropertyName = "executeTransferActionOnUserTransfer";
        
        /// <summary>
        /// Key for the extension, a plain string. It differs from the parked*Extension keys, whose
        /// values are InheritableStringPropertyDataContract objects.
        /// </summary>
        private const string _ExtensionPropertyName = "extension";
        
        /// <summary>
        /// faxCapability and useTiffForFaxes are both Nullable&lt;bool&gt; entries with no
        /// converter.
        /// </summary>
        private const string _FaxCapabilityPropertyName = "faxCapability";
        
        private const string _GenericServiceLevelDistributionPropertyName = "genericServiceLevelDistribution";
        
        private const string _GenericServiceLevelTargetPropertyName = "genericServiceLevelTarget";
        
        private const string _GracePeriodBeforeNewPropertyName = "gracePeriodBeforeNew";
        
        /// <summary>
        /// hasQueue is a Nullable&lt;bool&gt;. The queue kind itself lives under the separate
        /// queueType key, with its own converter.
        /// </summary>
        private const string _HasQueuePropertyName = "hasQueue";
        
        /// <summary>
        /// interactionDisconnectedAction and interactionOfferingAction are
        /// ConfigurationIdDataContract values like the acd actions. interactionOfferingTimeout
        /// instead uses InheritableDurationPropertyDataContract rather than an int.
        /// </summary>
        private const string 
            _InteractionDisconnectedActionPropertyName = "interactionDisconnectedAction";
        
        private const string _InteractionOfferingActionPropertyName = "interactionOfferingAction";
        
        private const string _InteractionOfferingTimeoutPropertyName = "interactionOfferingTimeout";
        
        /// <summary>
        /// The is* keys from here to isWrapUpActive all pair with Nullable&lt;bool&gt; fields. None
        /// of them has a converter.
        /// </summary>
        private const string _IsAcdEmailRoutingActivePropertyName = "isAcdEmailRoutingActive";
        
        private const string _IsActivePropertyName = "isActive";
        
        private const string _IsCallbackEnabledPropertyName = "isCallbackEnabled";
        
        private const string _IsExemptHeldInteractionsEnabledPropertyName = "isExemptHeldInteractionsEnabled";
        
        private const string _IsWrapUpActivePropertyName = "isWrapUpActive";
        
        private const string _KeypadWaitTimeoutPropertyName = "keypadWaitTimeout";
        
        /// <summary>
        /// The key string keeps the spelling used by its _MaximumChatReponseTime field, so lookups
        /// must match that text exactly.
        /// </summary>
        private const string _MaximumChatReponseTimePropertyName = "maximumChatReponseTime";
        
        private const string _MaxNumberOfExemptPropertyName = "maxNumberOfExempt";
        
        /// <summary>
        /// members, roles, secureInputForms, supervisors and wrapUpCodes all hold
        /// List&lt;ConfigurationIdDataContract&gt;. Each also has its own whole-list converter,
        /// item converter and serializer.
        /// </summary>
        private const string _MembersPropertyName = "members";
        
        private const string _MembersSpanSitesPropertyName = "membersSpanSites";
        
        /// <summary>
        /// Key for a list of MonitoredMailboxDataContract entries. This is one of the lists whose
        /// elements get a per-item converter.
        /// </summary>
        private const string _MonitoredMailboxesPropertyName = "monitoredMailboxes";
        
        /// <summary>
        /// nameSpellingsAsr holds a List&lt;string&gt;, while nameSpellingTts on the next key holds
        /// a single string. Only the list form has a converter and a serializer.
        /// </summary>
        private const string _NameSpellingsAsrPropertyName = "nameSpellingsAsr";
        
        private const string _NameSpellingTtsPropertyName = "nameSpellingTts";
        
        /// <summary>
        /// noAnswerStatus and onCallStatus are both ConfigurationIdDataContract values, each with
        /// its own converter.
        /// </summary>
        private const string _NoAnswerStatusPropertyName = "noAnswerStatus";
        
        private const string _OnCallStatusPropertyName = "onCallStatus";
        
        /// <summary>
        /// onHoldMessage, onHoldMusic, operatorTarget and voicemailMessage are plain strings with
        /// no converter.
        /// </summary>
        private const string _OnHoldMessagePropertyName = "onHoldMessage";
        
        private const string _OnHoldMusicPropertyName = "onHoldMusic";
        
        private const string _OperatorTargetPropertyName = "operatorTarget";
        
        /// <summary>
        /// The parked keys come in extension/timeout pairs for call, chat, email and generic
        /// object. Extensions use InheritableStringPropertyDataContract and timeouts use
        /// InheritableDurationPropertyDataContract, and each of the eight has a converter.
        /// </summary>
        private const string _ParkedCallExtensionPropertyName = "parkedCallExtension";
        
        private const string _ParkedCallTimeoutPropertyName = "parkedCallTimeout";
        
        private const string _ParkedChatExtensionPropertyName = "parkedChatExtension";
        
        private const string _ParkedChatTimeoutPropertyName = "parkedChatTimeout";
        
        private const string _ParkedEmailExtensionPropertyName = "parkedEmailExtension";
        
        private const string _ParkedEmailTimeoutPropertyName = "parkedEmailTimeout";
        
        private const string _ParkedGenericObjectExtensionPropertyName = "parkedGenericObjectExtension";
        
        private const string _ParkedGenericObjectTimeoutPropertyName = "parkedGenericObjectTimeout";
        
        private const string _PlayToExternalPartiesOnlyPropertyName = "playToExternalPartiesOnly";
        
        /// <summary>
        /// preferredLanguage is the only entry typed as IdDisplayNameDataContract.
        /// </summary>
        private const string _PreferredLanguagePropertyName = "preferredLanguage";
        
        /// <summary>
        /// Key for the queue type. Its field wraps WorkgroupQueueTypeDataContract in Nullable, so
        /// that type must be a value type.
        /// </summary>
        private const string _QueueTypePropertyName = "queueType";
        
        private const string _RecordAllPropertyName = "recordAll";
        
        private const string _RevertToAvailableTimeoutPropertyName = "revertToAvailableTimeout";
        
        /// <summary>
        /// Key for the roles list, one of the List&lt;ConfigurationIdDataContract&gt; entries.
        /// </summary>
        private const string _RolesPropertyName = "roles";
        
        private const string _SecureInputFormsPropertyName = "secureInputForms";
        
        private const string _SecurityRightsPropertyName = "securityRights";
        
        private const string _SelectedTonePropertyName = "selectedTone";
        
        /// <summary>
        /// Key for skills, a list of SkillSettingDataContract. It has both a list converter and an
        /// item converter.
        /// </summary>
        private const string _SkillsPropertyName = "skills";
        
        private const string 
            _SocialConversationServiceLevelDistributionPropertyName = "socialConversationServiceLevelDistribution";
        
        private const string 
            _SocialConversationServiceLevelTargetPropertyName = "socialConversationServiceLevelTarget";
        
        private const string 
            _SocialDirectMessageServiceLevelDistributionPropertyName = "socialDirectMessageServiceLevelDistribution";
        
        private const string 
            _SocialDirectMessageServiceLevelTargetPropertyName = "socialDirectMessageServiceLevelTarget";
        
        /// <summary>
        /// statisticParameterGroup is a single ConfigurationIdDataContract. statisticsShiftStarts,
        /// on the next key, is a List&lt;TimeSpan&gt; with a converter and a serializer but no item
        /// converter.
        /// </summary>
        private const string _StatisticParameterGroupPropertyName = "statisticParameterGroup";
        
        private const string _StatisticsShiftStartsPropertyName = "statisticsShiftStarts";
        
        private const string _SupervisorsPropertyName = "supervisors";
        
        private const string _UseRecordingTonesPropertyName = "useRecordingTones";
        
        private const string _UseTiffForFaxesPropertyName = "useTiffForFaxes";
        
        /// <summary>
        /// Key for utilizations, a list of UtilizationSettingDataContract handled by
        /// _UtilizationsConverter, _UtilizationsItemConverter and _UtilizationsSerializer.
        /// </summary>
        private const string _UtilizationsPropertyName = "utilizations";
        
        private const string _VoicemailMessagePropertyName = "voicemailMessage";
        
        /// <summary>
        /// Key for the mailbox properties object, typed WorkgroupMailboxPropertiesDataContract.
        /// </summary>
        private const string 
            _WorkgroupMailboxPropertiesPropertyName = "workgroupMailboxProperties";
        
        private const string 
            _WorkItemServiceLevelDistributionPropertyName = "workItemServiceLevelDistribution";
        
        private const string _WorkItemServiceLevelTargetPropertyName = "workItemServiceLevelTarget";
        
        /// <summary>
        /// The wrap-up keys close the alphabetical run. wrapUpCodes pairs with list, item and
        /// serializer helpers, and wrapUpStatus pairs with a single ConfigurationIdDataContract
        /// converter.
        /// </summary>
        private const string _WrapUpCodesPropertyName = "wrapUpCodes";
        
        private const string _WrapUpPromptPropertyName = "wrapUpPrompt";
        
        private const string _WrapUpStatusPropertyName = "wrapUpStatus";
        
        private const string _WrapUpTimeoutPropertyName = "wrapUpTimeout";
        
        /// <summary>
        /// Each value field is followed by a bool ...HasValue field. The flag is stored separately
        /// from the value, so "marked present" and "value is null" are independent states.
        /// </summary>
        private 
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract
                    _ConfigurationId;
        
        /// <summary>
        /// A bool field defaults to false on a new instance unless something assigns it. Nothing in
        /// this part assigns it.
        /// </summary>
        private bool 
            _ConfigurationIdHasValue;
        
        /// <summary>
        /// Nullable&lt;DateTime&gt; already carries its own HasValue. _CreatedDateHasValue is a
        /// different field, so the two can disagree, for example the flag true with the value null.
        /// </summary>
        private global::System.Nullable<
            global::System.DateTime> _CreatedDate;
        
        private bool 
            _CreatedDateHasValue;
        
        /// <summary>
        /// For list fields, null and an empty list are different values. The separate flag adds a
        /// third piece of state on top of both.
        /// </summary>
        private global::System.Collections.Generic.List<
            PELMEDEX.ICWS.Configuration.CustomAttributeDataContract> _CustomAttributes;
        
        private bool 
            _CustomAttributesHasValue;
        
        private global::System.Nullable<
            global::System.DateTime> _LastModifiedDate;
        
        private bool 
            _LastModifiedDateHasValue;
        
        /// <summary>
        /// Notes is a reference type that defaults to null. An empty string is a distinct value
        /// from null here.
        /// </summary>
        private string _Notes;
        
        private bool
            _NotesHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract
                    _AccessControlGroupAssignment;
        
        private bool 
            _AccessControlGroupAssignmentHasValue;
        
        /// <summary>
        /// Holds the access-rights sub-object. Its type is one of the three Accessrights contracts,
        /// each with a dedicated converter.
        /// </summary>
        private 
            PELMEDEX.ICWS.Configuration.People.Accessrights.AccessRightsPropertiesDataContract
                    _AccessRights;
        
        private bool 
            _AccessRightsHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract
                    _AcdDisconnectedAction;
        
        private bool 
            _AcdDisconnectedActionHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract
                    _AcdIncomingAction;
        
        private bool 
            _AcdIncomingActionHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract
                    _AcdOfferingAction;
        
        private bool 
            _AcdOfferingActionHasValue;
        
        /// <summary>
        /// With a Nullable&lt;bool&gt; value (null, true or false) and a bool flag (true or false),
        /// this entry can be in 3 × 2 = 6 distinct states.
        /// </summary>
        private global::System.Nullable<bool> _AcdSaveRepliesToSentItemsFolder;
        
        private bool 
            _AcdSaveRepliesToSentItemsFolderHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract
                    _AcdTransferAction;
        
        private bool 
            _AcdTransferActionHasValue;
        
        private global::System.Nullable<bool> _AcdUseAvailablityTime;
        
        private bool
            _AcdUseAvailablityTimeHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.People.Accessrights.AdministrativeRightsPropertiesDataContract
                    _AdministrativeRights;
        
        private bool 
            _AdministrativeRightsHasValue;
        
        /// <summary>
        /// Nullable&lt;int&gt; value. Like every HasValue flag, _AgentScoreChangeHasValue is
        /// tracked apart from whether the nullable holds a number.
        /// </summary>
        private global::System.Nullable<int> _AgentScoreChange;
        
        private bool 
            _AgentScoreChangeHasValue;
        
        private global::System.Nullable<int> _CallbackMaxRetry;
        
        private bool 
            _CallbackMaxRetryHasValue;
        
        /// <summary>
        /// The element type is non-nullable TimeSpan. The list itself may be null, but any entry it
        /// holds is a real TimeSpan value.
        /// </summary>
        private global::System.Collections.Generic.List<global::System.TimeSpan> _CallbackServiceLevelDistribution;
        
        private bool 
            _CallbackServiceLevelDistributionHasValue;
        
        /// <summary>
        /// The matching target is a single Nullable&lt;TimeSpan&gt;, while the distribution above
        /// is a list of TimeSpan values.
        /// </summary>
        private global::System.Nullable<
            global::System.TimeSpan> _CallbackServiceLevelTarget;
        
        private bool 
            _CallbackServiceLevelTargetHasValue;
        
        private global::System.Nullable<int> _CallbackSnoozeDuration;
        
        private bool 
            _CallbackSnoozeDurationHasValue;
        
        private global::System.Collections.Generic.List<global::System.TimeSpan> _CallServiceLevelDistribution;
        
        private bool 
            _CallServiceLevelDistributionHasValue;
        
        private global::System.Nullable<
            global::System.TimeSpan> _CallServiceLevelTarget;
        
        private bool 
            _CallServiceLevelTargetHasValue;
        
        private global::System.Nullable<int> _CallStatisticsPeriod;
        
        private bool 
            _CallStatisticsPeriodHasValue;
        
        private global::System.Nullable<bool> _CaptureInRecordings;
        
        private bool 
            _CaptureInRecordingsHasValue;
        
        private global::System.Collections.Generic.List<global::System.TimeSpan> _ChatServiceLevelDistribution;
        
        private bool 
            _ChatServiceLevelDistributionHasValue;
        
        private global::System.Nullable<
            global::System.TimeSpan> _ChatServiceLevelTarget;
        
        private bool 
            _ChatServiceLevelTargetHasValue;
        
        private global::System.Nullable<int> _ClientWaitTimeout;
        
        private bool 
            _ClientWaitTimeoutHasValue;
        
        private global::System.Collections.Generic.List<global::System.TimeSpan> _EmailServiceLevelDistribution;
        
        private bool
            _EmailServiceLevelDistributionHasValue;
        
        private global::System.Nullable<
            global::System.TimeSpan> _EmailServiceLevelTarget;
        
        private bool 
            _EmailServiceLevelTargetHasValue;
        
        private global::System.Nullable<int> _EstimatedCallTimeInterval;
        
        private bool 
            _EstimatedCallTimeIntervalHasValue;
        
        private global::System.Nullable<
            bool> _ExecuteTransferActionOnUserTransfer;
        
        private bool 
            _ExecuteTransferActionOnUserTransferHasValue;
        
        /// <summary>
        /// Extension is a plain string with no converter. This differs from the parked*Extension
        /// fields, which hold InheritableStringPropertyDataContract objects.
        /// </summary>
        private string _Extension;
        
        private bool
            _ExtensionHasValue;
        
        private global::System.Nullable<bool> _FaxCapability;
        
        private bool 
            _FaxCapabilityHasValue;
        
        private global::System.Collections.Generic.List<global::System.TimeSpan> _GenericServiceLevelDistribution;
        
        private bool 
            _GenericServiceLevelDistributionHasValue;
        
        private global::System.Nullable<
            global::System.TimeSpan> _GenericServiceLevelTarget;
        
        private bool 
            _GenericServiceLevelTargetHasValue;
        
        private global::System.Nullable<
            int> _GracePeriodBeforeNew;
        
        private bool 
            _GracePeriodBeforeNewHasValue;
        
        private global::System.Nullable<bool> _HasQueue;
        
        private bool
            _HasQueueHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract
                    _InteractionDisconnectedAction;
        
        private bool 
            _InteractionDisconnectedActionHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract
                    _InteractionOfferingAction;
        
        private bool 
            _InteractionOfferingActionHasValue;
        
        /// <summary>
        /// Unlike the int?-typed timeouts, this one is an InheritableDurationPropertyDataContract
        /// and has _InteractionOfferingTimeoutConverter.
        /// </summary>
        private 
            PELMEDEX.ICWS.Configuration.InheritableDurationPropertyDataContract
                    _InteractionOfferingTimeout;
        
        private bool 
            _InteractionOfferingTimeoutHasValue;
        
        private global::System.Nullable<
            bool> _IsAcdEmailRoutingActive;
        
        private bool 
            _IsAcdEmailRoutingActiveHasValue;
        
        private global::System.Nullable<bool> _IsActive;
        
        private bool
            _IsActiveHasValue;
        
        private global::System.Nullable<
            bool> _IsCallbackEnabled;
        
        private bool 
            _IsCallbackEnabledHasValue;
        
        private global::System.Nullable<
            bool> _IsExemptHeldInteractionsEnabled;
        
        private bool 
            _IsExemptHeldInteractionsEnabledHasValue;
        
        private global::System.Nullable<
            bool> _IsWrapUpActive;
        
        private bool 
            _IsWrapUpActiveHasValue;
        
        private global::System.Nullable<
            int> _KeypadWaitTimeout;
        
        private bool 
            _KeypadWaitTimeoutHasValue;
        
        private global::System.Nullable<
            int> _MaximumChatReponseTime;
        
        private bool 
            _MaximumChatReponseTimeHasValue;
        
        private global::System.Nullable<
            int> _MaxNumberOfExempt;
        
        private bool 
            _MaxNumberOfExemptHasValue;
        
        /// <summary>
        /// A list of ConfigurationIdDataContract. A null list, an empty list and a list containing
        /// null elements are all representable.
        /// </summary>
        private global::System.Collections.Generic.List<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract> _Members;
        
        private bool 
            _MembersHasValue;
        
        private global::System.Nullable<
            bool> _MembersSpanSites;
        
        private bool 
            _MembersSpanSitesHasValue;
        
        private global::System.Collections.Generic.List<
            PELMEDEX.ICWS.Configuration.People.MonitoredMailboxDataContract> _MonitoredMailboxes;
        
        private bool 
            _MonitoredMailboxesHasValue;
        
        /// <summary>
        /// List&lt;string&gt; elements are references, so individual spellings can be null even
        /// when the list is present.
        /// </summary>
        private global::System.Collections.Generic.List<string> _NameSpellingsAsr;
        
        private bool 
            _NameSpellingsAsrHasValue;
        
        private string _NameSpellingTts;
        
        private bool 
            _NameSpellingTtsHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract
                    _NoAnswerStatus;
        
        private bool 
            _NoAnswerStatusHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract
                    _OnCallStatus;
        
        private bool 
            _OnCallStatusHasValue;
        
        private string _OnHoldMessage;
        
        private bool 
            _OnHoldMessageHasValue;
        
        private string _OnHoldMusic;
        
        private bool 
            _OnHoldMusicHasValue;
        
        private string _OperatorTarget;
        
        private bool 
            _OperatorTargetHasValue;
        
        /// <summary>
        /// The first of four parked extension fields. All of them share the
        /// InheritableStringPropertyDataContract type, and each has its own converter field.
        /// </summary>
        private 
            PELMEDEX.ICWS.Configuration.InheritableStringPropertyDataContract
                    _ParkedCallExtension;
        
        private bool 
            _ParkedCallExtensionHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.InheritableDurationPropertyDataContract
                    _ParkedCallTimeout;
        
        private bool 
            _ParkedCallTimeoutHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.InheritableStringPropertyDataContract
                    _ParkedChatExtension;
        
        private bool 
            _ParkedChatExtensionHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.InheritableDurationPropertyDataContract
                    _ParkedChatTimeout;
        
        private bool 
            _ParkedChatTimeoutHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.InheritableStringPropertyDataContract
                    _ParkedEmailExtension;
        
        private bool 
            _ParkedEmailExtensionHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.InheritableDurationPropertyDataContract
                    _ParkedEmailTimeout;
        
        private bool 
            _ParkedEmailTimeoutHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.InheritableStringPropertyDataContract
                    _ParkedGenericObjectExtension;
        
        private bool 
            _ParkedGenericObjectExtensionHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.InheritableDurationPropertyDataContract
                    _ParkedGenericObjectTimeout;
        
        private bool 
            _ParkedGenericObjectTimeoutHasValue;
        
        private global::System.Nullable<
            bool> _PlayToExternalPartiesOnly;
        
        private bool 
            _PlayToExternalPartiesOnlyHasValue;
        
        /// <summary>
        /// Holds an IdDisplayNameDataContract. It is the only field of that type, handled by
        /// _PreferredLanguageConverter.
        /// </summary>
        private 
            PELMEDEX.ICWS.Configuration.IdDisplayNameDataContract
                    _PreferredLanguage;
        
        private bool 
            _PreferredLanguageHasValue;
        
        /// <summary>
        /// Because WorkgroupQueueTypeDataContract is wrapped in Nullable, it is a value type, and
        /// the field can be null apart from its flag.
        /// </summary>
        private global::System.Nullable<
            PELMEDEX.ICWS.Configuration.People.WorkgroupQueueTypeDataContract> _QueueType;
        
        private bool 
            _QueueTypeHasValue;
        
        private global::System.Nullable<bool> _RecordAll;
        
        private bool 
            _RecordAllHasValue;
        
        private global::System.Nullable<int> _RevertToAvailableTimeout;
        
        private bool
            _RevertToAvailableTimeoutHasValue;
        
        private global::System.Collections.Generic.List<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract> _Roles;
        
        private bool 
            _RolesHasValue;
        
        private global::System.Collections.Generic.List<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract> _SecureInputForms;
        
        private bool 
            _SecureInputFormsHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.People.Accessrights.SecurityRightsPropertiesDataContract
                    _SecurityRights;
        
        private bool 
            _SecurityRightsHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract
                    _SelectedTone;
        
        private bool 
            _SelectedToneHasValue;
        
        private global::System.Collections.Generic.List<
            PELMEDEX.ICWS.Configuration.SkillSettingDataContract> _Skills;
        
        private bool 
            _SkillsHasValue;
        
        private global::System.Collections.Generic.List<global::System.TimeSpan> _SocialConversationServiceLevelDistribution;
        
        private bool 
            _SocialConversationServiceLevelDistributionHasValue;
        
        private global::System.Nullable<
            global::System.TimeSpan> _SocialConversationServiceLevelTarget;
        
        private bool 
            _SocialConversationServiceLevelTargetHasValue;
        
        private global::System.Collections.Generic.List<global::System.TimeSpan> _SocialDirectMessageServiceLevelDistribution;
        
        private bool 
            _SocialDirectMessageServiceLevelDistributionHasValue;
        
        private global::System.Nullable<
            global::System.TimeSpan> _SocialDirectMessageServiceLevelTarget;
        
        private bool 
            _SocialDirectMessageServiceLevelTargetHasValue;
        
        private 
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract
                    _StatisticParameterGroup;
        
        private bool 
            _StatisticParameterGroupHasValue;
        
        /// <summary>
        /// List&lt;TimeSpan&gt; whose entries are non-nullable. It has a list converter and a
        /// serializer, like the service-level distributions.
        /// </summary>
        private global::System.Collections.Generic.List<global::System.TimeSpan> _StatisticsShiftStarts;
        
        private bool 
            _StatisticsShiftStartsHasValue;
        
        private global::System.Collections.Generic.List<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract> _Supervisors;
        
        private bool 
            _SupervisorsHasValue;
        
        private global::System.Nullable<bool> _UseRecordingTones;
        
        private bool 
            _UseRecordingTonesHasValue;
        
        private global::System.Nullable<bool> _UseTiffForFaxes;
        
        private bool
            _UseTiffForFaxesHasValue;
        
        private global::System.Collections.Generic.List<
            PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract> _Utilizations;
        
        private bool 
            _UtilizationsHasValue;
        
        private string _VoicemailMessage;
        
        private bool 
            _VoicemailMessageHasValue;
        
        /// <summary>
        /// Holds the mailbox settings object. Its converter is
        /// _WorkgroupMailboxPropertiesConverter.
        /// </summary>
        private 
            PELMEDEX.ICWS.Configuration.WorkgroupMailboxPropertiesDataContract
                    _WorkgroupMailboxProperties;
        
        private bool 
            _WorkgroupMailboxPropertiesHasValue;
        
        private global::System.Collections.Generic.List<global::System.TimeSpan> _WorkItemServiceLevelDistribution;
        
        private bool 
            _WorkItemServiceLevelDistributionHasValue;
        
        private global::System.Nullable<
            global::System.TimeSpan> _WorkItemServiceLevelTarget;
        
        private bool 
            _WorkItemServiceLevelTargetHasValue;
        
        /// <summary>
        /// Converter fields are static, so one slot per entry is shared by every
        /// WorkgroupDataContract instance. They have no initializer here, so each is null until
        /// assigned.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _ConfigurationIdConverter;
        
        /// <summary>
        /// This converter is typed over the whole List&lt;CustomAttributeDataContract&gt;.
        /// Per-element work uses the separate _CustomAttributesItemConverter declared further down.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>>
                    _CustomAttributesConverter;
        
        /// <summary>
        /// Several converters share the type Converter&lt;ConfigurationIdDataContract&gt;, but each
        /// entry gets its own field, so each can hold a different instance.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _AccessControlGroupAssignmentConverter;
        
        /// <summary>
        /// Typed for AccessRightsPropertiesDataContract. _AdministrativeRightsConverter and
        /// _SecurityRightsConverter below use their own contract types.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.People.Accessrights.AccessRightsPropertiesDataContract>
                _AccessRightsConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _AcdDisconnectedActionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _AcdIncomingActionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _AcdOfferingActionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _AcdTransferActionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.People.Accessrights.AdministrativeRightsPropertiesDataContract>
                _AdministrativeRightsConverter;
        
        /// <summary>
        /// Each service-level distribution has its own Converter&lt;List&lt;TimeSpan&gt;&gt;, even
        /// though all eight share the same type argument.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>>
                    _CallbackServiceLevelDistributionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>>
                    _CallServiceLevelDistributionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>>
                    _ChatServiceLevelDistributionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>>
                    _EmailServiceLevelDistributionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>>
                    _GenericServiceLevelDistributionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _InteractionDisconnectedActionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _InteractionOfferingActionConverter;
        
        /// <summary>
        /// Typed for InheritableDurationPropertyDataContract, the same type as the four parked
        /// timeout converters.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.InheritableDurationPropertyDataContract>
                _InteractionOfferingTimeoutConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>>
                    _MembersConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.People.MonitoredMailboxDataContract>>
                    _MonitoredMailboxesConverter;
        
        /// <summary>
        /// Converter for the whole List&lt;string&gt;. There is no item converter for string
        /// elements.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<string>>
                _NameSpellingsAsrConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _NoAnswerStatusConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _OnCallStatusConverter;
        
        /// <summary>
        /// Parked converters alternate between InheritableString (extensions) and
        /// InheritableDuration (timeouts) types, matching the fields they accompany.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.InheritableStringPropertyDataContract>
                _ParkedCallExtensionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.InheritableDurationPropertyDataContract>
                _ParkedCallTimeoutConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.InheritableStringPropertyDataContract>
                _ParkedChatExtensionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.InheritableDurationPropertyDataContract>
                _ParkedChatTimeoutConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.InheritableStringPropertyDataContract>
                _ParkedEmailExtensionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.InheritableDurationPropertyDataContract>
                _ParkedEmailTimeoutConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.InheritableStringPropertyDataContract>
                _ParkedGenericObjectExtensionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.InheritableDurationPropertyDataContract>
                _ParkedGenericObjectTimeoutConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.IdDisplayNameDataContract>
                _PreferredLanguageConverter;
        
        /// <summary>
        /// The type argument is Nullable&lt;WorkgroupQueueTypeDataContract&gt;, the same wrapped
        /// type as the _QueueType field, not the bare value type.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Nullable<PELMEDEX.ICWS.Configuration.People.WorkgroupQueueTypeDataContract>>
                _QueueTypeConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>>
                    _RolesConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>>
                    _SecureInputFormsConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.People.Accessrights.SecurityRightsPropertiesDataContract>
                _SecurityRightsConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _SelectedToneConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.SkillSettingDataContract>>
                    _SkillsConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>>
                    _SocialConversationServiceLevelDistributionConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>>
                    _SocialDirectMessageServiceLevelDistributionConverter;
        
        /// <summary>
        /// Single ConfigurationIdDataContract converter. Its neighbour
        /// _StatisticsShiftStartsConverter works on a List&lt;TimeSpan&gt; instead.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _StatisticParameterGroupConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>>
                    _StatisticsShiftStartsConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>>
                    _SupervisorsConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>>
                    _UtilizationsConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.WorkgroupMailboxPropertiesDataContract>
                _WorkgroupMailboxPropertiesConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>>
                    _WorkItemServiceLevelDistributionConverter;
        
        /// <summary>
        /// Whole-list converter for wrapUpCodes. Its element-level counterpart is
        /// _WrapUpCodesItemConverter.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>>
                    _WrapUpCodesConverter;
        
        /// <summary>
        /// Converter for the single wrapUpStatus value, typed
        /// Converter&lt;ConfigurationIdDataContract&gt;.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _WrapUpStatusConverter;
        
        /// <summary>
        /// Item converters exist only for lists whose elements are data contracts. The
        /// List&lt;TimeSpan&gt; and List&lt;string&gt; entries have none.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>
                _CustomAttributesItemConverter;
        
        /// <summary>
        /// Members, roles, secureInputForms, supervisors and wrapUpCodes each have their own item
        /// converter of type Converter&lt;ConfigurationIdDataContract&gt;.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _MembersItemConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.People.MonitoredMailboxDataContract>
                _MonitoredMailboxesItemConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _RolesItemConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _SecureInputFormsItemConverter;
        
        /// <summary>
        /// Element converter for SkillSettingDataContract, paired with the list-level
        /// _SkillsConverter.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.SkillSettingDataContract>
                _SkillsItemConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _SupervisorsItemConverter;
        
        /// <summary>
        /// Element converter for UtilizationSettingDataContract, paired with
        /// _UtilizationsConverter.
        /// </summary>
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>
                _UtilizationsItemConverter;
        
        private static PELMEDEX.WebServices.Core.Converter<
            PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>
                _WrapUpCodesItemConverter;
        
        /// <summary>
        /// Serializers are static Func delegates that take a whole list and return one string.
        /// Every list-typed entry that has a list converter also has one of these.
        /// </summary>
        private static global::System.Func<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.CustomAttributeDataContract>,
                    string> _CustomAttributesSerializer;
        
        /// <summary>
        /// The TimeSpan-list serializers share the type Func&lt;List&lt;TimeSpan&gt;, string&gt;
        /// but are separate fields, one per distribution or shift-start list.
        /// </summary>
        private static global::System.Func<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>, string> _CallbackServiceLevelDistributionSerializer;
        
        private static global::System.Func<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>, string> _CallServiceLevelDistributionSerializer;
        
        private static global::System.Func<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>, string> _ChatServiceLevelDistributionSerializer;
        
        private static global::System.Func<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>, string> _EmailServiceLevelDistributionSerializer;
        
        private static global::System.Func<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>, string> _GenericServiceLevelDistributionSerializer;
        
        private static global::System.Func<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>,
                    string> _MembersSerializer;
        
        private static global::System.Func<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.People.MonitoredMailboxDataContract>,
                    string> _MonitoredMailboxesSerializer;
        
        /// <summary>
        /// Turns the List&lt;string&gt; of ASR spellings into a single string, as the Func
        /// signature requires.
        /// </summary>
        private static global::System.Func<
            global::System.Collections.Generic.List<string>, string> _NameSpellingsAsrSerializer;
        
        private static global::System.Func<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>,
                    string> _RolesSerializer;
        
        private static global::System.Func<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>,
                    string> _SecureInputFormsSerializer;
        
        private static global::System.Func<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.SkillSettingDataContract>,
                    string> _SkillsSerializer;
        
        private static global::System.Func<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>, string> _SocialConversationServiceLevelDistributionSerializer;
        
        private static global::System.Func<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>, string> _SocialDirectMessageServiceLevelDistributionSerializer;
        
        /// <summary>
        /// Serializer for the shift-start list, the only TimeSpan list that is not a service-level
        /// distribution.
        /// </summary>
        private static global::System.Func<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>, string> _StatisticsShiftStartsSerializer;
        
        private static global::System.Func<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>,
                    string> _SupervisorsSerializer;
        
        private static global::System.Func<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.UtilizationSettingDataContract>,
                    string> _UtilizationsSerializer;
        
        private static global::System.Func<
            global::System.Collections.Generic.List<
                global::System.TimeSpan>, string> _WorkItemServiceLevelDistributionSerializer;
        
        /// <summary>
        /// Last of the serializers. Like every static field here, it is null until assigned, and
        /// once set it is shared across all instances.
        /// </summary>
        private static global::System.Func<
            global::System.Collections.Generic.List<
                PELMEDEX.ICWS.Configuration.ConfigurationIdDataContract>,
                    string> _WrapUpCodesSerializer;
    }
}
