using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People.Accessrights
{
    /// <summary>
    /// Data contract representing a configuration entity for administrative rights.
    /// </summary>
    public partial class AdministrativeRightsPropertiesDataContract : DataContractBase
    {
        /// <summary>
        /// Creates a new instance of this class.
        /// </summary>
        public AdministrativeRightsPropertiesDataContract()
        {
        }
    }
}
