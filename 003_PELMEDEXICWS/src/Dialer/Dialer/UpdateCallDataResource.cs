/*
 * Sends a POST to the dialer's update-call-data endpoint and reports the result by HTTP status.
 * UpdateCallData obtains the session-scoped URI and the CSRF and cookie headers from the nested
 * parameters class, posts the JSON-serialized request through the injected web service utility,
 * and attaches a continuation that records the status. For 400, 401, 410 and 500 the continuation
 * parses an error contract; 202 and 403 have no case and are reported by status only. Callers read
 * the outcome through the Perform methods of the returned responses object.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer.Dialer
{
    /// <summary>
    /// Its only state is the injected utility used for session values, URI creation and the HTTP
    /// call.
    /// </summary>
    public class UpdateCallDataResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public UpdateCallDataResource(
            IWebServiceUtility webServiceUtility)
        {
            // No null check here; a null utility fails on first use inside GetUri.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Throws ArgumentNullException synchronously for either null argument before any request
        /// is built.
        /// </summary>
        public Task<UpdateCallDataResponses> UpdateCallData(UpdateCallDataRequestParameters requestParameters, UpdateCallDataParametersDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
                        
            // Integer form of the status used by the switch; -1 until the continuation sets it.
            var statusCode = -1;
            // Failures before the continuation is attached, such as a missing session id, are
            // thrown straight from this method rather than through the task.
            try
            {
                var responses = new UpdateCallDataResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request body is the contract's JSON; the response object returned by the
                // task is disposed inside the continuation.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

                // Runs synchronously on the completing thread where possible, on the default
                // scheduler; the returned task finishes only once status and any error body are
                // recorded.
                return task.ContinueWith(
                    t =>
                    {
                        // Rethrowing a fault makes the returned task fault, with the call's
                        // AggregateException nested in the new one.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // On a cancelled call, reading Result throws here, so the returned task
                        // faults with the cancellation wrapped.
                        var response = t.Result;

                        using (response)
                        {
                            // Set first so that routing by status still works when no body is
                            // parsed.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            switch (statusCode)
                            {
                                // Each listed error case parses the body into an ErrorDataContract
                                // and returns; a null body breaks out, leaving the property null.
                                case 400:
                                {
                                    {
                                        var result = response.ReadResponseAsString();
                                        if ( result != null )
                                        {
                                            var value = ErrorDataContract.CreateFromJson(result);
                                            responses.Response400 = value;
                                            return responses;
                                        }
                                    }
                                
                                    break;
                                }
                                case 401:
                                {
                                    // Captured ahead of the body read, so it survives a null 401
                                    // body.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    {
                                        var result = response.ReadResponseAsString();
                                        if ( result != null )
                                        {
                                            var value = ErrorDataContract.CreateFromJson(result);
                                            responses.Response401 = value;
                                            return responses;
                                        }
                                    }
                                
                                    break;
                                }
                                case 410:
                                {
                                    {
                                        var result = response.ReadResponseAsString();
                                        if ( result != null )
                                        {
                                            var value = ErrorDataContract.CreateFromJson(result);
                                            responses.Response410 = value;
                                            return responses;
                                        }
                                    }
                                
                                    break;
                                }
                                case 500:
                                {
                                    {
                                        var result = response.ReadResponseAsString();
                                        if ( result != null )
                                        {
                                            var value = ErrorDataContract.CreateFromJson(result);
                                            responses.Response500 = value;
                                            return responses;
                                        }
                                    }
                                
                                    break;
                                }
                            }

                            // Reached by 202, by 403, and by any other unlisted code, with only
                            // StatusCode set on the result.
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
        /// Stateless; URI and headers are derived on each call from the utility's session values.
        /// </summary>
        public class UpdateCallDataRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A missing or non-string 'sessionId' throws ArgumentException before any network
                // work.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", 
                        "sessionId");
                }

                // Escapes the session id into the path, e.g. 'x/y' gives
                // '/icws/x%2Fy/dialer/update-call-data', using invariant culture.
                var uri = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/dialer/update-call-data", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
            
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// Adds the CSRF token and Cookie headers only when the session holds string values for
            /// them.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }        

        /// <summary>
        /// Holds the outcome of one update; error bodies are internal and exposed only through the
        /// status-checked Perform methods.
        /// </summary>
        public class UpdateCallDataResponses
        {
            public string WWW_Authenticate { get; internal set; }

            
                         /// <summary>
                         /// Fires only on exactly 202; no body is parsed for that status, so the
                         /// handler takes no argument.
                         /// </summary>
                         public void PerformIfResponseIs202(Action handler)
             {
                 if (handler == null)
                 {
                     return;
                 }

                 if (StatusCode != HttpStatusCode.Accepted)
                 {
                     return;
                 }
                 
                 handler();
             }
            internal ErrorDataContract Response400 { get; set; } 
            
                         /// <summary>
                         /// The argument may be null if the 400 reply had no body.
                         /// </summary>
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
            /// Success is the 2xx range, e.g. 202 passes and 401 does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }
            
            /// <summary>
            /// Paired with PerformOnFailureResponse, it guarantees exactly one of the two runs a
            /// non-null handler for any status.
            /// </summary>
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
			
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

                // 403 is not listed here, so a 403 reply reaches the handler, as do 200 or 404.
                if (StatusCode == HttpStatusCode.Accepted ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone ||
                    StatusCode == HttpStatusCode.InternalServerError )
                {
                    return;    
                }

                handler(StatusCode);
            }
            
            
            /// <summary>
            /// Each Perform method reads this when called; an instance built outside UpdateCallData
            /// starts at 0, which counts as failure and reaches PerformDefault.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
