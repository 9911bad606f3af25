namespace PELMEDEX.ICWS.Interactions.Assistance
{
    public enum AssistanceRequestParticipantActionDataContract
    {
        None,
        Initiated,
        Ignored,
        Accepted
    }

    public enum AssistanceRequestStateDataContract
    {
        None,
        /// <summary>
        /// Accepted is 1 here but 3 in the participant action enum above, so a cast between the two
        /// does not preserve the meaning.
        /// </summary>
        Accepted,
        Completed
    }
}
