/*
 * Fetches a user's previous status over HTTP and wraps the outcome in a typed result object.
 * GetUserStatusPreviousInfo asks the nested request-parameter object for the URI and headers, both
 * built from session values held by the shared IWebServiceUtility. It then issues a GET, and a
 * continuation records the status code and parses the JSON body into the property that matches
 * that code. The parsed bodies are internal, so outside callers reach them only through the
 * PerformIfResponseIs… methods, which fire on the stored StatusCode. The returned task must finish
 * before any of those methods see a filled result.
 */
namespace PELMEDEX.ICWS.Status
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Resource for '/status/user-status-previous-info'
    /// </summary>
    public class UserStatusPreviousInfoResource : IResource
    {
        /// <summary>
        /// Assists building uris and executing web calls.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="webServiceUtility">Assists building uris and executing web calls</param>
        public UserStatusPreviousInfoResource(IWebServiceUtility webServiceUtility)
        {
            // The utility is stored without a check; a null here surfaces only later, when GetUri
            // or GetHeaderParameters first calls into it.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Get the previous user status.
        /// </summary>
        /// <param name="requestParameters">Required parameters for the web call.</param>
        /// <returns>The task must complete before the responses can be accessed.</returns>
        public Task<GetUserStatusPreviousInfoResponses> GetUserStatusPreviousInfo(GetUserStatusPreviousInfoRequestParameters requestParameters)
        {
            // Checked before any work, so a missing argument throws ArgumentNullException straight
            // to the caller instead of faulting the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // Captured by the continuation, which overwrites it with the numeric response code
            // that the switch branches on; -1 holds only until a response arrives.
            int statusCode = -1;
            // Exceptions thrown while building the URI or headers, such as the ArgumentException
            // for a missing session id or user id, are rethrown here. They reach the caller
            // synchronously rather than through the task.
            try
            {
                // Created before the call so the continuation closure can fill it; each call gets
                // its own instance.
                var returnValue = new GetUserStatusPreviousInfoResponses();
                // The URI is built first, so a missing session id or UserId throws before the
                // headers are read and before any request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET with a null body; the header dictionary carries the CSRF token and cookie
                // only when the session holds them.
                var t = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                // The continuation is given CancellationToken.None, so it always runs once the
                // call task ends. It runs on the default scheduler, ignoring any caller
                // synchronization context, and ExecuteSynchronously lets it run inline on the
                // thread that completes the call.
                return t.ContinueWith(t1 =>
                {
                    // A faulted call rethrows its AggregateException, so the returned task faults
                    // with that exception nested inside another AggregateException. A cancelled
                    // call is not faulted; reading t1.Result below then throws and faults the
                    // returned task too.
                    if (t1.IsFaulted)
                    {
                        throw ((t1.Exception) ?? new Exception("Unable to execute web service call"));
                    }
                    // The response is disposed on every exit from this block, including the early
                    // returns, so the body has to be read inside it.
                    using (var response = t1.Result)
                    {
                        // StatusCode is set first and unconditionally, so an undocumented code or
                        // an empty body still leaves a result the Perform methods can branch on.
                        returnValue.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                         // Each listed code parses the body into its own slot. 204 has no case
                         // here and, like any other unlisted code, falls through to the final
                         // return with only StatusCode set.
                         switch (statusCode)
                        {
                        case (int)HttpStatusCode.OK:
                        {
                            var responseText = response.ReadResponseAsString();
                            // If the body text is null, the case breaks out and Response200 stays
                            // null; a 200 handler registered later then receives null.
                            if (responseText != null)
                            {
                                 var responseDataContract = UserStatusPreviousInfosDataContract.CreateFromJson(responseText);
                                 returnValue.Response200 = responseDataContract;
                                 return returnValue;
                            }
                            break;
                        }
                        case (int)HttpStatusCode.NotFound:
                        {
                            var responseText = response.ReadResponseAsString();
                            if (responseText != null)
                            {
                                 var responseDataContract = ErrorDataContract.CreateFromJson(responseText);
                                 returnValue.Response404 = responseDataContract;
                                 return returnValue;
                            }
                            break;
                        }
                        case (int)HttpStatusCode.BadRequest:
                        {
                            var responseText = response.ReadResponseAsString();
                            if (responseText != null)
                            {
                                 var responseDataContract = ErrorDataContract.CreateFromJson(responseText);
                                 returnValue.Response400 = responseDataContract;
                                 return returnValue;
                            }
                            break;
                        }
                        case (int)HttpStatusCode.Unauthorized:
                        {
                            // The challenge header is read before the body, so it is kept even
                            // when the body is null and the case breaks out.
                            returnValue.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            var responseText = response.ReadResponseAsString();
                            if (responseText != null)
                            {
                                 var responseDataContract = ErrorDataContract.CreateFromJson(responseText);
                                 returnValue.Response401 = responseDataContract;
                                 return returnValue;
                            }
                            break;
                        }
                        case (int)HttpStatusCode.Gone:
                        {
                            var responseText = response.ReadResponseAsString();
                            if (responseText != null)
                            {
                                 var responseDataContract = ErrorDataContract.CreateFromJson(responseText);
                                 returnValue.Response410 = responseDataContract;
                                 return returnValue;
                            }
                            break;
                        }
                        case (int)HttpStatusCode.InternalServerError:
                        {
                            var responseText = response.ReadResponseAsString();
                            if (responseText != null)
                            {
                                 var responseDataContract = ErrorDataContract.CreateFromJson(responseText);
                                 returnValue.Response500 = responseDataContract;
                                 return returnValue;
                            }
                            break;
                        }
                    }

                        // Reached for unlisted codes and for listed codes whose body was null; the
                        // matching Response property then stays null.
                        return returnValue;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Value set containing required parameters for 'get' operation.
        /// </summary>
        public class GetUserStatusPreviousInfoRequestParameters
        {
            /// <summary>
            /// User ID.
            /// </summary>
            public string UserId
            {
                get;
                set;
            }

            /// <summary>
            /// Builds the path from the session id stored in the utility and from UserId,
            /// percent-escaping both so that reserved characters stay inside their segment. For
            /// example, session id abc and user id "jane doe" give a path ending
            /// abc/status/user-status-previous-info/jane%20doe. A null UserId, or a session value
            /// that is missing or not a string, throws ArgumentException.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string userId = UserId;
                if (userId == null)
                {
                    throw new ArgumentException("Value for required parameter 'userId' was missing or of the wrong type.", "userId");
                }
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/status/user-status-previous-info/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(userId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            /// <summary>
            /// This operation has no query parameters, so CreateUri always receives the empty
            /// string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            /// <summary>
            /// Only session values that are present and are strings are copied in. A session
            /// without a cookie or CSRF token sends neither header instead of failing.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();
                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headers["Cookie"] = cookie;
                }
                return headers;
            }
        }
        /// <summary>
        /// Strongly typed results for 'get'.
        /// </summary>
        public class GetUserStatusPreviousInfoResponses
        {
             /// <summary>
             /// WWW_Authenticate Response Header.
             /// </summary>
            public string WWW_Authenticate { get; internal set; }
             /// <summary>
             /// OK - Status retrieved.
             /// </summary>
            internal UserStatusPreviousInfosDataContract Response200
            {
                // Internal, so code outside the assembly reaches the parsed body only through
                // PerformIfResponseIs200; it is null unless the call returned 200 with a non-null
                // body.
                get;
                set;
            }

            /// <summary>
            /// Conditional perform for 'Response200'
            /// </summary>
            public void PerformIfResponseIs200(Action<UserStatusPreviousInfosDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The check looks at StatusCode alone, not at whether Response200 was set, so a
                // 200 whose body was null still invokes the handler, with null.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                handler.Invoke(Response200);
            }
            /// <summary>
            /// No Content - No previous status exists
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The call path stores nothing for 204, so this handler takes no argument and
                // depends on StatusCode alone.
                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }
                handler.Invoke();
            }
             /// <summary>
             /// Not Found - User Not Found in system.
             /// </summary>
            internal ErrorDataContract Response404
            {
                get;
                set;
            }

            /// <summary>
            /// Conditional perform for 'Response404'
            /// </summary>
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
                handler.Invoke(Response404);
            }
             /// <summary>
             /// Bad Request - User Id is Invalid.
             /// </summary>
            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            /// Conditional perform for 'Response400'
            /// </summary>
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
                handler.Invoke(Response400);
            }
             /// <summary>
             /// Unauthorized - Not authenticated on ICWS Session.
             /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            /// Conditional perform for 'Response401'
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
                handler.Invoke(Response401);
            }
             /// <summary>
             /// Gone - The user status server component is not running.
             /// </summary>
            internal ErrorDataContract Response410
            {
                get;
                set;
            }

            /// <summary>
            /// Conditional perform for 'Response410'
            /// </summary>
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
                handler.Invoke(Response410);
            }
             /// <summary>
             /// Internal Server Error - An unexpected error has occurred on the server.
             /// </summary>
            internal ErrorDataContract Response500
            {
                get;
                set;
            }

            /// <summary>
            /// Conditional perform for 'Response500'
            /// </summary>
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
                handler.Invoke(Response500);
            }
            
            /// <summary>
            /// Treats the whole 2xx range as success: 204 counts, while 302 and 404 do not.
            /// PerformOnSuccessResponse and PerformOnFailureResponse split every code between them,
            /// so exactly one of the two fires for any response.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return 200 <= code && code <= 299;
            }
            /// <summary>
            /// Conditional perform if HTTP status code is a success code.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }
            
            /// <summary>
            /// Conditional perform if HTTP status code is not a success code.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Conditional perform if HTTP status code is none of the documented codes.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // This list has to track the PerformIfResponseIs methods. 204 is included because
                // PerformIfResponseIs204 handles it, so a 204 reaches that handler and not this
                // one, while a 302 or 403 reaches only this one.
                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.NoContent ||
                    StatusCode == HttpStatusCode.NotFound ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone ||
                    StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler.Invoke(StatusCode);
            }
            
            /// <summary>
            /// Gets or sets the HTTP status code for the web response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode
            {
                // The setter is public, so anything that sets StatusCode changes which Perform
                // handlers fire, regardless of which Response property was filled.
                get;
                set;
            }
        }
    }
}
