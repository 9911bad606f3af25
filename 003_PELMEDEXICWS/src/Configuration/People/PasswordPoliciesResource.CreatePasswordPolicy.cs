/*
 * Builds the request pieces and holds the outcome for creating a password policy.
 * CreatePasswordPolicyRequestParameters turns session parameters into the collection URI and a
 * header set. CreatePasswordPolicyResponses stores the status code and the one payload the
 * resource parsed from the reply. The resource calls GetUri and then GetHeaderParameters before
 * its POST, then fills StatusCode and at most one ResponseNNN property inside its continuation
 * before handing the object to the caller. Callers branch on the outcome through the
 * PerformIfResponseIsNNN, success, failure and default methods, each of which does nothing when
 * given a null handler.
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
        #region nested: CreatePasswordPolicyRequestParameters

        /// <summary>
        /// Has no caller-set values: the create URI depends only on the session, so an empty
        /// instance is enough.
        /// </summary>
        public class CreatePasswordPolicyRequestParameters
        {
            /// <summary>
            /// Reads the session id from the utility's session parameters. A missing value, or one
            /// that is not a string (the as cast then yields null), throws ArgumentException before
            /// any request is sent.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The session id is escaped so characters such as '/' or '?' stay inside one path
                // segment; for example 'a/b' becomes 'a%2Fb'.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/password-policies", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// This operation takes no query options, so the URI gets an empty query string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Copies the CSRF token and the cookie from the session into a new dictionary. Each
            /// one is added only when it is stored as a string, so an absent value leaves that
            /// header out rather than sending it empty.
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

        #region nested: CreatePasswordPolicyResponses

        /// <summary>
        /// Both the setters and the getters of the payload properties are internal, so callers can
        /// read a payload only through the matching PerformIfResponseIsNNN method.
        /// </summary>
        public class CreatePasswordPolicyResponses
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
            /// Parsed body of a 201 reply. It stays null for any other code, or when the reply text
            /// was null.
            /// </summary>
            internal UpdateOperationResultDataContract Response201
            {
                get;
                set;
            }

            /// <summary>
            /// Runs the handler only when StatusCode is 201 Created. The handler can receive null
            /// if no body text was read.
            /// </summary>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
               if (handler == null)
               {
                   return;
               }

               if (StatusCode != HttpStatusCode.Created)
               {
                   return;
               }

               handler(Response201);
            }

            /// <summary>
            /// Error body for a 400 reply. Each ErrorDataContract property below follows the same
            /// pattern and is set only for its own status code.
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
            /// Casts the status to int and treats the whole 2xx range as success. For example, 201
            /// gives true, while 302 and 400 give false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return  code >= 200 && code < 300;
            }

            /// <summary>
            /// Fires for any 2xx code, including codes with no dedicated method, so it can run
            /// alongside PerformIfResponseIs201 for the same reply.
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
            /// Complement of PerformOnSuccessResponse: every code outside 200–299, including 3xx,
            /// invokes the handler.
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
            /// Reaches the handler only for codes outside the six that have dedicated methods. A
            /// 404 or 409 gets through, while 201 or 401 return early.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
               if (handler == null)
               {
                   return;
               }

               if(StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
               {
                  return;
               }

               handler(StatusCode);
            }

            /// <summary>
            /// Set by the resource from the reply. On a new instance it is (HttpStatusCode)0, which
            /// counts as a failure and also reaches PerformDefault.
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
