/*
 * Supplies session values by name; WebServiceUtility returns null when none is set.
 */
namespace PELMEDEX.WebServices.Core
{
	public interface ISessionParameters
	{
		object GetParameter(string parameterName);
	}
}
