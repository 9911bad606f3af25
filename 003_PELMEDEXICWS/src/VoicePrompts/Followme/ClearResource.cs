/*
 * Asks the server, through a POST with no body, to clear the session's follow-me voice prompt, and
 * wraps the reply in a ClearFollowMeResponses object. ClearFollowMeRequestParameters turns the
 * session id into the request path and copies the CSRF token and cookie session values into
 * headers. ClearFollowMe sends the request through the shared IWebServiceUtility. Its continuation
 * stores the status code and parses error bodies for 400, 401, 410 and 500. The caller then picks
 * an outcome by passing handlers to the Perform methods, which compare against that stored status
 * code.
 */
namespace PELMEDEX.ICWS.VoicePrompts.Followme
{

	using global::System;
	using global::System.Net; // HTTPStatusCode
	using global::System.Globalization;
	using global::System.Collections.Generic;

	using global::System.Threading;
	using global::System.Threading.Tasks;
	using PELMEDEX.WebServices.Core;

    public class ClearResource : IResource
    {
        /// <summary>
        /// Source of session parameters, URI construction and the HTTP call for this resource.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Keeps the utility for later calls; nothing is sent until ClearFollowMe runs.
        /// </summary>
        public ClearResource(IWebServiceUtility webServiceUtility)
        {
            this._WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Path:
        /// /voice-prompts/followme/clear
        /// </summary>
        
        public global::System.Threading.Tasks.Task<ClearFollowMeResponses> ClearFollowMe(ClearFollowMeRequestParameters requestParameters)
        {
            // This check runs before any task is created, so a null argument throws directly
            // instead of faulting a task.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
            var statusCode = -1;

            try
            {
                // The continuation closes over this instance and returns it as the task result
                // once the status code and any error body are stored.
                var responses = new ClearFollowMeResponses();
                // GetUri throws ArgumentException right here when the session id is absent, before
                // any network call is made.
                var requestUrl = requestParameters.GetUri(this._WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(this._WebServiceUtility);

                // POST with a null JSON body; the path and headers fully describe the request.
                var responseTask = this._WebServiceUtility.CallAsync(uri: requestUrl, method: "POST", jsonRequest: null, headers: requestHeaders);

                // The continuation runs on the default scheduler and cannot be cancelled through
                // this token. ExecuteSynchronously avoids an extra thread hop where it can.
                return responseTask.ContinueWith(t => {
                    // The fault is rethrown so the returned task fails too, with the call's
                    // AggregateException nested inside a new one.
                    if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }
                    // Disposing the response at the end of this block is why every body is read
                    // and parsed inside the switch.
                    using (var response = t.Result)
                    {
                        // Set first, so the Perform methods can dispatch on every reply, including
                        // ones whose body is never read.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Four codes get a parsed error body. For example, 204 or 404 skips every
                        // case and returns with only StatusCode filled.
                        switch (statusCode)
                        {
                            case 400:
                            {
                                var responseString = response.ReadResponseAsString();
                                // When the body reads as null, control falls to break and then the
                                // return after the switch, so Response400 is left null.
                                if (responseString != null) { 
                                    var responseObject = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson( responseString);

                                    responses.Response400 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // Get a single header for last response
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                // WWW_Authenticate is already set by this point, so a 401 reply
                                // with no body still exposes that header.
                                var responseString = response.ReadResponseAsString();
                                if (responseString != null) { 
                                    var responseObject = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson( responseString);

                                    responses.Response401 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var responseString = response.ReadResponseAsString();
                                if (responseString != null) { 
                                    var responseObject = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson( responseString);

                                    responses.Response410 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var responseString = response.ReadResponseAsString();
                                if (responseString != null) { 
                                    var responseObject = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson( responseString);

                                    responses.Response500 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            
                            
                        }
                        // Shared exit for unhandled codes and for handled codes with a null body.
                        return responses;
                    }
                }, 
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously, 
                TaskScheduler.Default);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Every value used here is looked up from session parameters when the URI and headers are
        /// built, not stored on the instance.
        /// </summary>
        public class ClearFollowMeRequestParameters
        {
    
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A non-string session value fails the cast and is treated exactly like a missing
                // one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                
                // With session id "x/y", escaping produces "x%2Fy", giving
                // /icws/x%2Fy/voice-prompts/followme/clear, so the id stays a single path segment.
                var runUri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/followme/clear",
                    Uri.EscapeDataString(sessionId)
                );
                // No query parameters exist for this path, so the query argument is empty.
                return webServiceUtility.CreateUri(runUri, this.GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Only non-null string values become headers, so either header may be absent from
                // the dictionary.
                var parameterList = new Dictionary<string, object>();
                var headerValue_ININICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerValue_ININICWSCSRFToken != null) { parameterList ["PELMEDEX-ICWS-CSRF-Token"] = headerValue_ININICWSCSRFToken; }
                var headerValue_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerValue_Cookie != null) { parameterList ["Cookie"] = headerValue_Cookie; }
                
                return parameterList;
            }
        }

        /// <summary>
        /// Result holder filled by ClearFollowMe. Each Perform method ignores a null handler and
        /// runs only when StatusCode meets its condition.
        /// </summary>
        public class ClearFollowMeResponses
        
        {
                public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Takes no argument because a 204 reply has no body read.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if ( handler == null) { return; }
                if (StatusCode != HttpStatusCode.NoContent) { return; }
                handler();
            }
            
            #region Response Handling - Response400
            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Response400 may be null when the 400 reply came with no body, and the handler
            /// receives it as is.
            /// </summary>
            public void PerformIfResponseIs400(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if ( handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }
            #endregion
            
            #region Response Handling - Response401
            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if ( handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }
            #endregion
            
            #region Response Handling - Response410
            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if ( handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }
                handler(Response410);
            }
            #endregion
            
            #region Response Handling - Response500
            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if ( handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }
            #endregion
            
            
            #region I don't like generics
            /// <summary>
            /// 2xx means success: 200 through 299 inclusive, so 204 counts and 300 does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int) statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(this.StatusCode)) { handler(this.StatusCode); }
            }
            
            /// <summary>
            /// Fires for any non-2xx code, so for 410 it runs alongside a PerformIfResponseIs410
            /// handler when the caller uses both.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(this.StatusCode)) { handler(this.StatusCode); }
            }
            #endregion

            /// <summary>
            /// Runs for codes none of the five per-code methods handle, such as 200, 302 or 404.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                // If the status code does not match any of the response codes
                if (
                    this.StatusCode != HttpStatusCode.NoContent
                    && this.StatusCode != HttpStatusCode.BadRequest
                    && this.StatusCode != HttpStatusCode.Unauthorized
                    && this.StatusCode != HttpStatusCode.Gone
                    && this.StatusCode != HttpStatusCode.InternalServerError
                ) {
                    handler(this.StatusCode);
                }
            }
            
            /// <summary>
            /// Starts at 0, which counts as neither success nor a named code, until the
            /// continuation assigns the real value.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }


        }
    }
}
