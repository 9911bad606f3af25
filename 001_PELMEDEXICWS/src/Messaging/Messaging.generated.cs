/*
 * Lists a subscription's states, with None as the default 0.
 */
namespace PELMEDEX.ICWS.Messaging {
    public enum SubscriptionStateDataContract {
        None = 0,
        Normal = 1,
        Suspended = 2,
        Faulted = 3,
    }
}
