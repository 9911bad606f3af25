/*
 * Sends a perform-trade POST for the current session and turns the HTTP reply into a typed result
 * object. PerformTrade gets the session id, and the CSRF token and cookie when present, from the
 * web service utility through the nested request-parameters class. It then serializes the request
 * body to JSON and starts the call. A continuation reads the status code and, for the seven codes
 * it knows, parses the body into the matching property of the responses object. Callers inspect
 * that object through its status-specific and catch-all handler methods, which fire only when the
 * stored status code matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Wfm;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    /// <summary>
    /// The only state shared between calls is the injected utility; each call builds its own
    /// responses object.
    /// </summary>
    public class PerformTradeResource : IResource
    {
        /// <summary>
        /// Supplies session parameters, URI construction and the HTTP call itself, so every request
        /// goes through it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public PerformTradeResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// The argument checks, URI building and header lookup run synchronously, so a null
        /// argument or a missing session id throws from this method itself rather than faulting the
        /// returned task. The task faults when the underlying call faults or when reading or
        /// parsing a body throws; otherwise it completes with a responses object for whatever
        /// status the server returned.
        /// </summary>
        public Task<PerformTradeResponses> PerformTrade(PerformTradeResource.PerformTradeRequestParameters requestParameters, PELMEDEX.ICWS.Wfm.PerformTradeRequestDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Starts at -1 and is overwritten with the numeric status once the continuation has a
            // response; the switch compares against this integer form.
            int statusCode = -1;
            try
            {
                // Created before the call starts and filled in by the continuation, so the object
                // the caller receives is the same instance the switch populates.
                var responses = new PerformTradeResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The body is the JSON form of the request; the header dictionary may be empty
                // when the session holds neither a CSRF token nor a cookie.
                var requestTask = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

                // ExecuteSynchronously lets the mapping run on the thread that completes the call
                // when possible. TaskScheduler.Default keeps it off any caller-specific scheduler,
                // and CancellationToken.None means cancellation can never skip the continuation.
                return requestTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Throwing here faults the returned task, with the antecedent's
                        // AggregateException nested inside a new one; the fallback covers a
                        // faulted task that has no exception object.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // A canceled call is not caught above; reading Result on it throws, which
                    // faults the returned task as well.
                    var response = t.Result;

                    try
                    {
                        // Stored before any body is read, so even an unlisted status or an empty
                        // body leaves the caller a usable StatusCode for PerformDefault and the
                        // success and failure checks.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;

                        // Each listed code parses its body into one Response property and returns
                        // at once. A null body breaks out and returns the object with only
                        // StatusCode set, plus the header for 401. Unlisted codes such as 200 or
                        // 404 go straight to the final return.
                        switch (statusCode)
                        {
                            // 201 is the only success code with a typed body here; a 200 reply is
                            // reported only through PerformOnSuccessResponse and PerformDefault.
                            case 201:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var responseDataContract = PerformTradeResponseDataContract.CreateFromJson(responseString);
                                        responses.Response201 = responseDataContract;
                                        return responses;
                                    }

                                    break;
                                }

                            // All error statuses deserialize into the shared error contract and
                            // differ only in the property they fill.
                            case 400:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response400 = responseDataContract;
                                        return responses;
                                    }

                                    break;
                                }

                            case 403:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response403 = responseDataContract;
                                        return responses;
                                    }

                                    break;
                                }
                            
                            case 401:
                                {
                                    // The challenge header is copied before the body is checked,
                                    // so it is kept even when the body is null and the case breaks
                                    // out.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response401 = responseDataContract;
                                        return responses;
                                    }

                                    break;
                                }

                            case 409:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response409 = responseDataContract;
                                        return responses;
                                    }

                                    break;
                                }

                            case 410:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response410 = responseDataContract;
                                        return responses;
                                    }

                                    break;
                                }

                            case 500:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response500 = responseDataContract;
                                        return responses;
                                    }

                                    break;
                                }
                           
                        }

                        // Reached for unlisted statuses and for listed statuses whose body string
                        // was null; the matching Response property then stays null.
                        return responses;
                    }
                    finally
                    {
                        // Disposes the response whether parsing succeeds or throws; the empty
                        // using block exists only to call Dispose, and it skips Dispose when the
                        // response is null.
                        using (response) { /* nothing to do */ }
                    }
                },
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Has no settable values for this endpoint; everything it sends comes from the session
        /// held by the web service utility.
        /// </summary>
        public class PerformTradeRequestParameters
        {

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as-cast treats a non-string session value as missing, so a missing value and
                // a wrongly typed one throw the same ArgumentException.
                string sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Escaping keeps the session id inside one path segment; for example, an id of
                // "a/b" becomes "a%2Fb" and yields /icws/a%2Fb/wfm/perform-trade.
                var uriTemplate = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/wfm/perform-trade", Uri.EscapeDataString(sessionIdValue));

                return webServiceUtility.CreateUri(uriTemplate, GetQueryString());
            }

            private string GetQueryString()
            {
                // This endpoint takes no query parameters, so CreateUri always receives an empty
                // query string.
                return string.Empty;
            }

            /// <summary>
            /// Each header is added only when its session value exists as a string, so the
            /// dictionary holds zero, one or two entries and never a null value.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var pelmedexIcwsCsrfTokenHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedexIcwsCsrfTokenHeader != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedexIcwsCsrfTokenHeader;
                }

                var cookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieHeader != null)
                {
                    headerParameters["Cookie"] = cookieHeader;
                }

                return headerParameters;
            }
            
            
        }

        /// <summary>
        /// After PerformTrade completes, StatusCode is set and at most one Response property is
        /// filled, the one matching that status; the rest stay null.
        /// </summary>
        public class PerformTradeResponses
        {
            /// <summary>
            /// Filled only for 401 replies, even when the 401 body was null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
              

            
            /// <summary>
            /// The internal setter means only code in this assembly fills it; callers read it
            /// through the handler method below.
            /// </summary>
            internal PELMEDEX.ICWS.Wfm.PerformTradeResponseDataContract Response201 { get; set; }
            /// <summary>
            /// The handler runs only for status 201 and receives Response201, which is null if the
            /// 201 reply had no body; a null handler is ignored.
            /// </summary>
            public void PerformIfResponseIs201(Action<PELMEDEX.ICWS.Wfm.PerformTradeResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Created)
                {
                    return;
                }

                handler(Response201);
            }
            
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Follows the same pattern for status 400; the error contract passed in is null when
            /// the body string was null.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response409 { get; set; }
            public void PerformIfResponseIs409(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Conflict)
                {
                    return;
                }

                handler(Response409);
            }
            
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Follows the same pattern for 401; the WWW_Authenticate value is available
            /// separately, whether or not a body arrived.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                var statusCodeAsInt = (int)statusCode;
                // Half-open range: 200, 201 and 299 count as success, while 300 and every 4xx or
                // 5xx status count as failure.
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

            /// <summary>
            /// Fires for any 2xx status, including codes with no typed property, such as 200 or
            /// 204.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// The exact complement of PerformOnSuccessResponse, so exactly one of the two runs for
            /// any status.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Catch-all for statuses that have no dedicated handler method. For example, 404 or
            /// 200 reaches the handler, while 409 returns early because PerformIfResponseIs409
            /// covers it.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if ((this.StatusCode == HttpStatusCode.Created) ||
                    (this.StatusCode == HttpStatusCode.BadRequest) ||
                    (this.StatusCode == HttpStatusCode.Forbidden) ||
                    (this.StatusCode == HttpStatusCode.Conflict) ||
                    (this.StatusCode == HttpStatusCode.Unauthorized) ||
                    (this.StatusCode == HttpStatusCode.Gone) ||
                    (this.StatusCode == HttpStatusCode.InternalServerError)
                    )
                {
                    return;
                }

                handler(this.StatusCode);
            }

            /// <summary>
            /// Every handler method reads this fresh, so changing it after the call changes which
            /// handlers fire.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

    }
}
