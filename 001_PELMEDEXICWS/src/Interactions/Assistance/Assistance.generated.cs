/*
 * Enumerates assistance request states and the actions a participant can take on a request; both
 * use None as 0.
 */
namespace PELMEDEX.ICWS.Interactions.Assistance {
    public enum AssistanceRequestParticipantActionDataContract {
        None = 0,
        Initiated = 1,
        Ignored = 2,
        Accepted = 3,
    }
    public enum AssistanceRequestStateDataContract {
        None = 0,
        Accepted = 1,
        Completed = 2,
    }
}
