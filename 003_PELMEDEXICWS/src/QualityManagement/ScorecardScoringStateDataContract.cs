/*
 * Lists scorecard scoring states; Invalid is 0, so an uninitialized value reads Invalid.
 */
namespace PELMEDEX.ICWS.QualityManagement
{
	public enum ScorecardScoringStateDataContract
	{
		Invalid,
		Assigned,
		InProgress,
		Complete
	}
}
