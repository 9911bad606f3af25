namespace PELMEDEX.ICWS.Wfm
{
	/// <summary>
	/// Lists time-off denial reasons numbered 0–5; NotDenied is 0, the default.
	/// </summary>
	public enum DenyReasonDataContract
	{
		NotDenied,
		Unknown,
		RequestExceedsWaitlistCap,
		RequestOnBlackoutDay,
		RequestOutsideActiveTimeOffPlan,
		RequestOverlapsWithExistingTOR
	}
}
