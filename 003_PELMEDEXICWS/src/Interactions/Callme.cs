/*
 * Enums describing interactions, their parties, alerts and states. Most count from 0, but
 * AppendModeDataContract and SecurePauseTypeDataContract start at 1 and leave 0 unnamed.
 */
namespace PELMEDEX.ICWS.Interactions
{
    public enum AppendModeDataContract
    {
        /// <summary>
        /// 1 and 2 are separate bits, but with no member for 0 an unset field holds an unnamed
        /// value.
        /// </summary>
        Append = 1, //AppendMode_Append = 0x1,
        AppendWithSeperator = 2 //AppendMode_AppendWithSeperator = 0x2
    }

    public enum CallMadeStorageTypesDataContract
    {
        None,
        Allocated,
        Started,
        Completed
    }

    public enum InteractionAlertActionsDataContract
    {
        None,
        StartAlerting,
        StopAlerting
    }

    public enum InteractionAlertTypesDataContract
    {
        None,
        User,
        Station,
        Workgroup,
        StationGroup,
        AcdUser,
        AcdStation
    }

    public enum InteractionDirectionDataContract
    {
        None,
        Incoming,
        Outgoing
    }

    public enum InteractionHistoryStatusTypeDataContract
    {
        None,
        Connected,
        Forwarded
    }

    public enum InteractionPartyTypeDataContract
    {
        None,
        Internal,
        External
    }
    
    public enum InteractionStateDataContract
    {
        /// <summary>
        /// The values are implicit and come from position, so the numbers in the trailing comments
        /// hold only while this order stays as written.
        /// </summary>
        None, //INTERACTION_STATE_NONE = 0
        Alerting, //INTERACTION_STATE_ALERTING = 1
        Connected, //INTERACTION_STATE_CONNECTED = 2
        Held, //INTERACTION_STATE_HELD = 3
        Messaging, //INTERACTION_STATE_MESSAGING = 4
        Offering, //INTERACTION_STATE_OFFERING = 5
        Parked, //INTERACTION_STATE_PARKED = 6
        Proceeding, //INTERACTION_STATE_PROCEEDING = 7
        Suspended, //INTERACTION_STATE_SUSPENDED = 8
        System, //INTERACTION_STATE_SYSTEM = 9
        InternalDisconnect, //INTERACTION_STATE_INTERNAL_DISCONNECT = 10
        ExternalDisconnect, //INTERACTION_STATE_EXTERNAL_DISCONNECT = 11
    }

    public enum SecurePauseTypeDataContract
    {
        /// <summary>
        /// The explicit 1 makes the following members 2, 3 and 4, so ResumeRecording is 4 and 0 has
        /// no name.
        /// </summary>
        PauseWithDefaultTimeout = 1,
        PauseWithInfiniteTimeout,
        PauseWithSpecifiedTimeout,
        ResumeRecording
    }
}
