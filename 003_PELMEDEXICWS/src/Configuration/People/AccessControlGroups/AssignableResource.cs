/*
 * Sends a GET request to the session's access-control-groups/assignable/{objectType} path,
 * optionally narrowed by an id query parameter, and wraps the reply in an AssignableResponses
 * object. Assignable gets the URI and headers from AssignableRequestParameters, makes the call
 * through the shared IWebServiceUtility, and handles the completed call in a continuation. The
 * continuation records the status code, parses any body into a typed property for that code and
 * disposes the response. The session id, CSRF token and cookie come from the utility's session
 * parameters, so a session must exist there first. Callers handle the outcome through the
 * PerformIf... and PerformOn... methods.
 */
namespace PELMEDEX.ICWS.Configuration.People.AccessControlGroups
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;
    
    public class AssignableResource : IResource
    {
        /// <summary>
        /// Source of the session parameters, URI construction and the HTTP call for every request
        /// made through this instance.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        
        public AssignableResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Missing parameters throw here, synchronously. Transport failures surface only through
        /// the returned task.
        /// </summary>
        public Task<AssignableResponses> Assignable(AssignableRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Filled from the response inside the continuation before the switch reads it.
            var statusCode = -1;
            // GetUri runs first, so a missing sessionId or ObjectType throws before the headers
            // are built or any call is made.
            var uri = requestParameters.GetUri(_WebServiceUtility);
            var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
            // A GET sends no body, so the content argument is null.
            var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

            // ExecuteSynchronously avoids an extra scheduling hop where possible, and
            // TaskScheduler.Default keeps the continuation off any captured context.
            // CancellationToken.None means it cannot be cancelled separately.
            return task.ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    // Throwing inside the continuation faults the returned task with this
                    // exception.
                    throw t.Exception ?? new Exception("Unable to execute web service call");
                }

                // For a cancelled call, t.Result throws, and the returned task faults as well.
                var response = t.Result;
                var responses = new AssignableResponses();

                try
                {
                    // Recorded before any body is read, so the Perform methods can dispatch even
                    // when no payload was parsed.
                    responses.StatusCode = response.StatusCode;
                    statusCode = (int)response.StatusCode;

                    // Only 200, 400, 401, 403, 410 and 500 have their body parsed. A null body for
                    // one of these breaks out with its property unset, and any other code returns
                    // with StatusCode alone.
                    switch (statusCode)
                    {
                        case 200:
                        {
                            var responseBody = response.ReadResponseAsString();

                            if (responseBody != null)
                            {
                                // Parsed now because the response is disposed in the finally block
                                // once this lambda returns.
                                var responseObject = AssignableResultDataContract.CreateFromJson(responseBody);
                                responses.Response200 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 400:
                        {
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response400 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 403:
                        {
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response403 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 500:
                        {
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response500 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 401:
                        {
                            // The header is stored ahead of the body read, so a 401 with no body
                            // still reports its challenge.
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response401 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 410:
                        {
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response410 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                    }

                    // Reached for unlisted codes and for listed codes whose body was null.
                    return responses;
                }
                finally
                {
                    // Runs on every exit from the try block, including a parse exception, and is
                    // skipped only when no response object exists.
                    if (response != null)
                    {
                        response.Dispose();
                    }
                }
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        public class AssignableRequestParameters
        {
            /// <summary>
            /// Required: GetUri throws if this is null. It becomes the last path segment.
            /// </summary>
            public string ObjectType { get; set; }
            
            /// <summary>
            /// Optional: sent as the id query parameter only when not null.
            /// </summary>
            public string Id { get; set; }
            
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A session value that is absent or not a string is rejected by the same check.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // Checked after sessionId, so when both are missing the exception names sessionId.
                var objectType = ObjectType;
                if (objectType == null)
                {
                    throw new ArgumentException("Value for required parameter 'objectType' was missing or of the wrong type.", "objectType");
                }
                
                // Both segments are percent-escaped. An ObjectType of "a/b" becomes "a%2Fb" and
                // stays one segment.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/access-control-groups/assignable/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(objectType));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            
            /// <summary>
            /// Each parameter is appended with a leading '&amp;', and the first character is cut
            /// off at the end. For example, Id "x y" gives "&amp;id=x%20y", which becomes
            /// "id=x%20y". A null Id gives an empty string, while an empty Id still gives "id=".
            /// </summary>
            private string GetQueryString()
            {
                var sb = new StringBuilder();

                var idQuery = Id;
                if (idQuery != null)
                {
                    sb.AppendFormat("&id={0}", Uri.EscapeDataString(idQuery));
                }

                // ToString(1, Length - 1) drops the leading '&'. The length check keeps an empty
                // builder from being sliced.
                return sb.Length > 0 ? sb.ToString(1, sb.Length - 1) : String.Empty;
            }
            
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Headers are included only when the session holds a string value for them.
                // Missing ones are omitted, not sent blank.
                IDictionary<string, object> headers = new Dictionary<string, object>();

                var headerShimApiTokenHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerShimApiTokenHeader != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = headerShimApiTokenHeader;
                }
                
                var cookieCookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieCookieHeader != null)
                {
                    headers["Cookie"] = cookieCookieHeader;
                }
                

                return headers;
            }
        }

        /// <summary>
        /// Holds the parsed payload for the status code that arrived. Slots for other codes stay
        /// null.
        /// </summary>
        public class AssignableResponses
        {
            public string WWW_Authenticate { get; internal set; }

            internal AssignableResultDataContract Response200 { get; set; }

            /// <summary>
            /// Calls the handler only when StatusCode is exactly 200. It may receive null if that
            /// response had no body. A null handler is ignored.
            /// </summary>
            public void PerformIfResponseIs200(Action<AssignableResultDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }

            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Fires only for 401, and pairs with WWW_Authenticate, which is set for this code even
            /// without a body.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }

            /// <summary>
            /// Treats 200 through 299 as success. For example, 250 counts, and 300 does not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Fires for any 2xx code, including codes without a typed handler, such as 204.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires for every non-2xx code, alongside any matching typed handler. A 410 reaches
            /// both this method and PerformIfResponseIs410.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Reserved for codes with no PerformIfResponseIs method. For example, 302 and 204
            /// reach the handler, while 400 returns early.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == global::System.Net.HttpStatusCode.OK
                    || StatusCode == global::System.Net.HttpStatusCode.BadRequest
                    || StatusCode == global::System.Net.HttpStatusCode.Forbidden
                    || StatusCode == global::System.Net.HttpStatusCode.InternalServerError
                    || StatusCode == global::System.Net.HttpStatusCode.Unauthorized
                    || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// An unassigned value stays 0, which counts as failure and reaches PerformDefault.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
