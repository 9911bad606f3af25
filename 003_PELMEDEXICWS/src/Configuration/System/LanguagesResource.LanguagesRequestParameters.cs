/*
 * Builds the request details for listing configured languages. GetUri places the escaped sessionId
 * into /icws/{sessionId}/configuration/system/languages and passes an empty query string.
 * GetHeaderParameters forwards the CSRF token and cookie found in the session. The owning resource
 * calls both before it sends the GET.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    public partial class LanguagesResource
    {
        public class LanguagesRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A sessionId stored with a type other than string becomes null through 'as' and
                // is rejected the same way as a missing one.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // EscapeDataString percent-encodes reserved characters, so an id like "a/b"
                // becomes "a%2Fb" and stays a single path segment.
                string queryPath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/system/languages", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(queryPath, GetQueryString());
            }

            private string GetQueryString()
            {
                // The languages endpoint defines no query parameters, so the query is empty.
                return String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A new dictionary is built on each call. A header is included only when its
                // session value is a string, so missing values are omitted instead of sent empty.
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
        }
    }
}
