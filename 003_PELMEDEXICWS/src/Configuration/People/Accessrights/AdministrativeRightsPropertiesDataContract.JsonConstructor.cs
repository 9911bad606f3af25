/*
 * Fills an AdministrativeRightsPropertiesDataContract from a dictionary of JSON values keyed by
 * strings. The protected constructor passes the dictionary to the DataContractBase constructor,
 * which C# runs before this body, and then makes one SetValue call per property. Each call pairs a
 * key field with two lambdas. The setter lambda assigns the property. The converter lambda turns
 * the raw object into either an InheritableBooleanPropertyDataContract or an
 * InheritableGroupedConfigurationIdCollectionDataContract, through JsonConverters.ToObject and
 * that type's ConvertFromJson. Every call passes JsonBuilderOptions.DefaultOptions and the class
 * name as a literal, and each converter sees only its own raw value, so no call feeds another. The
 * calls are ordered alphabetically by property name, ignoring case.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People.Accessrights
{
    #region AdministrativeRightsPropertiesDataContract

    /// <summary>
    /// DataContract for AdministrativeRightsProperties.
    /// </summary>
    public partial class AdministrativeRightsPropertiesDataContract : DataContractBase
    {
        /// <summary>
        /// Constructs the data contract object from a JSON dictionary.
        /// </summary>
        /// <param name="json">The JSON dictionary.</param>
        protected AdministrativeRightsPropertiesDataContract(IDictionary<string, object> json) : base(json)
        {
            // Every line below has this shape. The key field chooses the dictionary entry and the
            // setter stores the converted value in AccountCodeList. The converter is only a
            // delegate here, so any conversion happens when SetValue invokes it. Because the
            // setter assigns v directly, the property must accept whatever type SetValue hands
            // over, which for this line is what ToObject yields for
            // InheritableGroupedConfigurationIdCollectionDataContract.
            json.SetValue(_AccountCodeListPropertyName, v => { AccountCodeList = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // AccumulatorList uses the same collection converter as AccountCodeList. Lines of one
            // wrapper type differ only in the key field and in the property the setter writes. A
            // copied line must have both names changed together, or one property would be set from
            // another property's key.
            json.SetValue(_AccumulatorListPropertyName, v => { AccumulatorList = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // The key comes from _ActionsPropertyName, not from the property's own name, so
            // renaming Actions alone leaves the JSON key it is read from unchanged.
            json.SetValue(_ActionsPropertyName, v => { Actions = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // This is the first entry using the boolean wrapper: both the generic argument and the
            // ConvertFromJson method group switch to InheritableBooleanPropertyDataContract.
            // Moving a property to the other wrapper means editing both of them and the property's
            // declared type.
            json.SetValue(_AnalyticsConfigurationPropertyName, v => { AnalyticsConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // Lines alternate between the two wrapper types because the order follows the property
            // names, not the value type; AttendantDefaults takes the boolean converter.
            json.SetValue(_AttendantDefaultsPropertyName, v => { AttendantDefaults = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // AudioSources returns to the grouped configuration id collection converter used by
            // the first three entries.
            json.SetValue(_AudioSourcesPropertyName, v => { AudioSources = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // CanEditAdministrativeRights and CanPublishClientTemplates sort together and both
            // take the boolean wrapper. Each has its own SetValue call, so one key's conversion
            // never depends on the other's.
            json.SetValue(_CanEditAdministrativeRightsPropertyName, v => { CanEditAdministrativeRights = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // Each setter is a block-bodied lambda holding one assignment. SetValue decides
            // whether it runs, so a property whose setter is not invoked keeps whatever value it
            // held before this call.
            json.SetValue(_CanPublishClientTemplatesPropertyName, v => { CanPublishClientTemplates = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // ClientButtons is read with the collection converter and precedes the
            // ClientConfiguration entries because 'B' sorts before 'C' in the word after 'Client'.
            json.SetValue(_ClientButtonsPropertyName, v => { ClientButtons = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // ClientConfigurationConfiguration and ClientConfigurationTemplates share a name
            // prefix and so sit together. This one takes the boolean wrapper and the next takes
            // the collection wrapper, each with its own key field.
            json.SetValue(_ClientConfigurationConfigurationPropertyName, v => { ClientConfigurationConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // The final argument is the class name written as a literal, repeated on every line.
            // Renaming the class leaves these literals as they are unless each one is edited.
            json.SetValue(_ClientConfigurationTemplatesPropertyName, v => { ClientConfigurationTemplates = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // Collective comes after the ClientConfiguration entries because 'cli' sorts before
            // 'col'; it takes the boolean converter.
            json.SetValue(_CollectivePropertyName, v => { Collective = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // ContactListSources is read as a grouped configuration id collection. There is no
            // per-property option override: DefaultOptions is passed here, as on every other line.
            json.SetValue(_ContactListSourcesPropertyName, v => { ContactListSources = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // This starts a run of six boolean entries that ends with DnisMappingsConfiguration;
            // across the run only the key field and the assigned property change.
            json.SetValue(_DataManagerConfigurationPropertyName, v => { DataManagerConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // The four Default...Configuration entries differ only in the word between Default and
            // Configuration, so each key field must stay paired with the property carrying the
            // same word.
            json.SetValue(_DefaultIPPhoneConfigurationPropertyName, v => { DefaultIPPhoneConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_DefaultLocationConfigurationPropertyName, v => { DefaultLocationConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_DefaultStationConfigurationPropertyName, v => { DefaultStationConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_DefaultUserConfigurationPropertyName, v => { DefaultUserConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // DnisMappingsConfiguration closes the boolean run; the next entry switches back to
            // the collection converter.
            json.SetValue(_DnisMappingsConfigurationPropertyName, v => { DnisMappingsConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // EFaq takes the collection converter and is placed by its name, after the D entries
            // and before the F entries.
            json.SetValue(_EFaqPropertyName, v => { EFaq = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // FaxConfiguration takes the boolean wrapper while FaxGroups just below takes the
            // collection wrapper, so a shared name prefix does not tell which converter a line
            // needs.
            json.SetValue(_FaxConfigurationPropertyName, v => { FaxConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_FaxGroupsPropertyName, v => { FaxGroups = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // Handlers, like every collection entry, passes
            // InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson as a method
            // group, which C# converts to the delegate type of ToObject's parameter.
            json.SetValue(_HandlersPropertyName, v => { Handlers = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // ICDataSources precedes ImageResources because the ordering ignores case: 'ic' sorts
            // before 'im'.
            json.SetValue(_ICDataSourcesPropertyName, v => { ICDataSources = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // The setter lambda captures this, so it writes into the instance under construction;
            // this call gives SetValue no other reference to the object, only the dictionary and
            // the delegates.
            json.SetValue(_ImageResourcesPropertyName, v => { ImageResources = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // InitializationFunctions sorts before the Interaction entries because 'ini' comes
            // before 'int'; it takes the collection converter.
            json.SetValue(_InitializationFunctionsPropertyName, v => { InitializationFunctions = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // InteractionAnalyzerKeywordSets opens the long run of names beginning with
            // Interaction, which continues through InteractionTrackerConfiguration and mixes both
            // wrapper types.
            json.SetValue(_InteractionAnalyzerKeywordSetsPropertyName, v => { InteractionAnalyzerKeywordSets = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // InteractionConferenceConfiguration takes the boolean wrapper and
            // InteractionConferenceRooms, just after it, takes the collection wrapper. The
            // converter follows the property, not the name group.
            json.SetValue(_InteractionConferenceConfigurationPropertyName, v => { InteractionConferenceConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_InteractionConferenceRoomsPropertyName, v => { InteractionConferenceRooms = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // This starts the InteractionDialer entries, all read with the collection converter
            // except InteractionDialerConfiguration.
            json.SetValue(_InteractionDialerCallListsPropertyName, v => { InteractionDialerCallLists = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_InteractionDialerCampaignsPropertyName, v => { InteractionDialerCampaigns = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // This is the only boolean entry among the InteractionDialer names, and its name
            // places it between Campaigns and PolicySets. New InteractionDialer entries should
            // keep this mixed, name-based order rather than being grouped by type.
            json.SetValue(_InteractionDialerConfigurationPropertyName, v => { InteractionDialerConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_InteractionDialerPolicySetsPropertyName, v => { InteractionDialerPolicySets = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_InteractionDialerRuleSetsPropertyName, v => { InteractionDialerRuleSets = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // InteractionDialerSchedules precedes InteractionDialerScripts because, after 'Sc',
            // 'h' sorts before 'r'.
            json.SetValue(_InteractionDialerSchedulesPropertyName, v => { InteractionDialerSchedules = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_InteractionDialerScriptsPropertyName, v => { InteractionDialerScripts = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_InteractionDialerSkillSetsPropertyName, v => { InteractionDialerSkillSets = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_InteractionDialerStageSetsPropertyName, v => { InteractionDialerStageSets = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // InteractionDialerZoneSets ends the InteractionDialer entries. Each of them names a
            // different property in its setter, so no entry assigns over another's property.
            json.SetValue(_InteractionDialerZoneSetsPropertyName, v => { InteractionDialerZoneSets = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // This begins four boolean entries in a row, InteractionFeedbackConfiguration through
            // InteractionProcessAutomation, all using
            // InheritableBooleanPropertyDataContract.ConvertFromJson.
            json.SetValue(_InteractionFeedbackConfigurationPropertyName, v => { InteractionFeedbackConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // InteractionOptimizerAdvancedConfiguration precedes
            // InteractionOptimizerAgentsConfiguration because 'ad' sorts before 'ag'.
            json.SetValue(_InteractionOptimizerAdvancedConfigurationPropertyName, v => { InteractionOptimizerAdvancedConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_InteractionOptimizerAgentsConfigurationPropertyName, v => { InteractionOptimizerAgentsConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // InteractionProcessAutomation sorts ahead of InteractionProcessorTables because,
            // after 'InteractionProcess', 'a' comes before 'o'. The two also take different
            // wrapper types.
            json.SetValue(_InteractionProcessAutomationPropertyName, v => { InteractionProcessAutomation = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // InteractionProcessorTables is the only collection entry between two boolean runs.
            json.SetValue(_InteractionProcessorTablesPropertyName, v => { InteractionProcessorTables = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_InteractionRecorderConfigurationPropertyName, v => { InteractionRecorderConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // InteractionTrackerConfiguration is the last Interaction entry; the IPPhone entries
            // come next.
            json.SetValue(_InteractionTrackerConfigurationPropertyName, v => { InteractionTrackerConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // The IPPhone entries follow the Interaction ones only under a case-insensitive order,
            // since 'ip' sorts after 'in'. An ordinal comparison would put uppercase 'P' before
            // lowercase 'n' and move them earlier, so new lines should keep the case-insensitive
            // rule.
            json.SetValue(_IPPhoneRegistrationGroupsPropertyName, v => { IPPhoneRegistrationGroups = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // IPPhoneRingSets follows IPPhoneRegistrationGroups because 'ri' sorts after 're'.
            json.SetValue(_IPPhoneRingSetsPropertyName, v => { IPPhoneRingSets = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // IPPhones sorts before IPPhoneTemplates because, after 'IPPhone', 's' comes before
            // 't'; both use the collection converter.
            json.SetValue(_IPPhonesPropertyName, v => { IPPhones = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_IPPhoneTemplatesPropertyName, v => { IPPhoneTemplates = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // Layouts takes the collection converter and opens the L entries.
            json.SetValue(_LayoutsPropertyName, v => { Layouts = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // LicensesAllocationConfiguration is the only boolean among the L entries before
            // LogRetrievalAssistantConfiguration.
            json.SetValue(_LicensesAllocationConfigurationPropertyName, v => { LicensesAllocationConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // LineGroups precedes Lines because, after 'Line', 'g' sorts before 's'.
            json.SetValue(_LineGroupsPropertyName, v => { LineGroups = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_LinesPropertyName, v => { Lines = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_LocationsPropertyName, v => { Locations = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // This starts a run of five boolean entries, LogRetrievalAssistantConfiguration
            // through MrcpConfiguration.
            json.SetValue(_LogRetrievalAssistantConfigurationPropertyName, v => { LogRetrievalAssistantConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_MailConfigurationPropertyName, v => { MailConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // MasterAdministrator is read like any other boolean entry; this constructor gives it
            // no precedence over the other properties and makes no check against them.
            json.SetValue(_MasterAdministratorPropertyName, v => { MasterAdministrator = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_MediaServersConfigurationPropertyName, v => { MediaServersConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_MrcpConfigurationPropertyName, v => { MrcpConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // PasswordPolicies takes the collection wrapper while PasswordPoliciesConfiguration
            // below takes the boolean one. The shorter name sorts first because it is a prefix of
            // the longer.
            json.SetValue(_PasswordPoliciesPropertyName, v => { PasswordPolicies = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // Keep this setter with the boolean converter. It assigns v directly, so pairing it
            // with the collection converter would work only if PasswordPoliciesConfiguration were
            // declared with a type that accepts that result.
            json.SetValue(_PasswordPoliciesConfigurationPropertyName, v => { PasswordPoliciesConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // PeerSitesConfiguration and PhoneNumbersConfiguration are consecutive boolean
            // entries, with 'pee' sorting before 'pho'.
            json.SetValue(_PeerSitesConfigurationPropertyName, v => { PeerSitesConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_PhoneNumbersConfigurationPropertyName, v => { PhoneNumbersConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // Positions takes the collection converter and precedes ProblemReporterConfiguration
            // because 'pos' sorts before 'pro'.
            json.SetValue(_PositionsPropertyName, v => { Positions = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_ProblemReporterConfigurationPropertyName, v => { ProblemReporterConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // This starts six consecutive collection entries; the next boolean entry comes right
            // after them.
            json.SetValue(_QueueControlColumnsPropertyName, v => { QueueControlColumns = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // ReportLogs precedes Reports because, after 'Report', 'l' sorts before 's'.
            json.SetValue(_ReportLogsPropertyName, v => { ReportLogs = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_ReportsPropertyName, v => { Reports = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_ResponseManagementPropertyName, v => { ResponseManagement = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // Roles is read with the same collection converter as Users and Workgroups further
            // down; nothing here links these properties to one another.
            json.SetValue(_RolesPropertyName, v => { Roles = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_SalesforceCtisPropertyName, v => { SalesforceCtis = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_SametimeConfigurationPropertyName, v => { SametimeConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // Schedules starts four collection entries that end with ServerParameter.
            json.SetValue(_SchedulesPropertyName, v => { Schedules = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_SecureInputFormsPropertyName, v => { SecureInputForms = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_SelectionRuleListPropertyName, v => { SelectionRuleList = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // ServerParameter precedes ServersConfiguration because 'Server' is followed by 'P'
            // here and by 's' there, and 'p' sorts before 's'.
            json.SetValue(_ServerParameterPropertyName, v => { ServerParameter = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // ServersConfiguration and SessionManagerServerConfiguration are consecutive boolean
            // entries.
            json.SetValue(_ServersConfigurationPropertyName, v => { ServersConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_SessionManagerServerConfigurationPropertyName, v => { SessionManagerServerConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // The two SingleSignOn entries take different wrapper types: identity providers use
            // the collection converter, and the secure token server uses the boolean one.
            json.SetValue(_SingleSignOnIdentityProvidersPropertyName, v => { SingleSignOnIdentityProviders = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_SingleSignOnSecureTokenServerPropertyName, v => { SingleSignOnSecureTokenServer = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // SipBridge follows the SingleSignOn entries because 'sip' sorts after 'sin'. It takes
            // the collection wrapper, and SipProxyConfiguration takes the boolean one.
            json.SetValue(_SipBridgePropertyName, v => { SipBridge = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_SipProxyConfigurationPropertyName, v => { SipProxyConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // SkillCategories precedes Skills because, after 'Skill', 'c' sorts before 's'; both
            // use the collection converter.
            json.SetValue(_SkillCategoriesPropertyName, v => { SkillCategories = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_SkillsPropertyName, v => { Skills = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_SmsBrokerPropertyName, v => { SmsBroker = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // This starts three boolean entries: SmsConfiguration, SocialMedia and
            // SpeechRecognitionConfiguration. SmsBroker just above shares a prefix with the first
            // but takes the collection wrapper.
            json.SetValue(_SmsConfigurationPropertyName, v => { SmsConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_SocialMediaPropertyName, v => { SocialMedia = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_SpeechRecognitionConfigurationPropertyName, v => { SpeechRecognitionConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // This starts six collection entries, StationGroups through StructuredParameters.
            // Within them, Stations precedes StationTemplates because, after 'Station', 's' sorts
            // before 't'.
            json.SetValue(_StationGroupsPropertyName, v => { StationGroups = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_StationsPropertyName, v => { Stations = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_StationTemplatesPropertyName, v => { StationTemplates = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // StatisticGroups follows the Station entries because, after 'Stati', 'o' sorts before
            // 's'.
            json.SetValue(_StatisticGroupsPropertyName, v => { StatisticGroups = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_StatusMessagesPropertyName, v => { StatusMessages = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_StructuredParametersPropertyName, v => { StructuredParameters = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // SystemConfiguration takes the boolean wrapper and SystemParameters the collection
            // wrapper; 'C' sorting before 'P' sets their order.
            json.SetValue(_SystemConfigurationPropertyName, v => { SystemConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_SystemParametersPropertyName, v => { SystemParameters = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // Users, WebServicesParameters, Workgroups and the WrapUp entries all take the
            // collection converter; WidgetsConfiguration, among them, is the one boolean entry.
            json.SetValue(_UsersPropertyName, v => { Users = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            json.SetValue(_WebServicesParametersPropertyName, v => { WebServicesParameters = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // WidgetsConfiguration is the final boolean entry and sorts between
            // WebServicesParameters and Workgroups by its second letter.
            json.SetValue(_WidgetsConfigurationPropertyName, v => { WidgetsConfiguration = v; }, o => JsonConverters.ToObject<InheritableBooleanPropertyDataContract>(o, InheritableBooleanPropertyDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // Workgroups precedes the WrapUp entries because, after 'W', 'o' sorts before 'r'.
            json.SetValue(_WorkgroupsPropertyName, v => { Workgroups = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // WrapUpCategories precedes WrapUpCodes because, after 'WrapUpC', 'a' sorts before
            // 'o'.
            json.SetValue(_WrapUpCategoriesPropertyName, v => { WrapUpCategories = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
            // This is the last entry. Once it returns the constructor ends, with no later check
            // that any key was present or any property set, so callers see whatever the base
            // constructor and these SetValue calls left in place.
            json.SetValue(_WrapUpCodesPropertyName, v => { WrapUpCodes = v; }, o => JsonConverters.ToObject<InheritableGroupedConfigurationIdCollectionDataContract>(o, InheritableGroupedConfigurationIdCollectionDataContract.ConvertFromJson), JsonBuilderOptions.DefaultOptions, "AdministrativeRightsPropertiesDataContract");
        }
    }

    #endregion // AdministrativeRightsPropertiesDataContract
}
