/*
 * Lists queue kinds numbered 0–3; System is the default when nothing is set.
 */
namespace PELMEDEX.ICWS.Queues
{
	public enum QueueTypeDataContract
	{
		System,
		User,
		Workgroup,
		Station
	}
}
