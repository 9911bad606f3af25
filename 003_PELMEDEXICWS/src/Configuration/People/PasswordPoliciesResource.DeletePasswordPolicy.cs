/*
 * Builds the request pieces and holds the outcome for deleting one password policy by id.
 * DeletePasswordPolicyRequestParameters needs both the session id and Id to form the item URI, and
 * also supplies headers taken from the session. DeletePasswordPolicyResponses records the status
 * code, plus the error payload the resource parsed for a failure code. A successful delete carries
 * no payload: its 204 handler takes no argument and checks only StatusCode. The resource fills the
 * responses object inside its continuation before the caller sees it, and every Perform method
 * ignores a null handler.
 */
namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Net;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;

public partial class PasswordPoliciesResource
{
        #region nested: DeletePasswordPolicyRequestParameters

        /// <summary>
        /// Id names the policy to remove and must be set before the resource builds the URI from
        /// this object.
        /// </summary>
        public class DeletePasswordPolicyRequestParameters
        {

            public string Id
            {
                get;
                set;
            }

            /// <summary>
            /// Checks the session id first and Id second, so when both are missing the exception
            /// names sessionId.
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
                // Each value is escaped on its own; an Id of 'x y' yields a path ending in
                // '/password-policies/x%20y'.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/password-policies/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Deletion takes no query options, so the URI gets an empty query.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Copies only string-valued session entries for the CSRF token and the cookie; an
            /// entry that is missing or not a string is left out of the headers.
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

        #region nested: DeletePasswordPolicyResponses

        /// <summary>
        /// Has no success payload property, because a 204 reply is handled without reading a body.
        /// </summary>
        public class DeletePasswordPolicyResponses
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
            /// Checks only StatusCode, since nothing is parsed for a 204. Passing a handler here is
            /// how a caller reacts to a completed delete.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
               if (handler == null)
               {
                   return;
               }
               if (StatusCode != HttpStatusCode.NoContent)
               {
                   return;
               }
               handler();
            }

            /// <summary>
            /// Error body for a 403 reply. It is filled only when the reply text was non-null;
            /// otherwise it stays null.
            /// </summary>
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
            /// Error body for a 404 reply, following the same rule as the other error properties.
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

            /// <summary>
            /// Error body for a 500 reply. It is left null for any other status.
            /// </summary>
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

            /// <summary>
            /// Error body for a 400 reply.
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

            /// <summary>
            /// Error body for a 401 reply. The resource also fills WWW_Authenticate from the reply
            /// headers for this code only.
            /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }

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

            /// <summary>
            /// Error body for a 410 reply.
            /// </summary>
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
            /// Casts the status to int and compares it with 200–299. For example, 204 is a success
            /// and 404 is not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return  code >= 200 && code < 300;
            }

            /// <summary>
            /// Fires for 204 and for any other 2xx code such as 200, which has no dedicated method
            /// in this class.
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
            /// Fires for every code outside 200–299, whether or not a dedicated error method also
            /// matches it.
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
            /// Seven codes are claimed by dedicated methods; any other code, such as 200 or 409,
            /// goes to this handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
               if (handler == null)
               {
                   return;
               }
               if(StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
               {
                   return;
               }
               handler(StatusCode);
            }

            /// <summary>
            /// Copied from the reply by the resource. Every Perform method decides solely from this
            /// value.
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
