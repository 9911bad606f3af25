/*
 * Three interfaces with the same three string properties. One class can implement all of them
 * through a single Name, DateTimeFilterColumn and SiteIdFilterColumn, and a method can accept
 * whichever of the three it needs.
 */
namespace PELMEDEX.ICWS.DataDictionary
{
    public interface IStoredProcedureBase
    {
        string Name { get; set; }
        string DateTimeFilterColumn { get; set; }
        string SiteIdFilterColumn { get; set; }
    }

    public interface ITableBase
    {
        string Name { get; set; }
        string DateTimeFilterColumn { get; set; }
        string SiteIdFilterColumn { get; set; }
    }

    public interface IViewBase
    {
        string Name { get; set; }
        string DateTimeFilterColumn { get; set; }
        string SiteIdFilterColumn { get; set; }
    }
}
