/*
 * Sends a bodiless POST to the session's voice-prompts/noanswer/cancel path and turns the HTTP
 * reply into a result object keyed by status code. CancelNoAnswer gets the URI and headers from
 * the nested request-parameter class, which reads them from session parameters held by the shared
 * web service utility. It then attaches a continuation that records the status and, for 400, 401,
 * 410 and 500, parses the error body. Callers inspect the returned CancelNoAnswerResponses through
 * its Perform methods, and each one calls its handler only when the stored status matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.VoicePrompts.Noanswer
{
    /// <summary>
    /// Provides a mechanism that allows the user of ICWS to cancel any uploads that are in progress for this session.
    /// </summary>
    public class CancelResource : IResource
    {
        /// <summary>
        /// Every call on this instance shares this utility, which supplies the session values for
        /// the path and headers, builds the URI and sends the request.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Constructor
        /// </summary>
        public CancelResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <param name="requestParameters">The set of request parameters.</param>
        public Task<CancelNoAnswerResponses> CancelNoAnswer(CancelNoAnswerRequestParameters requestParameters)
        {
            // The check runs before any other work, so a null argument throws from the call itself
            // instead of producing a faulted task.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            int statusCode = -1;
            try
            {
                var responses = new CancelNoAnswerResponses();

                // Both builders read session state, and a missing or non-string sessionId makes
                // GetUri throw here, before any request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "POST", null, headerParameters);

                // ExecuteSynchronously lets the continuation run on the thread that finished the
                // request where it can. TaskScheduler.Default keeps it off any scheduler the
                // caller has set as current, and CancellationToken.None means the continuation
                // itself cannot be cancelled.
                return webServiceResponseTask.ContinueWith(t =>
                {
                    // Throwing the request's AggregateException faults the returned task, so the
                    // caller finds the original error nested inside a further AggregateException.
                    if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }

                    // The response is disposed when this block exits, so every body read and
                    // header lookup has to happen inside it.
                    using (var webServiceResponse = t.Result)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            // Each error case reads the body and parses it into an
                            // ErrorDataContract. If the body string is null the case breaks out,
                            // and the result then carries only the status, with the matching
                            // Response property left null.
                            case 400:
                                var strResponse = webServiceResponse.ReadResponseAsString();
                                if (strResponse != null)
                                {
                                    var deserializedResponse = ErrorDataContract.CreateFromJson(strResponse);
                                    responses.Response400 = deserializedResponse;
                                    return responses;
                                }
                                break;
                            case 401:
                                // The header is read before the body, so the challenge is kept
                                // even when the body is null.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

                                var strResponse2 = webServiceResponse.ReadResponseAsString();
                                if (strResponse2 != null)
                                {
                                    var deserializedResponse = ErrorDataContract.CreateFromJson(strResponse2);
                                    responses.Response401 = deserializedResponse;
                                    return responses;
                                }
                                break;
                            case 410:
                                var strResponse3 = webServiceResponse.ReadResponseAsString();
                                if (strResponse3 != null)
                                {
                                    var deserializedResponse = ErrorDataContract.CreateFromJson(strResponse3);
                                    responses.Response410 = deserializedResponse;
                                    return responses;
                                }
                                break;
                            case 500:
                                var strResponse4 = webServiceResponse.ReadResponseAsString();
                                if (strResponse4 != null)
                                {
                                    var deserializedResponse = ErrorDataContract.CreateFromJson(strResponse4);
                                    responses.Response500 = deserializedResponse;
                                    return responses;
                                }
                                break;
                        }

                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace, and errors from building the URI or
                // headers, or from CallAsync itself, reach the caller directly instead of through
                // the task.
                throw;
            }
        }

        /// <summary>
        /// The set of request parameters for the 'CancelNoAnswer' method.
        /// </summary>
        public class CancelNoAnswerRequestParameters
        {
            //  No parameters required
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The id comes from session state because this class has no fields, and a value of
                // any type other than string counts as missing.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

                // Escaping keeps the id inside one path segment: an id of a b/c becomes a%20b%2Fc,
                // which gives /icws/a%20b%2Fc/voice-prompts/noanswer/cancel.
                var formattedUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/noanswer/cancel", Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(formattedUri, GetQueryString());
            }

            private string GetQueryString()
            {
                // The list stays empty, so the join yields an empty string and CreateUri gets no
                // query terms.
                var queryStrings = new List<string>();

                return string.Join("&", queryStrings.ToArray());
            }

            //  No parameters required
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var requestHeaders = new Dictionary<string, object>();

                // A header is added only when its session value is a string, so a missing token or
                // cookie is left out. For example, a session holding only a cookie yields a
                // one-entry dictionary.
                var PelmedexIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PelmedexIcwsCsrfToken != null) { requestHeaders["PELMEDEX-ICWS-CSRF-Token"] = PelmedexIcwsCsrfToken; }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) { requestHeaders["Cookie"] = cookie; }

                return requestHeaders;
            }
        }

        /// <summary>
        /// Holds the outcome of one call. The continuation always sets StatusCode, and it fills at
        /// most one Response property, the one that matches that status.
        /// </summary>
        public class CancelNoAnswerResponses
        {
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// Set only for a 401 reply; for any other status it stays null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Successful
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.NoContent) { return; }
                handler();
            }
            /// <summary>
            /// This property is internal, so callers reach the parsed error only through the
            /// handler below, and it is null when the 400 body string was null.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// An invalid argument was passed to the request
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Either the provided CSRF token is wrong or there is some other problem with the HTTP header authentication
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// The provided <see cref="VoicePromptType" /> is not valid for this operation (e.g. it can not be cached, it does not exist, it is not mutable, etc).
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }
                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// An unexpected error occurred on the server
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }

            /// <summary>
            /// The whole 2xx range counts as success, so 200 and 204 give true while 300 and 410
            /// give false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var iStatus = (int) statusCode;
                return ((iStatus >= 200) && (iStatus < 300));
            }

            /// <summary>
            /// Success and failure are complements, so for any stored status exactly one of this
            /// pair calls a non-null handler.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Serves as the catch-all for statuses that have no Perform method of their own. 204,
            /// 400, 401, 410 and 500 return early, so a 200 or 404 reaches the handler, and a 200
            /// also fires PerformOnSuccessResponse.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (StatusCode == HttpStatusCode.NoContent) { return; }
                if (StatusCode == HttpStatusCode.BadRequest) { return; }
                if (StatusCode == HttpStatusCode.Unauthorized) { return; }
                if (StatusCode == HttpStatusCode.Gone) { return; }
                if (StatusCode == HttpStatusCode.InternalServerError) { return; }
                handler(StatusCode);
            }
        }
    }
}
