/*
 * Names message read state and voicemail playback status; 0 means unread and playing.
 */
namespace PELMEDEX.ICWS.UnifiedMessaging {
    public enum MessageStateDataContract {
        Unread = 0,
        Read = 1,
    }
    public enum VoicemailPlayStatusDataContract {
        Playing = 0,
        Stopped = 1,
    }
}
