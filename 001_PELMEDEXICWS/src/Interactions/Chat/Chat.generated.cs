/*
 * Distinguishes plain text chat messages, which are 0 and the default, from file messages.
 */
namespace PELMEDEX.ICWS.Interactions.Chat {
    public enum ChatMessageTypeDataContract {
        Text = 0,
        File = 1,
    }
}
