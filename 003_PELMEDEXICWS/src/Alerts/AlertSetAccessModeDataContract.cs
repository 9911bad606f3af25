/*
 * Integer codes for how an alert set is accessed, with None as zero.
 */
using System.CodeDom;


namespace PELMEDEX.ICWS.Alerts
{
	public enum AlertSetAccessModeDataContract : int
	{
		None = 0,
		OwnerDefault = 1,
		Owned = 2,
		Shared = 3,
		Subscribed = 4,
	}
}
