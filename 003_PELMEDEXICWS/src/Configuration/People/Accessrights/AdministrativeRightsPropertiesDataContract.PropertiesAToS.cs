/*
 * Holds optional administrative-right settings as pairs: a value property and a read-only HasValue
 * flag beside it. Each value property is either an inheritable boolean contract or an inheritable
 * grouped collection of configuration ids. Every setter stores the incoming value in its backing
 * field and then sets the matching flag to true, so the flag records that the property was
 * assigned, even when the value assigned is null. No code here clears a flag or reads one inside a
 * value getter. Value getters therefore return the stored field whether or not it was ever
 * assigned, and callers must check the flag themselves to tell unset from set.
 */
namespace PELMEDEX.ICWS.Configuration.People.Accessrights
{
	public partial class AdministrativeRightsPropertiesDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// Each grouped-collection property follows this shape: the getter hands back the stored
		/// field untouched, and the setter marks the paired flag. Nothing here validates or merges
		/// the incoming collection.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract AccountCodeList
		{
			get
			{
				return _AccountCodeList;
			}
			set
			{
				_AccountCodeList = value;
				// Raising the flag after the store lets a caller tell an assigned null from an
				// unassigned value: after AccountCodeList = null, AccountCodeList returns null and
				// AccountCodeListHasValue returns true.
				_AccountCodeListHasValue = true;
			}
		}
		/// <summary>
		/// Get-only, so outside code can turn this flag on only by assigning AccountCodeList. No
		/// member here turns it back off, so once true it stays true for the life of the object.
		/// </summary>
		public bool AccountCodeListHasValue
		{
			get
			{
				return _AccountCodeListHasValue;
			}
		}
		/// <summary>
		/// Independent of AccountCodeList. Assigning one list marks only its own flag, so
		/// AccountCodeListHasValue stays as it was when AccumulatorList is set.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract AccumulatorList
		{
			get
			{
				// Returns the field even when AccumulatorListHasValue is false, because the getter
				// does not consult the flag. A caller that needs to know whether a value was
				// supplied must read the flag first.
				return _AccumulatorList;
			}
			set
			{
				_AccumulatorList = value;
				// Assigning the same collection twice is harmless: the field is overwritten with
				// the same value, and the flag, already true, stays true.
				_AccumulatorListHasValue = true;
			}
		}
		public bool AccumulatorListHasValue
		{
			get
			{
				return _AccumulatorListHasValue;
			}
		}
		/// <summary>
		/// Same pattern as the other grouped lists. Whatever collection is assigned, including an
		/// empty one, is stored as given and counts as a supplied value.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract Actions
		{
			get
			{
				return _Actions;
			}
			set
			{
				_Actions = value;
				_ActionsHasValue = true;
			}
		}
		public bool ActionsHasValue
		{
			get
			{
				return _ActionsHasValue;
			}
		}
		/// <summary>
		/// First of the inheritable boolean settings. These share the store-then-flag setter with
		/// the collection properties and differ only in the contract type they hold.
		/// </summary>
		public InheritableBooleanPropertyDataContract AnalyticsConfiguration
		{
			get
			{
				return _AnalyticsConfiguration;
			}
			set
			{
				_AnalyticsConfiguration = value;
				// The flag is set unconditionally, whatever the boolean contract itself contains,
				// so a contract meaning off is still reported as supplied by
				// AnalyticsConfigurationHasValue.
				_AnalyticsConfigurationHasValue = true;
			}
		}
		/// <summary>
		/// Reads only the flag. It says nothing about the content of AnalyticsConfiguration, only
		/// that its setter has run at least once.
		/// </summary>
		public bool AnalyticsConfigurationHasValue
		{
			get
			{
				return _AnalyticsConfigurationHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract AttendantDefaults
		{
			get
			{
				return _AttendantDefaults;
			}
			set
			{
				_AttendantDefaults = value;
				_AttendantDefaultsHasValue = true;
			}
		}
		public bool AttendantDefaultsHasValue
		{
			get
			{
				return _AttendantDefaultsHasValue;
			}
		}
		/// <summary>
		/// A null assignment is not rejected here. AudioSources then returns null while
		/// AudioSourcesHasValue returns true.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract AudioSources
		{
			get
			{
				return _AudioSources;
			}
			set
			{
				_AudioSources = value;
				_AudioSourcesHasValue = true;
			}
		}
		public bool AudioSourcesHasValue
		{
			get
			{
				return _AudioSourcesHasValue;
			}
		}
		/// <summary>
		/// Handled exactly like the other boolean settings; no extra check or side effect is
		/// attached to this one here.
		/// </summary>
		public InheritableBooleanPropertyDataContract CanEditAdministrativeRights
		{
			get
			{
				return _CanEditAdministrativeRights;
			}
			set
			{
				_CanEditAdministrativeRights = value;
				_CanEditAdministrativeRightsHasValue = true;
			}
		}
		public bool CanEditAdministrativeRightsHasValue
		{
			get
			{
				return _CanEditAdministrativeRightsHasValue;
			}
		}
		/// <summary>
		/// Stored independently of the ClientConfigurationTemplates collection further down.
		/// Setting this boolean does not mark or change that collection or its flag.
		/// </summary>
		public InheritableBooleanPropertyDataContract CanPublishClientTemplates
		{
			get
			{
				return _CanPublishClientTemplates;
			}
			set
			{
				_CanPublishClientTemplates = value;
				_CanPublishClientTemplatesHasValue = true;
			}
		}
		public bool CanPublishClientTemplatesHasValue
		{
			get
			{
				return _CanPublishClientTemplatesHasValue;
			}
		}
		/// <summary>
		/// As with every pair here, the value and its flag are separate backing fields, and only
		/// this setter writes both of them together.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract ClientButtons
		{
			get
			{
				return _ClientButtons;
			}
			set
			{
				_ClientButtons = value;
				_ClientButtonsHasValue = true;
			}
		}
		public bool ClientButtonsHasValue
		{
			get
			{
				return _ClientButtonsHasValue;
			}
		}
		/// <summary>
		/// Boolean counterpart to ClientConfigurationTemplates. Each keeps its own flag, so a
		/// caller can supply one and leave the other unset.
		/// </summary>
		public InheritableBooleanPropertyDataContract ClientConfigurationConfiguration
		{
			get
			{
				return _ClientConfigurationConfiguration;
			}
			set
			{
				_ClientConfigurationConfiguration = value;
				_ClientConfigurationConfigurationHasValue = true;
			}
		}
		public bool ClientConfigurationConfigurationHasValue
		{
			get
			{
				return _ClientConfigurationConfigurationHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract ClientConfigurationTemplates
		{
			get
			{
				return _ClientConfigurationTemplates;
			}
			set
			{
				_ClientConfigurationTemplates = value;
				_ClientConfigurationTemplatesHasValue = true;
			}
		}
		public bool ClientConfigurationTemplatesHasValue
		{
			get
			{
				return _ClientConfigurationTemplatesHasValue;
			}
		}
		/// <summary>
		/// Reading Collective before any assignment yields whatever the backing field holds, since
		/// the getter has no fallback or default of its own.
		/// </summary>
		public InheritableBooleanPropertyDataContract Collective
		{
			get
			{
				return _Collective;
			}
			set
			{
				_Collective = value;
				_CollectiveHasValue = true;
			}
		}
		public bool CollectiveHasValue
		{
			get
			{
				return _CollectiveHasValue;
			}
		}
		/// <summary>
		/// The flag write is the only side effect of this setter; no event or notification follows
		/// the assignment.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract ContactListSources
		{
			get
			{
				return _ContactListSources;
			}
			set
			{
				_ContactListSources = value;
				_ContactListSourcesHasValue = true;
			}
		}
		public bool ContactListSourcesHasValue
		{
			get
			{
				return _ContactListSourcesHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract DataManagerConfiguration
		{
			get
			{
				return _DataManagerConfiguration;
			}
			set
			{
				_DataManagerConfiguration = value;
				_DataManagerConfigurationHasValue = true;
			}
		}
		public bool DataManagerConfigurationHasValue
		{
			get
			{
				return _DataManagerConfigurationHasValue;
			}
		}
		/// <summary>
		/// One of four Default...Configuration booleans (IP phone, location, station, user). They
		/// are separate fields with separate flags, and nothing ties their values together here.
		/// </summary>
		public InheritableBooleanPropertyDataContract DefaultIPPhoneConfiguration
		{
			get
			{
				return _DefaultIPPhoneConfiguration;
			}
			set
			{
				_DefaultIPPhoneConfiguration = value;
				_DefaultIPPhoneConfigurationHasValue = true;
			}
		}
		public bool DefaultIPPhoneConfigurationHasValue
		{
			get
			{
				return _DefaultIPPhoneConfigurationHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract DefaultLocationConfiguration
		{
			get
			{
				return _DefaultLocationConfiguration;
			}
			set
			{
				_DefaultLocationConfiguration = value;
				_DefaultLocationConfigurationHasValue = true;
			}
		}
		public bool DefaultLocationConfigurationHasValue
		{
			get
			{
				return _DefaultLocationConfigurationHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract DefaultStationConfiguration
		{
			get
			{
				return _DefaultStationConfiguration;
			}
			set
			{
				_DefaultStationConfiguration = value;
				_DefaultStationConfigurationHasValue = true;
			}
		}
		public bool DefaultStationConfigurationHasValue
		{
			get
			{
				return _DefaultStationConfigurationHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract DefaultUserConfiguration
		{
			get
			{
				return _DefaultUserConfiguration;
			}
			set
			{
				_DefaultUserConfiguration = value;
				_DefaultUserConfigurationHasValue = true;
			}
		}
		public bool DefaultUserConfigurationHasValue
		{
			get
			{
				return _DefaultUserConfigurationHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract DnisMappingsConfiguration
		{
			get
			{
				return _DnisMappingsConfiguration;
			}
			set
			{
				_DnisMappingsConfiguration = value;
				_DnisMappingsConfigurationHasValue = true;
			}
		}
		public bool DnisMappingsConfigurationHasValue
		{
			get
			{
				return _DnisMappingsConfigurationHasValue;
			}
		}
		/// <summary>
		/// EFaq is taken by assignment like the other collections. Replacing it means assigning a
		/// new collection, which also sets EFaqHasValue.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract EFaq
		{
			get
			{
				return _EFaq;
			}
			set
			{
				_EFaq = value;
				_EFaqHasValue = true;
			}
		}
		public bool EFaqHasValue
		{
			get
			{
				return _EFaqHasValue;
			}
		}
		/// <summary>
		/// Boolean setting next to the FaxGroups collection below. Assigning one never touches the
		/// other's field or flag.
		/// </summary>
		public InheritableBooleanPropertyDataContract FaxConfiguration
		{
			get
			{
				return _FaxConfiguration;
			}
			set
			{
				_FaxConfiguration = value;
				_FaxConfigurationHasValue = true;
			}
		}
		public bool FaxConfigurationHasValue
		{
			get
			{
				return _FaxConfigurationHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract FaxGroups
		{
			get
			{
				return _FaxGroups;
			}
			set
			{
				_FaxGroups = value;
				_FaxGroupsHasValue = true;
			}
		}
		public bool FaxGroupsHasValue
		{
			get
			{
				return _FaxGroupsHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract Handlers
		{
			get
			{
				return _Handlers;
			}
			set
			{
				_Handlers = value;
				_HandlersHasValue = true;
			}
		}
		public bool HandlersHasValue
		{
			get
			{
				return _HandlersHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract ICDataSources
		{
			get
			{
				return _ICDataSources;
			}
			set
			{
				_ICDataSources = value;
				_ICDataSourcesHasValue = true;
			}
		}
		public bool ICDataSourcesHasValue
		{
			get
			{
				return _ICDataSourcesHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract ImageResources
		{
			get
			{
				return _ImageResources;
			}
			set
			{
				_ImageResources = value;
				_ImageResourcesHasValue = true;
			}
		}
		public bool ImageResourcesHasValue
		{
			get
			{
				return _ImageResourcesHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract InitializationFunctions
		{
			get
			{
				return _InitializationFunctions;
			}
			set
			{
				_InitializationFunctions = value;
				_InitializationFunctionsHasValue = true;
			}
		}
		public bool InitializationFunctionsHasValue
		{
			get
			{
				return _InitializationFunctionsHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract InteractionAnalyzerKeywordSets
		{
			get
			{
				return _InteractionAnalyzerKeywordSets;
			}
			set
			{
				_InteractionAnalyzerKeywordSets = value;
				_InteractionAnalyzerKeywordSetsHasValue = true;
			}
		}
		public bool InteractionAnalyzerKeywordSetsHasValue
		{
			get
			{
				return _InteractionAnalyzerKeywordSetsHasValue;
			}
		}
		/// <summary>
		/// Boolean kept apart from InteractionConferenceRooms. A caller may send either one alone,
		/// and the HasValue flags record which one arrived.
		/// </summary>
		public InheritableBooleanPropertyDataContract InteractionConferenceConfiguration
		{
			get
			{
				return _InteractionConferenceConfiguration;
			}
			set
			{
				_InteractionConferenceConfiguration = value;
				_InteractionConferenceConfigurationHasValue = true;
			}
		}
		public bool InteractionConferenceConfigurationHasValue
		{
			get
			{
				return _InteractionConferenceConfigurationHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract InteractionConferenceRooms
		{
			get
			{
				return _InteractionConferenceRooms;
			}
			set
			{
				_InteractionConferenceRooms = value;
				_InteractionConferenceRoomsHasValue = true;
			}
		}
		public bool InteractionConferenceRoomsHasValue
		{
			get
			{
				return _InteractionConferenceRoomsHasValue;
			}
		}
		/// <summary>
		/// First of the InteractionDialer collections (call lists, campaigns, policy sets, rule
		/// sets, schedules, scripts, skill sets, stage sets, zone sets). Each has its own flag, so
		/// marking one leaves the rest unmarked.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract InteractionDialerCallLists
		{
			get
			{
				return _InteractionDialerCallLists;
			}
			set
			{
				_InteractionDialerCallLists = value;
				_InteractionDialerCallListsHasValue = true;
			}
		}
		public bool InteractionDialerCallListsHasValue
		{
			get
			{
				return _InteractionDialerCallListsHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract InteractionDialerCampaigns
		{
			get
			{
				return _InteractionDialerCampaigns;
			}
			set
			{
				_InteractionDialerCampaigns = value;
				_InteractionDialerCampaignsHasValue = true;
			}
		}
		public bool InteractionDialerCampaignsHasValue
		{
			get
			{
				return _InteractionDialerCampaignsHasValue;
			}
		}
		/// <summary>
		/// The only boolean-contract member among the InteractionDialer properties. It is set and
		/// flagged on its own, apart from the dialer collections around it.
		/// </summary>
		public InheritableBooleanPropertyDataContract InteractionDialerConfiguration
		{
			get
			{
				return _InteractionDialerConfiguration;
			}
			set
			{
				_InteractionDialerConfiguration = value;
				_InteractionDialerConfigurationHasValue = true;
			}
		}
		public bool InteractionDialerConfigurationHasValue
		{
			get
			{
				return _InteractionDialerConfigurationHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract InteractionDialerPolicySets
		{
			get
			{
				return _InteractionDialerPolicySets;
			}
			set
			{
				_InteractionDialerPolicySets = value;
				_InteractionDialerPolicySetsHasValue = true;
			}
		}
		public bool InteractionDialerPolicySetsHasValue
		{
			get
			{
				return _InteractionDialerPolicySetsHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract InteractionDialerRuleSets
		{
			get
			{
				return _InteractionDialerRuleSets;
			}
			set
			{
				_InteractionDialerRuleSets = value;
				_InteractionDialerRuleSetsHasValue = true;
			}
		}
		public bool InteractionDialerRuleSetsHasValue
		{
			get
			{
				return _InteractionDialerRuleSetsHasValue;
			}
		}
		/// <summary>
		/// Separate from the Schedules property further down; assigning either one marks only its
		/// own HasValue flag.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract InteractionDialerSchedules
		{
			get
			{
				return _InteractionDialerSchedules;
			}
			set
			{
				_InteractionDialerSchedules = value;
				_InteractionDialerSchedulesHasValue = true;
			}
		}
		public bool InteractionDialerSchedulesHasValue
		{
			get
			{
				return _InteractionDialerSchedulesHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract InteractionDialerScripts
		{
			get
			{
				return _InteractionDialerScripts;
			}
			set
			{
				_InteractionDialerScripts = value;
				_InteractionDialerScriptsHasValue = true;
			}
		}
		public bool InteractionDialerScriptsHasValue
		{
			get
			{
				return _InteractionDialerScriptsHasValue;
			}
		}
		/// <summary>
		/// Distinct from Skills and SkillCategories; the three are stored and flagged independently
		/// of one another.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract InteractionDialerSkillSets
		{
			get
			{
				return _InteractionDialerSkillSets;
			}
			set
			{
				_InteractionDialerSkillSets = value;
				_InteractionDialerSkillSetsHasValue = true;
			}
		}
		public bool InteractionDialerSkillSetsHasValue
		{
			get
			{
				return _InteractionDialerSkillSetsHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract InteractionDialerStageSets
		{
			get
			{
				return _InteractionDialerStageSets;
			}
			set
			{
				_InteractionDialerStageSets = value;
				_InteractionDialerStageSetsHasValue = true;
			}
		}
		public bool InteractionDialerStageSetsHasValue
		{
			get
			{
				return _InteractionDialerStageSetsHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract InteractionDialerZoneSets
		{
			get
			{
				return _InteractionDialerZoneSets;
			}
			set
			{
				_InteractionDialerZoneSets = value;
				_InteractionDialerZoneSetsHasValue = true;
			}
		}
		public bool InteractionDialerZoneSetsHasValue
		{
			get
			{
				return _InteractionDialerZoneSetsHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract InteractionFeedbackConfiguration
		{
			get
			{
				return _InteractionFeedbackConfiguration;
			}
			set
			{
				_InteractionFeedbackConfiguration = value;
				_InteractionFeedbackConfigurationHasValue = true;
			}
		}
		public bool InteractionFeedbackConfigurationHasValue
		{
			get
			{
				return _InteractionFeedbackConfigurationHasValue;
			}
		}
		/// <summary>
		/// Two InteractionOptimizer booleans, advanced and agents, follow one another here and
		/// share no state.
		/// </summary>
		public InheritableBooleanPropertyDataContract InteractionOptimizerAdvancedConfiguration
		{
			get
			{
				return _InteractionOptimizerAdvancedConfiguration;
			}
			set
			{
				_InteractionOptimizerAdvancedConfiguration = value;
				_InteractionOptimizerAdvancedConfigurationHasValue = true;
			}
		}
		public bool InteractionOptimizerAdvancedConfigurationHasValue
		{
			get
			{
				return _InteractionOptimizerAdvancedConfigurationHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract InteractionOptimizerAgentsConfiguration
		{
			get
			{
				return _InteractionOptimizerAgentsConfiguration;
			}
			set
			{
				_InteractionOptimizerAgentsConfiguration = value;
				_InteractionOptimizerAgentsConfigurationHasValue = true;
			}
		}
		public bool InteractionOptimizerAgentsConfigurationHasValue
		{
			get
			{
				return _InteractionOptimizerAgentsConfigurationHasValue;
			}
		}
		/// <summary>
		/// Although the name lacks a Configuration suffix, this uses the same inheritable boolean
		/// contract as the Configuration settings and is handled the same way.
		/// </summary>
		public InheritableBooleanPropertyDataContract InteractionProcessAutomation
		{
			get
			{
				return _InteractionProcessAutomation;
			}
			set
			{
				_InteractionProcessAutomation = value;
				_InteractionProcessAutomationHasValue = true;
			}
		}
		public bool InteractionProcessAutomationHasValue
		{
			get
			{
				return _InteractionProcessAutomationHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract InteractionProcessorTables
		{
			get
			{
				return _InteractionProcessorTables;
			}
			set
			{
				_InteractionProcessorTables = value;
				_InteractionProcessorTablesHasValue = true;
			}
		}
		public bool InteractionProcessorTablesHasValue
		{
			get
			{
				return _InteractionProcessorTablesHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract InteractionRecorderConfiguration
		{
			get
			{
				return _InteractionRecorderConfiguration;
			}
			set
			{
				_InteractionRecorderConfiguration = value;
				_InteractionRecorderConfigurationHasValue = true;
			}
		}
		public bool InteractionRecorderConfigurationHasValue
		{
			get
			{
				return _InteractionRecorderConfigurationHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract InteractionTrackerConfiguration
		{
			get
			{
				return _InteractionTrackerConfiguration;
			}
			set
			{
				_InteractionTrackerConfiguration = value;
				_InteractionTrackerConfigurationHasValue = true;
			}
		}
		public bool InteractionTrackerConfigurationHasValue
		{
			get
			{
				return _InteractionTrackerConfigurationHasValue;
			}
		}
		/// <summary>
		/// First of four IP phone collections (registration groups, ring sets, phones, templates).
		/// These hold id collections, unlike the boolean DefaultIPPhoneConfiguration earlier.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract IPPhoneRegistrationGroups
		{
			get
			{
				return _IPPhoneRegistrationGroups;
			}
			set
			{
				_IPPhoneRegistrationGroups = value;
				_IPPhoneRegistrationGroupsHasValue = true;
			}
		}
		public bool IPPhoneRegistrationGroupsHasValue
		{
			get
			{
				return _IPPhoneRegistrationGroupsHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract IPPhoneRingSets
		{
			get
			{
				return _IPPhoneRingSets;
			}
			set
			{
				_IPPhoneRingSets = value;
				_IPPhoneRingSetsHasValue = true;
			}
		}
		public bool IPPhoneRingSetsHasValue
		{
			get
			{
				return _IPPhoneRingSetsHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract IPPhones
		{
			get
			{
				return _IPPhones;
			}
			set
			{
				_IPPhones = value;
				_IPPhonesHasValue = true;
			}
		}
		public bool IPPhonesHasValue
		{
			get
			{
				return _IPPhonesHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract IPPhoneTemplates
		{
			get
			{
				return _IPPhoneTemplates;
			}
			set
			{
				_IPPhoneTemplates = value;
				_IPPhoneTemplatesHasValue = true;
			}
		}
		public bool IPPhoneTemplatesHasValue
		{
			get
			{
				return _IPPhoneTemplatesHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract Layouts
		{
			get
			{
				return _Layouts;
			}
			set
			{
				_Layouts = value;
				_LayoutsHasValue = true;
			}
		}
		public bool LayoutsHasValue
		{
			get
			{
				return _LayoutsHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract LicensesAllocationConfiguration
		{
			get
			{
				return _LicensesAllocationConfiguration;
			}
			set
			{
				_LicensesAllocationConfiguration = value;
				_LicensesAllocationConfigurationHasValue = true;
			}
		}
		public bool LicensesAllocationConfigurationHasValue
		{
			get
			{
				return _LicensesAllocationConfigurationHasValue;
			}
		}
		/// <summary>
		/// LineGroups and Lines are separate collections with separate flags. Supplying lines
		/// implies nothing here about line groups.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract LineGroups
		{
			get
			{
				return _LineGroups;
			}
			set
			{
				_LineGroups = value;
				_LineGroupsHasValue = true;
			}
		}
		public bool LineGroupsHasValue
		{
			get
			{
				return _LineGroupsHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract Lines
		{
			get
			{
				return _Lines;
			}
			set
			{
				_Lines = value;
				_LinesHasValue = true;
			}
		}
		public bool LinesHasValue
		{
			get
			{
				return _LinesHasValue;
			}
		}
		/// <summary>
		/// Id collection kept apart from the DefaultLocationConfiguration boolean; each is flagged
		/// only by its own assignment.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract Locations
		{
			get
			{
				return _Locations;
			}
			set
			{
				_Locations = value;
				_LocationsHasValue = true;
			}
		}
		public bool LocationsHasValue
		{
			get
			{
				return _LocationsHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract LogRetrievalAssistantConfiguration
		{
			get
			{
				return _LogRetrievalAssistantConfiguration;
			}
			set
			{
				_LogRetrievalAssistantConfiguration = value;
				_LogRetrievalAssistantConfigurationHasValue = true;
			}
		}
		public bool LogRetrievalAssistantConfigurationHasValue
		{
			get
			{
				return _LogRetrievalAssistantConfigurationHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract MailConfiguration
		{
			get
			{
				return _MailConfiguration;
			}
			set
			{
				_MailConfiguration = value;
				_MailConfigurationHasValue = true;
			}
		}
		public bool MailConfigurationHasValue
		{
			get
			{
				return _MailConfigurationHasValue;
			}
		}
		/// <summary>
		/// Treated no differently from any other boolean setting here. Assignment stores the
		/// contract and raises MasterAdministratorHasValue, with no check on the value or on any
		/// other property.
		/// </summary>
		public InheritableBooleanPropertyDataContract MasterAdministrator
		{
			get
			{
				return _MasterAdministrator;
			}
			set
			{
				_MasterAdministrator = value;
				_MasterAdministratorHasValue = true;
			}
		}
		public bool MasterAdministratorHasValue
		{
			get
			{
				return _MasterAdministratorHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract MediaServersConfiguration
		{
			get
			{
				return _MediaServersConfiguration;
			}
			set
			{
				_MediaServersConfiguration = value;
				_MediaServersConfigurationHasValue = true;
			}
		}
		public bool MediaServersConfigurationHasValue
		{
			get
			{
				return _MediaServersConfigurationHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract MrcpConfiguration
		{
			get
			{
				return _MrcpConfiguration;
			}
			set
			{
				_MrcpConfiguration = value;
				_MrcpConfigurationHasValue = true;
			}
		}
		public bool MrcpConfigurationHasValue
		{
			get
			{
				return _MrcpConfigurationHasValue;
			}
		}
		/// <summary>
		/// Id collection that shares its name stem with the PasswordPoliciesConfiguration boolean
		/// that follows. The two are set and flagged separately.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract PasswordPolicies
		{
			get
			{
				return _PasswordPolicies;
			}
			set
			{
				_PasswordPolicies = value;
				_PasswordPoliciesHasValue = true;
			}
		}
		public bool PasswordPoliciesHasValue
		{
			get
			{
				return _PasswordPoliciesHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract PasswordPoliciesConfiguration
		{
			get
			{
				return _PasswordPoliciesConfiguration;
			}
			set
			{
				_PasswordPoliciesConfiguration = value;
				_PasswordPoliciesConfigurationHasValue = true;
			}
		}
		public bool PasswordPoliciesConfigurationHasValue
		{
			get
			{
				return _PasswordPoliciesConfigurationHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract PeerSitesConfiguration
		{
			get
			{
				return _PeerSitesConfiguration;
			}
			set
			{
				_PeerSitesConfiguration = value;
				_PeerSitesConfigurationHasValue = true;
			}
		}
		public bool PeerSitesConfigurationHasValue
		{
			get
			{
				return _PeerSitesConfigurationHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract PhoneNumbersConfiguration
		{
			get
			{
				return _PhoneNumbersConfiguration;
			}
			set
			{
				_PhoneNumbersConfiguration = value;
				_PhoneNumbersConfigurationHasValue = true;
			}
		}
		public bool PhoneNumbersConfigurationHasValue
		{
			get
			{
				return _PhoneNumbersConfigurationHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract Positions
		{
			get
			{
				return _Positions;
			}
			set
			{
				_Positions = value;
				_PositionsHasValue = true;
			}
		}
		public bool PositionsHasValue
		{
			get
			{
				return _PositionsHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract ProblemReporterConfiguration
		{
			get
			{
				return _ProblemReporterConfiguration;
			}
			set
			{
				_ProblemReporterConfiguration = value;
				_ProblemReporterConfigurationHasValue = true;
			}
		}
		public bool ProblemReporterConfigurationHasValue
		{
			get
			{
				return _ProblemReporterConfigurationHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract QueueControlColumns
		{
			get
			{
				return _QueueControlColumns;
			}
			set
			{
				_QueueControlColumns = value;
				_QueueControlColumnsHasValue = true;
			}
		}
		public bool QueueControlColumnsHasValue
		{
			get
			{
				return _QueueControlColumnsHasValue;
			}
		}
		/// <summary>
		/// ReportLogs and Reports are independent collections, and each HasValue flag reflects only
		/// its own setter.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract ReportLogs
		{
			get
			{
				return _ReportLogs;
			}
			set
			{
				_ReportLogs = value;
				_ReportLogsHasValue = true;
			}
		}
		public bool ReportLogsHasValue
		{
			get
			{
				return _ReportLogsHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract Reports
		{
			get
			{
				return _Reports;
			}
			set
			{
				_Reports = value;
				_ReportsHasValue = true;
			}
		}
		public bool ReportsHasValue
		{
			get
			{
				return _ReportsHasValue;
			}
		}
		/// <summary>
		/// Named without a list suffix yet typed as a grouped id collection. The type, not the
		/// name, decides which contract a caller must supply.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract ResponseManagement
		{
			get
			{
				return _ResponseManagement;
			}
			set
			{
				_ResponseManagement = value;
				_ResponseManagementHasValue = true;
			}
		}
		public bool ResponseManagementHasValue
		{
			get
			{
				return _ResponseManagementHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract Roles
		{
			get
			{
				return _Roles;
			}
			set
			{
				_Roles = value;
				_RolesHasValue = true;
			}
		}
		public bool RolesHasValue
		{
			get
			{
				return _RolesHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract SalesforceCtis
		{
			get
			{
				return _SalesforceCtis;
			}
			set
			{
				_SalesforceCtis = value;
				_SalesforceCtisHasValue = true;
			}
		}
		public bool SalesforceCtisHasValue
		{
			get
			{
				return _SalesforceCtisHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract SametimeConfiguration
		{
			get
			{
				return _SametimeConfiguration;
			}
			set
			{
				_SametimeConfiguration = value;
				_SametimeConfigurationHasValue = true;
			}
		}
		public bool SametimeConfigurationHasValue
		{
			get
			{
				return _SametimeConfigurationHasValue;
			}
		}
		/// <summary>
		/// General schedules collection, distinct from InteractionDialerSchedules; setting this
		/// does not mark that flag.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract Schedules
		{
			get
			{
				return _Schedules;
			}
			set
			{
				_Schedules = value;
				_SchedulesHasValue = true;
			}
		}
		public bool SchedulesHasValue
		{
			get
			{
				return _SchedulesHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract SecureInputForms
		{
			get
			{
				return _SecureInputForms;
			}
			set
			{
				_SecureInputForms = value;
				_SecureInputFormsHasValue = true;
			}
		}
		public bool SecureInputFormsHasValue
		{
			get
			{
				return _SecureInputFormsHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract SelectionRuleList
		{
			get
			{
				return _SelectionRuleList;
			}
			set
			{
				_SelectionRuleList = value;
				_SelectionRuleListHasValue = true;
			}
		}
		public bool SelectionRuleListHasValue
		{
			get
			{
				return _SelectionRuleListHasValue;
			}
		}
		/// <summary>
		/// Despite the singular name, this holds a grouped id collection, stored and flagged like
		/// the plural lists.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract ServerParameter
		{
			get
			{
				return _ServerParameter;
			}
			set
			{
				_ServerParameter = value;
				_ServerParameterHasValue = true;
			}
		}
		public bool ServerParameterHasValue
		{
			get
			{
				return _ServerParameterHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract ServersConfiguration
		{
			get
			{
				return _ServersConfiguration;
			}
			set
			{
				_ServersConfiguration = value;
				_ServersConfigurationHasValue = true;
			}
		}
		public bool ServersConfigurationHasValue
		{
			get
			{
				return _ServersConfigurationHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract SessionManagerServerConfiguration
		{
			get
			{
				return _SessionManagerServerConfiguration;
			}
			set
			{
				_SessionManagerServerConfiguration = value;
				_SessionManagerServerConfigurationHasValue = true;
			}
		}
		public bool SessionManagerServerConfigurationHasValue
		{
			get
			{
				return _SessionManagerServerConfigurationHasValue;
			}
		}
		/// <summary>
		/// Collection next to the SingleSignOnSecureTokenServer boolean below. The two are supplied
		/// and flagged independently.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract SingleSignOnIdentityProviders
		{
			get
			{
				return _SingleSignOnIdentityProviders;
			}
			set
			{
				_SingleSignOnIdentityProviders = value;
				_SingleSignOnIdentityProvidersHasValue = true;
			}
		}
		public bool SingleSignOnIdentityProvidersHasValue
		{
			get
			{
				return _SingleSignOnIdentityProvidersHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract SingleSignOnSecureTokenServer
		{
			get
			{
				return _SingleSignOnSecureTokenServer;
			}
			set
			{
				_SingleSignOnSecureTokenServer = value;
				_SingleSignOnSecureTokenServerHasValue = true;
			}
		}
		public bool SingleSignOnSecureTokenServerHasValue
		{
			get
			{
				return _SingleSignOnSecureTokenServerHasValue;
			}
		}
		/// <summary>
		/// Singular name, collection type: SipBridge holds grouped ids, while SipProxyConfiguration
		/// below holds a boolean contract.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract SipBridge
		{
			get
			{
				return _SipBridge;
			}
			set
			{
				_SipBridge = value;
				_SipBridgeHasValue = true;
			}
		}
		public bool SipBridgeHasValue
		{
			get
			{
				return _SipBridgeHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract SipProxyConfiguration
		{
			get
			{
				return _SipProxyConfiguration;
			}
			set
			{
				_SipProxyConfiguration = value;
				_SipProxyConfigurationHasValue = true;
			}
		}
		public bool SipProxyConfigurationHasValue
		{
			get
			{
				return _SipProxyConfigurationHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract SkillCategories
		{
			get
			{
				return _SkillCategories;
			}
			set
			{
				_SkillCategories = value;
				_SkillCategoriesHasValue = true;
			}
		}
		public bool SkillCategoriesHasValue
		{
			get
			{
				return _SkillCategoriesHasValue;
			}
		}
		public InheritableGroupedConfigurationIdCollectionDataContract Skills
		{
			get
			{
				return _Skills;
			}
			set
			{
				_Skills = value;
				_SkillsHasValue = true;
			}
		}
		public bool SkillsHasValue
		{
			get
			{
				return _SkillsHasValue;
			}
		}
		/// <summary>
		/// Id collection kept apart from the SmsConfiguration boolean. Each flag rises only when
		/// its own property is assigned.
		/// </summary>
		public InheritableGroupedConfigurationIdCollectionDataContract SmsBroker
		{
			get
			{
				return _SmsBroker;
			}
			set
			{
				_SmsBroker = value;
				_SmsBrokerHasValue = true;
			}
		}
		public bool SmsBrokerHasValue
		{
			get
			{
				return _SmsBrokerHasValue;
			}
		}
		public InheritableBooleanPropertyDataContract SmsConfiguration
		{
			get
			{
				return _SmsConfiguration;
			}
			set
			{
				_SmsConfiguration = value;
				_SmsConfigurationHasValue = true;
			}
		}
		public bool SmsConfigurationHasValue
		{
			get
			{
				return _SmsConfigurationHasValue;
			}
		}
		/// <summary>
		/// Boolean contract without a Configuration suffix, handled like the other boolean
		/// settings.
		/// </summary>
		public InheritableBooleanPropertyDataContract SocialMedia
		{
			get
			{
				return _SocialMedia;
			}
			set
			{
				_SocialMedia = value;
				_SocialMediaHasValue = true;
			}
		}
		public bool SocialMediaHasValue
		{
			get
			{
				return _SocialMediaHasValue;
			}
		}
		/// <summary>
		/// Last boolean setting in this group. Neither accessor does more than store or return the
		/// contract, so any inheritance handling is left to whatever consumes the stored value.
		/// </summary>
		public InheritableBooleanPropertyDataContract SpeechRecognitionConfiguration
		{
			get
			{
				return _SpeechRecognitionConfiguration;
			}
			set
			{
				_SpeechRecognitionConfiguration = value;
				_SpeechRecognitionConfigurationHasValue = true;
			}
		}
		/// <summary>
		/// As with every flag here, this getter has no side effects and can be read any number of
		/// times without changing the object's state.
		/// </summary>
		public bool SpeechRecognitionConfigurationHasValue
		{
			get
			{
				return _SpeechRecognitionConfigurationHasValue;
			}
		}
	}
}
