/*
 * Wraps one GET call that fetches an account's Twitter channels for the current session and turns
 * the HTTP result into a status-keyed response object. GetTwitterChannels asks the nested
 * request-parameters class for the URI and the headers. Both are built from session values held by
 * the shared IWebServiceUtility. The method then sends the request, and a continuation parses the
 * body into the property that matches the status code. Callers branch on the result through the
 * PerformIf… methods of the responses class, each of which fires only for its own status, or
 * through the success, failure and default handlers.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.SocialMedia.Twitter.Account
{
    /// <summary>
    /// Keeps no per-call state, so every call builds its own request URI, headers and responses
    /// object.
    /// </summary>
    public class ChannelsResource : IResource
    {
        /// <summary>
        /// Supplies session parameters, URI construction and the HTTP transport for every call, so
        /// the session it holds decides which session id and cookie are sent.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public ChannelsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// A missing session id or AccountId makes URI building throw, and that exception comes
        /// straight out of this method. Failures of the HTTP call itself surface only through the
        /// returned task.
        /// </summary>
        public Task<GetTwitterChannelsResponses> GetTwitterChannels(GetTwitterChannelsRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // The integer form of the status, used by the switch below. It starts at -1 and is
            // assigned only inside the continuation.
            Int32 statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills it and
                // returns it as the task result.
                GetTwitterChannelsResponses responses = new GetTwitterChannelsResponses();
                Uri requestUri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<String, Object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Sent as a GET with a null body. The header dictionary carries only the CSRF
                // token and cookie that are found in the session.
                Task<IWebServiceResponse> requestTask = _WebServiceUtility.CallAsync(
                    requestUri
                    , "GET"
                    , null
                    , headerParameters
                    );
                // No cancellation token and no OnlyOn options are given, so the continuation runs
                // however the call ends. ExecuteSynchronously on the default scheduler avoids
                // capturing any synchronization context.
                return requestTask.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Throwing here faults the returned task with the call's
                            // AggregateException nested inside another AggregateException. Callers
                            // who unwrap InnerException therefore meet an AggregateException
                            // first.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // Reading Result on a canceled call throws, so a canceled call also ends
                        // as a faulted task rather than a canceled one.
                        IWebServiceResponse response = t.Result;
                        // The response is disposed when the continuation leaves this block, so its
                        // body and headers must be read inside it.
                        using (response)
                        {
                            // StatusCode is set before any body is read, so even an unparsed or
                            // unlisted status reaches the caller.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (Int32)response.StatusCode;
                            // Each listed status parses its JSON body into its own property and
                            // returns. If the body reads as null, the branch breaks out and the
                            // object comes back with only StatusCode set, so the matching
                            // PerformIf handler receives null. For example, a 404 with a null body
                            // yields StatusCode NotFound and a null Response404.
                            switch (statusCode)
                            {
                                case 200:
                                    {
                                        String responseJson = response.ReadResponseAsString();
                                        if (responseJson != null)
                                        {
                                            TwitterChannelsResponseDataContract response200 = TwitterChannelsResponseDataContract.CreateFromJson(responseJson);
                                            responses.Response200 = response200;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 403:
                                    {
                                        String responseJson = response.ReadResponseAsString();
                                        if (responseJson != null)
                                        {
                                            ErrorDataContract response403 = ErrorDataContract.CreateFromJson(responseJson);
                                            responses.Response403 = response403;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 404:
                                    {
                                        String responseJson = response.ReadResponseAsString();
                                        if (responseJson != null)
                                        {
                                            ErrorDataContract response404 = ErrorDataContract.CreateFromJson(responseJson);
                                            responses.Response404 = response404;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 400:
                                    {
                                        String responseJson = response.ReadResponseAsString();
                                        if (responseJson != null)
                                        {
                                            ErrorDataContract response400 = ErrorDataContract.CreateFromJson(responseJson);
                                            responses.Response400 = response400;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 401:
                                    {
                                        // Only the 401 branch keeps a header. It is read before
                                        // the body, so it is filled even when the body is null.
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                        String responseJson = response.ReadResponseAsString();
                                        if (responseJson != null)
                                        {
                                            ErrorDataContract response401 = ErrorDataContract.CreateFromJson(responseJson);
                                            responses.Response401 = response401;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 410:
                                    {
                                        String responseJson = response.ReadResponseAsString();
                                        if (responseJson != null)
                                        {
                                            ErrorDataContract response410 = ErrorDataContract.CreateFromJson(responseJson);
                                            responses.Response410 = response410;
                                            return responses;
                                        }
                                        break;
                                    }
                                case 500:
                                    {
                                        String responseJson = response.ReadResponseAsString();
                                        if (responseJson != null)
                                        {
                                            ErrorDataContract response500 = ErrorDataContract.CreateFromJson(responseJson);
                                            responses.Response500 = response500;
                                            return responses;
                                        }
                                        break;
                                    }
                            }
                            // Reached for any status the switch does not list, such as 302 or 503,
                            // and for listed statuses whose body read as null. Only StatusCode,
                            // plus the header for a 401, is filled.
                            return responses;
                        }
                    }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so synchronous failures keep their original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Holds the caller's input for the request. The session id comes from the utility rather
        /// than from here, so AccountId is the only value the caller sets.
        /// </summary>
        public class GetTwitterChannelsRequestParameters
        {
            public String AccountId { get; set; }

            /// <summary>
            /// Both path segments are escaped with Uri.EscapeDataString before formatting. For a
            /// session id of "s1" and an AccountId of "a b/c", the relative URL becomes
            /// "/icws/s1/social-media/twitter/account/a%20b%2Fc/channels". A missing or non-string
            /// session id throws ArgumentException, and so does a null AccountId.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                String sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                String accountId = this.AccountId;
                if (accountId == null)
                {
                    throw new ArgumentException("Value for required parameter 'accountId' was missing or of the wrong type.", "accountId");
                }

                String relativeUrl = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/twitter/account/{1}/channels", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(accountId));
                return webServiceUtility.CreateUri(relativeUrl, this.GetQueryString());
            }

            /// <summary>
            /// This endpoint takes no query parameters, so the URI is built with an empty query
            /// string.
            /// </summary>
            private String GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Returns a new dictionary on every call. Each header is added only when the session
            /// holds a string under the same name, so an absent token or cookie is left out rather
            /// than sent empty.
            /// </summary>
            internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<String, Object> headerParameters = new Dictionary<String, Object>();
                String iCWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if (iCWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iCWSCSRFToken;
                }
                String cookie = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// The result of one call: StatusCode plus at most one parsed body, the one that matches
        /// that status. The bodies are internal, so callers reach them only through the PerformIf…
        /// methods.
        /// </summary>
        public class GetTwitterChannelsResponses
        {
            /// <summary>
            /// Set only for a 401 response, and null otherwise.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }

            internal TwitterChannelsResponseDataContract Response200 { get; set; }

            /// <summary>
            /// Each PerformIf… method ignores a null handler and calls the handler only when
            /// StatusCode matches exactly. The value passed can be null when the body read as null.
            /// </summary>
            public void PerformIfResponseIs200(Action<TwitterChannelsResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler(this.Response200);
            }

            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(this.Response403);
            }

            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(this.Response404);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(this.Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(this.Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }

                handler(this.Response410);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(this.Response500);
            }

            /// <summary>
            /// Treats 200 through 299 as success: 204 passes, while 199 and 300 do not.
            /// </summary>
            private Boolean IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                Int32 statusCodeInt = (Int32)statusCode;
                return statusCodeInt >= 200 && statusCodeInt < 300;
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
            /// Tests the opposite side of the same range as PerformOnSuccessResponse, so for any
            /// status exactly one of the two fires when both handlers are non-null.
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
            /// Fires only for statuses that GetTwitterChannels does not parse, such as 302 or 503.
            /// Used together with the seven PerformIf… methods, it handles each status through
            /// exactly one of them.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (
                    this.StatusCode == HttpStatusCode.OK
                    || this.StatusCode == HttpStatusCode.Forbidden
                    || this.StatusCode == HttpStatusCode.NotFound
                    || this.StatusCode == HttpStatusCode.BadRequest
                    || this.StatusCode == HttpStatusCode.Unauthorized
                    || this.StatusCode == HttpStatusCode.Gone
                    || this.StatusCode == HttpStatusCode.InternalServerError
                    )
                {
                    return;
                }

                handler(this.StatusCode);
            }

            /// <summary>
            /// The setter is public, and the value stays 0 until the call assigns it. A 0 matches
            /// none of the PerformIf… checks, so only PerformDefault and PerformOnFailureResponse
            /// fire for it.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
