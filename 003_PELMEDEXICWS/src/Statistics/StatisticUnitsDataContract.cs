/*
 * Lists statistic units numbered 0–5; None is the zero default.
 */
namespace PELMEDEX.ICWS.Statistics
{
	public enum StatisticUnitsDataContract
	{
		None,
		Milliseconds,
		Seconds,
		Gigabytes,
		Kilobytes,
		Percent
	}
}
