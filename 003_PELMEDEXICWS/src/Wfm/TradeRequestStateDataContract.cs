namespace PELMEDEX.ICWS.Wfm
{
	/// <summary>
	/// All is 15015, the product 3*5*7*11*13 of the other states' values.
	/// </summary>
	public enum TradeRequestStateDataContract
	{
		UnMatched = 3,
		Matched = 5,
		Denied = 7,
		Canceled = 11,
		Expired = 13,
		All = 15015
	}
}
