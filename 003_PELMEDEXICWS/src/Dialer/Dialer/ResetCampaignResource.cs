/*
 * Sends a POST to the dialer's reset-campaign endpoint and reports the outcome by HTTP status.
 * ResetCampaign gets the session-scoped URI and the CSRF and cookie headers from the nested
 * parameters class, serializes the request to JSON and sends it through the injected web service
 * utility. Its continuation records the status and, for 400, 401, 403, 410 and 500, parses an
 * error contract from the body, while a 202 carries no parsed body at all. The response is
 * disposed once read, and callers branch on the outcome through the Perform methods of the
 * returned responses object.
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
    /// Stateless apart from the injected utility, which supplies session values, builds the URI and
    /// performs the HTTP call.
    /// </summary>
    public class ResetCampaignResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public ResetCampaignResource(
            IWebServiceUtility webServiceUtility)
        {
            // Stored without a null check; a null utility fails only when ResetCampaign first uses
            // it.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Null arguments throw ArgumentNullException synchronously; only after both checks pass
        /// are the URI and headers built and the request sent.
        /// </summary>
        public Task<ResetCampaignResponses> ResetCampaign(ResetCampaignRequestParameters requestParameters, ResetCampaignParametersDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
                        
            // Numeric copy of the status for the integer switch; -1 until the continuation assigns
            // it.
            var statusCode = -1;
            // A missing session id or a synchronous failure in CallAsync escapes this method
            // directly instead of faulting the returned task.
            try
            {
                var responses = new ResetCampaignResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request contract is sent as its JSON form; the continuation owns the
                // resulting response and disposes it.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

                // ExecuteSynchronously and TaskScheduler.Default keep the continuation off the
                // caller's synchronization context; the returned task completes only after the
                // status is recorded and any error body parsed.
                return task.ContinueWith(
                    t =>
                    {
                        // A failed call is rethrown so the returned task faults; the caller finds
                        // the original AggregateException nested inside the outer one.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // If the call was cancelled, IsFaulted is false and reading Result throws,
                        // so the returned task faults with the cancellation wrapped.
                        var response = t.Result;

                        // The response is disposed on every exit, whether a case returns early,
                        // falls through to the end, or parsing throws.
                        using (response)
                        {
                            // Recorded before any body is read, so the Perform methods can route
                            // on the code even when no body was parsed.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            switch (statusCode)
                            {
                                // Each error case parses the body into an ErrorDataContract and
                                // returns at once; a null body breaks out of the case instead,
                                // leaving the matching property null.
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
                                case 403:
                                {
                                    {
                                        var result = response.ReadResponseAsString();
                                        if ( result != null )
                                        {
                                            var value = ErrorDataContract.CreateFromJson(result);
                                            responses.Response403 = value;
                                            return responses;
                                        }
                                    }
                                
                                    break;
                                }
                                case 401:
                                {
                                    // Read before the body, so the challenge header is kept even
                                    // when the 401 body is null.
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

                            // 202 has no case of its own, so an accepted reset arrives here with
                            // only StatusCode set, as does any unlisted code such as 404.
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
        /// Has no fields; the URI and headers come entirely from the session values held by the
        /// utility.
        /// </summary>
        public class ResetCampaignRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A missing or non-string 'sessionId' raises ArgumentException, so a request
                // cannot be sent without a session.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", 
                        "sessionId");
                }

                // The escaped session id becomes a path segment, e.g. 'a b' gives
                // '/icws/a%20b/dialer/reset-campaign'; invariant culture makes the formatting
                // locale-independent.
                var uri = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/dialer/reset-campaign", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
            
            /// <summary>
            /// No query parameters are defined for this endpoint.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// The CSRF token and Cookie headers are each added only when the session holds a
            /// string for them; otherwise the header is left out.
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
        /// Result object for one reset call; the error bodies are internal and reachable only
        /// through the matching Perform method after its status check.
        /// </summary>
        public class ResetCampaignResponses
        {
            /// <summary>
            /// Filled only on a 401 reply.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            
                         /// <summary>
                         /// 202 is recognized by status alone: no body is parsed for it, so the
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
                         /// Runs the handler only for exactly 400 and a non-null handler; the
                         /// argument may be null when the reply had no body.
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
            internal ErrorDataContract Response403 { get; set; } 
            
                         public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
             {
                 if (handler == null)
                 {
                     return;
                 }

                 if (StatusCode != HttpStatusCode.Forbidden)
                 {
                     return;
                 }
                 
                 handler(Response403);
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
            /// Success means 200 through 299, so a 202 counts as success and a 400 does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }
            
            /// <summary>
            /// Exactly one of this method and PerformOnFailureResponse calls its handler for any
            /// given status, provided the handler is non-null.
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
			
			/// <summary>
			/// Skips 202, 400, 401, 403, 410 and 500; e.g. a 200 or 404 reaches the handler, since
			/// neither has a dedicated method here.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

                if (StatusCode == HttpStatusCode.Accepted ||
                    StatusCode == HttpStatusCode.BadRequest || 
                    StatusCode == HttpStatusCode.Forbidden ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone ||
                    StatusCode == HttpStatusCode.InternalServerError )
                {
                    return;    
                }

                handler(StatusCode);
            }
            
            
            /// <summary>
            /// Read by every Perform method at call time; a newly constructed instance holds 0,
            /// which is neither success nor a listed code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
