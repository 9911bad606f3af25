/*
 * Builds the address a client is sent to in order to start single sign-on with a chosen identity
 * provider, without making any call itself. GoToIdentityProvider passes the shared web service
 * utility to its parameter object. That object escapes the provider id into the path, joins the
 * optional values into a query string, and separately collects the original-URL value as a header.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection.SingleSignOn
{
    public class IdentityProvidersResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public IdentityProvidersResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns only a Uri; a missing IdentityProviderId makes GetUri raise ArgumentException
        /// here.
        /// </summary>
        public Uri GoToIdentityProvider(GoToIdentityProviderRequestParameters requestParameters)
        {
            return requestParameters.GetUri(_WebServiceUtility);
        }

        public class GoToIdentityProviderRequestParameters
        {
            public string IdentityProviderId { get; set; }

            public string PELMEDEX_ICWS_Original_URL { get; set; }

            public string SingleSignOnCapabilities { get; set; }

            public string WebBrowserApplicationOrigin { get; set; }

            public string RedirectUri { get; set; }

            /// <summary>
            /// The id is escaped with Uri.EscapeDataString, so a value such as "a/b" becomes
            /// "a%2Fb" and stays one path segment instead of adding another.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var identityProviderId = IdentityProviderId;
                // Only null is rejected; an empty string passes and gives a path ending in a
                // slash.
                if (identityProviderId == null)
                {
                    throw new ArgumentException("Value for required parameter 'identityProviderId' was missing or of the wrong type.", "identityProviderId");
                }
                const string template = "/icws/connection/single-sign-on/identity-providers/{0}";
                var formattedUri = string.Format(CultureInfo.InvariantCulture, template, Uri.EscapeDataString(identityProviderId));
                return webServiceUtility.CreateUri(formattedUri, GetQueryString());
            }

            private string GetQueryString()
            {
                // Each value that is present is appended with a leading '&', and the first
                // character is dropped at the end.
                var queryString = new StringBuilder();
                var singleSignOnCapabilities = SingleSignOnCapabilities;
                // Only null skips a parameter; an empty string still adds the key with an empty
                // value.
                if (singleSignOnCapabilities != null)
                {
                    queryString.AppendFormat("&singleSignOnCapabilities={0}", Uri.EscapeDataString(singleSignOnCapabilities));
                }
                var webBrowserApplicationOrigin = WebBrowserApplicationOrigin;
                if (webBrowserApplicationOrigin != null)
                {
                    queryString.AppendFormat("&webBrowserApplicationOrigin={0}", Uri.EscapeDataString(webBrowserApplicationOrigin));
                }
                var redirectUri = RedirectUri;
                if (redirectUri != null)
                {
                    queryString.AppendFormat("&redirectUri={0}", Uri.EscapeDataString(redirectUri));
                }
                // For example, capabilities "x y" and redirect "r" build
                // "&singleSignOnCapabilities=x%20y&redirectUri=r", which is returned as
                // "singleSignOnCapabilities=x%20y&redirectUri=r"; with nothing set the result is
                // an empty string.
                return queryString.Length <= 0 ? string.Empty : queryString.ToString(1, queryString.Length - 1);
            }

            /// <summary>
            /// The header name differs from the property name, and the entry is added only when the
            /// value is non-null, so the dictionary may be empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                var iCWSOriginalURLHeader = PELMEDEX_ICWS_Original_URL;
                if (iCWSOriginalURLHeader != null)
                {
                    headers["PELMEDEX-ICWS-Original-URL"] = iCWSOriginalURLHeader;
                }
                return headers;
            }
        }
    }
}
