using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;

namespace PELMEDEX.WebServices.Core
{
	/// <summary>
	/// Puts the header values that resources collect (CSRF token, Cookie, Range and any other) on
	/// the outgoing request.
	/// </summary>
	internal static class HeaderUtilities
	{
		public static void ApplyHeadersToRequest(HttpWebRequest webRequest, IDictionary<string, object> headers)
		{
			foreach(KeyValuePair<string, object> header in headers)
			{
				if(header.Value == null)
				{
					continue;
				}

				// Range is a restricted header, so it goes through AddRange, which writes
				// "unit=start-end", "unit=start-" or "unit=-count".
				RangeParameter range				= header.Value as RangeParameter;
				if(range != null)
				{
					ApplyRange(webRequest, range);
					continue;
				}

				webRequest.Headers[header.Key]		= Convert.ToString(header.Value, CultureInfo.InvariantCulture);
			}
		}

		static void ApplyRange(HttpWebRequest webRequest, RangeParameter range)
		{
			if(range.StartPosition.HasValue && range.EndPosition.HasValue)
			{
				webRequest.AddRange(range.RangeFormat, range.StartPosition.Value, range.EndPosition.Value);
			}
			else if(range.StartPosition.HasValue)
			{
				webRequest.AddRange(range.RangeFormat, range.StartPosition.Value);
			}
			else if(range.EndPosition.HasValue)
			{
				webRequest.AddRange(range.RangeFormat, -range.EndPosition.Value);
			}
		}
	}
}
