/*
 * Turns JSON into AdministrativeRightsPropertiesDataContract objects and turns those objects into
 * readable text. CreateFromJson parses the raw text into a key/value dictionary and passes it to
 * ConvertFromJson. ConvertFromJson reads a type name from that dictionary and looks it up in a
 * static registry that RegisterSubtype fills. A match means the registered factory builds the
 * object, which may be a more specific type; anything else falls back to the plain contract
 * constructor. Because the registry is static, every call sees the factories registered before it,
 * so registration has to happen before the JSON that needs it is converted.
 */
using System;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People.Accessrights {
    public partial class AdministrativeRightsPropertiesDataContract : DataContractBase {
        /// <summary>
        /// Static registry mapping a type name to the factory that builds the matching contract
        /// from an already parsed JSON dictionary. It belongs to the class, not to any instance, so
        /// one registration affects every later conversion in the process. The default string
        /// comparer is used, so lookups are ordinal and case-sensitive: a factory registered under
        /// "Foo" is not found for a type name of "foo".
        /// </summary>
        private static readonly Dictionary<string, Func<IDictionary<string, object>, AdministrativeRightsPropertiesDataContract>> _SubtypeFactories = new Dictionary<string, Func<IDictionary<string, object>, AdministrativeRightsPropertiesDataContract>>();

        /// <summary>
        /// Entry point for raw JSON text, combining parsing and conversion in one call. The parsed
        /// object goes through the same factory lookup as ConvertFromJson, so a registered subtype
        /// can come back from here too. Any failure for malformed text comes from
        /// JsonParser.ParseObject before the registry is consulted.
        /// </summary>
        public static AdministrativeRightsPropertiesDataContract CreateFromJson(string json) {
            // Parsing must produce an object-shaped dictionary, because ConvertFromJson reads the
            // type name from it and the chosen constructor or factory reads the properties from
            // it.
            return ConvertFromJson(JsonParser.ParseObject(json));
        }

        /// <summary>
        /// Picks the concrete contract type for an already parsed JSON object. The same dictionary
        /// is handed, unchanged, either to a registered factory or to the base constructor. The
        /// decision depends on just two things: whether a type name is present, and whether that
        /// exact name has a registered factory.
        /// </summary>
        public static AdministrativeRightsPropertiesDataContract ConvertFromJson(IDictionary<string, object> json) {
            // The type name may be absent from the JSON, and the null check below covers that
            // case.
            String typeName = json.GetTypeNameOrNull();
            // Filled by TryGetValue only when the lookup succeeds, and used only in that branch.
            Func<IDictionary<string, object>, AdministrativeRightsPropertiesDataContract> factory;

            // The null test comes first because Dictionary.TryGetValue throws
            // ArgumentNullException for a null key. Short-circuit evaluation therefore stops a
            // JSON object with no type name from reaching the lookup. For example, a type name "A"
            // with a registered factory takes this branch, while a type name "B" with no
            // registration, or no type name at all, goes to the else branch.
            if (typeName != null && _SubtypeFactories.TryGetValue(typeName, out factory)) {
                // The factory gets the whole dictionary, including the type-name entry, and its
                // result is returned exactly as produced. A factory can therefore return any
                // subclass of the contract, and the caller only ever sees the base type.
                return factory(json);
            } else {
                // An unknown or missing type name is not an error. The JSON is still read as the
                // base contract, so properties defined only on a subtype are not represented by
                // this object.
                return new AdministrativeRightsPropertiesDataContract(json);
            }
        }

        /// <summary>
        /// Adds or replaces the factory for a type name. Using the indexer instead of Add means
        /// registering the same name twice keeps the last factory and throws nothing, which makes
        /// repeated registration harmless. A null typeName makes the indexer throw
        /// ArgumentNullException. Factories should be registered before any JSON carrying that type
        /// name is converted, because earlier conversions fall back to the base contract.
        /// </summary>
        public static void RegisterSubtype(string typeName, Func<IDictionary<string, object>, AdministrativeRightsPropertiesDataContract> factory) {
            // Overwrites any previous entry for the same name.
            _SubtypeFactories[typeName] = factory;
        }


        #region ToString

        /// <summary>
        /// Builds a one-line diagnostic string listing every property in alphabetical order inside
        /// square brackets. Each value is wrapped in single quotes so that empty values stay
        /// visible.
        /// </summary>
        public override string ToString() {
            // Each argument checks its property's HasValue flag, so a property that was never set
            // prints as <not set>. That keeps it apart from one set to null: Convert.ToString of a
            // null object gives an empty string, and string.Format renders a null string as empty,
            // so a set-but-null value shows as ''. A set boolean shows as 'True' or 'False'. A set
            // value whose type does not override ToString prints its type name instead of its
            // contents. The positional placeholders run from {0} to {102}, and their order must
            // match the order of the arguments. Adding or removing a property therefore means
            // changing the format string and the argument list together, or later values shift
            // into the wrong labels.
            return string.Format("[AdministrativeRightsPropertiesDataContract: AccountCodeList='{0}', AccumulatorList='{1}', Actions='{2}', AnalyticsConfiguration='{3}', AttendantDefaults='{4}', AudioSources='{5}', CanEditAdministrativeRights='{6}', CanPublishClientTemplates='{7}', ClientButtons='{8}', ClientConfigurationConfiguration='{9}', ClientConfigurationTemplates='{10}', Collective='{11}', ContactListSources='{12}', DataManagerConfiguration='{13}', DefaultIPPhoneConfiguration='{14}', DefaultLocationConfiguration='{15}', DefaultStationConfiguration='{16}', DefaultUserConfiguration='{17}', DnisMappingsConfiguration='{18}', EFaq='{19}', FaxConfiguration='{20}', FaxGroups='{21}', Handlers='{22}', ICDataSources='{23}', ImageResources='{24}', InitializationFunctions='{25}', InteractionAnalyzerKeywordSets='{26}', InteractionConferenceConfiguration='{27}', InteractionConferenceRooms='{28}', InteractionDialerCallLists='{29}', InteractionDialerCampaigns='{30}', InteractionDialerConfiguration='{31}', InteractionDialerPolicySets='{32}', InteractionDialerRuleSets='{33}', InteractionDialerSchedules='{34}', InteractionDialerScripts='{35}', InteractionDialerSkillSets='{36}', InteractionDialerStageSets='{37}', InteractionDialerZoneSets='{38}', InteractionFeedbackConfiguration='{39}', InteractionOptimizerAdvancedConfiguration='{40}', InteractionOptimizerAgentsConfiguration='{41}', InteractionProcessAutomation='{42}', InteractionProcessorTables='{43}', InteractionRecorderConfiguration='{44}', InteractionTrackerConfiguration='{45}', IPPhoneRegistrationGroups='{46}', IPPhoneRingSets='{47}', IPPhones='{48}', IPPhoneTemplates='{49}', Layouts='{50}', LicensesAllocationConfiguration='{51}', LineGroups='{52}', Lines='{53}', Locations='{54}', LogRetrievalAssistantConfiguration='{55}', MailConfiguration='{56}', MasterAdministrator='{57}', MediaServersConfiguration='{58}', MrcpConfiguration='{59}', PasswordPolicies='{60}', PasswordPoliciesConfiguration='{61}', PeerSitesConfiguration='{62}', PhoneNumbersConfiguration='{63}', Positions='{64}', ProblemReporterConfiguration='{65}', QueueControlColumns='{66}', ReportLogs='{67}', Reports='{68}', ResponseManagement='{69}', Roles='{70}', SalesforceCtis='{71}', SametimeConfiguration='{72}', Schedules='{73}', SecureInputForms='{74}', SelectionRuleList='{75}', ServerParameter='{76}', ServersConfiguration='{77}', SessionManagerServerConfiguration='{78}', SingleSignOnIdentityProviders='{79}', SingleSignOnSecureTokenServer='{80}', SipBridge='{81}', SipProxyConfiguration='{82}', SkillCategories='{83}', Skills='{84}', SmsBroker='{85}', SmsConfiguration='{86}', SocialMedia='{87}', SpeechRecognitionConfiguration='{88}', StationGroups='{89}', Stations='{90}', StationTemplates='{91}', StatisticGroups='{92}', StatusMessages='{93}', StructuredParameters='{94}', SystemConfiguration='{95}', SystemParameters='{96}', Users='{97}', WebServicesParameters='{98}', WidgetsConfiguration='{99}', Workgroups='{100}', WrapUpCategories='{101}', WrapUpCodes='{102}']", 
                (_AccountCodeListHasValue ? Convert.ToString(_AccountCodeList) : "<not set>"), 
                (_AccumulatorListHasValue ? Convert.ToString(_AccumulatorList) : "<not set>"), 
                (_ActionsHasValue ? Convert.ToString(_Actions) : "<not set>"), 
                (_AnalyticsConfigurationHasValue ? Convert.ToString(_AnalyticsConfiguration) : "<not set>"), 
                (_AttendantDefaultsHasValue ? Convert.ToString(_AttendantDefaults) : "<not set>"), 
                (_AudioSourcesHasValue ? Convert.ToString(_AudioSources) : "<not set>"), 
                (_CanEditAdministrativeRightsHasValue ? Convert.ToString(_CanEditAdministrativeRights) : "<not set>"), 
                (_CanPublishClientTemplatesHasValue ? Convert.ToString(_CanPublishClientTemplates) : "<not set>"), 
                (_ClientButtonsHasValue ? Convert.ToString(_ClientButtons) : "<not set>"), 
                (_ClientConfigurationConfigurationHasValue ? Convert.ToString(_ClientConfigurationConfiguration) : "<not set>"), 
                (_ClientConfigurationTemplatesHasValue ? Convert.ToString(_ClientConfigurationTemplates) : "<not set>"), 
                (_CollectiveHasValue ? Convert.ToString(_Collective) : "<not set>"), 
                (_ContactListSourcesHasValue ? Convert.ToString(_ContactListSources) : "<not set>"), 
                (_DataManagerConfigurationHasValue ? Convert.ToString(_DataManagerConfiguration) : "<not set>"), 
                (_DefaultIPPhoneConfigurationHasValue ? Convert.ToString(_DefaultIPPhoneConfiguration) : "<not set>"), 
                (_DefaultLocationConfigurationHasValue ? Convert.ToString(_DefaultLocationConfiguration) : "<not set>"), 
                (_DefaultStationConfigurationHasValue ? Convert.ToString(_DefaultStationConfiguration) : "<not set>"), 
                (_DefaultUserConfigurationHasValue ? Convert.ToString(_DefaultUserConfiguration) : "<not set>"), 
                (_DnisMappingsConfigurationHasValue ? Convert.ToString(_DnisMappingsConfiguration) : "<not set>"), 
                (_EFaqHasValue ? Convert.ToString(_EFaq) : "<not set>"), 
                (_FaxConfigurationHasValue ? Convert.ToString(_FaxConfiguration) : "<not set>"), 
                (_FaxGroupsHasValue ? Convert.ToString(_FaxGroups) : "<not set>"), 
                (_HandlersHasValue ? Convert.ToString(_Handlers) : "<not set>"), 
                (_ICDataSourcesHasValue ? Convert.ToString(_ICDataSources) : "<not set>"), 
                (_ImageResourcesHasValue ? Convert.ToString(_ImageResources) : "<not set>"), 
                (_InitializationFunctionsHasValue ? Convert.ToString(_InitializationFunctions) : "<not set>"), 
                (_InteractionAnalyzerKeywordSetsHasValue ? Convert.ToString(_InteractionAnalyzerKeywordSets) : "<not set>"), 
                (_InteractionConferenceConfigurationHasValue ? Convert.ToString(_InteractionConferenceConfiguration) : "<not set>"), 
                (_InteractionConferenceRoomsHasValue ? Convert.ToString(_InteractionConferenceRooms) : "<not set>"), 
                (_InteractionDialerCallListsHasValue ? Convert.ToString(_InteractionDialerCallLists) : "<not set>"), 
                (_InteractionDialerCampaignsHasValue ? Convert.ToString(_InteractionDialerCampaigns) : "<not set>"), 
                (_InteractionDialerConfigurationHasValue ? Convert.ToString(_InteractionDialerConfiguration) : "<not set>"), 
                (_InteractionDialerPolicySetsHasValue ? Convert.ToString(_InteractionDialerPolicySets) : "<not set>"), 
                (_InteractionDialerRuleSetsHasValue ? Convert.ToString(_InteractionDialerRuleSets) : "<not set>"), 
                (_InteractionDialerSchedulesHasValue ? Convert.ToString(_InteractionDialerSchedules) : "<not set>"), 
                (_InteractionDialerScriptsHasValue ? Convert.ToString(_InteractionDialerScripts) : "<not set>"), 
                (_InteractionDialerSkillSetsHasValue ? Convert.ToString(_InteractionDialerSkillSets) : "<not set>"), 
                (_InteractionDialerStageSetsHasValue ? Convert.ToString(_InteractionDialerStageSets) : "<not set>"), 
                (_InteractionDialerZoneSetsHasValue ? Convert.ToString(_InteractionDialerZoneSets) : "<not set>"), 
                (_InteractionFeedbackConfigurationHasValue ? Convert.ToString(_InteractionFeedbackConfiguration) : "<not set>"), 
                (_InteractionOptimizerAdvancedConfigurationHasValue ? Convert.ToString(_InteractionOptimizerAdvancedConfiguration) : "<not set>"), 
                (_InteractionOptimizerAgentsConfigurationHasValue ? Convert.ToString(_InteractionOptimizerAgentsConfiguration) : "<not set>"), 
                (_InteractionProcessAutomationHasValue ? Convert.ToString(_InteractionProcessAutomation) : "<not set>"), 
                (_InteractionProcessorTablesHasValue ? Convert.ToString(_InteractionProcessorTables) : "<not set>"), 
                (_InteractionRecorderConfigurationHasValue ? Convert.ToString(_InteractionRecorderConfiguration) : "<not set>"), 
                (_InteractionTrackerConfigurationHasValue ? Convert.ToString(_InteractionTrackerConfiguration) : "<not set>"), 
                (_IPPhoneRegistrationGroupsHasValue ? Convert.ToString(_IPPhoneRegistrationGroups) : "<not set>"), 
                (_IPPhoneRingSetsHasValue ? Convert.ToString(_IPPhoneRingSets) : "<not set>"), 
                (_IPPhonesHasValue ? Convert.ToString(_IPPhones) : "<not set>"), 
                (_IPPhoneTemplatesHasValue ? Convert.ToString(_IPPhoneTemplates) : "<not set>"), 
                (_LayoutsHasValue ? Convert.ToString(_Layouts) : "<not set>"), 
                (_LicensesAllocationConfigurationHasValue ? Convert.ToString(_LicensesAllocationConfiguration) : "<not set>"), 
                (_LineGroupsHasValue ? Convert.ToString(_LineGroups) : "<not set>"), 
                (_LinesHasValue ? Convert.ToString(_Lines) : "<not set>"), 
                (_LocationsHasValue ? Convert.ToString(_Locations) : "<not set>"), 
                (_LogRetrievalAssistantConfigurationHasValue ? Convert.ToString(_LogRetrievalAssistantConfiguration) : "<not set>"), 
                (_MailConfigurationHasValue ? Convert.ToString(_MailConfiguration) : "<not set>"), 
                (_MasterAdministratorHasValue ? Convert.ToString(_MasterAdministrator) : "<not set>"), 
                (_MediaServersConfigurationHasValue ? Convert.ToString(_MediaServersConfiguration) : "<not set>"), 
                (_MrcpConfigurationHasValue ? Convert.ToString(_MrcpConfiguration) : "<not set>"), 
                (_PasswordPoliciesHasValue ? Convert.ToString(_PasswordPolicies) : "<not set>"), 
                (_PasswordPoliciesConfigurationHasValue ? Convert.ToString(_PasswordPoliciesConfiguration) : "<not set>"), 
                (_PeerSitesConfigurationHasValue ? Convert.ToString(_PeerSitesConfiguration) : "<not set>"), 
                (_PhoneNumbersConfigurationHasValue ? Convert.ToString(_PhoneNumbersConfiguration) : "<not set>"), 
                (_PositionsHasValue ? Convert.ToString(_Positions) : "<not set>"), 
                (_ProblemReporterConfigurationHasValue ? Convert.ToString(_ProblemReporterConfiguration) : "<not set>"), 
                (_QueueControlColumnsHasValue ? Convert.ToString(_QueueControlColumns) : "<not set>"), 
                (_ReportLogsHasValue ? Convert.ToString(_ReportLogs) : "<not set>"), 
                (_ReportsHasValue ? Convert.ToString(_Reports) : "<not set>"), 
                (_ResponseManagementHasValue ? Convert.ToString(_ResponseManagement) : "<not set>"), 
                (_RolesHasValue ? Convert.ToString(_Roles) : "<not set>"), 
                (_SalesforceCtisHasValue ? Convert.ToString(_SalesforceCtis) : "<not set>"), 
                (_SametimeConfigurationHasValue ? Convert.ToString(_SametimeConfiguration) : "<not set>"), 
                (_SchedulesHasValue ? Convert.ToString(_Schedules) : "<not set>"), 
                (_SecureInputFormsHasValue ? Convert.ToString(_SecureInputForms) : "<not set>"), 
                (_SelectionRuleListHasValue ? Convert.ToString(_SelectionRuleList) : "<not set>"), 
                (_ServerParameterHasValue ? Convert.ToString(_ServerParameter) : "<not set>"), 
                (_ServersConfigurationHasValue ? Convert.ToString(_ServersConfiguration) : "<not set>"), 
                (_SessionManagerServerConfigurationHasValue ? Convert.ToString(_SessionManagerServerConfiguration) : "<not set>"), 
                (_SingleSignOnIdentityProvidersHasValue ? Convert.ToString(_SingleSignOnIdentityProviders) : "<not set>"), 
                (_SingleSignOnSecureTokenServerHasValue ? Convert.ToString(_SingleSignOnSecureTokenServer) : "<not set>"), 
                (_SipBridgeHasValue ? Convert.ToString(_SipBridge) : "<not set>"), 
                (_SipProxyConfigurationHasValue ? Convert.ToString(_SipProxyConfiguration) : "<not set>"), 
                (_SkillCategoriesHasValue ? Convert.ToString(_SkillCategories) : "<not set>"), 
                (_SkillsHasValue ? Convert.ToString(_Skills) : "<not set>"), 
                (_SmsBrokerHasValue ? Convert.ToString(_SmsBroker) : "<not set>"), 
                (_SmsConfigurationHasValue ? Convert.ToString(_SmsConfiguration) : "<not set>"), 
                (_SocialMediaHasValue ? Convert.ToString(_SocialMedia) : "<not set>"), 
                (_SpeechRecognitionConfigurationHasValue ? Convert.ToString(_SpeechRecognitionConfiguration) : "<not set>"), 
                (_StationGroupsHasValue ? Convert.ToString(_StationGroups) : "<not set>"), 
                (_StationsHasValue ? Convert.ToString(_Stations) : "<not set>"), 
                (_StationTemplatesHasValue ? Convert.ToString(_StationTemplates) : "<not set>"), 
                (_StatisticGroupsHasValue ? Convert.ToString(_StatisticGroups) : "<not set>"), 
                (_StatusMessagesHasValue ? Convert.ToString(_StatusMessages) : "<not set>"), 
                (_StructuredParametersHasValue ? Convert.ToString(_StructuredParameters) : "<not set>"), 
                (_SystemConfigurationHasValue ? Convert.ToString(_SystemConfiguration) : "<not set>"), 
                (_SystemParametersHasValue ? Convert.ToString(_SystemParameters) : "<not set>"), 
                (_UsersHasValue ? Convert.ToString(_Users) : "<not set>"), 
                (_WebServicesParametersHasValue ? Convert.ToString(_WebServicesParameters) : "<not set>"), 
                (_WidgetsConfigurationHasValue ? Convert.ToString(_WidgetsConfiguration) : "<not set>"), 
                (_WorkgroupsHasValue ? Convert.ToString(_Workgroups) : "<not set>"), 
                (_WrapUpCategoriesHasValue ? Convert.ToString(_WrapUpCategories) : "<not set>"), 
                (_WrapUpCodesHasValue ? Convert.ToString(_WrapUpCodes) : "<not set>"));
        }
        #endregion
    }

}
