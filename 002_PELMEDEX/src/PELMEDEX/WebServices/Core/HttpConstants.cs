/*
 * Names the URI schemes and HTTP method strings that requests are built from, so callers don't
 * repeat literal strings.
 */
namespace PELMEDEX.WebServices.Core
{
	public static class HttpConstants
	{
		public const string		Http					= @"http";
		public const string		Https					= @"https";
		public const string		GetMethod				= @"GET";
		public const string		PostMethod				= @"POST";
		public const string		PutMethod				= @"PUT";
		public const string		DeleteMethod			= @"DELETE";
	}
}
