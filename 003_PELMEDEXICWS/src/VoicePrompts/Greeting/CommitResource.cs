/*
 * Posts to the session's greeting commit endpoint and turns the HTTP reply into a
 * CommitGreetingResponses object that callers inspect through handler callbacks. CommitGreeting
 * builds the request from the nested CommitGreetingRequestParameters, which reads sessionId, the
 * CSRF token and the cookie from the utility's session store. It then sends a bodyless POST and
 * parses the reply in a task continuation. The continuation stores the status code, parses an
 * ErrorDataContract body for 400, 401, 410 and 500, and keeps the WWW-Authenticate header for 401.
 * Callers then branch with the Perform methods, which skip a null handler and test only
 * StatusCode.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

// ReSharper disable CheckNamespace
namespace PELMEDEX.ICWS.VoicePrompts.Greeting
// ReSharper restore CheckNamespace
{

    /// <summary>
    /// 
    /// Resource for committing greetings to use with interactions.
    /// </summary>
    public class CommitResource : IResource
    {
        /// <summary>
        /// Shared by every step of a call: session-parameter lookups, URI creation and sending the
        /// request.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public CommitResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /* REST API REQUEST METHODS */

        /// <summary>
        /// Stops recording and applies the current greeting.
        /// </summary>
        /// <param name="requestParameters"></param>
        /// <returns>
        /// Default Response (Success): None (no body)
        ///
        ///
        /// Error Responses:
        /// WWW-Authenticate: string
        /// Error400: ErrorDataContract
        /// Error401: ErrorDataContract
        /// Error410: ErrorDataContract
        /// Error500: ErrorDataContract
        /// </returns>
        public Task<CommitGreetingResponses> CommitGreeting(CommitGreetingRequestParameters requestParameters)
        {
            // Thrown synchronously, before any task exists, so callers see it directly rather than
            // as a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Captured by the continuation, which overwrites it with the numeric status it
            // switches on.
            var statusCode = -1;
            try
            {
                var responses = new CommitGreetingResponses();

                // GetUri throws ArgumentException here, before anything is sent, when the session
                // has no string sessionId.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The commit carries no request body; only the path and the session headers
                // identify what is committed.
                var task = _WebServiceUtility.CallAsync(
                    uri,
                    "POST",
                    null,
                    headerParameters);

                // TaskScheduler.Default keeps the continuation off whatever TaskScheduler.Current
                // the caller runs under. ExecuteSynchronously runs it on the thread that completed
                // the call. CancellationToken.None means it is never skipped.
                return task.ContinueWith(
                    t =>
                    {
                        // Throwing the antecedent's AggregateException faults the returned task,
                        // so a caller awaiting it gets that AggregateException, wrapped again by
                        // the continuation. A cancelled call is not caught here; reading t.Result
                        // below then throws an AggregateException holding the cancellation.
                        if (t.IsFaulted)
                        {
                            var webServiceException = t.Exception ??
                                                      new Exception("Unable to execute web service call");
                            throw webServiceException;
                        }

                        var response = t.Result;

                        // The response is disposed when this block exits, so every header and body
                        // read must happen inside it.
                        using (response)
                        {
                            
                            // Set before the switch so that every return below carries the status,
                            // including codes with no case of their own.
                            responses.StatusCode = response.StatusCode;
                            
                            statusCode = (int)response.StatusCode;
                            // Example: a 410 with a JSON body sets Response410 and returns. A 204
                            // matches no case and reaches the final return with only StatusCode
                            // set.
                            switch (statusCode)
                            {
                                case 400:
                                    string payload1 = response.ReadResponseAsString();
                                    // With a null body the case breaks instead, leaving
                                    // Response400 null, so PerformIfResponseIs400 later passes
                                    // null to its handler.
                                    if (payload1 != null)
                                    {
                                        var responseContent = ErrorDataContract.CreateFromJson(payload1);
                                        responses.Response400 = responseContent;
                                        return responses;
                                    }

                                    break;

                                case 401:
                                    // The challenge header is stored whether or not a body
                                    // follows, so it survives the null-body break.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string payload2 = response.ReadResponseAsString();
                                    if (payload2 != null)
                                    {
                                        var responseContent = ErrorDataContract.CreateFromJson(payload2);
                                        responses.Response401 = responseContent;
                                        return responses;
                                    }

                                    break;

                                case 410:
                                    string payload3 = response.ReadResponseAsString();
                                    if (payload3 != null)
                                    {
                                        var responseContent = ErrorDataContract.CreateFromJson(payload3);
                                        responses.Response410 = responseContent;
                                        return responses;
                                    }

                                    break;

                                case 500:
                                    string payload4 = response.ReadResponseAsString();
                                    if (payload4 != null)
                                    {
                                        var responseContent = ErrorDataContract.CreateFromJson(payload4);
                                        responses.Response500 = responseContent;
                                        return responses;
                                    }

                                    break;
                            } // switch (statusCode)

                            // Reached for unlisted codes, such as 204 or 404, and for listed codes
                            // whose body was null.
                            return responses;
                        } // using (response)
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the stack trace, so synchronous failures from
                // GetUri, GetHeaderParameters or CallAsync reach the caller as thrown.
                throw;
            }
        }

        /// <summary>
        /// Holds no values of its own; the URI and headers are both read from the utility's session
        /// store each time they are built.
        /// </summary>
        public class CommitGreetingRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A missing value and a non-string value both become null through the as-cast, and
                // both lead to the same ArgumentException.
                var sessionIdParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdParameter == null)
                {
                    throw new ArgumentException(
                        @"Value for required parameter 'sessionId' was missing or of the wrong type.",
                        "sessionId");
                }

                // The session id is escaped as one path segment. For example, "a b/c" gives
                // "/icws/a%20b%2Fc/voice-prompts/greeting/commit". InvariantCulture keeps the
                // formatting independent of the thread's culture.
                var path = String.Format(CultureInfo.InvariantCulture,
                                         "/icws/{0}/voice-prompts/greeting/commit",
                                         Uri.EscapeDataString(sessionIdParameter));

                var queryString = GetQueryString();
                // The query string is always empty for this request.
                var uri = webServiceUtility.CreateUri(path, queryString);
                return uri;
            }

            private string GetQueryString()
            {
                return String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A fresh dictionary per call, so headers from one request never leak into
                // another.
                var headerParameters = new Dictionary<string, object>();

                // The CSRF token is added only when the session holds it as a string; otherwise
                // the header is omitted rather than sent empty.
                var csrfTokenParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenParameter != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenParameter;
                }

                var cookiesParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookiesParameter != null)
                {
                    headerParameters["Cookie"] = cookiesParameter;
                }

                // Can be empty when neither session value is a string.
                return headerParameters;
            }
        }

        /// <summary>
        /// Filled once by the CommitGreeting continuation. For the listed error codes the matching
        /// ResponseNNN property holds the parsed body, or null when the reply had none.
        /// </summary>
        public class CommitGreetingResponses
        {
            /// <summary>
            /// Gets the value of the HTTP response header 'WWW-Authenticate'. Not meant for human consumption. REST call should be retried with Authorization header with kerberos token.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Fires only on 204 No Content; any other 2xx, such as 200, does not trigger it.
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
            /// Null unless the status was 400 with a non-null body.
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

                // The handler can receive null when the 400 reply had no body.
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
            /// The range is inclusive at both ends: 200 and 299 count as success, 300 does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int) statusCode;
                return (200 <= statusCodeValue) && (statusCodeValue <= 299);
            }

            /// <summary>
            /// Example: a 204 reply calls the handler with NoContent, and so does
            /// PerformIfResponseIs204.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Covers every status outside 200–299, including redirects and codes the switch has no
            /// case for, such as 404.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Runs only for codes with no dedicated PerformIf method. A 200 or a 404 reaches the
            /// handler here, while a 204 or 410 returns early.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.NoContent)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.BadRequest)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.Unauthorized)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Every Perform method decides on this value alone, not on which Response properties
            /// are set.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
