/*
 * Comparison codes for string alert conditions: availability, equality, containment and prefix
 * tests.
 */
using System.CodeDom;


namespace PELMEDEX.ICWS.Alerts
{
	public enum StringAlertConditionComparisonDataContract : int
	{
		Unknown = 0,
		IsNotAvailable = 1,
		IsAvailable = 2,
		EqualTo = 3,
		NotEqualTo = 4,
		Contains = 5,
		DoesNotContain = 6,
		MatchesPrefix = 7,
	}
}
