/*
 * Builds the request for replacing one password policy by id and holds its outcome.
 * UpdatePasswordPolicyRequestParameters requires Id and the session id to form the item URI, and
 * supplies the session's CSRF token and cookie as headers. UpdatePasswordPolicyResponses records
 * the status code, the WWW-Authenticate value, and either an operation result for 200 or an error
 * body for a known failure code. The resource builds the URI and headers, sends a PUT with the
 * serialized policy, and fills the responses object in its continuation. Callers branch on it
 * through the Perform methods, which ignore a null handler.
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
        #region nested: UpdatePasswordPolicyRequestParameters

        public class UpdatePasswordPolicyRequestParameters
        {

            /// <summary>
            /// Required. It names the policy whose settings the PUT body replaces.
            /// </summary>
            public string Id
            {
                get;
                set;
            }

            /// <summary>
            /// Checks the session id first and Id second, throwing ArgumentException for whichever
            /// is null; nothing is sent in that case.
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
                // Both segments are escaped separately; an Id of 'a b' ends the path in 'a%20b'.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/password-policies/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Update takes no query options, so the query string is empty.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Copies the CSRF token and cookie from the session, each only when stored as a
            /// string.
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

        #region nested: UpdatePasswordPolicyResponses

        /// <summary>
        /// Payload properties are internal; callers reach them only through the
        /// PerformIfResponseIsNNN methods.
        /// </summary>
        public class UpdatePasswordPolicyResponses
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
            /// Parsed result of a 200 reply. This is an operation result, not the policy itself,
            /// and it is null when no body text was read.
            /// </summary>
            internal UpdateOperationResultDataContract Response200
            {
                get;
                set;
            }

            /// <summary>
            /// Runs the handler only for 200 OK, possibly with a null payload.
            /// </summary>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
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
            /// Error body for a 400 reply. Each error property below is filled only for its own
            /// code.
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
            /// Invoked only for 401; WWW_Authenticate is filled for that code alone.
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
            /// Casts the status to int and accepts 200–299; 200 or 204 give true, 404 gives false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return  code >= 200 && code < 300;
            }

            /// <summary>
            /// Fires for any 2xx code, including 204, which has no dedicated method here.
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
            /// Seven codes are claimed by dedicated methods; any other code, such as 204 or 409,
            /// goes to the handler.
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
            /// Set by the resource from the reply before any payload is parsed.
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
