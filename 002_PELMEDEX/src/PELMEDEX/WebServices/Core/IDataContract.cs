/*
 * Declares one contract for turning an object into its JSON text.
 */
namespace PELMEDEX.WebServices.Core
{
	public interface IDataContract
	{
		string SerializeToJson();
	}
}
