/*
 * Stores one access-rights setting per property, each paired with a read-only flag that turns true
 * the first time that property's setter runs. A value and its flag form the only shared state:
 * setting one property leaves every other value and flag as it was. Because the flag is raised
 * even for a null assignment, it tells a setting explicitly set to null apart from one never
 * assigned, so whether a right was supplied should be read from the flag rather than from a null
 * test on the value. Nothing in these members sets a flag back to false. All but one property hold
 * an InheritableGroupedConfigurationIdCollectionDataContract; CanEditAccessRights holds an
 * InheritableBooleanPropertyDataContract.
 */
using System;
using System.ServiceModel;
using System.Xml.Serialization;
using PELMEDEX.WebServices.Core;


namespace PELMEDEX.ICWS.Configuration.People.Accessrights
{
    public partial class AccessRightsPropertiesDataContract : DataContractBase
    {
        /// <summary>
        /// The getter hands back whatever was last stored, with no defaulting or validation. The
        /// setter stores the value and then marks ActivateOthersHasValue true, so through this
        /// property the value and its flag always change together.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ActivateOthers
        {
            get
            {
                return _ActivateOthers;
            }
            set
            {
                _ActivateOthers = value;
                // The flag is raised even when value is null: ActivateOthers = null leaves
                // ActivateOthers returning null but ActivateOthersHasValue returning true, which
                // keeps an explicit null distinguishable from an untouched setting.
                _ActivateOthersHasValue = true;
            }

        }

        /// <summary>
        /// There is no setter, so only the ActivateOthers setter can change this flag, and it only
        /// ever writes true; reading ActivateOthers never touches it.
        /// </summary>
        public Boolean ActivateOthersHasValue
        {
            get
            {
                return _ActivateOthersHasValue;
            }

        }

        /// <summary>
        /// Setting ActivateSelf has no effect on ActivateOthersHasValue or any other flag; each
        /// right keeps its own independent value-and-flag pair.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ActivateSelf
        {
            get
            {
                return _ActivateSelf;
            }
            set
            {
                _ActivateSelf = value;
                _ActivateSelfHasValue = true;
            }

        }

        /// <summary>
        /// Stays true after the first assignment to ActivateSelf. Assigning twice in a row with
        /// different collections keeps it true and keeps only the second collection.
        /// </summary>
        public Boolean ActivateSelfHasValue
        {
            get
            {
                return _ActivateSelfHasValue;
            }

        }

        /// <summary>
        /// The one property here typed InheritableBooleanPropertyDataContract rather than a grouped
        /// id collection, but it follows the same rule: any assignment, null included, sets
        /// CanEditAccessRightsHasValue.
        /// </summary>
        public InheritableBooleanPropertyDataContract CanEditAccessRights
        {
            get
            {
                return _CanEditAccessRights;
            }
            set
            {
                _CanEditAccessRights = value;
                _CanEditAccessRightsHasValue = true;
            }

        }

        /// <summary>
        /// To learn whether CanEditAccessRights was supplied, check this flag, since a null from
        /// the getter can mean either never set or explicitly set to null.
        /// </summary>
        public Boolean CanEditAccessRightsHasValue
        {
            get
            {
                return _CanEditAccessRightsHasValue;
            }

        }

        /// <summary>
        /// Changes made inside the object returned by the ChangeUserStatus getter do not pass
        /// through this setter, so they leave ChangeUserStatusHasValue as it was; only assigning a
        /// whole object raises it.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ChangeUserStatus
        {
            get
            {
                return _ChangeUserStatus;
            }
            set
            {
                _ChangeUserStatus = value;
                _ChangeUserStatusHasValue = true;
            }

        }

        /// <summary>
        /// Example: after ChangeUserStatus = c this returns true, and after a later
        /// ChangeUserStatus = null it still returns true while the getter returns null.
        /// </summary>
        public Boolean ChangeUserStatusHasValue
        {
            get
            {
                return _ChangeUserStatusHasValue;
            }

        }

        /// <summary>
        /// ClientButtons accepts any value without checks, and the getter later returns exactly
        /// what was stored.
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

        /// <summary>
        /// True means the ClientButtons setter ran at least once, not that the stored collection
        /// has any entries.
        /// </summary>
        public Boolean ClientButtonsHasValue
        {
            get
            {
                return _ClientButtonsHasValue;
            }

        }

        /// <summary>
        /// CoachLineQueue is one of four Coach* queue rights (line, station, user, workgroup).
        /// Setting it leaves the CoachStationQueue, CoachUserQueue and CoachWorkgroupQueue values
        /// and flags unchanged.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract CoachLineQueue
        {
            get
            {
                return _CoachLineQueue;
            }
            set
            {
                _CoachLineQueue = value;
                _CoachLineQueueHasValue = true;
            }

        }

        /// <summary>
        /// No member here clears this flag, so once CoachLineQueue has been assigned, the instance
        /// reports it as supplied for the rest of its life.
        /// </summary>
        public Boolean CoachLineQueueHasValue
        {
            get
            {
                return _CoachLineQueueHasValue;
            }

        }

        /// <summary>
        /// Assigning the same CoachStationQueue object twice is harmless: the value is overwritten
        /// with itself and CoachStationQueueHasValue stays true.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract CoachStationQueue
        {
            get
            {
                return _CoachStationQueue;
            }
            set
            {
                _CoachStationQueue = value;
                _CoachStationQueueHasValue = true;
            }

        }

        public Boolean CoachStationQueueHasValue
        {
            get
            {
                return _CoachStationQueueHasValue;
            }

        }

        /// <summary>
        /// Reading CoachUserQueue before any assignment returns the stored field as it is and does
        /// not raise CoachUserQueueHasValue; only a write does.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract CoachUserQueue
        {
            get
            {
                return _CoachUserQueue;
            }
            set
            {
                _CoachUserQueue = value;
                _CoachUserQueueHasValue = true;
            }

        }

        /// <summary>
        /// True from the first CoachUserQueue assignment onward, regardless of the value assigned.
        /// </summary>
        public Boolean CoachUserQueueHasValue
        {
            get
            {
                return _CoachUserQueueHasValue;
            }

        }

        /// <summary>
        /// The setter writes the value first and the flag second, so once it returns, the getter
        /// and CoachWorkgroupQueueHasValue both reflect the assignment.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract CoachWorkgroupQueue
        {
            get
            {
                return _CoachWorkgroupQueue;
            }
            set
            {
                _CoachWorkgroupQueue = value;
                _CoachWorkgroupQueueHasValue = true;
            }

        }

        /// <summary>
        /// Example: assigning CoachWorkgroupQueue alone makes this true, while the flags of all
        /// other properties are left as they were.
        /// </summary>
        public Boolean CoachWorkgroupQueueHasValue
        {
            get
            {
                return _CoachWorkgroupQueueHasValue;
            }

        }

        /// <summary>
        /// CreateOptimizerForecasts opens the Create* rights. Each has its own value and flag, so
        /// setting one create right says nothing about another.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract CreateOptimizerForecasts
        {
            get
            {
                return _CreateOptimizerForecasts;
            }
            set
            {
                _CreateOptimizerForecasts = value;
                _CreateOptimizerForecastsHasValue = true;
            }

        }

        /// <summary>
        /// Tracks CreateOptimizerForecasts only; DeleteOptimizerForecastsHasValue and
        /// ModifyOptimizerForecastsHasValue are separate flags raised by their own setters.
        /// </summary>
        public Boolean CreateOptimizerForecastsHasValue
        {
            get
            {
                return _CreateOptimizerForecastsHasValue;
            }

        }

        /// <summary>
        /// The getter returns the stored CreateSchedulingUnitAgentConstraints value unchanged, so a
        /// null read here is ambiguous on its own and needs
        /// CreateSchedulingUnitAgentConstraintsHasValue to interpret.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract CreateSchedulingUnitAgentConstraints
        {
            get
            {
                return _CreateSchedulingUnitAgentConstraints;
            }
            set
            {
                _CreateSchedulingUnitAgentConstraints = value;
                _CreateSchedulingUnitAgentConstraintsHasValue = true;
            }

        }

        /// <summary>
        /// Example: an instance that only had CreateSchedulingUnitAgentGroups set still reports
        /// this flag as it started, because that other setter does not touch it.
        /// </summary>
        public Boolean CreateSchedulingUnitAgentConstraintsHasValue
        {
            get
            {
                return _CreateSchedulingUnitAgentConstraintsHasValue;
            }

        }

        /// <summary>
        /// Any value assigned to CreateSchedulingUnitAgentGroups, whatever its contents and null
        /// included, counts as supplied once the setter runs.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract CreateSchedulingUnitAgentGroups
        {
            get
            {
                return _CreateSchedulingUnitAgentGroups;
            }
            set
            {
                _CreateSchedulingUnitAgentGroups = value;
                _CreateSchedulingUnitAgentGroupsHasValue = true;
            }

        }

        public Boolean CreateSchedulingUnitAgentGroupsHasValue
        {
            get
            {
                return _CreateSchedulingUnitAgentGroupsHasValue;
            }

        }

        /// <summary>
        /// Storing CreateSchedulingUnitSchedules replaces any earlier value outright; nothing is
        /// merged with the previous collection.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract CreateSchedulingUnitSchedules
        {
            get
            {
                return _CreateSchedulingUnitSchedules;
            }
            set
            {
                _CreateSchedulingUnitSchedules = value;
                _CreateSchedulingUnitSchedulesHasValue = true;
            }

        }

        /// <summary>
        /// Once true, it stays true even if CreateSchedulingUnitSchedules is later set to null.
        /// </summary>
        public Boolean CreateSchedulingUnitSchedulesHasValue
        {
            get
            {
                return _CreateSchedulingUnitSchedulesHasValue;
            }

        }

        /// <summary>
        /// CreateSchedulingUnitShiftRotations uses the same store-then-flag pattern. These members
        /// give no way to assign the value without also raising its flag.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract CreateSchedulingUnitShiftRotations
        {
            get
            {
                return _CreateSchedulingUnitShiftRotations;
            }
            set
            {
                _CreateSchedulingUnitShiftRotations = value;
                _CreateSchedulingUnitShiftRotationsHasValue = true;
            }

        }

        /// <summary>
        /// Reports whether CreateSchedulingUnitShiftRotations was ever assigned, not whether its
        /// current value is non-null.
        /// </summary>
        public Boolean CreateSchedulingUnitShiftRotationsHasValue
        {
            get
            {
                return _CreateSchedulingUnitShiftRotationsHasValue;
            }

        }

        /// <summary>
        /// Setting CreateSchedulingUnitShifts does not affect CreateSchedulingUnitShiftRotations,
        /// even though the names share a prefix; the two pairs are separate.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract CreateSchedulingUnitShifts
        {
            get
            {
                return _CreateSchedulingUnitShifts;
            }
            set
            {
                _CreateSchedulingUnitShifts = value;
                _CreateSchedulingUnitShiftsHasValue = true;
            }

        }

        /// <summary>
        /// Since the setter only ever writes true and nothing here writes false, a false result
        /// means the CreateSchedulingUnitShifts setter has not run on this instance.
        /// </summary>
        public Boolean CreateSchedulingUnitShiftsHasValue
        {
            get
            {
                return _CreateSchedulingUnitShiftsHasValue;
            }

        }

        /// <summary>
        /// Assigning CreateSchedulingUnitTimeoffRequests twice, first with a and then with b,
        /// leaves b in place and this property's flag true after both.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract CreateSchedulingUnitTimeoffRequests
        {
            get
            {
                return _CreateSchedulingUnitTimeoffRequests;
            }
            set
            {
                _CreateSchedulingUnitTimeoffRequests = value;
                _CreateSchedulingUnitTimeoffRequestsHasValue = true;
            }

        }

        public Boolean CreateSchedulingUnitTimeoffRequestsHasValue
        {
            get
            {
                return _CreateSchedulingUnitTimeoffRequestsHasValue;
            }

        }

        /// <summary>
        /// DeleteOptimizerForecasts opens the Delete* rights, which mirror the Create* names one
        /// for one. Each Delete* right is stored and flagged separately from its Create*
        /// counterpart.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract DeleteOptimizerForecasts
        {
            get
            {
                return _DeleteOptimizerForecasts;
            }
            set
            {
                _DeleteOptimizerForecasts = value;
                _DeleteOptimizerForecastsHasValue = true;
            }

        }

        /// <summary>
        /// True after any DeleteOptimizerForecasts assignment, even one that stores the same value
        /// the getter already returned.
        /// </summary>
        public Boolean DeleteOptimizerForecastsHasValue
        {
            get
            {
                return _DeleteOptimizerForecastsHasValue;
            }

        }

        /// <summary>
        /// The getter has no side effects, so reading DeleteSchedulingUnitAgentConstraints any
        /// number of times leaves its flag untouched.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract DeleteSchedulingUnitAgentConstraints
        {
            get
            {
                return _DeleteSchedulingUnitAgentConstraints;
            }
            set
            {
                _DeleteSchedulingUnitAgentConstraints = value;
                _DeleteSchedulingUnitAgentConstraintsHasValue = true;
            }

        }

        /// <summary>
        /// Example: setting CreateSchedulingUnitAgentConstraints makes that flag true but leaves
        /// this one as it was.
        /// </summary>
        public Boolean DeleteSchedulingUnitAgentConstraintsHasValue
        {
            get
            {
                return _DeleteSchedulingUnitAgentConstraintsHasValue;
            }

        }

        /// <summary>
        /// The setter performs no null check, so DeleteSchedulingUnitAgentGroups = null is accepted
        /// and still recorded as supplied.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract DeleteSchedulingUnitAgentGroups
        {
            get
            {
                return _DeleteSchedulingUnitAgentGroups;
            }
            set
            {
                _DeleteSchedulingUnitAgentGroups = value;
                _DeleteSchedulingUnitAgentGroupsHasValue = true;
            }

        }

        public Boolean DeleteSchedulingUnitAgentGroupsHasValue
        {
            get
            {
                return _DeleteSchedulingUnitAgentGroupsHasValue;
            }

        }

        /// <summary>
        /// Edits made to the object returned by DeleteSchedulingUnitSchedules bypass this setter,
        /// so DeleteSchedulingUnitSchedulesHasValue does not reflect them.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract DeleteSchedulingUnitSchedules
        {
            get
            {
                return _DeleteSchedulingUnitSchedules;
            }
            set
            {
                _DeleteSchedulingUnitSchedules = value;
                _DeleteSchedulingUnitSchedulesHasValue = true;
            }

        }

        /// <summary>
        /// Test this rather than comparing DeleteSchedulingUnitSchedules with null when deciding
        /// whether the setting was supplied.
        /// </summary>
        public Boolean DeleteSchedulingUnitSchedulesHasValue
        {
            get
            {
                return _DeleteSchedulingUnitSchedulesHasValue;
            }

        }

        /// <summary>
        /// The last assignment to DeleteSchedulingUnitShiftRotations wins and earlier values are
        /// dropped, though the flag records that at least one assignment happened.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract DeleteSchedulingUnitShiftRotations
        {
            get
            {
                return _DeleteSchedulingUnitShiftRotations;
            }
            set
            {
                _DeleteSchedulingUnitShiftRotations = value;
                _DeleteSchedulingUnitShiftRotationsHasValue = true;
            }

        }

        public Boolean DeleteSchedulingUnitShiftRotationsHasValue
        {
            get
            {
                return _DeleteSchedulingUnitShiftRotationsHasValue;
            }

        }

        /// <summary>
        /// DeleteSchedulingUnitShifts returns exactly the value passed in; the getter substitutes
        /// nothing when the stored value is null.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract DeleteSchedulingUnitShifts
        {
            get
            {
                return _DeleteSchedulingUnitShifts;
            }
            set
            {
                _DeleteSchedulingUnitShifts = value;
                _DeleteSchedulingUnitShiftsHasValue = true;
            }

        }

        /// <summary>
        /// Covers DeleteSchedulingUnitShifts alone; DeleteSchedulingUnitShiftRotations has its own
        /// flag.
        /// </summary>
        public Boolean DeleteSchedulingUnitShiftsHasValue
        {
            get
            {
                return _DeleteSchedulingUnitShiftsHasValue;
            }

        }

        /// <summary>
        /// Assigning DeleteSchedulingUnitTimeoffRequests marks only that right as supplied;
        /// CreateSchedulingUnitTimeoffRequestsHasValue and
        /// ModifySchedulingUnitTimeoffRequestsHasValue are untouched.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract DeleteSchedulingUnitTimeoffRequests
        {
            get
            {
                return _DeleteSchedulingUnitTimeoffRequests;
            }
            set
            {
                _DeleteSchedulingUnitTimeoffRequests = value;
                _DeleteSchedulingUnitTimeoffRequestsHasValue = true;
            }

        }

        public Boolean DeleteSchedulingUnitTimeoffRequestsHasValue
        {
            get
            {
                return _DeleteSchedulingUnitTimeoffRequestsHasValue;
            }

        }

        /// <summary>
        /// DisconnectLineQueue is the first of four Disconnect* queue rights (line, station, user,
        /// workgroup), each a separate value-and-flag pair.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract DisconnectLineQueue
        {
            get
            {
                return _DisconnectLineQueue;
            }
            set
            {
                _DisconnectLineQueue = value;
                _DisconnectLineQueueHasValue = true;
            }

        }

        /// <summary>
        /// Example: DisconnectLineQueue = x followed by DisconnectLineQueue = null gives null from
        /// the getter and true from this flag.
        /// </summary>
        public Boolean DisconnectLineQueueHasValue
        {
            get
            {
                return _DisconnectLineQueueHasValue;
            }

        }

        /// <summary>
        /// Setting DisconnectStationQueue changes neither DisconnectLineQueue nor its flag.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract DisconnectStationQueue
        {
            get
            {
                return _DisconnectStationQueue;
            }
            set
            {
                _DisconnectStationQueue = value;
                _DisconnectStationQueueHasValue = true;
            }

        }

        public Boolean DisconnectStationQueueHasValue
        {
            get
            {
                return _DisconnectStationQueueHasValue;
            }

        }

        /// <summary>
        /// The DisconnectUserQueue getter returns the stored value even when the setter has never
        /// run, so pair every read with DisconnectUserQueueHasValue wherever the difference
        /// matters.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract DisconnectUserQueue
        {
            get
            {
                return _DisconnectUserQueue;
            }
            set
            {
                _DisconnectUserQueue = value;
                _DisconnectUserQueueHasValue = true;
            }

        }

        public Boolean DisconnectUserQueueHasValue
        {
            get
            {
                return _DisconnectUserQueueHasValue;
            }

        }

        /// <summary>
        /// The setter does nothing beyond storing DisconnectWorkgroupQueue and raising its flag; it
        /// neither notifies nor validates.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract DisconnectWorkgroupQueue
        {
            get
            {
                return _DisconnectWorkgroupQueue;
            }
            set
            {
                _DisconnectWorkgroupQueue = value;
                _DisconnectWorkgroupQueueHasValue = true;
            }

        }

        /// <summary>
        /// A false result means that no assignment to DisconnectWorkgroupQueue has gone through
        /// these members on this instance.
        /// </summary>
        public Boolean DisconnectWorkgroupQueueHasValue
        {
            get
            {
                return _DisconnectWorkgroupQueueHasValue;
            }

        }

        /// <summary>
        /// EFaqs is stored as given, with no validation of its contents here.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract EFaqs
        {
            get
            {
                return _EFaqs;
            }
            set
            {
                _EFaqs = value;
                _EFaqsHasValue = true;
            }

        }

        /// <summary>
        /// Example: assigning EFaqs once, with any value including null, makes this true for the
        /// rest of the instance's life.
        /// </summary>
        public Boolean EFaqsHasValue
        {
            get
            {
                return _EFaqsHasValue;
            }

        }

        /// <summary>
        /// FollowMePhoneNumberClassifications, ForwardPhoneNumberClassifications and
        /// PhoneNumberClassifications are three distinct rights; setting one never raises the
        /// others' flags.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract FollowMePhoneNumberClassifications
        {
            get
            {
                return _FollowMePhoneNumberClassifications;
            }
            set
            {
                _FollowMePhoneNumberClassifications = value;
                _FollowMePhoneNumberClassificationsHasValue = true;
            }

        }

        /// <summary>
        /// To learn whether FollowMePhoneNumberClassifications was supplied, read this flag rather
        /// than the value.
        /// </summary>
        public Boolean FollowMePhoneNumberClassificationsHasValue
        {
            get
            {
                return _FollowMePhoneNumberClassificationsHasValue;
            }

        }

        /// <summary>
        /// Reassigning ForwardPhoneNumberClassifications overwrites the earlier value, and its flag
        /// is simply set true again.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ForwardPhoneNumberClassifications
        {
            get
            {
                return _ForwardPhoneNumberClassifications;
            }
            set
            {
                _ForwardPhoneNumberClassifications = value;
                _ForwardPhoneNumberClassificationsHasValue = true;
            }

        }

        public Boolean ForwardPhoneNumberClassificationsHasValue
        {
            get
            {
                return _ForwardPhoneNumberClassificationsHasValue;
            }

        }

        /// <summary>
        /// HoldStationQueue and HoldUserQueue are the two Hold* rights here, each with its own
        /// flag.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract HoldStationQueue
        {
            get
            {
                return _HoldStationQueue;
            }
            set
            {
                _HoldStationQueue = value;
                _HoldStationQueueHasValue = true;
            }

        }

        /// <summary>
        /// Becomes true once HoldStationQueue is assigned; reading HoldUserQueue or its flag has no
        /// bearing on it.
        /// </summary>
        public Boolean HoldStationQueueHasValue
        {
            get
            {
                return _HoldStationQueueHasValue;
            }

        }

        /// <summary>
        /// The setter accepts null for HoldUserQueue and still records the right as supplied.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract HoldUserQueue
        {
            get
            {
                return _HoldUserQueue;
            }
            set
            {
                _HoldUserQueue = value;
                _HoldUserQueueHasValue = true;
            }

        }

        /// <summary>
        /// Example: if HoldStationQueue is assigned and HoldUserQueue is not,
        /// HoldStationQueueHasValue is true and this flag keeps its starting value.
        /// </summary>
        public Boolean HoldUserQueueHasValue
        {
            get
            {
                return _HoldUserQueueHasValue;
            }

        }

        /// <summary>
        /// Mutating the object returned by InteractionClientPlugins does not call this setter, so
        /// InteractionClientPluginsHasValue reflects only whole assignments.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract InteractionClientPlugins
        {
            get
            {
                return _InteractionClientPlugins;
            }
            set
            {
                _InteractionClientPlugins = value;
                _InteractionClientPluginsHasValue = true;
            }

        }

        public Boolean InteractionClientPluginsHasValue
        {
            get
            {
                return _InteractionClientPluginsHasValue;
            }

        }

        /// <summary>
        /// InteractionConferenceRestrictRooms is returned unchanged; the getter applies no fallback
        /// when the stored value is null.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract InteractionConferenceRestrictRooms
        {
            get
            {
                return _InteractionConferenceRestrictRooms;
            }
            set
            {
                _InteractionConferenceRestrictRooms = value;
                _InteractionConferenceRestrictRoomsHasValue = true;
            }

        }

        /// <summary>
        /// Tells an explicit null InteractionConferenceRestrictRooms apart from one never assigned.
        /// </summary>
        public Boolean InteractionConferenceRestrictRoomsHasValue
        {
            get
            {
                return _InteractionConferenceRestrictRoomsHasValue;
            }

        }

        /// <summary>
        /// JoinLineQueue is the first of four Join* queue rights. They have the same shape as the
        /// Coach*, Disconnect*, Listen*, Pickup* and Record* groups, and each right in them is a
        /// separate pair.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract JoinLineQueue
        {
            get
            {
                return _JoinLineQueue;
            }
            set
            {
                _JoinLineQueue = value;
                _JoinLineQueueHasValue = true;
            }

        }

        public Boolean JoinLineQueueHasValue
        {
            get
            {
                return _JoinLineQueueHasValue;
            }

        }

        /// <summary>
        /// Setting JoinStationQueue raises its own flag and nothing else; JoinLineQueueHasValue
        /// keeps whatever it had.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract JoinStationQueue
        {
            get
            {
                return _JoinStationQueue;
            }
            set
            {
                _JoinStationQueue = value;
                _JoinStationQueueHasValue = true;
            }

        }

        /// <summary>
        /// Example: after JoinStationQueue = a and then JoinStationQueue = b, the getter returns b
        /// and this returns true.
        /// </summary>
        public Boolean JoinStationQueueHasValue
        {
            get
            {
                return _JoinStationQueueHasValue;
            }

        }

        /// <summary>
        /// Reading JoinUserQueue has no side effects, so probing it does not mark the right as
        /// supplied.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract JoinUserQueue
        {
            get
            {
                return _JoinUserQueue;
            }
            set
            {
                _JoinUserQueue = value;
                _JoinUserQueueHasValue = true;
            }

        }

        /// <summary>
        /// Cannot be assigned directly; assigning JoinUserQueue is the only way to raise it.
        /// </summary>
        public Boolean JoinUserQueueHasValue
        {
            get
            {
                return _JoinUserQueueHasValue;
            }

        }

        /// <summary>
        /// JoinWorkgroupQueue takes any value without checks; the setter's only extra work is
        /// raising JoinWorkgroupQueueHasValue.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract JoinWorkgroupQueue
        {
            get
            {
                return _JoinWorkgroupQueue;
            }
            set
            {
                _JoinWorkgroupQueue = value;
                _JoinWorkgroupQueueHasValue = true;
            }

        }

        /// <summary>
        /// A true result does not imply that JoinWorkgroupQueue is non-null.
        /// </summary>
        public Boolean JoinWorkgroupQueueHasValue
        {
            get
            {
                return _JoinWorkgroupQueueHasValue;
            }

        }

        /// <summary>
        /// LaunchableProcessList and ManageProcessList are separate rights with separate flags;
        /// assigning one leaves the other untouched.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract LaunchableProcessList
        {
            get
            {
                return _LaunchableProcessList;
            }
            set
            {
                _LaunchableProcessList = value;
                _LaunchableProcessListHasValue = true;
            }

        }

        public Boolean LaunchableProcessListHasValue
        {
            get
            {
                return _LaunchableProcessListHasValue;
            }

        }

        /// <summary>
        /// ListAccountCodes is overwritten on each assignment, and its flag is set true each time.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ListAccountCodes
        {
            get
            {
                return _ListAccountCodes;
            }
            set
            {
                _ListAccountCodes = value;
                _ListAccountCodesHasValue = true;
            }

        }

        /// <summary>
        /// If you must know whether ListAccountCodes was sent, read this flag first and then the
        /// value.
        /// </summary>
        public Boolean ListAccountCodesHasValue
        {
            get
            {
                return _ListAccountCodesHasValue;
            }

        }

        /// <summary>
        /// ListenLineQueue is the first of four Listen* queue rights, which, like the other queue
        /// groups, are stored and flagged independently.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ListenLineQueue
        {
            get
            {
                return _ListenLineQueue;
            }
            set
            {
                _ListenLineQueue = value;
                _ListenLineQueueHasValue = true;
            }

        }

        /// <summary>
        /// Example: if only ListenLineQueue is assigned, this is true and the ListenStationQueue,
        /// ListenUserQueue and ListenWorkgroupQueue flags are unchanged.
        /// </summary>
        public Boolean ListenLineQueueHasValue
        {
            get
            {
                return _ListenLineQueueHasValue;
            }

        }

        /// <summary>
        /// Edits made through the object that the ListenStationQueue getter returns skip the setter
        /// and do not touch its flag.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ListenStationQueue
        {
            get
            {
                return _ListenStationQueue;
            }
            set
            {
                _ListenStationQueue = value;
                _ListenStationQueueHasValue = true;
            }

        }

        public Boolean ListenStationQueueHasValue
        {
            get
            {
                return _ListenStationQueueHasValue;
            }

        }

        /// <summary>
        /// ListenUserQueue = null is accepted and counted as supplied.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ListenUserQueue
        {
            get
            {
                return _ListenUserQueue;
            }
            set
            {
                _ListenUserQueue = value;
                _ListenUserQueueHasValue = true;
            }

        }

        /// <summary>
        /// Reading the flag never changes ListenUserQueue.
        /// </summary>
        public Boolean ListenUserQueueHasValue
        {
            get
            {
                return _ListenUserQueueHasValue;
            }

        }

        /// <summary>
        /// ListenWorkgroupQueue keeps the last value assigned; earlier ones are replaced, not
        /// combined.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ListenWorkgroupQueue
        {
            get
            {
                return _ListenWorkgroupQueue;
            }
            set
            {
                _ListenWorkgroupQueue = value;
                _ListenWorkgroupQueueHasValue = true;
            }

        }

        public Boolean ListenWorkgroupQueueHasValue
        {
            get
            {
                return _ListenWorkgroupQueueHasValue;
            }

        }

        /// <summary>
        /// LoginStation belongs to no four-queue group, but follows the same pair rule of storing
        /// any value and raising its own flag.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract LoginStation
        {
            get
            {
                return _LoginStation;
            }
            set
            {
                _LoginStation = value;
                _LoginStationHasValue = true;
            }

        }

        /// <summary>
        /// Example: LoginStation = v sets this true, and every later read of LoginStation returns v
        /// until another assignment.
        /// </summary>
        public Boolean LoginStationHasValue
        {
            get
            {
                return _LoginStationHasValue;
            }

        }

        /// <summary>
        /// Assigning ManageProcessList raises ManageProcessListHasValue and leaves
        /// LaunchableProcessListHasValue as it was.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ManageProcessList
        {
            get
            {
                return _ManageProcessList;
            }
            set
            {
                _ManageProcessList = value;
                _ManageProcessListHasValue = true;
            }

        }

        public Boolean ManageProcessListHasValue
        {
            get
            {
                return _ManageProcessListHasValue;
            }

        }

        /// <summary>
        /// Miscellaneous is handled like every other right here: stored without checks and flagged
        /// on each assignment.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract Miscellaneous
        {
            get
            {
                return _Miscellaneous;
            }
            set
            {
                _Miscellaneous = value;
                _MiscellaneousHasValue = true;
            }

        }

        public Boolean MiscellaneousHasValue
        {
            get
            {
                return _MiscellaneousHasValue;
            }

        }

        /// <summary>
        /// ModifyAttendantEmailProfiles is the first of four ModifyAttendant* profile rights
        /// (Email, Inbound, Operator, Outbound), each its own pair.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifyAttendantEmailProfiles
        {
            get
            {
                return _ModifyAttendantEmailProfiles;
            }
            set
            {
                _ModifyAttendantEmailProfiles = value;
                _ModifyAttendantEmailProfilesHasValue = true;
            }

        }

        /// <summary>
        /// Unaffected by assignments to the other three ModifyAttendant* properties.
        /// </summary>
        public Boolean ModifyAttendantEmailProfilesHasValue
        {
            get
            {
                return _ModifyAttendantEmailProfilesHasValue;
            }

        }

        /// <summary>
        /// The ModifyAttendantInboundProfiles getter returns the stored value unchanged, so a null
        /// read needs this right's flag to interpret.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifyAttendantInboundProfiles
        {
            get
            {
                return _ModifyAttendantInboundProfiles;
            }
            set
            {
                _ModifyAttendantInboundProfiles = value;
                _ModifyAttendantInboundProfilesHasValue = true;
            }

        }

        /// <summary>
        /// Example: ModifyAttendantInboundProfiles = null makes this true while the getter returns
        /// null.
        /// </summary>
        public Boolean ModifyAttendantInboundProfilesHasValue
        {
            get
            {
                return _ModifyAttendantInboundProfilesHasValue;
            }

        }

        /// <summary>
        /// Mutating the object that ModifyAttendantOperatorProfiles returns does not run the
        /// setter, so its flag records only whole assignments.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifyAttendantOperatorProfiles
        {
            get
            {
                return _ModifyAttendantOperatorProfiles;
            }
            set
            {
                _ModifyAttendantOperatorProfiles = value;
                _ModifyAttendantOperatorProfilesHasValue = true;
            }

        }

        public Boolean ModifyAttendantOperatorProfilesHasValue
        {
            get
            {
                return _ModifyAttendantOperatorProfilesHasValue;
            }

        }

        /// <summary>
        /// Reassigning ModifyAttendantOutboundProfiles replaces the earlier value, and the flag
        /// stays true.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifyAttendantOutboundProfiles
        {
            get
            {
                return _ModifyAttendantOutboundProfiles;
            }
            set
            {
                _ModifyAttendantOutboundProfiles = value;
                _ModifyAttendantOutboundProfilesHasValue = true;
            }

        }

        public Boolean ModifyAttendantOutboundProfilesHasValue
        {
            get
            {
                return _ModifyAttendantOutboundProfilesHasValue;
            }

        }

        /// <summary>
        /// ModifyCampaignList accepts any value, null included, and records it as supplied.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifyCampaignList
        {
            get
            {
                return _ModifyCampaignList;
            }
            set
            {
                _ModifyCampaignList = value;
                _ModifyCampaignListHasValue = true;
            }

        }

        /// <summary>
        /// Check this before treating a null ModifyCampaignList as absent.
        /// </summary>
        public Boolean ModifyCampaignListHasValue
        {
            get
            {
                return _ModifyCampaignListHasValue;
            }

        }

        /// <summary>
        /// ModifyFeedbackSurveys and ModifyRecorderQuestionnaires are unrelated pairs; writing one
        /// leaves the other's value and flag as they were.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifyFeedbackSurveys
        {
            get
            {
                return _ModifyFeedbackSurveys;
            }
            set
            {
                _ModifyFeedbackSurveys = value;
                _ModifyFeedbackSurveysHasValue = true;
            }

        }

        public Boolean ModifyFeedbackSurveysHasValue
        {
            get
            {
                return _ModifyFeedbackSurveysHasValue;
            }

        }

        /// <summary>
        /// ModifyOptimizerForecasts completes the Create, Delete and Modify trio for optimizer
        /// forecasts. Each of the three keeps its own flag, so setting Modify says nothing about
        /// Create or Delete.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifyOptimizerForecasts
        {
            get
            {
                return _ModifyOptimizerForecasts;
            }
            set
            {
                _ModifyOptimizerForecasts = value;
                _ModifyOptimizerForecastsHasValue = true;
            }

        }

        /// <summary>
        /// Example: if only CreateOptimizerForecasts and ModifyOptimizerForecasts are assigned,
        /// their two flags are true and DeleteOptimizerForecastsHasValue is unchanged.
        /// </summary>
        public Boolean ModifyOptimizerForecastsHasValue
        {
            get
            {
                return _ModifyOptimizerForecastsHasValue;
            }

        }

        /// <summary>
        /// Reading ModifyRecorderQuestionnaires never changes its flag; only writes do.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifyRecorderQuestionnaires
        {
            get
            {
                return _ModifyRecorderQuestionnaires;
            }
            set
            {
                _ModifyRecorderQuestionnaires = value;
                _ModifyRecorderQuestionnairesHasValue = true;
            }

        }

        public Boolean ModifyRecorderQuestionnairesHasValue
        {
            get
            {
                return _ModifyRecorderQuestionnairesHasValue;
            }

        }

        /// <summary>
        /// ModifySchedulingUnitAgentConstraints opens the Modify* scheduling-unit rights. They
        /// repeat the Create* and Delete* names and add Configuration and ListRealTimeAdherence,
        /// and each one is a separate pair.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifySchedulingUnitAgentConstraints
        {
            get
            {
                return _ModifySchedulingUnitAgentConstraints;
            }
            set
            {
                _ModifySchedulingUnitAgentConstraints = value;
                _ModifySchedulingUnitAgentConstraintsHasValue = true;
            }

        }

        /// <summary>
        /// Independent of CreateSchedulingUnitAgentConstraintsHasValue and
        /// DeleteSchedulingUnitAgentConstraintsHasValue.
        /// </summary>
        public Boolean ModifySchedulingUnitAgentConstraintsHasValue
        {
            get
            {
                return _ModifySchedulingUnitAgentConstraintsHasValue;
            }

        }

        /// <summary>
        /// ModifySchedulingUnitAgentGroups is stored exactly as assigned, with no merging of the
        /// earlier value.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifySchedulingUnitAgentGroups
        {
            get
            {
                return _ModifySchedulingUnitAgentGroups;
            }
            set
            {
                _ModifySchedulingUnitAgentGroups = value;
                _ModifySchedulingUnitAgentGroupsHasValue = true;
            }

        }

        /// <summary>
        /// True once ModifySchedulingUnitAgentGroups has been set, even to null.
        /// </summary>
        public Boolean ModifySchedulingUnitAgentGroupsHasValue
        {
            get
            {
                return _ModifySchedulingUnitAgentGroupsHasValue;
            }

        }

        /// <summary>
        /// ModifySchedulingUnitConfiguration has no Create or Delete counterpart here, but it is
        /// stored and flagged the same way.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifySchedulingUnitConfiguration
        {
            get
            {
                return _ModifySchedulingUnitConfiguration;
            }
            set
            {
                _ModifySchedulingUnitConfiguration = value;
                _ModifySchedulingUnitConfigurationHasValue = true;
            }

        }

        public Boolean ModifySchedulingUnitConfigurationHasValue
        {
            get
            {
                return _ModifySchedulingUnitConfigurationHasValue;
            }

        }

        /// <summary>
        /// ModifySchedulingUnitListRealTimeAdherence likewise has no Create or Delete twin here;
        /// assigning it raises only its own flag.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifySchedulingUnitListRealTimeAdherence
        {
            get
            {
                return _ModifySchedulingUnitListRealTimeAdherence;
            }
            set
            {
                _ModifySchedulingUnitListRealTimeAdherence = value;
                _ModifySchedulingUnitListRealTimeAdherenceHasValue = true;
            }

        }

        /// <summary>
        /// Example: if it is set twice, first to x and then to null, the getter returns null and
        /// this returns true.
        /// </summary>
        public Boolean ModifySchedulingUnitListRealTimeAdherenceHasValue
        {
            get
            {
                return _ModifySchedulingUnitListRealTimeAdherenceHasValue;
            }

        }

        /// <summary>
        /// Changes inside the object returned by ModifySchedulingUnitSchedules bypass the setter
        /// and leave this right's flag as it was.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifySchedulingUnitSchedules
        {
            get
            {
                return _ModifySchedulingUnitSchedules;
            }
            set
            {
                _ModifySchedulingUnitSchedules = value;
                _ModifySchedulingUnitSchedulesHasValue = true;
            }

        }

        /// <summary>
        /// Read this flag, not the value, to learn whether ModifySchedulingUnitSchedules was
        /// supplied.
        /// </summary>
        public Boolean ModifySchedulingUnitSchedulesHasValue
        {
            get
            {
                return _ModifySchedulingUnitSchedulesHasValue;
            }

        }

        /// <summary>
        /// ModifySchedulingUnitShiftRotations accepts any value without validation.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifySchedulingUnitShiftRotations
        {
            get
            {
                return _ModifySchedulingUnitShiftRotations;
            }
            set
            {
                _ModifySchedulingUnitShiftRotations = value;
                _ModifySchedulingUnitShiftRotationsHasValue = true;
            }

        }

        public Boolean ModifySchedulingUnitShiftRotationsHasValue
        {
            get
            {
                return _ModifySchedulingUnitShiftRotationsHasValue;
            }

        }

        /// <summary>
        /// ModifySchedulingUnitShifts and ModifySchedulingUnitShiftRotations are distinct;
        /// assigning one leaves the other's flag untouched.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifySchedulingUnitShifts
        {
            get
            {
                return _ModifySchedulingUnitShifts;
            }
            set
            {
                _ModifySchedulingUnitShifts = value;
                _ModifySchedulingUnitShiftsHasValue = true;
            }

        }

        public Boolean ModifySchedulingUnitShiftsHasValue
        {
            get
            {
                return _ModifySchedulingUnitShiftsHasValue;
            }

        }

        /// <summary>
        /// The last of the three time-off rights; Create, Delete and Modify each have their own
        /// flag.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ModifySchedulingUnitTimeoffRequests
        {
            get
            {
                return _ModifySchedulingUnitTimeoffRequests;
            }
            set
            {
                _ModifySchedulingUnitTimeoffRequests = value;
                _ModifySchedulingUnitTimeoffRequestsHasValue = true;
            }

        }

        /// <summary>
        /// Example: assigning ModifySchedulingUnitTimeoffRequests alone changes only this one of
        /// the three time-off flags.
        /// </summary>
        public Boolean ModifySchedulingUnitTimeoffRequestsHasValue
        {
            get
            {
                return _ModifySchedulingUnitTimeoffRequestsHasValue;
            }

        }

        /// <summary>
        /// MuteStationQueue and MuteUserQueue are the two Mute* rights here, each its own pair.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract MuteStationQueue
        {
            get
            {
                return _MuteStationQueue;
            }
            set
            {
                _MuteStationQueue = value;
                _MuteStationQueueHasValue = true;
            }

        }

        public Boolean MuteStationQueueHasValue
        {
            get
            {
                return _MuteStationQueueHasValue;
            }

        }

        /// <summary>
        /// MuteUserQueue = null is stored and counted as supplied.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract MuteUserQueue
        {
            get
            {
                return _MuteUserQueue;
            }
            set
            {
                _MuteUserQueue = value;
                _MuteUserQueueHasValue = true;
            }

        }

        public Boolean MuteUserQueueHasValue
        {
            get
            {
                return _MuteUserQueueHasValue;
            }

        }

        /// <summary>
        /// PhoneNumberClassifications is separate from the FollowMe and Forward variants; setting
        /// it does not raise their flags.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract PhoneNumberClassifications
        {
            get
            {
                return _PhoneNumberClassifications;
            }
            set
            {
                _PhoneNumberClassifications = value;
                _PhoneNumberClassificationsHasValue = true;
            }

        }

        public Boolean PhoneNumberClassificationsHasValue
        {
            get
            {
                return _PhoneNumberClassificationsHasValue;
            }

        }

        /// <summary>
        /// PickupLineQueue is the first of four Pickup* queue rights, each stored and flagged on
        /// its own.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract PickupLineQueue
        {
            get
            {
                return _PickupLineQueue;
            }
            set
            {
                _PickupLineQueue = value;
                _PickupLineQueueHasValue = true;
            }

        }

        /// <summary>
        /// Example: after PickupLineQueue = p, this is true and the getter returns p until it is
        /// reassigned.
        /// </summary>
        public Boolean PickupLineQueueHasValue
        {
            get
            {
                return _PickupLineQueueHasValue;
            }

        }

        /// <summary>
        /// Reading PickupStationQueue leaves its flag as it was.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract PickupStationQueue
        {
            get
            {
                return _PickupStationQueue;
            }
            set
            {
                _PickupStationQueue = value;
                _PickupStationQueueHasValue = true;
            }

        }

        public Boolean PickupStationQueueHasValue
        {
            get
            {
                return _PickupStationQueueHasValue;
            }

        }

        /// <summary>
        /// The PickupUserQueue setter takes null without complaint and still raises the flag.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract PickupUserQueue
        {
            get
            {
                return _PickupUserQueue;
            }
            set
            {
                _PickupUserQueue = value;
                _PickupUserQueueHasValue = true;
            }

        }

        public Boolean PickupUserQueueHasValue
        {
            get
            {
                return _PickupUserQueueHasValue;
            }

        }

        /// <summary>
        /// Reassigning PickupWorkgroupQueue replaces the earlier value outright.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract PickupWorkgroupQueue
        {
            get
            {
                return _PickupWorkgroupQueue;
            }
            set
            {
                _PickupWorkgroupQueue = value;
                _PickupWorkgroupQueueHasValue = true;
            }

        }

        /// <summary>
        /// Tells an explicit null PickupWorkgroupQueue apart from one never assigned.
        /// </summary>
        public Boolean PickupWorkgroupQueueHasValue
        {
            get
            {
                return _PickupWorkgroupQueueHasValue;
            }

        }

        /// <summary>
        /// PreviewEmailUserQueue and PreviewEmailWorkgroupQueue are the two PreviewEmail* rights,
        /// with separate flags.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract PreviewEmailUserQueue
        {
            get
            {
                return _PreviewEmailUserQueue;
            }
            set
            {
                _PreviewEmailUserQueue = value;
                _PreviewEmailUserQueueHasValue = true;
            }

        }

        public Boolean PreviewEmailUserQueueHasValue
        {
            get
            {
                return _PreviewEmailUserQueueHasValue;
            }

        }

        /// <summary>
        /// Edits made through the object that PreviewEmailWorkgroupQueue returns bypass the setter,
        /// so the flag records only whole assignments.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract PreviewEmailWorkgroupQueue
        {
            get
            {
                return _PreviewEmailWorkgroupQueue;
            }
            set
            {
                _PreviewEmailWorkgroupQueue = value;
                _PreviewEmailWorkgroupQueueHasValue = true;
            }

        }

        public Boolean PreviewEmailWorkgroupQueueHasValue
        {
            get
            {
                return _PreviewEmailWorkgroupQueueHasValue;
            }

        }

        /// <summary>
        /// RecordLineQueue is the first of four Record* queue rights, each its own value-and-flag
        /// pair.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract RecordLineQueue
        {
            get
            {
                return _RecordLineQueue;
            }
            set
            {
                _RecordLineQueue = value;
                _RecordLineQueueHasValue = true;
            }

        }

        /// <summary>
        /// Example: if RecordLineQueue is set and RecordStationQueue is not, this is true and
        /// RecordStationQueueHasValue is unchanged.
        /// </summary>
        public Boolean RecordLineQueueHasValue
        {
            get
            {
                return _RecordLineQueueHasValue;
            }

        }

        /// <summary>
        /// RecordStationQueue is returned exactly as stored, with no fallback on null.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract RecordStationQueue
        {
            get
            {
                return _RecordStationQueue;
            }
            set
            {
                _RecordStationQueue = value;
                _RecordStationQueueHasValue = true;
            }

        }

        public Boolean RecordStationQueueHasValue
        {
            get
            {
                return _RecordStationQueueHasValue;
            }

        }

        /// <summary>
        /// Any value assigned to RecordUserQueue, null included, marks it as supplied.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract RecordUserQueue
        {
            get
            {
                return _RecordUserQueue;
            }
            set
            {
                _RecordUserQueue = value;
                _RecordUserQueueHasValue = true;
            }

        }

        public Boolean RecordUserQueueHasValue
        {
            get
            {
                return _RecordUserQueueHasValue;
            }

        }

        /// <summary>
        /// RecordWorkgroupQueue keeps only the most recent assignment.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract RecordWorkgroupQueue
        {
            get
            {
                return _RecordWorkgroupQueue;
            }
            set
            {
                _RecordWorkgroupQueue = value;
                _RecordWorkgroupQueueHasValue = true;
            }

        }

        public Boolean RecordWorkgroupQueueHasValue
        {
            get
            {
                return _RecordWorkgroupQueueHasValue;
            }

        }

        /// <summary>
        /// ResponseManagementDocuments is stored and flagged like every other right, and its getter
        /// has no side effects.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract ResponseManagementDocuments
        {
            get
            {
                return _ResponseManagementDocuments;
            }
            set
            {
                _ResponseManagementDocuments = value;
                _ResponseManagementDocumentsHasValue = true;
            }

        }

        /// <summary>
        /// Example: after ResponseManagementDocuments = null, the getter returns null and this
        /// returns true.
        /// </summary>
        public Boolean ResponseManagementDocumentsHasValue
        {
            get
            {
                return _ResponseManagementDocumentsHasValue;
            }

        }

        /// <summary>
        /// SnipLineQueue opens the Snip* queue rights; assigning it leaves the SnipStationQueue and
        /// SnipUserQueue flags unchanged.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract SnipLineQueue
        {
            get
            {
                return _SnipLineQueue;
            }
            set
            {
                _SnipLineQueue = value;
                _SnipLineQueueHasValue = true;
            }

        }

        public Boolean SnipLineQueueHasValue
        {
            get
            {
                return _SnipLineQueueHasValue;
            }

        }

        /// <summary>
        /// Reassigning SnipStationQueue overwrites the previous value and sets the flag true again.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract SnipStationQueue
        {
            get
            {
                return _SnipStationQueue;
            }
            set
            {
                _SnipStationQueue = value;
                _SnipStationQueueHasValue = true;
            }

        }

        /// <summary>
        /// Written only with true, and only by the SnipStationQueue setter.
        /// </summary>
        public Boolean SnipStationQueueHasValue
        {
            get
            {
                return _SnipStationQueueHasValue;
            }

        }

        /// <summary>
        /// SnipUserQueue follows the same rule as the rest: whatever the value, the setter stores
        /// it and then raises _SnipUserQueueHasValue.
        /// </summary>
        public InheritableGroupedConfigurationIdCollectionDataContract SnipUserQueue
        {
            get
            {
                return _SnipUserQueue;
            }
            set
            {
                _SnipUserQueue = value;
                _SnipUserQueueHasValue = true;
            }

        }
    }
}
