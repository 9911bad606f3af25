/*
 * Fetches the schedule date range for the current session with a GET and wraps the HTTP reply in a
 * typed result object. GetScheduleDatesRange gets the session id, and the CSRF token and cookie
 * when present, from the web service utility. It adds an optional dateUTC query parameter from the
 * request-parameters object and starts the call. A continuation maps the six known status codes to
 * parsed bodies on a responses object, which callers query through status-specific and catch-all
 * handler methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Wfm;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Wfm
{
    /// <summary>
    /// The only state shared between calls is the injected utility; every call creates its own
    /// responses object.
    /// </summary>
    public class ScheduledatesrangeResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public ScheduledatesrangeResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// The URI and headers are built before the call starts, so a null argument or a missing
        /// session id throws directly from this method instead of faulting the returned task.
        /// </summary>
        public Task<GetScheduleDatesRangeResponses> GetScheduleDatesRange(ScheduledatesrangeResource.GetScheduleDatesRangeRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                var responses = new GetScheduleDatesRangeResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // A GET carries no body, hence null in place of serialized JSON.
                var requestTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // The continuation runs synchronously on the completing thread when possible, uses
                // the default scheduler, and cannot be canceled through a token.
                return requestTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Throwing inside the continuation faults the returned task, with the
                        // antecedent's AggregateException nested inside a new one.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var response = t.Result;

                    try
                    {
                        // Set before any body is read, so callers can branch on the status even
                        // when no Response property gets filled.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;

                        // A listed status with a body fills exactly one Response property and
                        // returns. A null body breaks out, and unlisted codes such as 404 or 409
                        // go straight to the final return with only StatusCode set.
                        switch (statusCode)
                        {
                            // 200 is the only code with a typed success body; it parses into the
                            // schedule date range contract.
                            case 200:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var responseDataContract = ScheduleDatesRangeDataContract.CreateFromJson(responseString);
                                        responses.Response200 = responseDataContract;
                                        return responses;
                                    }

                                    break;
                                }

                            // Error statuses share one error contract type and differ only in the
                            // property they fill.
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

                            case 401:
                                {
                                    // Copied before the body is checked, so a 401 with no body
                                    // still exposes its challenge header.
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

                        // Any Response property this call did not fill is left null.
                        return responses;
                    }
                    finally
                    {
                        // Disposes the response whether parsing succeeds or throws; using skips
                        // Dispose when the response is null.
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
        /// DateUTC is the only settable value; the session id and headers come from the utility at
        /// call time.
        /// </summary>
        public class GetScheduleDatesRangeRequestParameters
        {
            
            /// <summary>
            /// Whether or not to use UTC time when calculating the date range.
            /// </summary>
            public string DateUTC { get; set; }
            

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A session value that is absent or not a string throws ArgumentException before
                // any request is made.
                string sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The escaped session id stays one path segment; for example, "a/b" becomes
                // "a%2Fb".
                var uriTemplate = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/wfm/scheduledatesrange", Uri.EscapeDataString(sessionIdValue));

                return webServiceUtility.CreateUri(uriTemplate, GetQueryString());
            }

            private string GetQueryString()
            {
                // Each parameter is appended with a leading '&' and the first character is cut at
                // the end, so the first parameter needs no special case.
                var queryStringParameters = new StringBuilder();

                
                string dateUTCValue = DateUTC;
                // A null DateUTC leaves the parameter out entirely, while an empty string still
                // sends "dateUTC=".
                if (dateUTCValue != null)
                {
                    // The value is percent-encoded, so "a b" is sent as "a%20b".
                    queryStringParameters.AppendFormat("&dateUTC={0}", Uri.EscapeDataString(dateUTCValue));
                }
                
                
                if (queryStringParameters.Length <= 0)
                {
                    return string.Empty;
                }

                // Drops the leading '&': with DateUTC set to "true", the builder holds
                // "&dateUTC=true" (13 characters) and this returns the 12 characters
                // "dateUTC=true".
                return queryStringParameters.ToString(1, queryStringParameters.Length - 1);
            }

            /// <summary>
            /// Headers are added only when their session values are strings, so the dictionary may
            /// be empty and never holds a null value.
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
        /// After a call, StatusCode is set and at most one Response property is non-null, the one
        /// matching that status.
        /// </summary>
        public class GetScheduleDatesRangeResponses
        {
            /// <summary>
            /// Set only for 401 replies, even when the 401 body was null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
              

            
            /// <summary>
            /// The internal setter means only code in this assembly fills it; callers reach the
            /// value through PerformIfResponseIs200.
            /// </summary>
            internal PELMEDEX.ICWS.Wfm.ScheduleDatesRangeDataContract Response200 { get; set; }
            /// <summary>
            /// Runs the handler only for status 200 and passes Response200, which is null if the
            /// body string was null; a null handler is ignored.
            /// </summary>
            public void PerformIfResponseIs200(Action<PELMEDEX.ICWS.Wfm.ScheduleDatesRangeDataContract> handler)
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
            
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Follows the same pattern for status 403; the error contract is null when the reply
            /// had no body.
            /// </summary>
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
            
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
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
            
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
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
                // 200 through 299 count as success; for example, 204 is success even though it has
                // no typed property, while 300 and above count as failure.
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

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
            /// The complement of PerformOnSuccessResponse, so exactly one of the two fires for any
            /// status.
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
            /// Runs the handler only for statuses without a dedicated method. For example, 404 or
            /// 409 reaches the handler, while 200 returns early.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if ((this.StatusCode == HttpStatusCode.OK) ||
                    (this.StatusCode == HttpStatusCode.Forbidden) ||
                    (this.StatusCode == HttpStatusCode.BadRequest) ||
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
