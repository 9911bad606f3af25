/*
 * Stores a set of security-rights settings, each an InheritableBooleanPropertyDataContract, as
 * read/write properties with read-only HasValue companions that report a per-property flag. Each
 * setter writes the incoming value to its backing field and then sets that property's flag to
 * true. The flag therefore records that the property was assigned at least once, including
 * assignments that repeat the current value. Reading a property or its flag changes nothing. No
 * accessor touches another property's field or flag, so properties can be assigned in any order
 * and any subset.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People.Accessrights
{
	public partial class SecurityRightsPropertiesDataContract : DataContractBase 
	{
		#region Public Properties
		
		#region AccessAllInteractionConferences
        /// <summary>
        /// Worked trace: on a new instance AccessAllInteractionConferencesHasValue reads false;
        /// after AccessAllInteractionConferences = a it reads true and the getter returns a; a
        /// later assignment of b replaces a while the flag stays true.
        /// </summary>
        public InheritableBooleanPropertyDataContract AccessAllInteractionConferences
        {
            get { return _AccessAllInteractionConferences; }
            // The value is written first and the flag second. Both are plain field assignments, so
            // no validation, comparison or notification runs on the incoming value.
            set { _AccessAllInteractionConferences = value; _AccessAllInteractionConferencesHasValue = true; }
        }

		/// <summary>
		/// Only the setter above turns this on, and nothing in these accessors turns it off. It
		/// answers "was this ever assigned", not "does the current value differ from the start".
		/// </summary>
		public bool AccessAllInteractionConferencesHasValue { get {return _AccessAllInteractionConferencesHasValue; } }
		#endregion
		
		#region AccessOwnedInteractionConferences
        public InheritableBooleanPropertyDataContract AccessOwnedInteractionConferences
        {
            get { return _AccessOwnedInteractionConferences; }
            // Independent of AccessAllInteractionConferences. Assigning one of the two conference
            // properties leaves the other's flag exactly as it was.
            set { _AccessOwnedInteractionConferences = value; _AccessOwnedInteractionConferencesHasValue = true; }
        }

		/// <summary>
		/// Stays false until the setter runs. Reading AccessOwnedInteractionConferences any number
		/// of times never changes it.
		/// </summary>
		public bool AccessOwnedInteractionConferencesHasValue { get {return _AccessOwnedInteractionConferencesHasValue; } }
		#endregion
		
		#region AccountCodeVerification
        public InheritableBooleanPropertyDataContract AccountCodeVerification
        {
            get { return _AccountCodeVerification; }
            // Re-assigning the value the field already holds still sets the flag, because the
            // setter compares nothing before writing.
            set { _AccountCodeVerification = value; _AccountCodeVerificationHasValue = true; }
        }

		public bool AccountCodeVerificationHasValue { get {return _AccountCodeVerificationHasValue; } }
		#endregion
		
		#region AddIndividuals
        public InheritableBooleanPropertyDataContract AddIndividuals
        {
            get { return _AddIndividuals; }
            set { _AddIndividuals = value; _AddIndividualsHasValue = true; }
        }

		/// <summary>
		/// Writing _AddIndividuals directly, instead of going through the setter, would change the
		/// value and leave this flag false.
		/// </summary>
		public bool AddIndividualsHasValue { get {return _AddIndividualsHasValue; } }
		#endregion
		
		#region AddOrganizations
        public InheritableBooleanPropertyDataContract AddOrganizations
        {
            get { return _AddOrganizations; }
            // Each assignment overwrites whatever _AddOrganizations held before; there is no merge
            // of old and new values.
            set { _AddOrganizations = value; _AddOrganizationsHasValue = true; }
        }

		/// <summary>
		/// A false result here together with a true AddIndividualsHasValue means only the
		/// individuals right was assigned on this instance.
		/// </summary>
		public bool AddOrganizationsHasValue { get {return _AddOrganizationsHasValue; } }
		#endregion
		
		#region AgentPreferences
        /// <summary>
        /// Before any assignment the getter returns the backing field's initial value and
        /// AgentPreferencesHasValue is false. The flag is what tells that state apart from an
        /// explicit assignment.
        /// </summary>
        public InheritableBooleanPropertyDataContract AgentPreferences
        {
            get { return _AgentPreferences; }
            set { _AgentPreferences = value; _AgentPreferencesHasValue = true; }
        }

		public bool AgentPreferencesHasValue { get {return _AgentPreferencesHasValue; } }
		#endregion
		
		#region AllowAccessToProblemReporter
        public InheritableBooleanPropertyDataContract AllowAccessToProblemReporter
        {
            get { return _AllowAccessToProblemReporter; }
            // Only this property's flag is raised. Every other flag in the class is left untouched
            // by this write.
            set { _AllowAccessToProblemReporter = value; _AllowAccessToProblemReporterHasValue = true; }
        }

		/// <summary>
		/// A caller assembling a partial set of rights can test this flag to decide whether
		/// AllowAccessToProblemReporter was supplied at all.
		/// </summary>
		public bool AllowAccessToProblemReporterHasValue { get {return _AllowAccessToProblemReporterHasValue; } }
		#endregion
		
		#region AllowAgentRules
        /// <summary>
        /// The getter is a plain field read. No inheritance is resolved and no default is
        /// substituted here, whatever the value type itself models.
        /// </summary>
        public InheritableBooleanPropertyDataContract AllowAgentRules
        {
            get { return _AllowAgentRules; }
            // Two successive writes, for example a then b, leave the getter returning b. There is
            // no history, and the flag cannot tell one write from several.
            set { _AllowAgentRules = value; _AllowAgentRulesHasValue = true; }
        }

		public bool AllowAgentRulesHasValue { get {return _AllowAgentRulesHasValue; } }
		#endregion
		
		#region AllowAgentScheduleBidding
        public InheritableBooleanPropertyDataContract AllowAgentScheduleBidding
        {
            get { return _AllowAgentScheduleBidding; }
            // No guard runs before the write, so assigning during any stage of the object's use is
            // accepted the same way.
            set { _AllowAgentScheduleBidding = value; _AllowAgentScheduleBiddingHasValue = true; }
        }

		/// <summary>
		/// Once true, it stays true for the life of the object as far as these accessors go.
		/// </summary>
		public bool AllowAgentScheduleBiddingHasValue { get {return _AllowAgentScheduleBiddingHasValue; } }
		#endregion
		
		#region AllowAgentSeeOwnRank
        public InheritableBooleanPropertyDataContract AllowAgentSeeOwnRank
        {
            get { return _AllowAgentSeeOwnRank; }
            // AllowAgentSeeOwnRank and AllowAgentSeeRelativeRank are separate fields with separate
            // flags. Setting one implies nothing about the other.
            set { _AllowAgentSeeOwnRank = value; _AllowAgentSeeOwnRankHasValue = true; }
        }

		public bool AllowAgentSeeOwnRankHasValue { get {return _AllowAgentSeeOwnRankHasValue; } }
		#endregion
		
		#region AllowAgentSeeRelativeRank
        public InheritableBooleanPropertyDataContract AllowAgentSeeRelativeRank
        {
            get { return _AllowAgentSeeRelativeRank; }
            // Worked case: assign only AllowAgentSeeRelativeRank and
            // AllowAgentSeeRelativeRankHasValue is true, while AllowAgentSeeOwnRankHasValue
            // remains false.
            set { _AllowAgentSeeRelativeRank = value; _AllowAgentSeeRelativeRankHasValue = true; }
        }

		public bool AllowAgentSeeRelativeRankHasValue { get {return _AllowAgentSeeRelativeRankHasValue; } }
		#endregion
		
		#region AllowAlertProgramming
        /// <summary>
        /// The same value/flag pattern applies. The getter returns _AllowAlertProgramming unchanged
        /// and does not consult the flag.
        /// </summary>
        public InheritableBooleanPropertyDataContract AllowAlertProgramming
        {
            get { return _AllowAlertProgramming; }
            set { _AllowAlertProgramming = value; _AllowAlertProgrammingHasValue = true; }
        }

		/// <summary>
		/// Reports the flag only. To learn the assigned value, read AllowAlertProgramming itself.
		/// </summary>
		public bool AllowAlertProgrammingHasValue { get {return _AllowAlertProgrammingHasValue; } }
		#endregion
		
		#region AllowEmailAccessViaTui
        public InheritableBooleanPropertyDataContract AllowEmailAccessViaTui
        {
            get { return _AllowEmailAccessViaTui; }
            // The value and flag for AllowEmailAccessViaTui are set together in one setter body,
            // so a caller going through the property never sees the value changed without the
            // flag.
            set { _AllowEmailAccessViaTui = value; _AllowEmailAccessViaTuiHasValue = true; }
        }

		/// <summary>
		/// False on a fresh instance. Reading AllowEmailAccessViaTui does not count as assigning
		/// it.
		/// </summary>
		public bool AllowEmailAccessViaTuiHasValue { get {return _AllowEmailAccessViaTuiHasValue; } }
		#endregion
		
		#region AllowEmailAlerts
        public InheritableBooleanPropertyDataContract AllowEmailAlerts
        {
            get { return _AllowEmailAlerts; }
            // Setting AllowEmailAlerts does not affect AllowHandlerAlerts or AllowMemoAlerts; the
            // three alert settings each keep their own field and flag.
            set { _AllowEmailAlerts = value; _AllowEmailAlertsHasValue = true; }
        }

		/// <summary>
		/// Whether an assignment carried a meaningful value cannot be learned from this flag, which
		/// only records that the setter ran.
		/// </summary>
		public bool AllowEmailAlertsHasValue { get {return _AllowEmailAlertsHasValue; } }
		#endregion
		
		#region AllowFaxAccessViaTui
        public InheritableBooleanPropertyDataContract AllowFaxAccessViaTui
        {
            get { return _AllowFaxAccessViaTui; }
            // The setter accepts the instance as given and keeps no copy of the previous one.
            set { _AllowFaxAccessViaTui = value; _AllowFaxAccessViaTuiHasValue = true; }
        }

		/// <summary>
		/// Read-only: there is no public way to set this flag without also assigning
		/// AllowFaxAccessViaTui.
		/// </summary>
		public bool AllowFaxAccessViaTuiHasValue { get {return _AllowFaxAccessViaTuiHasValue; } }
		#endregion
		
		#region AllowHandlerAlerts
        public InheritableBooleanPropertyDataContract AllowHandlerAlerts
        {
            get { return _AllowHandlerAlerts; }
            // The flag is raised after the field write. Both statements are plain assignments, so
            // the flag is reached whenever the value was stored.
            set { _AllowHandlerAlerts = value; _AllowHandlerAlertsHasValue = true; }
        }

		/// <summary>
		/// Pairs with AllowHandlerAlerts. Test this before relying on that getter to tell "not
		/// supplied" apart from the field's initial value.
		/// </summary>
		public bool AllowHandlerAlertsHasValue { get {return _AllowHandlerAlertsHasValue; } }
		#endregion
		
		#region AllowIntercomChat
        public InheritableBooleanPropertyDataContract AllowIntercomChat
        {
            get { return _AllowIntercomChat; }
            // No side effects beyond the two field writes: nothing is raised, logged or
            // recalculated when AllowIntercomChat changes.
            set { _AllowIntercomChat = value; _AllowIntercomChatHasValue = true; }
        }

		/// <summary>
		/// Stays false until AllowIntercomChat is assigned through its setter.
		/// </summary>
		public bool AllowIntercomChatHasValue { get {return _AllowIntercomChatHasValue; } }
		#endregion
		
		#region AllowMemoAlerts
        public InheritableBooleanPropertyDataContract AllowMemoAlerts
        {
            get { return _AllowMemoAlerts; }
            // Assigning AllowMemoAlerts twice with the same instance leaves the same end state as
            // assigning it once: value stored and flag true.
            set { _AllowMemoAlerts = value; _AllowMemoAlertsHasValue = true; }
        }

		public bool AllowMemoAlertsHasValue { get {return _AllowMemoAlertsHasValue; } }
		#endregion
		
		#region AllowMiniMode
        /// <summary>
        /// The getter returns the stored field directly. Repeated reads return the same reference
        /// or value until the next assignment.
        /// </summary>
        public InheritableBooleanPropertyDataContract AllowMiniMode
        {
            get { return _AllowMiniMode; }
            set { _AllowMiniMode = value; _AllowMiniModeHasValue = true; }
        }

		/// <summary>
		/// True only after at least one pass through the AllowMiniMode setter on this instance.
		/// </summary>
		public bool AllowMiniModeHasValue { get {return _AllowMiniModeHasValue; } }
		#endregion
		
		#region AllowMonitorColumns
        public InheritableBooleanPropertyDataContract AllowMonitorColumns
        {
            get { return _AllowMonitorColumns; }
            // No range or consistency check ties AllowMonitorColumns to any other right; any value
            // of the property type is stored.
            set { _AllowMonitorColumns = value; _AllowMonitorColumnsHasValue = true; }
        }

		/// <summary>
		/// Copying AllowMonitorColumns from another instance through the setter raises this flag
		/// even if the source never had its own flag set.
		/// </summary>
		public bool AllowMonitorColumnsHasValue { get {return _AllowMonitorColumnsHasValue; } }
		#endregion
		
		#region AllowMultipleCalls
        public InheritableBooleanPropertyDataContract AllowMultipleCalls
        {
            get { return _AllowMultipleCalls; }
            // AllowMultipleCalls is written unconditionally. A caller who wants to keep the flag
            // false must simply not call this setter.
            set { _AllowMultipleCalls = value; _AllowMultipleCallsHasValue = true; }
        }

		/// <summary>
		/// Reflects assignments only. Later changes made inside the stored object, if its type
		/// permits them, do not touch this flag.
		/// </summary>
		public bool AllowMultipleCallsHasValue { get {return _AllowMultipleCallsHasValue; } }
		#endregion
		
		#region AllowPersistentConnections
        public InheritableBooleanPropertyDataContract AllowPersistentConnections
        {
            get { return _AllowPersistentConnections; }
            // Field first, flag second, with no branching. The same order holds for every property
            // in this region of the class.
            set { _AllowPersistentConnections = value; _AllowPersistentConnectionsHasValue = true; }
        }

		/// <summary>
		/// Lets a reader skip AllowPersistentConnections when it was never assigned, instead of
		/// treating the field's initial value as a decision.
		/// </summary>
		public bool AllowPersistentConnectionsHasValue { get {return _AllowPersistentConnectionsHasValue; } }
		#endregion
		
		#region AllowReceiveVoicemail
        public InheritableBooleanPropertyDataContract AllowReceiveVoicemail
        {
            get { return _AllowReceiveVoicemail; }
            // Assigning AllowReceiveVoicemail has no bearing on AllowVoiceMaiAccessViaTui or
            // CanTransferInteractionsToVoicemail; each has its own flag.
            set { _AllowReceiveVoicemail = value; _AllowReceiveVoicemailHasValue = true; }
        }

		/// <summary>
		/// False until the setter runs once; a true result says nothing about which value was
		/// stored.
		/// </summary>
		public bool AllowReceiveVoicemailHasValue { get {return _AllowReceiveVoicemailHasValue; } }
		#endregion
		
		#region AllowRelatedInteractionsPage
        public InheritableBooleanPropertyDataContract AllowRelatedInteractionsPage
        {
            get { return _AllowRelatedInteractionsPage; }
            // Plain store of the incoming AllowRelatedInteractionsPage value; the previous value
            // is discarded without comparison.
            set { _AllowRelatedInteractionsPage = value; _AllowRelatedInteractionsPageHasValue = true; }
        }

		/// <summary>
		/// Independent of every other HasValue property, so a single rights object can mix assigned
		/// and unassigned entries.
		/// </summary>
		public bool AllowRelatedInteractionsPageHasValue { get {return _AllowRelatedInteractionsPageHasValue; } }
		#endregion
		
		#region AllowResponseManagement
        public InheritableBooleanPropertyDataContract AllowResponseManagement
        {
            get { return _AllowResponseManagement; }
            // Any value of the property type is accepted here, and the flag is raised the same way
            // for each one.
            set { _AllowResponseManagement = value; _AllowResponseManagementHasValue = true; }
        }

		/// <summary>
		/// Reading this flag is side-effect free and may be done any number of times before or
		/// after assignment.
		/// </summary>
		public bool AllowResponseManagementHasValue { get {return _AllowResponseManagementHasValue; } }
		#endregion
		
		#region AllowSpeedDials
        public InheritableBooleanPropertyDataContract AllowSpeedDials
        {
            get { return _AllowSpeedDials; }
            // Worked trace: a new instance reports AllowSpeedDialsHasValue false; after one
            // assignment it reports true; no later call shown here restores false.
            set { _AllowSpeedDials = value; _AllowSpeedDialsHasValue = true; }
        }

		/// <summary>
		/// Companion flag for AllowSpeedDials; its only writer is the setter above.
		/// </summary>
		public bool AllowSpeedDialsHasValue { get {return _AllowSpeedDialsHasValue; } }
		#endregion
		
		#region AllowStatusNotes
        public InheritableBooleanPropertyDataContract AllowStatusNotes
        {
            get { return _AllowStatusNotes; }
            // AllowStatusNotes follows the same write-then-flag sequence; changing the order of
            // the two statements would not alter the end state, since neither can fail.
            set { _AllowStatusNotes = value; _AllowStatusNotesHasValue = true; }
        }

		/// <summary>
		/// Tells callers whether AllowStatusNotes was supplied on this instance, independent of its
		/// stored value.
		/// </summary>
		public bool AllowStatusNotesHasValue { get {return _AllowStatusNotesHasValue; } }
		#endregion
		
		#region AllowUserDefinedTelephoneNumberOnRemoteLogin
        /// <summary>
        /// The long property name maps to a backing field with the same name prefixed by an
        /// underscore, which the setter writes before raising its flag.
        /// </summary>
        public InheritableBooleanPropertyDataContract AllowUserDefinedTelephoneNumberOnRemoteLogin
        {
            get { return _AllowUserDefinedTelephoneNumberOnRemoteLogin; }
            // Setting this right on its own marks only its own flag. Nothing else about remote
            // login is inferred or updated.
            set { _AllowUserDefinedTelephoneNumberOnRemoteLogin = value; _AllowUserDefinedTelephoneNumberOnRemoteLoginHasValue = true; }
        }

		/// <summary>
		/// False until the AllowUserDefinedTelephoneNumberOnRemoteLogin setter runs on this
		/// instance.
		/// </summary>
		public bool AllowUserDefinedTelephoneNumberOnRemoteLoginHasValue { get {return _AllowUserDefinedTelephoneNumberOnRemoteLoginHasValue; } }
		#endregion
		
		#region AllowVideo
        public InheritableBooleanPropertyDataContract AllowVideo
        {
            get { return _AllowVideo; }
            // No check links AllowVideo to AllowIntercomChat or any other communication right;
            // each is stored as given.
            set { _AllowVideo = value; _AllowVideoHasValue = true; }
        }

		/// <summary>
		/// Once assigned, AllowVideo reports true here for the rest of the object's use, regardless
		/// of later values.
		/// </summary>
		public bool AllowVideoHasValue { get {return _AllowVideoHasValue; } }
		#endregion
		
		#region AllowVoiceMaiAccessViaTui
        /// <summary>
        /// The property name is spelled AllowVoiceMaiAccessViaTui, and its field and flag share
        /// that exact spelling. Renaming any one of them breaks the link between the value and its
        /// flag.
        /// </summary>
        public InheritableBooleanPropertyDataContract AllowVoiceMaiAccessViaTui
        {
            get { return _AllowVoiceMaiAccessViaTui; }
            // Value and flag are written together so the flag cannot lag behind an assignment made
            // through this property.
            set { _AllowVoiceMaiAccessViaTui = value; _AllowVoiceMaiAccessViaTuiHasValue = true; }
        }

		public bool AllowVoiceMaiAccessViaTuiHasValue { get {return _AllowVoiceMaiAccessViaTuiHasValue; } }
		#endregion
		
		#region AllowWorkgroupStats
        public InheritableBooleanPropertyDataContract AllowWorkgroupStats
        {
            get { return _AllowWorkgroupStats; }
            // Overwrites _AllowWorkgroupStats outright; assigning an equal value is
            // indistinguishable from assigning a different one.
            set { _AllowWorkgroupStats = value; _AllowWorkgroupStatsHasValue = true; }
        }

		/// <summary>
		/// Read-only companion. The only way to make it true is assigning AllowWorkgroupStats.
		/// </summary>
		public bool AllowWorkgroupStatsHasValue { get {return _AllowWorkgroupStatsHasValue; } }
		#endregion
		
		#region CanAccessOptimizerShiftTrading
        public InheritableBooleanPropertyDataContract CanAccessOptimizerShiftTrading
        {
            get { return _CanAccessOptimizerShiftTrading; }
            // CanAccessOptimizerShiftTrading is stored without reference to the other optimizer
            // rights; each optimizer setting is flagged separately.
            set { _CanAccessOptimizerShiftTrading = value; _CanAccessOptimizerShiftTradingHasValue = true; }
        }

		/// <summary>
		/// False until assigned; reading CanAccessOptimizerShiftTrading first does not change that.
		/// </summary>
		public bool CanAccessOptimizerShiftTradingHasValue { get {return _CanAccessOptimizerShiftTradingHasValue; } }
		#endregion
		
		#region CanCoachInteractions
        public InheritableBooleanPropertyDataContract CanCoachInteractions
        {
            get { return _CanCoachInteractions; }
            // Assigning CanCoachInteractions does not set CanListenInOnInteractions or
            // CanJoinInteractions; related interaction rights are all separate pairs.
            set { _CanCoachInteractions = value; _CanCoachInteractionsHasValue = true; }
        }

		/// <summary>
		/// Records only that CanCoachInteractions was set at some point.
		/// </summary>
		public bool CanCoachInteractionsHasValue { get {return _CanCoachInteractionsHasValue; } }
		#endregion
		
		#region CanConferenceCalls
        public InheritableBooleanPropertyDataContract CanConferenceCalls
        {
            get { return _CanConferenceCalls; }
            // A plain store followed by raising the flag, with no validation of the conference
            // right.
            set { _CanConferenceCalls = value; _CanConferenceCallsHasValue = true; }
        }

		/// <summary>
		/// Callers reading CanConferenceCalls can use this to ignore the field's initial value when
		/// nothing was supplied.
		/// </summary>
		public bool CanConferenceCallsHasValue { get {return _CanConferenceCallsHasValue; } }
		#endregion
		
		#region CanCreateEmailAttendantProfile
        public InheritableBooleanPropertyDataContract CanCreateEmailAttendantProfile
        {
            get { return _CanCreateEmailAttendantProfile; }
            // The four attendant-profile rights (email, inbound, operator, outbound) each have
            // their own field and flag; this setter touches only the email pair.
            set { _CanCreateEmailAttendantProfile = value; _CanCreateEmailAttendantProfileHasValue = true; }
        }

		public bool CanCreateEmailAttendantProfileHasValue { get {return _CanCreateEmailAttendantProfileHasValue; } }
		#endregion
		
		#region CanCreateInboundAttendantProfile
        public InheritableBooleanPropertyDataContract CanCreateInboundAttendantProfile
        {
            get { return _CanCreateInboundAttendantProfile; }
            // Independent of the email, operator and outbound profile rights; assigning this one
            // leaves their flags unchanged.
            set { _CanCreateInboundAttendantProfile = value; _CanCreateInboundAttendantProfileHasValue = true; }
        }

		public bool CanCreateInboundAttendantProfileHasValue { get {return _CanCreateInboundAttendantProfileHasValue; } }
		#endregion
		
		#region CanCreateOperatorAttendantProfile
        public InheritableBooleanPropertyDataContract CanCreateOperatorAttendantProfile
        {
            get { return _CanCreateOperatorAttendantProfile; }
            // Stores CanCreateOperatorAttendantProfile and raises only its own flag.
            set { _CanCreateOperatorAttendantProfile = value; _CanCreateOperatorAttendantProfileHasValue = true; }
        }

		public bool CanCreateOperatorAttendantProfileHasValue { get {return _CanCreateOperatorAttendantProfileHasValue; } }
		#endregion
		
		#region CanCreateOptimizerActivityCodes
        public InheritableBooleanPropertyDataContract CanCreateOptimizerActivityCodes
        {
            get { return _CanCreateOptimizerActivityCodes; }
            // Creating, deleting, modifying and viewing optimizer activity codes are four separate
            // properties. Setting the create right implies none of the others.
            set { _CanCreateOptimizerActivityCodes = value; _CanCreateOptimizerActivityCodesHasValue = true; }
        }

		public bool CanCreateOptimizerActivityCodesHasValue { get {return _CanCreateOptimizerActivityCodesHasValue; } }
		#endregion
		
		#region CanCreateOptimizerDayClassifications
        public InheritableBooleanPropertyDataContract CanCreateOptimizerDayClassifications
        {
            get { return _CanCreateOptimizerDayClassifications; }
            // The create, delete, modify and view rights for day classifications are likewise
            // separate; this setter marks only the create flag.
            set { _CanCreateOptimizerDayClassifications = value; _CanCreateOptimizerDayClassificationsHasValue = true; }
        }

		public bool CanCreateOptimizerDayClassificationsHasValue { get {return _CanCreateOptimizerDayClassificationsHasValue; } }
		#endregion
		
		#region CanCreateOutboundAttendantProfile
        public InheritableBooleanPropertyDataContract CanCreateOutboundAttendantProfile
        {
            get { return _CanCreateOutboundAttendantProfile; }
            // Same pattern as the other attendant-profile setters. The value is stored, then
            // CanCreateOutboundAttendantProfileHasValue becomes true.
            set { _CanCreateOutboundAttendantProfile = value; _CanCreateOutboundAttendantProfileHasValue = true; }
        }

		public bool CanCreateOutboundAttendantProfileHasValue { get {return _CanCreateOutboundAttendantProfileHasValue; } }
		#endregion
		
		#region CanCreateQuestionnaireDirectories
        public InheritableBooleanPropertyDataContract CanCreateQuestionnaireDirectories
        {
            get { return _CanCreateQuestionnaireDirectories; }
            // CanCreateQuestionnaireDirectories is stored as given; the setter does not compare it
            // with the previous value.
            set { _CanCreateQuestionnaireDirectories = value; _CanCreateQuestionnaireDirectoriesHasValue = true; }
        }

		public bool CanCreateQuestionnaireDirectoriesHasValue { get {return _CanCreateQuestionnaireDirectoriesHasValue; } }
		#endregion
		
		#region CanCreateSchedulingUnits
        public InheritableBooleanPropertyDataContract CanCreateSchedulingUnits
        {
            get { return _CanCreateSchedulingUnits; }
            // Assigning CanCreateSchedulingUnits leaves CanDeleteSchedulingUnitsHasValue
            // untouched; create and delete are flagged separately.
            set { _CanCreateSchedulingUnits = value; _CanCreateSchedulingUnitsHasValue = true; }
        }

		public bool CanCreateSchedulingUnitsHasValue { get {return _CanCreateSchedulingUnitsHasValue; } }
		#endregion
		
		#region CanDeleteOptimizerActivityCodes
        public InheritableBooleanPropertyDataContract CanDeleteOptimizerActivityCodes
        {
            get { return _CanDeleteOptimizerActivityCodes; }
            // Worked case: assign only CanDeleteOptimizerActivityCodes and its flag is true while
            // the create, modify and view activity-code flags stay false.
            set { _CanDeleteOptimizerActivityCodes = value; _CanDeleteOptimizerActivityCodesHasValue = true; }
        }

		public bool CanDeleteOptimizerActivityCodesHasValue { get {return _CanDeleteOptimizerActivityCodesHasValue; } }
		#endregion
		
		#region CanDeleteOptimizerDayClassifications
        public InheritableBooleanPropertyDataContract CanDeleteOptimizerDayClassifications
        {
            get { return _CanDeleteOptimizerDayClassifications; }
            // Marks only the delete flag for day classifications; nothing else in the
            // day-classification group changes.
            set { _CanDeleteOptimizerDayClassifications = value; _CanDeleteOptimizerDayClassificationsHasValue = true; }
        }

		public bool CanDeleteOptimizerDayClassificationsHasValue { get {return _CanDeleteOptimizerDayClassificationsHasValue; } }
		#endregion
		
		#region CanDeleteSchedulingUnits
        public InheritableBooleanPropertyDataContract CanDeleteSchedulingUnits
        {
            get { return _CanDeleteSchedulingUnits; }
            // Independent counterpart of CanCreateSchedulingUnits with its own field and flag.
            set { _CanDeleteSchedulingUnits = value; _CanDeleteSchedulingUnitsHasValue = true; }
        }

		public bool CanDeleteSchedulingUnitsHasValue { get {return _CanDeleteSchedulingUnitsHasValue; } }
		#endregion
		
		#region CanDisconnectInteractions
        public InheritableBooleanPropertyDataContract CanDisconnectInteractions
        {
            get { return _CanDisconnectInteractions; }
            // Plain write of CanDisconnectInteractions; any value of the property type is accepted
            // and flagged.
            set { _CanDisconnectInteractions = value; _CanDisconnectInteractionsHasValue = true; }
        }

		public bool CanDisconnectInteractionsHasValue { get {return _CanDisconnectInteractionsHasValue; } }
		#endregion
		
		#region CanInitiateRecordingSnippet
        public InheritableBooleanPropertyDataContract CanInitiateRecordingSnippet
        {
            get { return _CanInitiateRecordingSnippet; }
            // CanInitiateRecordingSnippet is kept apart from CanRecordInteractions; setting either
            // leaves the other's flag as it was.
            set { _CanInitiateRecordingSnippet = value; _CanInitiateRecordingSnippetHasValue = true; }
        }

		public bool CanInitiateRecordingSnippetHasValue { get {return _CanInitiateRecordingSnippetHasValue; } }
		#endregion
		
		#region CanInitiateSecureInput
        public InheritableBooleanPropertyDataContract CanInitiateSecureInput
        {
            get { return _CanInitiateSecureInput; }
            // Stores CanInitiateSecureInput and raises its flag; no related right is derived from
            // it.
            set { _CanInitiateSecureInput = value; _CanInitiateSecureInputHasValue = true; }
        }

		public bool CanInitiateSecureInputHasValue { get {return _CanInitiateSecureInputHasValue; } }
		#endregion
		
		#region CanJoinInteractions
        public InheritableBooleanPropertyDataContract CanJoinInteractions
        {
            get { return _CanJoinInteractions; }
            // Separate from CanListenInOnInteractions and CanCoachInteractions; each assignment
            // marks only its own flag.
            set { _CanJoinInteractions = value; _CanJoinInteractionsHasValue = true; }
        }

		public bool CanJoinInteractionsHasValue { get {return _CanJoinInteractionsHasValue; } }
		#endregion
		
		#region CanListenInOnInteractions
        public InheritableBooleanPropertyDataContract CanListenInOnInteractions
        {
            get { return _CanListenInOnInteractions; }
            // Field write then flag write; reading CanListenInOnInteractions before any assignment
            // returns the field's initial value.
            set { _CanListenInOnInteractions = value; _CanListenInOnInteractionsHasValue = true; }
        }

		public bool CanListenInOnInteractionsHasValue { get {return _CanListenInOnInteractionsHasValue; } }
		#endregion
		
		#region CanManageClientTemplates
        public InheritableBooleanPropertyDataContract CanManageClientTemplates
        {
            get { return _CanManageClientTemplates; }
            // CanManageClientTemplates is independent of CustomizeClient; the two rights do not
            // update each other.
            set { _CanManageClientTemplates = value; _CanManageClientTemplatesHasValue = true; }
        }

		public bool CanManageClientTemplatesHasValue { get {return _CanManageClientTemplatesHasValue; } }
		#endregion
		
		#region CanModifyOptimizerActivityCodes
        public InheritableBooleanPropertyDataContract CanModifyOptimizerActivityCodes
        {
            get { return _CanModifyOptimizerActivityCodes; }
            // Only the modify flag for activity codes is raised; the view right is not implied by
            // this assignment.
            set { _CanModifyOptimizerActivityCodes = value; _CanModifyOptimizerActivityCodesHasValue = true; }
        }

		public bool CanModifyOptimizerActivityCodesHasValue { get {return _CanModifyOptimizerActivityCodesHasValue; } }
		#endregion
		
		#region CanModifyOptimizerDayClassifications
        public InheritableBooleanPropertyDataContract CanModifyOptimizerDayClassifications
        {
            get { return _CanModifyOptimizerDayClassifications; }
            // Marks only the modify flag for day classifications; the view and create counterparts
            // keep their own state.
            set { _CanModifyOptimizerDayClassifications = value; _CanModifyOptimizerDayClassificationsHasValue = true; }
        }

		public bool CanModifyOptimizerDayClassificationsHasValue { get {return _CanModifyOptimizerDayClassificationsHasValue; } }
		#endregion
		
		#region CanModifyOptimizerStatusActivityTypeMapping
        public InheritableBooleanPropertyDataContract CanModifyOptimizerStatusActivityTypeMapping
        {
            get { return _CanModifyOptimizerStatusActivityTypeMapping; }
            // The status-to-activity-type mapping has separate modify and view rights; this setter
            // affects only the modify pair.
            set { _CanModifyOptimizerStatusActivityTypeMapping = value; _CanModifyOptimizerStatusActivityTypeMappingHasValue = true; }
        }

		public bool CanModifyOptimizerStatusActivityTypeMappingHasValue { get {return _CanModifyOptimizerStatusActivityTypeMappingHasValue; } }
		#endregion
		
		#region CanMuteInteractions
        public InheritableBooleanPropertyDataContract CanMuteInteractions
        {
            get { return _CanMuteInteractions; }
            // Stores CanMuteInteractions with no link to hold, park or pause rights; each of these
            // has its own flag.
            set { _CanMuteInteractions = value; _CanMuteInteractionsHasValue = true; }
        }

		public bool CanMuteInteractionsHasValue { get {return _CanMuteInteractionsHasValue; } }
		#endregion
		
		#region CanOrbitQueue
        public InheritableBooleanPropertyDataContract CanOrbitQueue
        {
            get { return _CanOrbitQueue; }
            // Plain assignment of CanOrbitQueue followed by raising its flag.
            set { _CanOrbitQueue = value; _CanOrbitQueueHasValue = true; }
        }

		public bool CanOrbitQueueHasValue { get {return _CanOrbitQueueHasValue; } }
		#endregion
		
		#region CanOverrideFinishedScorecards
        public InheritableBooleanPropertyDataContract CanOverrideFinishedScorecards
        {
            get { return _CanOverrideFinishedScorecards; }
            // CanOverrideFinishedScorecards is written as given; the setter applies no
            // precondition.
            set { _CanOverrideFinishedScorecards = value; _CanOverrideFinishedScorecardsHasValue = true; }
        }

		public bool CanOverrideFinishedScorecardsHasValue { get {return _CanOverrideFinishedScorecardsHasValue; } }
		#endregion
		
		#region CanParkInteractions
        public InheritableBooleanPropertyDataContract CanParkInteractions
        {
            get { return _CanParkInteractions; }
            // Independent of CanPutInteractionsOnHold; setting CanParkInteractions raises only its
            // own flag.
            set { _CanParkInteractions = value; _CanParkInteractionsHasValue = true; }
        }

		public bool CanParkInteractionsHasValue { get {return _CanParkInteractionsHasValue; } }
		#endregion
		
		#region CanPauseInteractions
        public InheritableBooleanPropertyDataContract CanPauseInteractions
        {
            get { return _CanPauseInteractions; }
            // CanPauseInteractions and CanSecureRecordingPauseInteractions are separate pairs;
            // assigning this one leaves the secure-recording flag false if it was never set.
            set { _CanPauseInteractions = value; _CanPauseInteractionsHasValue = true; }
        }

		public bool CanPauseInteractionsHasValue { get {return _CanPauseInteractionsHasValue; } }
		#endregion
		
		#region CanPickupInteractions
        public InheritableBooleanPropertyDataContract CanPickupInteractions
        {
            get { return _CanPickupInteractions; }
            // Stores CanPickupInteractions; repeated assignment keeps the flag true and replaces
            // only the value.
            set { _CanPickupInteractions = value; _CanPickupInteractionsHasValue = true; }
        }

		public bool CanPickupInteractionsHasValue { get {return _CanPickupInteractionsHasValue; } }
		#endregion
		
		#region CanPublishProcess
        public InheritableBooleanPropertyDataContract CanPublishProcess
        {
            get { return _CanPublishProcess; }
            // CanPublishProcess is stored without any check and flagged immediately after.
            set { _CanPublishProcess = value; _CanPublishProcessHasValue = true; }
        }

		public bool CanPublishProcessHasValue { get {return _CanPublishProcessHasValue; } }
		#endregion
		
		#region CanPutInteractionsOnHold
        public InheritableBooleanPropertyDataContract CanPutInteractionsOnHold
        {
            get { return _CanPutInteractionsOnHold; }
            // Marks only the hold flag; park and mute remain as they were.
            set { _CanPutInteractionsOnHold = value; _CanPutInteractionsOnHoldHasValue = true; }
        }

		public bool CanPutInteractionsOnHoldHasValue { get {return _CanPutInteractionsOnHoldHasValue; } }
		#endregion
		
		#region CanRecordInteractions
        public InheritableBooleanPropertyDataContract CanRecordInteractions
        {
            get { return _CanRecordInteractions; }
            // Independent of CanInitiateRecordingSnippet and CanSecureRecordingPauseInteractions;
            // only this recording flag is raised.
            set { _CanRecordInteractions = value; _CanRecordInteractionsHasValue = true; }
        }

		public bool CanRecordInteractionsHasValue { get {return _CanRecordInteractionsHasValue; } }
		#endregion
		
		#region CanRequestAssistanceFromSupervisor
        public InheritableBooleanPropertyDataContract CanRequestAssistanceFromSupervisor
        {
            get { return _CanRequestAssistanceFromSupervisor; }
            // Plain store of CanRequestAssistanceFromSupervisor and its flag.
            set { _CanRequestAssistanceFromSupervisor = value; _CanRequestAssistanceFromSupervisorHasValue = true; }
        }

		public bool CanRequestAssistanceFromSupervisorHasValue { get {return _CanRequestAssistanceFromSupervisorHasValue; } }
		#endregion
		
		#region CanSecureRecordingPauseInteractions
        public InheritableBooleanPropertyDataContract CanSecureRecordingPauseInteractions
        {
            get { return _CanSecureRecordingPauseInteractions; }
            // Setting this does not set CanPauseInteractions, and the reverse holds as well.
            set { _CanSecureRecordingPauseInteractions = value; _CanSecureRecordingPauseInteractionsHasValue = true; }
        }

		public bool CanSecureRecordingPauseInteractionsHasValue { get {return _CanSecureRecordingPauseInteractionsHasValue; } }
		#endregion
		
		#region CanSubmitTimeOff
        public InheritableBooleanPropertyDataContract CanSubmitTimeOff
        {
            get { return _CanSubmitTimeOff; }
            // CanSubmitTimeOff is stored as given and its flag raised; no workforce setting is
            // derived from it.
            set { _CanSubmitTimeOff = value; _CanSubmitTimeOffHasValue = true; }
        }

		public bool CanSubmitTimeOffHasValue { get {return _CanSubmitTimeOffHasValue; } }
		#endregion
		
		#region CanTransferInteractions
        public InheritableBooleanPropertyDataContract CanTransferInteractions
        {
            get { return _CanTransferInteractions; }
            // CanTransferInteractions and CanTransferInteractionsToVoicemail are separate; this
            // setter marks only the general transfer flag.
            set { _CanTransferInteractions = value; _CanTransferInteractionsHasValue = true; }
        }

		public bool CanTransferInteractionsHasValue { get {return _CanTransferInteractionsHasValue; } }
		#endregion
		
		#region CanTransferInteractionsToVoicemail
        public InheritableBooleanPropertyDataContract CanTransferInteractionsToVoicemail
        {
            get { return _CanTransferInteractionsToVoicemail; }
            // Worked case: assign only this property and
            // CanTransferInteractionsToVoicemailHasValue is true while
            // CanTransferInteractionsHasValue stays false.
            set { _CanTransferInteractionsToVoicemail = value; _CanTransferInteractionsToVoicemailHasValue = true; }
        }

		public bool CanTransferInteractionsToVoicemailHasValue { get {return _CanTransferInteractionsToVoicemailHasValue; } }
		#endregion
		
		#region CanUserInteractionRecorderSelector
        /// <summary>
        /// The name CanUserInteractionRecorderSelector is used identically for the property, its
        /// field and its flag, which the setter relies on to pair them.
        /// </summary>
        public InheritableBooleanPropertyDataContract CanUserInteractionRecorderSelector
        {
            get { return _CanUserInteractionRecorderSelector; }
            set { _CanUserInteractionRecorderSelector = value; _CanUserInteractionRecorderSelectorHasValue = true; }
        }

		public bool CanUserInteractionRecorderSelectorHasValue { get {return _CanUserInteractionRecorderSelectorHasValue; } }
		#endregion
		
		#region CanViewOptimizerActivityCodes
        public InheritableBooleanPropertyDataContract CanViewOptimizerActivityCodes
        {
            get { return _CanViewOptimizerActivityCodes; }
            // Marks only the view flag for activity codes; it grants no create, delete or modify
            // flag.
            set { _CanViewOptimizerActivityCodes = value; _CanViewOptimizerActivityCodesHasValue = true; }
        }

		public bool CanViewOptimizerActivityCodesHasValue { get {return _CanViewOptimizerActivityCodesHasValue; } }
		#endregion
		
		#region CanViewOptimizerDayClassifications
        public InheritableBooleanPropertyDataContract CanViewOptimizerDayClassifications
        {
            get { return _CanViewOptimizerDayClassifications; }
            // View right for day classifications, stored and flagged without touching the modify
            // pair.
            set { _CanViewOptimizerDayClassifications = value; _CanViewOptimizerDayClassificationsHasValue = true; }
        }

		public bool CanViewOptimizerDayClassificationsHasValue { get {return _CanViewOptimizerDayClassificationsHasValue; } }
		#endregion
		
		#region CanViewOptimizerStatusActivityTypeMapping
        public InheritableBooleanPropertyDataContract CanViewOptimizerStatusActivityTypeMapping
        {
            get { return _CanViewOptimizerStatusActivityTypeMapping; }
            // Only the view flag for the status-to-activity-type mapping is raised;
            // CanModifyOptimizerStatusActivityTypeMappingHasValue is unaffected.
            set { _CanViewOptimizerStatusActivityTypeMapping = value; _CanViewOptimizerStatusActivityTypeMappingHasValue = true; }
        }

		public bool CanViewOptimizerStatusActivityTypeMappingHasValue { get {return _CanViewOptimizerStatusActivityTypeMappingHasValue; } }
		#endregion
		
		#region CloudWorkforceEngagementAdministrator
        public InheritableBooleanPropertyDataContract CloudWorkforceEngagementAdministrator
        {
            get { return _CloudWorkforceEngagementAdministrator; }
            // CloudWorkforceEngagementAdministrator is a single stored value; setting it does not
            // assign any of the Can... optimizer rights.
            set { _CloudWorkforceEngagementAdministrator = value; _CloudWorkforceEngagementAdministratorHasValue = true; }
        }

		public bool CloudWorkforceEngagementAdministratorHasValue { get {return _CloudWorkforceEngagementAdministratorHasValue; } }
		#endregion
		
		#region CustomizeClient
        public InheritableBooleanPropertyDataContract CustomizeClient
        {
            get { return _CustomizeClient; }
            // CustomizeClient is written as given; CanManageClientTemplates keeps its own separate
            // value and flag.
            set { _CustomizeClient = value; _CustomizeClientHasValue = true; }
        }

		public bool CustomizeClientHasValue { get {return _CustomizeClientHasValue; } }
		#endregion
		
		#region DataExtractorJobAdmin
        public InheritableBooleanPropertyDataContract DataExtractorJobAdmin
        {
            get { return _DataExtractorJobAdmin; }
            // Plain store of DataExtractorJobAdmin followed by raising its flag.
            set { _DataExtractorJobAdmin = value; _DataExtractorJobAdminHasValue = true; }
        }

		public bool DataExtractorJobAdminHasValue { get {return _DataExtractorJobAdminHasValue; } }
		#endregion
		
		#region DebugHandlers
        public InheritableBooleanPropertyDataContract DebugHandlers
        {
            get { return _DebugHandlers; }
            // DebugHandlers is stored with no side effect on the handler-alert setting.
            set { _DebugHandlers = value; _DebugHandlersHasValue = true; }
        }

		public bool DebugHandlersHasValue { get {return _DebugHandlersHasValue; } }
		#endregion
		
		#region DeleteIndividuals
        public InheritableBooleanPropertyDataContract DeleteIndividuals
        {
            get { return _DeleteIndividuals; }
            // DeleteIndividuals is separate from AddIndividuals; each is flagged only by its own
            // setter.
            set { _DeleteIndividuals = value; _DeleteIndividualsHasValue = true; }
        }

		public bool DeleteIndividualsHasValue { get {return _DeleteIndividualsHasValue; } }
		#endregion
		
		#region DeleteOrganizations
        public InheritableBooleanPropertyDataContract DeleteOrganizations
        {
            get { return _DeleteOrganizations; }
            // Worked case: assign DeleteOrganizations alone and AddOrganizationsHasValue remains
            // false while DeleteOrganizationsHasValue becomes true.
            set { _DeleteOrganizations = value; _DeleteOrganizationsHasValue = true; }
        }

		public bool DeleteOrganizationsHasValue { get {return _DeleteOrganizationsHasValue; } }
		#endregion
		
		#region DirectoryAdmin
        public InheritableBooleanPropertyDataContract DirectoryAdmin
        {
            get { return _DirectoryAdmin; }
            // DirectoryAdmin is stored outright; no individual or organization right is derived
            // from it.
            set { _DirectoryAdmin = value; _DirectoryAdminHasValue = true; }
        }

		public bool DirectoryAdminHasValue { get {return _DirectoryAdminHasValue; } }
		#endregion
		
		#region FollowMe
        public InheritableBooleanPropertyDataContract FollowMe
        {
            get { return _FollowMe; }
            // FollowMe follows the same store-then-flag sequence as the other rights.
            set { _FollowMe = value; _FollowMeHasValue = true; }
        }

		public bool FollowMeHasValue { get {return _FollowMeHasValue; } }
		#endregion
		
		#region HavePrivateContacts
        public InheritableBooleanPropertyDataContract HavePrivateContacts
        {
            get { return _HavePrivateContacts; }
            // HavePrivateContacts is written unconditionally and its flag raised right after.
            set { _HavePrivateContacts = value; _HavePrivateContactsHasValue = true; }
        }

		public bool HavePrivateContactsHasValue { get {return _HavePrivateContactsHasValue; } }
		#endregion
		
		#region InteractionRecorderMasterKeyPasswordAdministrator
        public InheritableBooleanPropertyDataContract InteractionRecorderMasterKeyPasswordAdministrator
        {
            get { return _InteractionRecorderMasterKeyPasswordAdministrator; }
            // As in the other setters, the value is stored and then
            // _InteractionRecorderMasterKeyPasswordAdministratorHasValue is set to true.
            set { _InteractionRecorderMasterKeyPasswordAdministrator = value; _InteractionRecorderMasterKeyPasswordAdministratorHasValue = true; }
        }

		#endregion
		
		#endregion
	}
}
