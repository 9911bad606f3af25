/*
 * Sends a bodiless POST to the session-scoped forward-clear voice-prompts path and turns the HTTP
 * reply into a ClearForwardResponses object. ClearForward first asks the nested request-parameters
 * class for the URI, built from the "sessionId" session parameter. It then asks for the headers,
 * built from the CSRF token and cookie session parameters; a missing session id throws
 * synchronously before any call is made. A continuation on the call's task records the status
 * code, parses JSON error bodies for 400, 401, 410 and 500, and keeps the WWW-Authenticate header
 * for 401. Callers then pass handlers to the Perform methods on the result, and each handler runs
 * only for its matching status.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System.Globalization;


namespace PELMEDEX.ICWS.VoicePrompts.Forward   
{
    public class ClearResource : IResource   
    {
        /// <summary>
        /// Supplies the session parameters, the URI building and the HTTP call; it is handed to
        /// GetUri and GetHeaderParameters rather than stored by the request-parameters class.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        public ClearResource(IWebServiceUtility webServiceUtility) 
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns a task whose result holds the status and any parsed error body. The task faults
        /// when the call faults, but a null argument or a missing session id throws directly from
        /// this method.
        /// </summary>
        public Task<ClearResource.ClearForwardResponses> ClearForward(
            ClearResource.ClearForwardRequestParameters requestParameters)
        {
            // Checked before the try, so a null argument throws at the call site instead of
            // faulting the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            var statusCode = -1;

            try
            {
                // Created outside the continuation and captured by it, so the task's result is
                // this same instance, filled in after the reply arrives.
                var responses = new ClearResource.ClearForwardResponses();
                // Runs before the request is sent; if the session id is missing, its
                // ArgumentException escapes synchronously through the catch below.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The null argument means the POST carries no body.
                var task = _WebServiceUtility.CallAsync(
                    uri,
                    "POST",
                    null,
                    headers
                    );

    	        // ExecuteSynchronously asks for the mapping to run inline on the completing
    	        // thread, and CancellationToken.None means the continuation itself is never
    	        // cancelled.
    	        return task.ContinueWith(t =>
    	        {
                    if (t.IsFaulted)
                    {
                        // Throwing here faults the returned task, so the caller sees the call's
                        // AggregateException nested inside the continuation's own
                        // AggregateException.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // Disposing ends the reply, so every header and body read must happen inside
                    // this block. A cancelled call is not faulted, and reading Result then throws.
                    using (var response = t.Result)
                    {
                        // Stored for every code, including ones the switch ignores, so the Perform
                        // methods can dispatch on it.
                        responses.StatusCode = response.StatusCode;
                        // The integer form lets the switch use plain numeric cases; the -1 it
                        // started with is replaced before the switch reads it.
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                        	   // For 400 the body is parsed into an error contract. If no body
                        	   // text comes back, break leaves Response400 null and the shared
                        	   // return below still carries the status.
                        	   case 400:
                            	    {
                                	    var jsonString = response.ReadResponseAsString();
                                	    if (jsonString != null)
                                	    {
                                    	var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    	responses.Response400 = response400;
                                    	return responses;
                                	    }
                            	    }
                            	    break;
                            		
                        	   case 401:
                            	    {
                                	    
                                	    
                                	            // Read before the body, so the challenge header is
                                	            // kept even when the body text is null.
                                	            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                	    
                                	    var jsonString = response.ReadResponseAsString();
                                	    if (jsonString != null)
                                	    {
                                    	var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    	responses.Response401 = response401;
                                    	return responses;
                                	    }
                            	    }
                            	    break;
                            		
                        	   case 410:
                            	    {
                                	    var jsonString = response.ReadResponseAsString();
                                	    if (jsonString != null)
                                	    {
                                    	var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    	responses.Response410 = response410;
                                    	return responses;
                                	    }
                            	    }
                            	    break;
                            		
                        	   case 500:
                            	    {
                                	    var jsonString = response.ReadResponseAsString();
                                	    if (jsonString != null)
                                	    {
                                    	var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    	responses.Response500 = response500;
                                    	return responses;
                                	    }
                            	    }
                            	    break;
                            		
                        }
                        // Reached for codes without a case, such as 204, and for error codes whose
                        // body was null; in those cases only StatusCode, plus the header for 401,
                        // is set.
                        return responses;
                    }
    	        }, CancellationToken.None,
    	             TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // The bare throw keeps the original stack trace for synchronous failures such as a
                // missing session id.
                throw;
            }
        }
        
        /// <summary>
        /// Has no fields of its own; the path and the headers come entirely from session parameters
        /// held by the utility.
        /// </summary>
        public class ClearForwardRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility) 
            {
            	
                // The as cast means a non-string session value counts as missing and triggers the
                // exception below.
                var tempSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (tempSessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // EscapeDataString percent-encodes the id, so an id of "a b" yields
                // "/icws/a%20b/voice-prompts/forward/clear".
                var path =
                    string.Format(
                        CultureInfo.InvariantCulture,
                        "/icws/{0}/voice-prompts/forward/clear", Uri.EscapeDataString(tempSessionId));
            
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// No query parameters are built, so CreateUri always receives an empty string here.
            /// </summary>
            private string GetQueryString()
            {
                
                return String.Empty;
            }

            /// <summary>
            /// Each header is added only when its session value is a non-null string. Absent values
            /// are left out rather than sent blank, so the dictionary may be empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) 
            {
                var result = new Dictionary<string, object>();
                
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                    if (csrfToken != null)
                    {
                        result["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                    }
                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                    if (cookie != null)
                    {
                        result["Cookie"] = cookie;
                    }
                
               return result;
            }
        }   
        /// <summary>
        /// Holds one reply's status and parsed error bodies. Each Perform method ignores a null
        /// handler and checks StatusCode, so several can be called in a row and only the matching
        /// ones run.
        /// </summary>
        public class ClearForwardResponses
        {
            /// <summary>
            /// Set only by the 401 branch; it stays null for every other status.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }
            
            /// <summary>
            /// Takes no argument because no body is read for 204.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }
            
            /// <summary>
            /// Internal, so callers reach it only through PerformIfResponseIs400.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
            {
                get;
                set;
            }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                // Receives null when the 400 reply had no body text.
                handler(this.Response400);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
            {
                get;
                set;
            }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(this.Response401);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
            {
                get;
                set;
            }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(this.Response410);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
            {
                get;
                set;
            }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(this.Response500);
            }
            
            /// <summary>
            /// Treats the 2xx range as success: 204 gives true, while 301 and 400 give false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var intStatusCode = (int) statusCode;
                return intStatusCode >= 200 && intStatusCode < 300;
            }

            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Any non-2xx code fires here, so a 3xx redirect counts as a failure alongside 4xx and
            /// 5xx.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);	
                }
            }

            /// <summary>
            /// Fires only for codes with no dedicated Perform method, such as 200 or 403; 204, 400,
            /// 401, 410 and 500 return early.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(this.StatusCode);
            }

            /// <summary>
            /// Defaults to 0 until the continuation sets it. Since 0 is not 2xx and has no
            /// dedicated handler, it reaches both PerformOnFailureResponse and PerformDefault.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
