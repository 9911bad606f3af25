/*
 * Builds the list request for password policies and holds its outcome.
 * GetPasswordPoliciesRequestParameters turns optional select, where, orderBy and rightsFilter
 * strings into a query string, and an optional Range object into a header, alongside headers taken
 * from the session. GetPasswordPoliciesResponses keeps the status code, the Content-Range and
 * WWW-Authenticate header values, and one parsed payload. The resource calls GetUri, which calls
 * GetQueryString, then calls GetHeaderParameters, issues a GET and fills the responses object
 * before returning it. Callers read the outcome through the Perform methods, each of which ignores
 * a null handler.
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
        #region nested: GetPasswordPoliciesRequestParameters

        public class GetPasswordPoliciesRequestParameters
        {

            /// <summary>
            /// Range Request Parameter
            /// </summary>
            public RangeParameter Range
            {
                get;
                set;
            }

            /// <summary>
            /// Each string option is sent as a query parameter whenever it is non-null. An empty
            /// string is still sent, for example as 'select=' with no value.
            /// </summary>
            public string Select
            {
                get;
                set;
            }

            public string Where
            {
                get;
                set;
            }

            public string OrderBy
            {
                get;
                set;
            }

            public string RightsFilter
            {
                get;
                set;
            }

            /// <summary>
            /// The session id is required. The list URI has no id segment, and all filtering
            /// travels in the query string.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/password-policies", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Appends each present option with a leading '&amp;', in a fixed order (select, where,
            /// orderBy, rightsFilter), then drops the first character. Example: Select = "name" and
            /// OrderBy = "name desc" build '&amp;select=name&amp;orderBy=name%20desc', which is
            /// returned as 'select=name&amp;orderBy=name%20desc'.
            /// </summary>
            private string GetQueryString()
            {
                var builder = new StringBuilder();
                var select = Select;
                if(select != null)
                {
                   // Values are escaped with Uri.EscapeDataString, so '&' or '=' inside a value
                   // cannot split it into extra parameters.
                   builder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }
                var where = Where;
                if(where != null)
                {
                   builder.AppendFormat("&where={0}", Uri.EscapeDataString(where));
                }
                var orderBy = OrderBy;
                if(orderBy != null)
                {
                   builder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
                }
                var rightsFilter = RightsFilter;
                if(rightsFilter != null)
                {
                   builder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }
                // An empty builder means no option was set. Returning the empty string here avoids
                // ToString(1, -1), which would throw ArgumentOutOfRangeException.
                if(builder.Length > 0)
                {
                    return builder.ToString(1, builder.Length - 1);
                }

                return string.Empty;
            }

            /// <summary>
            /// Starts from a new dictionary, adds the CSRF token and cookie only when they are
            /// stored as strings, then adds the range.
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

                // Range is stored as the RangeParameter object itself, not as text; the dictionary
                // holds its values as object. A null Range adds no header.
                var range = Range;
                if(range != null)
                {
                    headers["Range"] = range;
                }

                return headers;
            }
        }
        #endregion

        #region nested: GetPasswordPoliciesResponses

        /// <summary>
        /// The parsed payloads are internal, so callers reach them only through the
        /// PerformIfResponseIsNNN methods. Content_Range and WWW_Authenticate are readable directly
        /// but settable only inside the assembly.
        /// </summary>
        public class GetPasswordPoliciesResponses
        {

            /// <summary>
            /// Response header
            /// </summary>
            public string Content_Range
            {
                get;
                internal set;
            }

            /// <summary>
            /// Response header
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }

            /// <summary>
            /// Parsed list for a 200 reply. It is null for other codes or when no body text was
            /// read.
            /// </summary>
            internal PasswordPoliciesDataContract Response200
            {
                get;
                set;
            }

            /// <summary>
            /// Runs the handler only for 200 OK. The handler receives null if the resource read no
            /// body text.
            /// </summary>
            public void PerformIfResponseIs200(Action<PasswordPoliciesDataContract> handler)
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
            /// Error body for a 400 reply. Each error property is set only for its own code.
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
            /// Invoked only for 401; on that reply the resource also records the WWW-Authenticate
            /// header.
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
            /// Casts the status to int and accepts 200–299. For example, 200 and 206 are successes,
            /// while 416 is not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return  code >= 200 && code < 300;
            }

            /// <summary>
            /// Fires for any 2xx code, so a 206 reply reaches this handler even though no dedicated
            /// method covers it.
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
            /// Five codes have dedicated methods. Any other code, including 403, 404 or 206, goes
            /// to this handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
               if (handler == null)
               {
                   return;
               }

               if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
               {
                  return;
               }

               handler(StatusCode);
            }

            /// <summary>
            /// Set by the resource before any body is parsed, so it is valid even when no payload
            /// was filled.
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
