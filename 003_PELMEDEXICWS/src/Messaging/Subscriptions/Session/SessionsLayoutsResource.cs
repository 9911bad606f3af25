using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Session;
using PELMEDEX.ICWS.Common;
using System.Globalization;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Session
{
    /// <summary>
    /// Resource of type SessionsLayoutsResource for session domain.
    /// </summary>
    public class SessionsLayoutsResource : IResource
    {
        /// <summary>
        /// Web service utility.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="SessionsLayoutsResource"/> class.
        /// </summary>
        /// <param name="webServiceUtility">Web service utility.</param>
        public SessionsLayoutsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Parameters class for UpdateSessionsLayoutsSubscription.
        /// </summary>
        public class UpdateSessionsLayoutsSubscriptionRequestParameters
        {
            /// <summary>
            /// Gets the URI.
            /// </summary>
            /// <param name="webServiceUtility">The web service utility.</param>
            /// <returns>The URI.</returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as" cast turns a value of the wrong type into null, so it is rejected the
                // same way as a missing one.
                var strValue_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (strValue_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Escaping keeps the session id as a single path segment. For example, "a/b"
                // becomes "a%2Fb" rather than adding a segment. The invariant culture keeps the
                // format independent of the thread's locale.
                string resourceUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/session/sessions-layouts", Uri.EscapeDataString(strValue_sessionId));

                // An empty query string is passed, because this resource defines no query
                // parameters.
                return webServiceUtility.CreateUri(resourceUri, this.GetQueryString());
            }

            /// <summary>
            /// Gets the query string.
            /// </summary>
            /// <returns>The query string.</returns>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Gets the header parameters.
            /// </summary>
            /// <param name="webServiceUtility">The web service utility.</param>
            /// <returns>The header parameters.</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string, object>();
                // Each header is added only when the session holds a string value for it. A
                // missing value means the request goes out without that header rather than with an
                // empty one.
                var strValue_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (strValue_PELMEDEX_ICWS_CSRF_Token != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = strValue_PELMEDEX_ICWS_CSRF_Token;
                }

                // The cookie is optional here in the same way. Its absence is left for the server
                // to reject, for example with 401.
                var strValue_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (strValue_Cookie != null)
                {
                    parameters["Cookie"] = strValue_Cookie;
                }

                return parameters;
            }
        }

        /// <summary>
        /// Response class for UpdateSessionsLayoutsSubscription.
        /// </summary>
        public class UpdateSessionsLayoutsSubscriptionResponses
        {
            /// <summary>
            /// Gets or sets the unauthorized header (WWW-Authenticate).
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Use lambda expression to define code that is executed only for 200.
            /// </summary>
            /// <param name="handler">The delegate to execute for case 200.</param>
            public void PerformIfResponseIs200(Action handler)
            {
                // A null handler is ignored rather than thrown on. This lets callers chain every
                // Perform method and pass only the ones they need.
                if (handler == null)
                {
                    return;
                }

                // Only an exact 200 matches. Another 2xx reaches PerformOnSuccessResponse and
                // PerformDefault instead.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler();
            }

            /// <summary>
            /// Gets or sets the 400 response.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Use lambda expression to define code that is executed only for 400.
            /// </summary>
            /// <param name="handler">The delegate to execute for case 400.</param>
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

                // Response400 may be null when the server sent no body.
                handler(Response400);
            }

            /// <summary>
            /// Gets or sets the 401 response.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Use lambda expression to define code that is executed only for 401.
            /// </summary>
            /// <param name="handler">The delegate to execute for case 401.</param>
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

                // Response401 may be null. WWW_Authenticate is set separately from the body.
                handler(Response401);
            }

            /// <summary>
            /// Gets or sets the 410 response.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Use lambda expression to define code that is executed only for 410.
            /// </summary>
            /// <param name="handler">The delegate to execute for case 410.</param>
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
            /// Gets or sets the 500 response.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Use lambda expression to define code that is executed only for 500.
            /// </summary>
            /// <param name="handler">The delegate to execute for case 500.</param>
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
            /// Check if HTTP status code indicates success, 200 through 299.
            /// </summary>
            /// <param name="statusCode">The status code to check.</param>
            /// <returns>True if statusCode is between 200 and 299 inclusive.</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int)statusCode;
                // The upper bound is exclusive. For example, 204 gives true and 300 gives false,
                // so redirects count as failures.
                return (statusCodeValue >= 200 && statusCodeValue < 300);
            }

            /// <summary>
            /// Use lambda expression to define code that is executed only if the
            /// response status code is between 200 and 299 inclusive.
            /// </summary>
            /// <param name="handler">The delegate to execute for any successful status code.</param>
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
            /// Use lambda expression to define code that is only executed 
            /// if the response status is not between 200 and 299 inclusive.
            /// </summary>
            /// <param name="handler">The delegate to execute.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Every non-2xx status, whether listed or not, reaches this handler. A 400
                // therefore triggers both this and PerformIfResponseIs400.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Use lambda expression to define code that is executed only if the
            /// response status code is not defined in the resource.
            /// </summary>
            /// <param name="handler">The delegate to execute.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // These are exactly the statuses that have a specific Perform method. Any other
                // status, such as 204 or 404, goes to the handler. A status outside this list can
                // still also reach the success or failure handler.
                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone ||
                    StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Gets or sets status code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Updates the list of notifications the sessions layouts subscription monitors. These notifications indicate when the session's layout has changed. Send only one request at
        /// a time. Sending a new request cancels the previous request. The body must include the full list of the subscriptions because each request replaces the entire list.
        /// </summary>
        /// <returns>Detailed response.</returns>
        public Task<UpdateSessionsLayoutsSubscriptionResponses> UpdateSessionsLayoutsSubscription(
			UpdateSessionsLayoutsSubscriptionRequestParameters requestParameters, SessionsLayoutsSubscriptionDataContract request)
        {
            // Argument checks and the URI and header building below run synchronously. Their
            // exceptions are thrown to the caller directly rather than surfacing through the
            // returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // This holds -1 until a response arrives and then the numeric status used by the
            // switch.
            var statusCode = -1;

			var resourceUri = requestParameters.GetUri(_WebServiceUtility);
			var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

            // The request body is serialized once, before the call starts. The server replaces the
            // whole list with it, so it must hold every subscription wanted, not only additions.
            var task = _WebServiceUtility.CallAsync(resourceUri, "PUT", request.SerializeToJson(), headers);

            // The continuation is not cancellable and runs on the default scheduler, so response
            // parsing never depends on the caller's synchronization context. ExecuteSynchronously
            // lets it run inline on the thread that completes the call.
            return task.ContinueWith(
                t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrowing the antecedent's AggregateException faults the returned task,
                        // so callers see the original error wrapped one level deeper when they
                        // await or read Result. The fallback keeps the throw non-null in case a
                        // faulted task reports no exception.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block exits, including the early returns
                    // inside the switch. Everything the caller needs, such as the status, the
                    // header and the parsed error body, is copied into the responses object first.
                    // If the antecedent was canceled, reading Result throws here and faults the
                    // returned task.
                    using (var r = t.Result)
                    {
                        var responses = new UpdateSessionsLayoutsSubscriptionResponses();

                        responses.StatusCode = r.StatusCode;
                        statusCode = (int)r.StatusCode;

                        // Only the documented error statuses have a body parsed. Every other
                        // status, 200 included, returns a responses object with just StatusCode
                        // set.
                        switch (statusCode)
                        {
                            case 400:
                                var response400_jsonResponse = r.ReadResponseAsString();
                                // A null body falls through to break and then to the final return.
                                // The status code is still set, but Response400 stays null, so a
                                // 400 handler receives null.
                                if (response400_jsonResponse != null)
                                {
                                    var response400_object = Common.ErrorDataContract.CreateFromJson(response400_jsonResponse);
                                    responses.Response400 = response400_object;
                                    return responses;
                                }

                                break;
                            case 401:
                                // The header is read before the body so it is kept even when the
                                // body is null and the case falls through to break.
                                responses.WWW_Authenticate = r.GetHeader("WWW-Authenticate");
                                var response401_jsonResponse = r.ReadResponseAsString();
                                // With a null body, Response401 stays null but WWW_Authenticate
                                // may still be set.
                                if (response401_jsonResponse != null)
                                {
                                    var response401_object = Common.ErrorDataContract.CreateFromJson(response401_jsonResponse);
                                    responses.Response401 = response401_object;
                                    return responses;
                                }

                                break;
                            case 410:
                                var response410_jsonResponse = r.ReadResponseAsString();
                                // With a null body, Response410 stays null and the 410 handler is
                                // passed null.
                                if (response410_jsonResponse != null)
                                {
                                    var response410_object = Common.ErrorDataContract.CreateFromJson(response410_jsonResponse);
                                    responses.Response410 = response410_object;
                                    return responses;
                                }

                                break;
                            case 500:
                                // With a null body, Response500 stays null and the 500 handler is
                                // passed null.
                                var response500_jsonResponse = r.ReadResponseAsString();
                                if (response500_jsonResponse != null)
                                {
                                    var response500_object = Common.ErrorDataContract.CreateFromJson(response500_jsonResponse);
                                    responses.Response500 = response500_object;
                                    return responses;
                                }

                                break;
                        }

                        return responses;
                    }
                },
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
        }

        /// <summary>
        /// Parameters class for DeleteSessionsLayoutsSubscription.
        /// </summary>
        public class DeleteSessionsLayoutsSubscriptionRequestParameters
        {
            /// <summary>
            /// Gets the URI.
            /// </summary>
            /// <param name="webServiceUtility">The web service utility.</param>
            /// <returns>The URI.</returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A non-string session parameter becomes null through the "as" cast and is
                // rejected as missing.
                var strValue_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (strValue_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The escaped session id stays one path segment, and the invariant culture keeps
                // the formatting locale-independent.
                string resourceUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/session/sessions-layouts", Uri.EscapeDataString(strValue_sessionId));

                return webServiceUtility.CreateUri(resourceUri, this.GetQueryString());
            }

            /// <summary>
            /// Gets the query string.
            /// </summary>
            /// <returns>The query string.</returns>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Gets the header parameters.
            /// </summary>
            /// <param name="webServiceUtility">The web service utility.</param>
            /// <returns>The header parameters.</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string, object>();
                // A header is sent only when the session holds a string for it. Missing values are
                // omitted rather than sent empty.
                var strValue_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (strValue_PELMEDEX_ICWS_CSRF_Token != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = strValue_PELMEDEX_ICWS_CSRF_Token;
                }

                var strValue_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (strValue_Cookie != null)
                {
                    parameters["Cookie"] = strValue_Cookie;
                }

                return parameters;
            }
        }

        /// <summary>
        /// Response class for DeleteSessionsLayoutsSubscription.
        /// </summary>
        public class DeleteSessionsLayoutsSubscriptionResponses
        {
            /// <summary>
            /// Gets or sets the unauthorized header (WWW-Authenticate).
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Use lambda expression to define code that is executed only for 204.
            /// </summary>
            /// <param name="handler">The delegate to execute for case 204.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Only an exact 204 matches. A 200 from this call goes to PerformOnSuccessResponse
                // and PerformDefault.
                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            /// <summary>
            /// Gets or sets the 400 response.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Use lambda expression to define code that is executed only for 400.
            /// </summary>
            /// <param name="handler">The delegate to execute for case 400.</param>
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
            /// Gets or sets the 401 response.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Use lambda expression to define code that is executed only for 401.
            /// </summary>
            /// <param name="handler">The delegate to execute for case 401.</param>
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

            /// <summary>
            /// Gets or sets the 410 response.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Use lambda expression to define code that is executed only for 410.
            /// </summary>
            /// <param name="handler">The delegate to execute for case 410.</param>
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
            /// Gets or sets the 500 response.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Use lambda expression to define code that is executed only for 500.
            /// </summary>
            /// <param name="handler">The delegate to execute for case 500.</param>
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
            /// Check if HTTP status code indicates success, 200 through 299.
            /// </summary>
            /// <param name="statusCode">The status code to check.</param>
            /// <returns>True if statusCode is between 200 and 299 inclusive.</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int)statusCode;
                // For example, 200 and 299 pass, while 199 and 300 do not.
                return (statusCodeValue >= 200 && statusCodeValue < 300);
            }

            /// <summary>
            /// Use lambda expression to define code that is executed only if the
            /// response status code is between 200 and 299 inclusive.
            /// </summary>
            /// <param name="handler">The delegate to execute for any successful status code.</param>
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
            /// Use lambda expression to define code that is only executed 
            /// if the response status is not between 200 and 299 inclusive.
            /// </summary>
            /// <param name="handler">The delegate to execute.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Any non-2xx status runs this, in addition to the matching specific handler.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Use lambda expression to define code that is executed only if the
            /// response status code is not defined in the resource.
            /// </summary>
            /// <param name="handler">The delegate to execute.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list mirrors the specific Perform methods. A 200 here is not listed, so it
                // reaches both this handler and PerformOnSuccessResponse.
                if (StatusCode == HttpStatusCode.NoContent ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone ||
                    StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Gets or sets status code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Removes all notifications sent by the sessions layouts subscription.
        /// </summary>
        /// <returns>Detailed response.</returns>
        public Task<DeleteSessionsLayoutsSubscriptionResponses> DeleteSessionsLayoutsSubscription(
			DeleteSessionsLayoutsSubscriptionRequestParameters requestParameters)
        {
            // These checks, and the URI and header building, throw synchronously instead of
            // faulting the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // This holds -1 until a response arrives and then the numeric status used by the
            // switch.
            var statusCode = -1;

			var resourceUri = requestParameters.GetUri(_WebServiceUtility);
			var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

            // DELETE sends no body. The session is identified by the URI path alone.
            var task = _WebServiceUtility.CallAsync(resourceUri, "DELETE", null, headers);

            // The continuation is not cancellable and runs on the default scheduler, inline where
            // possible. It never captures the caller's context.
            return task.ContinueWith(
                t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrowing the antecedent's AggregateException faults the returned task,
                        // so callers see the original error wrapped one level deeper. The fallback
                        // keeps the throw non-null.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed on every exit path, so the status, header and error
                    // body are copied out before leaving. A canceled antecedent makes Result throw
                    // here.
                    using (var r = t.Result)
                    {
                        var responses = new DeleteSessionsLayoutsSubscriptionResponses();

                        responses.StatusCode = r.StatusCode;
                        statusCode = (int)r.StatusCode;

                        // Only the documented error statuses are parsed. 204 and any other status
                        // return only StatusCode.
                        switch (statusCode)
                        {
                            case 400:
                                var response400_jsonResponse = r.ReadResponseAsString();
                                // A null body leaves Response400 null while StatusCode is still
                                // 400, so the 400 handler receives null.
                                if (response400_jsonResponse != null)
                                {
                                    var response400_object = Common.ErrorDataContract.CreateFromJson(response400_jsonResponse);
                                    responses.Response400 = response400_object;
                                    return responses;
                                }

                                break;
                            case 401:
                                // The header is captured first so it survives even when no body is
                                // returned.
                                responses.WWW_Authenticate = r.GetHeader("WWW-Authenticate");
                                var response401_jsonResponse = r.ReadResponseAsString();
                                if (response401_jsonResponse != null)
                                {
                                    var response401_object = Common.ErrorDataContract.CreateFromJson(response401_jsonResponse);
                                    responses.Response401 = response401_object;
                                    return responses;
                                }

                                break;
                            case 410:
                                var response410_jsonResponse = r.ReadResponseAsString();
                                if (response410_jsonResponse != null)
                                {
                                    var response410_object = Common.ErrorDataContract.CreateFromJson(response410_jsonResponse);
                                    responses.Response410 = response410_object;
                                    return responses;
                                }

                                break;
                            case 500:
                                var response500_jsonResponse = r.ReadResponseAsString();
                                if (response500_jsonResponse != null)
                                {
                                    var response500_object = Common.ErrorDataContract.CreateFromJson(response500_jsonResponse);
                                    responses.Response500 = response500_object;
                                    return responses;
                                }

                                break;
                        }

                        return responses;
                    }
                },
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
        }
    }
}
