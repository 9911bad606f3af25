/*
 * Produces the request URI and headers for reading one Facebook account. GetUri takes the session
 * id from the shared IWebServiceUtility and AccountId from this object, and throws
 * ArgumentException if either is null. That failure happens when the call is made, not inside the
 * returned task. GetHeaderParameters adds the CSRF token and cookie when they are present.
 * AccountResource.GetFacebookAccount uses both before it issues a GET with no body.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PELMEDEX.ICWS.SocialMedia.Facebook
{
    public partial class AccountResource
    {
        public class GetFacebookAccountRequestParameters
        {
            public string AccountId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Only a string value counts; any other type stored under "sessionId" is treated
                // as missing.
                string sessionId_global = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId_global == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string accountId_local = this.AccountId;
                if (accountId_local == null)
                {
                    throw new ArgumentException("Value for required parameter 'accountId' was missing or of the wrong type.", "accountId");
                }
                // InvariantCulture keeps the formatting independent of the current culture;
                // escaping turns an id such as "a/b" into "a%2Fb".
                string relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/facebook/account/{1}", Uri.EscapeDataString(sessionId_global), Uri.EscapeDataString(accountId_local));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            private string GetQueryString()
            {
                // The request carries no query parameters.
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
