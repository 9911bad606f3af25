/*
 * Supplies the URI and headers for updating one Facebook account with a PUT. GetUri combines the
 * session id from the shared utility with the caller's AccountId, and throws ArgumentException if
 * either is null. The header dictionary carries the CSRF token and cookie only when the session
 * holds them as strings. AccountResource.UpdateFacebookAccount calls both before sending the
 * serialized request body.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PELMEDEX.ICWS.SocialMedia.Facebook
{
    public partial class AccountResource
    {
        public class UpdateFacebookAccountRequestParameters
        {
            /// <summary>
            /// Must be set before calling UpdateFacebookAccount, or GetUri throws.
            /// </summary>
            public string AccountId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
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
                // Yields "/icws/{session}/social-media/facebook/account/{account}" with both parts
                // escaped. The get and delete requests use the same path, so only the HTTP method
                // tells them apart.
                string relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/facebook/account/{1}", Uri.EscapeDataString(sessionId_global), Uri.EscapeDataString(accountId_local));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A fresh dictionary is built on each call, so the caller may change it without
                // affecting the session parameters.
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
