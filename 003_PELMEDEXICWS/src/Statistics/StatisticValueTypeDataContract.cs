/*
 * Lists statistic value kinds numbered 0–12 in declared order; Int is the zero default.
 */
namespace PELMEDEX.ICWS.Statistics
{
	public enum StatisticValueTypeDataContract
	{
		Int,
		Double,
		String,
		Bool,
		TimeStamp,
		TimeDuration,
		Duration,
		FutureDuration,
		FiniteDuration,
		Percent,
		StatusMessage,
		WeightedPercent,
		Error
	}
}
