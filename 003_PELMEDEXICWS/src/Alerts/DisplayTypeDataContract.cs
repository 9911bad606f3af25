/*
 * Integer codes for where an alert is shown, with the desktop alert at 0.
 */
using System.CodeDom;


namespace PELMEDEX.ICWS.Alerts
{
	public enum DisplayTypeDataContract : int
	{
		DesktopAlert = 0,
		NotificationArea = 1,
	}
}
