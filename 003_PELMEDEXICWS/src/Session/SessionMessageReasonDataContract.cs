/*
 * Lists why a session message was raised; ConnectionChange is 0, the default.
 */
namespace PELMEDEX.ICWS.Session
{
	public enum SessionMessageReasonDataContract
	{
		ConnectionChange,
		ConfigurationChange
	}
}
