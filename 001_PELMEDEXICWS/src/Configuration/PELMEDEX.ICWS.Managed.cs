/*
 * Declares the integer codes and one-property shapes used by the PELMEDEX.ICWS data contracts,
 * grouped by namespace, plus one internal interface for loading native libraries. No type here
 * holds state or runs code. The enums fix which integer stands for which named choice, and each
 * Ipa interface names one property so a contract class can list the pieces it carries. Every enum
 * member has an explicit number, so reordering or inserting members never changes the integer
 * behind an existing name. Several enums reuse member names with different numbers, so converting
 * between them needs a mapping by name rather than a cast.
 */
namespace PELMEDEX.ICWS.Configuration
{
    /// <summary>
    /// An uninitialized field of this type reads as 0, which is UnknownValidator. Code that finds
    /// that value cannot tell whether a validator set it or nobody did.
    /// </summary>
    public enum ValidationErrorTypeDataContract
    {
        UnknownValidator = 0,
        UniqueInstanceId = 1,
        ExistingInstanceId = 2,
        ExistingAttributeValue = 3,
        RequiredValue = 4,
        Range = 5,
        StringLength = 6,
        Regex = 7,
        /// <summary>
        /// No member has the value 8, because Regex is 7 and ValidValues is 9. Casting the integer
        /// 8 to this type yields a value with no name: Enum.IsDefined returns false for it and
        /// ToString returns "8".
        /// </summary>
        ValidValues = 9,
        CollectionCount = 10,
        CollectionItemValidator = 11,
        ValidatorGroup = 12,
        ValidFormat = 13,
        UniqueAttributeValue = 14,
        RequiredAttribute = 15,
        AcgTreeValidator = 16,
        PronunciationValidator = 17,
        WordValidator = 18,
        RangeFloat = 19,
        ExistingAttendantProfile = 20,
        Extension = 21,
        WorkstationsSharedAppearanceID = 22,
        MultipleOf = 23,
        InvalidCharacters = 24,
        ExistingExtension = 25,
        ExistingInstanceIdWithAttributeValue = 26,
        CharacterDelimitedValue = 27,
        AnalyzerKeywordCount = 28,
        WorkgroupAnalyzerKeywordCount = 29,
        EndDateTimeValidator = 30,
        PropertyNotApplicable = 31,
        InvalidMailboxFolder = 32,
        UnsupportedManufacturer = 33,
        UnsupportedModel = 34,
        AudioProtocol = 35,
        RecorderPolicyAnalyzerKeywordCount = 36,
        ExistingLanguageValues = 37,
        ReferenceCount = 38,
        WrapUpStatusTimeout = 39,
    }
}

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    public enum LineAccessValidationDataContract
    {
        LastHop = 0,
        Originator = 1,
    }

    /// <summary>
    /// These members and numbers are identical to LineMediaAddressFamilyDataContract, so a cast
    /// between the two keeps the same name, for example Ipv6 is 1 in both.
    /// </summary>
    public enum LineAddressFamilyDataContract
    {
        Ipv4 = 0,
        Ipv6 = 1,
        TelephonyDefault = 2,
    }

    public enum LineAudioPathDataContract
    {
        Dynamic = 0,
        AlwaysIn = 1,
    }

    public enum LineAudioProtocolDataContract
    {
        RTP = 0,
        SRTP = 1,
    }

    public enum LineCallAnalysisTypeDataContract
    {
        MediaServer = 0,
        MediaServerToInteractionGateway = 1,
        InteractionGateway = 2,
    }

    public enum LineCalledAddressSelectionDataContract
    {
        UseRequestURI = 0,
        UseToHeader = 1,
    }

    /// <summary>
    /// This enum has a None member at 0, but its FromHeaderAddress counterpart does not, so every
    /// shared name sits one lower there. UseLineValue1 is 2 here and 1 there, so a cast turns
    /// UseLineValue1 into UseLineValue2.
    /// </summary>
    public enum LineCallingAddressDivertedCallsDataContract
    {
        None = 0,
        UseDivertedValue = 1,
        UseLineValue1 = 2,
        UseLineValue2 = 3,
        UsePassedValueIfPresent = 4,
    }

    public enum LineCallingAddressDivertedCallsFromHeaderAddressDataContract
    {
        UseDivertedValue = 0,
        UseLineValue1 = 1,
        UseLineValue2 = 2,
        UsePassedValueIfPresent = 3,
    }

    /// <summary>
    /// The same offset holds against the FromHeaderAddress variant below. UsePassedValueIfPresent
    /// is 3 here and 2 there, and a cast of this None (0) lands on UseLineValue1.
    /// </summary>
    public enum LineCallingAddressNormalCallsDataContract
    {
        None = 0,
        UseLineValue1 = 1,
        UseLineValue2 = 2,
        UsePassedValueIfPresent = 3,
    }

    public enum LineCallingAddressNormalCallsFromHeaderAddressDataContract
    {
        UseLineValue1 = 0,
        UseLineValue2 = 1,
        UsePassedValueIfPresent = 2,
    }

    public enum LineCallingAddressSelectionDataContract
    {
        UseFromHeaderOnly = 0,
        UsePAssertedIdentityHeaderOnly = 1,
        UsePAssertedIdentityHeaderThenFromHeader = 2,
    }

    public enum LineDTMFTypeDataContract
    {
        DoNotUseRFC2833 = 0,
        RFC2833IfSupported = 1,
        RFC2833Only = 2,
    }

    public enum LineDiversionInfoDataContract
    {
        UseMostRecent = 0,
        UseOriginal = 1,
    }

    /// <summary>
    /// The only member is 0, so the default value of the type is UseDiversionHeader and any other
    /// integer cast to it has no name.
    /// </summary>
    public enum LineDiversionMethodDataContract
    {
        UseDiversionHeader = 0,
    }

    public enum LineFaxProtocolDataContract
    {
        None = 0,
        T30Only = 1,
        T38Only = 2,
        T38ThenT30 = 3,
    }

    /// <summary>
    /// Matches LineAddressFamilyDataContract member for member, so the two can be cast into each
    /// other without changing meaning.
    /// </summary>
    public enum LineMediaAddressFamilyDataContract
    {
        Ipv4 = 0,
        Ipv6 = 1,
        TelephonyDefault = 2,
    }

    public enum LineSecurityDataContract
    {
        EndToEdge = 0,
        Minimal = 1,
    }

    public enum LineSendExtensionDataContract
    {
        None = 0,
        PostConnect = 1,
        UseExtEquals = 2,
    }

    public enum LineTransportProtocolDataContract
    {
        UDP = 0,
        TCP = 1,
        TLS = 2,
    }

    public enum LineUsageDataContract
    {
        GeneralPurpose = 0,
        StationConnections = 1,
    }

    public enum LineUserToUserConversionDataContract
    {
        Hex = 0,
        Ascii = 1,
        ExtendedAscii = 2,
    }

    public enum LineUserToUserHeaderDataContract
    {
        XUserToUser = 0,
        UserToUser = 1,
        UserToUserPdAttribute = 2,
    }

    /// <summary>
    /// Secrets is the 0 member, so a field of this type that was never assigned reads as Secrets,
    /// not String.
    /// </summary>
    public enum StructuredParameterTypeDataContract
    {
        Secrets = 0,
        String = 1,
        MultiString = 2,
    }
}

namespace PELMEDEX.ICWS.Configuration.People
{
    public enum EFaqSearchOptionsDataContract
    {
        All = 0,
        Generous = 1,
        Best = 2,
        Strict = 3,
    }

    /// <summary>
    /// Members are consecutive numbers rather than single bits, so combining them with bitwise OR
    /// collides: PublicConnectivity | RemoteCallControl is 1 | 2 = 3, which is
    /// OrganizeMeetingWithAnonymousParticipants.
    /// </summary>
    public enum LyncOptionDataContract
    {
        None = 0,
        PublicConnectivity = 1,
        RemoteCallControl = 2,
        OrganizeMeetingWithAnonymousParticipants = 3,
        UnifiedCommunications = 4,
        EnhancedPresence = 5,
        RemoteCallControlDualMode = 6,
        AutoAttendantEnabled = 7,
    }

    public enum MonitoredMailboxTypeDataContract
    {
        Inbound = 0,
        Outbound = 1,
        OutboundAndInbound = 2,
    }

    public enum MwiModeDataContract
    {
        Default = 0,
        Address = 1,
    }

    public enum PatternTypeDataContract
    {
        OneTime = 0,
        RepeatDaily = 1,
        RepeatWeekly = 2,
        RepeatMonthly = 3,
        RepeatYearly = 4,
    }

    public enum QueueColumnAttributeTypeDataContract
    {
        Boolean = 0,
        Duration = 1,
        InteractionId = 2,
        MultiValueInteractionId = 3,
        MultiValueNumber = 4,
        MultiValueString = 5,
        Number = 6,
        String = 7,
        TimeStamp = 8,
    }

    /// <summary>
    /// Day takes 0, so Sunday through Saturday run 1 to 7. That is one higher than
    /// DayOfWeekDataContract and System.DayOfWeek: Monday is 2 here and 1 there, so converting
    /// requires subtracting one or mapping by name.
    /// </summary>
    public enum RelativeDayTypeDataContract
    {
        Day = 0,
        Sunday = 1,
        Monday = 2,
        Tuesday = 3,
        Wednesday = 4,
        Thursday = 5,
        Friday = 6,
        Saturday = 7,
    }

    /// <summary>
    /// First is 0, so an unassigned instance type reads as First rather than as no choice.
    /// </summary>
    public enum RelativeMonthlyInstanceTypeDataContract
    {
        First = 0,
        Second = 1,
        Third = 2,
        Fourth = 3,
        Last = 4,
    }

    public enum SecureInputFormTypeDataContract
    {
        None = 0,
        Custom = 1,
        Simple = 2,
    }

    public enum WebClientFaxFormatDataContract
    {
        None = 0,
        PDF = 1,
        PNG = 2,
    }

    public enum WorkgroupQueueTypeDataContract
    {
        None = 0,
        Custom = 1,
        GroupRing = 2,
        Sequential = 3,
        RoundRobin = 4,
        ACD = 5,
    }
}

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Dde is 0, so an action type that was never set reads as Dde.
    /// </summary>
    public enum ActionTypeDataContract
    {
        Dde = 0,
        CustomScreenPop = 1,
        WebBrowserScreenPop = 2,
    }

    public enum AttendantOverrideTypeDataContract
    {
        Allow = 0,
        Restrict = 1,
        Disallow = 2,
    }

    /// <summary>
    /// Values run 0 through 15 with no gaps. Nothing in this enum or in DataSourceTypeDataContract
    /// ties a subtype to a type.
    /// </summary>
    public enum DataSourceSubTypeDataContract
    {
        Db2 = 0,
        Informix = 1,
        Ingres = 2,
        Oracle = 3,
        MsAccess = 4,
        MsSql = 5,
        Sybase = 6,
        Other = 7,
        IPlanet = 8,
        OpenLdap = 9,
        ActiveDirectory = 10,
        MsOutlook = 11,
        MsExchange = 12,
        PelmedexTextFile = 13,
        ThinkDirectMarketing = 14,
        RediConnect = 15,
    }

    public enum DataSourceTypeDataContract
    {
        Jdbc = 0,
        JdbcOdbc = 1,
        Ldap = 2,
        Mapi = 3,
        Odbc = 4,
        WhitePages = 5,
    }

    /// <summary>
    /// User is 0 and is the default. This type has no None member to mark an unset destination.
    /// </summary>
    public enum DestinationTypeDataContract
    {
        User = 0,
        Workgroup = 1,
        Station = 2,
    }

    public enum ImageMimeTypeDataContract
    {
        None = 0,
        TIFF = 1,
        JPEG = 2,
        PNG = 3,
    }

    public enum PopupTypeDataContract
    {
        New = 0,
        Tab = 1,
    }

    public enum SubstitutionTypeDataContract
    {
        None = 0,
        Replace = 1,
        Prefix = 2,
    }

    public enum SystemMailboxTypeDataContract
    {
        None = 0,
        Exchange = 1,
        Notes = 2,
        InteractionMessageStore = 3,
        GroupWise = 4,
        Ldap = 5,
        Smtp = 6,
        Imap = 7,
    }
}

namespace PELMEDEX.ICWS.Connection
{
    /// <summary>
    /// None (0) is distinct from Down (2), so a default-initialized state is neither up nor down.
    /// </summary>
    public enum ConnectionStateDataContract
    {
        None = 0,
        Up = 1,
        Down = 2,
    }

    public enum StationConnectionModeDataContract
    {
        Default = 0,
        IndependentofSession = 1,
        IndependentConnectionsLogoutWithSession = 2,
    }

    public enum StationSettingsTypeDataContract
    {
        None = 0,
        Workstation = 1,
        RemoteWorkstation = 2,
        RemoteNumber = 3,
    }

    /// <summary>
    /// Members are consecutive, not bit positions: Call | Chat gives 1 | 2 = 3, which is Email. A
    /// set of media types cannot be packed into one value of this type.
    /// </summary>
    public enum SupportedMediaTypeDataContract
    {
        None = 0,
        Call = 1,
        Chat = 2,
        Email = 3,
        Generic = 4,
        Callback = 5,
        SmsMessage = 6,
        WorkItem = 7,
    }
}

namespace PELMEDEX.ICWS.Dialer
{
    /// <summary>
    /// NotOnBreak is 0, so an unset break status reads as not on break.
    /// </summary>
    public enum BreakStatusTypeDataContract
    {
        NotOnBreak = 0,
        BreakPending = 1,
        OnBreak = 2,
    }

    /// <summary>
    /// UnknownError is 0 and therefore also the value of any unset error code.
    /// </summary>
    public enum CampaignLogonErrorCodeDataContract
    {
        UnknownError = 0,
        WrongWorkgroup = 1,
        CampaignNotFound = 2,
        CampaignStopping = 3,
    }

    /// <summary>
    /// Each nonzero member is a distinct power of two, so their bits never overlap. A combination
    /// such as On | Paused gives 1 | 16 = 17, which names no single member, and Invalid is 0.
    /// </summary>
    public enum CampaignStatusTypeDataContract
    {
        Invalid = 0,
        On = 1,
        Off = 2,
        ScheduleOnly = 4,
        Auto = 8,
        Paused = 16,
        Completed = 32,
    }

    public enum DialingModeDataContract
    {
        Preview = 0,
        OwnAgentCallback_Preview = 1,
        Regular = 2,
        OwnAgentCallback = 3,
        Agentless = 4,
        Precise = 5,
        Manual = 6,
    }

    /// <summary>
    /// Preview (0) and OwnAgentCallback_Preview (1) have the same numbers as in
    /// DialingModeDataContract. A cast from this type into that one keeps the name, but the other
    /// direction only does so for those two values.
    /// </summary>
    public enum PreviewDialingModeDataContract
    {
        Preview = 0,
        OwnAgentCallback_Preview = 1,
    }
}

namespace PELMEDEX.ICWS.Directories
{
    /// <summary>
    /// Compared with LookupComparisonTypeDataContract, Exact is 0 here and 1 there while Wildcards
    /// is 4 in both. Only a name-based mapping carries every member across.
    /// </summary>
    public enum ContactFilterTypeDataContract
    {
        Exact = 0,
        Prefix = 1,
        Exists = 2,
        Empty = 3,
        Wildcards = 4,
    }

    /// <summary>
    /// The 43 members run 0 through 42 with no gaps, from EntryID to Skills.
    /// </summary>
    public enum ContactPropertyDataContract
    {
        EntryID = 0,
        FirstName = 1,
        LastName = 2,
        Extension = 3,
        UserID = 4,
        Department = 5,
        Company = 6,
        Title = 7,
        BusinessAddress = 8,
        BusinessCity = 9,
        BusinessState = 10,
        BusinessZipCode = 11,
        BusinessCountry = 12,
        BusinessEmail = 13,
        Assistant = 14,
        HomeCountry = 15,
        HomeEmail = 16,
        BusinessPhone = 17,
        BusinessPhone2 = 18,
        HomePhone2 = 19,
        MobilePhone = 20,
        Fax = 21,
        Pager = 22,
        AssistantPhone = 23,
        PrimaryNumberDesignation = 24,
        Notes = 25,
        DisplayName = 26,
        HomeAddress = 27,
        HomeCity = 28,
        HomeState = 29,
        HomeZipCode = 30,
        HomePhone = 31,
        VoicemailLocation = 32,
        Workgroups = 33,
        OwnerID = 34,
        Alias = 35,
        AccessRights = 36,
        TrackerData = 37,
        StatusURI = 38,
        ExternalPresenceProviders = 39,
        ContactSources = 40,
        ExternalContactEntries = 41,
        Skills = 42,
    }

    /// <summary>
    /// The same phone names carry different numbers across the directory enums. BusinessPhone is 1
    /// here, 11 in LookupEntryPropertyDataContract and 17 in ContactPropertyDataContract, and
    /// Extension is 0, 6 and 3 respectively.
    /// </summary>
    public enum DefaultPhoneNumberTypeDataContract
    {
        Extension = 0,
        BusinessPhone = 1,
        BusinessPhone2 = 2,
        HomePhone = 3,
        HomePhone2 = 4,
        MobilePhone = 5,
        FaxPhone = 6,
        PagerPhone = 7,
        AssistantPhone = 8,
    }

    public enum DirectoryCategoryDataContract
    {
        Company = 0,
        Workgroup = 1,
        General = 2,
        StationGroup = 3,
        SpeedDial = 4,
        GroupAndProfile = 5,
        Tracker = 6,
    }

    public enum DirectoryDisplayTypeDataContract
    {
        List = 0,
        Filter = 1,
        SpeedDial = 2,
        Tracker = 3,
    }

    public enum LookupComparisonTypeDataContract
    {
        None = 0,
        Exact = 1,
        StartsWith = 2,
        Contains = 3,
        Wildcards = 4,
    }

    /// <summary>
    /// None is 0 here, so each property name is shifted against ContactPropertyDataContract.
    /// EntryID, for example, is 5 here and 0 there.
    /// </summary>
    public enum LookupEntryPropertyDataContract
    {
        None = 0,
        FirstName = 1,
        LastName = 2,
        DisplayName = 3,
        Department = 4,
        EntryID = 5,
        Extension = 6,
        MobilePhone = 7,
        HomePhone = 8,
        HomePhone2 = 9,
        HomeEmail = 10,
        BusinessPhone = 11,
        BusinessPhone2 = 12,
        BusinessEmail = 13,
        IsActive = 14,
    }

    public enum LookupEntryTypeDataContract
    {
        None = 0,
        User = 1,
        StandalonePhone = 2,
        Station = 3,
        StationGroup = 4,
        AttendantProfile = 5,
        Workgroup = 6,
    }

    /// <summary>
    /// Ascending is 0 and so is the sort order of any unset value.
    /// </summary>
    public enum SortDirectionDataContract
    {
        Ascending = 0,
        Descending = 1,
    }
}

namespace PELMEDEX.ICWS.Interactions
{
    public enum CallMadeStorageTypesDataContract
    {
        None = 0,
        Allocated = 1,
        Started = 2,
        Completed = 3,
    }

    public enum InteractionAlertActionsDataContract
    {
        None = 0,
        StartAlerting = 1,
        StopAlerting = 2,
    }

    public enum InteractionAlertTypesDataContract
    {
        None = 0,
        User = 1,
        Station = 2,
        Workgroup = 3,
        StationGroup = 4,
        AcdUser = 5,
        AcdStation = 6,
    }

    public enum InteractionDirectionDataContract
    {
        None = 0,
        Incoming = 1,
        Outgoing = 2,
    }

    public enum InteractionHistoryStatusTypeDataContract
    {
        None = 0,
        Connected = 1,
        Forwarded = 2,
    }

    public enum InteractionPartyTypeDataContract
    {
        None = 0,
        Internal = 1,
        External = 2,
    }

    /// <summary>
    /// None is 0, and disconnection has two members, InternalDisconnect (10) and ExternalDisconnect
    /// (11). A check for a disconnected interaction has to test both.
    /// </summary>
    public enum InteractionStateDataContract
    {
        None = 0,
        Alerting = 1,
        Connected = 2,
        Held = 3,
        Messaging = 4,
        Offering = 5,
        Parked = 6,
        Proceeding = 7,
        Suspended = 8,
        System = 9,
        InternalDisconnect = 10,
        ExternalDisconnect = 11,
    }

    /// <summary>
    /// Numbering starts at 1, so the default value 0 names no member. An unset field of this type
    /// is not any of the four pause actions.
    /// </summary>
    public enum SecurePauseTypeDataContract
    {
        PauseWithDefaultTimeout = 1,
        PauseWithInfiniteTimeout = 2,
        PauseWithSpecifiedTimeout = 3,
        ResumeRecording = 4,
    }
}

namespace PELMEDEX.ICWS.Interactions.Callback
{
    /// <summary>
    /// Success is 0, so a disposition that was never assigned reads as Success.
    /// </summary>
    public enum CallbackDispositionTypeDataContract
    {
        Success = 0,
        Failure = 1,
        Retry = 2,
    }
}

namespace PELMEDEX.ICWS.Interactions.Chat
{
    public enum ChatMemberTypeDataContract
    {
        None = 0,
        SystemMember = 1,
        CurrentUser = 2,
        Internal = 3,
        External = 4,
    }
}

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Numbering starts at 1, leaving the default value 0 without a name.
    /// </summary>
    public enum ClosePageReasonDataContract
    {
        WorkItemCompleted = 1,
        WorkItemHeld = 2,
        WorkItemDisconnected = 3,
        WorkItemNoLongerAssignedToUser = 4,
        ProcessInError = 5,
        UserNoLongerLicensedForIpa = 6,
    }

    /// <summary>
    /// None (0) is separate from NotFound (1), so an unset status differs from a lookup that found
    /// nothing.
    /// </summary>
    public enum FlowStatusDataContract
    {
        None = 0,
        NotFound = 1,
        Invalid = 2,
        Running = 3,
        Error = 4,
        Completed = 5,
        Canceled = 6,
        RestoredInError = 7,
        PropagatedError = 8,
        Queued = 9,
    }

    public interface ISpgAllowNotSet
    {
        /// <summary>
        /// Being bool?, the property has three states, and null is distinct from false.
        /// </summary>
        bool? AllowNotSet { get; set; }
    }

    public interface ISpgCustomRegex
    {
        /// <summary>
        /// Held only as a string. Nothing in this interface compiles or checks the pattern.
        /// </summary>
        string CustomRegex { get; set; }
    }

    public interface ISpgDecPlaces
    {
        /// <summary>
        /// int? lets null stand apart from 0 decimal places.
        /// </summary>
        int? DecPlaces { get; set; }
    }

    /// <summary>
    /// The four DefId interfaces declare the same string property. One public DefId property on a
    /// class satisfies all of them at once.
    /// </summary>
    public interface ISpgDefIdForDataInst
    {
        string DefId { get; set; }
    }

    public interface ISpgDefIdForPropDef
    {
        string DefId { get; set; }
    }

    public interface ISpgDefIdForPropertyValue
    {
        string DefId { get; set; }
    }

    public interface ISpgDefIdForTypeDef
    {
        string DefId { get; set; }
    }

    public interface ISpgIdForDataInst
    {
        string Id { get; set; }
    }

    /// <summary>
    /// Same signature as ISpgIdForDataInst, so a single public Id property implements both.
    /// </summary>
    public interface ISpgIdForDataInstCollItem
    {
        string Id { get; set; }
    }

    public interface ISpgInitialValues
    {
        System.Collections.Generic.List<string> InitialValues { get; set; }
    }

    /// <summary>
    /// InitialValues appears in several interfaces with different element types. A class listing
    /// two of them, such as this and ISpgInitialValues, must implement at least one of them
    /// explicitly.
    /// </summary>
    public interface ISpgInitialValuesForBoolean
    {
        /// <summary>
        /// List&lt;bool?&gt; lets individual entries be null as well as the list itself.
        /// </summary>
        System.Collections.Generic.List<bool?> InitialValues { get; set; }
    }

    public interface ISpgInitialValuesForComplexPropDef
    {
        System.Collections.Generic.List<ComplexPropDefInitialValuesItemDataContract> InitialValues { get; set; }
    }

    public interface ISpgInitialValuesForCurrency
    {
        System.Collections.Generic.List<CurrencyValueDataContract> InitialValues { get; set; }
    }

    public interface ISpgInitialValuesForMailbox
    {
        System.Collections.Generic.List<MailboxValueDataContract> InitialValues { get; set; }
    }

    public interface ISpgInitialValuesForUserQueue
    {
        System.Collections.Generic.List<UserQueueValueDataContract> InitialValues { get; set; }
    }

    /// <summary>
    /// Like InitialValues, Items is declared with a different element type in each of these
    /// interfaces. Combining two of them in one class needs explicit implementation.
    /// </summary>
    public interface ISpgItemsForBooleanColl
    {
        System.Collections.Generic.List<BooleanDataInstCollItemDataContract> Items { get; set; }
    }

    public interface ISpgItemsForComplexDataInstColl
    {
        System.Collections.Generic.List<ComplexDataInstCollItemDataContract> Items { get; set; }
    }

    public interface ISpgItemsForComplexPropValColl
    {
        System.Collections.Generic.List<BasePropValDataContract> Items { get; set; }
    }

    public interface ISpgItemsForCurrencyColl
    {
        System.Collections.Generic.List<CurrencyDataInstCollItemDataContract> Items { get; set; }
    }

    public interface ISpgItemsForMailboxColl
    {
        System.Collections.Generic.List<MailboxDataInstCollItemDataContract> Items { get; set; }
    }

    public interface ISpgItemsForStringColl
    {
        System.Collections.Generic.List<StringDataInstCollItemDataContract> Items { get; set; }
    }

    public interface ISpgItemsForUserQueueColl
    {
        System.Collections.Generic.List<UserQueueDataInstCollItemDataContract> Items { get; set; }
    }

    /// <summary>
    /// LimitToList also varies by element type across the four interfaces that follow, with the
    /// same consequence for a class implementing more than one.
    /// </summary>
    public interface ISpgLimitToList
    {
        System.Collections.Generic.List<string> LimitToList { get; set; }
    }

    public interface ISpgLimitToListForCurrency
    {
        System.Collections.Generic.List<CurrencyValueDataContract> LimitToList { get; set; }
    }

    public interface ISpgLimitToListForMailbox
    {
        System.Collections.Generic.List<MailboxValueDataContract> LimitToList { get; set; }
    }

    public interface ISpgLimitToListForUserQueue
    {
        System.Collections.Generic.List<UserQueueValueDataContract> LimitToList { get; set; }
    }

    public interface ISpgMaxItems
    {
        /// <summary>
        /// Nothing here relates MaxItems to MinItems. Both are independent nullable ints, and null
        /// is distinct from 0.
        /// </summary>
        int? MaxItems { get; set; }
    }

    public interface ISpgMaxLength
    {
        /// <summary>
        /// MaxLength and MinLength are independent int? values, and no ordering between them is
        /// enforced by these interfaces.
        /// </summary>
        int? MaxLength { get; set; }
    }

    public interface ISpgMaxVal
    {
        /// <summary>
        /// MaxVal and MinVal are strings, so any numeric or date reading of a bound is left to the
        /// code that consumes them.
        /// </summary>
        string MaxVal { get; set; }
    }

    public interface ISpgMinItems
    {
        int? MinItems { get; set; }
    }

    public interface ISpgMinLength
    {
        int? MinLength { get; set; }
    }

    public interface ISpgMinVal
    {
        string MinVal { get; set; }
    }

    public interface ISpgName
    {
        string Name { get; set; }
    }

    public interface ISpgPatternName
    {
        string PatternName { get; set; }
    }

    public interface ISpgPatternType
    {
        string PatternType { get; set; }
    }

    public interface ISpgPropsForDefinitions
    {
        System.Collections.Generic.List<BasePropDefDataContract> Props { get; set; }
    }

    public interface ISpgRefIdOptional
    {
        /// <summary>
        /// ISpgRefIdOptional and ISpgRefIdRequired declare an identical string RefId. They differ
        /// only in which interface a type lists, and one public property implements both.
        /// </summary>
        string RefId { get; set; }
    }

    public interface ISpgRefIdRequired
    {
        string RefId { get; set; }
    }

    public interface ISpgSecurity
    {
        string Security { get; set; }
    }

    public interface ISpgTrim
    {
        /// <summary>
        /// Null here differs from false, so an unset Trim can be told apart from an explicit no.
        /// </summary>
        bool? Trim { get; set; }
    }

    public interface ISpgUniqueId
    {
        string UniqueId { get; set; }
    }

    /// <summary>
    /// The Val interfaces share a name but not a type, for example bool? here and string in
    /// ISpgValForStringSing. One class cannot implement both through a single public Val.
    /// </summary>
    public interface ISpgValForBooleanSing
    {
        bool? Val { get; set; }
    }

    public interface ISpgValForComplexPropDefInitialValuesItem
    {
        ComplexValueForPropDefCollInitialItemDataContract Val { get; set; }
    }

    public interface ISpgValForComplexSing
    {
        ComplexValueDataContract Val { get; set; }
    }

    public interface ISpgValForCurrencySing
    {
        CurrencyValueDataContract Val { get; set; }
    }

    public interface ISpgValForMailboxSing
    {
        MailboxValueDataContract Val { get; set; }
    }

    public interface ISpgValForStringSing
    {
        string Val { get; set; }
    }

    public interface ISpgValForUserQueueSing
    {
        UserQueueValueDataContract Val { get; set; }
    }

    public interface ISpgValsForBooleanColl
    {
        /// <summary>
        /// Entries are bool?, so the list may contain nulls alongside true and false.
        /// </summary>
        System.Collections.Generic.List<bool?> Vals { get; set; }
    }

    public interface ISpgValsForComplexColl
    {
        System.Collections.Generic.List<ComplexValueDataContract> Vals { get; set; }
    }

    public interface ISpgValsForCurrencyColl
    {
        System.Collections.Generic.List<CurrencyValueDataContract> Vals { get; set; }
    }

    public interface ISpgValsForMailboxColl
    {
        System.Collections.Generic.List<MailboxValueDataContract> Vals { get; set; }
    }

    public interface ISpgValsForStringColl
    {
        System.Collections.Generic.List<string> Vals { get; set; }
    }

    public interface ISpgValsForUserQueueColl
    {
        System.Collections.Generic.List<UserQueueValueDataContract> Vals { get; set; }
    }

    public enum LaunchModeDataContract
    {
        /// <summary>
        /// Numbering starts at 1, so the default 0 is neither Test nor Production.
        /// </summary>
        Test = 1,
        Production = 2,
    }

    public enum PageCommandTypeDataContract
    {
        /// <summary>
        /// Starts at 1. An unset command value is 0 and matches no member.
        /// </summary>
        Submit = 1,
        Cancel = 2,
        Save = 3,
        Hold = 4,
    }

    public enum PasOverloadedAtLaunchOptionDataContract
    {
        /// <summary>
        /// Starts at 1, leaving 0 unnamed.
        /// </summary>
        Fail = 1,
        Queue = 2,
    }

    public enum PasRunStateDataContract
    {
        /// <summary>
        /// None is 0 and is distinct from Down (3).
        /// </summary>
        None = 0,
        Running = 1,
        ShuttingDown = 2,
        Down = 3,
    }
}

namespace PELMEDEX.ICWS.Licenses
{
    /// <summary>
    /// UnknownError takes 0 and None takes 1. An unset license status therefore reads as
    /// UnknownError, not None.
    /// </summary>
    public enum LicenseStatusDataContract
    {
        UnknownError = 0,
        None = 1,
        Available = 2,
        NotAssigned = 3,
        LicenseUnavailable = 4,
        UserOnAnotherStation = 5,
        StationAlreadyInUseOnAnotherMachine = 6,
        StationAlreadyInUseByAnotherUser = 7,
        OtherApplicationUsingLicense = 8,
        LicenseUnknown = 9,
    }

    /// <summary>
    /// Continue is 0, so a failure action left unset reads as Continue.
    /// </summary>
    public enum StageFailureActionDataContract
    {
        Continue = 0,
        Abort = 1,
    }
}

namespace PELMEDEX.ICWS.PhoneNumbers
{
    /// <summary>
    /// Same name as PELMEDEX.ICWS.Queues.QueueTypeDataContract but with different values. Do not
    /// cast between them.
    /// </summary>
    public enum QueueTypeDataContract
    {
        /// <summary>
        /// Station is 3 in both QueueTypeDataContract enums, while Workgroup is 4 here and 2 in the
        /// Queues one. A cast looks correct for stations and silently changes users and workgroups.
        /// </summary>
        None = 0,
        MyInteractions = 1,
        User = 2,
        Station = 3,
        Workgroup = 4,
        Orbit = 5,
        Line = 6,
    }
}

namespace PELMEDEX.ICWS.Queues
{
    /// <summary>
    /// Both members have setters, so an implementer exposes the whole attribute dictionary for
    /// replacement. The interface sets no rule on null, empty or which keys are present.
    /// </summary>
    public interface IInteraction
    {
        string InteractionId { get; set; }
        System.Collections.Generic.Dictionary<string, string> Attributes { get; set; }
    }

    /// <summary>
    /// This shares its name with PELMEDEX.ICWS.PhoneNumbers.QueueTypeDataContract, but the numbers
    /// differ. Here User is 1, and there it is 2. Converting between the two needs a mapping by
    /// name, not a cast.
    /// </summary>
    public enum QueueTypeDataContract
    {
        /// <summary>
        /// System is 0, so an unset queue type reads as System.
        /// </summary>
        System = 0,
        User = 1,
        Workgroup = 2,
        Station = 3,
    }
}

namespace PELMEDEX.ICWS.Security
{
    /// <summary>
    /// Unknown is 0 and is what an unassigned error id reads as.
    /// </summary>
    public enum PasswordPolicyErrorIdEnumDataContract
    {
        Unknown = 0,
        RecentlyUsed = 1,
        TooYoung = 2,
        TooShort = 3,
        TooFewUniqueDigits = 4,
        AllSequentialDigits = 5,
        AccountLockedOut = 6,
        DoesntMatch = 7,
        AccessDenied = 8,
    }
}

namespace PELMEDEX.ICWS.Session
{
    public enum SessionMessageReasonDataContract
    {
        ConnectionChange = 0,
        ConfigurationChange = 1,
    }
}

namespace PELMEDEX.ICWS.Statistics
{
    /// <summary>
    /// No member is 0 and numbering jumps from 3 to Other at 99. The default value and any integer
    /// from 4 to 98 have no name.
    /// </summary>
    public enum StatisticErrorValueTypeDataContract
    {
        MalformedStatisticKey = 1,
        UnknownStatisticKey = 2,
        StatisticProviderTooBusy = 3,
        Other = 99,
    }

    public enum StatisticUnitsDataContract
    {
        /// <summary>
        /// None (0) marks a statistic without units and is also the default.
        /// </summary>
        None = 0,
        Milliseconds = 1,
        Seconds = 2,
        Gigabytes = 3,
        Kilobytes = 4,
        Percent = 5,
    }

    public enum StatisticValueTypeDataContract
    {
        /// <summary>
        /// Int is 0, so a value type left unset reads as Int. Error (12) is one of the value types
        /// rather than a separate status.
        /// </summary>
        Int = 0,
        Double = 1,
        String = 2,
        Bool = 3,
        TimeStamp = 4,
        TimeDuration = 5,
        Duration = 6,
        FutureDuration = 7,
        FiniteDuration = 8,
        Percent = 9,
        StatusMessage = 10,
        WeightedPercent = 11,
        Error = 12,
    }
}

namespace PELMEDEX.ICWS.Statistics
{
    public enum StatisticDefinitionFlagDataContract
    {
        /// <summary>
        /// The two members are 0 and 1, consecutive rather than distinct bits, and SuppressInUI is
        /// also the default value of the type.
        /// </summary>
        SuppressInUI = 0,
        SuppressInAlerts = 1,
    }
}

namespace PELMEDEX.ICWS.Wfm
{
    public enum ActivityTypeDataContract
    {
        /// <summary>
        /// Numbering starts at 1 and Unknown is 11, not 0. The default value 0 names no activity.
        /// </summary>
        Break = 1,
        Meal = 2,
        Meeting = 3,
        ACD = 4,
        NonACD = 5,
        TimeOff = 6,
        Training = 7,
        Unavailable = 8,
        Unscheduled = 9,
        Vacation = 10,
        Unknown = 11,
    }

    /// <summary>
    /// Sunday is 0 through Saturday 6, the same numbering as System.DayOfWeek, so a cast between
    /// the two keeps the day.
    /// </summary>
    public enum DayOfWeekDataContract
    {
        Sunday = 0,
        Monday = 1,
        Tuesday = 2,
        Wednesday = 3,
        Thursday = 4,
        Friday = 5,
        Saturday = 6,
    }

    /// <summary>
    /// NotDenied is 0, so an unset reason reads as not denied. Unknown is 1 in both this enum and
    /// WaitlistReasonDataContract.
    /// </summary>
    public enum DenyReasonDataContract
    {
        NotDenied = 0,
        Unknown = 1,
        RequestExceedsWaitlistCap = 2,
        RequestOnBlackoutDay = 3,
        RequestOutsideActiveTimeOffPlan = 4,
        RequestOverlapsWithExistingTOR = 5,
    }

    public enum PerformTradeStatusDataContract
    {
        /// <summary>
        /// Success is 0, so a status that was never assigned reads as Success.
        /// </summary>
        Success = 0,
        Failed = 1,
        PutInAdminReview = 2,
    }

    public enum TimeOffRequestStateDataContract
    {
        Pending = 3,
        Approved = 5,
        Denied = 7,
        Canceled = 13,
        /// <summary>
        /// All is 1365, which is the product 3 × 5 × 7 × 13 of the other members. The members are
        /// odd numbers rather than single bits, so their bitwise OR gives 15, not All.
        /// </summary>
        All = 1365,
    }

    public enum TimeOffRequestTypeDataContract
    {
        FullDay = 3,
        PartialDay = 5,
        /// <summary>
        /// All is 15, the product 3 × 5 of the other two members. Their bitwise OR is 7.
        /// </summary>
        All = 15,
    }

    public enum TradeMatchStateDataContract
    {
        PendingForAdminReview = 3,
        Approved = 5,
        Denied = 7,
        Canceled = 11,
        Expired = 13,
        /// <summary>
        /// All is 15015, the product 3 × 5 × 7 × 11 × 13 of the other members. The member numbers
        /// are the same as in TradeRequestStateDataContract, though the names at 3 and 5 differ.
        /// </summary>
        All = 15015,
    }

    public enum TradeRequestStateDataContract
    {
        UnMatched = 3,
        Matched = 5,
        Denied = 7,
        Canceled = 11,
        Expired = 13,
        /// <summary>
        /// All again equals 3 × 5 × 7 × 11 × 13 = 15015. Canceled and Expired carry the same
        /// numbers as in TradeMatchStateDataContract.
        /// </summary>
        All = 15015,
    }

    public enum WaitlistReasonDataContract
    {
        /// <summary>
        /// NotWaitlisted is 0, so an unset reason reads as not waitlisted.
        /// </summary>
        NotWaitlisted = 0,
        Unknown = 1,
        ActivityCodeNotPartOfAccrualPlan = 2,
        AutoApproveDisabled = 3,
        NotEnoughAccruedHours = 4,
        NotEnoughAvailableAllotments = 5,
        UserDoesNotBelongToSchedulingUnit = 6,
        UserDoesNotBelongToCoverageGroup = 7,
        NoAllotmentDataExists = 8,
        InvalidatesApprovedRequestsInFuture = 9,
    }
}

namespace PrinoNo
{
    /// <summary>
    /// Declares loading a native library by file name and looking up a named symbol. GetProcAddress
    /// takes a handle as an IntPtr, the type LoadLibrary returns. With no access modifier the
    /// interface is internal to its assembly.
    /// </summary>
    interface DllLoadUtils
    {
        System.IntPtr LoadLibrary(string fileName);
        System.IntPtr GetProcAddress(System.IntPtr dllHandle, string name);
    }
}
