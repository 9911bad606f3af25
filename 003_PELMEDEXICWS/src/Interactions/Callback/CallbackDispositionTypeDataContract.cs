namespace PELMEDEX.ICWS.Interactions.Callback
{
    public enum CallbackDispositionTypeDataContract
    {
        /// <summary>
        /// Success is 0, so an unassigned disposition reads as Success.
        /// </summary>
        Success,
        Failure,
        Retry
    }
}
