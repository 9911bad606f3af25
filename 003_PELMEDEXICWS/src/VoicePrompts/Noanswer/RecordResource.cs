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
    /// Performs operations on the /icws/{sessionId}/voice-prompts/noanswer/record resource
    /// </summary>
    public class RecordResource : IResource
    {
        readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes the RecordResource instance
        /// </summary>
        public RecordResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Record no-answer voice-prompt.
        /// 
        /// URI: POST /icws/{sessionId}/voice-prompts/noanswer/record
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Thrown when one or more required arguments are null</exception>
        /// <param name="requestParameters">Contains the available parameters for the RecordNoAnswer operation</param>
        /// <returns>The untyped response from the service call</returns>
        public Task<RecordResource.RecordNoAnswerResponses> RecordNoAnswer(RecordResource.RecordNoAnswerRequestParameters requestParameters)
        {
            // The null check runs before any task exists, so a missing argument throws directly to
            // the caller, not through the returned task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            int statusCode = -1;

            try
            {
                var responses = new RecordResource.RecordNoAnswerResponses();

                // Build URI 
                var uri = requestParameters.GetUri(_WebServiceUtility);

                // Build headers
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Make request
                var requestTask = _WebServiceUtility.CallAsync(uri, "POST", null, headers);

                // Process result
                return requestTask.ContinueWith(t =>
                { 
                    // The rethrown AggregateException ends up nested in the returned task's own
                    // AggregateException.
                    if (t.IsFaulted) 
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    // On a cancelled request, Result throws and the returned task faults instead
                    // of reporting cancellation.
                    var response = t.Result;
                    // Disposal happens right after the body is read, so anything that needs the
                    // live response must happen inside this block.
                    using (response)
                    { 
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // 204 and undeclared codes skip body reading and return with only
                        // StatusCode filled in.
                        switch (statusCode)
                        {
                        case 400:
                            var responseBody400 = response.ReadResponseAsString();
                            // With a null body the status is still reported, but the matching
                            // handler gets null.
                            if (responseBody400 != null)
                            {
                                var content400 = ErrorDataContract.CreateFromJson(responseBody400);
                                responses.Response400 = content400;
                                return responses;
                            }
                            break;
                        case 401:
                            // Read before the body, so the header survives even when the 401 body
                            // is null.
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
        /// Available request parameters for calls to the RecordNoAnswer operation.
        /// <para>
        /// URI: POST /icws/{sessionId}/voice-prompts/noanswer/record
        /// </para>
        /// </summary>
        public class RecordNoAnswerRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");


                // Escaping keeps the session id as a single segment; "a b/c" becomes "a%20b%2Fc".
                var relativePath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/noanswer/record", Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(relativePath, GetQueryString()); 
            } 

            private string GetQueryString()
            {
                // No query parameters exist for this operation, so the query is always empty.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();


                // The header is added only when the session holds a string value; otherwise it is
                // omitted, never sent blank.
                var _PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (_PELMEDEX_ICWS_CSRF_Token != null) headers["PELMEDEX-ICWS-CSRF-Token"] = _PELMEDEX_ICWS_CSRF_Token;

                var _Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (_Cookie != null) headers["Cookie"] = _Cookie;
                return headers;
            }
        }

        /// <summary>
        /// Wraps the responses from the RecordNoAnswer operation into a simple object.
        /// <para>
        /// URI: POST /icws/{sessionId}/voice-prompts/noanswer/record
        /// </para>
        /// </summary>
        public class RecordNoAnswerResponses
        {
            /// <summary>
            /// Gets or sets the response HTTP status code
            /// <para>
            /// 204 (No Content) - The noanswer voice-prompt was recorded successfully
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
                // A null handler is ignored here and in every other Perform method.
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
                // Success is the 2xx range: 204 gives true, 199 and 300 give false.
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
                // Every non-2xx code counts as failure, including redirects and codes this
                // operation does not declare.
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
                // The handler runs only for codes this operation does not declare. A 200, for
                // example, triggers both this handler and the success handler.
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
