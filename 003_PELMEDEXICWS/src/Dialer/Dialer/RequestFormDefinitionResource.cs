/*
 * Sends a POST to the dialer's request-form-definition endpoint and turns the HTTP reply into a
 * typed result object. RequestFormDefinition asks the nested parameters class for the
 * session-scoped URI and the CSRF and cookie headers, serializes the request body to JSON, and
 * passes all of it to the injected web service utility. A continuation then records the status
 * code, deserializes a form definition for 200 or an error contract for 400, 401, 403, 410 and
 * 500, and disposes the response. Callers branch on the result through the Perform methods of the
 * responses object, each of which fires only for the statuses it checks.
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
    /// Holds one injected utility that supplies session values, builds URIs and performs the HTTP
    /// call; the resource keeps no other state, and each call creates its own responses object.
    /// </summary>
    public class RequestFormDefinitionResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public RequestFormDefinitionResource(
            IWebServiceUtility webServiceUtility)
        {
            // The utility is stored without a null check, so a null here surfaces only later, when
            // GetUri first calls GetSessionParameter on it.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Both arguments are required; a null throws ArgumentNullException synchronously, before
        /// any URI is built or request sent.
        /// </summary>
        public Task<RequestFormDefinitionResponses> RequestFormDefinition(RequestFormDefinitionRequestParameters requestParameters, FormDefinitionParametersDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
                        
            // Holds the numeric code so the switch can match plain integers; it starts at -1 and
            // is assigned only inside the continuation.
            var statusCode = -1;
            // Exceptions raised before the continuation is attached, such as a missing session id
            // from GetUri, leave this method directly instead of through the returned task.
            try
            {
                var responses = new RequestFormDefinitionResponses();
                // GetUri throws ArgumentException when the session has no string 'sessionId', so a
                // missing session fails here, before any network call.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is the JSON form of the request contract; the returned task yields a
                // disposable response that the continuation below consumes.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

                // ExecuteSynchronously with TaskScheduler.Default lets the continuation run on the
                // thread that completes the call where possible, without capturing the caller's
                // scheduler; the returned task completes only after the body has been read and
                // parsed.
                return task.ContinueWith(
                    t =>
                    {
                        // Rethrowing makes the returned task fault too; the call's
                        // AggregateException ends up nested inside the returned task's own
                        // AggregateException.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // For a cancelled call IsFaulted is false, so reading Result throws here
                        // and the returned task faults with the cancellation wrapped inside.
                        var response = t.Result;

                        // Disposes the response on every path out of the switch, including the
                        // early returns and any exception from parsing.
                        using (response)
                        {
                            // StatusCode is set before any body is read, so even when parsing is
                            // skipped or the body is null the caller can still route on the code.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            switch (statusCode)
                            {
                                // For 200 the body is parsed as a form definition; if
                                // ReadResponseAsString gives null the case breaks out and
                                // Response200 stays null, which PerformIfResponseIs200 still
                                // passes to its handler.
                                case 200:
                                {
                                    {
                                        var result = response.ReadResponseAsString();
                                        if ( result != null )
                                        {
                                            var value = FormDefinitionDataContract.CreateFromJson(result);
                                            responses.Response200 = value;
                                            return responses;
                                        }
                                    }
                                
                                    break;
                                }
                                // 403, 400, 410 and 500 each parse the body into an
                                // ErrorDataContract stored in the matching property; a null body
                                // leaves that property null.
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
                                    // The WWW-Authenticate header is captured before the body is
                                    // read, so it is kept even when the 401 body is null.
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

                            // Any code without a case, such as 404 or 204, reaches here with only
                            // StatusCode set, so callers see it only through PerformDefault and
                            // the success or failure callbacks.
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
        /// Carries no fields; it only reads session values through the utility, so every request
        /// made in the same session gets the same URI and headers.
        /// </summary>
        public class RequestFormDefinitionRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The 'as string' cast treats a stored non-string value like a missing one, and
                // both raise ArgumentException naming sessionId.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", 
                        "sessionId");
                }

                // The session id is percent-escaped before it goes into the path, e.g. an id of 'a
                // b/c' gives '/icws/a%20b%2Fc/dialer/request-form-definition'; invariant culture
                // keeps the formatting independent of the thread's locale.
                var uri = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/dialer/request-form-definition", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
            
            /// <summary>
            /// This endpoint takes no query parameters; CreateUri receives the empty result.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// Builds a fresh dictionary per call; the CSRF token and Cookie headers are each added
            /// only when the session holds a string for them, so a missing value omits the header
            /// instead of sending null.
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
        /// Filled by the continuation; the typed body properties are internal, so outside code
        /// reaches them only through the Perform callbacks, each of which checks StatusCode first.
        /// </summary>
        public class RequestFormDefinitionResponses
        {
            /// <summary>
            /// Assigned only on a 401 reply, so it stays null for any other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            internal FormDefinitionDataContract Response200 { get; set; } 
            
                         /// <summary>
                         /// Invokes the handler only when StatusCode is exactly 200; a null handler
                         /// is ignored rather than thrown on, and the handler may receive null if
                         /// no body was read.
                         /// </summary>
                         public void PerformIfResponseIs200(Action<FormDefinitionDataContract> handler)
             {
                 if (handler == null)
                 {
                     return;
                 }

                 if (StatusCode != HttpStatusCode.OK)
                 {
                     return;
                 }
                 
                 handler(Response200);
             }
            /// <summary>
            /// Like the other error properties, filled only when the continuation read a non-null
            /// body for this status.
            /// </summary>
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
            internal ErrorDataContract Response400 { get; set; } 
            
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
            /// Treats the whole 2xx range as success: 200 and 204 pass, 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }
            
            /// <summary>
            /// Together with PerformOnFailureResponse this splits every status in two, so for any
            /// response exactly one of the pair calls a non-null handler.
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
			/// Catch-all for statuses with no dedicated Perform method: for 200, 400, 401, 403, 410
			/// and 500 it does nothing, while any other code, e.g. 404, is passed to the handler.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.Forbidden || 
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
            /// Every Perform method reads this value at the moment it is called; a freshly
            /// constructed instance holds 0, which counts as a failure and reaches PerformDefault.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
