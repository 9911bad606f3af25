/*
 * Integer codes for alert comparisons, combining the operators of the boolean, numeric and string
 * comparison enums. The codes differ between them: Range is 7 here but 5 in the numeric enum.
 */
using System;
using System.CodeDom;


namespace PELMEDEX.ICWS.Alerts
{
	public enum AlertConditionComparisonDataContract : int
	{
		Unknown = 0,
		IsNotAvailable = 1,
		IsAvailable = 2,
		IsTrue = 3,
		IsFalse = 4,
		IsLessThan = 5,
		IsGreaterThan = 6,
		Range = 7,
		EqualTo = 8,
		NotEqualTo = 9,
		Contains = 10,
		DoesNotContain = 11,
		MatchesPrefix = 12,
	}
}
