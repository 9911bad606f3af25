/*
 * Lists interaction directions numbered 0–3; Unknown is the zero default.
 */
namespace PELMEDEX.ICWS.Recordings
{
	public enum DirectionDataContract
	{
		Unknown,
		Inbound,
		Outbound,
		Intercom
	}
}
