 

/*
 * Gives the partial access-rights data contract class its public parameterless constructor.
 */
namespace PELMEDEX.ICWS.Configuration.People.Accessrights
{
	public partial class AccessRightsPropertiesDataContract : PELMEDEX.WebServices.Core.DataContractBase
	{
		/// <summary>
		/// The body is empty; only the implicit base constructor runs.
		/// </summary>
		public AccessRightsPropertiesDataContract()
		{
		}
	}
}
