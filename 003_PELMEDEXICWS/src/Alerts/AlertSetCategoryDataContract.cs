/*
 * Integer codes for alert set categories; Shared is 1 here but 3 in the access mode enum.
 */
using System.CodeDom;


namespace PELMEDEX.ICWS.Alerts
{
	public enum AlertSetCategoryDataContract : int
	{
		Unknown = 0,
		Shared = 1,
		Owned = 2,
		Subscribed = 3,
		OwnerDefault = 4,
		AdminAccess = 5,
		All = 6,
	}
}
