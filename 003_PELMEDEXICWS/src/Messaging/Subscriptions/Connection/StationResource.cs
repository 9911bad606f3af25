/*
 * Wraps two HTTP calls on one station connection subscription path: a PUT that subscribes and a
 * DELETE that unsubscribes. Each public method asks its request-parameters object for the URI and
 * header dictionary, then sends the call through the injected IWebServiceUtility. A continuation
 * copies the status code onto a responses object, and for 400, 401, 410 and 500 it also parses a
 * JSON error body into it. The sessionId, CSRF token and cookie all come from session parameters
 * held by the utility, so a session must be set there before either call. Callers then branch on
 * the result through the responses object's PerformIf and PerformOn methods.
 */
using System;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using System.Collections.Generic;
using System.Net;
using System.Globalization;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Connection
{
    /// <summary>
    /// Provides access to endpoints pertaining to the "/messaging/subscriptions/connection/station" resource.
    /// </summary>
    public class StationResource: IResource
    {
        /// <summary>
        /// Creates a new instance of the <see cref="StationResource"/> class.
        /// </summary>
        /// <param name="webServiceUtility">Web service utility used for communication.</param>
        public StationResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Used by both calls and passed into the parameter objects. It supplies session values,
        /// builds URIs and performs the HTTP request, so each request uses whatever session state
        /// the utility holds at call time.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Subscribes to all station connection events all at once.
        /// </summary>
        /// <param name="requestParameters">The input parameters for the request.</param>
        public Task<CreateStationConnectionSubscriptionResponses> CreateStationConnectionSubscription(CreateStationConnectionSubscriptionRequestParameters requestParameters)
        {
            // The method is not async, so this check throws straight to the caller rather than
            // through the returned task. The same holds for the ArgumentException that GetUri
            // throws when no sessionId string is in the session.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            var statusCode = -1;

            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns it as the task's result.
                var responses = new CreateStationConnectionSubscriptionResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is null, so the subscription is identified only by the session path and
                // the headers.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", null, headers);
                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // call when possible. TaskScheduler.Default keeps it off the caller's current
                // scheduler, and CancellationToken.None means it cannot be cancelled.
                return task.ContinueWith(t =>
                    {
                        // A faulted call rethrows its exception inside the continuation, so the
                        // returned task faults instead of yielding a responses object. A cancelled
                        // call is not checked here; it reaches t.Result, which throws.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new  Exception("Unable to execute web service call");
                        }

                        // The response is disposed when this block ends, so every body read must
                        // happen inside it; the responses object keeps only the parsed values.
                        using (var webServiceResponse = t.Result)
                        {
                            responses.StatusCode = webServiceResponse.StatusCode;
                            statusCode = (int)webServiceResponse.StatusCode;
                            // Bodies are read only for the four error codes; any other code,
                            // including 200, leaves just StatusCode set. Example: a 403 yields a
                            // responses object with StatusCode 403 and every error property null.
                            switch (statusCode)
                            {
                                case 400:
                                    var response400Contents = webServiceResponse.ReadResponseAsString();
                                    if (response400Contents != null)
                                    {
                                        var deserialized400Value = ErrorDataContract.CreateFromJson(response400Contents);
                                        responses.Response400 = deserialized400Value;
                                        return responses;
                                    }
                                    // When the body read gives null, the case breaks to the final
                                    // return. Response400 then stays null, and
                                    // PerformIfResponseIs400 passes null to its handler.
                                    break;
                                case 401:
                                    // The challenge header is copied before the body is read, so
                                    // it is kept even when the 401 body comes back null.
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                    var response401Contents = webServiceResponse.ReadResponseAsString();
                                    if (response401Contents != null)
                                    {
                                        var deserialized401Value = ErrorDataContract.CreateFromJson(response401Contents);
                                        responses.Response401 = deserialized401Value;
                                        return responses;
                                    }
                                    break;
                                case 410:
                                    var response410Contents = webServiceResponse.ReadResponseAsString();
                                    if (response410Contents != null)
                                    {
                                        var deserialized410Value = ErrorDataContract.CreateFromJson(response410Contents);
                                        responses.Response410 = deserialized410Value;
                                        return responses;
                                    }
                                    break;
                                case 500:
                                    var response500Contents = webServiceResponse.ReadResponseAsString();
                                    if (response500Contents != null)
                                    {
                                        var deserialized500Value = ErrorDataContract.CreateFromJson(response500Contents);
                                        responses.Response500 = deserialized500Value;
                                        return responses;
                                    }
                                    break;
                            }
                            // Reached for codes with no case and for error codes whose body read
                            // gave null.
                            return responses;
                        }
                    }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // The catch only rethrows, so exceptions from building the URI or headers, or from
                // starting the call, leave the method unchanged.
                throw;
            }
            
        }
        
        
        /// <summary>
        /// Unsubscribes from all station connection events.
        /// </summary>
        /// <param name="requestParameters">The input parameters for the request.</param>
        public Task<RemoveStationConnectionSubscriptionResponses> RemoveStationConnectionSubscription(RemoveStationConnectionSubscriptionRequestParameters requestParameters)
        {
            // Mirrors the subscribe call step for step; validation and exception behaviour are the
            // same, only the HTTP method differs.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            var statusCode = -1;

            try
            {
                var responses = new RemoveStationConnectionSubscriptionResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE on the same path the subscribe call uses. The matching responses class
                // expects 204 on success rather than 200.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headers);
                return task.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new  Exception("Unable to execute web service call");
                        }

                        using (var webServiceResponse = t.Result)
                        {
                            responses.StatusCode = webServiceResponse.StatusCode;
                            statusCode = (int)webServiceResponse.StatusCode;
                            // Same status mapping as the PUT call. 204 and unlisted codes record
                            // only StatusCode, while the four error codes store a parsed error
                            // body when one is read.
                            switch (statusCode)
                            {
                                case 400:
                                    var response400Contents = webServiceResponse.ReadResponseAsString();
                                    if (response400Contents != null)
                                    {
                                        var deserialized400Value = ErrorDataContract.CreateFromJson(response400Contents);
                                        responses.Response400 = deserialized400Value;
                                        return responses;
                                    }
                                    break;
                                case 401:
                                    // As in the subscribe call, the header is kept even when no
                                    // 401 body is read.
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                    var response401Contents = webServiceResponse.ReadResponseAsString();
                                    if (response401Contents != null)
                                    {
                                        var deserialized401Value = ErrorDataContract.CreateFromJson(response401Contents);
                                        responses.Response401 = deserialized401Value;
                                        return responses;
                                    }
                                    break;
                                case 410:
                                    var response410Contents = webServiceResponse.ReadResponseAsString();
                                    if (response410Contents != null)
                                    {
                                        var deserialized410Value = ErrorDataContract.CreateFromJson(response410Contents);
                                        responses.Response410 = deserialized410Value;
                                        return responses;
                                    }
                                    break;
                                case 500:
                                    var response500Contents = webServiceResponse.ReadResponseAsString();
                                    if (response500Contents != null)
                                    {
                                        var deserialized500Value = ErrorDataContract.CreateFromJson(response500Contents);
                                        responses.Response500 = deserialized500Value;
                                        return responses;
                                    }
                                    break;
                            }
                            return responses;
                        }
                    }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
            
        }
        

        /// <summary>
        /// Parameters to <see cref="StationResource.CreateStationConnectionSubscription"/>.
        /// </summary>
        public class CreateStationConnectionSubscriptionRequestParameters
        {
            /// <summary>
            /// Builds the absolute URI from the session's sessionId. It throws ArgumentException
            /// when that value is missing or not a string.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                const string relativePath = "/icws/{0}/messaging/subscriptions/connection/station";
                // Escaping keeps the session id in one path segment: an id of "a/b" becomes
                // "a%2Fb", giving "/icws/a%2Fb/messaging/subscriptions/connection/station".
                // InvariantCulture keeps the formatting independent of the thread culture.
                var formattedUri = string.Format(CultureInfo.InvariantCulture, relativePath, Uri.EscapeDataString(sessionIdValue));
                return webServiceUtility.CreateUri(formattedUri, GetQueryString());
            }

            private string GetQueryString()
            {
                // This path takes no query parameters, so CreateUri is always given an empty query
                // string.
                return "";
            }

            /// <summary>
            /// A header is added only when the session holds a string for it. A missing or
            /// non-string value is left out rather than sent empty, so the dictionary has zero, one
            /// or two entries.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var iNINICWSCSRFTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFTokenValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFTokenValue;
                }
                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headerParameters["Cookie"] = cookieValue;
                }
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Responses from <see cref="StationResource.CreateStationConnectionSubscription"/>.
        /// </summary>
        public class CreateStationConnectionSubscriptionResponses
        {
            /// <summary>
            /// Set only for a 401 response and null for every other status code; it holds whatever
            /// GetHeader returned.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Runs only for exactly 200. No body is stored for that code, so the handler takes no
            /// argument.
            /// </summary>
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
                handler();
            }
		    /// <summary>
		    /// Set only when a 500 response came with a body that was read. Otherwise it is null,
		    /// including for a 500 whose body read gave null.
		    /// </summary>
		    internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Each PerformIf method ignores a null handler and fires only on its exact code. A
            /// caller can therefore chain all of them, and at most one of the PerformIf handlers
            /// runs.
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
            /// These error properties are internal, so code outside the assembly reaches each one
            /// only through its matching PerformIf method.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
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
            /// Treats the whole 2xx range as success: 200 and 204 pass, while 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusValue = (int)statusCode;
                return statusValue >= 200 && statusValue < 300;
            }
            /// <summary>
            /// Runs alongside any specific handler, so a 200 fires both PerformIfResponseIs200 and
            /// this method.
            /// </summary>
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
            /// Fires for every non-2xx code. That includes 400, 401, 410 and 500, which also have
            /// their own handlers, and redirects such as 302.
            /// </summary>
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
            /// Catch-all for codes without a dedicated handler: 200, 400, 401, 410 and 500 are
            /// skipped. A 403 or a 201, for example, reaches the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }
            /// <summary>
            /// Set by the request method from the HTTP response before any body parsing. Until then
            /// its default of zero counts as a failure in PerformOnFailureResponse and also reaches
            /// PerformDefault.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Parameters to <see cref="StationResource.RemoveStationConnectionSubscription"/>.
        /// </summary>
        public class RemoveStationConnectionSubscriptionRequestParameters
        {
            /// <summary>
            /// Identical to the subscribe parameters: same path, same sessionId requirement and
            /// same escaping. The two operations target one resource and differ only in HTTP
            /// method.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                const string relativePath = "/icws/{0}/messaging/subscriptions/connection/station";
                var formattedUri = string.Format(CultureInfo.InvariantCulture, relativePath, Uri.EscapeDataString(sessionIdValue));
                return webServiceUtility.CreateUri(formattedUri, GetQueryString());
            }

            private string GetQueryString()
            {
                return "";
            }

            /// <summary>
            /// Sends the same headers as the subscribe call: the CSRF token and the cookie, each
            /// copied from the session only when present as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var iNINICWSCSRFTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFTokenValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFTokenValue;
                }
                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headerParameters["Cookie"] = cookieValue;
                }
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Responses from <see cref="StationResource.RemoveStationConnectionSubscription"/>.
        /// </summary>
        public class RemoveStationConnectionSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Fires only for exactly 204. A 200 from the delete would instead reach PerformDefault
            /// and PerformOnSuccessResponse.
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
            /// As in the subscribe responses, each error payload is null unless the matching code
            /// came with a body that was read.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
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
            /// Same 2xx rule as the subscribe responses: 204 counts as success, 410 as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusValue = (int)statusCode;
                return statusValue >= 200 && statusValue < 300;
            }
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
            /// Skips 204, 400, 401, 410 and 500. Unlike the subscribe responses, 200 is not in this
            /// list, so a 200 from the delete reaches this handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }
            /// <summary>
            /// Written by RemoveStationConnectionSubscription before any error body is parsed.
            /// Every handler here decides from this value alone, so changing it after the call
            /// changes which handlers fire.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
