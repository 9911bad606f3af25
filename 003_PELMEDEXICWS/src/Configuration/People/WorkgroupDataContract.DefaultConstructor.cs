/*
 * Supplies an empty public parameterless constructor for the partial workgroup data contract
 * class.
 */
namespace PELMEDEX.ICWS.Configuration.People
{
    using PELMEDEX.WebServices.Core;

    public partial class WorkgroupDataContract : DataContractBase, IStandardProperties
    {
        public WorkgroupDataContract() {
        }
    }
}
