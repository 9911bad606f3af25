/*
 * Builds a workgroup configuration object from JSON that is already held as a dictionary of string
 * keys and object values. The protected constructor first passes the dictionary to the
 * DataContractBase constructor. It then makes one SetValue call per workgroup property. Each call
 * pairs a key-name field with a converter for the raw value and a lambda that assigns the
 * converted result to the matching property. The converters fall into a few shapes: scalar
 * converters for strings, nullable booleans, integers, dates and durations; ToObject with a nested
 * contract's ConvertFromJson factory for sub-objects; ToList with a per-item converter for arrays;
 * and ToNullable around an enum converter.
 */
using System;
using System.Collections.Generic;
using PELMEDEX.ICWS.Configuration.People.Accessrights;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People {

	/// <summary>
	///     Represents a configuration object.
	/// </summary>
	public partial class WorkgroupDataContract :
		DataContractBase,
			IStandardProperties {

		#region Constructors

		/// <summary>
		///     Initializes a new instance of the <see cref="WorkgroupDataContract" /> class.
		/// </summary>
		/// <param name="json">The JSON data.</param>
		protected WorkgroupDataContract(IDictionary<String, Object> json): base(json) {
			// The base constructor has already run on this same dictionary before this line, as C#
			// requires. SetValue reaches the property only through the setter lambda, and it finds
			// the JSON entry only through the _ConfigurationIdPropertyName field. Renaming the
			// property means editing the lambda, and renaming the JSON key means editing that
			// field. ConfigurationId is built as a nested ConfigurationIdDataContract through
			// ToObject and its ConvertFromJson factory, and many later references to other
			// configuration objects reuse this same shape.
			json.SetValue(_ConfigurationIdPropertyName, value => ConfigurationId = value, data => JsonConverters.ToObject(data, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// Dates use ToNullableDateTime, here and for LastModifiedDate two lines below. The
			// CreatedDate property must accept whatever nullable value that converter returns.
			json.SetValue(_CreatedDatePropertyName, value => CreatedDate = value, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// Arrays use ToList with a per-element lambda. Here each element is turned into a
			// CustomAttributeDataContract by ToObject, so a change to the element type means
			// swapping the factory inside the inner lambda, not the outer ToList call.
			json.SetValue(_CustomAttributesPropertyName, value => CustomAttributes = value, values => JsonConverters.ToList(values, item => JsonConverters.ToObject(item, CustomAttributeDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_LastModifiedDatePropertyName, value => LastModifiedDate = value, JsonConverters.ToNullableDateTime, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_NotesPropertyName, value => Notes = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// The access control group is stored as a ConfigurationIdDataContract reference, the
			// same shape as ConfigurationId, rather than as a full group object.
			json.SetValue(_AccessControlGroupAssignmentPropertyName, value => AccessControlGroupAssignment = value, data => JsonConverters.ToObject(data, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// The rights blocks here and on the AdministrativeRights and SecurityRights lines each
			// use their own properties contract and factory. A rights block must be changed with
			// its own factory, not the ConfigurationId one used by the lines around it.
			json.SetValue(_AccessRightsPropertyName, value => AccessRights = value, data => JsonConverters.ToObject(data, AccessRightsPropertiesDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// Four ACD action settings (disconnected, incoming, offering and transfer) are each
			// kept as a ConfigurationIdDataContract reference. The one boolean between them uses a
			// different converter.
			json.SetValue(_AcdDisconnectedActionPropertyName, value => AcdDisconnectedAction = value, data => JsonConverters.ToObject(data, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_AcdIncomingActionPropertyName, value => AcdIncomingAction = value, data => JsonConverters.ToObject(data, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_AcdOfferingActionPropertyName, value => AcdOfferingAction = value, data => JsonConverters.ToObject(data, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// Yes/no settings use ToNullableBoolean, so the property type must be nullable bool to
			// compile against this converter's result.
			json.SetValue(_AcdSaveRepliesToSentItemsFolderPropertyName, value => AcdSaveRepliesToSentItemsFolder = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_AcdTransferActionPropertyName, value => AcdTransferAction = value, data => JsonConverters.ToObject(data, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_AcdUseAvailablityTimePropertyName, value => AcdUseAvailablityTime = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_AdministrativeRightsPropertyName, value => AdministrativeRights = value, data => JsonConverters.ToObject(data, AdministrativeRightsPropertiesDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// Integer settings use ToNullableInt32. This converter is used for counts such as
			// CallbackMaxRetry and also for several timeout-like values further down.
			json.SetValue(_AgentScoreChangePropertyName, value => AgentScoreChange = value, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_CallbackMaxRetryPropertyName, value => CallbackMaxRetry = value, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// Each service-level distribution is a list whose items go through the non-nullable
			// ToTimeSpan, while the matching target on the next line uses ToNullableTimeSpan. A
			// distribution therefore holds plain TimeSpan items, and only the single target value
			// has a nullable type. The same distribution and target pairing repeats for call,
			// chat, email, generic, social conversation, social direct message and work item
			// interactions.
			json.SetValue(_CallbackServiceLevelDistributionPropertyName, value => CallbackServiceLevelDistribution = value, values => JsonConverters.ToList(values, JsonConverters.ToTimeSpan), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_CallbackServiceLevelTargetPropertyName, value => CallbackServiceLevelTarget = value, JsonConverters.ToNullableTimeSpan, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_CallbackSnoozeDurationPropertyName, value => CallbackSnoozeDuration = value, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// The call pair follows the callback pair's converters exactly. Adding a new
			// interaction type means copying both lines together, so the list-of-TimeSpan and
			// nullable-TimeSpan shapes stay matched.
			json.SetValue(_CallServiceLevelDistributionPropertyName, value => CallServiceLevelDistribution = value, values => JsonConverters.ToList(values, JsonConverters.ToTimeSpan), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_CallServiceLevelTargetPropertyName, value => CallServiceLevelTarget = value, JsonConverters.ToNullableTimeSpan, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_CallStatisticsPeriodPropertyName, value => CallStatisticsPeriod = value, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_CaptureInRecordingsPropertyName, value => CaptureInRecordings = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_ChatServiceLevelDistributionPropertyName, value => ChatServiceLevelDistribution = value, values => JsonConverters.ToList(values, JsonConverters.ToTimeSpan), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_ChatServiceLevelTargetPropertyName, value => ChatServiceLevelTarget = value, JsonConverters.ToNullableTimeSpan, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// ClientWaitTimeout goes through ToNullableInt32, not a TimeSpan converter. Time-like
			// settings in this constructor are split between integer, TimeSpan and
			// inheritable-duration converters, so a new setting must copy the converter used by
			// the existing property of its kind.
			json.SetValue(_ClientWaitTimeoutPropertyName, value => ClientWaitTimeout = value, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_EmailServiceLevelDistributionPropertyName, value => EmailServiceLevelDistribution = value, values => JsonConverters.ToList(values, JsonConverters.ToTimeSpan), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_EmailServiceLevelTargetPropertyName, value => EmailServiceLevelTarget = value, JsonConverters.ToNullableTimeSpan, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_EstimatedCallTimeIntervalPropertyName, value => EstimatedCallTimeInterval = value, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_ExecuteTransferActionOnUserTransferPropertyName, value => ExecuteTransferActionOnUserTransfer = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// Extension is a plain string. The parked extensions further down are inheritable
			// string wrappers, so the two kinds of extension cannot share a converter.
			json.SetValue(_ExtensionPropertyName, value => Extension = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_FaxCapabilityPropertyName, value => FaxCapability = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_GenericServiceLevelDistributionPropertyName, value => GenericServiceLevelDistribution = value, values => JsonConverters.ToList(values, JsonConverters.ToTimeSpan), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_GenericServiceLevelTargetPropertyName, value => GenericServiceLevelTarget = value, JsonConverters.ToNullableTimeSpan, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_GracePeriodBeforeNewPropertyName, value => GracePeriodBeforeNew = value, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_HasQueuePropertyName, value => HasQueue = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// The interaction disconnected and offering actions use the same
			// ConfigurationIdDataContract reference shape as the ACD actions above.
			json.SetValue(_InteractionDisconnectedActionPropertyName, value => InteractionDisconnectedAction = value, data => JsonConverters.ToObject(data, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_InteractionOfferingActionPropertyName, value => InteractionOfferingAction = value, data => JsonConverters.ToObject(data, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// InteractionOfferingTimeout is built as an InheritableDurationPropertyDataContract, a
			// nested object with its own ConvertFromJson. This is unlike the integer timeouts
			// around it, so it must not be switched to ToNullableInt32 without changing the
			// property type.
			json.SetValue(_InteractionOfferingTimeoutPropertyName, value => InteractionOfferingTimeout = value, data => JsonConverters.ToObject(data, InheritableDurationPropertyDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_IsAcdEmailRoutingActivePropertyName, value => IsAcdEmailRoutingActive = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_IsActivePropertyName, value => IsActive = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_IsCallbackEnabledPropertyName, value => IsCallbackEnabled = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_IsExemptHeldInteractionsEnabledPropertyName, value => IsExemptHeldInteractionsEnabled = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_IsWrapUpActivePropertyName, value => IsWrapUpActive = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// KeypadWaitTimeout, MaximumChatReponseTime and MaxNumberOfExempt all use the same
			// nullable integer converter.
			json.SetValue(_KeypadWaitTimeoutPropertyName, value => KeypadWaitTimeout = value, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_MaximumChatReponseTimePropertyName, value => MaximumChatReponseTime = value, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_MaxNumberOfExemptPropertyName, value => MaxNumberOfExempt = value, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// Members is a list of ConfigurationIdDataContract references, one per array element.
			// Roles, SecureInputForms, Supervisors and WrapUpCodes below are read the same way.
			json.SetValue(_MembersPropertyName, value => Members = value, values => JsonConverters.ToList(values, item => JsonConverters.ToObject(item, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_MembersSpanSitesPropertyName, value => MembersSpanSites = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// MonitoredMailboxes items are full MonitoredMailboxDataContract objects, not id
			// references, so each element goes through that contract's own factory.
			json.SetValue(_MonitoredMailboxesPropertyName, value => MonitoredMailboxes = value, values => JsonConverters.ToList(values, item => JsonConverters.ToObject(item, MonitoredMailboxDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// NameSpellingsAsr is a list of strings converted item by item with ToString, while
			// NameSpellingTts on the next line is a single string.
			json.SetValue(_NameSpellingsAsrPropertyName, value => NameSpellingsAsr = value, values => JsonConverters.ToList(values, JsonConverters.ToString), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_NameSpellingTtsPropertyName, value => NameSpellingTts = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// The no-answer and on-call statuses are both ConfigurationIdDataContract references.
			json.SetValue(_NoAnswerStatusPropertyName, value => NoAnswerStatus = value, data => JsonConverters.ToObject(data, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_OnCallStatusPropertyName, value => OnCallStatus = value, data => JsonConverters.ToObject(data, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// OnHoldMessage, OnHoldMusic and OperatorTarget are plain strings read with ToString.
			json.SetValue(_OnHoldMessagePropertyName, value => OnHoldMessage = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_OnHoldMusicPropertyName, value => OnHoldMusic = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_OperatorTargetPropertyName, value => OperatorTarget = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// Parked settings come in extension and timeout pairs for calls, chats, emails and
			// generic objects. Each extension is an InheritableStringPropertyDataContract and each
			// timeout an InheritableDurationPropertyDataContract, so all eight lines change in
			// step if the inheritable wrappers change.
			json.SetValue(_ParkedCallExtensionPropertyName, value => ParkedCallExtension = value, data => JsonConverters.ToObject(data, InheritableStringPropertyDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_ParkedCallTimeoutPropertyName, value => ParkedCallTimeout = value, data => JsonConverters.ToObject(data, InheritableDurationPropertyDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_ParkedChatExtensionPropertyName, value => ParkedChatExtension = value, data => JsonConverters.ToObject(data, InheritableStringPropertyDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_ParkedChatTimeoutPropertyName, value => ParkedChatTimeout = value, data => JsonConverters.ToObject(data, InheritableDurationPropertyDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_ParkedEmailExtensionPropertyName, value => ParkedEmailExtension = value, data => JsonConverters.ToObject(data, InheritableStringPropertyDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_ParkedEmailTimeoutPropertyName, value => ParkedEmailTimeout = value, data => JsonConverters.ToObject(data, InheritableDurationPropertyDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_ParkedGenericObjectExtensionPropertyName, value => ParkedGenericObjectExtension = value, data => JsonConverters.ToObject(data, InheritableStringPropertyDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_ParkedGenericObjectTimeoutPropertyName, value => ParkedGenericObjectTimeout = value, data => JsonConverters.ToObject(data, InheritableDurationPropertyDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_PlayToExternalPartiesOnlyPropertyName, value => PlayToExternalPartiesOnly = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// PreferredLanguage is the only property in this constructor read as an
			// IdDisplayNameDataContract, so it uses that contract's factory instead of the
			// ConfigurationId one.
			json.SetValue(_PreferredLanguagePropertyName, value => PreferredLanguage = value, data => JsonConverters.ToObject(data, IdDisplayNameDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// QueueType is the only enum here. The enum converter from
			// JsonSerializedEnumConverters is wrapped by ToNullable, so the property receives a
			// nullable WorkgroupQueueTypeDataContract value.
			json.SetValue(_QueueTypePropertyName, value => QueueType = value, values => JsonConverters.ToNullable(values, JsonSerializedEnumConverters.ToWorkgroupQueueTypeDataContract), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// RecordAll is one of several recording-related booleans, together with
			// CaptureInRecordings and UseRecordingTones, and each is read independently.
			json.SetValue(_RecordAllPropertyName, value => RecordAll = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_RevertToAvailableTimeoutPropertyName, value => RevertToAvailableTimeout = value, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// Roles and SecureInputForms are both lists of id references built element by element.
			json.SetValue(_RolesPropertyName, value => Roles = value, values => JsonConverters.ToList(values, item => JsonConverters.ToObject(item, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_SecureInputFormsPropertyName, value => SecureInputForms = value, values => JsonConverters.ToList(values, item => JsonConverters.ToObject(item, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_SecurityRightsPropertyName, value => SecurityRights = value, data => JsonConverters.ToObject(data, SecurityRightsPropertiesDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// SelectedTone is a single ConfigurationIdDataContract reference.
			json.SetValue(_SelectedTonePropertyName, value => SelectedTone = value, data => JsonConverters.ToObject(data, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// Skills items are SkillSettingDataContract objects, each built by that type's factory
			// inside the ToList lambda.
			json.SetValue(_SkillsPropertyName, value => Skills = value, values => JsonConverters.ToList(values, item => JsonConverters.ToObject(item, SkillSettingDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_SocialConversationServiceLevelDistributionPropertyName, value => SocialConversationServiceLevelDistribution = value, values => JsonConverters.ToList(values, JsonConverters.ToTimeSpan), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_SocialConversationServiceLevelTargetPropertyName, value => SocialConversationServiceLevelTarget = value, JsonConverters.ToNullableTimeSpan, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_SocialDirectMessageServiceLevelDistributionPropertyName, value => SocialDirectMessageServiceLevelDistribution = value, values => JsonConverters.ToList(values, JsonConverters.ToTimeSpan), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_SocialDirectMessageServiceLevelTargetPropertyName, value => SocialDirectMessageServiceLevelTarget = value, JsonConverters.ToNullableTimeSpan, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// StatisticParameterGroup is a single ConfigurationIdDataContract reference.
			json.SetValue(_StatisticParameterGroupPropertyName, value => StatisticParameterGroup = value, data => JsonConverters.ToObject(data, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// StatisticsShiftStarts is a list of TimeSpan items with no paired target value,
			// unlike the service-level distributions.
			json.SetValue(_StatisticsShiftStartsPropertyName, value => StatisticsShiftStarts = value, values => JsonConverters.ToList(values, JsonConverters.ToTimeSpan), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_SupervisorsPropertyName, value => Supervisors = value, values => JsonConverters.ToList(values, item => JsonConverters.ToObject(item, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_UseRecordingTonesPropertyName, value => UseRecordingTones = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_UseTiffForFaxesPropertyName, value => UseTiffForFaxes = value, JsonConverters.ToNullableBoolean, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// Utilizations items are UtilizationSettingDataContract objects, each built through
			// that contract's factory in the ToList lambda.
			json.SetValue(_UtilizationsPropertyName, value => Utilizations = value, values => JsonConverters.ToList(values, item => JsonConverters.ToObject(item, UtilizationSettingDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_VoicemailMessagePropertyName, value => VoicemailMessage = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// WorkgroupMailboxProperties is one nested WorkgroupMailboxPropertiesDataContract
			// object, separate from the MonitoredMailboxes list read earlier.
			json.SetValue(_WorkgroupMailboxPropertiesPropertyName, value => WorkgroupMailboxProperties = value, data => JsonConverters.ToObject(data, WorkgroupMailboxPropertiesDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_WorkItemServiceLevelDistributionPropertyName, value => WorkItemServiceLevelDistribution = value, values => JsonConverters.ToList(values, JsonConverters.ToTimeSpan), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_WorkItemServiceLevelTargetPropertyName, value => WorkItemServiceLevelTarget = value, JsonConverters.ToNullableTimeSpan, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// WrapUpCodes is a list of id references, WrapUpPrompt is a string and WrapUpStatus is
			// a single reference. Each of these wrap-up settings is read by its own call.
			json.SetValue(_WrapUpCodesPropertyName, value => WrapUpCodes = value, values => JsonConverters.ToList(values, item => JsonConverters.ToObject(item, ConfigurationIdDataContract.ConvertFromJson)), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_WrapUpPromptPropertyName, value => WrapUpPrompt = value, JsonConverters.ToString, JsonBuilderOptions.Optional, "WorkgroupDataContract");
			json.SetValue(_WrapUpStatusPropertyName, value => WrapUpStatus = value, data => JsonConverters.ToObject(data, ConfigurationIdDataContract.ConvertFromJson), JsonBuilderOptions.Optional, "WorkgroupDataContract");
			// WrapUpTimeout is read as a nullable integer and is the last call. Adding a property
			// means declaring its key-name field and property elsewhere in the partial class, then
			// adding one more call here with the converter that matches the property's type.
			json.SetValue(_WrapUpTimeoutPropertyName, value => WrapUpTimeout = value, JsonConverters.ToNullableInt32, JsonBuilderOptions.Optional, "WorkgroupDataContract");
		}

		#endregion
	}
}
