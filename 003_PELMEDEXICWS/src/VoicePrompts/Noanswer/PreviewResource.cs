/*
 * Issues a bodiless POST to the session's voice-prompts/noanswer/preview path and returns the
 * reply as a PreviewNoAnswerResponses. PreviewNoAnswer asks PreviewNoAnswerRequestParameters for a
 * URI built from the escaped session id and for headers taken from the CSRF token and cookie in
 * session state. It then sends the request through the injected utility and, in a continuation,
 * records the status and parses the JSON error body for 400, 401, 410 or 500. The result object
 * exposes one Perform method per documented status, plus success, failure and default branches.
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
    /// allows you to control the <see cref="VoicePrompts.Noanswer.VoicePromptType" /> being used by this session for 'voice-prompts/noanswer/preview' HTTP requests
    /// </summary>
    public class PreviewResource : IResource
    {
        /// <summary>
        /// It is assigned once in the constructor and used for every request this instance makes.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Constructor
        /// </summary>
        public PreviewResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <param name="requestParameters">The set of request parameters.</param>
        public Task<PreviewNoAnswerResponses> PreviewNoAnswer(PreviewNoAnswerRequestParameters requestParameters)
        {
            // Null is rejected synchronously, before the request task exists.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            // The continuation reassigns this to the numeric status for the switch below.
            int statusCode = -1;
            try
            {
                var responses = new PreviewNoAnswerResponses();

                // GetUri throws ArgumentException here when sessionId is absent, and nothing is
                // sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "POST", null, headerParameters);

                // The result object built above is captured by this lambda and returned from it,
                // so the awaited task yields the filled-in object.
                return webServiceResponseTask.ContinueWith(t =>
                {
                    if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }

                    // Disposing the response at the end of the block means the body must be read
                    // inside it, as each case does.
                    using (var webServiceResponse = t.Result)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;

                        // A 400 with body text, for example, leaves StatusCode at BadRequest and
                        // Response400 set to the parsed contract.
                        switch (statusCode)
                        {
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
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

                                // The WWW-Authenticate value is already stored, so a null body
                                // here still leaves the challenge available to the caller.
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
                                // Breaking out with a null body skips parsing, and the shared
                                // return below hands back the result without Response500.
                                break;
                        }

                        // Success replies such as 204 end here, since no case exists for them.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // A bare throw keeps the stack trace of exceptions from URI, header or call setup.
                throw;
            }
        }

        /// <summary>
        /// The set of request parameters for the 'PreviewNoAnswer' method.
        /// </summary>
        public class PreviewNoAnswerRequestParameters
        {
            //  No parameters required
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as cast means a non-string session value is treated the same as a missing
                // one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

                // The escaped id fills the single placeholder: session id x/y yields
                // /icws/x%2Fy/voice-prompts/noanswer/preview.
                var formattedUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/noanswer/preview", Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(formattedUri, GetQueryString());
            }

            private string GetQueryString()
            {
                var queryStrings = new List<string>();

                // Joining an empty list gives an empty query string for CreateUri.
                return string.Join("&", queryStrings.ToArray());
            }

            //  No parameters required
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var requestHeaders = new Dictionary<string, object>();

                // The token header is added only when the session holds it as a string.
                var PelmedexIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PelmedexIcwsCsrfToken != null) { requestHeaders["PELMEDEX-ICWS-CSRF-Token"] = PelmedexIcwsCsrfToken; }

                // A cookie is forwarded the same way, only if present.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) { requestHeaders["Cookie"] = cookie; }

                return requestHeaders;
            }
        }

        /// <summary>
        /// One instance is produced per call. The continuation fills StatusCode and, for an error
        /// reply, the matching error contract, and the Perform methods only read them.
        /// </summary>
        public class PreviewNoAnswerResponses
        {
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// The setter is internal so callers cannot change it; it is set only from a 401 reply.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// The handler runs only on 204, and a null handler is ignored.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.NoContent) { return; }
                handler();
            }
            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }
            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }
                handler(Response410);
            }
            /// <summary>
            /// Left null unless the status was 500 and the body string was non-null.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// The parsed contract, or null, is passed straight to the handler.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }

            /// <summary>
            /// This takes the integer value, so codes with no named enum member are still
            /// classified, for example 299 as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var iStatus = (int) statusCode;
                return ((iStatus >= 200) && (iStatus < 300));
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Every non-2xx status reaches this handler, whether or not a specific Perform method
            /// also matches it.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// 204, 400, 401, 410 and 500 each return early, so only statuses without a dedicated
            /// handler, such as 200 or 404, reach the default.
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
