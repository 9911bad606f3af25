namespace PELMEDEX.ICWS.Wfm
{
	/// <summary>
	/// Lists trade outcomes numbered 0–2; Success is 0, so an unset value reads Success.
	/// </summary>
	public enum PerformTradeStatusDataContract
	{
		Success,
		Failed,
		PutInAdminReview
	}
}
