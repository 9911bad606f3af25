/*
 * Declares a partial class deriving from DataContractBase, holding only an empty public
 * constructor.
 */
namespace PELMEDEX.ICWS.Configuration.People.Accessrights {

	public partial class SecurityRightsPropertiesDataContract : PELMEDEX.WebServices.Core.DataContractBase {

		/// <summary>
		/// Does no work beyond running the base class constructor.
		/// </summary>
		public SecurityRightsPropertiesDataContract() {
		}
	}
}
