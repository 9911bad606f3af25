/*
 * Enumerates journey map vocabulary: what a rule applies to, call direction, entity kinds,
 * participant roles, and how a segment ended.
 */
namespace PELMEDEX.ICWS.Journeymap {
    public enum AppliesToDataContract {
        Interaction = 0,
        Individual = 1,
        Organization = 2,
        Location = 3,
        All = 4,
    }
    public enum DirectionTypeDataContract {
        Unknown = 0,
        Inbound = 1,
        Outbound = 2,
        Intercom = 3,
    }
    /// <summary>
    /// Shares the numbers 1 to 3 with the matching AppliesToDataContract members, but 0 has no name
    /// here, so a default value matches none.
    /// </summary>
    public enum EntityTypeDataContract {
        Individual = 1,
        Organization = 2,
        Location = 3,
    }
    public enum RoleTypeDataContract {
        Unknown = 0,
        Initiator = 1,
        Respondant = 2,
        Participant = 3,
    }
    /// <summary>
    /// NotEnded is 0, so a default value reads as a segment that has not ended; values run without
    /// gaps from 0 to 23.
    /// </summary>
    public enum SegmentHowEndedTypeDataContract {
        NotEnded = 0,
        Disconnect = 1,
        LocalDisconnect = 2,
        RemoteDisconnect = 3,
        Transfer = 4,
        LocalTransfer = 5,
        RemoteTransfer = 6,
        Conference = 7,
        System = 8,
        Connect = 9,
        Messaging = 10,
        Alert = 11,
        Hold = 12,
        Retrieve = 13,
        Park = 14,
        ConsultTransfer = 15,
        Grabbed = 16,
        WorkgroupChanged = 17,
        IVR = 18,
        Suspend = 19,
        Delay = 20,
        Survey = 21,
        Snoozed = 22,
        Dialing = 23,
    }
}
