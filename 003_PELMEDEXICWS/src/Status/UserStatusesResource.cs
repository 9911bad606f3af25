/*
 * Reads and updates a user's current status over HTTP, and each operation returns a typed result
 * object. GetUserStatus sends a GET and PutUserStatus sends a PUT with a JSON body. Both build
 * their URI and headers from session values held by the shared IWebServiceUtility, through their
 * own request-parameter class. A continuation on the call task records the status code and parses
 * the body into the property for that code. Callers then dispatch on the outcome through the
 * PerformIfResponseIs…, PerformOnSuccess/FailureResponse and PerformDefault methods, but only
 * after the returned task has completed.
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
    /// Resource for '/status/user-statuses'
    /// </summary>
    public class UserStatusesResource : IResource
    {
        /// <summary>
        /// Assists building uris and executing web calls.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="webServiceUtility">Assists building uris and executing web calls</param>
        public UserStatusesResource(IWebServiceUtility webServiceUtility)
        {
            // Stored without a check and shared by both operations; a null only shows up once a
            // request-parameter object calls into it.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Retrieve the user's current status.
        /// </summary>
        /// <param name="requestParameters">Required parameters for the web call.</param>
        /// <returns>The task must complete before the responses can be accessed.</returns>
        public Task<GetUserStatusResponses> GetUserStatus(GetUserStatusRequestParameters requestParameters)
        {
            // The null check runs synchronously, so the caller gets ArgumentNullException directly
            // rather than a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // Overwritten inside the continuation with the numeric response code that the switch
            // uses; -1 stands only until then.
            int statusCode = -1;
            // Exceptions from building the URI or headers, such as a missing session id or UserId,
            // are rethrown here and so reach the caller synchronously, before any task exists.
            try
            {
                // One result object per call, captured by the continuation closure and filled only
                // there.
                var returnValue = new GetUserStatusResponses();
                // URI first: if the session id or UserId is missing, the ArgumentException stops
                // the call before headers are gathered or a request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET with a null body; the headers are whatever session values
                // GetHeaderParameters found.
                var t = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                // CancellationToken.None makes the continuation run however the call ends. It uses
                // the default scheduler, so it does not return to a caller's synchronization
                // context, and ExecuteSynchronously allows it to run inline on the completing
                // thread.
                return t.ContinueWith(t1 =>
                {
                    // A fault is rethrown as the antecedent's AggregateException, so the returned
                    // task faults with a nested AggregateException. A cancelled call skips this
                    // branch, but t1.Result then throws and faults the returned task.
                    if (t1.IsFaulted)
                    {
                        throw ((t1.Exception) ?? new Exception("Unable to execute web service call"));
                    }
                    // Disposal happens on every path out of the block, early returns included, so
                    // every body read has to stay inside it.
                    using (var response = t1.Result)
                    {
                        // StatusCode is recorded before any parsing, so unlisted codes, empty
                        // bodies and parse-free paths all still yield a usable result.
                        returnValue.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                         // 200, 403, 404, 400, 401, 410 and 500 each parse into their own
                         // property. Any other code, 204 included, skips the switch and returns
                         // with only StatusCode set.
                         switch (statusCode)
                        {
                        case (int)HttpStatusCode.OK:
                        {
                            var responseText = response.ReadResponseAsString();
                            // A null body breaks out of the case, leaving Response200 null;
                            // PerformIfResponseIs200 still fires on the 200 and passes null.
                            if (responseText != null)
                            {
                                 var responseDataContract = UserStatusDataContract.CreateFromJson(responseText);
                                 returnValue.Response200 = responseDataContract;
                                 return returnValue;
                            }
                            break;
                        }
                        // A 403 arrives with an error body like the other failures; only the
                        // property it lands in differs.
                        case (int)HttpStatusCode.Forbidden:
                        {
                            var responseText = response.ReadResponseAsString();
                            if (responseText != null)
                            {
                                 var responseDataContract = ErrorDataContract.CreateFromJson(responseText);
                                 returnValue.Response403 = responseDataContract;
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
                            // The challenge header is captured before the body, so a 401 with a
                            // null body still carries WWW_Authenticate; for every other code it
                            // stays null.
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

                        // Shared exit for unlisted codes and for listed codes whose body was null.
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
        /// Update the state of the user.
        /// </summary>
        /// <param name="requestParameters">Required parameters for the web call.</param>
        /// <param name="request">
        /// Describes the new user status and whether service users should be allowed to override that
        /// status.
        /// </param>
        /// <returns>The task must complete before the responses can be accessed.</returns>
        public Task<PutUserStatusResponses> PutUserStatus(PutUserStatusRequestParameters requestParameters, UserStatusUpdateDataContract request)
        {
            // The parameters are checked first, then the body, so when both are null the exception
            // names requestParameters.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            // Overwritten in the continuation with the numeric code that drives the switch; -1 is
            // only the starting value.
            int statusCode = -1;
            // SerializeToJson, GetUri and GetHeaderParameters all run inside this block before the
            // call is issued, so any of them throwing reaches the caller synchronously instead of
            // through the task.
            try
            {
                // Filled only by the continuation; each call gets a fresh instance.
                var returnValue = new PutUserStatusResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is serialized before CallAsync is invoked, so the request object is
                // read at call time; changes made to it after PutUserStatus returns are not sent.
                var t = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                // The continuation options match GetUserStatus: it always runs, on the default
                // scheduler, possibly inline on the thread that completes the call.
                return t.ContinueWith(t1 =>
                {
                    // The antecedent's AggregateException is rethrown, so the returned task faults
                    // with it nested one level deeper; cancellation instead throws from t1.Result
                    // below.
                    if (t1.IsFaulted)
                    {
                        throw ((t1.Exception) ?? new Exception("Unable to execute web service call"));
                    }
                    using (var response = t1.Result)
                    {
                        // Set before the switch, so codes this operation does not list, such as
                        // 200 or 204, still leave a result that PerformOnSuccessResponse and
                        // PerformDefault can act on.
                        returnValue.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                         // Only 202 is treated as a success code here. Any other 2xx falls through
                         // with no parsed body, but still counts as success for
                         // PerformOnSuccessResponse.
                         switch (statusCode)
                        {
                        case (int)HttpStatusCode.Accepted:
                        {
                            var responseText = response.ReadResponseAsString();
                            // A null body leaves Response202 null; a 202 handler still fires and
                            // receives null.
                            if (responseText != null)
                            {
                                 var responseDataContract = AsyncOperationAcceptedResponseDataContract.CreateFromJson(responseText);
                                 returnValue.Response202 = responseDataContract;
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
                        case (int)HttpStatusCode.Forbidden:
                        {
                            var responseText = response.ReadResponseAsString();
                            if (responseText != null)
                            {
                                 var responseDataContract = ErrorDataContract.CreateFromJson(responseText);
                                 returnValue.Response403 = responseDataContract;
                                 return returnValue;
                            }
                            break;
                        }
                        case (int)HttpStatusCode.Unauthorized:
                        {
                            // The challenge header is kept whether or not the body parses, because
                            // it is read before the body.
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

                        // Reached for codes outside the switch and for listed codes with a null
                        // body; no Response property is set then.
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
        /// Value set containing required parameters for 'GetUserStatus' operation.
        /// </summary>
        public class GetUserStatusRequestParameters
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
            /// Path built from the session id stored in the utility and from UserId, each escaped
            /// with Uri.EscapeDataString. A user id "a/b" becomes a%2Fb, so it cannot add a path
            /// segment. A missing or non-string session value, or a null UserId, throws
            /// ArgumentException.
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
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/status/user-statuses/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(userId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            /// <summary>
            /// No query parameters, so CreateUri always receives the empty string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            /// <summary>
            /// Each header is added only if the session holds a string under that name. With
            /// neither present, the dictionary is empty and the GET still goes out.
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
        /// Strongly typed results for 'GetUserStatus'.
        /// </summary>
        public class GetUserStatusResponses
        {
             /// <summary>
             /// WWW_Authenticate Response Header.
             /// </summary>
            public string WWW_Authenticate { get; internal set; }
             /// <summary>
             /// OK - User status is returned.
             /// </summary>
            internal UserStatusDataContract Response200
            {
                // Internal; outside callers receive it only through PerformIfResponseIs200. It is
                // set only on a 200 with a non-null body.
                get;
                set;
            }

            /// <summary>
            /// Conditional perform for 'Response200'
            /// </summary>
            public void PerformIfResponseIs200(Action<UserStatusDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Gated on StatusCode alone, so the handler fires for any 200, even when the body
                // was null and Response200 stayed null.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                handler.Invoke(Response200);
            }
             /// <summary>
             /// Forbidden - The user ID parameter is not the current user.
             /// </summary>
            internal ErrorDataContract Response403
            {
                // Set only when the call returned 403 with a non-null body; otherwise null.
                get;
                set;
            }

            /// <summary>
            /// Conditional perform for 'Response403'
            /// </summary>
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
                handler.Invoke(Response403);
            }
             /// <summary>
             /// Not Found -  The user status could not be retrieved.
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
             /// Bad Request - Bad URI format for this request.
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
            /// Success means any code from 200 through 299; for example 204 is success and 301 is
            /// not. Each response fires exactly one of PerformOnSuccessResponse and
            /// PerformOnFailureResponse.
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
                // A failure handler and a matching PerformIfResponseIs handler can both fire for
                // one response; a 404, for instance, runs both.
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
                // 204 is not in this list, so for GetUserStatus a 204 fires PerformDefault, and
                // also PerformOnSuccessResponse, with no parsed body. Any listed code reaches only
                // its PerformIfResponseIs method.
                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.Forbidden ||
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
                // The public setter means a caller can change StatusCode after the call, which
                // redirects every Perform method without touching the Response properties.
                get;
                set;
            }
        }
        /// <summary>
        /// Value set containing required parameters for 'PutUserStatus' operation.
        /// </summary>
        public class PutUserStatusRequestParameters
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
            /// Same path as GetUserStatus, with the session id and UserId escaped into their
            /// segments. Only the HTTP verb and body used by PutUserStatus differ. A missing or
            /// non-string session value, or a null UserId, throws ArgumentException before anything
            /// is sent.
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
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/status/user-statuses/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(userId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            /// <summary>
            /// The PUT takes no query parameters, so the string passed to CreateUri is always
            /// empty.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            /// <summary>
            /// Present string session values become headers and absent ones are skipped, so the PUT
            /// goes out even with no CSRF token or cookie in the session.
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
        /// Strongly typed results for 'PutUserStatus'.
        /// </summary>
        public class PutUserStatusResponses
        {
             /// <summary>
             /// WWW_Authenticate Response Header.
             /// </summary>
            public string WWW_Authenticate { get; internal set; }
             /// <summary>
             /// Accepted - When this resource receives a request it is responsible for some "work".All methods where this resource will be the subject of a request, will ALWAYS be returned asynch.
             /// </summary>
            internal AsyncOperationAcceptedResponseDataContract Response202
            {
                // Internal; outside callers receive the accepted-operation body only through
                // PerformIfResponseIs202. It stays null on any other code or on a null body.
                get;
                set;
            }

            /// <summary>
            /// Conditional perform for 'Response202'
            /// </summary>
            public void PerformIfResponseIs202(Action<AsyncOperationAcceptedResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Keyed on StatusCode only, so a 202 with a null body still calls the handler,
                // passing null.
                if (StatusCode != HttpStatusCode.Accepted)
                {
                    return;
                }
                handler.Invoke(Response202);
            }
             /// <summary>
             /// Bad Request - The _request will not be processed.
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
             /// Forbidden - The user is not authorized to perform this operation. The negotiation of request acceptance happens synchronously, but the actual operation of the request occurs asynchronously. This means that the permission only applies to "starting" the operation.
             /// </summary>
            internal ErrorDataContract Response403
            {
                // Filled only on a 403 with a non-null body; callers read it through
                // PerformIfResponseIs403.
                get;
                set;
            }

            /// <summary>
            /// Conditional perform for 'Response403'
            /// </summary>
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
                handler.Invoke(Response403);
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
            /// Any code from 200 through 299 is success, so a 200 or 204 from the PUT counts as
            /// success even though the switch never parses it.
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
                // A 202 fires this handler as well as PerformIfResponseIs202, because the two
                // checks are independent.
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
                // 200 and 204 are absent from this list, so either one fires PerformDefault, and
                // also PerformOnSuccessResponse. A 404, which this operation does not list either,
                // fires PerformDefault and PerformOnFailureResponse.
                if (StatusCode == HttpStatusCode.Accepted ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Forbidden ||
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
                // Writable from outside, so reassigning it after the call changes which Perform
                // handlers run, while the Response properties keep what the call stored.
                get;
                set;
            }
        }
    }
}
