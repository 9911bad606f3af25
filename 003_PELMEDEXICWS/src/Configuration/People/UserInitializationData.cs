/*
 * Enums for per-user configuration choices, numbered by position unless a member sets a value, so
 * the first member doubles as the default.
 */
namespace PELMEDEX.ICWS.Configuration.People
{
    public enum ActionDataContract
    {
        Addin,
        CustomNotification,
        LaunchApplication,
        LaunchUrl
    }

    public enum AvailabilityDataContract
    {
        Always,
        WithActiveInteractionSelected,
        WithInteractionSelected
    }

    public enum EFaqSearchOptionsDataContract
    {
        All,
        Generous,
        Best,
        Strict
    }

    public enum InteractionTypeDataContract
    {
        All,
        Call,
        Iwebcallback,
        Chat,
        Email,
        Generic,
        Workitem,
        Socialdirectmessage,
        Socialconversation
    }

    public enum LocationDataContract
    {
        Queue,
        Interaction
    }

    public enum LyncOptionDataContract
    {
        /// <summary>
        /// Members run from 0 to 7 in sequence rather than as bit values, so one value holds one
        /// option. ORing two options yields another member, for example PublicConnectivity |
        /// RemoteCallControl is 1 | 2 = 3, which is OrganizeMeetingWithAnonymousParticipants.
        /// </summary>
        None,
        PublicConnectivity,
        RemoteCallControl,
        OrganizeMeetingWithAnonymousParticipants,
        UnifiedCommunications,
        EnhancedPresence,
        RemoteCallControlDualMode,
        AutoAttendantEnabled
    }

    public enum MonitoredMailboxTypeDataContract
    {
        Inbound,
        Outbound,
        OutboundAndInbound
    }

    public enum MwiModeDataContract
    {
        Default,
        Address
    }

    public enum PatternTypeDataContract
    {
        /// <summary>
        /// Set to 0 explicitly, which matches what implicit numbering would give, so the repeat
        /// patterns run from 1 to 4.
        /// </summary>
        OneTime = default(int),
        RepeatDaily,
        RepeatWeekly,
        RepeatMonthly,
        RepeatYearly
    }

    public enum QueueColumnAttributeTypeDataContract
    {
        Boolean,
        Duration,
        InteractionId,
        MultiValueInteractionId,
        MultiValueNumber,
        MultiValueString,
        Number,
        String,
        TimeStamp
    }

    public enum RelativeDayTypeDataContract
    {
        /// <summary>
        /// Day takes 0, which pushes the weekdays to Sunday 1 through Saturday 7. This is one
        /// higher than DayOfWeek, where Sunday is 0, so a plain cast between the two lands one day
        /// off.
        /// </summary>
        Day = default(int),
        Sunday,
        Monday,
        Tuesday,
        Wednesday,
        Thursday,
        Friday,
        Saturday
    }

    public enum RelativeMonthlyInstanceTypeDataContract
    {
        /// <summary>
        /// First through Fourth run from 0 to 3, so an instance number n from 1 to 4 maps to n
        /// minus 1, and Last sits after them at 4.
        /// </summary>
        First = default(int),
        Second,
        Third,
        Fourth,
        Last
    }

    public enum SecureInputFormTypeDataContract
    {
        None,
        Custom,
        Simple
    }

    public enum WebClientFaxFormatDataContract
    {
        None,
        PDF,
        PNG
    }

    public enum WorkgroupQueueTypeDataContract
    {
        None,
        Custom,
        GroupRing,
        Sequential,
        RoundRobin,
        ACD
    }
}
