/*
 * Integer codes for the kind of sound an alert plays, with Information at 0.
 */
using System.CodeDom;


namespace PELMEDEX.ICWS.Alerts
{
	public enum SoundTypeDataContract : int
	{
		Information = 0,
		Warning = 1,
		Error = 2,
	}
}
