/*
 * Posts a bodiless request to the session's voice-prompts/noanswer/clear path and reports the
 * outcome as a status-keyed result. ClearNoAnswer builds the URI and headers through
 * ClearNoAnswerRequestParameters, sends them through the injected utility, and continues on the
 * returned task to fill a ClearNoAnswerResponses. Error replies with status 400, 401, 410 or 500
 * have their JSON body parsed into an ErrorDataContract, while any other status is kept only as a
 * code. The caller then branches on the result by passing handlers to its Perform methods.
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
    /// Restores the value of the <see cref="VoicePromptType" /> to the standard after it has been changed using <see cref="PreviewResource" />. This request has no effect if the value is not currently being previewed.
    /// </summary>
    public class ClearResource : IResource
    {
        /// <summary>
        /// The only state this class holds; URI building, header lookup and the HTTP call all go
        /// through it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Constructor
        /// </summary>
        public ClearResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <param name="requestParameters">The set of request parameters.</param>
        public Task<ClearNoAnswerResponses> ClearNoAnswer(ClearNoAnswerRequestParameters requestParameters)
        {
            // The argument is checked up front, so passing null throws before any session state is
            // read.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            int statusCode = -1;
            try
            {
                var responses = new ClearNoAnswerResponses();

                // The URI and headers are built before the request is sent, so a missing sessionId
                // aborts the call with no network traffic.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The null argument is the request body, because the clear endpoint is sent no
                // payload.
                var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "POST", null, headerParameters);

                // The continuation's return value becomes the result of the task handed back to
                // the caller, so the caller awaits that task rather than the raw response task.
                return webServiceResponseTask.ContinueWith(t =>
                {
                    // A network or transport failure propagates as a fault of the returned task
                    // instead of yielding a result object.
                    if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }

                    using (var webServiceResponse = t.Result)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        // The integer copy lets the switch match plain literals such as 410.
                        statusCode = (int) webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            // The four error cases share one pattern: read the body, parse it if
                            // it is non-null, store it and return.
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
                                // Only the 401 case captures a response header, and it does so
                                // before the body is read.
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

                        // Any status outside the four error cases, such as 204 or 404, ends here
                        // with only StatusCode set.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Exceptions raised while preparing the call are rethrown unchanged to the
                // synchronous caller.
                throw;
            }
        }

        /// <summary>
        /// The set of request parameters for the 'ClearNoAnswer' method.
        /// </summary>
        public class ClearNoAnswerRequestParameters
        {
            //  No parameters required
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // This throws ArgumentException, not a faulted task, when the session has no
                // string sessionId.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

                // EscapeDataString percent-encodes reserved characters, so an id with a slash
                // cannot add path segments. InvariantCulture keeps the formatting the same under
                // any current culture.
                var formattedUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/noanswer/clear", Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(formattedUri, GetQueryString());
            }

            private string GetQueryString()
            {
                // No query parameters are defined here, so the joined result is always empty.
                var queryStrings = new List<string>();

                return string.Join("&", queryStrings.ToArray());
            }

            //  No parameters required
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var requestHeaders = new Dictionary<string, object>();

                // The CSRF token and the cookie are each copied only if present, and an absent one
                // simply produces no entry in the header dictionary.
                var PelmedexIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PelmedexIcwsCsrfToken != null) { requestHeaders["PELMEDEX-ICWS-CSRF-Token"] = PelmedexIcwsCsrfToken; }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) { requestHeaders["Cookie"] = cookie; }

                return requestHeaders;
            }
        }

        /// <summary>
        /// Callers usually call several Perform methods in a row. Each one checks StatusCode on its
        /// own, so only the ones that match the status run.
        /// </summary>
        public class ClearNoAnswerResponses
        {
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// Filled only when the server answered 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// A 204 carries no body, so this handler takes no argument.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.NoContent) { return; }
                handler();
            }
            /// <summary>
            /// This is null whenever the status was not 400 or the 400 body string was null, so a
            /// 400 handler can receive null.
            /// </summary>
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
            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }

            /// <summary>
            /// For example, 204 falls in 200–299 and counts as success, while 410 does not.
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
            /// Any non-2xx code reaches this handler, including those with a dedicated Perform
            /// method, so a 500 fires both this and PerformIfResponseIs500.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// A handler passed here runs only for statuses not covered by the five
            /// PerformIfResponseIs methods, for example 200 or 403.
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
