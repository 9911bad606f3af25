namespace PELMEDEX.ICWS.Wfm
{
	/// <summary>
	/// Numbers days from Sunday 0 to Saturday 6, matching System.DayOfWeek's integer values.
	/// </summary>
	public enum DayOfWeekDataContract
	{
		Sunday,
		Monday,
		Tuesday,
		Wednesday,
		Thursday,
		Friday,
		Saturday
	}
}
