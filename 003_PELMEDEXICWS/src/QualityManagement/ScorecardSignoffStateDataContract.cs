/*
 * Lists scorecard sign-off states; NotRequired is 0 and therefore the default value.
 */
namespace PELMEDEX.ICWS.QualityManagement
{
	public enum ScorecardSignoffStateDataContract
	{
		NotRequired,
		InProgress,
		Complete
	}
}
