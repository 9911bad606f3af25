/*
 * Sends PUT and DELETE requests for a session's statistic catalog subscription and turns each HTTP
 * reply into a typed result object. Each public method checks its arguments and asks its nested
 * parameter class for the URI and headers, which are both drawn from session values held by the
 * injected utility. It then starts an asynchronous call and attaches a continuation that records
 * the status code and, for the documented codes, deserializes the body. The result classes hold
 * that status code plus at most one payload, and they offer handler methods so callers can branch
 * on the status after the task completes. Both requests target the same path and differ only in
 * verb and body.
 */
namespace PELMEDEX.ICWS.Messaging.Subscriptions.Statistics
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Threading;
    using global::System.Threading.Tasks;

    using PELMEDEX.ICWS.Common;
    using PELMEDEX.ICWS.Statistics;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Keeps only the injected utility as state. Every call creates its own result object, URI and
    /// header dictionary, so separate calls share nothing but that utility.
    /// </summary>
    public class StatisticCatalogResource : IResource
    {
        /// <summary>
        /// Supplies the session values (session id, CSRF token, cookie), builds URIs and performs
        /// the HTTP call itself, so both request methods and both parameter classes depend on it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="StatisticCatalogResource"/> class.
        /// </summary>
        public StatisticCatalogResource(IWebServiceUtility webServiceUtility)
        {
            // Stored without a null check, so a null utility only shows up when a request method
            // first uses it.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// <para>Update the set of counters that should be sent to the ICWS session by sending a new <see cref="StatisticCatalogSubscriptionDataContract">StatisticCatalogSubscriptionDataContract</see>.</para>
        /// </summary>
        /// <param name="requestParameters">The request parameter container.</param>
        /// <param name="request">The container containing request parameters to be passed to the endpoint
        /// </param>
        public Task<UpdateStatisticCatalogSubscriptionResponses> UpdateStatisticCatalogSubscription(UpdateStatisticCatalogSubscriptionRequestParameters requestParameters, StatisticCatalogSubscriptionDataContract request)
        {
            // Both argument checks run before any work is done, so a null argument throws directly
            // from the call instead of faulting the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Captured by the continuation below, which sets it to the integer form of the
            // response status before switching on it.
            var statusCode = -1;

            // Everything up to ContinueWith runs on the caller's thread. An ArgumentException from
            // GetUri for a missing session id is therefore thrown by this method itself, and the
            // catch passes it on unchanged.
            try
            {
                var responses = new UpdateStatisticCatalogSubscriptionResponses();
                // The URI and headers are read from the utility's session values at call time, not
                // when the task completes.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);


                // The request body is the contract's JSON form, produced before the call starts.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);


                // The continuation runs on whatever thread completes the call
                // (ExecuteSynchronously), uses the default scheduler rather than any ambient one,
                // and cannot be cancelled. Anything it throws faults the returned task.
                return task.ContinueWith(t =>
                {
                    // A faulted call is rethrown as its AggregateException, so a caller awaiting
                    // the returned task sees that AggregateException rather than the exception
                    // inside it. A cancelled call is not IsFaulted; reading t.Result then throws,
                    // which also faults the returned task.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block exits, so every body has to be read
                    // inside it. The result object keeps only the deserialized contracts and the
                    // header value.
                    using (var response = t.Result)
                    {
                        // StatusCode is recorded before the switch so that every outcome,
                        // including unlisted codes and empty bodies, still carries it for the
                        // Perform methods.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Each listed code deserializes its body into the matching property. If
                        // the body string is null, the case breaks and the same object is returned
                        // with only StatusCode set, leaving that property null. For example, a 404
                        // matches no case and yields StatusCode 404 with every payload null.
                        switch (statusCode)
                        {
                        // Only a 200 reply is parsed as a subscription response; all of the error
                        // codes share ErrorDataContract.
                        case 200 /* OK */:
                            {
                                var contents200 = response.ReadResponseAsString();
                                if (contents200 != null)
                                {
                                    var dataContractContents200 = StatisticCatalogSubscriptionResponseDataContract.CreateFromJson(contents200);
                                    responses.Response200 = dataContractContents200;
                                    return responses;
                                }
                            }
                            break;
                        case 400 /* Bad Request */:
                            {
                                var contents400 = response.ReadResponseAsString();
                                if (contents400 != null)
                                {
                                    var dataContractContents400 = ErrorDataContract.CreateFromJson(contents400);
                                    responses.Response400 = dataContractContents400;
                                    return responses;
                                }
                            }
                            break;
                        case 401 /* Unauthorized */:
                            {
                                // The challenge header is copied before the body is read, so it is
                                // kept even when the 401 body is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var contents401 = response.ReadResponseAsString();
                                if (contents401 != null)
                                {
                                    var dataContractContents401 = ErrorDataContract.CreateFromJson(contents401);
                                    responses.Response401 = dataContractContents401;
                                    return responses;
                                }
                            }
                            break;
                        case 410 /* Gone */:
                            {
                                var contents410 = response.ReadResponseAsString();
                                if (contents410 != null)
                                {
                                    var dataContractContents410 = ErrorDataContract.CreateFromJson(contents410);
                                    responses.Response410 = dataContractContents410;
                                    return responses;
                                }
                            }
                            break;
                        case 500 /* Internal Server Error */:
                            {
                                var contents500 = response.ReadResponseAsString();
                                if (contents500 != null)
                                {
                                    var dataContractContents500 = ErrorDataContract.CreateFromJson(contents500);
                                    responses.Response500 = dataContractContents500;
                                    return responses;
                                }
                            }
                            break;
                        }
                        // Reached for unlisted codes and for listed codes whose body was null.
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
        /// <para>Delete your existing StatisticCatalogChanged subscription.</para>
        /// </summary>
        /// <param name="requestParameters">The request parameter container.</param>
        public Task<DeleteStatisticCatalogSubscriptionResponses> DeleteStatisticCatalogSubscription(DeleteStatisticCatalogSubscriptionRequestParameters requestParameters)
        {
            // Same rule as the update method: a null argument throws from the call itself, before
            // any request starts.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new DeleteStatisticCatalogSubscriptionResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);


                // A DELETE carries no body, so the payload argument is null.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);


                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // There is no 204 case. A successful delete falls through to the final
                        // return with only StatusCode set, and that is exactly what
                        // PerformIfResponseIs204 checks.
                        switch (statusCode)
                        {
                        case 400 /* Bad Request */:
                            {
                                var contents400 = response.ReadResponseAsString();
                                if (contents400 != null)
                                {
                                    var dataContractContents400 = ErrorDataContract.CreateFromJson(contents400);
                                    responses.Response400 = dataContractContents400;
                                    return responses;
                                }
                            }
                            break;
                        case 401 /* Unauthorized */:
                            {
                                // As with the update request, the header is taken before the body,
                                // so it survives a null 401 body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var contents401 = response.ReadResponseAsString();
                                if (contents401 != null)
                                {
                                    var dataContractContents401 = ErrorDataContract.CreateFromJson(contents401);
                                    responses.Response401 = dataContractContents401;
                                    return responses;
                                }
                            }
                            break;
                        case 410 /* Gone */:
                            {
                                var contents410 = response.ReadResponseAsString();
                                if (contents410 != null)
                                {
                                    var dataContractContents410 = ErrorDataContract.CreateFromJson(contents410);
                                    responses.Response410 = dataContractContents410;
                                    return responses;
                                }
                            }
                            break;
                        case 500 /* Internal Server Error */:
                            {
                                var contents500 = response.ReadResponseAsString();
                                if (contents500 != null)
                                {
                                    var dataContractContents500 = ErrorDataContract.CreateFromJson(contents500);
                                    responses.Response500 = dataContractContents500;
                                    return responses;
                                }
                            }
                            break;
                        }
                        // Reached for 204 and any other unlisted code, and for listed codes whose
                        // body was null.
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
        /// <para>Container for parameters to the UpdateStatisticCatalogSubscription method.</para>
        /// </summary>
        public class UpdateStatisticCatalogSubscriptionRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // This class has no fields; the session id comes from the utility. Because of the
                // as-string cast, a non-string value is treated the same as a missing one and
                // raises the same ArgumentException.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Escaping keeps the id inside one path segment: an id of "a/b" becomes "a%2Fb" in
                // the second segment instead of adding a segment. InvariantCulture keeps the
                // formatting independent of the current culture.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/statistics/statistic-catalog", Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                // This request defines no query parameters, so CreateUri receives an empty query
                // string.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A new dictionary is created on each call. Each header is added only when its
                // session value is a non-null string, so with neither value present the dictionary
                // comes back empty.
                var headerParameters = new Dictionary<string, object>();


                // The same name serves as both the session key and the header name.
                var PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                }

                // The cookie string is passed as a raw header value, taken as-is from the session.
                var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
                    headerParameters["Cookie"] = Cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// <para>Container for possible responses from the UpdateStatisticCatalogSubscription method.</para>
        /// </summary>
        public class UpdateStatisticCatalogSubscriptionResponses
        {
            /// <summary>
            /// Set only in the 401 branch of the request method; null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// The payload properties are internal, so callers outside the assembly reach them only
            /// through the matching Perform method.
            /// </summary>
            internal StatisticCatalogSubscriptionResponseDataContract Response200 { get; set; }

            /// <summary>
            /// Each PerformIfResponseIs method ignores a null handler, compares StatusCode with its
            /// code and passes the stored payload. That payload can be null when the matching reply
            /// had no body.
            /// </summary>
            public void PerformIfResponseIs200(Action<StatisticCatalogSubscriptionResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                handler(Response200);
            }

            /// <summary>
            /// Filled only when a 400 reply had a body.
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
            /// Treats 200 through 299 as success: 204 gives true and 302 gives false. A StatusCode
            /// that was never assigned is 0 and counts as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int)statusCode;
                return numericStatusCode >= 200 && numericStatusCode < 300;
            }

            /// <summary>
            /// For any StatusCode, exactly one of PerformOnSuccessResponse and
            /// PerformOnFailureResponse invokes a non-null handler.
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
            /// A 400 reply, for example, reaches both this handler and PerformIfResponseIs400,
            /// because these methods filter independently.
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

            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Fires only for codes that have no dedicated Perform method. A 204, for instance,
                // counts as success here but has no handler of its own, so both
                // PerformOnSuccessResponse and PerformDefault run for it.
                if (StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone && StatusCode != HttpStatusCode.InternalServerError)
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// The request method sets this before any payload. The public setter lets other code
            /// overwrite it, and that changes which handlers fire.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// <para>Container for parameters to the DeleteStatisticCatalogSubscription method.</para>
        /// </summary>
        public class DeleteStatisticCatalogSubscriptionRequestParameters
        {
            /// <summary>
            /// Builds the same path as the update request under the same session id rules; only the
            /// HTTP verb differs.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/statistics/statistic-catalog", Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// No query parameters for this request either.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Same header rules as the update parameters: each header is added only when its
                // session value is a non-null string.
                var headerParameters = new Dictionary<string, object>();


                var PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                }

                var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
                    headerParameters["Cookie"] = Cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// <para>Container for possible responses from the DeleteStatisticCatalogSubscription method.</para>
        /// </summary>
        public class DeleteStatisticCatalogSubscriptionResponses
        {
            /// <summary>
            /// Set only in the 401 branch of the delete method.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Takes no argument because the delete method stores nothing for a 204. It runs
            /// whenever StatusCode is 204.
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
            /// Filled only when a 400 reply had a body; otherwise null even though StatusCode is
            /// 400.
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
            /// Same 200 through 299 range as the update results.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int)statusCode;
                return numericStatusCode >= 200 && numericStatusCode < 300;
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

            /// <summary>
            /// A 204 delete never reaches this handler, while any 4xx or 5xx code, listed or not,
            /// does.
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

            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // 204 is listed here, so PerformDefault ignores a successful delete. A 200 delete
                // reply, by contrast, reaches PerformDefault as well as PerformOnSuccessResponse.
                if (StatusCode != HttpStatusCode.NoContent && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone && StatusCode != HttpStatusCode.InternalServerError)
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Written by the delete method's continuation before any payload, and read by every
            /// Perform method above.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

    }
}
