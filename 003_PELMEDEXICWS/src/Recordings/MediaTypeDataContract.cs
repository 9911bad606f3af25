/*
 * Lists recorded media kinds numbered 0–7, with Unknown as the zero default.
 */
namespace PELMEDEX.ICWS.Recordings
{
	public enum MediaTypeDataContract
	{
		Unknown,
		Call,
		Chat,
		ChatTranscript,
		Email,
		Screen,
		SocialConversation,
		SocialDirectMessage
	}
}
