/*
 * Starts an out-of-office voice prompt recording for the current session by sending a POST, with
 * no body, to the record path of the same endpoint family as the activation resource.
 * RecordOutOfOfficeRequestParameters builds the URI from the session id and adds the CSRF token
 * and cookie when the session holds them. RecordOutOfOffice sends the call and fills a
 * RecordOutOfOfficeResponses object in a continuation: it sets the status, parses
 * ErrorDataContract bodies for 400, 401, 410 and 500, and keeps the WWW-Authenticate header on
 * 401. Callers then route the outcome through the Perform methods.
 */
#pragma warning disable 169
#pragma warning disable 162
#pragma warning disable 1591


using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.VoicePrompts.Outofoffice
{
    /// <summary>
    /// Holds only the injected utility; every session value is read at call time through it.
    /// </summary>
    public class RecordResource : PELMEDEX.WebServices.Core.IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;
        public RecordResource(IWebServiceUtility webServiceUtility) { _WebServiceUtility = webServiceUtility; }
        /// <summary>
        /// An empty instance is enough, because the session id, token and cookie all come from the
        /// utility's session parameters.
        /// </summary>
        public class RecordOutOfOfficeRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
            	var sessionIdParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
            	if (sessionIdParameter == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            
                // Escaping keeps the session id inside a single path segment, and the invariant
                // culture keeps the formatting independent of the thread's locale.
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/outofoffice/record"
                                        ,Uri.EscapeDataString(sessionIdParameter));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
            
            private string GetQueryString()
            {
                
                return string.Empty;
                
            }
            /// <summary>
            /// Headers are left out, not sent empty, when the session lacks a string value for
            /// them, and a fresh dictionary is built for every request.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                
                
                var ININICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (ININICWSCSRFToken != null) headerParameters["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFToken;
                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) headerParameters["Cookie"] = cookie;
                
                return headerParameters;
            }
            
        }
        
        /// <summary>
        /// Only RecordOutOfOffice fills this object, and StatusCode alone decides which Perform
        /// handlers run.
        /// </summary>
        public class RecordOutOfOfficeResponses
        {
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// A 204 reply has no parsed content, so the handler gets no argument.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if(handler == null) return;
                
                if(StatusCode != global::System.Net.HttpStatusCode.NoContent) return;
                handler();
            }
            
            
            
            
            internal ErrorDataContract Response400 { get; set; }
            
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if(handler == null) return;
                
                if(StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            
            internal ErrorDataContract Response401 { get; set; }
            
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if(handler == null) return;
                
                if(StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            
            internal ErrorDataContract Response410 { get; set; }
            
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if(handler == null) return;
                
                if(StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler(Response410);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if(handler == null) return;
                
                if(StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            
            
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return (200 <= code && code <= 299);
            }
            
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null) return;
                if(IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }
            
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null) return;
                if(!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }
            
            /// <summary>
            /// Runs the handler only for statuses with no dedicated method, for example 200 or 404,
            /// and returns quietly for 204, 400, 401, 410 and 500.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null) return;
                
                if(StatusCode == global::System.Net.HttpStatusCode.NoContent) return;
                if(StatusCode == global::System.Net.HttpStatusCode.BadRequest) return;
                if(StatusCode == global::System.Net.HttpStatusCode.Unauthorized) return;
                if(StatusCode == global::System.Net.HttpStatusCode.Gone) return;
                if(StatusCode == global::System.Net.HttpStatusCode.InternalServerError) return;
                
                handler(StatusCode);
            }
            
            
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// A null argument or a missing session id throws before any task is created, so such
        /// errors reach the caller directly rather than through the returned task.
        /// </summary>
        public Task<RecordOutOfOfficeResponses> RecordOutOfOffice(RecordOutOfOfficeRequestParameters requestParameters)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            
        	int statusCode = -1;
            
        	try {
        		RecordOutOfOfficeResponses responses = new RecordOutOfOfficeResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var httpMethod = "POST";
                
            	// The POST carries a null body; the recording request is identified by its path
            	// and session headers alone.
            	return _WebServiceUtility.CallAsync(uri, httpMethod, (string)null, headerParameters)
        			.ContinueWith(t =>
        			{
        				// Error creating task or retrieving response
        				if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
        				
        				// A faulted call rethrows its AggregateException here, and a cancelled one
        				// makes t.Result throw, so either way the returned task faults. The reply
        				// is disposed when the lambda exits, so the body must be read inside the
        				// block.
        				using(var response = t.Result) {
        					responses.StatusCode = response.StatusCode;
        					
        					statusCode = (int)response.StatusCode;
        					if(statusCode == 400) {
        						
        						var responseString = response.ReadResponseAsString();
        						if (responseString != null) {
        								
        							var response400 = ErrorDataContract.CreateFromJson(responseString);
        							responses.Response400 = response400;
        							return responses;
        								
        						}
        							
        					}
        					// WWW-Authenticate is stored before the body is read, so it survives a
        					// 401 whose body is null.
        					if(statusCode == 401) {
        						responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
        						
        						var responseString = response.ReadResponseAsString();
        						if (responseString != null) {
        								
        							var response401 = ErrorDataContract.CreateFromJson(responseString);
        							responses.Response401 = response401;
        							return responses;
        								
        						}
        							
        					}
        					if(statusCode == 410) {
        						
        						var responseString = response.ReadResponseAsString();
        						if (responseString != null) {
        								
        							var response410 = ErrorDataContract.CreateFromJson(responseString);
        							responses.Response410 = response410;
        							return responses;
        								
        						}
        							
        					}
        					if(statusCode == 500) {
        						
        						var responseString = response.ReadResponseAsString();
        						if (responseString != null) {
        								
        							var response500 = ErrorDataContract.CreateFromJson(responseString);
        							responses.Response500 = response500;
        							return responses;
        								
        						}
        							
        					}
        					// Reached for 204, for statuses without a branch, and for handled
        					// errors with a null body string, in which case the matching Response
        					// property stays null.
        					return responses;
        				}
        			}, CancellationToken.None,
        			TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
                    
            } catch (Exception) {
        		throw;
        	}
        }
      
    }
}
