/*
 * Sends PUT and DELETE requests for the current session's sessions-stations subscription through
 * an injected web service utility, and turns each HTTP reply into a typed result object. Each
 * public call validates its arguments and asks its request parameter class for the URI and
 * headers, which are built from values held in the utility's session parameters. It then issues
 * the call and maps the status code in a continuation. Error bodies for 400, 401, 410 and 500 are
 * parsed into ErrorDataContract and stored on the result. The result's Perform methods let the
 * caller run a handler only when the status fits. The sessionId session parameter must be set
 * before either call, or building the URI throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Session;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Session
{
    /// <summary>
    ///     This class aggregates all REST calls under /icws/{sessionId}/messaging/subscriptions/session/sessions-stations.
    /// </summary>
    public class SessionsStationsResource : IResource
    {
        /// <summary>
        /// Shared by both calls: it performs the HTTP request and is handed to the request
        /// parameter classes so they can read session values and build the URI.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        ///     Initializes a new instance of the SessionsStationsResource class.
        /// </summary>
        /// <param name="webServiceUtility">The web service utility to use.</param>
        public SessionsStationsResource(IWebServiceUtility webServiceUtility)
        {
            // Stored as given; nothing is read from it until one of the calls runs.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        ///     Update the current sessions station subscription.
        /// </summary>
        /// <param name="requestParameters">The request parameters to send with this call.</param>
        public Task<UpdateSessionsStationsSubscriptionResponses> UpdateSessionsStationsSubscription(
            UpdateSessionsStationsSubscriptionRequestParameters requestParameters,
            SessionsStationsSubscriptionDataContract request)
        {
            // Both null checks run before any work, so a missing argument throws
            // ArgumentNullException straight from this method rather than through the returned
            // task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Captured by the continuation and overwritten there with the numeric status before
            // the switch reads it, so the -1 start value is never used.
            var statusCode = -1;

            try
            {
                // Created before the call so the continuation closure can fill it; this same
                // instance is returned whatever status comes back.
                var responses = new UpdateSessionsStationsSubscriptionResponses();

                // Throws ArgumentException synchronously when the sessionId session parameter is
                // missing or not a string, before any request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The data contract is serialized to JSON as the request body; completion of this
                // asynchronous call drives the continuation below.
                var call = _WebServiceUtility.CallAsync(uri, "PUT",
                    request.SerializeToJson(),
                    headerParameters);

                // ExecuteSynchronously lets the mapping run on the thread that finished the call
                // where possible, and TaskScheduler.Default keeps it off any scheduler of the
                // caller, such as a UI context. CancellationToken.None means the mapping step
                // cannot be canceled.
                return call.ContinueWith(t =>
                {
                    // Throwing the faulted call's AggregateException inside the continuation makes
                    // the returned task fault as well, with the original exception nested inside a
                    // new AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block ends, so every header and body read
                    // must happen inside it.
                    using (var response = t.Result)
                    {
                        // StatusCode is recorded for every reply, including codes the switch does
                        // not list, such as 200 or 404; those leave every Response property null.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;

                        switch (statusCode)
                        {
                            // For each listed error code the body is read as a string and parsed
                            // as an ErrorDataContract. When the body reads as null, the case
                            // breaks to the final return, so the matching Response property stays
                            // null and its handler later receives null.
                            case 400:

                                var response400 = response.ReadResponseAsString();

                                if (response400 != null)
                                {
                                    var typedResponse400 = ErrorDataContract.CreateFromJson(response400);

                                    responses.Response400 = typedResponse400;

                                    return responses;
                                }

                                break;
                            // Only the 401 branch captures WWW-Authenticate, and it does so before
                            // the body is read, so the header is kept even when the body is null.
                            case 401:

                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var response401 = response.ReadResponseAsString();

                                if (response401 != null)
                                {
                                    var typedResponse401 = ErrorDataContract.CreateFromJson(response401);

                                    responses.Response401 = typedResponse401;

                                    return responses;
                                }

                                break;
                            case 410:

                                var response410 = response.ReadResponseAsString();

                                if (response410 != null)
                                {
                                    var typedResponse410 = ErrorDataContract.CreateFromJson(response410);

                                    responses.Response410 = typedResponse410;

                                    return responses;
                                }

                                break;
                            case 500:

                                var response500 = response.ReadResponseAsString();

                                if (response500 != null)
                                {
                                    var typedResponse500 = ErrorDataContract.CreateFromJson(response500);

                                    responses.Response500 = typedResponse500;

                                    return responses;
                                }

                                break;
                        }

                        // Reached for unlisted codes and for listed codes whose body was null; in
                        // both cases the caller gets a result that has only StatusCode, and for
                        // 401 the header, filled in.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Only exceptions raised before the continuation is attached, such as from GetUri,
                // GetHeaderParameters or CallAsync itself, arrive here; they are rethrown with
                // their stack trace intact.
                throw;
            }
        }

        /// <summary>
        ///     Delete the sessions station subscription.
        /// </summary>
        /// <param name="requestParameters">The request parameters to send with this call.</param>
        public Task<DeleteSessionsStationsSubscriptionResponses> DeleteSessionsStationsSubscription(
            DeleteSessionsStationsSubscriptionRequestParameters requestParameters)
        {
            // Only the parameters are checked; this call takes no data contract because no request
            // body is built.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new DeleteSessionsStationsSubscriptionResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The body argument is a null string, as the DELETE request carries no payload.
                var call = _WebServiceUtility.CallAsync(uri, "DELETE",
                    (string) null,
                    headerParameters);

                // Maps the reply the same way as the update call: a fault propagates into the
                // returned task, the response is disposed after reading, and only 400, 401, 410
                // and 500 get parsed bodies.
                return call.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;

                        switch (statusCode)
                        {
                            case 400:

                                var response400 = response.ReadResponseAsString();

                                if (response400 != null)
                                {
                                    var typedResponse400 = ErrorDataContract.CreateFromJson(response400);

                                    responses.Response400 = typedResponse400;

                                    return responses;
                                }

                                break;
                            case 401:

                                // As in the update call, the header is taken before the body so it
                                // survives a null body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var response401 = response.ReadResponseAsString();

                                if (response401 != null)
                                {
                                    var typedResponse401 = ErrorDataContract.CreateFromJson(response401);

                                    responses.Response401 = typedResponse401;

                                    return responses;
                                }

                                break;
                            case 410:

                                var response410 = response.ReadResponseAsString();

                                if (response410 != null)
                                {
                                    var typedResponse410 = ErrorDataContract.CreateFromJson(response410);

                                    responses.Response410 = typedResponse410;

                                    return responses;
                                }

                                break;
                            case 500:

                                var response500 = response.ReadResponseAsString();

                                if (response500 != null)
                                {
                                    var typedResponse500 = ErrorDataContract.CreateFromJson(response500);

                                    responses.Response500 = typedResponse500;

                                    return responses;
                                }

                                break;
                        }

                        // A 204 success lands here with no body read and every Response property
                        // null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Synchronous failures from building the URI or headers, or from starting the
                // call, leave the method here unchanged.
                throw;
            }
        }

        /// <summary>
        ///     Contains request parameters to use with the UpdateSessionsStationsSubscription method.
        /// </summary>
        public class UpdateSessionsStationsSubscriptionRequestParameters
        {
            /// <summary>
            /// Builds the endpoint path from the sessionId stored in the utility's session
            /// parameters.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as-cast yields null both for a missing value and for a value that is not a
                // string, so either case ends in the same ArgumentException.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;

                if (sessionId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The id is percent-escaped before being placed in the path; an id of "a b", for
                // example, gives /icws/a%20b/messaging/subscriptions/session/sessions-stations.
                var requestUri = string.Format(CultureInfo.InvariantCulture,
                    "/icws/{0}/messaging/subscriptions/session/sessions-stations",
                    Uri.EscapeDataString(sessionId));

                // This endpoint takes no query values, so the string passed on is empty.
                var queryString = GetQueryString();

                return webServiceUtility.CreateUri(requestUri, queryString);
            }

            private string GetQueryString()
            {
                var parameters = string.Empty;

                return parameters;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Only session values that exist as strings are copied; a missing CSRF token or
                // cookie is left out, so the dictionary can come back empty.
                var requestHeaders = new Dictionary<string, object>();

                // The header name is the same as the session parameter key, so the stored token is
                // sent as it is.
                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;

                if (iNINICWSCSRFToken != null)
                {
                    requestHeaders["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;

                if (cookie != null)
                {
                    requestHeaders["Cookie"] = cookie;
                }

                return requestHeaders;
            }
        }

        /// <summary>
        /// Result of the update call: the continuation sets StatusCode, and at most one Response
        /// property is filled, matching that code. Several Perform methods can fire for one reply;
        /// a 400, for example, runs both PerformIfResponseIs400 and PerformOnFailureResponse.
        /// </summary>
        public class UpdateSessionsStationsSubscriptionResponses
        {
            // 200 response.

            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            ///     Handler for 200 responses.
            /// </summary>
            /// <param name="handler">A handler that takes no parameters.</param>
            public void PerformIfResponseIs200(Action handler)
            {
                // Every Perform method returns quietly on a null handler, so callers can invoke
                // any of them without checking first.
                if (handler == null)
                {
                    return;
                }

                // Runs only on exactly 200; other 2xx codes such as 204 go to
                // PerformOnSuccessResponse and PerformDefault instead.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler();
            }

            // 400 response.

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            ///     Handler for 400 responses.
            /// </summary>
            /// <param name="handler">A handler that takes a single ERRORDATACONTRACT/application/json parameter.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                // Response400 can be null when the 400 reply had no readable body.
                handler(Response400);
            }

            // 401 response.

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            ///     Handler for 401 responses.
            /// </summary>
            /// <param name="handler">A handler that takes a single ERRORDATACONTRACT/application/json parameter.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                // The handler gets only the parsed body; the WWW-Authenticate value has to be read
                // from the WWW_Authenticate property.
                handler(Response401);
            }

            // 410 response.

            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            ///     Handler for 410 responses.
            /// </summary>
            /// <param name="handler">A handler that takes a single ERRORDATACONTRACT/application/json parameter.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                // Passes the parsed body of a 410 reply, or null when none was read.
                handler(Response410);
            }

            // 500 response.

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            ///     Handler for 500 responses.
            /// </summary>
            /// <param name="handler">A handler that takes a single ERRORDATACONTRACT/application/json parameter.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                // Passes the parsed body of a 500 reply, or null when none was read.
                handler(Response500);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeNum = (int) statusCode;

                // Treats the whole 2xx range as success: 200 and 204 give true, while 199 and 300
                // give false.
                return statusCodeNum >= 200 && statusCodeNum < 300;
            }

            /// <summary>
            ///     Handler for codes that indicate success.
            /// </summary>
            /// <param name="handler">A handler that takes an one of the HttpStatusCode parameter.</param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Any 2xx code fires this handler, including codes that have no dedicated method,
                // such as 201.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            ///     Handler for codes that do not indicate success.
            /// </summary>
            /// <param name="handler">A handler that takes an one of the HttpStatusCode parameter.</param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Fires for every code outside 2xx, listed or not; a 410, for example, runs both
                // this handler and PerformIfResponseIs410.
                if (IsSuccessStatusCode(StatusCode))
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            ///     Handler for any code that is not specified.
            /// </summary>
            /// <param name="handler">A handler that takes an one of the HttpStatusCode parameter.</param>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Skips the five codes that have their own PerformIf method, so 404, 302 or 201
                // reach the handler, but 400 does not.
                if (StatusCode == global::System.Net.HttpStatusCode.OK ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            // This is a handy reference to the HTTP status code, this is set no matter what code we received.
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        ///     Contains request parameters to use with the DeleteSessionsStationsSubscription method.
        /// </summary>
        public class DeleteSessionsStationsSubscriptionRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Same sessionId lookup and escaping as the update parameters; both calls target
                // the same path and differ only in HTTP method and body.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;

                if (sessionId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var requestUri = string.Format(CultureInfo.InvariantCulture,
                    "/icws/{0}/messaging/subscriptions/session/sessions-stations",
                    Uri.EscapeDataString(sessionId));

                // No query values are sent with the delete either.
                var queryString = GetQueryString();

                return webServiceUtility.CreateUri(requestUri, queryString);
            }

            private string GetQueryString()
            {
                var parameters = string.Empty;

                return parameters;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Builds the same optional CSRF token and cookie headers as the update call,
                // leaving out whichever is missing.
                var requestHeaders = new Dictionary<string, object>();

                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;

                if (iNINICWSCSRFToken != null)
                {
                    requestHeaders["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;

                if (cookie != null)
                {
                    requestHeaders["Cookie"] = cookie;
                }

                return requestHeaders;
            }
        }

        /// <summary>
        /// Result of the delete call; its expected success is 204 rather than 200, so a 200 reply
        /// counts as success but also falls through to PerformDefault.
        /// </summary>
        public class DeleteSessionsStationsSubscriptionResponses
        {
            // 204 response.

            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            ///     Handler for 204 responses.
            /// </summary>
            /// <param name="handler">A handler that takes no parameters.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                // A null handler is ignored here as in the update result.
                if (handler == null)
                {
                    return;
                }

                // Only 204 runs this handler; no body is read for it, so the handler takes no
                // argument.
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            // 400 response.

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            ///     Handler for 400 responses.
            /// </summary>
            /// <param name="handler">A handler that takes a single ERRORDATACONTRACT/application/json parameter.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                // Response400 is null when the 400 reply had no readable body.
                handler(Response400);
            }

            // 401 response.

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            ///     Handler for 401 responses.
            /// </summary>
            /// <param name="handler">A handler that takes a single ERRORDATACONTRACT/application/json parameter.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                // WWW-Authenticate for this reply lives on the WWW_Authenticate property, not in
                // the handler argument.
                handler(Response401);
            }

            // 410 response.

            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            ///     Handler for 410 responses.
            /// </summary>
            /// <param name="handler">A handler that takes a single ERRORDATACONTRACT/application/json parameter.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                // Passes the parsed 410 body, or null when none was read.
                handler(Response410);
            }

            // 500 response.

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            ///     Handler for 500 responses.
            /// </summary>
            /// <param name="handler">A handler that takes a single ERRORDATACONTRACT/application/json parameter.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                // Passes the parsed 500 body, or null when none was read.
                handler(Response500);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeNum = (int) statusCode;

                // Same 2xx range rule as the update result: 204 gives true, 410 gives false.
                return statusCodeNum >= 200 && statusCodeNum < 300;
            }

            /// <summary>
            ///     Handler for codes that indicate success.
            /// </summary>
            /// <param name="handler">A handler that takes an one of the HttpStatusCode parameter.</param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    return;
                }

                // Fires for any 2xx code, so a 204 runs both this handler and
                // PerformIfResponseIs204.
                handler(StatusCode);
            }

            /// <summary>
            ///     Handler for codes that do not indicate success.
            /// </summary>
            /// <param name="handler">A handler that takes an one of the HttpStatusCode parameter.</param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    return;
                }

                // Fires for every code outside 2xx, alongside any matching PerformIf handler.
                handler(StatusCode);
            }

            /// <summary>
            ///     Handler for any code that is not specified.
            /// </summary>
            /// <param name="handler">A handler that takes an one of the HttpStatusCode parameter.</param>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // The dedicated set here has 204 in place of 200, so a 200 or 404 reply reaches
                // the handler and a 204 does not.
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            // This is a handy reference to the HTTP status code, this is set no matter what code we received.
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
