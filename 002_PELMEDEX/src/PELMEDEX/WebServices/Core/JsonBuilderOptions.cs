namespace PELMEDEX.WebServices.Core
{
	/// <summary>
	/// Marks whether a JSON member must be present or may be left out.
	/// </summary>
	public enum JsonBuilderOptions
	{
		Required,
		Optional
	}
}
