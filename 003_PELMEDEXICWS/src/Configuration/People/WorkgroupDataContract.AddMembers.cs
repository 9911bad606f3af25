/*
 * Turns a workgroup configuration object into JSON members by handing each of its backing fields
 * to a JsonBuilder. The single method first lets the base data contract add its own members. It
 * then makes one AddMember call per workgroup property, passing the property's JSON name, its
 * stored value, a flag saying whether the value was set, the CanBeNull option and a serializer
 * chosen by the field's type. List fields wrap a per-element serializer in SerializeList.
 * QueueType goes through JsonSerializedEnumConverters instead of JsonBuilder. The method reads
 * fields and flags but assigns none of them.
 */
namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System.CodeDom.Compiler;
    using global::System.Diagnostics.CodeAnalysis;
    using PELMEDEX.WebServices.Core;

    public partial class WorkgroupDataContract : DataContractBase, IStandardProperties
    {

        #region Data Contract helpers

        /// <summary>
        /// Add the values
        /// </summary>
        /// <param name="builder">Builder to add to</param>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Runs before any workgroup member is added, so whatever the base contract contributes
            // reaches the builder first. Without this call the override would replace the base
            // behaviour, and those inherited members would not be added at all.
            base.AddMembers(builder);

            // The first five calls cover ConfigurationId, CreatedDate, CustomAttributes,
            // LastModifiedDate and Notes, placed ahead of the rest. From
            // AccessControlGroupAssignment onward the calls follow alphabetical order of the
            // property names, ignoring case. Every call has the same shape: name constant, backing
            // field, its HasValue flag, JsonBuilderOptions.CanBeNull and a serializer delegate.
            // Whether and how a member is written is left to the builder, which receives both the
            // value and the flag.
            builder.AddMember(_ConfigurationIdPropertyName, _ConfigurationId, _ConfigurationIdHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            // CreatedDate and LastModifiedDate are the only members serialized with
            // SerializeDateTime. The service level members use SerializeDuration instead, so dates
            // and time spans here never share a serializer.
            builder.AddMember(_CreatedDatePropertyName, _CreatedDate, _CreatedDateHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDateTime);
            // A list-typed member cannot take a single-value serializer directly, so a lambda
            // adapts it. The lambda receives the list as list0 and passes it to SerializeList
            // together with the serializer for one element, here SerializeDataContract for the
            // custom attribute entries.
            builder.AddMember(_CustomAttributesPropertyName, _CustomAttributes, _CustomAttributesHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_LastModifiedDatePropertyName, _LastModifiedDate, _LastModifiedDateHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDateTime);
            // Plain text members go through SerializeString. Besides Notes these are Extension,
            // OnHoldMessage, OnHoldMusic, OperatorTarget, NameSpellingTts, VoicemailMessage and
            // WrapUpPrompt.
            builder.AddMember(_NotesPropertyName, _Notes, _NotesHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeString);
            // Nested objects use SerializeDataContract, which takes the whole contract rather than
            // a primitive. The access, administrative and security rights members all follow this
            // pattern.
            builder.AddMember(_AccessControlGroupAssignmentPropertyName, _AccessControlGroupAssignment, _AccessControlGroupAssignmentHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_AccessRightsPropertyName, _AccessRights, _AccessRightsHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            // The Acd members mix four nested action contracts (disconnected, incoming, offering,
            // transfer) with two boolean flags. The serializer on each line must match the type of
            // the field passed beside it.
            builder.AddMember(_AcdDisconnectedActionPropertyName, _AcdDisconnectedAction, _AcdDisconnectedActionHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_AcdIncomingActionPropertyName, _AcdIncomingAction, _AcdIncomingActionHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_AcdOfferingActionPropertyName, _AcdOfferingAction, _AcdOfferingActionHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_AcdSaveRepliesToSentItemsFolderPropertyName, _AcdSaveRepliesToSentItemsFolder, _AcdSaveRepliesToSentItemsFolderHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_AcdTransferActionPropertyName, _AcdTransferAction, _AcdTransferActionHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_AcdUseAvailablityTimePropertyName, _AcdUseAvailablityTime, _AcdUseAvailablityTimeHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_AdministrativeRightsPropertyName, _AdministrativeRights, _AdministrativeRightsHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            // AgentScoreChange is the first integer member. Integer-valued settings, including
            // several timeouts and periods held as plain numbers, go through SerializeInt.
            builder.AddMember(_AgentScoreChangePropertyName, _AgentScoreChange, _AgentScoreChangeHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeInt);
            builder.AddMember(_CallbackMaxRetryPropertyName, _CallbackMaxRetry, _CallbackMaxRetryHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeInt);
            // Each channel has a pair of members: a distribution list and a single target. For
            // example, the callback distribution list is handed to SerializeList with
            // SerializeDuration as its element serializer. The next line passes
            // CallbackServiceLevelTarget to SerializeDuration directly, so the list entries and
            // the target are given the same duration serializer.
            builder.AddMember(_CallbackServiceLevelDistributionPropertyName, _CallbackServiceLevelDistribution, _CallbackServiceLevelDistributionHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDuration));
            builder.AddMember(_CallbackServiceLevelTargetPropertyName, _CallbackServiceLevelTarget, _CallbackServiceLevelTargetHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDuration);
            // CallbackSnoozeDuration is passed to SerializeInt, not SerializeDuration, so despite
            // its name it is handled as an integer like the other count and timeout settings.
            builder.AddMember(_CallbackSnoozeDurationPropertyName, _CallbackSnoozeDuration, _CallbackSnoozeDurationHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeInt);
            // The call, chat, email, generic, social conversation, social direct message and work
            // item channels repeat the callback pattern: a duration list followed by a duration
            // target.
            builder.AddMember(_CallServiceLevelDistributionPropertyName, _CallServiceLevelDistribution, _CallServiceLevelDistributionHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDuration));
            builder.AddMember(_CallServiceLevelTargetPropertyName, _CallServiceLevelTarget, _CallServiceLevelTargetHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDuration);
            // CallStatisticsPeriod and EstimatedCallTimeInterval are serialized as integers with
            // SerializeInt, not as durations.
            builder.AddMember(_CallStatisticsPeriodPropertyName, _CallStatisticsPeriod, _CallStatisticsPeriodHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeInt);
            builder.AddMember(_CaptureInRecordingsPropertyName, _CaptureInRecordings, _CaptureInRecordingsHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_ChatServiceLevelDistributionPropertyName, _ChatServiceLevelDistribution, _ChatServiceLevelDistributionHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDuration));
            builder.AddMember(_ChatServiceLevelTargetPropertyName, _ChatServiceLevelTarget, _ChatServiceLevelTargetHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDuration);
            // ClientWaitTimeout, KeypadWaitTimeout, RevertToAvailableTimeout and WrapUpTimeout are
            // integers, whereas InteractionOfferingTimeout and the parked timeouts are nested
            // contracts. Changing a timeout's type means changing its serializer on the same line.
            builder.AddMember(_ClientWaitTimeoutPropertyName, _ClientWaitTimeout, _ClientWaitTimeoutHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeInt);
            builder.AddMember(_EmailServiceLevelDistributionPropertyName, _EmailServiceLevelDistribution, _EmailServiceLevelDistributionHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDuration));
            builder.AddMember(_EmailServiceLevelTargetPropertyName, _EmailServiceLevelTarget, _EmailServiceLevelTargetHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDuration);
            builder.AddMember(_EstimatedCallTimeIntervalPropertyName, _EstimatedCallTimeInterval, _EstimatedCallTimeIntervalHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeInt);
            builder.AddMember(_ExecuteTransferActionOnUserTransferPropertyName, _ExecuteTransferActionOnUserTransfer, _ExecuteTransferActionOnUserTransferHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_ExtensionPropertyName, _Extension, _ExtensionHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeString);
            builder.AddMember(_FaxCapabilityPropertyName, _FaxCapability, _FaxCapabilityHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_GenericServiceLevelDistributionPropertyName, _GenericServiceLevelDistribution, _GenericServiceLevelDistributionHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDuration));
            builder.AddMember(_GenericServiceLevelTargetPropertyName, _GenericServiceLevelTarget, _GenericServiceLevelTargetHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDuration);
            builder.AddMember(_GracePeriodBeforeNewPropertyName, _GracePeriodBeforeNew, _GracePeriodBeforeNewHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeInt);
            // HasQueue is a workgroup property in its own right. Its flag field is
            // _HasQueueHasValue, following the same name-plus-HasValue rule as every other member.
            builder.AddMember(_HasQueuePropertyName, _HasQueue, _HasQueueHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_InteractionDisconnectedActionPropertyName, _InteractionDisconnectedAction, _InteractionDisconnectedActionHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_InteractionOfferingActionPropertyName, _InteractionOfferingAction, _InteractionOfferingActionHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            // InteractionOfferingTimeout is serialized as a data contract, unlike the integer
            // timeouts elsewhere in this method.
            builder.AddMember(_InteractionOfferingTimeoutPropertyName, _InteractionOfferingTimeout, _InteractionOfferingTimeoutHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_IsAcdEmailRoutingActivePropertyName, _IsAcdEmailRoutingActive, _IsAcdEmailRoutingActiveHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsActivePropertyName, _IsActive, _IsActiveHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsCallbackEnabledPropertyName, _IsCallbackEnabled, _IsCallbackEnabledHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsExemptHeldInteractionsEnabledPropertyName, _IsExemptHeldInteractionsEnabled, _IsExemptHeldInteractionsEnabledHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_IsWrapUpActivePropertyName, _IsWrapUpActive, _IsWrapUpActiveHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_KeypadWaitTimeoutPropertyName, _KeypadWaitTimeout, _KeypadWaitTimeoutHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeInt);
            builder.AddMember(_MaximumChatReponseTimePropertyName, _MaximumChatReponseTime, _MaximumChatReponseTimeHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeInt);
            builder.AddMember(_MaxNumberOfExemptPropertyName, _MaxNumberOfExempt, _MaxNumberOfExemptHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeInt);
            // Members, MonitoredMailboxes, Roles, SecureInputForms, Skills, Supervisors,
            // Utilizations, WrapUpCodes and CustomAttributes are lists of nested contracts. Each
            // is adapted through SerializeList with SerializeDataContract as the element
            // serializer.
            builder.AddMember(_MembersPropertyName, _Members, _MembersHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_MembersSpanSitesPropertyName, _MembersSpanSites, _MembersSpanSitesHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_MonitoredMailboxesPropertyName, _MonitoredMailboxes, _MonitoredMailboxesHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            // NameSpellingsAsr is the only list of strings: SerializeList receives SerializeString
            // as its element serializer. The neighbouring NameSpellingTts is a single string.
            builder.AddMember(_NameSpellingsAsrPropertyName, _NameSpellingsAsr, _NameSpellingsAsrHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeString));
            builder.AddMember(_NameSpellingTtsPropertyName, _NameSpellingTts, _NameSpellingTtsHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeString);
            builder.AddMember(_NoAnswerStatusPropertyName, _NoAnswerStatus, _NoAnswerStatusHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_OnCallStatusPropertyName, _OnCallStatus, _OnCallStatusHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_OnHoldMessagePropertyName, _OnHoldMessage, _OnHoldMessageHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeString);
            builder.AddMember(_OnHoldMusicPropertyName, _OnHoldMusic, _OnHoldMusicHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeString);
            builder.AddMember(_OperatorTargetPropertyName, _OperatorTarget, _OperatorTargetHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeString);
            // The parked call, chat, email and generic object members come in extension and
            // timeout pairs, and all eight are serialized as nested contracts.
            builder.AddMember(_ParkedCallExtensionPropertyName, _ParkedCallExtension, _ParkedCallExtensionHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ParkedCallTimeoutPropertyName, _ParkedCallTimeout, _ParkedCallTimeoutHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ParkedChatExtensionPropertyName, _ParkedChatExtension, _ParkedChatExtensionHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ParkedChatTimeoutPropertyName, _ParkedChatTimeout, _ParkedChatTimeoutHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ParkedEmailExtensionPropertyName, _ParkedEmailExtension, _ParkedEmailExtensionHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ParkedEmailTimeoutPropertyName, _ParkedEmailTimeout, _ParkedEmailTimeoutHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ParkedGenericObjectExtensionPropertyName, _ParkedGenericObjectExtension, _ParkedGenericObjectExtensionHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_ParkedGenericObjectTimeoutPropertyName, _ParkedGenericObjectTimeout, _ParkedGenericObjectTimeoutHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_PlayToExternalPartiesOnlyPropertyName, _PlayToExternalPartiesOnly, _PlayToExternalPartiesOnlyHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_PreferredLanguagePropertyName, _PreferredLanguage, _PreferredLanguageHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            // QueueType is the only member whose serializer comes from
            // JsonSerializedEnumConverters rather than JsonBuilder. It is passed as a method group
            // just like the JsonBuilder serializers.
            builder.AddMember(_QueueTypePropertyName, _QueueType, _QueueTypeHasValue, JsonBuilderOptions.CanBeNull, JsonSerializedEnumConverters.Serialize);
            builder.AddMember(_RecordAllPropertyName, _RecordAll, _RecordAllHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_RevertToAvailableTimeoutPropertyName, _RevertToAvailableTimeout, _RevertToAvailableTimeoutHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeInt);
            builder.AddMember(_RolesPropertyName, _Roles, _RolesHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_SecureInputFormsPropertyName, _SecureInputForms, _SecureInputFormsHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_SecurityRightsPropertyName, _SecurityRights, _SecurityRightsHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_SelectedTonePropertyName, _SelectedTone, _SelectedToneHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_SkillsPropertyName, _Skills, _SkillsHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_SocialConversationServiceLevelDistributionPropertyName, _SocialConversationServiceLevelDistribution, _SocialConversationServiceLevelDistributionHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDuration));
            builder.AddMember(_SocialConversationServiceLevelTargetPropertyName, _SocialConversationServiceLevelTarget, _SocialConversationServiceLevelTargetHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDuration);
            builder.AddMember(_SocialDirectMessageServiceLevelDistributionPropertyName, _SocialDirectMessageServiceLevelDistribution, _SocialDirectMessageServiceLevelDistributionHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDuration));
            builder.AddMember(_SocialDirectMessageServiceLevelTargetPropertyName, _SocialDirectMessageServiceLevelTarget, _SocialDirectMessageServiceLevelTargetHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDuration);
            builder.AddMember(_StatisticParameterGroupPropertyName, _StatisticParameterGroup, _StatisticParameterGroupHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            // StatisticsShiftStarts is a duration list but has no matching target member, unlike
            // the service level distributions.
            builder.AddMember(_StatisticsShiftStartsPropertyName, _StatisticsShiftStarts, _StatisticsShiftStartsHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDuration));
            builder.AddMember(_SupervisorsPropertyName, _Supervisors, _SupervisorsHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_UseRecordingTonesPropertyName, _UseRecordingTones, _UseRecordingTonesHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_UseTiffForFaxesPropertyName, _UseTiffForFaxes, _UseTiffForFaxesHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeBoolean);
            builder.AddMember(_UtilizationsPropertyName, _Utilizations, _UtilizationsHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_VoicemailMessagePropertyName, _VoicemailMessage, _VoicemailMessageHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeString);
            // WorkgroupMailboxProperties sits between the Voicemail and WorkItem members because
            // of the alphabetical ordering, and a new member would be inserted by the same rule.
            builder.AddMember(_WorkgroupMailboxPropertiesPropertyName, _WorkgroupMailboxProperties, _WorkgroupMailboxPropertiesHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            builder.AddMember(_WorkItemServiceLevelDistributionPropertyName, _WorkItemServiceLevelDistribution, _WorkItemServiceLevelDistributionHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDuration));
            builder.AddMember(_WorkItemServiceLevelTargetPropertyName, _WorkItemServiceLevelTarget, _WorkItemServiceLevelTargetHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDuration);
            // The WrapUp members mix types: the codes are a list of contracts, the prompt a
            // string, the status a contract and the timeout an integer.
            builder.AddMember(_WrapUpCodesPropertyName, _WrapUpCodes, _WrapUpCodesHasValue, JsonBuilderOptions.CanBeNull, list0 => JsonBuilder.SerializeList(list0, JsonBuilder.SerializeDataContract));
            builder.AddMember(_WrapUpPromptPropertyName, _WrapUpPrompt, _WrapUpPromptHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeString);
            builder.AddMember(_WrapUpStatusPropertyName, _WrapUpStatus, _WrapUpStatusHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeDataContract);
            // This is the last call. Adding a property to this contract means adding a matching
            // AddMember line with its name constant, backing field, HasValue flag, options and a
            // serializer fitting its type; otherwise the builder never receives that property.
            builder.AddMember(_WrapUpTimeoutPropertyName, _WrapUpTimeout, _WrapUpTimeoutHasValue, JsonBuilderOptions.CanBeNull, JsonBuilder.SerializeInt);
        }

        #endregion
    }
}
