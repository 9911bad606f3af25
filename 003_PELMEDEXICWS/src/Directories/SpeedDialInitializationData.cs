/*
 * Enums for directory contacts, lookups and display, numbered from 0 unless a member sets a value.
 */
namespace PELMEDEX.ICWS.Directories
{
    public enum ContactFilterTypeDataContract
    {
        /// <summary>
        /// Exact is 0 here but 1 in LookupComparisonTypeDataContract, while Wildcards is 4 in both;
        /// map between the two by name.
        /// </summary>
        Exact,
        Prefix,
        Exists,
        Empty,
        Wildcards
    }

    public enum ContactPropertyDataContract
    {
        /// <summary>
        /// EntryID is 0 and each later member takes the next number, so inserting a property
        /// anywhere but the end shifts every value after it.
        /// </summary>
        EntryID,
        FirstName,
        LastName,
        Extension,
        UserID,
        Department,
        Company,
        Title,
        BusinessAddress,
        BusinessCity,
        BusinessState,
        BusinessZipCode,
        BusinessCountry,
        BusinessEmail,
        Assistant,
        HomeCountry,
        HomeEmail,
        BusinessPhone,
        BusinessPhone2,
        HomePhone2,
        MobilePhone,
        Fax,
        Pager,
        AssistantPhone,
        PrimaryNumberDesignation,
        Notes,
        DisplayName,
        HomeAddress,
        HomeCity,
        HomeState,
        HomeZipCode,
        HomePhone,
        VoicemailLocation,
        Workgroups,
        OwnerID,
        Alias,
        AccessRights,
        TrackerData,
        StatusURI,
        ExternalPresenceProviders,
        ContactSources,
        ExternalContactEntries,
        Skills,
        StatusMessage,
        StatusLoggedIn,
        StatusOnPhone,
        StatusNotes,
        StatusForwardNumber,
        StatusUntil,
        StatusDuration,
        StatusActivated
    }

    public enum DefaultPhoneNumberTypeDataContract
    {
        /// <summary>
        /// None is -1, so default(DefaultPhoneNumberTypeDataContract) is 0, which is Extension; an
        /// unset field therefore reads as Extension, not None.
        /// </summary>
        None = -1,
        Extension,
        BusinessPhone,
        BusinessPhone2,
        HomePhone,
        HomePhone2,
        MobilePhone,
        FaxPhone,
        PagerPhone,
        AssistantPhone
    }

    public enum DirectoryCategoryDataContract
    {
        /// <summary>
        /// SpeedDial is 4 and Tracker is 6 here, but 2 and 3 in DirectoryDisplayTypeDataContract,
        /// so a numeric cast between the two types lands on a different member.
        /// </summary>
        Company,
        Workgroup,
        General,
        StationGroup,
        SpeedDial,
        GroupAndProfile,
        Tracker,
    }

    public enum DirectoryDisplayTypeDataContract
    {
        List,
        Filter,
        SpeedDial,
        Tracker
    }

    public enum LookupComparisonTypeDataContract
    {
        None,
        Exact,
        StartsWith,
        Contains,
        Wildcards
    }

    public enum LookupEntryPropertyDataContract
    {
        None,
        FirstName,
        LastName,
        DisplayName,
        Department,
        EntryID,
        Extension,
        MobilePhone,
        HomePhone,
        HomePhone2,
        HomeEmail,
        BusinessPhone,
        BusinessPhone2,
        BusinessEmail,
        IsActive
    }

    public enum LookupEntryTypeDataContract
    {
        None,
        User,
        StandalonePhone,
        Station,
        StationGroup,
        AttendantProfile,
        Workgroup,
        OutboundAttendantProfile,
    }
    
    public enum SortDirectionDataContract
    {
        Ascending,
        Descending
    }
}
