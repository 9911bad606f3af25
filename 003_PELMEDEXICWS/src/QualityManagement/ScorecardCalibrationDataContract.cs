/*
 * Lists scorecard calibration levels, numbered 0–2 in order, with None as the zero default.
 */
namespace PELMEDEX.ICWS.QualityManagement
{
	public enum ScorecardCalibrationDataContract
	{
		None,
		Marked,
		Required
	}
}
