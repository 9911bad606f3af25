/*
 * Lists a web chat participant's states, with Initializing as the default 0.
 */
namespace PELMEDEX.ICWS.WebChat {
    public enum ChatParticipantStateDataContract {
        Initializing = 0,
        Alerting = 1,
        Active = 2,
        Held = 3,
        Disconnected = 4,
    }
}
