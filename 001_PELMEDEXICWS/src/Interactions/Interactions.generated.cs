/*
 * Names two append modes, plain or with a separator; no member is 0.
 */
namespace PELMEDEX.ICWS.Interactions {
    public enum AppendModeDataContract {
        Append = 1,
        AppendWithSeperator = 2,
    }
}
