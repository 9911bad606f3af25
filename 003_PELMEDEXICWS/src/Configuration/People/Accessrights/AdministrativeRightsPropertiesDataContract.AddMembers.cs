/*
 * Serializes the administrative-rights data contract to JSON by overriding AddMembers. It first
 * lets the base class add its own members, then passes each of 103 rights members to the supplied
 * JsonBuilder as a property-name constant, the current value and a has-value flag. Every call uses
 * default builder options and the shared JsonBuilder.SerializeDataContract delegate, so the calls
 * differ only in which fields they pass. The method keeps no state of its own, and its only effect
 * is what those calls do to the builder.
 */
using PELMEDEX.WebServices.Core;

/////////////////////////////////////////////////
//  This class is generated. Any changes made  //
//  to this file may be lost next time it is   //
//  regenerated.                               //
/////////////////////////////////////////////////

namespace PELMEDEX.ICWS.Configuration.People.Accessrights
{
	/// <summary>Primary object that represents specific security rights assigned to a user or role for administrative or monitoring activities. In most parts of the PELMEDEX.Icws.Framework.Preview.Client SDK, this object is referred to in its abbreviated form of "admin rights" (for example, in PELMEDEX.Icws.Framework.Preview.Client.Person.Accessrights.AdministrativeRights).</summary>
	public partial class AdministrativeRightsPropertiesDataContract : DataContractBase
	{
		/// <summary>Add members of this class to the JsonBuilder.</summary>
		/// <param name="builder">JsonBuilder to add members to.</param>
		protected override void AddMembers(JsonBuilder builder)
		{
			// The base members are added before any member of this class, so they come first in
			// call order. Dropping this call would leave out whatever DataContractBase
			// contributes. Because AddMembers is an override, a caller holding the object as
			// DataContractBase still reaches this version through virtual dispatch.
			base.AddMembers(builder);

			// Each call passes three fields that share one stem: the name constant, the value and
			// the HasValue flag. The flag goes to the builder as its own argument, so the builder
			// learns whether the member was set apart from what the value holds.
			// SerializeDataContract is passed as a method group, so it is not invoked here. The
			// builder decides when to call it.
			builder.AddMember(_AccountCodeListPropertyName, _AccountCodeList, _AccountCodeListHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_AccumulatorListPropertyName, _AccumulatorList, _AccumulatorListHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ActionsPropertyName, _Actions, _ActionsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_AnalyticsConfigurationPropertyName, _AnalyticsConfiguration, _AnalyticsConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_AttendantDefaultsPropertyName, _AttendantDefaults, _AttendantDefaultsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_AudioSourcesPropertyName, _AudioSources, _AudioSourcesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			// This member goes through the same options and the same SerializeDataContract
			// delegate as every other member. Its name reads as a single permission, but this
			// method does not treat it differently.
			builder.AddMember(_CanEditAdministrativeRightsPropertyName, _CanEditAdministrativeRights, _CanEditAdministrativeRightsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_CanPublishClientTemplatesPropertyName, _CanPublishClientTemplates, _CanPublishClientTemplatesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ClientButtonsPropertyName, _ClientButtons, _ClientButtonsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			// The doubled word in this stem is used exactly as it stands in the constant, the
			// value and the flag. Renaming any one of the three without the others would break
			// this call.
			builder.AddMember(_ClientConfigurationConfigurationPropertyName, _ClientConfigurationConfiguration, _ClientConfigurationConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ClientConfigurationTemplatesPropertyName, _ClientConfigurationTemplates, _ClientConfigurationTemplatesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_CollectivePropertyName, _Collective, _CollectiveHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ContactListSourcesPropertyName, _ContactListSources, _ContactListSourcesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_DataManagerConfigurationPropertyName, _DataManagerConfiguration, _DataManagerConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_DefaultIPPhoneConfigurationPropertyName, _DefaultIPPhoneConfiguration, _DefaultIPPhoneConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_DefaultLocationConfigurationPropertyName, _DefaultLocationConfiguration, _DefaultLocationConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_DefaultStationConfigurationPropertyName, _DefaultStationConfiguration, _DefaultStationConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_DefaultUserConfigurationPropertyName, _DefaultUserConfiguration, _DefaultUserConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_DnisMappingsConfigurationPropertyName, _DnisMappingsConfiguration, _DnisMappingsConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_EFaqPropertyName, _EFaq, _EFaqHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_FaxConfigurationPropertyName, _FaxConfiguration, _FaxConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_FaxGroupsPropertyName, _FaxGroups, _FaxGroupsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_HandlersPropertyName, _Handlers, _HandlersHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			// The stem here begins with two capitals, and the name constant carries that spelling
			// unchanged. This method does not alter the casing of any property name.
			builder.AddMember(_ICDataSourcesPropertyName, _ICDataSources, _ICDataSourcesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ImageResourcesPropertyName, _ImageResources, _ImageResourcesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InitializationFunctionsPropertyName, _InitializationFunctions, _InitializationFunctionsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionAnalyzerKeywordSetsPropertyName, _InteractionAnalyzerKeywordSets, _InteractionAnalyzerKeywordSetsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionConferenceConfigurationPropertyName, _InteractionConferenceConfiguration, _InteractionConferenceConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionConferenceRoomsPropertyName, _InteractionConferenceRooms, _InteractionConferenceRoomsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionDialerCallListsPropertyName, _InteractionDialerCallLists, _InteractionDialerCallListsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionDialerCampaignsPropertyName, _InteractionDialerCampaigns, _InteractionDialerCampaignsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionDialerConfigurationPropertyName, _InteractionDialerConfiguration, _InteractionDialerConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionDialerPolicySetsPropertyName, _InteractionDialerPolicySets, _InteractionDialerPolicySetsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionDialerRuleSetsPropertyName, _InteractionDialerRuleSets, _InteractionDialerRuleSetsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionDialerSchedulesPropertyName, _InteractionDialerSchedules, _InteractionDialerSchedulesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionDialerScriptsPropertyName, _InteractionDialerScripts, _InteractionDialerScriptsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionDialerSkillSetsPropertyName, _InteractionDialerSkillSets, _InteractionDialerSkillSetsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionDialerStageSetsPropertyName, _InteractionDialerStageSets, _InteractionDialerStageSetsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionDialerZoneSetsPropertyName, _InteractionDialerZoneSets, _InteractionDialerZoneSetsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionFeedbackConfigurationPropertyName, _InteractionFeedbackConfiguration, _InteractionFeedbackConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionOptimizerAdvancedConfigurationPropertyName, _InteractionOptimizerAdvancedConfiguration, _InteractionOptimizerAdvancedConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionOptimizerAgentsConfigurationPropertyName, _InteractionOptimizerAgentsConfiguration, _InteractionOptimizerAgentsConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionProcessAutomationPropertyName, _InteractionProcessAutomation, _InteractionProcessAutomationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionProcessorTablesPropertyName, _InteractionProcessorTables, _InteractionProcessorTablesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionRecorderConfigurationPropertyName, _InteractionRecorderConfiguration, _InteractionRecorderConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_InteractionTrackerConfigurationPropertyName, _InteractionTrackerConfiguration, _InteractionTrackerConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			// The calls follow the alphabetical order of the field stems, ignoring case. For
			// example, IPPhoneRegistrationGroups comes after InteractionTrackerConfiguration
			// because the second letter 'p' sorts after 'n'. A new member placed by the same rule
			// keeps the list easy to check against the fields.
			builder.AddMember(_IPPhoneRegistrationGroupsPropertyName, _IPPhoneRegistrationGroups, _IPPhoneRegistrationGroupsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_IPPhoneRingSetsPropertyName, _IPPhoneRingSets, _IPPhoneRingSetsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_IPPhonesPropertyName, _IPPhones, _IPPhonesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_IPPhoneTemplatesPropertyName, _IPPhoneTemplates, _IPPhoneTemplatesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_LayoutsPropertyName, _Layouts, _LayoutsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_LicensesAllocationConfigurationPropertyName, _LicensesAllocationConfiguration, _LicensesAllocationConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_LineGroupsPropertyName, _LineGroups, _LineGroupsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_LinesPropertyName, _Lines, _LinesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_LocationsPropertyName, _Locations, _LocationsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_LogRetrievalAssistantConfigurationPropertyName, _LogRetrievalAssistantConfiguration, _LogRetrievalAssistantConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_MailConfigurationPropertyName, _MailConfiguration, _MailConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			// Like the other members, this one takes only the has-value flag as its condition. No
			// member is skipped or reordered based on another member's value, so an
			// administrator-level flag does not suppress the finer-grained rights around it.
			builder.AddMember(_MasterAdministratorPropertyName, _MasterAdministrator, _MasterAdministratorHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_MediaServersConfigurationPropertyName, _MediaServersConfiguration, _MediaServersConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_MrcpConfigurationPropertyName, _MrcpConfiguration, _MrcpConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			// PasswordPolicies and PasswordPoliciesConfiguration, on the next line, are two
			// separate members. Each has its own name constant and flag, so setting one has no
			// bearing on whether the other is passed as set.
			builder.AddMember(_PasswordPoliciesPropertyName, _PasswordPolicies, _PasswordPoliciesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_PasswordPoliciesConfigurationPropertyName, _PasswordPoliciesConfiguration, _PasswordPoliciesConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_PeerSitesConfigurationPropertyName, _PeerSitesConfiguration, _PeerSitesConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_PhoneNumbersConfigurationPropertyName, _PhoneNumbersConfiguration, _PhoneNumbersConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_PositionsPropertyName, _Positions, _PositionsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ProblemReporterConfigurationPropertyName, _ProblemReporterConfiguration, _ProblemReporterConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_QueueControlColumnsPropertyName, _QueueControlColumns, _QueueControlColumnsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ReportLogsPropertyName, _ReportLogs, _ReportLogsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ReportsPropertyName, _Reports, _ReportsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ResponseManagementPropertyName, _ResponseManagement, _ResponseManagementHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_RolesPropertyName, _Roles, _RolesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SalesforceCtisPropertyName, _SalesforceCtis, _SalesforceCtisHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SametimeConfigurationPropertyName, _SametimeConfiguration, _SametimeConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SchedulesPropertyName, _Schedules, _SchedulesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SecureInputFormsPropertyName, _SecureInputForms, _SecureInputFormsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SelectionRuleListPropertyName, _SelectionRuleList, _SelectionRuleListHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			// ServerParameter is singular here, while StructuredParameters and SystemParameters
			// further down are plural. Each stem must match its own three fields, so the names
			// cannot be normalized in one place.
			builder.AddMember(_ServerParameterPropertyName, _ServerParameter, _ServerParameterHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_ServersConfigurationPropertyName, _ServersConfiguration, _ServersConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SessionManagerServerConfigurationPropertyName, _SessionManagerServerConfiguration, _SessionManagerServerConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			// The two single sign-on members that start here are independent calls with
			// independent flags. Serializing one does not imply the other.
			builder.AddMember(_SingleSignOnIdentityProvidersPropertyName, _SingleSignOnIdentityProviders, _SingleSignOnIdentityProvidersHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SingleSignOnSecureTokenServerPropertyName, _SingleSignOnSecureTokenServer, _SingleSignOnSecureTokenServerHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SipBridgePropertyName, _SipBridge, _SipBridgeHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SipProxyConfigurationPropertyName, _SipProxyConfiguration, _SipProxyConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SkillCategoriesPropertyName, _SkillCategories, _SkillCategoriesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SkillsPropertyName, _Skills, _SkillsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SmsBrokerPropertyName, _SmsBroker, _SmsBrokerHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SmsConfigurationPropertyName, _SmsConfiguration, _SmsConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SocialMediaPropertyName, _SocialMedia, _SocialMediaHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SpeechRecognitionConfigurationPropertyName, _SpeechRecognitionConfiguration, _SpeechRecognitionConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_StationGroupsPropertyName, _StationGroups, _StationGroupsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_StationsPropertyName, _Stations, _StationsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_StationTemplatesPropertyName, _StationTemplates, _StationTemplatesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_StatisticGroupsPropertyName, _StatisticGroups, _StatisticGroupsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_StatusMessagesPropertyName, _StatusMessages, _StatusMessagesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_StructuredParametersPropertyName, _StructuredParameters, _StructuredParametersHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			// SystemConfiguration and SystemParameters on the next line are distinct members that
			// sort next to each other. Their order follows the naming rule, not any dependency
			// between them.
			builder.AddMember(_SystemConfigurationPropertyName, _SystemConfiguration, _SystemConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_SystemParametersPropertyName, _SystemParameters, _SystemParametersHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			// Users is added like the other collection-style members, with the same delegate. The
			// method does not look inside the value or check it for null. Any null handling is
			// left to the builder and the delegate it receives.
			builder.AddMember(_UsersPropertyName, _Users, _UsersHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_WebServicesParametersPropertyName, _WebServicesParameters, _WebServicesParametersHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_WidgetsConfigurationPropertyName, _WidgetsConfiguration, _WidgetsConfigurationHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_WorkgroupsPropertyName, _Workgroups, _WorkgroupsHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			builder.AddMember(_WrapUpCategoriesPropertyName, _WrapUpCategories, _WrapUpCategoriesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
			// This is the last of the 103 member calls. The method returns nothing. The builder
			// carries the result, so the caller reads the finished JSON from the builder after
			// AddMembers returns, not from this method.
			builder.AddMember(_WrapUpCodesPropertyName, _WrapUpCodes, _WrapUpCodesHasValue, JsonBuilderOptions.Default, JsonBuilder.SerializeDataContract);
		}
	}
}
