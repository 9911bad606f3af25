namespace PELMEDEX.ICWS.Wfm
{
	/// <summary>
	/// All is 1365, the product 3*5*7*13 of the other states' values.
	/// </summary>
	public enum TimeOffRequestStateDataContract
	{
		Pending = 3,
		Approved = 5,
		Denied = 7,
		Canceled = 13,
		All = 1365
	}
}
