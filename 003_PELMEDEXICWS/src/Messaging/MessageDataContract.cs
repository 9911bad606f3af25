/*
 * Turns parsed JSON messages into typed message objects and back, using a static table that maps a
 * message's type name to the converter of the matching subtype. A raw string enters through
 * CreateFromJson and is parsed into a dictionary. ConvertFromJson then reads the type name, looks
 * it up in the table and hands the same dictionary to that subtype's converter, or builds a plain
 * MessageDataContract when the name is absent or unregistered. The static constructor fills the
 * table once, and RegisterSubtype can add or replace entries at runtime. Each instance carries one
 * optional isDelta flag, read in the JSON constructor and written back in AddMembers, with a
 * companion flag recording whether it was ever assigned.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging
{
    /// <summary>
    /// Serves as the common base for the message subtypes listed in the factory table, and also as
    /// the result for any message whose type name matches no entry. Every factory in the table must
    /// return something assignable to this type.
    /// </summary>
    public class MessageDataContract: DataContractBase
    {
        #region Private Constants

        /// <summary>
        /// Names the single JSON key that this class owns. The constructor reads from it and
        /// AddMembers writes to it, so parsing and serialization stay symmetric. Changing it
        /// changes both directions at once.
        /// </summary>
        private const string _IsDeltaPropertyName = "isDelta";

        #endregion

        #region Members

        /// <summary>
        /// Holds the flag's value and stays false until assigned. On its own it cannot tell an
        /// explicit false from a value that was never set.
        /// </summary>
        private bool _IsDelta;
        /// <summary>
        /// Becomes true the first time IsDelta is assigned and never goes back to false. AddMembers
        /// and ToString read it to tell "set to false" from "not set".
        /// </summary>
        private bool _IsDeltaHasValue;

        /// <summary>
        /// A single table shared by this class and every subclass, keyed by the full type URN
        /// string. The dictionary uses the default ordinal, case-sensitive comparer, so a name
        /// differing only in letter case will not match. The static constructor and RegisterSubtype
        /// are the only writers.
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, MessageDataContract>> _SubtypeFactories;

        #endregion


        #region Public Properties

        
        /// <summary>
        /// Reads return false both when the message said false and when it never carried the key.
        /// Check IsDeltaHasValue to tell the two apart.
        /// </summary>
        public bool IsDelta
        {
            
            get { return _IsDelta; }
            // Any assignment, including false, marks the value as present. No member shown here
            // clears that mark, so once set it stays set for the life of the object.
            set 
            { 
                
                _IsDelta = value;
                // The flag must be set here rather than in the constructor, because this setter is
                // also the path the JSON constructor uses. As a result, a parsed isDelta and a
                // value assigned in code are treated alike.
                _IsDeltaHasValue = true;
            }
        }

        /// <summary>
        /// Exposes only whether IsDelta was ever assigned, through parsing or through the setter.
        /// It has no setter, so callers cannot mark the value present without supplying one.
        /// </summary>
        public bool IsDeltaHasValue
        {
            get { return _IsDeltaHasValue; }
        }        
        
        #endregion

        
        #region Constructors

        /// <summary>
        /// The runtime runs this exactly once, before the type is first used, so the table is full
        /// before any ConvertFromJson call. Each assignment uses the indexer, which means a
        /// repeated key would quietly overwrite an earlier entry instead of throwing.
        /// </summary>
        static MessageDataContract()
        {
            _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, MessageDataContract>>();
            // Each lambda calls the subtype's own ConvertFromJson with the same dictionary. The
            // subtype, not this class, then decides how to read the remaining fields. For example,
            // the activations user key produces a UserActivationMessageDataContract.
            _SubtypeFactories["urn:pelmedex.com:activations:userActivationMessage"] = json => Activations.UserActivationMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:activations:workgroupActivationMessage"] = json => Activations.WorkgroupActivationMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:messaging:asyncOperationCompletedMessage"] = json => AsyncOperationCompletedMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.email:emailUploadFileStatusMessage"] = json => Interactions.Email.EmailUploadFileStatusMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.email:emailMessageAttachmentMessage"] = json => Interactions.Email.EmailMessageAttachmentMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:qualityManagement:createSearchCompletedMessage"] = json => QualityManagement.CreateSearchCompletedMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:recordings:startStationAudioPlaybackCompletedMessage"] = json => Recordings.StartStationAudioPlaybackCompletedMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:recordings:startScreenRecordingCompletedMessage"] = json => Recordings.StartScreenRecordingCompletedMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:recordings:pauseScreenRecordingCompletedMessage"] = json => Recordings.PauseScreenRecordingCompletedMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:recordings:resumeScreenRecordingCompletedMessage"] = json => Recordings.ResumeScreenRecordingCompletedMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:queues:queueSubscriptionStateMessage"] = json => Queues.QueueSubscriptionStateMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.email:emailSubscriptionStateMessage"] = json => Interactions.Email.EmailSubscriptionStateMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.assistance:assistanceRequestSubscriptionStateMessage"] = json => Interactions.Assistance.AssistanceRequestSubscriptionStateMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:unifiedMessaging:voicemailMessageSubscriptionStateMessage"] = json => UnifiedMessaging.VoicemailMessageSubscriptionStateMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:unifiedMessaging:faxMessageSubscriptionStateMessage"] = json => UnifiedMessaging.FaxMessageSubscriptionStateMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:unifiedMessaging:mwiSubscriptionStateMessage"] = json => UnifiedMessaging.MwiSubscriptionStateMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:accessControlGroupsMessage"] = json => Configuration.People.AccessControlGroupsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:accountCodesMessage"] = json => Configuration.People.AccountCodesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.system:actionsMessage"] = json => Configuration.System.ActionsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.hardware:audioSourcesMessage"] = json => Configuration.Hardware.AudioSourcesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:clientButtonsMessage"] = json => Configuration.People.ClientButtonsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:clientConfigurationTemplatesMessage"] = json => Configuration.People.ClientConfigurationTemplatesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:clientTemplatesMessage"] = json => Configuration.People.ClientTemplatesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.system:dialPlanClassificationsMessage"] = json => Configuration.System.DialPlanClassificationsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.system:imageResourcesMessage"] = json => Configuration.System.ImageResourcesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.interactionAnalyzer:keywordSetsMessage"] = json => Configuration.InteractionAnalyzer.KeywordSetsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.system:layoutsMessage"] = json => Configuration.System.LayoutsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:passwordPoliciesMessage"] = json => Configuration.People.PasswordPoliciesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.system:positionsMessage"] = json => Configuration.System.PositionsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:queueColumnsMessage"] = json => Configuration.People.QueueColumnsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.hardware:recordingBeepTonesMessage"] = json => Configuration.Hardware.RecordingBeepTonesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:responseManagementDocumentsMessage"] = json => Configuration.People.ResponseManagementDocumentsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:rolesMessage"] = json => Configuration.People.RolesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.integrations:salesforceCTIConfigurationsMessage"] = json => Configuration.Integrations.SalesforceCTIConfigurationsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:schedulesMessage"] = json => Configuration.People.SchedulesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:secureInputFormsMessage"] = json => Configuration.People.SecureInputFormsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.system:serverParametersMessage"] = json => Configuration.System.ServerParametersMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:skillCategoriesMessage"] = json => Configuration.People.SkillCategoriesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:skillsMessage"] = json => Configuration.People.SkillsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:statisticParameterGroupsMessage"] = json => Configuration.People.StatisticParameterGroupsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.hardware:structuredParametersMessage"] = json => Configuration.Hardware.StructuredParametersMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.system:systemParametersMessage"] = json => Configuration.System.SystemParametersMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:usersMessage"] = json => Configuration.People.UsersMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:workgroupsMessage"] = json => Configuration.People.WorkgroupsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:wrapUpCategoriesMessage"] = json => Configuration.People.WrapUpCategoriesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:wrapUpCodesMessage"] = json => Configuration.People.WrapUpCodesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:alerts:alertCatalogChangedMessage"] = json => Alerts.AlertCatalogChangedMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:alerts:alertNotificationMessage"] = json => Alerts.AlertNotificationMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:statistics:statisticCatalogMessage"] = json => Statistics.StatisticCatalogMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:statistics:statisticValueMessage"] = json => Statistics.StatisticValueMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:statistics:chainedParametersChangeMessage"] = json => Statistics.ChainedParametersChangeMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:alerts:memoListMessage"] = json => Alerts.MemoListMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:accountCodesConfigurationMessage"] = json => Configuration.People.AccountCodesConfigurationMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.people:defaultUserMessage"] = json => Configuration.People.DefaultUserMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.interactionRecorder:interactionRecorderConfigurationMessage"] = json => Configuration.InteractionRecorder.InteractionRecorderConfigurationMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.system:loginAuthenticationMessage"] = json => Configuration.System.LoginAuthenticationMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration.system:problemReporterMessage"] = json => Configuration.System.ProblemReporterMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:configuration:systemMessage"] = json => Configuration.SystemMessageDataContract.ConvertFromJson(json);
            // These entries follow the same pattern as the rest. A message whose type name is
            // exactly the connection state-change URN is converted by
            // Connection.ConnectionStateChangeMessageDataContract and arrives at callers typed as
            // MessageDataContract.
            _SubtypeFactories["urn:pelmedex.com:connection:connectionStateChangeMessage"] = json => Connection.ConnectionStateChangeMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:connection:stationConnectionStateChangeMessage"] = json => Connection.StationConnectionStateChangeMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:connection:effectiveStationChangeMessage"] = json => Connection.EffectiveStationChangeMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:dataExtractor:jobStatusMessage"] = json => DataExtractor.JobStatusMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:dialer:autoLoginMessage"] = json => Dialer.AutoLoginMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:dialer:autoLogoutMessage"] = json => Dialer.AutoLogoutMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:dialer:logoutGrantedMessage"] = json => Dialer.LogoutGrantedMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:dialer:dataPopMessage"] = json => Dialer.DataPopMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:dialer:breakStatusMessage"] = json => Dialer.BreakStatusMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:dialer:setFormDefinitionMessage"] = json => Dialer.SetFormDefinitionMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:dialer:outboundServerConnectionStateChangeMessage"] = json => Dialer.OutboundServerConnectionStateChangeMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:dialer:availableCampaignsMessage"] = json => Dialer.AvailableCampaignsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:dialer:manualOutboundCallStatusMessage"] = json => Dialer.ManualOutboundCallStatusMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:directories:directoryMessage"] = json => Directories.DirectoryMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:status:statusMessagesMessage"] = json => Status.StatusMessagesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:status:statusMessagesUserAccessMessage"] = json => Status.StatusMessagesUserAccessMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:status:userStatusMessage"] = json => Status.UserStatusMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:status:userStatusPreviousInfoMessage"] = json => Status.UserStatusPreviousInfoMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:directories:directoriesMessage"] = json => Directories.DirectoriesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:queues:queueContentsMessage"] = json => Queues.QueueContentsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions:interactionChangedMessage"] = json => Interactions.InteractionChangedMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions:interactionDeallocatedMessage"] = json => Interactions.InteractionDeallocatedMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions:interactionLostRightsMessage"] = json => Interactions.InteractionLostRightsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions:interactionRecordingSnippetCreatedMessage"] = json => Interactions.InteractionRecordingSnippetCreatedMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions:interactionMorphedMessage"] = json => Interactions.InteractionMorphedMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions:interactionAlertingMessage"] = json => Interactions.InteractionAlertingMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions:historyMessage"] = json => Interactions.HistoryMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions:consultMessage"] = json => Interactions.ConsultMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.callback:callbackMessage"] = json => Interactions.Callback.CallbackMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.chat:chatMembersMessage"] = json => Interactions.Chat.ChatMembersMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.chat:chatContentsMessage"] = json => Interactions.Chat.ChatContentsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.email:emailContentsMessage"] = json => Interactions.Email.EmailContentsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.assistance:assistanceRequestListMessage"] = json => Interactions.Assistance.AssistanceRequestListMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.assistance:assistanceRequestDetailsMessage"] = json => Interactions.Assistance.AssistanceRequestDetailsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.conversation:modifiedPosts"] = json => Interactions.Conversation.ModifiedPostsDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:interactions.directMessage:messagesContents"] = json => Interactions.DirectMessage.MessagesContentsDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:currentPageSubscriptionCommandCompleteEventArgs"] = json => Ipa.CurrentPageSubscriptionCommandCompleteEventArgsDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:currentPageSubscriptionShowPageEventArgs"] = json => Ipa.CurrentPageSubscriptionShowPageEventArgsDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:currentPageSubscriptionClosePageEventArgs"] = json => Ipa.CurrentPageSubscriptionClosePageEventArgsDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:pasSubscriptionEventArgs"] = json => Ipa.PasSubscriptionEventArgsDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:ipa:launchableProcessesSubscriptionEventArgs"] = json => Ipa.LaunchableProcessesSubscriptionEventArgsDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:journeymap:relatedInteractionsInfo"] = json => Journeymap.RelatedInteractionsInfoDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:licenses:licenseMessage"] = json => Licenses.LicenseMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:responseManagement:responseManagementMessage"] = json => ResponseManagement.ResponseManagementMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:session:sessionsMessage"] = json => Session.SessionsMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:system:handlerSentNotificationMessage"] = json => System.HandlerSentNotificationMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:unifiedMessaging:voicemailMessagesMessage"] = json => UnifiedMessaging.VoicemailMessagesMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:unifiedMessaging:mwiMessage"] = json => UnifiedMessaging.MwiMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:unifiedMessaging:voicemailPlayStatusMessage"] = json => UnifiedMessaging.VoicemailPlayStatusMessageDataContract.ConvertFromJson(json);
            _SubtypeFactories["urn:pelmedex.com:unifiedMessaging:faxMessagesMessage"] = json => UnifiedMessaging.FaxMessagesMessageDataContract.ConvertFromJson(json);
            // This is the last built-in mapping. Any other type name reaching ConvertFromJson
            // falls through to the generic base instance unless RegisterSubtype has added it.
            _SubtypeFactories["urn:pelmedex.com:wfm:dataVersionsMessage"] = json => Wfm.DataVersionsMessageDataContract.ConvertFromJson(json);
        }
        
        /// <summary>
        /// Leaves both flags false, so a subclass built this way starts with IsDelta reported as
        /// not set.
        /// </summary>
        protected MessageDataContract()
        {
        }

        /// <summary>
        /// The base constructor runs first, so base-class fields are read from the same dictionary
        /// before isDelta is applied.
        /// </summary>
        protected MessageDataContract(IDictionary<string, object> json) :
            base(json)
        {
            // The setter lambda routes through the IsDelta property, so when SetValue invokes it
            // _IsDeltaHasValue is set too. JsonConverters.ToBoolean converts the raw parsed value,
            // and the contract name is passed along with the key.
            json.SetValue(_IsDeltaPropertyName, v => IsDelta = v, JsonConverters.ToBoolean, contractName: "MessageDataContract");
        }        
        
        #endregion


        #region Overrides

        /// <summary>
        /// Serialization counterpart of the JSON constructor. It contributes exactly the one member
        /// this class owns, on top of whatever the base adds.
        /// </summary>
        protected override void AddMembers(JsonBuilder builder)
        {
            // Calling the base first puts base members into the builder before isDelta. Omitting
            // this call would drop every base-class member from the output.
            base.AddMembers(builder);
            // Passes the has-value flag along with the value, so the builder learns whether
            // isDelta was ever assigned, not just the default false. The boolean serializer
            // formats the value.
            builder.AddMember(_IsDeltaPropertyName, _IsDelta, _IsDeltaHasValue, serializer: JsonBuilder.SerializeBoolean);
        }
        
        #endregion

        #region Public Methods

        /// <summary>
        /// Entry point for raw text. It only parses, then delegates every type decision to
        /// ConvertFromJson, so string and dictionary input dispatch identically.
        /// </summary>
        public static MessageDataContract CreateFromJson(string json)
        {
            // ParseObject assumes the top-level JSON value parses to an object dictionary; if the
            // parser returns something else ParseObject throws ArgumentException before any
            // dispatch happens.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Chooses the concrete type from the dictionary's type name, then builds it from that same
        /// dictionary. For example, "urn:pelmedex.com:dialer:autoLoginMessage" yields a
        /// Dialer.AutoLoginMessageDataContract, while "urn:pelmedex.com:Dialer:autoLoginMessage",
        /// which differs only in case, yields a plain MessageDataContract.
        /// </summary>
        public static MessageDataContract ConvertFromJson(IDictionary<string, object> json)
        {
            // A null result means the dictionary carries no type name. That case skips the lookup
            // entirely and goes straight to the fallback.
            var typeName = json.GetTypeNameOrNull();
            // This guard is required, because Dictionary.TryGetValue throws ArgumentNullException
            // on a null key.
            if (typeName != null)
            {
                Func<IDictionary<string, object>, MessageDataContract> factory;
                // The lookup reads the shared table at call time. A factory registered after
                // startup is used by every later conversion, and a replaced built-in entry is no
                // longer reached.
                if (_SubtypeFactories.TryGetValue(typeName, out factory))
                {
                    // The factory's result is returned as is. It can be any subtype, and whatever
                    // exception the subtype's converter raises propagates to the caller.
                    return factory.Invoke(json);
                }
            }

            // Fallback for missing or unregistered type names. The result holds only base fields
            // and isDelta, so fields specific to the unknown message are not exposed as typed
            // properties.
            return new MessageDataContract(json);
        }

        /// <summary>
        /// Adds a new type name or replaces an existing one, including built-ins, because the
        /// indexer overwrites without complaint. A null typeName makes Dictionary throw
        /// ArgumentNullException. A null factory is stored and would throw NullReferenceException
        /// when ConvertFromJson invokes it.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, MessageDataContract> factory)
        {
            // A plain Dictionary allows concurrent reads only while no write is in progress.
            // Completing registrations before messages are converted on other threads keeps the
            // lookups in ConvertFromJson consistent.
            _SubtypeFactories[typeName] = factory;
        }

        /// <summary>
        /// Reports only the isDelta state of this class, not base or subtype fields.
        /// </summary>
        public override string ToString()
        {
            // Convert.ToString on a bool gives "True" or "False". An object with IsDelta set to
            // true prints "[MessageDataContract: IsDelta='True']", and one never assigned prints
            // "[MessageDataContract: IsDelta='<not set>']". The class name is a literal string, so
            // subclasses show it too unless they override this method.
            return String.Format("[{0}: {1}='{2}']", "MessageDataContract", "IsDelta", _IsDeltaHasValue ? Convert.ToString(_IsDelta) : "<not set>");
        }        
        
        #endregion
    }

}
