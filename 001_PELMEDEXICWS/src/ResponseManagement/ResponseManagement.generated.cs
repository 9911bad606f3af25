/*
 * Lists response item kinds: text, URL or file, with text as the default.
 */
namespace PELMEDEX.ICWS.ResponseManagement {
    public enum ResponseManagementItemTypeDataContract {
        Text = 0,
        URL = 1,
        File = 2,
    }
}
