namespace PELMEDEX.ICWS.Journeymap
{
    /// <summary>
    /// This list has implicit numbers (Interaction = 0 to All = 4), unlike the explicitly numbered
    /// enums below. Reordering it changes values.
    /// </summary>
    public enum AppliesToDataContract
    {
        Interaction, //APPLIES_TO_INTERACTION
        Individual, //APPLIES_TO_INDIVIDUAL
        Organization, //APPLIES_TO_ORGANIZATION
        Location, //APPLIES_TO_LOCATION
        All, //APPLIES_TO_ALL
    }

    /// <summary>
    /// Values are pinned, so reordering members keeps the numbers.
    /// </summary>
    public enum DirectionTypeDataContract
    {
        Unknown = 0, //DIRECTION_TYPE_UNKNOWN
        Inbound = 1, //DIRECTION_TYPE_INBOUND
        Outbound = 2, //DIRECTION_TYPE_OUTBOUND
        Intercom = 3, //DIRECTION_TYPE_INTERCOM
    }

    /// <summary>
    /// Numbering starts at 1, so the default 0 matches no entity type.
    /// </summary>
    public enum EntityTypeDataContract
    {
        Individual = 1, //ENTITY_TYPE_INDIVIDUAL
        Organization = 2, //ENTITY_TYPE_ORGANIZATION
        Location = 3, //ENTITY_TYPE_LOCATION
    }

    /// <summary>
    /// Unknown = 0 is the default.
    /// </summary>
    public enum RoleTypeDataContract
    {
        Unknown = 0, //ROLE_TYPE_UNKNOWN
        Initiator = 1, //ROLE_TYPE_INITIATOR
        Respondant = 2, //ROLE_TYPE_RESPONDANT
        Participant = 3, //ROLE_TYPE_PARTICIPANT
    }

    /// <summary>
    /// Every value is pinned from 0 to 23, so NotEnded is the default. New reasons need a fresh
    /// number, 24 or higher.
    /// </summary>
    public enum SegmentHowEndedTypeDataContract
    {
        NotEnded = 0, //HOW_ENDED_NOT_ENDED
        Disconnect = 1, //HOW_ENDED_DISCONNECT
        LocalDisconnect = 2, //HOW_ENDED_LOCAL_DISCONNECT
        RemoteDisconnect = 3, //HOW_ENDED_REMOTE_DISCONNECT
        Transfer = 4, //HOW_ENDED_TRANSFER
        LocalTransfer = 5, //HOW_ENDED_LOCAL_TRANSFER
        RemoteTransfer = 6, //HOW_ENDED_REMOTE_TRANSFER
        Conference = 7, //HOW_ENDED_CONFERENCE
        System = 8, //HOW_ENDED_SYSTEM
        Connect = 9, //HOW_ENDED_CONNECT
        Messaging = 10, //HOW_ENDED_MESSAGING
        Alert = 11, //HOW_ENDED_ALERT
        Hold = 12, //HOW_ENDED_HOLD
        Retrieve = 13, //HOW_ENDED_RETRIEVE
        Park = 14, //HOW_ENDED_PARK
        ConsultTransfer = 15, //HOW_ENDED_CONSULT_TRANSFER
        Grabbed = 16, //HOW_ENDED_GRABBED
        WorkgroupChanged = 17, //HOW_ENDED_WORKGROUP_CHANGED
        IVR = 18, //HOW_ENDED_IVR
        Suspend = 19, //HOW_ENDED_SUSPEND
        Delay = 20, //HOW_ENDED_DELAY
        Survey = 21, //HOW_ENDED_SURVEY
        Snoozed = 22, //HOW_ENDED_SNOOZED
        Dialing = 23, //HOW_ENDED_DIALING
    }
}
