/*
 * Enums for connection, backup, station and media states, each numbered by position starting at 0.
 */
namespace PELMEDEX.ICWS.Connection
{
    public enum BackupStateDataContract
    {
        Active,
        UpgradeLower,
        UpgradeHigher,
        UpgradeHigherManual
    }

    public enum ConnectionStateDataContract
    {
        None,
        Up,
        /// <summary>
        /// The trailing comma is allowed and adds no member, so Down stays 2.
        /// </summary>
        Down,
    }

    public enum StationConnectionModeDataContract
    {
        Default,
        IndependentofSession,
        IndependentConnectionsLogoutWithSession
    }

    public enum StationSettingsTypeDataContract
    {
        None,
        Workstation,
        RemoteWorkstation,
        RemoteNumber
    }

    public enum SupportedMediaTypeDataContract
    {
        /// <summary>
        /// Members are sequential, not bit values, so a single value names one media type; None is
        /// 0 and SocialConversation is 9.
        /// </summary>
        None,
        Call,
        Chat,
        Email,
        Generic,
        Callback,
        SmsMessage,
        WorkItem,
        DirectMessage,
        SocialConversation
    }
}
