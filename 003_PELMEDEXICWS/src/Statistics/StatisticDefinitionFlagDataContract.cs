/*
 * Lists statistic suppression flags; the values are 0 and 1, not combinable bit flags.
 */
namespace PELMEDEX.ICWS.Statistics
{
	public enum StatisticDefinitionFlagDataContract
	{
		SuppressInUI,
		SuppressInAlerts
	}
}
