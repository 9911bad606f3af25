/*
 * Builds the request for reading one password policy by id and holds its outcome.
 * GetPasswordPolicyRequestParameters requires Id and the session id for the item URI. It turns
 * optional Select and RightsFilter into a query string, and the session's CSRF token and cookie
 * into headers. GetPasswordPolicyResponses keeps the status code, the WWW-Authenticate value and
 * at most one parsed payload: the policy for 200, or an error body. The resource calls GetUri,
 * then GetHeaderParameters, issues a GET, and fills the responses object before callers inspect it
 * through the Perform methods.
 */
namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Text;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;

public partial class PasswordPoliciesResource
{
        #region nested: GetPasswordPolicyRequestParameters

        public class GetPasswordPolicyRequestParameters
        {

            /// <summary>
            /// Required: GetUri throws ArgumentException when this is null. An empty string passes
            /// that check and yields a path ending in a bare '/'.
            /// </summary>
            public string Id
            {
                get;
                set;
            }

            /// <summary>
            /// Optional, and sent as 'select=...' when non-null, even when empty.
            /// </summary>
            public string Select
            {
                get;
                set;
            }

            /// <summary>
            /// Optional, and sent as 'rightsFilter=...' when non-null.
            /// </summary>
            public string RightsFilter
            {
                get;
                set;
            }

            /// <summary>
            /// Validates the session id before Id, so a call missing both reports sessionId.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var id = Id;
                if(id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                // Each segment is escaped on its own; an Id containing '/' becomes '%2F' instead
                // of adding a path level.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/password-policies/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Builds '&amp;'-prefixed pairs in the order select, then rightsFilter, and strips the
            /// first '&amp;'. Example: Select = "name", RightsFilter = "view" gives
            /// 'select=name&amp;rightsFilter=view'.
            /// </summary>
            private string GetQueryString()
            {
                var builder = new StringBuilder();
                var select = Select;
                if(select != null)
                {
                   builder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }
                var rightsFilter = RightsFilter;
                if(rightsFilter != null)
                {
                   builder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }
                // The length check prevents ToString(1, -1) on an empty builder, which would
                // throw; with no options set, an empty query is returned.
                if(builder.Length > 0)
                {
                    return builder.ToString(1, builder.Length - 1);
                }

                return string.Empty;
            }

            /// <summary>
            /// Adds the CSRF token and cookie headers only when their session entries are strings.
            /// This operation has no Range header.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {

                var headers = new Dictionary<string, object>();
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headers["Cookie"] = cookie;
                }

                return headers;
            }
        }
        #endregion

        #region nested: GetPasswordPolicyResponses

        /// <summary>
        /// Holds one outcome. The payloads are internal and reached only through the handler
        /// methods.
        /// </summary>
        public class GetPasswordPolicyResponses
        {

            /// <summary>
            /// Response header
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }

            /// <summary>
            /// Parsed policy for a 200 reply. It is null for other codes or when no body text was
            /// read.
            /// </summary>
            internal PasswordPolicyDataContract Response200
            {
                get;
                set;
            }

            /// <summary>
            /// Runs the handler only for 200 OK, possibly with a null payload.
            /// </summary>
            public void PerformIfResponseIs200(Action<PasswordPolicyDataContract> handler)
            {
               if (handler == null)
               {
                   return;
               }

               if (StatusCode != HttpStatusCode.OK)
               {
                   return;
               }

               handler(Response200);
            }

            /// <summary>
            /// Error body for a 400 reply. The error properties below are each filled only for
            /// their own code.
            /// </summary>
            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
               if (handler == null)
               {
                   return;
               }

               if (StatusCode != HttpStatusCode.BadRequest)
               {
                   return;
               }

               handler(Response400);
            }

            internal ErrorDataContract Response403
            {
                get;
                set;
            }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
               if (handler == null)
               {
                   return;
               }

               if (StatusCode != HttpStatusCode.Forbidden)
               {
                   return;
               }

               handler(Response403);
            }

            /// <summary>
            /// Error body for a 404 reply.
            /// </summary>
            internal ErrorDataContract Response404
            {
                get;
                set;
            }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
               if (handler == null)
               {
                   return;
               }

               if (StatusCode != HttpStatusCode.NotFound)
               {
                   return;
               }

               handler(Response404);
            }

            internal ErrorDataContract Response500
            {
                get;
                set;
            }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
               if (handler == null)
               {
                   return;
               }

               if (StatusCode != HttpStatusCode.InternalServerError)
               {
                   return;
               }

               handler(Response500);
            }

            internal ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            /// Invoked only for 401; that is also the only code for which WWW_Authenticate is set.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
               if (handler == null)
               {
                   return;
               }

               if (StatusCode != HttpStatusCode.Unauthorized)
               {
                   return;
               }

               handler(Response401);
            }

            internal ErrorDataContract Response410
            {
                get;
                set;
            }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
               if (handler == null)
               {
                   return;
               }

               if (StatusCode != HttpStatusCode.Gone)
               {
                   return;
               }

               handler(Response410);
            }

            /// <summary>
            /// Casts the status to int and accepts 200–299; 200 is a success and 404 is not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return  code >= 200 && code < 300;
            }

            /// <summary>
            /// Fires for any 2xx code, alongside PerformIfResponseIs200 when the code is 200.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
               if (handler == null)
               {
                   return;
               }
               if(IsSuccessStatusCode(StatusCode))
               {
                   handler(StatusCode);
               }
            }

            /// <summary>
            /// Fires for every code outside 200–299.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
               if (handler == null)
               {
                   return;
               }
               if(!IsSuccessStatusCode(StatusCode))
               {
                   handler(StatusCode);
               }
            }

            /// <summary>
            /// Seven codes have dedicated methods. Only codes outside that set, such as 204 or 409,
            /// reach the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
               if (handler == null)
               {
                   return;
               }

               if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
               {
                  return;
               }

               handler(StatusCode);
            }

            /// <summary>
            /// Copied from the reply by the resource. Every Perform method decides from this value
            /// alone.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }

        #endregion
}
}
