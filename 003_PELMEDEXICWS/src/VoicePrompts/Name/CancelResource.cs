using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.VoicePrompts.Name
{
    /// <summary>
    /// Performs operations on the /icws/{sessionId}/voice-prompts/name/cancel resource
    /// </summary>
    public class CancelResource : IResource
    {
        readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes the CancelResource instance
        /// </summary>
        public CancelResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Cancel name voice-prompt edits and stop recording. Assume default gain.
        /// 
        /// URI: POST /icws/{sessionId}/voice-prompts/name/cancel
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Thrown when one or more required arguments are null</exception>
        /// <param name="requestParameters">Contains the available parameters for the CancelName operation</param>
        /// <returns>The untyped response from the service call</returns>
        public Task<CancelResource.CancelNameResponses> CancelName(CancelResource.CancelNameRequestParameters requestParameters)
        {
            // The null check runs before any task exists, so a missing argument throws straight to
            // the caller instead of coming back as a faulted task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            int statusCode = -1;

            try
            {
                // The result object is created before the request and filled in by the
                // continuation, so each call gets its own instance.
                var responses = new CancelResource.CancelNameResponses();

                // Build URI 
                var uri = requestParameters.GetUri(_WebServiceUtility);

                // Build headers
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Make request
                var requestTask = _WebServiceUtility.CallAsync(uri, "POST", null, headers);

                // Process result
                return requestTask.ContinueWith(t =>
                { 
                    // A faulted request rethrows its AggregateException, so the returned task
                    // faults with that exception nested inside another AggregateException.
                    if (t.IsFaulted) 
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    // If the request was cancelled rather than faulted, reading Result throws
                    // here, and the returned task faults.
                    var response = t.Result;
                    // The response is disposed once the body is read, so nothing that needs the
                    // open response can be deferred past this block.
                    using (response)
                    { 
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Only the declared error codes read a body. 204 and any undeclared code
                        // return with just StatusCode set.
                        switch (statusCode)
                        {
                        case 400:
                            var responseBody400 = response.ReadResponseAsString();
                            // A null body falls through to break, so the caller still sees the
                            // status code but its handler receives a null ErrorDataContract.
                            if (responseBody400 != null)
                            {
                                var content400 = ErrorDataContract.CreateFromJson(responseBody400);
                                responses.Response400 = content400;
                                return responses;
                            }
                            break;
                        case 401:
                            // The header is captured before the body is read, so WWW_Authenticate
                            // is set even when the 401 body is null.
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
        /// Available request parameters for calls to the CancelName operation.
        /// <para>
        /// URI: POST /icws/{sessionId}/voice-prompts/name/cancel
        /// </para>
        /// </summary>
        public class CancelNameRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");


                // The session id is escaped as one path segment; for example "a b/c" becomes
                // "a%20b%2Fc", so it cannot add extra path levels.
                var relativePath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/name/cancel", Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(relativePath, GetQueryString()); 
            } 

            private string GetQueryString()
            {
                // This operation takes no query parameters, so CreateUri always gets an empty
                // query.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();


                // A token that is missing or not a string is left out rather than sent empty; the
                // server then decides how to treat the request.
                var _PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (_PELMEDEX_ICWS_CSRF_Token != null) headers["PELMEDEX-ICWS-CSRF-Token"] = _PELMEDEX_ICWS_CSRF_Token;

                var _Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                // The cookie follows the same rule: it is sent only when the session holds it as a
                // string.
                if (_Cookie != null) headers["Cookie"] = _Cookie;
                return headers;
            }
        }

        /// <summary>
        /// Wraps the responses from the CancelName operation into a simple object.
        /// <para>
        /// URI: POST /icws/{sessionId}/voice-prompts/name/cancel
        /// </para>
        /// </summary>
        public class CancelNameResponses
        {
            /// <summary>
            /// Gets or sets the response HTTP status code
            /// <para>
            /// 204 (No Content) - The name was cancelled successfully
            /// </para>
            /// <para>
            /// 400 (Bad Request)
            /// </para>
            /// <para>
            /// 401 (Unauthorized)
            /// </para>
            /// <para>
            /// 410 (Gone) - Recorded name not found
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
                // Every Perform method ignores a null handler, so callers can chain them without
                // checks.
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
                // Any 2xx counts as success. 204 gives true; 199 and 300 give false.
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
                // Failure means anything outside 2xx, including 3xx redirects and the undeclared
                // codes.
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
                // Only codes outside the declared set reach the handler. For example, 200 or 404
                // call it, and 200 also satisfies PerformOnSuccessResponse.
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
