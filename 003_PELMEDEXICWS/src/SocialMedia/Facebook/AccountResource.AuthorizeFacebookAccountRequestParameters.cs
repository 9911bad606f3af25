/*
 * Builds the address and headers for a POST that authorizes a Facebook account under the current
 * session. GetUri reads the session id from the shared utility and fails before any request is
 * made if it is absent. GetHeaderParameters copies the CSRF token and cookie from the same session
 * store. AccountResource.AuthorizeFacebookAccount calls both before it sends the call.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PELMEDEX.ICWS.SocialMedia.Facebook
{
    public partial class AccountResource
    {
        public class AuthorizeFacebookAccountRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The `as string` cast turns a missing value and a non-string value alike into
                // null, so both raise the ArgumentException below.
                string sessionId_global = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId_global == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Escaping keeps the session id as a single path segment; an id such as "a/b"
                // becomes "a%2Fb".
                string relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/facebook/account", Uri.EscapeDataString(sessionId_global));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> dictionary = new Dictionary<string, object>();
                string PELMEDEX_ICWS_CSRF_Token_global = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PELMEDEX_ICWS_CSRF_Token_global != null)
                {
                    dictionary["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token_global;
                }
                string Cookie_global = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie_global != null)
                {
                    dictionary["Cookie"] = Cookie_global;
                }
                return dictionary;
            }
        }
    }
}
