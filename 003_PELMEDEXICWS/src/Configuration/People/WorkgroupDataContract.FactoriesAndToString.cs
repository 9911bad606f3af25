/*
 * Turns JSON into WorkgroupDataContract objects and formats an instance as readable text.
 * CreateFromJson parses the text into a dictionary and passes it to ConvertFromJson.
 * ConvertFromJson reads the dictionary's type name and checks it against a static registry of
 * factories. A match hands the dictionary to that factory, which can build a derived class.
 * Anything else falls back to the base constructor. Because the registry is static and shared by
 * every caller, RegisterSubtype must run before any conversion that should produce the derived
 * type. ToString prints every field next to its HasValue flag, so unset fields can be told apart
 * from set ones.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Messaging;

namespace PELMEDEX.ICWS.Configuration.People
{
    public partial class WorkgroupDataContract
        : DataContractBase, IStandardProperties
    {
        /// <summary>
        /// The list of <see cref="JsonFactory"/> objects used in <see cref="ConvertFromJson(IDictionary{string, object})"/>
        /// to create the appropriate subclass if the json string specifies a <see cref="DataContractBase.__Type"/>.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, WorkgroupDataContract>> _SubtypeFactories
            = new Dictionary<string, Func<IDictionary<string, object>, WorkgroupDataContract>>();

        /// <summary>
        /// Creates a new <see cref="WorkgroupDataContract"/> from the specified json representation.
        /// </summary>
        /// <exception cref="JsonParserException">
        /// The string is not valid json data.
        /// </exception>
        /// <exception cref="JsonConverterException">
        /// The string does not represent a <see cref="WorkgroupDataContract"/>.
        /// </exception>
        public static WorkgroupDataContract CreateFromJson(string json)
        {
            // The parsed dictionary goes through the same subtype dispatch as a direct
            // ConvertFromJson call. So text whose type name has a registered factory comes back as
            // the derived class, not the base one. Parse failures escape from here before any
            // conversion is tried.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Converts the specified json dictionary to a new <see cref="WorkgroupDataContract"/> or instance of a derived class.
        /// </summary>
        /// <exception cref="JsonConverterException">
        /// Raised if the json does not represent an instance of <see cref="WorkgroupDataContract"/> or one of the supported subtypes.
        /// </exception>
        /// <param name="json">An <see cref="IDictionary{TKey, TValue}"/> representing an object to be converted.</param>
        /// <returns>A new <see cref="WorkgroupDataContract"/> object or an instance of a derived class.</returns>
        public static WorkgroupDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A null result means the dictionary carries no type name. It is tested before the
            // lookup because Dictionary.TryGetValue throws ArgumentNullException on a null key.
            // Without that check, untyped JSON would throw instead of falling through to the base
            // constructor.
            var type = json.GetTypeNameOrNull();
            // Only TryGetValue assigns this. When the lookup fails it holds null and is never
            // invoked.
            Func<IDictionary<string, object>, WorkgroupDataContract> factory;
            // The registry was built with the default string comparer, so matching is ordinal and
            // case-sensitive. For example, if "Derived" is registered but the JSON says "derived",
            // the lookup misses and the base class is built. A type name counts only if
            // RegisterSubtype was called with that exact string before this call.
            if(type != null && _SubtypeFactories.TryGetValue(type, out factory))
            {
                // The factory gets the whole dictionary, type entry included, and its result is
                // returned unchanged with no further checks. Whatever validation the derived type
                // needs therefore happens inside the factory.
                return factory(json);
            }
            // Reached both when no type name is present and when the name has no registered
            // factory. An unregistered subtype name does not raise an error here; the data is read
            // as a plain WorkgroupDataContract instead.
            return new WorkgroupDataContract(json);
        }

        /// <summary>
        /// Registers a factory to create an instance of a derived DataContract when <see cref="__Type"/>
        /// is the specified value.
        /// </summary>
        /// <param name="typeName">The <see cref="__Type"/> to register.</param>
        /// <param name="factory">The method that creates an instance of a derived class given an
        /// <see cref="IDictionary{TKey, TValue}"/> of json properties.</param>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, WorkgroupDataContract> factory)
        {
            // The indexer assignment replaces any factory already stored under the same name, so
            // the last registration for a name wins, whereas Add would throw on a duplicate. A
            // null typeName makes the Dictionary indexer throw ArgumentNullException. A null
            // factory is stored as given, and invoking it later in ConvertFromJson would throw
            // NullReferenceException.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Gets a <see cref="String"/> that represents the current <see cref="WorkgroupDataContract"/>.
        /// </summary>
        /// <returns>A <see cref="String"/> that represents the current
        /// <see cref="WorkgroupDataContract"/>.</returns>
        public override string ToString()
        {
            // Placeholders {0} through {92} are matched by position to the 93 arguments below. For
            // example, {5} takes the sixth argument, AccessControlGroupAssignment. Adding or
            // removing a field means editing the label and the argument at the same position. A
            // placeholder index beyond the arguments throws FormatException, and extra arguments
            // are silently ignored. An unset field prints "<not set>". A set field with a null
            // value prints as empty quotes, so the two cases stay distinct. Convert.ToString
            // formats numbers and dates using the current culture.
            return string.Format("[WorkgroupDataContract: ConfigurationId='{0}', CreatedDate='{1}', CustomAttributes='{2}', LastModifiedDate='{3}', Notes='{4}', AccessControlGroupAssignment='{5}', AccessRights='{6}', AcdDisconnectedAction='{7}', AcdIncomingAction='{8}', AcdOfferingAction='{9}', AcdSaveRepliesToSentItemsFolder='{10}', AcdTransferAction='{11}', AcdUseAvailablityTime='{12}', AdministrativeRights='{13}', AgentScoreChange='{14}', CallbackMaxRetry='{15}', CallbackServiceLevelDistribution='{16}', CallbackServiceLevelTarget='{17}', CallbackSnoozeDuration='{18}', CallServiceLevelDistribution='{19}', CallServiceLevelTarget='{20}', CallStatisticsPeriod='{21}', CaptureInRecordings='{22}', ChatServiceLevelDistribution='{23}', ChatServiceLevelTarget='{24}', ClientWaitTimeout='{25}', EmailServiceLevelDistribution='{26}', EmailServiceLevelTarget='{27}', EstimatedCallTimeInterval='{28}', ExecuteTransferActionOnUserTransfer='{29}', Extension='{30}', FaxCapability='{31}', GenericServiceLevelDistribution='{32}', GenericServiceLevelTarget='{33}', GracePeriodBeforeNew='{34}', HasQueue='{35}', InteractionDisconnectedAction='{36}', InteractionOfferingAction='{37}', InteractionOfferingTimeout='{38}', IsAcdEmailRoutingActive='{39}', IsActive='{40}', IsCallbackEnabled='{41}', IsExemptHeldInteractionsEnabled='{42}', IsWrapUpActive='{43}', KeypadWaitTimeout='{44}', MaximumChatReponseTime='{45}', MaxNumberOfExempt='{46}', Members='{47}', MembersSpanSites='{48}', MonitoredMailboxes='{49}', NameSpellingsAsr='{50}', NameSpellingTts='{51}', NoAnswerStatus='{52}', OnCallStatus='{53}', OnHoldMessage='{54}', OnHoldMusic='{55}', OperatorTarget='{56}', ParkedCallExtension='{57}', ParkedCallTimeout='{58}', ParkedChatExtension='{59}', ParkedChatTimeout='{60}', ParkedEmailExtension='{61}', ParkedEmailTimeout='{62}', ParkedGenericObjectExtension='{63}', ParkedGenericObjectTimeout='{64}', PlayToExternalPartiesOnly='{65}', PreferredLanguage='{66}', QueueType='{67}', RecordAll='{68}', RevertToAvailableTimeout='{69}', Roles='{70}', SecureInputForms='{71}', SecurityRights='{72}', SelectedTone='{73}', Skills='{74}', SocialConversationServiceLevelDistribution='{75}', SocialConversationServiceLevelTarget='{76}', SocialDirectMessageServiceLevelDistribution='{77}', SocialDirectMessageServiceLevelTarget='{78}', StatisticParameterGroup='{79}', StatisticsShiftStarts='{80}', Supervisors='{81}', UseRecordingTones='{82}', UseTiffForFaxes='{83}', Utilizations='{84}', VoicemailMessage='{85}', WorkgroupMailboxProperties='{86}', WorkItemServiceLevelDistribution='{87}', WorkItemServiceLevelTarget='{88}', WrapUpCodes='{89}', WrapUpPrompt='{90}', WrapUpStatus='{91}', WrapUpTimeout='{92}']",
                _ConfigurationIdHasValue ? Convert.ToString(_ConfigurationId) : "<not set>",
                _CreatedDateHasValue ? Convert.ToString(_CreatedDate) : "<not set>",
                _CustomAttributesHasValue ? Convert.ToString(_CustomAttributes) : "<not set>",
                _LastModifiedDateHasValue ? Convert.ToString(_LastModifiedDate) : "<not set>",
                _NotesHasValue ? Convert.ToString(_Notes) : "<not set>",
                _AccessControlGroupAssignmentHasValue ? Convert.ToString(_AccessControlGroupAssignment) : "<not set>",
                _AccessRightsHasValue ? Convert.ToString(_AccessRights) : "<not set>",
                _AcdDisconnectedActionHasValue ? Convert.ToString(_AcdDisconnectedAction) : "<not set>",
                _AcdIncomingActionHasValue ? Convert.ToString(_AcdIncomingAction) : "<not set>",
                _AcdOfferingActionHasValue ? Convert.ToString(_AcdOfferingAction) : "<not set>",
                _AcdSaveRepliesToSentItemsFolderHasValue ? Convert.ToString(_AcdSaveRepliesToSentItemsFolder) : "<not set>",
                _AcdTransferActionHasValue ? Convert.ToString(_AcdTransferAction) : "<not set>",
                _AcdUseAvailablityTimeHasValue ? Convert.ToString(_AcdUseAvailablityTime) : "<not set>",
                _AdministrativeRightsHasValue ? Convert.ToString(_AdministrativeRights) : "<not set>",
                _AgentScoreChangeHasValue ? Convert.ToString(_AgentScoreChange) : "<not set>",
                _CallbackMaxRetryHasValue ? Convert.ToString(_CallbackMaxRetry) : "<not set>",
                _CallbackServiceLevelDistributionHasValue ? Convert.ToString(_CallbackServiceLevelDistribution) : "<not set>",
                _CallbackServiceLevelTargetHasValue ? Convert.ToString(_CallbackServiceLevelTarget) : "<not set>",
                _CallbackSnoozeDurationHasValue ? Convert.ToString(_CallbackSnoozeDuration) : "<not set>",
                _CallServiceLevelDistributionHasValue ? Convert.ToString(_CallServiceLevelDistribution) : "<not set>",
                _CallServiceLevelTargetHasValue ? Convert.ToString(_CallServiceLevelTarget) : "<not set>",
                _CallStatisticsPeriodHasValue ? Convert.ToString(_CallStatisticsPeriod) : "<not set>",
                _CaptureInRecordingsHasValue ? Convert.ToString(_CaptureInRecordings) : "<not set>",
                _ChatServiceLevelDistributionHasValue ? Convert.ToString(_ChatServiceLevelDistribution) : "<not set>",
                _ChatServiceLevelTargetHasValue ? Convert.ToString(_ChatServiceLevelTarget) : "<not set>",
                _ClientWaitTimeoutHasValue ? Convert.ToString(_ClientWaitTimeout) : "<not set>",
                _EmailServiceLevelDistributionHasValue ? Convert.ToString(_EmailServiceLevelDistribution) : "<not set>",
                _EmailServiceLevelTargetHasValue ? Convert.ToString(_EmailServiceLevelTarget) : "<not set>",
                _EstimatedCallTimeIntervalHasValue ? Convert.ToString(_EstimatedCallTimeInterval) : "<not set>",
                _ExecuteTransferActionOnUserTransferHasValue ? Convert.ToString(_ExecuteTransferActionOnUserTransfer) : "<not set>",
                _ExtensionHasValue ? Convert.ToString(_Extension) : "<not set>",
                _FaxCapabilityHasValue ? Convert.ToString(_FaxCapability) : "<not set>",
                _GenericServiceLevelDistributionHasValue ? Convert.ToString(_GenericServiceLevelDistribution) : "<not set>",
                _GenericServiceLevelTargetHasValue ? Convert.ToString(_GenericServiceLevelTarget) : "<not set>",
                _GracePeriodBeforeNewHasValue ? Convert.ToString(_GracePeriodBeforeNew) : "<not set>",
                _HasQueueHasValue ? Convert.ToString(_HasQueue) : "<not set>",
                _InteractionDisconnectedActionHasValue ? Convert.ToString(_InteractionDisconnectedAction) : "<not set>",
                _InteractionOfferingActionHasValue ? Convert.ToString(_InteractionOfferingAction) : "<not set>",
                _InteractionOfferingTimeoutHasValue ? Convert.ToString(_InteractionOfferingTimeout) : "<not set>",
                _IsAcdEmailRoutingActiveHasValue ? Convert.ToString(_IsAcdEmailRoutingActive) : "<not set>",
                _IsActiveHasValue ? Convert.ToString(_IsActive) : "<not set>",
                _IsCallbackEnabledHasValue ? Convert.ToString(_IsCallbackEnabled) : "<not set>",
                _IsExemptHeldInteractionsEnabledHasValue ? Convert.ToString(_IsExemptHeldInteractionsEnabled) : "<not set>",
                _IsWrapUpActiveHasValue ? Convert.ToString(_IsWrapUpActive) : "<not set>",
                _KeypadWaitTimeoutHasValue ? Convert.ToString(_KeypadWaitTimeout) : "<not set>",
                _MaximumChatReponseTimeHasValue ? Convert.ToString(_MaximumChatReponseTime) : "<not set>",
                _MaxNumberOfExemptHasValue ? Convert.ToString(_MaxNumberOfExempt) : "<not set>",
                _MembersHasValue ? Convert.ToString(_Members) : "<not set>",
                _MembersSpanSitesHasValue ? Convert.ToString(_MembersSpanSites) : "<not set>",
                _MonitoredMailboxesHasValue ? Convert.ToString(_MonitoredMailboxes) : "<not set>",
                _NameSpellingsAsrHasValue ? Convert.ToString(_NameSpellingsAsr) : "<not set>",
                _NameSpellingTtsHasValue ? Convert.ToString(_NameSpellingTts) : "<not set>",
                _NoAnswerStatusHasValue ? Convert.ToString(_NoAnswerStatus) : "<not set>",
                _OnCallStatusHasValue ? Convert.ToString(_OnCallStatus) : "<not set>",
                _OnHoldMessageHasValue ? Convert.ToString(_OnHoldMessage) : "<not set>",
                _OnHoldMusicHasValue ? Convert.ToString(_OnHoldMusic) : "<not set>",
                _OperatorTargetHasValue ? Convert.ToString(_OperatorTarget) : "<not set>",
                _ParkedCallExtensionHasValue ? Convert.ToString(_ParkedCallExtension) : "<not set>",
                _ParkedCallTimeoutHasValue ? Convert.ToString(_ParkedCallTimeout) : "<not set>",
                _ParkedChatExtensionHasValue ? Convert.ToString(_ParkedChatExtension) : "<not set>",
                _ParkedChatTimeoutHasValue ? Convert.ToString(_ParkedChatTimeout) : "<not set>",
                _ParkedEmailExtensionHasValue ? Convert.ToString(_ParkedEmailExtension) : "<not set>",
                _ParkedEmailTimeoutHasValue ? Convert.ToString(_ParkedEmailTimeout) : "<not set>",
                _ParkedGenericObjectExtensionHasValue ? Convert.ToString(_ParkedGenericObjectExtension) : "<not set>",
                _ParkedGenericObjectTimeoutHasValue ? Convert.ToString(_ParkedGenericObjectTimeout) : "<not set>",
                _PlayToExternalPartiesOnlyHasValue ? Convert.ToString(_PlayToExternalPartiesOnly) : "<not set>",
                _PreferredLanguageHasValue ? Convert.ToString(_PreferredLanguage) : "<not set>",
                _QueueTypeHasValue ? Convert.ToString(_QueueType) : "<not set>",
                _RecordAllHasValue ? Convert.ToString(_RecordAll) : "<not set>",
                _RevertToAvailableTimeoutHasValue ? Convert.ToString(_RevertToAvailableTimeout) : "<not set>",
                _RolesHasValue ? Convert.ToString(_Roles) : "<not set>",
                _SecureInputFormsHasValue ? Convert.ToString(_SecureInputForms) : "<not set>",
                _SecurityRightsHasValue ? Convert.ToString(_SecurityRights) : "<not set>",
                _SelectedToneHasValue ? Convert.ToString(_SelectedTone) : "<not set>",
                _SkillsHasValue ? Convert.ToString(_Skills) : "<not set>",
                _SocialConversationServiceLevelDistributionHasValue ? Convert.ToString(_SocialConversationServiceLevelDistribution) : "<not set>",
                _SocialConversationServiceLevelTargetHasValue ? Convert.ToString(_SocialConversationServiceLevelTarget) : "<not set>",
                _SocialDirectMessageServiceLevelDistributionHasValue ? Convert.ToString(_SocialDirectMessageServiceLevelDistribution) : "<not set>",
                _SocialDirectMessageServiceLevelTargetHasValue ? Convert.ToString(_SocialDirectMessageServiceLevelTarget) : "<not set>",
                _StatisticParameterGroupHasValue ? Convert.ToString(_StatisticParameterGroup) : "<not set>",
                _StatisticsShiftStartsHasValue ? Convert.ToString(_StatisticsShiftStarts) : "<not set>",
                _SupervisorsHasValue ? Convert.ToString(_Supervisors) : "<not set>",
                _UseRecordingTonesHasValue ? Convert.ToString(_UseRecordingTones) : "<not set>",
                _UseTiffForFaxesHasValue ? Convert.ToString(_UseTiffForFaxes) : "<not set>",
                _UtilizationsHasValue ? Convert.ToString(_Utilizations) : "<not set>",
                _VoicemailMessageHasValue ? Convert.ToString(_VoicemailMessage) : "<not set>",
                _WorkgroupMailboxPropertiesHasValue ? Convert.ToString(_WorkgroupMailboxProperties) : "<not set>",
                _WorkItemServiceLevelDistributionHasValue ? Convert.ToString(_WorkItemServiceLevelDistribution) : "<not set>",
                _WorkItemServiceLevelTargetHasValue ? Convert.ToString(_WorkItemServiceLevelTarget) : "<not set>",
                _WrapUpCodesHasValue ? Convert.ToString(_WrapUpCodes) : "<not set>",
                _WrapUpPromptHasValue ? Convert.ToString(_WrapUpPrompt) : "<not set>",
                _WrapUpStatusHasValue ? Convert.ToString(_WrapUpStatus) : "<not set>",
                _WrapUpTimeoutHasValue ? Convert.ToString(_WrapUpTimeout) : "<not set>");
        }
    }
}
