/*
 * Lists message read states; Unread is 0, so an unset value reads Unread.
 */
namespace PELMEDEX.ICWS.UnifiedMessaging
{
	public enum MessageStateDataContract
	{
		Unread,
		Read
	}
}
