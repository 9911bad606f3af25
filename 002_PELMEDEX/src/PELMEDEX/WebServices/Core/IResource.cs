namespace PELMEDEX.WebServices.Core
{
	/// <summary>
	/// Marks a class that wraps one server route and makes its calls through an IWebServiceUtility.
	/// </summary>
	public interface IResource
	{
	}
}
