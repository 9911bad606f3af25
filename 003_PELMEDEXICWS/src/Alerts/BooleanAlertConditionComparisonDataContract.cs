/*
 * Comparison codes for boolean alert conditions: availability checks plus true and false tests.
 */
using System.CodeDom;


namespace PELMEDEX.ICWS.Alerts
{
	public enum BooleanAlertConditionComparisonDataContract : int
	{
		Unknown = 0,
		IsNotAvailable = 1,
		IsAvailable = 2,
		IsTrue = 3,
		IsFalse = 4,
	}
}
