namespace PELMEDEX.ICWS.Interactions.Chat
{
    /// <summary>
    /// Enums for kinds of chat member and chat message, each starting at 0.
    /// </summary>
    public enum ChatMemberTypeDataContract
    {
        None,
        SystemMember,
        CurrentUser,
        Internal,
        External
    }

    public enum ChatMessageTypeDataContract
    {
        Text,
        File
    }
}
