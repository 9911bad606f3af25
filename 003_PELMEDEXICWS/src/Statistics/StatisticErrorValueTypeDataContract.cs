/*
 * Statistic error codes use explicit values 1, 2, 3 and 99; 0 is unnamed.
 */
namespace PELMEDEX.ICWS.Statistics
{
	public enum StatisticErrorValueTypeDataContract
	{
		MalformedStatisticKey = 1,
		UnknownStatisticKey = 2,
		StatisticProviderTooBusy = 3,
		Other = 99
	}
}
