/*
 * Sends HTTP PUT and DELETE calls that update or remove a session's statistic parameter value
 * subscription, and turns each reply into a typed result object. Each public method builds its URI
 * and headers through a nested request-parameters class, passes them to the injected web service
 * utility, and attaches a continuation that records the status code. For 400, 401, 410 and 500,
 * that continuation also parses the body into an ErrorDataContract. Both request classes read the
 * session id, CSRF token and cookie from the same utility's session state, so the session must
 * hold a string sessionId before either call. Callers then branch on the result through the
 * Perform methods or StatusCode.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Statistics;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Statistics
{
    #pragma warning disable 1591

    /// <summary>
    /// Holds no state of its own beyond the injected utility. URIs and headers are rebuilt on every
    /// call from the session parameters that the utility holds at that moment.
    /// </summary>
    public class StatisticParameterValuesResource : IResource
    {
        /// <summary>
        /// Used both to read session parameters and to carry out the HTTP call, so the session it
        /// reflects decides the target path and the headers sent.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Takes the utility that every call in this resource goes through for session values, URI
        /// building and transport.
        /// </summary>
        public StatisticParameterValuesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Sends the subscription body as JSON with PUT and returns a task that completes with the
        /// mapped reply. The argument checks throw synchronously, before any task exists. Failures
        /// after the call starts surface only through the returned task.
        /// </summary>
        public Task<UpdateStatisticParameterValueSubscriptionResponses> UpdateStatisticParameterValueSubscription(UpdateStatisticParameterValueSubscriptionRequestParameters requestParameters, ChainedParametersSubscriptionDataContract request)
        {
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
            if (request == null) { throw new ArgumentNullException("request"); }

            // Holds the integer form of the status so the switch can match plain numbers,
            // including codes that have no named HttpStatusCode member; the lambda below assigns
            // it through the closure.
            int statusCode = -1;

            try
            {
                // Created before the call so the continuation can fill it in; each call gets its
                // own instance.
                var responses = new UpdateStatisticParameterValueSubscriptionResponses();
                // Throws ArgumentException here, before any network traffic, when the session has
                // no string sessionId.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is serialized once, before sending; only this PUT carries a body, while
                // the delete passes null.
                var responseTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                // ExecuteSynchronously lets the mapping run on the thread that completes the call,
                // and TaskScheduler.Default keeps it off any ambient scheduler such as a UI
                // context. CancellationToken.None means the mapping step itself cannot be
                // canceled.
                return responseTask.ContinueWith(
                    t =>
                    {
                        // Throwing here faults the returned task, so a caller awaiting it gets the
                        // transport error wrapped in an AggregateException instead of a result
                        // object. A canceled call task is not faulted, so it passes this check,
                        // and reading Result below then throws.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        var response = t.Result;
                        // The response is disposed when mapping ends, so every body and header
                        // read must happen inside this block; the result object keeps only the
                        // parsed values.
                        using (response)
                        {
                            // StatusCode is set for every status, documented or not, so the
                            // Perform methods work even when the switch below matches nothing.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            
                            // Only 400, 401, 410 and 500 have their body parsed; other codes,
                            // including the 200 success, return with no Response property set. If
                            // a listed code arrives with a null body, its case breaks and the same
                            // object is returned with that Response property left null.
                            switch (statusCode)
                            {
                                case (400):
                                    var response400 = response.ReadResponseAsString();
                                    if (response400 != null)
                                    {
                                        // Any exception thrown while parsing runs inside the
                                        // continuation, so it also faults the returned task.
                                        var result400 = ErrorDataContract.CreateFromJson(response400);
                                        responses.Response400 = result400;
                                        return responses;
                                    }

                                    break;
                                case (401):
                                    // Read before the body so the challenge header is kept even
                                    // when the body is missing.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    
                                    var response401 = response.ReadResponseAsString();
                                    if (response401 != null)
                                    {
                                        var result401 = ErrorDataContract.CreateFromJson(response401);
                                        responses.Response401 = result401;
                                        return responses;
                                    }

                                    break;
                                case (410):
                                    var response410 = response.ReadResponseAsString();
                                    if (response410 != null)
                                    {
                                        var result410 = ErrorDataContract.CreateFromJson(response410);
                                        responses.Response410 = result410;
                                        return responses;
                                    }

                                    break;
                                case (500):
                                    var response500 = response.ReadResponseAsString();
                                    if (response500 != null)
                                    {
                                        var result500 = ErrorDataContract.CreateFromJson(response500);
                                        responses.Response500 = result500;
                                        return responses;
                                    }

                                    break;
                            }

                            // Reached for undocumented codes and for documented ones whose body
                            // read returned null.
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Only synchronous failures reach this block, such as the missing-session
                // ArgumentException or a throw from CallAsync itself; failures after the call
                // starts travel through the task instead.
                throw;
            }
        }

        /// <summary>
        /// Follows the same flow as the update but sends DELETE, so the caller passes only the
        /// request parameters.
        /// </summary>
        public Task<DeleteStatisticParameterValueSubscriptionResponses> DeleteStatisticParameterValueSubscription(DeleteStatisticParameterValueSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            int statusCode = -1;

            try
            {
                var responses = new DeleteStatisticParameterValueSubscriptionResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // No body is sent; the URI holds only the escaped session id, because
                // GetQueryString adds nothing.
                var responseTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                return responseTask.ContinueWith(
                    t =>
                    {
                        // As in the update, a transport fault faults the returned task rather than
                        // producing a result object.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        var response = t.Result;
                        // Every read from the response must stay inside this block, before
                        // disposal.
                        using (response)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            
                            // The documented success code here is 204, which returns with no
                            // parsed body, as does any code not listed below.
                            switch (statusCode)
                            {
                                case (400):
                                    var response400 = response.ReadResponseAsString();
                                    if (response400 != null)
                                    {
                                        var result400 = ErrorDataContract.CreateFromJson(response400);
                                        responses.Response400 = result400;
                                        return responses;
                                    }

                                    break;
                                case (401):
                                    // Captured only on 401; for every other status
                                    // WWW_Authenticate stays null.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    
                                    var response401 = response.ReadResponseAsString();
                                    if (response401 != null)
                                    {
                                        var result401 = ErrorDataContract.CreateFromJson(response401);
                                        responses.Response401 = result401;
                                        return responses;
                                    }

                                    break;
                                case (410):
                                    var response410 = response.ReadResponseAsString();
                                    if (response410 != null)
                                    {
                                        var result410 = ErrorDataContract.CreateFromJson(response410);
                                        responses.Response410 = result410;
                                        return responses;
                                    }

                                    break;
                                case (500):
                                    var response500 = response.ReadResponseAsString();
                                    if (response500 != null)
                                    {
                                        var result500 = ErrorDataContract.CreateFromJson(response500);
                                        responses.Response500 = result500;
                                        return responses;
                                    }

                                    break;
                            }

                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Has no fields; both helpers derive everything from the session state of the utility
        /// passed in.
        /// </summary>
        public class UpdateStatisticParameterValueSubscriptionRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as-cast turns a non-string value into null, so a wrongly typed sessionId
                // fails the same way as a missing one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // Escaping stops characters in the session id from changing the path; for example,
                // an id of a/b becomes a%2Fb instead of adding a segment. InvariantCulture keeps
                // the formatting independent of the thread's culture.
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/statistics/statistic-parameter-values", Uri.EscapeDataString(sessionId));
                
                // Passes an empty query string, because GetQueryString adds no parameters.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return String.Empty;
            }
            
            /// <summary>
            /// Returns a new dictionary on each call that holds only the session values present as
            /// strings. If the session holds neither value, the request goes out with no extra
            /// headers.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                // The header goes out under the same name as its session key, so renaming one
                // requires renaming the other.
                var pelmedexIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedexIcwsCsrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedexIcwsCsrfToken;
                }
                // The session's cookie string is forwarded unchanged in the Cookie header.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                
                return headerParameters;
            }
        }

        /// <remarks>
        /// A response class for 'update-statistic-parameter-value-subscription'.
        /// </remarks>
        /// <example>
        /// This model represents all possible status codes returned from the ICWS endpoint.
        /// While it is rare for clients to support all possible status codes, the response class
        /// does contain convenience methods that allow clients to control what code is executed
        /// based on the status code returned from the service.
        /// 
        /// The Perform... methods allow clients to perform actions based on the service response and status code.
        /// The code that is executed results from a possible range of status codes, which allows
        /// specific control of the response handling and reduces the amount of conditional code.
        ///
        /// In all cases, if no handler is provided for a given status code, no action is taken and execution resumes normally.
        /// This provides a mechanism for custom response handling.
        /// 
        /// The status code can also be accessed through the StatusCode
        /// property.  The StatusCode property can be used to build custom if...else...
        /// and switch-based response handlers.
        /// </example>
        public class UpdateStatisticParameterValueSubscriptionResponses
        {
            /// <summary>
            /// Filled only for a 401 reply, from the WWW-Authenticate header. The internal setter
            /// stops callers from changing it.
            /// </summary>
            public String WWW_Authenticate
            {
                get;
                internal set;
            }
            
            /// <summary>
            /// 200 - No response body
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // Matches 200 exactly; another 2xx code such as 204 does not run this handler but
                // does run PerformOnSuccessResponse and PerformDefault.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                
                handler();
            }
            
            /// <summary>
            /// Internal, so callers reach the parsed error only through PerformIfResponseIs400. It
            /// is null when the 400 reply had no body.
            /// </summary>
            internal ErrorDataContract Response400
            {
                get;
                set;
            }
            
            /// <summary>
            /// 400 - 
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
                
                // The handler can receive null when the body read returned null.
                handler(Response400);
            }
            
            /// <summary>
            /// Set only when a 401 reply has a body; otherwise null.
            /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }
            
            /// <summary>
            /// 401 - If HTTP Basic was specified the Authorization header is invalid or XIC.AuthToken header returned.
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
                
                // Runs on any 401, whether or not WWW_Authenticate or the parsed error was filled.
                handler(Response401);
            }
            
            /// <summary>
            /// Set only when a 410 reply has a body; otherwise null.
            /// </summary>
            internal ErrorDataContract Response410
            {
                get;
                set;
            }
            
            /// <summary>
            /// 410 - 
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
                
                handler(Response410);
            }
            
            /// <summary>
            /// Set only when a 500 reply has a body; otherwise null.
            /// </summary>
            internal ErrorDataContract Response500
            {
                get;
                set;
            }
            
            /// <summary>
            /// 500 - 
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
                
                handler(Response500);
            }
            
            /// <summary>
            /// Treats exactly 200 through 299 as success; for example, 204 gives true and 300 gives
            /// false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }
            
            /// <summary>
            /// Performs the handler on any successful status code (200-299).
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // Runs for every 2xx, so on a 200 it fires alongside PerformIfResponseIs200.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Performs the handler on any failed status code (300+).
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // Runs for any code outside 200 to 299. That includes 1xx codes and the zero value
                // that StatusCode holds before it is set, not only 300 and above.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs the handler on any undocumented status code.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // The list matches the codes that have their own Perform method in this class, so
                // adding such a method means adding its code here; otherwise both handlers would
                // run. For example, a 404 skips this check and runs the handler, and it also runs
                // PerformOnFailureResponse.
                if (StatusCode == HttpStatusCode.OK
				 || StatusCode == HttpStatusCode.BadRequest
				 || StatusCode == HttpStatusCode.Unauthorized
				 || StatusCode == HttpStatusCode.Gone
				 || StatusCode == HttpStatusCode.InternalServerError
				)
                {
                    return;
                }

                handler(StatusCode);
            }
            
            /// <summary>
            /// Gets the StatusCode
            /// </summary>
            public HttpStatusCode StatusCode
            {
                // Has a public setter, unlike the error properties. The Perform methods read it at
                // call time, so changing it changes which handlers run.
                get; set;
            }
        }

        /// <summary>
        /// Builds the same path and headers as the update parameters; only the HTTP method chosen
        /// by its caller differs.
        /// </summary>
        public class DeleteStatisticParameterValueSubscriptionRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A non-string or missing sessionId throws here, before any request is sent.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // Escaped the same way as in the update path, so an id of a/b becomes a%2Fb.
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/statistics/statistic-parameter-values", Uri.EscapeDataString(sessionId));
                
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return String.Empty;
            }
            
            /// <summary>
            /// Returns a new dictionary on each call, holding only the session values present as
            /// strings.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                var pelmedexIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedexIcwsCsrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedexIcwsCsrfToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                
                return headerParameters;
            }
        }

        /// <remarks>
        /// A response class for 'delete-statistic-parameter-value-subscription'.
        /// </remarks>
        /// <example>
        /// This model represents all possible status codes returned from the ICWS endpoint.
        /// While it is rare for clients to support all possible status codes, the response class
        /// does contain convenience methods that allow clients to control what code is executed
        /// based on the status code returned from the service.
        /// 
        /// The Perform... methods allow clients to perform actions based on the service response and status code.
        /// The code that is executed results from a possible range of status codes, which allows
        /// specific control of the response handling and reduces the amount of conditional code.
        ///
        /// In all cases, if no handler is provided for a given status code, no action is taken and execution resumes normally.
        /// This provides a mechanism for custom response handling.
        /// 
        /// The status code can also be accessed through the StatusCode
        /// property.  The StatusCode property can be used to build custom if...else...
        /// and switch-based response handlers.
        /// </example>
        public class DeleteStatisticParameterValueSubscriptionResponses
        {
            /// <summary>
            /// Filled only for a 401 reply, from the WWW-Authenticate header.
            /// </summary>
            public String WWW_Authenticate
            {
                get;
                internal set;
            }
            
            /// <summary>
            /// 204 - 
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // Delete's success code is 204, not 200, so a 200 reply here runs only
                // PerformOnSuccessResponse and PerformDefault.
                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }
                
                handler();
            }
            
            /// <summary>
            /// Null unless a 400 reply carried a body.
            /// </summary>
            internal ErrorDataContract Response400
            {
                get;
                set;
            }
            
            /// <summary>
            /// 400 - 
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
                
                handler(Response400);
            }
            
            internal ErrorDataContract Response401
            {
                get;
                set;
            }
            
            /// <summary>
            /// 401 - If HTTP Basic was specified the Authorization header is invalid or XIC.AuthToken header returned.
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
            
            /// <summary>
            /// 410 - 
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
                
                handler(Response410);
            }
            
            /// <summary>
            /// Null unless a 500 reply carried a body.
            /// </summary>
            internal ErrorDataContract Response500
            {
                get;
                set;
            }
            
            /// <summary>
            /// 500 - 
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
                
                handler(Response500);
            }
            
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }
            
            /// <summary>
            /// Performs the handler on any successful status code (200-299).
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // On a 204 this fires alongside PerformIfResponseIs204.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Performs the handler on any failed status code (300+).
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // Fires for any code outside 200 to 299, including 1xx codes and an unset zero.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs the handler on any undocumented status code.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // 204 takes the place of 200 in this list, matching the success code this class
                // handles; a 200 therefore falls through to the handler.
                if (StatusCode == HttpStatusCode.NoContent
				 || StatusCode == HttpStatusCode.BadRequest
				 || StatusCode == HttpStatusCode.Unauthorized
				 || StatusCode == HttpStatusCode.Gone
				 || StatusCode == HttpStatusCode.InternalServerError
				)
                {
                    return;
                }

                handler(StatusCode);
            }
            
            /// <summary>
            /// Gets the StatusCode
            /// </summary>
            public HttpStatusCode StatusCode
            {
                // Read at call time by every Perform method, so setting it changes which handlers
                // run.
                get; set;
            }
        }
    }

    #pragma warning restore 1591
}
