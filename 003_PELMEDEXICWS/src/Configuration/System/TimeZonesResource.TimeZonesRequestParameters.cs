/*
 * Builds the request details for listing time zones. GetUri inserts the escaped sessionId into
 * /icws/{sessionId}/configuration/system/time-zones and adds a query string built from the
 * optional Type filter. GetHeaderParameters forwards the session's CSRF token and cookie. The
 * owning resource sets Type, if it is wanted, before calling these methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    public partial class TimeZonesResource
    {
        public class TimeZonesRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Through the 'as' cast, a non-string sessionId counts as missing and triggers the
                // exception below.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Escaping keeps the id inside one path segment; "a b" becomes "a%20b".
                string queryPath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/system/time-zones", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(queryPath, GetQueryString());
            }

            private string GetQueryString()
            {
                // Each parameter is appended with a leading '&' and the first character is dropped
                // at the end, so no parameter needs special handling for being first.
                StringBuilder sb = new StringBuilder();
                String Type = this.Type;
                // A null Type leaves the query empty. An empty string is not null, so it still
                // produces "type=".
                if (Type != null)
                {
                    sb.AppendFormat("&type={0}", Uri.EscapeDataString(Type));
                }

                if (sb.Length > 0)
                {
                    // For Type "abc" the builder holds "&type=abc", and ToString(1, Length - 1)
                    // returns "type=abc".
                    return sb.ToString(1, sb.Length - 1);
                }

                return String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A new dictionary is built on each call, and a header is added only when its
                // session value is a string.
                IDictionary<string, object> webServiceHeaders = new Dictionary<string, object>();
                string PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PELMEDEX_ICWS_CSRF_Token != null)
                {
                    webServiceHeaders["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                }
                string Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
                    webServiceHeaders["Cookie"] = Cookie;
                }
                return webServiceHeaders;
            }

            /// <summary>
            /// Optional filter sent as the type query parameter. It is escaped before use, so a
            /// character such as '&amp;' cannot start another parameter.
            /// </summary>
            public String Type { get; set; }
        }
    }
}
