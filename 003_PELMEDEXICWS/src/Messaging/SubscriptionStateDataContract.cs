namespace PELMEDEX.ICWS.Messaging
{
    public enum SubscriptionStateDataContract
    {
        /// <summary>
        /// None is 0, the value of any unassigned subscription state.
        /// </summary>
        None,
        Normal,
        Suspended,
        Faulted
    }
}
