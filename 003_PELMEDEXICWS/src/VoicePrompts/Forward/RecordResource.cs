/*
 * Posts, with no body, to the session's voice-prompts/forward/record path and packages the result
 * as RecordForwardResponses. RecordForwardRequestParameters reads the session id, CSRF token and
 * cookie from the IWebServiceUtility's session parameters to build the URI and headers.
 * RecordForward makes the call and, in a continuation, saves the status code and deserializes
 * ErrorDataContract bodies for 400, 401, 410 and 500. Callers react by handing lambdas to the
 * Perform methods, each gated on the saved status code.
 */
namespace PELMEDEX.ICWS.VoicePrompts.Forward
{

	using global::System;
	using global::System.Net; // HTTPStatusCode
	using global::System.Globalization;
	using global::System.Collections.Generic;

	using global::System.Threading;
	using global::System.Threading.Tasks;
	using PELMEDEX.WebServices.Core;

    public class RecordResource : IResource
    {
        /// <summary>
        /// Provides the session data, the URI builder and the transport for this resource's one
        /// call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Holds the utility for RecordForward; the constructor sends nothing.
        /// </summary>
        public RecordResource(IWebServiceUtility webServiceUtility)
        {
            this._WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Path:
        /// /voice-prompts/forward/record
        /// </summary>
        
        public global::System.Threading.Tasks.Task<RecordForwardResponses> RecordForward(RecordForwardRequestParameters requestParameters)
        {
            // Raised synchronously, before the request is built, so no task is returned for a null
            // argument.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
            var statusCode = -1;

            try
            {
                // Shared with the continuation through the closure, which fills it and returns it
                // as the task result.
                var responses = new RecordForwardResponses();
                // If the session has no string session id, GetUri throws here and the request is
                // never sent.
                var requestUrl = requestParameters.GetUri(this._WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(this._WebServiceUtility);

                // No JSON payload; the target is fixed by the path, and authentication travels in
                // the headers.
                var responseTask = this._WebServiceUtility.CallAsync(uri: requestUrl, method: "POST", jsonRequest: null, headers: requestHeaders);

                // The continuation is not cancellable and runs on the thread pool scheduler,
                // inline where possible because of ExecuteSynchronously.
                return responseTask.ContinueWith(t => {
                    // A failed call faults the returned task; the caller sees its
                    // AggregateException wrapped in another.
                    if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }
                    // The using block ends the response's lifetime, so body reading cannot be
                    // deferred to the Perform methods.
                    using (var response = t.Result)
                    {
                        // Saved first so that Perform methods work for every code, not only those
                        // whose body is parsed below.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Bodies are read for 400, 401, 410 and 500 only. A 204 or any other code
                        // leaves the error properties null.
                        switch (statusCode)
                        {
                            case 400:
                            {
                                var responseString = response.ReadResponseAsString();
                                // A null body skips parsing, breaks out and reaches the final
                                // return with Response400 still null.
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
                                // The WWW-Authenticate value has been stored already, so it
                                // survives even if this body is null.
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
                        // Common return for unmatched codes and for matched codes whose body was
                        // null.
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
        /// Carries no state; URI and headers come from the utility's session parameters each time
        /// they are built.
        /// </summary>
        public class RecordForwardRequestParameters
        {
    
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Anything that is not a string, or no value at all, makes the next line throw.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                
                // A session id of "s?1" escapes to "s%3F1", so the path is
                // /icws/s%3F1/voice-prompts/forward/record and the '?' cannot start a query.
                var runUri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/forward/record",
                    Uri.EscapeDataString(sessionId)
                );
                // The query part is always empty for this endpoint.
                return webServiceUtility.CreateUri(runUri, this.GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Each header goes in only when its session value is a non-null string, so the
                // dictionary may hold zero, one or two entries.
                var parameterList = new Dictionary<string, object>();
                var headerValue_ININICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerValue_ININICWSCSRFToken != null) { parameterList ["PELMEDEX-ICWS-CSRF-Token"] = headerValue_ININICWSCSRFToken; }
                var headerValue_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerValue_Cookie != null) { parameterList ["Cookie"] = headerValue_Cookie; }
                
                return parameterList;
            }
        }

        /// <summary>
        /// Populated by RecordForward. Its Perform methods each return without action for a null
        /// handler or a non-matching StatusCode.
        /// </summary>
        public class RecordForwardResponses
        
        {
                public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Runs the handler only for 204, with no argument since no body is read for it.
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
            /// Passes Response400 through unchecked; it is null if the 400 body was missing.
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
            /// Success is 200 to 299 inclusive: 201 is success, while 199 and 301 are failures.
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
            /// Runs for every non-2xx code, including the four with their own handlers, so a 500
            /// can trigger this and PerformIfResponseIs500 together.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(this.StatusCode)) { handler(this.StatusCode); }
            }
            #endregion

            /// <summary>
            /// Handles only codes outside 204, 400, 401, 410 and 500. For example, 200 or 403 runs
            /// the handler.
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
            /// 0 until the continuation assigns it, which would count as a failure and a default
            /// case on an unfilled instance.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }


        }
    }
}
