/*
 * Sends a coach request for one interaction as a JSON POST and turns the reply into a
 * CoachResponses object that callers inspect through per-status callbacks. CoachRequestParameters
 * builds the target URI from the session id held by the injected IWebServiceUtility plus its own
 * InteractionId. It also copies the CSRF token and cookie from the same session store into the
 * request headers. Coach checks its arguments and builds the URI and headers synchronously, then
 * attaches a continuation that records the status code, parses an error body for six listed error
 * codes and disposes the response. Callers then query the result through its Perform methods.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Interactions
{
    /// <summary>
    /// Holds only the shared web-service utility; each Coach call creates its own responses object
    /// and header dictionary, so no per-request state is kept between calls in this class.
    /// </summary>
    public class CoachResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;
        /// <summary>
        /// The utility is stored without a null check; a null here is not caught until Coach
        /// reaches GetUri, which calls GetSessionParameter on it and throws a
        /// NullReferenceException.
        /// </summary>
        public CoachResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns a task that completes with the parsed outcome. Null arguments, and the
        /// ArgumentException from GetUri for a missing sessionId or InteractionId, are thrown
        /// directly by this call before any task exists; failures of the network call itself arrive
        /// as a faulted task instead.
        /// </summary>
        public Task<CoachResource.CoachResponses> Coach(CoachResource.CoachRequestParameters requestParameters, CoachParametersDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            // Captured by the continuation and set from the reply before the switch reads it.
            int statusCode = -1;
            try
            {
                CoachResource.CoachResponses responses = new CoachResource.CoachResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is the request contract serialized to JSON; the header dictionary may
                // be empty when the session holds neither a token nor a cookie.
                Task<IWebServiceResponse> call = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);
                // ExecuteSynchronously lets the continuation run on the thread that completed the
                // call where possible, TaskScheduler.Default keeps it off any ambient scheduler
                // such as a UI context, and CancellationToken.None means the continuation itself
                // cannot be cancelled.
                return call.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Throwing the antecedent's AggregateException faults the returned
                            // task, which then wraps it in a further AggregateException. A
                            // cancelled call is not faulted, so it goes on to t.Result, which
                            // throws.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        // The response is disposed when this block exits, so its body must be read
                        // inside it; the returned object keeps only parsed contracts and header
                        // strings.
                        using (IWebServiceResponse response = t.Result)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            // A 200 reply has no branch: nothing is parsed, and the final return
                            // hands back an object with only StatusCode set. Any other unlisted
                            // code, for example 302, takes the same path.
                            switch (statusCode)
                            {
                                // Each error branch reads the body as a string and parses it as an
                                // ErrorDataContract into the matching Response property. If the
                                // body reads as null, the break leaves that property null, and
                                // PerformIfResponseIs404 still runs its handler, passing null.
                                case 404:
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response404 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 403:
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response403 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 400:
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response400 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 401:
                                    // The challenge header is captured before the body is read, so
                                    // it is kept even when the 401 body is null.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response401 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 410:
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response410 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 500:
                                    {
                                        string responseContent = response.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response500 = dataContract;
                                            return responses;
                                        }
                                    }
                                    break;
                            }
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default
                );
            }
            catch (Exception)
            {
                // Rethrows unchanged, so synchronous exceptions from GetUri, GetHeaderParameters
                // or CallAsync reach the caller with their original stack.
                throw;
            }
        }

        /// <summary>
        /// Carries only the interaction id for one call; the session id, token and cookie come from
        /// the utility at the moment GetUri and GetHeaderParameters run.
        /// </summary>
        public class CoachRequestParameters
        {
            public string InteractionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id must be stored as a string; a missing entry or one of another
                // type makes the as-cast yield null, and the call fails with ArgumentException.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string interactionId = InteractionId;
                if (interactionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                }
                // Both ids are percent-encoded before formatting, so an id such as "a/b" becomes
                // "a%2Fb" and stays a single path segment. An empty InteractionId passes the null
                // check and gives an empty segment.
                var relativePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/coach", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));
                return webServiceUtility.CreateUri(relativePath, GetQueryString());
            }

            /// <summary>
            /// This operation takes no query parameters, so CreateUri always receives an empty
            /// query string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Builds a new dictionary per call; each header is added only when the session holds
            /// it as a string, otherwise it is left out rather than sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                string icwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }
        /// <summary>
        /// Outcome of one Coach call. Coach always sets StatusCode, and at most one internal
        /// Response property per reply, each reachable only through its PerformIfResponseIs method.
        /// </summary>
        public class CoachResponses
        {
            // Header Parameters
            public string WWW_Authenticate { get; internal set; }

            // 200
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Matches exact 200 only; a 201 or 204 reply does not run this handler, though
                // PerformOnSuccessResponse would.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                handler();
            }

            // 404
            internal ErrorDataContract Response404 { get; set; }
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
                handler(Response404);
            }

            // 403
            internal ErrorDataContract Response403 { get; set; }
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

            // 400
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

            // 401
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

            // 410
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

            // 500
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

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int num = (int)statusCode;
                // The whole 2xx range counts as success: 204 gives true, while 199 and 300 give
                // false.
                return (200 <= num && num < 300);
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
            /// Runs for every non-2xx code, including those that also have their own
            /// PerformIfResponseIs method, so a 404 can reach both handlers when both are
            /// registered.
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
            /// Reserved for codes no PerformIfResponseIs method covers: for 200, 400, 401, 403,
            /// 404, 410 or 500 it returns early, while for 409 it passes 409 to the handler. It
            /// tracks which codes are covered, not which handlers the caller actually ran.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                var performed200 = false;
                var performed404 = false;
                var performed403 = false;
                var performed400 = false;
                var performed401 = false;
                var performed410 = false;
                var performed500 = false;
                if (StatusCode == HttpStatusCode.OK)
                {
                    performed200 = true;
                }
                if (StatusCode == HttpStatusCode.NotFound)
                {
                    performed404 = true;
                }
                if (StatusCode == HttpStatusCode.Forbidden)
                {
                    performed403 = true;
                }
                if (StatusCode == HttpStatusCode.BadRequest)
                {
                    performed400 = true;
                }
                if (StatusCode == HttpStatusCode.Unauthorized)
                {
                    performed401 = true;
                }
                if (StatusCode == HttpStatusCode.Gone)
                {
                    performed410 = true;
                }
                if (StatusCode == HttpStatusCode.InternalServerError)
                {
                    performed500 = true;
                }
                if (performed200 || performed404 || performed403 || performed400 || performed401 || performed410 || performed500)
                {
                    return;
                }
                handler(StatusCode);
            }
            /// <summary>
            /// Coach sets this from the reply before returning; a freshly constructed instance
            /// holds 0, which the 2xx check treats as failure.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
