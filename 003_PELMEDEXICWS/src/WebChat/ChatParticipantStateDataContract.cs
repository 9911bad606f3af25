namespace PELMEDEX.ICWS.WebChat
{
	/// <summary>
	/// Lists chat participant states numbered 0–4; Initializing is the zero default.
	/// </summary>
	public enum ChatParticipantStateDataContract
	{
		Initializing,
		Alerting,
		Active,
		Held,
		Disconnected
	}
}
