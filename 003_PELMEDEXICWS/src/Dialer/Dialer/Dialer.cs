/*
 * Wraps three session-scoped dialer endpoints of a web service: signalling readiness for calls,
 * posting a call disposition, and requesting a break. Each resource builds the endpoint URI from
 * the "sessionId" session parameter and collects CSRF-token and cookie headers from the session
 * parameters. It posts through IWebServiceUtility.CallAsync, then maps the HTTP status and any
 * error body into a per-call responses object inside a task continuation. Callers dispatch on the
 * finished object through the PerformIfResponseIsNNN, PerformOnSuccessResponse,
 * PerformOnFailureResponse and PerformDefault handlers. A "sessionId" string must already be
 * stored on the utility, or the call throws before any request is sent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Dialer.Dialer
{
    /// <summary>
    /// The Ready For Calls resource contains functions that allows the user to subscribe to call events.
    /// </summary>
    public class ReadyForCallsResource : IResource
    {
        /// <summary>
        /// Shared by GetUri, GetHeaderParameters and CallAsync for every request this resource
        /// makes. The constructor stores it without a null check, so a null utility only fails
        /// later, when ReadyForCalls first dereferences it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
    
        /// <summary>
        /// Initializes a new instance of the ReadyForCallsResource class.
        /// </summary>
        /// <param name="webServiceUtility">The IWebServiceUtility instance.</param>
        public ReadyForCallsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
    
        /// <summary>
        /// Start receiving dialer events.
        /// </summary>
        /// <param name="requestParameters">The parameters used for the web service call.</param>
        /// <param name="request">The body.</param>
        /// <returns>ReadyForCallsResponses</returns>
        public Task<ReadyForCallsResponses> ReadyForCalls(ReadyForCallsRequestParameters requestParameters, StartReceivingParametersDataContract request)
        {
            // Argument checks run synchronously, so a null argument throws straight to the caller
            // instead of producing a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Captured by the continuation, which writes the numeric form of the received status
            // here and switches on it.
            int statusCode = -1;
            // The catch rethrows with the original stack. Exceptions raised before the request is
            // sent therefore reach the caller synchronously, not through the returned task. These
            // include GetUri's ArgumentException for a missing session id.
            try
            {
                // A single instance per call, created up front and captured by the continuation,
                // which fills it in and returns it as the task result.
                var responses = new ReadyForCallsResponses();
                var url = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The body is serialized to JSON before the call starts, so later changes to the
                // request object do not affect what is sent.
                var task = _WebServiceUtility.CallAsync(url, "POST", request.SerializeToJson(), headers);
                // ExecuteSynchronously runs the mapping on the thread that completed the call,
                // with no cancellation token and on the default scheduler. If the call task is
                // cancelled instead of faulted, reading t.Result below throws, and the returned
                // task faults.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Throwing the call's AggregateException inside the continuation faults
                        // the returned task with that aggregate nested as its inner exception.
                        // Callers awaiting the task must look one level deeper for the original
                        // error.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
    
                    var callResponse = t.Result;
                    // The response is disposed when this block ends. Every read of the body or
                    // headers must happen inside it; the responses object keeps only the parsed
                    // values.
                    using (callResponse)
                    {
                        // Set before any body parsing. The Perform* dispatch methods still work
                        // when the body is missing or the status is not one of the listed cases.
                        responses.StatusCode = callResponse.StatusCode;
                        
                        statusCode = (int)callResponse.StatusCode;
                        // Only these error codes have their bodies parsed. A 200 or any unlisted
                        // status, such as 404 here, falls through to the final return with only
                        // StatusCode set, and PerformDefault is the handler that sees it.
                        switch(statusCode)
                        {
                        case 403:
                            {
                                string content = callResponse.ReadResponseAsString();
                                // With a null body the case breaks instead of returning, and
                                // control reaches the same final return. Response403 then stays
                                // null, and a PerformIfResponseIs403 handler receives null.
                                if(content != null)
                                {
                                    // Parse failures from CreateFromJson propagate out of the
                                    // continuation and fault the returned task. No partially
                                    // filled responses object is returned in that case.
                                    var response403 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                            }
                            break;
                        case 400:
                            {
                                string content = callResponse.ReadResponseAsString();
                                if(content != null)
                                {
                                    var response400 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                            }
                            break;
                        case 401:
                            {
                                // The challenge header is read before the body, so it is kept even
                                // when the 401 body is null.
                                responses.WWW_Authenticate = callResponse.GetHeader("WWW-Authenticate");
                                string content = callResponse.ReadResponseAsString();
                                if(content != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                            }
                            break;
                        case 410:
                            {
                                string content = callResponse.ReadResponseAsString();
                                if(content != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                            }
                            break;
                        case 500:
                            {
                                string content = callResponse.ReadResponseAsString();
                                if(content != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                            }
                            break;
                        }

                        // Reached for 200, for unlisted statuses, and for listed error statuses
                        // whose body was null. In each case the result holds StatusCode and
                        // possibly WWW_Authenticate.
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
        /// The request parameter class.
        /// </summary>
        public class ReadyForCallsRequestParameters
        {
           /// <summary>
           /// Reads "sessionId" from the utility's session parameters. A stored value that is not a
           /// string is treated as missing. EscapeDataString percent-encodes it so it stays one
           /// path segment: for example "a b/c" becomes "/icws/a%20b%2Fc/dialer/ready-for-calls".
           /// </summary>
           internal Uri GetUri(IWebServiceUtility webServiceUtility)
           {
               string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
               if (sessionId == null)
               {
                   throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
               }
               // InvariantCulture keeps the formatted path independent of the thread's current
               // culture.
               string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/dialer/ready-for-calls", Uri.EscapeDataString(sessionId));
               return webServiceUtility.CreateUri(path, GetQueryString());
           }
    
           /// <summary>
           /// This endpoint takes no query parameters, so CreateUri always receives an empty query
           /// string.
           /// </summary>
           private string GetQueryString()
           {
                return string.Empty;
           }
    
           /// <summary>
           /// Builds a new dictionary on each call. The CSRF token and cookie are added only when
           /// stored as strings; a missing one is left out rather than sent empty.
           /// </summary>
           internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
           {
               IDictionary<string, object> parameters = new Dictionary<string, object>();
               string ININICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
               if (ININICWSCSRFToken != null)
               {
                   parameters["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFToken;
               }
               string Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
               if (Cookie != null)
               {
                   parameters["Cookie"] = Cookie;
               }
               return parameters;
           }
        }
    
        /// <summary>
        /// The result of calling Ready For Calls.
        /// </summary>
        public class ReadyForCallsResponses
        {
            /// <summary>
            /// Set only when the status is 401; stays null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
    
            /// <summary>
            /// OK, the resource is ready for calls. Continue to receive dialer events.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
            public void PerformIfResponseIs200(Action handler)
            {
                // A null handler is ignored. This holds for every Perform method in this class, so
                // callers can pass only the handlers they care about.
                if (handler == null)
                {
                    return;
                }
    
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
    
                // Invoked without arguments, because no body is parsed for a 200 response.
                handler();
            }
            /// <summary>
            /// Filled only for a 403 with a non-null body; otherwise null.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }
    
            /// <summary>
            /// Attempt to dequeue failed due to unavailable session or dialing in progress.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
    
                // May pass null when the 403 body was absent, so the handler must tolerate a null
                // error.
                handler(Response403);
            }
            /// <summary>
            /// Filled only for a 400 with a non-null body; otherwise null.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
    
            /// <summary>
            /// Bad Request.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
            /// Filled only for a 401 with a non-null body. The challenge header is stored
            /// separately in WWW_Authenticate.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
    
            /// <summary>
            /// Authentication failed.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
    
                // The error object may be null even though WWW_Authenticate was captured.
                handler(Response401);
            }
            /// <summary>
            /// Filled only for a 410 with a non-null body; otherwise null.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
    
            /// <summary>
            /// Session was terminated.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
            /// Filled only for a 500 with a non-null body; otherwise null.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
    
            /// <summary>
            /// A support ID of the server-side error is included in the return string.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
            /// Treats 200 through 299 inclusive as success: 200 and 202 pass, while 199, 300 and
            /// 403 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeValue = (int) statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }
    
            /// <summary>
            /// Perform an operation when the response is a success.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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
            /// Perform an operation when the response is a failure.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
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
            /// Perform a default operation when the status code of the response is not one of the known status codes.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
    
                // This list must match the PerformIfResponseIs methods. A status handled there but
                // missing here would fire both the specific handler and the default one.
                if (    StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError )
                {
                    return;
                }
    
                handler(StatusCode);
            }
    
            /// <summary>
            /// Gets or sets the status code of the web service response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }

    /// <summary>
    /// The Dialer resource contains functions that allows the user to update the actions and call disposition.
    /// </summary>
    public class DispositionResource : IResource
    {
        /// <summary>
        /// Same role as in ReadyForCallsResource: supplies session parameters, URI construction and
        /// the HTTP call for Disposition.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
    
        /// <summary>
        /// Initializes a new instance of the DispositionResource class.
        /// </summary>
        /// <param name="webServiceUtility">The IWebServiceUtility instance.</param>
        public DispositionResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
    
        /// <summary>
        /// Update the call disposition and change the station state to the station next state.
        /// </summary>
        /// <param name="requestParameters">The parameters used for the web service call.</param>
        /// <param name="request">The body.</param>
        /// <returns>DispositionResponses</returns>
        public Task<DispositionResponses> Disposition(DispositionRequestParameters requestParameters, DispositionParametersDataContract request)
        {
            // Null arguments throw synchronously, before any request is built.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Holds the numeric status inside the continuation for the switch below.
            int statusCode = -1;
            // Rethrows setup exceptions, such as a missing session id, directly to the caller
            // rather than through the task.
            try
            {
                var responses = new DispositionResponses();
                var url = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The disposition data contract is serialized to JSON and posted once; nothing is
                // retried.
                var task = _WebServiceUtility.CallAsync(url, "POST", request.SerializeToJson(), headers);
                // Runs on the completing thread. Faults and cancellations of the call surface as a
                // faulted returned task.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // The returned task faults with the call's AggregateException nested
                        // inside, as in ReadyForCalls.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
    
                    var callResponse = t.Result;
                    // Disposes the response after mapping, so every read must stay inside this
                    // block.
                    using (callResponse)
                    {
                        // Recorded first, so dispatch works even when no body is parsed.
                        responses.StatusCode = callResponse.StatusCode;
                        
                        statusCode = (int)callResponse.StatusCode;
                        // Unlike ReadyForCalls, 404 has its own case here. Other unlisted statuses
                        // reach the final return with only StatusCode set.
                        switch(statusCode)
                        {
                        case 403:
                            {
                                string content = callResponse.ReadResponseAsString();
                                // A null body leaves Response403 null and falls through to the
                                // common return.
                                if(content != null)
                                {
                                    var response403 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                            }
                            break;
                        // A 404 body is parsed into Response404 when present, so
                        // PerformIfResponseIs404 receives the error details.
                        case 404:
                            {
                                string content = callResponse.ReadResponseAsString();
                                if(content != null)
                                {
                                    var response404 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response404 = response404;
                                    return responses;
                                }
                            }
                            break;
                        case 400:
                            {
                                string content = callResponse.ReadResponseAsString();
                                if(content != null)
                                {
                                    var response400 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                            }
                            break;
                        case 401:
                            {
                                // The header is read before the body, so it survives a null body.
                                responses.WWW_Authenticate = callResponse.GetHeader("WWW-Authenticate");
                                string content = callResponse.ReadResponseAsString();
                                if(content != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                            }
                            break;
                        case 410:
                            {
                                string content = callResponse.ReadResponseAsString();
                                if(content != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                            }
                            break;
                        case 500:
                            {
                                string content = callResponse.ReadResponseAsString();
                                if(content != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                            }
                            break;
                        }

                        // Reached for 200, for unlisted statuses, and for listed errors without a
                        // body.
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
        /// The request parameter class.
        /// </summary>
        public class DispositionRequestParameters
        {
           /// <summary>
           /// A missing or non-string "sessionId" throws ArgumentException. The escaped id fills
           /// the single path segment of the disposition endpoint.
           /// </summary>
           internal Uri GetUri(IWebServiceUtility webServiceUtility)
           {
               string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
               if (sessionId == null)
               {
                   throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
               }
               string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/dialer/disposition", Uri.EscapeDataString(sessionId));
               return webServiceUtility.CreateUri(path, GetQueryString());
           }
    
           /// <summary>
           /// No query string for this endpoint.
           /// </summary>
           private string GetQueryString()
           {
                return string.Empty;
           }
    
           /// <summary>
           /// Only string-valued CSRF-token and cookie session parameters become headers; absent
           /// ones are omitted.
           /// </summary>
           internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
           {
               IDictionary<string, object> parameters = new Dictionary<string, object>();
               string ININICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
               if (ININICWSCSRFToken != null)
               {
                   parameters["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFToken;
               }
               string Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
               if (Cookie != null)
               {
                   parameters["Cookie"] = Cookie;
               }
               return parameters;
           }
        }
    
        /// <summary>
        /// The result of calling Disposition.
        /// </summary>
        public class DispositionResponses
        {
            /// <summary>
            /// Populated only for 401 responses.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
    
            /// <summary>
            /// Disposition successfully updated.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
    
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
    
                // Parameterless, since a successful disposition carries no parsed body.
                handler();
            }
            internal ErrorDataContract Response403 { get; set; }
    
            /// <summary>
            /// Call already disposed.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
            /// Filled only when a 404 carries a non-null body; otherwise null.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
    
            /// <summary>
            /// Call not found.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
    
                // May pass null when the 404 body was absent.
                handler(Response404);
            }
            internal ErrorDataContract Response400 { get; set; }
    
            /// <summary>
            /// There is a syntax error in the query string or request body.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
            internal ErrorDataContract Response401 { get; set; }
    
            /// <summary>
            /// Authentication failed.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
            internal ErrorDataContract Response410 { get; set; }
    
            /// <summary>
            /// Session was terminated.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
            internal ErrorDataContract Response500 { get; set; }
    
            /// <summary>
            /// A support ID of the server-side error is included in the return string.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
            /// 2xx inclusive counts as success; any other value, including 0, counts as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeValue = (int) statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }
    
            /// <summary>
            /// Perform an operation when the response is a success.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
    
                // Can fire together with PerformIfResponseIs200 for the same response.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
    
            /// <summary>
            /// Perform an operation when the response is a failure.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
    
                // Fires together with whichever specific error handler matches, for example both
                // for a 404.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
    
            /// <summary>
            /// Perform a default operation when the status code of the response is not one of the known status codes.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
    
                // Includes NotFound, unlike the ReadyForCalls list. The default handler stays
                // silent for every status this class has a dedicated method for.
                if (    StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError )
                {
                    return;
                }
    
                handler(StatusCode);
            }
    
            /// <summary>
            /// Gets or sets the status code of the web service response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }

    /// <summary>
    /// The Dialer resource contains functions that allows the user to update the actions and call disposition.
    /// </summary>
    public class RequestBreakResource : IResource
    {
        /// <summary>
        /// Supplies session parameters, URI construction and the HTTP call for RequestBreak.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
    
        /// <summary>
        /// Initializes a new instance of the RequestBreakResource class.
        /// </summary>
        /// <param name="webServiceUtility">The IWebServiceUtility instance.</param>
        public RequestBreakResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
    
        /// <summary>
        /// Request a break.
        /// </summary>
        /// <param name="requestParameters">The parameters used for the web service call.</param>
        /// <returns>RequestBreakResponses</returns>
        public Task<RequestBreakResponses> RequestBreak(RequestBreakRequestParameters requestParameters)
        {
            // Only the parameters are checked, because this endpoint takes no request body.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Numeric status used by the switch inside the continuation.
            int statusCode = -1;
            // Setup exceptions, such as a missing session id, reach the caller synchronously.
            try
            {
                var responses = new RequestBreakResponses();
                var url = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Posts with a null body, so nothing is serialized for a break request.
                var task = _WebServiceUtility.CallAsync(url, "POST", null, headers);
                // Same continuation pattern: runs synchronously on completion, and faults
                // propagate as a nested AggregateException.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
    
                    var callResponse = t.Result;
                    // Response disposed once mapping finishes.
                    using (callResponse)
                    {
                        responses.StatusCode = callResponse.StatusCode;
                        
                        statusCode = (int)callResponse.StatusCode;
                        // There are no 403 or 404 cases here, so those statuses get only
                        // StatusCode and are left to PerformDefault and PerformOnFailureResponse.
                        switch(statusCode)
                        {
                        case 400:
                            {
                                string content = callResponse.ReadResponseAsString();
                                if(content != null)
                                {
                                    var response400 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                            }
                            break;
                        case 401:
                            {
                                // Header captured before the body, so it is kept even when the
                                // body is null.
                                responses.WWW_Authenticate = callResponse.GetHeader("WWW-Authenticate");
                                string content = callResponse.ReadResponseAsString();
                                if(content != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                            }
                            break;
                        case 410:
                            {
                                string content = callResponse.ReadResponseAsString();
                                if(content != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                            }
                            break;
                        case 500:
                            {
                                string content = callResponse.ReadResponseAsString();
                                if(content != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(content);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                            }
                            break;
                        }

                        // Reached for 202, for unlisted statuses, and for listed errors without a
                        // body.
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
        /// The request parameter class.
        /// </summary>
        public class RequestBreakRequestParameters
        {
           /// <summary>
           /// Throws ArgumentException when "sessionId" is missing or not a string. Otherwise it
           /// formats the escaped id into the request-break path.
           /// </summary>
           internal Uri GetUri(IWebServiceUtility webServiceUtility)
           {
               string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
               if (sessionId == null)
               {
                   throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
               }
               string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/dialer/request-break", Uri.EscapeDataString(sessionId));
               return webServiceUtility.CreateUri(path, GetQueryString());
           }
    
           /// <summary>
           /// This endpoint takes no query parameters.
           /// </summary>
           private string GetQueryString()
           {
                return string.Empty;
           }
    
           /// <summary>
           /// Adds the CSRF token and cookie headers only when they are stored as strings.
           /// </summary>
           internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
           {
               IDictionary<string, object> parameters = new Dictionary<string, object>();
               string ININICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
               if (ININICWSCSRFToken != null)
               {
                   parameters["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFToken;
               }
               string Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
               if (Cookie != null)
               {
                   parameters["Cookie"] = Cookie;
               }
               return parameters;
           }
        }
    
        /// <summary>
        /// The result of calling Request Break.
        /// </summary>
        public class RequestBreakResponses
        {
            /// <summary>
            /// Non-null only after a 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
    
            /// <summary>
            /// Request is being processed.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
            public void PerformIfResponseIs202(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
    
                // Success here is 202 Accepted, not 200. A 200 would skip this handler but still
                // trigger PerformOnSuccessResponse and PerformDefault.
                if (StatusCode != HttpStatusCode.Accepted)
                {
                    return;
                }
    
                handler();
            }
            internal ErrorDataContract Response400 { get; set; }
    
            /// <summary>
            /// Bad Request.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
    
                // Response400 may be null if the 400 body was absent.
                handler(Response400);
            }
            internal ErrorDataContract Response401 { get; set; }
    
            /// <summary>
            /// Authentication failed.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
    
                // The WWW_Authenticate header is available separately even when this argument is
                // null.
                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }
    
            /// <summary>
            /// Session was terminated.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
    
                // Response410 may be null if the body was absent.
                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }
    
            /// <summary>
            /// A support ID of the server-side error is included in the return string.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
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
    
                // Response500 may be null if the body was absent.
                handler(Response500);
            }
    
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // The enum is cast to int so the range check covers statuses that have no named
                // HttpStatusCode member.
                int statusCodeValue = (int) statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }
    
            /// <summary>
            /// Perform an operation when the response is a success.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
    
                // A 202 satisfies this check as well as PerformIfResponseIs202.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
    
            /// <summary>
            /// Perform an operation when the response is a failure.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
    
                // Also fires for 403 or 404, which have no dedicated handler in this class.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
    
            /// <summary>
            /// Perform a default operation when the status code of the response is not one of the known status codes.
            /// </summary>
            /// <param name="handler">The handler to handle the response.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
    
                // Accepted replaces OK in this list. A 200 or 403 from this endpoint is treated as
                // unknown and reaches the default handler.
                if (    StatusCode == HttpStatusCode.Accepted || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError )
                {
                    return;
                }
    
                handler(StatusCode);
            }
    
            /// <summary>
            /// Gets or sets the status code of the web service response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
