/*
 * Defines the configurable settings of a data-extraction job: its id, selected tables and views, a
 * start and end time window, and site id filters.
 */
namespace PELMEDEX.ICWS.DataExtractor {
    public interface IJobConfigBase : IJobBase {
        string Id { get; set; }
        TablesDataContract Tables { get; set; }
        ViewsDataContract Views { get; set; }
        System.DateTime StartTimeFilter { get; set; }
        System.DateTime EndTimeFilter { get; set; }
        System.Collections.Generic.List<SiteIdFilterDataContract> SiteIdFilters { get; set; }
    }
}
