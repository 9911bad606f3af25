namespace PELMEDEX.ICWS.Wfm
{
	/// <summary>
	/// All is 15, the product 3*5 of FullDay and PartialDay; the values share bits.
	/// </summary>
	public enum TimeOffRequestTypeDataContract
	{
		FullDay = 3,
		PartialDay = 5,
		All = 15
	}
}
