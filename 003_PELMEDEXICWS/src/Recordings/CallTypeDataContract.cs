/*
 * Lists call types numbered 0–3; Unknown is the zero default.
 */
namespace PELMEDEX.ICWS.Recordings
{
	public enum CallTypeDataContract
	{
		Unknown,
		External,
		Intercom,
		Conference
	}
}
