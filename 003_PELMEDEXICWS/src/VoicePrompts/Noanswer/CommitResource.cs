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
    /// Performs operations on the /icws/{sessionId}/voice-prompts/noanswer/commit resource
    /// </summary>
    public class CommitResource : IResource
    {
        readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes the CommitResource instance
        /// </summary>
        public CommitResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Confirm no-answer voice-prompt edits and stop recording. Assume default gain.
        /// 
        /// URI: POST /icws/{sessionId}/voice-prompts/noanswer/commit
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Thrown when one or more required arguments are null</exception>
        /// <param name="requestParameters">Contains the available parameters for the CommitNoAnswer operation</param>
        /// <returns>The untyped response from the service call</returns>
        public Task<CommitResource.CommitNoAnswerResponses> CommitNoAnswer(CommitResource.CommitNoAnswerRequestParameters requestParameters)
        {
            // Checked before the request starts, so this throws to the caller instead of faulting
            // the task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            int statusCode = -1;

            try
            {
                var responses = new CommitResource.CommitNoAnswerResponses();

                // Build URI 
                var uri = requestParameters.GetUri(_WebServiceUtility);

                // Build headers
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Make request
                var requestTask = _WebServiceUtility.CallAsync(uri, "POST", null, headers);

                // Process result
                return requestTask.ContinueWith(t =>
                { 
                    // Faults propagate as an AggregateException wrapped inside the returned task's
                    // own AggregateException.
                    if (t.IsFaulted) 
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    // A cancelled request makes Result throw, so the caller sees a fault rather
                    // than a cancelled task.
                    var response = t.Result;
                    // Everything read from the response must happen inside this block, because the
                    // response is disposed when it ends.
                    using (response)
                    { 
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Only 400, 401, 410 and 500 read a body. Other codes, including the
                        // expected 204, leave the Response properties null.
                        switch (statusCode)
                        {
                        case 400:
                            var responseBody400 = response.ReadResponseAsString();
                            // When the body is null the code breaks out, keeps the status and
                            // passes a null contract to the handler.
                            if (responseBody400 != null)
                            {
                                var content400 = ErrorDataContract.CreateFromJson(responseBody400);
                                responses.Response400 = content400;
                                return responses;
                            }
                            break;
                        case 401:
                            // Read first, so the header is available even without a 401 body.
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            var responseBody401 = response.ReadResponseAsString();
                            if (responseBody401 != null)
                            {
                                var content401 = ErrorDataContract.CreateFromJson(responseBody401);
                                responses.Response401 = content401;
                                return responses;
                            }
                            break;
                        case 410:
                            var responseBody410 = response.ReadResponseAsString();
                            if (responseBody410 != null)
                            {
                                var content410 = ErrorDataContract.CreateFromJson(responseBody410);
                                responses.Response410 = content410;
                                return responses;
                            }
                            break;
                        case 500:
                            var responseBody500 = response.ReadResponseAsString();
                            if (responseBody500 != null)
                            {
                                var content500 = ErrorDataContract.CreateFromJson(responseBody500);
                                responses.Response500 = content500;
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
                throw;
            }
        }
    
        /// <summary>
        /// Available request parameters for calls to the CommitNoAnswer operation.
        /// <para>
        /// URI: POST /icws/{sessionId}/voice-prompts/noanswer/commit
        /// </para>
        /// </summary>
        public class CommitNoAnswerRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");


                // The session id is escaped as one path segment, for example "a b/c" becomes
                // "a%20b%2Fc", so it cannot change the route.
                var relativePath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/noanswer/commit", Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(relativePath, GetQueryString()); 
            } 

            private string GetQueryString()
            {
                // This operation has no query parameters, so the query string is always empty.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();


                // A missing or non-string token is omitted, not sent as an empty header.
                var _PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (_PELMEDEX_ICWS_CSRF_Token != null) headers["PELMEDEX-ICWS-CSRF-Token"] = _PELMEDEX_ICWS_CSRF_Token;

                var _Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                // The cookie follows the same rule and is sent only when present as a string.
                if (_Cookie != null) headers["Cookie"] = _Cookie;
                return headers;
            }
        }

        /// <summary>
        /// Wraps the responses from the CommitNoAnswer operation into a simple object.
        /// <para>
        /// URI: POST /icws/{sessionId}/voice-prompts/noanswer/commit
        /// </para>
        /// </summary>
        public class CommitNoAnswerResponses
        {
            /// <summary>
            /// Gets or sets the response HTTP status code
            /// <para>
            /// 204 (No Content) - The noanswer voice-prompt was confirmed successfully
            /// </para>
            /// <para>
            /// 400 (Bad Request)
            /// </para>
            /// <para>
            /// 401 (Unauthorized)
            /// </para>
            /// <para>
            /// 410 (Gone) - Recording for requested session not found
            /// </para>
            /// <para>
            /// 500 (Internal Server Error)
            /// </para>
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// Gets the service response header value "WWW-Authenticate"
            /// <para>
            /// Will be populated along with Response401 with a ErrorDataContract containing details on the reason that the call was unauthorized
            /// </para>
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Performs the specified action if the response code is 204 (No content)
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                // A null handler is ignored, as in every Perform method, so the calls can be
                // chained.
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.NoContent) return;
                handler();
            }

            /// <summary>
            /// Container for set properties of the operation response when the response code is 400 BadRequest
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified action if the response code is 400 (Bad Request), passing in the contents of the response if successful
            /// </summary>
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            /// <summary>
            /// Container for set properties of the operation response when the response code is 401 Unauthorized
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified action if the response code is 401 (Unauthorized), passing in the contents of the response if successful
            /// </summary>
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            /// <summary>
            /// Container for set properties of the operation response when the response code is 410 Gone
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified action if the response code is 410 (Gone), passing in the contents of the response if successful
            /// </summary>
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// Container for set properties of the operation response when the response code is 500 InternalServerError
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified action if the response code is 500 (Internal Server Error), passing in the contents of the response if successful
            /// </summary>
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode) 
            {
                int nStatus = (int)statusCode;
                // Any 2xx is success: 204 gives true, 199 and 300 give false.
                return (nStatus >= 200 && nStatus < 300);
            }

            /// <summary>
            /// Performs the specified action if the response code indicates success.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(this.StatusCode))
                    handler(this.StatusCode);
            }

            /// <summary>
            /// Performs the specified action if the response code indicates failure.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Any code outside 2xx, including 3xx, goes to the failure handler.
                if (IsSuccessStatusCode(this.StatusCode))
                    return;
                handler(this.StatusCode);
            }

            /// <summary>
            /// Performs the default action if the service returned an undeclared response
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Only undeclared codes such as 200 or 404 reach the handler, so a 200 runs both
                // this handler and the success handler.
                if (StatusCode == HttpStatusCode.NoContent
                        || StatusCode == HttpStatusCode.BadRequest
                        || StatusCode == HttpStatusCode.Unauthorized
                        || StatusCode == HttpStatusCode.Gone
                        || StatusCode == HttpStatusCode.InternalServerError
                    ) 
                    return;
                handler(this.StatusCode);
            }
        }
    }

}
