/*
 * Builds the request details for listing IVR handlers. GetUri turns the session's sessionId into
 * the escaped path /icws/{sessionId}/configuration/system/ivr-handlers with an empty query string.
 * GetHeaderParameters copies the CSRF token and cookie from the session into request headers. The
 * owning resource calls both before it sends the GET.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    public partial class IvrHandlersResource
    {
        public class IvrHandlersRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The 'as string' cast makes a sessionId stored with any other type behave like a
                // missing one, so both cases reach the exception below.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // EscapeDataString percent-encodes the id, so a value such as "a b" becomes
                // "a%20b" and cannot add extra path segments.
                string queryPath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/system/ivr-handlers", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(queryPath, GetQueryString());
            }

            private string GetQueryString()
            {
                // This endpoint takes no query parameters, so CreateUri gets an empty query.
                return String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A new dictionary is built on each call. A header is added only when its session
                // value is a string, so absent values are left out rather than sent empty.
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
