namespace PELMEDEX.ICWS.UnifiedMessaging
{
	/// <summary>
	/// Lists voicemail playback states; Playing is 0, making it the default value.
	/// </summary>
	public enum VoicemailPlayStatusDataContract
	{
		Playing,
		Stopped
	}
}
