namespace PELMEDEX.ICWS.Wfm
{
	/// <summary>
	/// Activity types run from Break at 1 to Unknown at 11; 0 names no member.
	/// </summary>
	public enum ActivityTypeDataContract
	{
		Break = 1,
		Meal,
		Meeting,
		ACD,
		NonACD,
		TimeOff,
		Training,
		Unavailable,
		Unscheduled,
		Vacation,
		Unknown
	}
}
