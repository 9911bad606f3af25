/*
 * Creates and deletes a queue-columns configuration subscription on a remote web service, one HTTP
 * call per operation. The two request-parameter classes build the request URI from the session id
 * and SubscriptionId, and build the headers from session values held by the shared
 * IWebServiceUtility. The resource methods send the call with PUT (carrying a JSON body) or DELETE
 * (with no body), then copy the HTTP status into a responses object in a continuation. Some error
 * statuses also get their JSON error body parsed. Callers inspect the result through that object's
 * Perform* methods, each of which runs its handler only when the stored status matches its
 * condition.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
    /// <summary>
    /// Holds no per-request state, so the same instance can serve several calls; each call builds
    /// its own responses object inside the method.
    /// </summary>
    public class QueueColumnsResource:IResource
    {
        /// <summary>
        /// Supplies session parameters, URI construction and the asynchronous HTTP call for both
        /// operations and for the nested parameter classes.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        public QueueColumnsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        /// <summary>
        /// Builds the URI and headers, starts the PUT, and returns a task that completes once the
        /// status and any error body have been copied into a CreateSubscriptionResponses.
        /// </summary>
        public global::System.Threading.Tasks.Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, ConfigObjectSubscriptionDataContract request)
        {
            // The null checks throw at once on the calling thread rather than producing a faulted
            // task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request==null)
            {
                throw new ArgumentNullException("request");
            }
            // Captured by the continuation closure and overwritten there with the numeric status,
            // which the switch below uses to pick a case.
            var statusCode = -1;
            try
            {
                var responses = new CreateSubscriptionResponses();
                // GetUri throws ArgumentException here, synchronously, when the session id or
                // SubscriptionId is missing, so no HTTP call is made in that case.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request contract is serialized to JSON and sent as the PUT body, together
                // with whatever CSRF-token and cookie headers GetHeaderParameters found.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                // CancellationToken.None means the continuation cannot be cancelled.
                // ExecuteSynchronously lets it run on the thread that completes the call where
                // possible. TaskScheduler.Default keeps it off any scheduler captured from the
                // caller.
                return task.ContinueWith(t =>
                {
                    // Rethrowing the antecedent's AggregateException faults the returned task,
                    // with that aggregate nested inside the continuation's own exception.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The using block disposes the response on every path out of the switch,
                    // including the early returns, so the body must be read inside it.
                    using (var result = t.Result)
                    {
                        responses.StatusCode = result.StatusCode;
                        statusCode = (int)result.StatusCode;

                        // The body is parsed only for 404, 500, 400, 401 and 410. Every other
                        // status, including success, skips the switch and leaves just StatusCode
                        // set.
                        switch (statusCode)
                        {
                            case 404:
                                {
                                    var data = result.ReadResponseAsString();
                                    // A null body breaks out of the switch instead of parsing. The
                                    // method still returns responses with StatusCode 404, but
                                    // Response404 stays null and PerformIfResponseIs404 then hands
                                    // its handler null.
                                    if (data == null)
                                    {
                                        break;
                                    }
                                    var error404 = ErrorDataContract.CreateFromJson(data);
                                    responses.Response404 = error404;
                                    return responses;
                                }

                            case 500:
                                {
                                    var data = result.ReadResponseAsString();
                                    if (data == null)
                                    {
                                        break;
                                    }
                                    var error500 = ErrorDataContract.CreateFromJson(data);
                                    responses.Response500 = error500;
                                    return responses;
                                }

                            case 400:
                                {
                                    var data = result.ReadResponseAsString();
                                    if (data == null)
                                    {
                                        break;
                                    }
                                    var error400 = ErrorDataContract.CreateFromJson(data);
                                    responses.Response400 = error400;
                                    return responses;
                                }

                            // For 401 the WWW-Authenticate header is read before the body. It is
                            // therefore kept even when the body is null and the case breaks early.
                            case 401:
                                {
                                    responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
                                    var data = result.ReadResponseAsString();
                                    if (data == null)
                                    {
                                        break;
                                    }
                                    var error401 = ErrorDataContract.CreateFromJson(data);
                                    responses.Response401 = error401;
                                    return responses;
                                }

                            case 410:
                                {
                                    var data = result.ReadResponseAsString();
                                    if (data == null)
                                    {
                                        break;
                                    }
                                    var error410 = ErrorDataContract.CreateFromJson(data);
                                    responses.Response410 = error410;
                                    return responses;
                                }

                        }
                    }
                    // Reached for unlisted statuses, such as 200 or 403, and for listed ones whose
                    // body was null. In both cases only StatusCode, plus WWW_Authenticate for 401,
                    // is populated.
                    return responses;
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack. Only exceptions raised before
                // ContinueWith returns reach this block; failures inside the continuation travel
                // through the task instead.
                throw;
            }
        }
        /// <summary>
        /// Follows the same flow as CreateSubscription but sends DELETE and fills a
        /// DeleteSubscriptionResponses. A null request-parameters object throws synchronously.
        /// </summary>
        public global::System.Threading.Tasks.Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            var statusCode = -1;
            try
            {
                var responses = new DeleteSubscriptionResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE carries no body, so null is passed as the content and only the URI and
                // headers identify the subscription.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // Disposal and the status-to-case mapping below match CreateSubscription
                    // exactly. A change to one method's error handling needs the same change in
                    // the other.
                    using (var result = t.Result)
                    {
                        responses.StatusCode = result.StatusCode;
                        statusCode = (int)result.StatusCode;

                        switch (statusCode)
                        {
                            case 404:
                                {
                                    var data = result.ReadResponseAsString();
                                    if (data == null)
                                    {
                                        break;
                                    }
                                    var error404 = ErrorDataContract.CreateFromJson(data);
                                    responses.Response404 = error404;
                                    return responses;
                                }

                            case 500:
                                {
                                    var data = result.ReadResponseAsString();
                                    if (data == null)
                                    {
                                        break;
                                    }
                                    var error500 = ErrorDataContract.CreateFromJson(data);
                                    responses.Response500 = error500;
                                    return responses;
                                }

                            case 400:
                                {
                                    var data = result.ReadResponseAsString();
                                    if (data == null)
                                    {
                                        break;
                                    }
                                    var error400 = ErrorDataContract.CreateFromJson(data);
                                    responses.Response400 = error400;
                                    return responses;
                                }

                            case 401:
                                {
                                    // As with create, the challenge header is captured before the
                                    // body check, so a 401 with an empty body still exposes
                                    // WWW_Authenticate.
                                    responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
                                    var data = result.ReadResponseAsString();
                                    if (data == null)
                                    {
                                        break;
                                    }
                                    var error401 = ErrorDataContract.CreateFromJson(data);
                                    responses.Response401 = error401;
                                    return responses;
                                }

                            case 410:
                                {
                                    var data = result.ReadResponseAsString();
                                    if (data == null)
                                    {
                                        break;
                                    }
                                    var error410 = ErrorDataContract.CreateFromJson(data);
                                    responses.Response410 = error410;
                                    return responses;
                                }

                        }
                    }
                    // Unlisted statuses, including the expected 204, return with only StatusCode
                    // set.
                    return responses;
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Turns SubscriptionId and the stored session values into the URI and headers for the PUT.
        /// SubscriptionId must be set before CreateSubscription is called.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            /// <summary>
            /// Must be non-null, or GetUri throws. The value is percent-escaped into a single path
            /// segment.
            /// </summary>
            public string SubscriptionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id comes from session state, not from this object. A missing value
                // or a non-string value is rejected by the type test below.
                object sessionId = webServiceUtility.GetSessionParameter("sessionId");
                if (!(sessionId is string))
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string subscriptionId = SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // Each value is escaped with Uri.EscapeDataString, so a subscription id "a/b"
                // becomes "a%2Fb" and cannot add an extra path level. InvariantCulture keeps the
                // formatting independent of the thread culture.
                var uriStringPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/queue-columns/{1}",  Uri.EscapeDataString((string)sessionId),  Uri.EscapeDataString(subscriptionId));

                // The path and the query string from GetQueryString are combined into the final
                // Uri by the utility.
                return webServiceUtility.CreateUri(uriStringPath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Unlike the session id, these two headers are optional. A value that is absent or not
            /// a string is left out without error, so the dictionary may be empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string, object>();
                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFToken != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    parameters["Cookie"] = cookie;
                }
                return parameters;
            }
        }

        /// <summary>
        /// Records the status of a create call, plus error contracts for 400, 401, 404, 410 and 500
        /// when those came with a body. Exposes callback methods that let callers react per status
        /// without switching on StatusCode themselves.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// Set only for a 401 response. It stays null for every other status, and also when the
            /// server sent no such header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Fires only for exactly 200. Another 2xx status such as 201 does not trigger it but
            /// does trigger PerformOnSuccessResponse and PerformDefault.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Filled only when the status was 404 and the response body was non-null; otherwise it
            /// stays null.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                // The handler can receive null when the 404 response had no body.
                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }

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
                handler(Response500);
            }

            internal ErrorDataContract Response400 { get; set; }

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
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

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
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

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
                handler(Response410);
            }

            /// <summary>
            /// Treats the half-open range 200 to 299 as success. For example, 204 gives 200 &lt;=
            /// 204 &amp;&amp; 300 &gt; 204, which is true, while 300 and 199 are both false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int num = (int)statusCode;
                return 200 <= num && 300 > num;
            }

            /// <summary>
            /// Several Perform* methods can fire for one response. A 200 triggers both
            /// PerformIfResponseIs200 and this method.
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
            /// Catches every non-2xx status, including the specific ones above. A 404, for example,
            /// fires both this and PerformIfResponseIs404.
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
            /// Fires only for statuses that have no dedicated Perform method. For example, 403 or
            /// 201 call the handler, while 200, 400, 401, 404, 410 and 500 do not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                    {
                        if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                        {
                            if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                            {
                                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                                {
                                    if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                                    {
                                        handler(StatusCode);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Defaults to 0 until set. IsSuccessStatusCode counts 0 as failure and PerformDefault
            /// would pass it through, so unpopulated instances look like an unhandled failure.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Same URI and header rules as the create parameters. The same path is used, and the HTTP
        /// verb is what distinguishes deletion.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            /// <summary>
            /// Required. A null value makes GetUri throw ArgumentException before any request is
            /// sent.
            /// </summary>
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Throws on a missing or non-string session id first, then on a null SubscriptionId,
            /// so the first failing check decides which parameter name the exception reports.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                object sessionId = webServiceUtility.GetSessionParameter("sessionId");
                if (!(sessionId is string))
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string subscriptionId = SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // Identical to the create path, for example ".../queue-columns/abc" for
                // subscription id "abc", with both segments escaped.
                var uriStringPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/queue-columns/{1}",  Uri.EscapeDataString((string)sessionId),  Uri.EscapeDataString(subscriptionId));

                return webServiceUtility.CreateUri(uriStringPath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Headers are copied from session state only when present as strings. Nothing here
            /// inspects or validates their contents.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string, object>();
                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFToken != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    parameters["Cookie"] = cookie;
                }
                return parameters;
            }
        }

        /// <summary>
        /// Same structure as CreateSubscriptionResponses, except that the expected success status
        /// is 204 No Content rather than 200.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Fires only for exactly 204. A 200 reply to the DELETE skips this handler but fires
            /// PerformOnSuccessResponse and PerformDefault.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Stays null unless the status was 404 and a body was returned.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }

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
                handler(Response500);
            }

            internal ErrorDataContract Response400 { get; set; }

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
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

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
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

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
                handler(Response410);
            }

            /// <summary>
            /// Same 200 to 299 rule as on the create responses, so 204 counts as success.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int num = (int)statusCode;
                return 200 <= num && 300 > num;
            }

            /// <summary>
            /// Can fire alongside PerformIfResponseIs204 for the same 204 response.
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
            /// Fires alongside the matching PerformIfResponseIsNNN for any of the listed error
            /// statuses.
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
            /// The excluded set is 204, 404, 500, 400, 401 and 410. A 200 or 403, for example,
            /// reaches the handler.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                    {
                        if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                        {
                            if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                            {
                                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                                {
                                    if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                                    {
                                        handler(StatusCode);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Assigned by DeleteSubscription before the task completes. A caller-created instance
            /// keeps 0, which the checks above treat as a failure with no dedicated handler.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
