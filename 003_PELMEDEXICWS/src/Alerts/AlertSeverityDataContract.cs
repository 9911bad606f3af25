/*
 * Alert severity levels as integers, from None at 0 to Critical at 5.
 */
using System.CodeDom;


namespace PELMEDEX.ICWS.Alerts
{
	public enum AlertSeverityDataContract : int
	{
		None = 0,
		Normal = 1,
		Minor = 2,
		Major = 3,
		Warning = 4,
		Critical = 5,
	}
}
