/*
 * Sends a POST with no payload to the current session's follow-me voice prompt commit path and
 * turns the HTTP reply into an object the caller can branch on. CommitFollowMe asks the nested
 * request-parameters class for the URI and headers, both built from values in the web service
 * utility's session, then hands them to CallAsync. A continuation copies the status code into a
 * CommitFollowMeResponses, parses a JSON error body for 400, 401, 410 and 500, and keeps the
 * WWW-Authenticate header on a 401. Callers then pass handlers to the Perform methods, each of
 * which runs only when the stored status matches its case.
 */
namespace PELMEDEX.ICWS.VoicePrompts.Followme
{
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Threading;
    using global::System.Threading.Tasks;

    public class CommitResource : IResource
    {
        /// <summary>
        /// Supplies session values, URI building and the HTTP call; the same instance is handed to
        /// the request-parameter helpers so they read the same session.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public CommitResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        /// <summary>
        /// A null argument or a missing sessionId throws here, before any task exists, while a
        /// failed call surfaces later as a faulted task.
        /// </summary>
        public Task<CommitFollowMeResponses> CommitFollowMe(CommitFollowMeRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;

            try
            {
                // Throws ArgumentException when the session holds no string sessionId, so nothing
                // is sent in that case.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(
                    requestUri,
                    "POST",
                    null,
                    headerParameters);

                // ExecuteSynchronously lets the mapping run on the thread that finished the call,
                // TaskScheduler.Default keeps it off any caller-specific scheduler, and
                // CancellationToken.None means the continuation itself is never canceled.
                return task.ContinueWith<CommitFollowMeResponses>(t =>
                {
                    // Rethrowing inside the continuation makes the returned task fault with the
                    // original AggregateException nested in another one; a canceled call is not
                    // faulted and instead throws when t.Result is read below.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var responses = new CommitFollowMeResponses();

                    // The reply is disposed when this block ends, so every header and body read
                    // has to happen inside it.
                    using (var response = t.Result)
                    {
                        // Stored before the switch so every code, including ones with no case such
                        // as 204 or 404, reaches the caller.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 400:
                                var response400 = response.ReadResponseAsString();
                                // A null body leaves Response400 null but keeps StatusCode 400, so
                                // PerformIfResponseIs400 still calls its handler, passing null.
                                if (response400 != null)
                                {
                                    var deserializedResponse = ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = deserializedResponse;
                                    return responses;
                                }
                                break;
                            case 401:
                                // Read before the body, so the header is kept even when the body
                                // is null and the case breaks.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401 = response.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var deserializedResponse = ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = deserializedResponse;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410 = response.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var deserializedResponse = ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = deserializedResponse;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500 = response.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var deserializedResponse = ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = deserializedResponse;
                                    return responses;
                                }
                                break;
                        }
                    }

                    // Reached for codes without a case and for error codes whose body read
                    // returned null.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch
            {
                // Errors from building the request, such as the missing sessionId, reach the
                // caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Holds no fields; every value it needs comes from the session in the utility passed to
        /// each method.
        /// </summary>
        public class CommitFollowMeRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Escaping keeps characters such as '/' or '?' in the session id from altering the
                // path: an id "a/b" becomes "a%2Fb".
                var uriPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/followme/commit", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uriPath, GetQueryString());
            }

            /// <summary>
            /// No query parameters are defined, so CreateUri always receives an empty query string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// A header is added only when its session value is a string, so absent or non-string
            /// values are left out silently instead of throwing as sessionId does.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var iCWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iCWS_CSRF_Token != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iCWS_CSRF_Token;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Result of one call: StatusCode picks which Perform method fires, and CommitFollowMe sets
        /// at most the ErrorDataContract for the matching code.
        /// </summary>
        public class CommitFollowMeResponses
        {
            /// <summary>
            /// Set only for a 401 reply; null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Runs the handler only for 204; a null handler is ignored, as in every Perform method
            /// here.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Filled from the JSON body of a 400 reply; null if reading that body returned null.
            /// </summary>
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
            /// Treats the 2xx range as success: 204 gives true, 301 or 400 gives false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Fires for any 2xx code, so a 204 reply triggers both this and
            /// PerformIfResponseIs204.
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
            /// Fires for every non-2xx code, including the four error codes that also have their
            /// own Perform method.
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
            /// Catch-all for codes without a dedicated method: a 200 or 404 reaches the handler,
            /// while 204, 400, 401, 410 and 500 do not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode == HttpStatusCode.NoContent ||
                    this.StatusCode == HttpStatusCode.BadRequest ||
                    this.StatusCode == HttpStatusCode.Unauthorized ||
                    this.StatusCode == HttpStatusCode.Gone ||
                    this.StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(this.StatusCode);
            }

            /// <summary>
            /// Every Perform method compares against this value; its setter is public, unlike the
            /// error properties.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
