/*
 * Wraps the sessions-users subscription endpoint in two asynchronous calls: a PUT that registers
 * or updates the subscription and a DELETE that removes it. Each call asks its nested
 * request-parameters class for the URI, which is built from the session's "sessionId" parameter,
 * and for headers taken from the CSRF-token and cookie session parameters. It sends the request
 * through the injected IWebServiceUtility. A continuation then records the status code and, for
 * 400, 401, 410 and 500, parses the body into an ErrorDataContract on a responses object. Callers
 * branch on that object through its PerformIf/PerformOn/PerformDefault helpers, which test only
 * the stored StatusCode.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Session
{
    /// <summary>
    /// Resource for /messaging/subscriptions/session/sessions-users
    /// </summary>
    public class SessionsUsersResource : IResource
    {
        /// <summary>
        /// Every URI, header lookup and HTTP call in both operations goes through this utility, so
        /// it also holds the session state ("sessionId", CSRF token, cookie) that the
        /// request-parameter classes read.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        
        /// <summary>
        /// Creates a new instance of SessionsUsersResource
        /// </summary>
        public SessionsUsersResource(IWebServiceUtility webServiceUtility)
        {
            // Stored without a null check; a null utility only fails once a request first calls
            // into it.
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Update if existing or Create if not.
        /// See any ICWS schema for a description of the request parameters.
        /// </summary>
        /// <param name="requestParameters">Request parameters to pass to the service.</param>
        /// <param name="request">Message data.</param>
        public Task<UpdateSessionsUsersSubscriptionResponses> UpdateSessionsUsersSubscription(UpdateSessionsUsersSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Session.SessionsUsersSubscriptionDataContract request)
        {
            // These argument checks throw synchronously from the method, before any task exists,
            // so callers see them without awaiting.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");
            // Captured by the continuation and written there; it exists only to drive the switch
            // on the numeric status.
            var statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns it as the task's result.
                var responses = new UpdateSessionsUsersSubscriptionResponses();
                // GetUri throws ArgumentException when "sessionId" is missing or not a string;
                // this happens here, synchronously, not as a faulted task.
                var uriString = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The subscription contract is sent as the JSON body of a PUT to the same path the
                // DELETE uses.
                var response = _WebServiceUtility.CallAsync(uriString, "PUT", request.SerializeToJson(), headerParameters);
                // ExecuteSynchronously with TaskScheduler.Default runs the continuation on the
                // thread that completes the call without capturing a synchronization context;
                // CancellationToken.None means the continuation itself is never skipped.
                return response.ContinueWith(
                    t=>
                    {
                        // Throwing t.Exception (an AggregateException) inside the continuation
                        // faults the returned task with an AggregateException that wraps another
                        // AggregateException. A cancelled call is not faulted, so it reaches
                        // t.Result below, which throws instead.
                        if(t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
                        // The result is disposed once the status, header and body have been read,
                        // so nothing can be read from it after the continuation returns.
                        using(var result = t.Result)
                        {
                            // StatusCode is recorded for every response, including 200 and codes
                            // the switch does not list, so the dispatch helpers work in all cases.
                            responses.StatusCode = result.StatusCode;
                            statusCode = (int)result.StatusCode;
                            // Only the documented error codes read a body; 200 and any unlisted
                            // code skip the switch and return with every ResponseNNN left null.
                            switch(statusCode)
                            {
                                case 400:
                                    string result400;
                                    // If the body reads as null, the case breaks and the same
                                    // responses object is returned with Response400 still null, so
                                    // a 400 handler can receive null.
                                    result400 = result.ReadResponseAsString();
                                    if(result400 != null)
                                    {
                                        var model400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result400);
                                        responses.Response400 = model400;
                                        return responses;
                                    }
                                break;
                                case 401:
                                    // The WWW-Authenticate header is read before the body and is
                                    // kept even when the body turns out to be null.
                                    responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
                                    string result401;
                                    result401 = result.ReadResponseAsString();
                                    if(result401 != null)
                                    {
                                        var model401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result401);
                                        responses.Response401 = model401;
                                        return responses;
                                    }
                                break;
                                case 410:
                                    string result410;
                                    result410 = result.ReadResponseAsString();
                                    if(result410 != null)
                                    {
                                        var model410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result410);
                                        responses.Response410 = model410;
                                        return responses;
                                    }
                                break;
                                case 500:
                                    string result500;
                                    result500 = result.ReadResponseAsString();
                                    if(result500 != null)
                                    {
                                        var model500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result500);
                                        responses.Response500 = model500;
                                        return responses;
                                    }
                                break;
                            }
                            // Example: a 200 reply gives StatusCode OK, WWW_Authenticate null and
                            // all four error models null.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch(Exception)
            {
                // Only synchronous failures reach this rethrow, such as the argument checks,
                // GetUri, GetHeaderParameters or CallAsync throwing before returning a task.
                // Failures inside the continuation surface through the task.
                throw;
            }
        }
        
        /// <summary>
        /// Deletes sessions-users subscription for the given ICWS Session.
        /// See any ICWS schema for a description of the request parameters.
        /// </summary>
        /// <param name="requestParameters">Request parameters to pass to the service.</param>
        public Task<DeleteSessionsUsersSubscriptionResponses> DeleteSessionsUsersSubscription(DeleteSessionsUsersSubscriptionRequestParameters requestParameters)
        {
            // Same synchronous null check as the update call; this call has no body argument.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            var statusCode = -1;
            try
            {
                // Same capture pattern as the update call: the continuation fills this object and
                // returns it as the task's result.
                var responses = new DeleteSessionsUsersSubscriptionResponses();
                var uriString = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A DELETE with a null body, sent to the same URI and with the same header set as
                // the PUT.
                var response = _WebServiceUtility.CallAsync(uriString, "DELETE", null, headerParameters);
                return response.ContinueWith(
                    t=>
                    {
                        // Same nested-AggregateException behaviour as the update call when the
                        // underlying task faults.
                        if(t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
                        using(var result = t.Result)
                        {
                            // Recorded before the switch, so a 204 success and any unlisted code
                            // still carry their status.
                            responses.StatusCode = result.StatusCode;
                            statusCode = (int)result.StatusCode;
                            switch(statusCode)
                            {
                                case 400:
                                    string result400;
                                    result400 = result.ReadResponseAsString();
                                    if(result400 != null)
                                    {
                                        var model400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result400);
                                        responses.Response400 = model400;
                                        return responses;
                                    }
                                break;
                                case 401:
                                    // As in the update call, the header is only captured for 401
                                    // replies.
                                    responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
                                    string result401;
                                    result401 = result.ReadResponseAsString();
                                    if(result401 != null)
                                    {
                                        var model401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result401);
                                        responses.Response401 = model401;
                                        return responses;
                                    }
                                break;
                                case 410:
                                    string result410;
                                    result410 = result.ReadResponseAsString();
                                    if(result410 != null)
                                    {
                                        var model410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result410);
                                        responses.Response410 = model410;
                                        return responses;
                                    }
                                break;
                                case 500:
                                    string result500;
                                    result500 = result.ReadResponseAsString();
                                    if(result500 != null)
                                    {
                                        var model500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result500);
                                        responses.Response500 = model500;
                                        return responses;
                                    }
                                break;
                            }
                            // A 204 reply ends here with no body read and every ResponseNNN null.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Request parameters for SessionsUsersResource.UpdateSessionsUsersSubscriptionRequestParameters
        /// </summary>
        public class UpdateSessionsUsersSubscriptionRequestParameters
        {
            /// <summary>
            /// The session id is read with "as string", so a value of another type is treated the
            /// same as a missing one and rejected.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                
                // The id is escaped so reserved characters stay inside one path segment; for
                // example "a/b" becomes
                // "/icws/a%2Fb/messaging/subscriptions/session/sessions-users".
                var urlPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/session/sessions-users", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(urlPath, GetQueryString());
            }

            private string GetQueryString()
            {
                // This operation has no query parameters, so an empty string is always passed to
                // CreateUri.
                return string.Empty;
            }

            /// <summary>
            /// A header is added only when its session parameter is present and is a string; a
            /// missing CSRF token or cookie is left out instead of being sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParams = new Dictionary<string, object>();
                
                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFToken != null) headerParams["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) headerParams["Cookie"] = cookie;
                
                return headerParams;
            }
        }
        
        /// <summary>
        /// Responses for SessionsUsersResource.UpdateSessionsUsersSubscriptionResponses
        /// </summary>
        public class UpdateSessionsUsersSubscriptionResponses
        {
            /// <summary>
            /// Set only when the reply was 401; for every other status it stays null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Registration successful
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null) return;
                // Matches 200 exactly; another 2xx such as 201 skips this handler, though
                // PerformOnSuccessResponse and PerformDefault would run.
                if ((StatusCode != HttpStatusCode.OK))
                {
                    return;
                }
                handler();
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if ((StatusCode != HttpStatusCode.BadRequest))
                {
                    return;
                }
                // Response400 is null when the 400 body read as null, so the handler must accept
                // null.
                handler(Response400);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if ((StatusCode != HttpStatusCode.Unauthorized))
                {
                    return;
                }
                // Response401 pairs with WWW_Authenticate, which is set on the same 401 path.
                handler(Response401);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if ((StatusCode != HttpStatusCode.Gone))
                {
                    return;
                }
                handler(Response410);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if ((StatusCode != HttpStatusCode.InternalServerError))
                {
                    return;
                }
                handler(Response500);
            }
            
            /// <summary>
            /// The success range is inclusive, 200 through 299; every other value counts as
            /// failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int)statusCode;
                return (200 <= statusCodeValue && statusCodeValue <= 299);
            }
            
            /// <summary>
            /// Executes the provided handler if the response was successful.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Example: a 201 reply runs this handler and also PerformDefault, since 201 is not
                // in the known set.
                if(IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Executes the provided handler if the response was a failure.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Example: a 404 reply runs this handler and also PerformDefault. A 400 runs this
                // handler and PerformIfResponseIs400, but not PerformDefault.
                if(!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Executes the provided response if the response doesn't map to one of the known responses.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // The known set is exactly the statuses that have a PerformIfResponseIsNNN method
                // here; PerformDefault covers every other status.
                var matchesKnownResponse = (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError);
                if (matchesKnownResponse) return;
                handler(StatusCode);
            }
            
            /// <summary>
            /// Status code of response
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Request parameters for SessionsUsersResource.DeleteSessionsUsersSubscriptionRequestParameters
        /// </summary>
        public class DeleteSessionsUsersSubscriptionRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                
                // Same lookup as the update parameters; a missing or non-string id throws before
                // any request is sent.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                
                // The path is identical to the update operation's path; only the HTTP method tells
                // the two apart.
                var urlPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/session/sessions-users", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(urlPath, GetQueryString());
            }

            private string GetQueryString()
            {
                // No query string for the delete either.
                return string.Empty;
            }

            /// <summary>
            /// Built the same way as the update headers, from the same two session parameters.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParams = new Dictionary<string, object>();
                
                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFToken != null) headerParams["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) headerParams["Cookie"] = cookie;
                
                return headerParams;
            }
        }
        
        /// <summary>
        /// Responses for SessionsUsersResource.DeleteSessionsUsersSubscriptionResponses
        /// </summary>
        public class DeleteSessionsUsersSubscriptionResponses
        {
            /// <summary>
            /// Set only on 401 replies to the delete; null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Unregistration successful
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;
                // Matches 204 exactly; a 200 reply to the delete skips this handler but counts as
                // success and falls to PerformDefault.
                if ((StatusCode != HttpStatusCode.NoContent))
                {
                    return;
                }
                handler();
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if ((StatusCode != HttpStatusCode.BadRequest))
                {
                    return;
                }
                // May pass null when the 400 reply's body read as null.
                handler(Response400);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if ((StatusCode != HttpStatusCode.Unauthorized))
                {
                    return;
                }
                // Handles 401 with the parsed error model; the challenge header is read separately
                // from WWW_Authenticate.
                handler(Response401);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if ((StatusCode != HttpStatusCode.Gone))
                {
                    return;
                }
                // Handles 410 with the parsed error model, which may be null.
                handler(Response410);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if ((StatusCode != HttpStatusCode.InternalServerError))
                {
                    return;
                }
                // Handles 500 with the parsed error model, which may be null.
                handler(Response500);
            }
            
            /// <summary>
            /// Same inclusive 200–299 test as the update responses.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int)statusCode;
                return (200 <= statusCodeValue && statusCodeValue <= 299);
            }
            
            /// <summary>
            /// Executes the provided handler if the response was successful.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Example: a 204 reply runs this handler and PerformIfResponseIs204, but not
                // PerformDefault.
                if(IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Executes the provided handler if the response was a failure.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Runs for any status outside 200–299, whether or not a specific handler also
                // covers it.
                if(!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Executes the provided response if the response doesn't map to one of the known responses.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Uses 204 rather than 200 as the known success code; every other entry matches
                // the update responses' set.
                var matchesKnownResponse = (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError);
                if (matchesKnownResponse) return;
                // Reached only for statuses outside the known set, for example 200, 403 or 404.
                handler(StatusCode);
            }
            
            /// <summary>
            /// Status code of response
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
