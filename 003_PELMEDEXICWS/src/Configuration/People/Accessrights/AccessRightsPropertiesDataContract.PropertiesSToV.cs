/*
 * Stores a long run of optional settings, each an
 * InheritableGroupedConfigurationIdCollectionDataContract paired with a read-only boolean that
 * records whether the setting was assigned. Every setter writes its value and then raises its own
 * flag, so callers can tell an untouched setting from one set on purpose, even one set to null.
 * Getters only read, and none of the members here clears a flag once it is raised. Code that reads
 * an instance should check the matching HasValue property before trusting the value it guards.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People.Accessrights
{
   public partial class AccessRightsPropertiesDataContract : DataContractBase
   {
      /// <summary>
      /// Has only a getter, so outside code can neither set nor clear this flag; it reports the
      /// private field as it stands at the moment of the call.
      /// </summary>
      public bool SnipUserQueueHasValue
      {
         // Reads the field with no side effects; calling it any number of times never changes the
         // answer.
         get { return _SnipUserQueueHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract SnipWorkgroupQueue
      {
         // Returns the stored field as is; before any assignment this is the field's initial
         // value, which is why SnipWorkgroupQueueHasValue should be checked first.
         get { return _SnipWorkgroupQueue; }
         set
         {
            // The value is written before the flag, and the setter does no null check: assigning
            // null stores null and still raises the flag.
            _SnipWorkgroupQueue = value;
            // This line is what separates 'set to null' from 'never set': after SnipWorkgroupQueue
            // = null, the property reads null while SnipWorkgroupQueueHasValue reads true.
            _SnipWorkgroupQueueHasValue = true;
         }
      }

      /// <summary>
      /// A bool field starts false unless initialized, so this reads false until the setter above
      /// runs at least once. None of these members sets it back to false.
      /// </summary>
      public bool SnipWorkgroupQueueHasValue
      {
         get { return _SnipWorkgroupQueueHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract StatusMessages
      {
         // The getter does not touch _StatusMessagesHasValue, so merely reading StatusMessages
         // never marks it as set.
         get { return _StatusMessages; }
         set
         {
            // Assigning twice, first A and then B, leaves StatusMessages returning B with the flag
            // true; the flag records that an assignment happened, not how many.
            _StatusMessages = value;
            _StatusMessagesHasValue = true;
         }
      }

      /// <summary>
      /// True once any assignment has happened, whatever value was assigned, including the same
      /// value already held or null.
      /// </summary>
      public bool StatusMessagesHasValue
      {
         get { return _StatusMessagesHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract SubstituteQueueControlColumns
      {
         // Hands back the stored reference itself, so changes a caller makes to the returned
         // object's contents do not pass through the setter and do not raise the flag.
         get { return _SubstituteQueueControlColumns; }
         set
         {
            // There is no equality check before the write: assigning the instance already held
            // still runs both lines and raises the flag.
            _SubstituteQueueControlColumns = value;
            _SubstituteQueueControlColumnsHasValue = true;
         }
      }

      /// <summary>
      /// Reflects only whether the setter ran, not whether SubstituteQueueControlColumns now holds
      /// a non-null or non-empty collection.
      /// </summary>
      public bool SubstituteQueueControlColumnsHasValue
      {
         get { return _SubstituteQueueControlColumnsHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract TransferLineQueue
      {
         // Pure read of the field; pair it with TransferLineQueueHasValue to tell an unassigned
         // default apart from an assigned value.
         get { return _TransferLineQueue; }
         set
         {
            _TransferLineQueue = value;
            // Without this line TransferLineQueueHasValue would stay false after an assignment,
            // and a caller checking the flag would treat the assigned value as absent.
            _TransferLineQueueHasValue = true;
         }
      }

      /// <summary>
      /// Read-only to callers; the setter of TransferLineQueue is the only path shown here that
      /// turns it true.
      /// </summary>
      public bool TransferLineQueueHasValue
      {
         get { return _TransferLineQueueHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract TransferStationQueue
      {
         // Returns whatever was last assigned, or the field's initial value when nothing was
         // assigned.
         get { return _TransferStationQueue; }
         set
         {
            // The value and its flag are two separate writes; the flag is raised only after the
            // field holds the new value.
            _TransferStationQueue = value;
            _TransferStationQueueHasValue = true;
         }
      }

      /// <summary>
      /// Once true, stays true for the life of the object as far as these members go.
      /// </summary>
      public bool TransferStationQueueHasValue
      {
         get { return _TransferStationQueueHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract TransferUserQueue
      {
         // Getter has no side effect, so reading TransferUserQueue leaves
         // TransferUserQueueHasValue unchanged.
         get { return _TransferUserQueue; }
         set
         {
            _TransferUserQueue = value;
            // Raised unconditionally: the setter accepts any value, null included, and marks the
            // setting as present.
            _TransferUserQueueHasValue = true;
         }
      }

      /// <summary>
      /// Check this before reading TransferUserQueue; a false here means the setter never ran,
      /// whatever the field currently holds.
      /// </summary>
      public bool TransferUserQueueHasValue
      {
         get { return _TransferUserQueueHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract TransferWorkgroupQueue
      {
         // Returns the stored reference unchanged; no copy is made here on read.
         get { return _TransferWorkgroupQueue; }
         set
         {
            // Stores the reference as given; this setter makes no copy, so later edits to that
            // object's contents show up through the getter without raising anything again.
            _TransferWorkgroupQueue = value;
            _TransferWorkgroupQueueHasValue = true;
         }
      }

      /// <summary>
      /// Tracks assignment only; it does not change if the collection behind TransferWorkgroupQueue
      /// is later altered through its own members.
      /// </summary>
      public bool TransferWorkgroupQueueHasValue
      {
         get { return _TransferWorkgroupQueueHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract TuiPhoneNumberClassifications
      {
         // Plain read of the field; the flag below says whether that value came from an
         // assignment.
         get { return _TuiPhoneNumberClassifications; }
         set
         {
            _TuiPhoneNumberClassifications = value;
            // After TuiPhoneNumberClassifications = x, the next read returns x and
            // TuiPhoneNumberClassificationsHasValue reads true, for any x including null.
            _TuiPhoneNumberClassificationsHasValue = true;
         }
      }

      /// <summary>
      /// False on a fresh object unless the field is initialized; a single assignment flips it to
      /// true.
      /// </summary>
      public bool TuiPhoneNumberClassificationsHasValue
      {
         get { return _TuiPhoneNumberClassificationsHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewAnalyticsDashboards
      {
         // Reading returns the field without checking ViewAnalyticsDashboardsHasValue, so an unset
         // setting and a setting assigned its initial value look the same from this getter alone.
         get { return _ViewAnalyticsDashboards; }
         set
         {
            _ViewAnalyticsDashboards = value;
            // This flag is the only record that ViewAnalyticsDashboards was assigned; the value
            // alone cannot show it.
            _ViewAnalyticsDashboardsHasValue = true;
         }
      }

      /// <summary>
      /// Has no setter, so the flag can only be raised as a side effect of assigning
      /// ViewAnalyticsDashboards.
      /// </summary>
      public bool ViewAnalyticsDashboardsHasValue
      {
         get { return _ViewAnalyticsDashboardsHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewAttendantEmailProfileInSearch
      {
         get { return _ViewAttendantEmailProfileInSearch; }
         set
         {
            _ViewAttendantEmailProfileInSearch = value;
            // Each setting owns its own flag: assigning ViewAttendantEmailProfileInSearch raises
            // only _ViewAttendantEmailProfileInSearchHasValue and leaves the flag of
            // ViewAttendantEmailProfiles untouched.
            _ViewAttendantEmailProfileInSearchHasValue = true;
         }
      }

      public bool ViewAttendantEmailProfileInSearchHasValue
      {
         get { return _ViewAttendantEmailProfileInSearchHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewAttendantEmailProfiles
      {
         get { return _ViewAttendantEmailProfiles; }
         set
         {
            _ViewAttendantEmailProfiles = value;
            // Assigning here does not affect ViewAttendantEmailProfileInSearch; each property and
            // flag pair is independent of the others.
            _ViewAttendantEmailProfilesHasValue = true;
         }
      }

      public bool ViewAttendantEmailProfilesHasValue
      {
         get { return _ViewAttendantEmailProfilesHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewAttendantInboundProfileInSearch
      {
         get { return _ViewAttendantInboundProfileInSearch; }
         set
         {
            _ViewAttendantInboundProfileInSearch = value;
            // Assigning null here still raises the flag, so
            // ViewAttendantInboundProfileInSearchHasValue true does not imply a non-null value.
            _ViewAttendantInboundProfileInSearchHasValue = true;
         }
      }

      public bool ViewAttendantInboundProfileInSearchHasValue
      {
         get { return _ViewAttendantInboundProfileInSearchHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewAttendantInboundProfiles
      {
         get { return _ViewAttendantInboundProfiles; }
         set
         {
            _ViewAttendantInboundProfiles = value;
            _ViewAttendantInboundProfilesHasValue = true;
         }
      }

      /// <summary>
      /// Reads false until ViewAttendantInboundProfiles is assigned, regardless of what any
      /// neighbouring setting holds.
      /// </summary>
      public bool ViewAttendantInboundProfilesHasValue
      {
         get { return _ViewAttendantInboundProfilesHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewAttendantOperatorProfileInSearch
      {
         get { return _ViewAttendantOperatorProfileInSearch; }
         set
         {
            _ViewAttendantOperatorProfileInSearch = value;
            // The flag write follows the value write, so by the time the setter returns both
            // reflect the new assignment.
            _ViewAttendantOperatorProfileInSearchHasValue = true;
         }
      }

      public bool ViewAttendantOperatorProfileInSearchHasValue
      {
         get { return _ViewAttendantOperatorProfileInSearchHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewAttendantOperatorProfiles
      {
         get { return _ViewAttendantOperatorProfiles; }
         set
         {
            _ViewAttendantOperatorProfiles = value;
            _ViewAttendantOperatorProfilesHasValue = true;
         }
      }

      /// <summary>
      /// Answers whether ViewAttendantOperatorProfiles was assigned, not whether it differs from
      /// its initial value.
      /// </summary>
      public bool ViewAttendantOperatorProfilesHasValue
      {
         get { return _ViewAttendantOperatorProfilesHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewAttendantOutboundProfileInSearch
      {
         get { return _ViewAttendantOutboundProfileInSearch; }
         set
         {
            _ViewAttendantOutboundProfileInSearch = value;
            // Raised even when the assigned value equals the one already stored; a repeat
            // assignment is not filtered out.
            _ViewAttendantOutboundProfileInSearchHasValue = true;
         }
      }

      public bool ViewAttendantOutboundProfileInSearchHasValue
      {
         get { return _ViewAttendantOutboundProfileInSearchHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewAttendantOutboundProfiles
      {
         get { return _ViewAttendantOutboundProfiles; }
         set
         {
            _ViewAttendantOutboundProfiles = value;
            _ViewAttendantOutboundProfilesHasValue = true;
         }
      }

      /// <summary>
      /// Stays true after the first assignment to ViewAttendantOutboundProfiles; later assignments
      /// do not lower it.
      /// </summary>
      public bool ViewAttendantOutboundProfilesHasValue
      {
         get { return _ViewAttendantOutboundProfilesHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewCampaignList
      {
         get { return _ViewCampaignList; }
         set
         {
            _ViewCampaignList = value;
            // Any value, null included, marks ViewCampaignList as set; the setter applies no
            // validation.
            _ViewCampaignListHasValue = true;
         }
      }

      public bool ViewCampaignListHasValue
      {
         get { return _ViewCampaignListHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewDataSource
      {
         get { return _ViewDataSource; }
         set
         {
            _ViewDataSource = value;
            // Dropping this line would make ViewDataSource look unset to any caller that checks
            // ViewDataSourceHasValue, even after assignment.
            _ViewDataSourceHasValue = true;
         }
      }

      public bool ViewDataSourceHasValue
      {
         get { return _ViewDataSourceHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewFeedbackSurveys
      {
         get { return _ViewFeedbackSurveys; }
         set
         {
            _ViewFeedbackSurveys = value;
            // Example: a new object reads ViewFeedbackSurveysHasValue false; after
            // ViewFeedbackSurveys = null it reads true while the getter still returns null.
            _ViewFeedbackSurveysHasValue = true;
         }
      }

      public bool ViewFeedbackSurveysHasValue
      {
         get { return _ViewFeedbackSurveysHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewGeneralDirectories
      {
         get { return _ViewGeneralDirectories; }
         set
         {
            _ViewGeneralDirectories = value;
            // Raised together with the value; nothing in the setter checks the previous state of
            // the flag.
            _ViewGeneralDirectoriesHasValue = true;
         }
      }

      public bool ViewGeneralDirectoriesHasValue
      {
         get { return _ViewGeneralDirectoriesHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewHistoricalReports
      {
         get { return _ViewHistoricalReports; }
         set
         {
            _ViewHistoricalReports = value;
            // Assigning ViewHistoricalReports twice keeps the flag true and the getter returns
            // only the most recent value.
            _ViewHistoricalReportsHasValue = true;
         }
      }

      public bool ViewHistoricalReportsHasValue
      {
         get { return _ViewHistoricalReportsHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewIndividualStatistics
      {
         get { return _ViewIndividualStatistics; }
         set
         {
            _ViewIndividualStatistics = value;
            // Like every setter here, stores first and flags second, with no check on the incoming
            // value.
            _ViewIndividualStatisticsHasValue = true;
         }
      }

      public bool ViewIndividualStatisticsHasValue
      {
         get { return _ViewIndividualStatisticsHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewLayoutList
      {
         get { return _ViewLayoutList; }
         set
         {
            _ViewLayoutList = value;
            // Marks ViewLayoutList as assigned; the getter above does not consult this flag.
            _ViewLayoutListHasValue = true;
         }
      }

      public bool ViewLayoutListHasValue
      {
         get { return _ViewLayoutListHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewLineQueue
      {
         get { return _ViewLineQueue; }
         set
         {
            _ViewLineQueue = value;
            _ViewLineQueueHasValue = true;
         }
      }

      public bool ViewLineQueueHasValue
      {
         get { return _ViewLineQueueHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewModifyOptimizerAll
      {
         get { return _ViewModifyOptimizerAll; }
         set
         {
            _ViewModifyOptimizerAll = value;
            // Raised unconditionally whenever ViewModifyOptimizerAll is assigned, independent of
            // the separate optimizer settings that follow.
            _ViewModifyOptimizerAllHasValue = true;
         }
      }

      public bool ViewModifyOptimizerAllHasValue
      {
         get { return _ViewModifyOptimizerAllHasValue; }
      }
      
      //========================
      
      public InheritableGroupedConfigurationIdCollectionDataContract ViewOptimizerForecasts
      {
         get { return _ViewOptimizerForecasts; }
         set
         {
            _ViewOptimizerForecasts = value;
            // Assigning ViewOptimizerForecasts raises only its own flag;
            // ViewModifyOptimizerAllHasValue is not affected.
            _ViewOptimizerForecastsHasValue = true;
         }
      }

      public bool ViewOptimizerForecastsHasValue
      {
         get { return _ViewOptimizerForecastsHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewOptimizerSchedulingUnits
      {
         get { return _ViewOptimizerSchedulingUnits; }
         set
         {
            _ViewOptimizerSchedulingUnits = value;
            // Records assignment of ViewOptimizerSchedulingUnits alone; the other scheduling unit
            // settings keep their own flags.
            _ViewOptimizerSchedulingUnitsHasValue = true;
         }
      }

      public bool ViewOptimizerSchedulingUnitsHasValue
      {
         get { return _ViewOptimizerSchedulingUnitsHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewPositionsList
      {
         get { return _ViewPositionsList; }
         set
         {
            _ViewPositionsList = value;
            _ViewPositionsListHasValue = true;
         }
      }

      public bool ViewPositionsListHasValue
      {
         get { return _ViewPositionsListHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewProcessList
      {
         get { return _ViewProcessList; }
         set
         {
            _ViewProcessList = value;
            // The flag records that ViewProcessList was written, even when the written value is
            // null or the same instance.
            _ViewProcessListHasValue = true;
         }
      }

      public bool ViewProcessListHasValue
      {
         get { return _ViewProcessListHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewQueueControlColumns
      {
         get { return _ViewQueueControlColumns; }
         set
         {
            _ViewQueueControlColumns = value;
            // Assigning ViewQueueControlColumns does not touch
            // SubstituteQueueControlColumnsHasValue; the two columns settings are tracked
            // separately.
            _ViewQueueControlColumnsHasValue = true;
         }
      }

      public bool ViewQueueControlColumnsHasValue
      {
         get { return _ViewQueueControlColumnsHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewRecorderQuestionnaires
      {
         get { return _ViewRecorderQuestionnaires; }
         set
         {
            _ViewRecorderQuestionnaires = value;
            _ViewRecorderQuestionnairesHasValue = true;
         }
      }

      public bool ViewRecorderQuestionnairesHasValue
      {
         get { return _ViewRecorderQuestionnairesHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewReport
      {
         get { return _ViewReport; }
         set
         {
            _ViewReport = value;
            // After ViewReport is assigned this stays true; none of these members lowers it again.
            _ViewReportHasValue = true;
         }
      }

      public bool ViewReportHasValue
      {
         get { return _ViewReportHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewSchedulingUnitAgentConstraints
      {
         get { return _ViewSchedulingUnitAgentConstraints; }
         set
         {
            _ViewSchedulingUnitAgentConstraints = value;
            // Marks ViewSchedulingUnitAgentConstraints as present for callers that check its
            // HasValue property.
            _ViewSchedulingUnitAgentConstraintsHasValue = true;
         }
      }

      public bool ViewSchedulingUnitAgentConstraintsHasValue
      {
         get { return _ViewSchedulingUnitAgentConstraintsHasValue; }
      }
      
      //========================
      
      public InheritableGroupedConfigurationIdCollectionDataContract ViewSchedulingUnitAgentGroups
      {
         get { return _ViewSchedulingUnitAgentGroups; }
         set
         {
            _ViewSchedulingUnitAgentGroups = value;
            _ViewSchedulingUnitAgentGroupsHasValue = true;
         }
      }

      public bool ViewSchedulingUnitAgentGroupsHasValue
      {
         get { return _ViewSchedulingUnitAgentGroupsHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewSchedulingUnitConfiguration
      {
         get { return _ViewSchedulingUnitConfiguration; }
         set
         {
            _ViewSchedulingUnitConfiguration = value;
            // Raised on every assignment; a caller cannot assign ViewSchedulingUnitConfiguration
            // without also marking it as set.
            _ViewSchedulingUnitConfigurationHasValue = true;
         }
      }

      public bool ViewSchedulingUnitConfigurationHasValue
      {
         get { return _ViewSchedulingUnitConfigurationHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewSchedulingUnitIntradayMonitoring
      {
         get { return _ViewSchedulingUnitIntradayMonitoring; }
         set
         {
            _ViewSchedulingUnitIntradayMonitoring = value;
            _ViewSchedulingUnitIntradayMonitoringHasValue = true;
         }
      }

      public bool ViewSchedulingUnitIntradayMonitoringHasValue
      {
         get { return _ViewSchedulingUnitIntradayMonitoringHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewSchedulingUnitListRealTimeAdherence
      {
         get { return _ViewSchedulingUnitListRealTimeAdherence; }
         set
         {
            _ViewSchedulingUnitListRealTimeAdherence = value;
            // Same two-step pattern: the value first, then its own flag, with no shared state
            // between settings.
            _ViewSchedulingUnitListRealTimeAdherenceHasValue = true;
         }
      }

      public bool ViewSchedulingUnitListRealTimeAdherenceHasValue
      {
         get { return _ViewSchedulingUnitListRealTimeAdherenceHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewSchedulingUnitSchedulePreferences
      {
         get { return _ViewSchedulingUnitSchedulePreferences; }
         set
         {
            _ViewSchedulingUnitSchedulePreferences = value;
            _ViewSchedulingUnitSchedulePreferencesHasValue = true;
         }
      }

      public bool ViewSchedulingUnitSchedulePreferencesHasValue
      {
         get { return _ViewSchedulingUnitSchedulePreferencesHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewSchedulingUnitSchedules
      {
         get { return _ViewSchedulingUnitSchedules; }
         set
         {
            _ViewSchedulingUnitSchedules = value;
            // Raised even for null, so a true ViewSchedulingUnitSchedulesHasValue still calls for
            // a null check before use.
            _ViewSchedulingUnitSchedulesHasValue = true;
         }
      }

      public bool ViewSchedulingUnitSchedulesHasValue
      {
         get { return _ViewSchedulingUnitSchedulesHasValue; }
      }
      
      //========================
      
      public InheritableGroupedConfigurationIdCollectionDataContract ViewSchedulingUnitShiftRotations
      {
         get { return _ViewSchedulingUnitShiftRotations; }
         set
         {
            _ViewSchedulingUnitShiftRotations = value;
            _ViewSchedulingUnitShiftRotationsHasValue = true;
         }
      }

      public bool ViewSchedulingUnitShiftRotationsHasValue
      {
         get { return _ViewSchedulingUnitShiftRotationsHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewSchedulingUnitShifts
      {
         get { return _ViewSchedulingUnitShifts; }
         set
         {
            _ViewSchedulingUnitShifts = value;
            // Setting ViewSchedulingUnitShifts does not raise
            // ViewSchedulingUnitShiftRotationsHasValue, even though the names share a prefix.
            _ViewSchedulingUnitShiftsHasValue = true;
         }
      }

      public bool ViewSchedulingUnitShiftsHasValue
      {
         get { return _ViewSchedulingUnitShiftsHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewSchedulingUnitTimeoffRequests
      {
         get { return _ViewSchedulingUnitTimeoffRequests; }
         set
         {
            _ViewSchedulingUnitTimeoffRequests = value;
            _ViewSchedulingUnitTimeoffRequestsHasValue = true;
         }
      }

      public bool ViewSchedulingUnitTimeoffRequestsHasValue
      {
         get { return _ViewSchedulingUnitTimeoffRequestsHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewSkillList
      {
         get { return _ViewSkillList; }
         set
         {
            _ViewSkillList = value;
            // Assignment alone raises this; nothing here inspects the contents of the value passed
            // to ViewSkillList.
            _ViewSkillListHasValue = true;
         }
      }

      public bool ViewSkillListHasValue
      {
         get { return _ViewSkillListHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewStationGroups
      {
         get { return _ViewStationGroups; }
         set
         {
            _ViewStationGroups = value;
            _ViewStationGroupsHasValue = true;
         }
      }

      public bool ViewStationGroupsHasValue
      {
         get { return _ViewStationGroupsHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewStationGroupsInSearch
      {
         get { return _ViewStationGroupsInSearch; }
         set
         {
            _ViewStationGroupsInSearch = value;
            // Separate from ViewStationGroupsHasValue: assigning the InSearch setting leaves the
            // other flag as it was.
            _ViewStationGroupsInSearchHasValue = true;
         }
      }

      public bool ViewStationGroupsInSearchHasValue
      {
         get { return _ViewStationGroupsInSearchHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewStationQueue
      {
         get { return _ViewStationQueue; }
         set
         {
            _ViewStationQueue = value;
            _ViewStationQueueHasValue = true;
         }
      }

      public bool ViewStationQueueHasValue
      {
         get { return _ViewStationQueueHasValue; }
      }
      
      //========================
      
      public InheritableGroupedConfigurationIdCollectionDataContract ViewStationQueueInSearch
      {
         get { return _ViewStationQueueInSearch; }
         set
         {
            _ViewStationQueueInSearch = value;
            // Tracked apart from ViewStationQueue; each of the two settings needs its own
            // assignment to raise its flag.
            _ViewStationQueueInSearchHasValue = true;
         }
      }

      public bool ViewStationQueueInSearchHasValue
      {
         get { return _ViewStationQueueInSearchHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewStatusColumns
      {
         get { return _ViewStatusColumns; }
         set
         {
            _ViewStatusColumns = value;
            _ViewStatusColumnsHasValue = true;
         }
      }

      public bool ViewStatusColumnsHasValue
      {
         get { return _ViewStatusColumnsHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewUserInteractionHistory
      {
         get { return _ViewUserInteractionHistory; }
         set
         {
            _ViewUserInteractionHistory = value;
            // Raised whenever ViewUserInteractionHistory is assigned, including a repeat
            // assignment of the value already held.
            _ViewUserInteractionHistoryHasValue = true;
         }
      }

      public bool ViewUserInteractionHistoryHasValue
      {
         get { return _ViewUserInteractionHistoryHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewUserQueue
      {
         get { return _ViewUserQueue; }
         set
         {
            _ViewUserQueue = value;
            _ViewUserQueueHasValue = true;
         }
      }

      public bool ViewUserQueueHasValue
      {
         get { return _ViewUserQueueHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewWorkgroup
      {
         get { return _ViewWorkgroup; }
         set
         {
            _ViewWorkgroup = value;
            // Setting ViewWorkgroup does not mark ViewWorkgroupQueue or ViewWorkgroupStatistics;
            // each keeps its own flag.
            _ViewWorkgroupHasValue = true;
         }
      }

      public bool ViewWorkgroupHasValue
      {
         get { return _ViewWorkgroupHasValue; }
      }
      
      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewWorkgroupQueue
      {
         get { return _ViewWorkgroupQueue; }
         set
         {
            _ViewWorkgroupQueue = value;
            _ViewWorkgroupQueueHasValue = true;
         }
      }

      public bool ViewWorkgroupQueueHasValue
      {
         get { return _ViewWorkgroupQueueHasValue; }
      }
      
      //========================
      
      public InheritableGroupedConfigurationIdCollectionDataContract ViewWorkgroupQueueInSearch
      {
         get { return _ViewWorkgroupQueueInSearch; }
         set
         {
            _ViewWorkgroupQueueInSearch = value;
            // Independent of ViewWorkgroupQueueHasValue; assigning one of these two settings
            // leaves the other's flag unchanged.
            _ViewWorkgroupQueueInSearchHasValue = true;
         }
      }

      public bool ViewWorkgroupQueueInSearchHasValue
      {
         get { return _ViewWorkgroupQueueInSearchHasValue; }
      }

      //========================

      public InheritableGroupedConfigurationIdCollectionDataContract ViewWorkgroupStatistics
      {
         get { return _ViewWorkgroupStatistics; }
         set
         {
            _ViewWorkgroupStatistics = value;
            // Last of the pairs, same rule: the value is stored, then the flag is raised, and no
            // member here clears it afterwards.
            _ViewWorkgroupStatisticsHasValue = true;
         }
      }

      public bool ViewWorkgroupStatisticsHasValue
      {
         // Reads false until ViewWorkgroupStatistics is assigned, then true; it never reflects the
         // collection's contents.
         get { return _ViewWorkgroupStatisticsHasValue; }
      }
   }
}
