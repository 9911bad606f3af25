namespace PELMEDEX.ICWS.VoicePrompts
{
	/// <summary>
	/// Lists voice prompt activation states; Disabled is 0, so the default is Disabled despite
	/// declaration order.
	/// </summary>
	public enum VoicePromptActivationStateDataContract
	{
		Enabled = 1,
		Disabled = 0
	}
}
