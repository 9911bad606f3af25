/*
 * Comparison codes for numeric alert conditions: availability checks, less than, greater than and
 * range.
 */
using System;
using System.CodeDom;


namespace PELMEDEX.ICWS.Alerts
{
	public enum NumericAlertConditionComparisonDataContract : int
	{
		Unknown = 0,
		IsNotAvailable = 1,
		IsAvailable = 2,
		IsLessThan = 3,
		IsGreaterThan = 4,
		Range = 5,
	}
}
