/*
 * Lists response item kinds: Text (0, the default), URL and File.
 */
namespace PELMEDEX.ICWS.ResponseManagement
{
	public enum ResponseManagementItemTypeDataContract
	{
		Text,
		URL,
		File
	}
}
