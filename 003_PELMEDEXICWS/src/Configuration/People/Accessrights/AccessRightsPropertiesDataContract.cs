/*
 * Declares the per-instance and shared storage for an access-rights data contract derived from
 * DataContractBase, where each right is stored in two places. Each right has a static Converter
 * field shared by every instance, and a per-instance triple made of a constant key string, a value
 * object and a HasValue flag. Both blocks list the same 135 rights in alphabetical order. Every
 * right except canEditAccessRights holds an
 * InheritableGroupedConfigurationIdCollectionDataContract; that one holds an
 * InheritableBooleanPropertyDataContract. No field is initialized here, so every converter and
 * value starts null and every flag starts false. Adding, removing or renaming a right means
 * editing both blocks so the one-to-one pairing between them holds.
 */
using System;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People.Accessrights
{

    public partial class AccessRightsPropertiesDataContract: DataContractBase
    {
        /// <summary>
        /// There is one static Converter per right, and its type argument matches the value field
        /// of the same right in the instance block. Because these fields are static, each right has
        /// a single slot for the whole application domain rather than one per contract object, so
        /// every AccessRightsPropertiesDataContract sees whatever is stored here. None of them is
        /// readonly or initialized, so each is null until it is assigned. Any later assignment
        /// replaces the converter for all instances at once.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _activateOthers;
        /// <summary>
        /// Each static name is an underscore followed by the key string of its right, e.g.
        /// _activateSelf for "activateSelf". The instance value field is the same name with the
        /// first letter after the underscore capitalized, so _activateSelf and _ActivateSelf are
        /// two distinct fields in case-sensitive C#. A one-letter case slip therefore compiles
        /// without complaint and silently reaches the other field.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _activateSelf;
        /// <summary>
        /// This is the only converter in the list whose type argument is
        /// InheritableBooleanPropertyDataContract rather than the grouped configuration-id
        /// collection type, matching _CanEditAccessRights below. Any helper or loop written for the
        /// collection type has to handle this entry separately, because its generic type differs.
        /// </summary>
        private static Converter<InheritableBooleanPropertyDataContract> _canEditAccessRights;
        /// <summary>
        /// The converters follow the same alphabetical order as the instance triples, so walking
        /// both lists side by side shows at a glance whether a right is missing from either.
        /// Inserting new entries in order keeps that check usable.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _changeUserStatus;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _clientButtons;
        /// <summary>
        /// The queue fields form families by action and queue kind. Coach, disconnect, join,
        /// listen, pickup, record, snip, transfer and view each come in Line, Station, User and
        /// Workgroup variants. Hold and mute exist only for Station and User, and previewEmail
        /// exists only for User and Workgroup. Each variant is a separate field, so adding one for
        /// one action does not create it for the others.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _coachLineQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _coachStationQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _coachUserQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _coachWorkgroupQueue;
        /// <summary>
        /// Optimizer forecasts have four converters spread through the alphabet: create, delete,
        /// modify and view. The combined _viewModifyOptimizerAll and _viewOptimizerSchedulingUnits
        /// stand apart from that set as their own fields.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _createOptimizerForecasts;
        /// <summary>
        /// The scheduling-unit fields vary in coverage by verb. Create and delete each cover six
        /// targets: AgentConstraints, AgentGroups, Schedules, ShiftRotations, Shifts and
        /// TimeoffRequests. Modify adds Configuration and ListRealTimeAdherence, for eight. View
        /// adds Configuration, IntradayMonitoring, ListRealTimeAdherence and SchedulePreferences,
        /// for ten. A target present under view is therefore not necessarily present under create,
        /// delete or modify.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _createSchedulingUnitAgentConstraints;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _createSchedulingUnitAgentGroups;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _createSchedulingUnitSchedules;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _createSchedulingUnitShiftRotations;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _createSchedulingUnitShifts;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _createSchedulingUnitTimeoffRequests;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _deleteOptimizerForecasts;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _deleteSchedulingUnitAgentConstraints;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _deleteSchedulingUnitAgentGroups;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _deleteSchedulingUnitSchedules;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _deleteSchedulingUnitShiftRotations;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _deleteSchedulingUnitShifts;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _deleteSchedulingUnitTimeoffRequests;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _disconnectLineQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _disconnectStationQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _disconnectUserQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _disconnectWorkgroupQueue;
        /// <summary>
        /// This name keeps the lowercase e of its key "eFaqs", while the instance field below is
        /// _EFaqs. The same naming rule as every other right applies here, so the static and
        /// instance names differ only in that one letter.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _eFaqs;
        /// <summary>
        /// This is one of four phone-number-classification converters, the others being
        /// _forwardPhoneNumberClassifications, _phoneNumberClassifications and
        /// _tuiPhoneNumberClassifications. Alphabetical ordering scatters them across the list even
        /// though their names share a suffix.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _followMePhoneNumberClassifications;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _forwardPhoneNumberClassifications;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _holdStationQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _holdUserQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _interactionClientPlugins;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _interactionConferenceRestrictRooms;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _joinLineQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _joinStationQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _joinUserQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _joinWorkgroupQueue;
        /// <summary>
        /// _launchableProcessList, _manageProcessList and _viewProcessList all name the process
        /// list, but each is an independent field with its own converter slot.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _launchableProcessList;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _listAccountCodes;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _listenLineQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _listenStationQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _listenUserQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _listenWorkgroupQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _loginStation;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _manageProcessList;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _miscellaneous;
        /// <summary>
        /// The attendant profile kinds Email, Inbound, Operator and Outbound each appear under
        /// three names: modify, view, and view-in-search. That makes twelve converters, spread
        /// across the modify block here and the view block further down.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifyAttendantEmailProfiles;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifyAttendantInboundProfiles;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifyAttendantOperatorProfiles;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifyAttendantOutboundProfiles;
        /// <summary>
        /// Campaign list, feedback surveys and recorder questionnaires each have only a modify and
        /// a view field, with no create or delete counterpart in this list.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifyCampaignList;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifyFeedbackSurveys;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifyOptimizerForecasts;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifyRecorderQuestionnaires;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifySchedulingUnitAgentConstraints;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifySchedulingUnitAgentGroups;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifySchedulingUnitConfiguration;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifySchedulingUnitListRealTimeAdherence;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifySchedulingUnitSchedules;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifySchedulingUnitShiftRotations;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifySchedulingUnitShifts;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _modifySchedulingUnitTimeoffRequests;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _muteStationQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _muteUserQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _phoneNumberClassifications;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _pickupLineQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _pickupStationQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _pickupUserQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _pickupWorkgroupQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _previewEmailUserQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _previewEmailWorkgroupQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _recordLineQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _recordStationQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _recordUserQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _recordWorkgroupQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _responseManagementDocuments;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _snipLineQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _snipStationQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _snipUserQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _snipWorkgroupQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _statusMessages;
        /// <summary>
        /// This field pairs by name with _viewQueueControlColumns further down. Each has its own
        /// converter, so assigning one leaves the other unchanged.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _substituteQueueControlColumns;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _transferLineQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _transferStationQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _transferUserQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _transferWorkgroupQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _tuiPhoneNumberClassifications;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewAnalyticsDashboards;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewAttendantEmailProfileInSearch;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewAttendantEmailProfiles;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewAttendantInboundProfileInSearch;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewAttendantInboundProfiles;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewAttendantOperatorProfileInSearch;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewAttendantOperatorProfiles;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewAttendantOutboundProfileInSearch;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewAttendantOutboundProfiles;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewCampaignList;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewDataSource;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewFeedbackSurveys;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewGeneralDirectories;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewHistoricalReports;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewIndividualStatistics;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewLayoutList;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewLineQueue;
        /// <summary>
        /// This single combined name is separate from the per-item optimizer fields around it.
        /// Setting it does not set _viewOptimizerForecasts or _viewOptimizerSchedulingUnits.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewModifyOptimizerAll;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewOptimizerForecasts;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewOptimizerSchedulingUnits;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewPositionsList;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewProcessList;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewQueueControlColumns;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewRecorderQuestionnaires;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewReport;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewSchedulingUnitAgentConstraints;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewSchedulingUnitAgentGroups;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewSchedulingUnitConfiguration;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewSchedulingUnitIntradayMonitoring;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewSchedulingUnitListRealTimeAdherence;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewSchedulingUnitSchedulePreferences;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewSchedulingUnitSchedules;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewSchedulingUnitShiftRotations;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewSchedulingUnitShifts;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewSchedulingUnitTimeoffRequests;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewSkillList;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewStationGroups;
        /// <summary>
        /// Station groups, station queue and workgroup queue each have a plain view field and an
        /// InSearch variant. The attendant profile kinds also follow this pattern, so seven
        /// InSearch fields exist in all.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewStationGroupsInSearch;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewStationQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewStationQueueInSearch;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewStatusColumns;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewUserInteractionHistory;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewUserQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewWorkgroup;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewWorkgroupQueue;
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewWorkgroupQueueInSearch;
        /// <summary>
        /// This is the last converter; it lines up with the final instance triple. A right whose
        /// key sorts after "viewWorkgroupStatistics" would be added below this line and below that
        /// triple.
        /// </summary>
        private static Converter<InheritableGroupedConfigurationIdCollectionDataContract> _viewWorkgroupStatistics;
        /// <summary>
        /// The instance block starts here, with one triple per right in the same order as the
        /// converters. The const string is the key text, which equals the static converter name
        /// without its underscore. Const members are implicitly static and are inlined into each
        /// place they are used, so editing the text changes every use at the next compile, and none
        /// of them takes space per instance.
        /// </summary>
        private const string _ActivateOthersPropertyName = "activateOthers";
        /// <summary>
        /// This holds the right's value for this one contract object. It starts null, so code that
        /// reads it before anything is stored gets null rather than an empty collection.
        /// </summary>
        private InheritableGroupedConfigurationIdCollectionDataContract _ActivateOthers;
        /// <summary>
        /// The flag is a separate field from the value, so the pair can represent states the
        /// reference alone cannot. For example, null with true is distinguishable from null with
        /// false. Nothing here ties the two together, so whatever code writes the value also
        /// decides the flag. Changing one without the other leaves them out of step.
        /// </summary>
        private bool _ActivateOthersHasValue;
        private const string _ActivateSelfPropertyName = "activateSelf";
        private InheritableGroupedConfigurationIdCollectionDataContract _ActivateSelf;
        private bool _ActivateSelfHasValue;
        /// <summary>
        /// The canEditAccessRights triple is the only one whose value type is
        /// InheritableBooleanPropertyDataContract. It follows the same key, value and flag layout
        /// as the rest, so only its type differs.
        /// </summary>
        private const string _CanEditAccessRightsPropertyName = "canEditAccessRights";
        /// <summary>
        /// This shares its type with the static _canEditAccessRights. It is the only instance value
        /// that cannot be handled by code written for the grouped configuration-id collection type.
        /// </summary>
        private InheritableBooleanPropertyDataContract _CanEditAccessRights;
        private bool _CanEditAccessRightsHasValue;
        private const string _ChangeUserStatusPropertyName = "changeUserStatus";
        private InheritableGroupedConfigurationIdCollectionDataContract _ChangeUserStatus;
        private bool _ChangeUserStatusHasValue;
        private const string _ClientButtonsPropertyName = "clientButtons";
        private InheritableGroupedConfigurationIdCollectionDataContract _ClientButtons;
        private bool _ClientButtonsHasValue;
        /// <summary>
        /// The four coach triples, for Line, Station, User and Workgroup, sit together here. The
        /// disconnect, join, listen, pickup, record, snip and transfer families further down are
        /// laid out the same way: four adjacent triples for each.
        /// </summary>
        private const string _CoachLineQueuePropertyName = "coachLineQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _CoachLineQueue;
        private bool _CoachLineQueueHasValue;
        private const string _CoachStationQueuePropertyName = "coachStationQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _CoachStationQueue;
        private bool _CoachStationQueueHasValue;
        private const string _CoachUserQueuePropertyName = "coachUserQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _CoachUserQueue;
        private bool _CoachUserQueueHasValue;
        private const string _CoachWorkgroupQueuePropertyName = "coachWorkgroupQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _CoachWorkgroupQueue;
        private bool _CoachWorkgroupQueueHasValue;
        /// <summary>
        /// This is the first of the optimizer-forecast triples. Its delete, modify and view
        /// counterparts sit at separate points in the alphabetical list, not next to it.
        /// </summary>
        private const string _CreateOptimizerForecastsPropertyName = "createOptimizerForecasts";
        private InheritableGroupedConfigurationIdCollectionDataContract _CreateOptimizerForecasts;
        private bool _CreateOptimizerForecastsHasValue;
        /// <summary>
        /// The six create triples for scheduling-unit targets start here. They correspond one to
        /// one with the six delete triples that follow, but the modify and view groups later on
        /// hold more targets.
        /// </summary>
        private const string _CreateSchedulingUnitAgentConstraintsPropertyName = "createSchedulingUnitAgentConstraints";
        private InheritableGroupedConfigurationIdCollectionDataContract _CreateSchedulingUnitAgentConstraints;
        private bool _CreateSchedulingUnitAgentConstraintsHasValue;
        private const string _CreateSchedulingUnitAgentGroupsPropertyName = "createSchedulingUnitAgentGroups";
        private InheritableGroupedConfigurationIdCollectionDataContract _CreateSchedulingUnitAgentGroups;
        private bool _CreateSchedulingUnitAgentGroupsHasValue;
        private const string _CreateSchedulingUnitSchedulesPropertyName = "createSchedulingUnitSchedules";
        private InheritableGroupedConfigurationIdCollectionDataContract _CreateSchedulingUnitSchedules;
        private bool _CreateSchedulingUnitSchedulesHasValue;
        private const string _CreateSchedulingUnitShiftRotationsPropertyName = "createSchedulingUnitShiftRotations";
        private InheritableGroupedConfigurationIdCollectionDataContract _CreateSchedulingUnitShiftRotations;
        private bool _CreateSchedulingUnitShiftRotationsHasValue;
        private const string _CreateSchedulingUnitShiftsPropertyName = "createSchedulingUnitShifts";
        private InheritableGroupedConfigurationIdCollectionDataContract _CreateSchedulingUnitShifts;
        private bool _CreateSchedulingUnitShiftsHasValue;
        private const string _CreateSchedulingUnitTimeoffRequestsPropertyName = "createSchedulingUnitTimeoffRequests";
        private InheritableGroupedConfigurationIdCollectionDataContract _CreateSchedulingUnitTimeoffRequests;
        private bool _CreateSchedulingUnitTimeoffRequestsHasValue;
        /// <summary>
        /// The delete group mirrors the create group target for target: AgentConstraints,
        /// AgentGroups, Schedules, ShiftRotations, Shifts and TimeoffRequests, each with its own
        /// key, value and flag.
        /// </summary>
        private const string _DeleteOptimizerForecastsPropertyName = "deleteOptimizerForecasts";
        private InheritableGroupedConfigurationIdCollectionDataContract _DeleteOptimizerForecasts;
        private bool _DeleteOptimizerForecastsHasValue;
        private const string _DeleteSchedulingUnitAgentConstraintsPropertyName = "deleteSchedulingUnitAgentConstraints";
        private InheritableGroupedConfigurationIdCollectionDataContract _DeleteSchedulingUnitAgentConstraints;
        private bool _DeleteSchedulingUnitAgentConstraintsHasValue;
        private const string _DeleteSchedulingUnitAgentGroupsPropertyName = "deleteSchedulingUnitAgentGroups";
        private InheritableGroupedConfigurationIdCollectionDataContract _DeleteSchedulingUnitAgentGroups;
        private bool _DeleteSchedulingUnitAgentGroupsHasValue;
        private const string _DeleteSchedulingUnitSchedulesPropertyName = "deleteSchedulingUnitSchedules";
        private InheritableGroupedConfigurationIdCollectionDataContract _DeleteSchedulingUnitSchedules;
        private bool _DeleteSchedulingUnitSchedulesHasValue;
        private const string _DeleteSchedulingUnitShiftRotationsPropertyName = "deleteSchedulingUnitShiftRotations";
        private InheritableGroupedConfigurationIdCollectionDataContract _DeleteSchedulingUnitShiftRotations;
        private bool _DeleteSchedulingUnitShiftRotationsHasValue;
        private const string _DeleteSchedulingUnitShiftsPropertyName = "deleteSchedulingUnitShifts";
        private InheritableGroupedConfigurationIdCollectionDataContract _DeleteSchedulingUnitShifts;
        private bool _DeleteSchedulingUnitShiftsHasValue;
        private const string _DeleteSchedulingUnitTimeoffRequestsPropertyName = "deleteSchedulingUnitTimeoffRequests";
        private InheritableGroupedConfigurationIdCollectionDataContract _DeleteSchedulingUnitTimeoffRequests;
        private bool _DeleteSchedulingUnitTimeoffRequestsHasValue;
        /// <summary>
        /// The disconnect triples cover all four queue kinds, the same coverage as the coach group
        /// above.
        /// </summary>
        private const string _DisconnectLineQueuePropertyName = "disconnectLineQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _DisconnectLineQueue;
        private bool _DisconnectLineQueueHasValue;
        private const string _DisconnectStationQueuePropertyName = "disconnectStationQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _DisconnectStationQueue;
        private bool _DisconnectStationQueueHasValue;
        private const string _DisconnectUserQueuePropertyName = "disconnectUserQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _DisconnectUserQueue;
        private bool _DisconnectUserQueueHasValue;
        private const string _DisconnectWorkgroupQueuePropertyName = "disconnectWorkgroupQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _DisconnectWorkgroupQueue;
        private bool _DisconnectWorkgroupQueueHasValue;
        /// <summary>
        /// The key here is "eFaqs" with a lowercase e, while the value and flag fields use _EFaqs.
        /// Capitalizing the first letter of the key still produces these field names, exactly as
        /// for every other right.
        /// </summary>
        private const string _EFaqsPropertyName = "eFaqs";
        private InheritableGroupedConfigurationIdCollectionDataContract _EFaqs;
        private bool _EFaqsHasValue;
        /// <summary>
        /// The follow-me and forward phone-number-classification triples sit here. The plain and
        /// tui variants come later in the list, each as a separate triple.
        /// </summary>
        private const string _FollowMePhoneNumberClassificationsPropertyName = "followMePhoneNumberClassifications";
        private InheritableGroupedConfigurationIdCollectionDataContract _FollowMePhoneNumberClassifications;
        private bool _FollowMePhoneNumberClassificationsHasValue;
        private const string _ForwardPhoneNumberClassificationsPropertyName = "forwardPhoneNumberClassifications";
        private InheritableGroupedConfigurationIdCollectionDataContract _ForwardPhoneNumberClassifications;
        private bool _ForwardPhoneNumberClassificationsHasValue;
        /// <summary>
        /// Hold has only Station and User triples; there is no Line or Workgroup hold field in
        /// either block.
        /// </summary>
        private const string _HoldStationQueuePropertyName = "holdStationQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _HoldStationQueue;
        private bool _HoldStationQueueHasValue;
        private const string _HoldUserQueuePropertyName = "holdUserQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _HoldUserQueue;
        private bool _HoldUserQueueHasValue;
        /// <summary>
        /// The two interaction triples below have no action-by-queue-kind pattern; each stands
        /// alone with one key, one value and one flag.
        /// </summary>
        private const string _InteractionClientPluginsPropertyName = "interactionClientPlugins";
        private InheritableGroupedConfigurationIdCollectionDataContract _InteractionClientPlugins;
        private bool _InteractionClientPluginsHasValue;
        private const string _InteractionConferenceRestrictRoomsPropertyName = "interactionConferenceRestrictRooms";
        private InheritableGroupedConfigurationIdCollectionDataContract _InteractionConferenceRestrictRooms;
        private bool _InteractionConferenceRestrictRoomsHasValue;
        /// <summary>
        /// The join group covers Line, Station, User and Workgroup, like coach and disconnect.
        /// </summary>
        private const string _JoinLineQueuePropertyName = "joinLineQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _JoinLineQueue;
        private bool _JoinLineQueueHasValue;
        private const string _JoinStationQueuePropertyName = "joinStationQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _JoinStationQueue;
        private bool _JoinStationQueueHasValue;
        private const string _JoinUserQueuePropertyName = "joinUserQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _JoinUserQueue;
        private bool _JoinUserQueueHasValue;
        private const string _JoinWorkgroupQueuePropertyName = "joinWorkgroupQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _JoinWorkgroupQueue;
        private bool _JoinWorkgroupQueueHasValue;
        /// <summary>
        /// The launchable process list is one of three process-list triples, with manageProcessList
        /// and viewProcessList. All three are independent.
        /// </summary>
        private const string _LaunchableProcessListPropertyName = "launchableProcessList";
        private InheritableGroupedConfigurationIdCollectionDataContract _LaunchableProcessList;
        private bool _LaunchableProcessListHasValue;
        /// <summary>
        /// listAccountCodes is a single triple with no view or modify counterpart among these
        /// fields.
        /// </summary>
        private const string _ListAccountCodesPropertyName = "listAccountCodes";
        private InheritableGroupedConfigurationIdCollectionDataContract _ListAccountCodes;
        private bool _ListAccountCodesHasValue;
        /// <summary>
        /// The listen group has the same four queue kinds as join.
        /// </summary>
        private const string _ListenLineQueuePropertyName = "listenLineQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _ListenLineQueue;
        private bool _ListenLineQueueHasValue;
        private const string _ListenStationQueuePropertyName = "listenStationQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _ListenStationQueue;
        private bool _ListenStationQueueHasValue;
        private const string _ListenUserQueuePropertyName = "listenUserQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _ListenUserQueue;
        private bool _ListenUserQueueHasValue;
        private const string _ListenWorkgroupQueuePropertyName = "listenWorkgroupQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _ListenWorkgroupQueue;
        private bool _ListenWorkgroupQueueHasValue;
        /// <summary>
        /// loginStation is a standalone triple; it does not belong to any of the queue action
        /// families.
        /// </summary>
        private const string _LoginStationPropertyName = "loginStation";
        private InheritableGroupedConfigurationIdCollectionDataContract _LoginStation;
        private bool _LoginStationHasValue;
        private const string _ManageProcessListPropertyName = "manageProcessList";
        private InheritableGroupedConfigurationIdCollectionDataContract _ManageProcessList;
        private bool _ManageProcessListHasValue;
        /// <summary>
        /// miscellaneous is a standalone triple holding the same collection type as the named
        /// rights around it.
        /// </summary>
        private const string _MiscellaneousPropertyName = "miscellaneous";
        private InheritableGroupedConfigurationIdCollectionDataContract _Miscellaneous;
        private bool _MiscellaneousHasValue;
        /// <summary>
        /// The four modify-attendant-profile triples start here, for Email, Inbound, Operator and
        /// Outbound. Their view and view-in-search counterparts come later in the view block.
        /// </summary>
        private const string _ModifyAttendantEmailProfilesPropertyName = "modifyAttendantEmailProfiles";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifyAttendantEmailProfiles;
        private bool _ModifyAttendantEmailProfilesHasValue;
        private const string _ModifyAttendantInboundProfilesPropertyName = "modifyAttendantInboundProfiles";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifyAttendantInboundProfiles;
        private bool _ModifyAttendantInboundProfilesHasValue;
        private const string _ModifyAttendantOperatorProfilesPropertyName = "modifyAttendantOperatorProfiles";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifyAttendantOperatorProfiles;
        private bool _ModifyAttendantOperatorProfilesHasValue;
        private const string _ModifyAttendantOutboundProfilesPropertyName = "modifyAttendantOutboundProfiles";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifyAttendantOutboundProfiles;
        private bool _ModifyAttendantOutboundProfilesHasValue;
        /// <summary>
        /// modifyCampaignList pairs by name with viewCampaignList later on. In the same way,
        /// modifyFeedbackSurveys and modifyRecorderQuestionnaires each pair with a view field.
        /// </summary>
        private const string _ModifyCampaignListPropertyName = "modifyCampaignList";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifyCampaignList;
        private bool _ModifyCampaignListHasValue;
        private const string _ModifyFeedbackSurveysPropertyName = "modifyFeedbackSurveys";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifyFeedbackSurveys;
        private bool _ModifyFeedbackSurveysHasValue;
        /// <summary>
        /// Among the optimizer-forecast triples, the modify one lands here, alphabetically between
        /// the feedback-survey and recorder-questionnaire triples.
        /// </summary>
        private const string _ModifyOptimizerForecastsPropertyName = "modifyOptimizerForecasts";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifyOptimizerForecasts;
        private bool _ModifyOptimizerForecastsHasValue;
        private const string _ModifyRecorderQuestionnairesPropertyName = "modifyRecorderQuestionnaires";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifyRecorderQuestionnaires;
        private bool _ModifyRecorderQuestionnairesHasValue;
        /// <summary>
        /// The eight modify scheduling-unit triples start here. They add Configuration and
        /// ListRealTimeAdherence to the six targets seen under create and delete.
        /// </summary>
        private const string _ModifySchedulingUnitAgentConstraintsPropertyName = "modifySchedulingUnitAgentConstraints";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifySchedulingUnitAgentConstraints;
        private bool _ModifySchedulingUnitAgentConstraintsHasValue;
        private const string _ModifySchedulingUnitAgentGroupsPropertyName = "modifySchedulingUnitAgentGroups";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifySchedulingUnitAgentGroups;
        private bool _ModifySchedulingUnitAgentGroupsHasValue;
        private const string _ModifySchedulingUnitConfigurationPropertyName = "modifySchedulingUnitConfiguration";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifySchedulingUnitConfiguration;
        private bool _ModifySchedulingUnitConfigurationHasValue;
        private const string _ModifySchedulingUnitListRealTimeAdherencePropertyName = "modifySchedulingUnitListRealTimeAdherence";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifySchedulingUnitListRealTimeAdherence;
        private bool _ModifySchedulingUnitListRealTimeAdherenceHasValue;
        private const string _ModifySchedulingUnitSchedulesPropertyName = "modifySchedulingUnitSchedules";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifySchedulingUnitSchedules;
        private bool _ModifySchedulingUnitSchedulesHasValue;
        private const string _ModifySchedulingUnitShiftRotationsPropertyName = "modifySchedulingUnitShiftRotations";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifySchedulingUnitShiftRotations;
        private bool _ModifySchedulingUnitShiftRotationsHasValue;
        private const string _ModifySchedulingUnitShiftsPropertyName = "modifySchedulingUnitShifts";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifySchedulingUnitShifts;
        private bool _ModifySchedulingUnitShiftsHasValue;
        private const string _ModifySchedulingUnitTimeoffRequestsPropertyName = "modifySchedulingUnitTimeoffRequests";
        private InheritableGroupedConfigurationIdCollectionDataContract _ModifySchedulingUnitTimeoffRequests;
        private bool _ModifySchedulingUnitTimeoffRequestsHasValue;
        /// <summary>
        /// Mute has only Station and User triples, matching hold rather than the four-kind
        /// families.
        /// </summary>
        private const string _MuteStationQueuePropertyName = "muteStationQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _MuteStationQueue;
        private bool _MuteStationQueueHasValue;
        private const string _MuteUserQueuePropertyName = "muteUserQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _MuteUserQueue;
        private bool _MuteUserQueueHasValue;
        /// <summary>
        /// This is the unprefixed phone-number-classification triple, distinct from the followMe,
        /// forward and tui ones.
        /// </summary>
        private const string _PhoneNumberClassificationsPropertyName = "phoneNumberClassifications";
        private InheritableGroupedConfigurationIdCollectionDataContract _PhoneNumberClassifications;
        private bool _PhoneNumberClassificationsHasValue;
        /// <summary>
        /// The pickup group covers all four queue kinds.
        /// </summary>
        private const string _PickupLineQueuePropertyName = "pickupLineQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _PickupLineQueue;
        private bool _PickupLineQueueHasValue;
        private const string _PickupStationQueuePropertyName = "pickupStationQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _PickupStationQueue;
        private bool _PickupStationQueueHasValue;
        private const string _PickupUserQueuePropertyName = "pickupUserQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _PickupUserQueue;
        private bool _PickupUserQueueHasValue;
        private const string _PickupWorkgroupQueuePropertyName = "pickupWorkgroupQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _PickupWorkgroupQueue;
        private bool _PickupWorkgroupQueueHasValue;
        /// <summary>
        /// previewEmail covers only User and Workgroup, with no Line or Station triple.
        /// </summary>
        private const string _PreviewEmailUserQueuePropertyName = "previewEmailUserQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _PreviewEmailUserQueue;
        private bool _PreviewEmailUserQueueHasValue;
        private const string _PreviewEmailWorkgroupQueuePropertyName = "previewEmailWorkgroupQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _PreviewEmailWorkgroupQueue;
        private bool _PreviewEmailWorkgroupQueueHasValue;
        /// <summary>
        /// The record group covers all four queue kinds.
        /// </summary>
        private const string _RecordLineQueuePropertyName = "recordLineQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _RecordLineQueue;
        private bool _RecordLineQueueHasValue;
        private const string _RecordStationQueuePropertyName = "recordStationQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _RecordStationQueue;
        private bool _RecordStationQueueHasValue;
        private const string _RecordUserQueuePropertyName = "recordUserQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _RecordUserQueue;
        private bool _RecordUserQueueHasValue;
        private const string _RecordWorkgroupQueuePropertyName = "recordWorkgroupQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _RecordWorkgroupQueue;
        private bool _RecordWorkgroupQueueHasValue;
        /// <summary>
        /// responseManagementDocuments is a standalone triple with no paired view or modify field.
        /// </summary>
        private const string _ResponseManagementDocumentsPropertyName = "responseManagementDocuments";
        private InheritableGroupedConfigurationIdCollectionDataContract _ResponseManagementDocuments;
        private bool _ResponseManagementDocumentsHasValue;
        /// <summary>
        /// The snip group covers all four queue kinds.
        /// </summary>
        private const string _SnipLineQueuePropertyName = "snipLineQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _SnipLineQueue;
        private bool _SnipLineQueueHasValue;
        private const string _SnipStationQueuePropertyName = "snipStationQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _SnipStationQueue;
        private bool _SnipStationQueueHasValue;
        private const string _SnipUserQueuePropertyName = "snipUserQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _SnipUserQueue;
        private bool _SnipUserQueueHasValue;
        private const string _SnipWorkgroupQueuePropertyName = "snipWorkgroupQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _SnipWorkgroupQueue;
        private bool _SnipWorkgroupQueueHasValue;
        /// <summary>
        /// statusMessages is a standalone triple.
        /// </summary>
        private const string _StatusMessagesPropertyName = "statusMessages";
        private InheritableGroupedConfigurationIdCollectionDataContract _StatusMessages;
        private bool _StatusMessagesHasValue;
        /// <summary>
        /// This pairs by name with viewQueueControlColumns further down. The two have separate
        /// values and flags, so one can be set while the other is not.
        /// </summary>
        private const string _SubstituteQueueControlColumnsPropertyName = "substituteQueueControlColumns";
        private InheritableGroupedConfigurationIdCollectionDataContract _SubstituteQueueControlColumns;
        private bool _SubstituteQueueControlColumnsHasValue;
        /// <summary>
        /// The transfer group covers all four queue kinds and is the last of the adjacent four-kind
        /// families. The view queue kinds that follow are split up by the alphabet.
        /// </summary>
        private const string _TransferLineQueuePropertyName = "transferLineQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _TransferLineQueue;
        private bool _TransferLineQueueHasValue;
        private const string _TransferStationQueuePropertyName = "transferStationQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _TransferStationQueue;
        private bool _TransferStationQueueHasValue;
        private const string _TransferUserQueuePropertyName = "transferUserQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _TransferUserQueue;
        private bool _TransferUserQueueHasValue;
        private const string _TransferWorkgroupQueuePropertyName = "transferWorkgroupQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _TransferWorkgroupQueue;
        private bool _TransferWorkgroupQueueHasValue;
        /// <summary>
        /// The tui phone-number-classification triple is the last of the four classification
        /// rights.
        /// </summary>
        private const string _TuiPhoneNumberClassificationsPropertyName = "tuiPhoneNumberClassifications";
        private InheritableGroupedConfigurationIdCollectionDataContract _TuiPhoneNumberClassifications;
        private bool _TuiPhoneNumberClassificationsHasValue;
        /// <summary>
        /// The remaining triples, to the end of the block, all have keys beginning with "view".
        /// </summary>
        private const string _ViewAnalyticsDashboardsPropertyName = "viewAnalyticsDashboards";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewAnalyticsDashboards;
        private bool _ViewAnalyticsDashboardsHasValue;
        /// <summary>
        /// For each attendant profile kind, the InSearch triple sorts before the plain view triple,
        /// so the two alternate in pairs down to viewAttendantOutboundProfiles.
        /// </summary>
        private const string _ViewAttendantEmailProfileInSearchPropertyName = "viewAttendantEmailProfileInSearch";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewAttendantEmailProfileInSearch;
        private bool _ViewAttendantEmailProfileInSearchHasValue;
        private const string _ViewAttendantEmailProfilesPropertyName = "viewAttendantEmailProfiles";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewAttendantEmailProfiles;
        private bool _ViewAttendantEmailProfilesHasValue;
        private const string _ViewAttendantInboundProfileInSearchPropertyName = "viewAttendantInboundProfileInSearch";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewAttendantInboundProfileInSearch;
        private bool _ViewAttendantInboundProfileInSearchHasValue;
        private const string _ViewAttendantInboundProfilesPropertyName = "viewAttendantInboundProfiles";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewAttendantInboundProfiles;
        private bool _ViewAttendantInboundProfilesHasValue;
        private const string _ViewAttendantOperatorProfileInSearchPropertyName = "viewAttendantOperatorProfileInSearch";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewAttendantOperatorProfileInSearch;
        private bool _ViewAttendantOperatorProfileInSearchHasValue;
        private const string _ViewAttendantOperatorProfilesPropertyName = "viewAttendantOperatorProfiles";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewAttendantOperatorProfiles;
        private bool _ViewAttendantOperatorProfilesHasValue;
        private const string _ViewAttendantOutboundProfileInSearchPropertyName = "viewAttendantOutboundProfileInSearch";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewAttendantOutboundProfileInSearch;
        private bool _ViewAttendantOutboundProfileInSearchHasValue;
        private const string _ViewAttendantOutboundProfilesPropertyName = "viewAttendantOutboundProfiles";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewAttendantOutboundProfiles;
        private bool _ViewAttendantOutboundProfilesHasValue;
        /// <summary>
        /// The view triples for campaign list, feedback surveys and recorder questionnaires
        /// complete the modify/view pairs declared earlier.
        /// </summary>
        private const string _ViewCampaignListPropertyName = "viewCampaignList";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewCampaignList;
        private bool _ViewCampaignListHasValue;
        private const string _ViewDataSourcePropertyName = "viewDataSource";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewDataSource;
        private bool _ViewDataSourceHasValue;
        private const string _ViewFeedbackSurveysPropertyName = "viewFeedbackSurveys";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewFeedbackSurveys;
        private bool _ViewFeedbackSurveysHasValue;
        private const string _ViewGeneralDirectoriesPropertyName = "viewGeneralDirectories";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewGeneralDirectories;
        private bool _ViewGeneralDirectoriesHasValue;
        private const string _ViewHistoricalReportsPropertyName = "viewHistoricalReports";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewHistoricalReports;
        private bool _ViewHistoricalReportsHasValue;
        private const string _ViewIndividualStatisticsPropertyName = "viewIndividualStatistics";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewIndividualStatistics;
        private bool _ViewIndividualStatisticsHasValue;
        private const string _ViewLayoutListPropertyName = "viewLayoutList";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewLayoutList;
        private bool _ViewLayoutListHasValue;
        /// <summary>
        /// Unlike the other queue families, the four view queue triples are not adjacent. Line sits
        /// here, Station and User further down, and Workgroup near the end, because other view keys
        /// sort between them.
        /// </summary>
        private const string _ViewLineQueuePropertyName = "viewLineQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewLineQueue;
        private bool _ViewLineQueueHasValue;
        /// <summary>
        /// This combined key is separate from the per-item optimizer keys that follow. Its value
        /// and flag are independent of theirs.
        /// </summary>
        private const string _ViewModifyOptimizerAllPropertyName = "viewModifyOptimizerAll";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewModifyOptimizerAll;
        private bool _ViewModifyOptimizerAllHasValue;
        /// <summary>
        /// This is the view member of the optimizer-forecast set whose create, delete and modify
        /// triples appear earlier.
        /// </summary>
        private const string _ViewOptimizerForecastsPropertyName = "viewOptimizerForecasts";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewOptimizerForecasts;
        private bool _ViewOptimizerForecastsHasValue;
        private const string _ViewOptimizerSchedulingUnitsPropertyName = "viewOptimizerSchedulingUnits";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewOptimizerSchedulingUnits;
        private bool _ViewOptimizerSchedulingUnitsHasValue;
        private const string _ViewPositionsListPropertyName = "viewPositionsList";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewPositionsList;
        private bool _ViewPositionsListHasValue;
        private const string _ViewProcessListPropertyName = "viewProcessList";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewProcessList;
        private bool _ViewProcessListHasValue;
        private const string _ViewQueueControlColumnsPropertyName = "viewQueueControlColumns";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewQueueControlColumns;
        private bool _ViewQueueControlColumnsHasValue;
        private const string _ViewRecorderQuestionnairesPropertyName = "viewRecorderQuestionnaires";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewRecorderQuestionnaires;
        private bool _ViewRecorderQuestionnairesHasValue;
        private const string _ViewReportPropertyName = "viewReport";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewReport;
        private bool _ViewReportHasValue;
        /// <summary>
        /// The ten view scheduling-unit triples start here. This is the widest scheduling-unit
        /// group, adding IntradayMonitoring and SchedulePreferences beyond the modify group's
        /// targets.
        /// </summary>
        private const string _ViewSchedulingUnitAgentConstraintsPropertyName = "viewSchedulingUnitAgentConstraints";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewSchedulingUnitAgentConstraints;
        private bool _ViewSchedulingUnitAgentConstraintsHasValue;
        private const string _ViewSchedulingUnitAgentGroupsPropertyName = "viewSchedulingUnitAgentGroups";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewSchedulingUnitAgentGroups;
        private bool _ViewSchedulingUnitAgentGroupsHasValue;
        private const string _ViewSchedulingUnitConfigurationPropertyName = "viewSchedulingUnitConfiguration";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewSchedulingUnitConfiguration;
        private bool _ViewSchedulingUnitConfigurationHasValue;
        private const string _ViewSchedulingUnitIntradayMonitoringPropertyName = "viewSchedulingUnitIntradayMonitoring";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewSchedulingUnitIntradayMonitoring;
        private bool _ViewSchedulingUnitIntradayMonitoringHasValue;
        private const string _ViewSchedulingUnitListRealTimeAdherencePropertyName = "viewSchedulingUnitListRealTimeAdherence";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewSchedulingUnitListRealTimeAdherence;
        private bool _ViewSchedulingUnitListRealTimeAdherenceHasValue;
        private const string _ViewSchedulingUnitSchedulePreferencesPropertyName = "viewSchedulingUnitSchedulePreferences";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewSchedulingUnitSchedulePreferences;
        private bool _ViewSchedulingUnitSchedulePreferencesHasValue;
        private const string _ViewSchedulingUnitSchedulesPropertyName = "viewSchedulingUnitSchedules";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewSchedulingUnitSchedules;
        private bool _ViewSchedulingUnitSchedulesHasValue;
        private const string _ViewSchedulingUnitShiftRotationsPropertyName = "viewSchedulingUnitShiftRotations";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewSchedulingUnitShiftRotations;
        private bool _ViewSchedulingUnitShiftRotationsHasValue;
        private const string _ViewSchedulingUnitShiftsPropertyName = "viewSchedulingUnitShifts";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewSchedulingUnitShifts;
        private bool _ViewSchedulingUnitShiftsHasValue;
        private const string _ViewSchedulingUnitTimeoffRequestsPropertyName = "viewSchedulingUnitTimeoffRequests";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewSchedulingUnitTimeoffRequests;
        private bool _ViewSchedulingUnitTimeoffRequestsHasValue;
        private const string _ViewSkillListPropertyName = "viewSkillList";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewSkillList;
        private bool _ViewSkillListHasValue;
        /// <summary>
        /// Station groups, like station queue and workgroup queue below, come as a plain view
        /// triple followed by an InSearch triple.
        /// </summary>
        private const string _ViewStationGroupsPropertyName = "viewStationGroups";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewStationGroups;
        private bool _ViewStationGroupsHasValue;
        private const string _ViewStationGroupsInSearchPropertyName = "viewStationGroupsInSearch";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewStationGroupsInSearch;
        private bool _ViewStationGroupsInSearchHasValue;
        /// <summary>
        /// This is the Station member of the view queue family, separated from viewLineQueue by the
        /// optimizer, scheduling-unit and other view keys.
        /// </summary>
        private const string _ViewStationQueuePropertyName = "viewStationQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewStationQueue;
        private bool _ViewStationQueueHasValue;
        private const string _ViewStationQueueInSearchPropertyName = "viewStationQueueInSearch";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewStationQueueInSearch;
        private bool _ViewStationQueueInSearchHasValue;
        private const string _ViewStatusColumnsPropertyName = "viewStatusColumns";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewStatusColumns;
        private bool _ViewStatusColumnsHasValue;
        /// <summary>
        /// viewUserInteractionHistory is a standalone triple, not part of the view queue family
        /// despite the User in its name.
        /// </summary>
        private const string _ViewUserInteractionHistoryPropertyName = "viewUserInteractionHistory";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewUserInteractionHistory;
        private bool _ViewUserInteractionHistoryHasValue;
        /// <summary>
        /// This is the User member of the view queue family.
        /// </summary>
        private const string _ViewUserQueuePropertyName = "viewUserQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewUserQueue;
        private bool _ViewUserQueueHasValue;
        /// <summary>
        /// viewWorkgroup and viewWorkgroupQueue are different keys with different fields, so one
        /// must not be read in place of the other.
        /// </summary>
        private const string _ViewWorkgroupPropertyName = "viewWorkgroup";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewWorkgroup;
        private bool _ViewWorkgroupHasValue;
        private const string _ViewWorkgroupQueuePropertyName = "viewWorkgroupQueue";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewWorkgroupQueue;
        private bool _ViewWorkgroupQueueHasValue;
        private const string _ViewWorkgroupQueueInSearchPropertyName = "viewWorkgroupQueueInSearch";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewWorkgroupQueueInSearch;
        private bool _ViewWorkgroupQueueInSearchHasValue;
        /// <summary>
        /// This final triple matches the last static converter. Any right added to the end of one
        /// block needs its partner at the end of the other block.
        /// </summary>
        private const string _ViewWorkgroupStatisticsPropertyName = "viewWorkgroupStatistics";
        private InheritableGroupedConfigurationIdCollectionDataContract _ViewWorkgroupStatistics;
        private bool _ViewWorkgroupStatisticsHasValue;
    }
}
