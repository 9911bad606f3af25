namespace PELMEDEX.ICWS.Wfm
{
	/// <summary>
	/// Lists waitlist reasons numbered 0–9; NotWaitlisted is 0, so an unset value reads
	/// NotWaitlisted.
	/// </summary>
	public enum WaitlistReasonDataContract
	{
		NotWaitlisted,
		Unknown,
		ActivityCodeNotPartOfAccrualPlan,
		AutoApproveDisabled,
		NotEnoughAccruedHours,
		NotEnoughAvailableAllotments,
		UserDoesNotBelongToSchedulingUnit,
		UserDoesNotBelongToCoverageGroup,
		NoAllotmentDataExists,
		InvalidatesApprovedRequestsInFuture
	}
}
