/*
 * Builds, without sending anything, the URI of the SAML ECP endpoint for one identity provider.
 * GetSamlECPRequest delegates to its parameter object, which escapes the provider id into the path
 * and adds no query string. The original-URL value is collected separately as a header by
 * GetHeaderParameters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection.SingleSignOn
{
   public class SamlEcpResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public SamlEcpResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        public Uri GetSamlECPRequest(GetSamlECPRequestRequestParameters requestParameters)
        {
            return requestParameters.GetUri(_WebServiceUtility);
        }

        public class GetSamlECPRequestRequestParameters
        {
            public string IdentityProviderId { get; set; }

            public string PELMEDEX_ICWS_Original_URL { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var identityProviderId = IdentityProviderId;
                // A null id raises ArgumentException; an empty string is accepted and gives a path
                // ending in a slash.
                if (identityProviderId == null)
                {
                    throw new ArgumentException("Value for required parameter 'identityProviderId' was missing or of the wrong type.", "identityProviderId");
                }
                const string template = "/icws/connection/single-sign-on/saml-ecp/{0}";
                // Escaping stops characters such as '/' or '?' in the id from changing the path,
                // e.g. "a/b" becomes "a%2Fb".
                var formattedUri = string.Format(CultureInfo.InvariantCulture, template, Uri.EscapeDataString(identityProviderId));
                return webServiceUtility.CreateUri(formattedUri, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                var iCWSOriginalURLHeader = PELMEDEX_ICWS_Original_URL;
                if (iCWSOriginalURLHeader != null)
                {
                    // The header is added only when the value is set, so an unset value leaves the
                    // dictionary empty.
                    headers["PELMEDEX-ICWS-Original-URL"] = iCWSOriginalURLHeader;
                }
                return headers;
            }
        }
    }
}
