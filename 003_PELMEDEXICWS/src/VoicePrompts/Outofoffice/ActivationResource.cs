/*
 * Reads and sets the out-of-office voice prompt activation through a REST endpoint whose path
 * holds the current session id. Both operations pair a parameters class, which builds the URI and
 * the CSRF and cookie headers from session values held by the shared IWebServiceUtility, with a
 * responses class that the call method fills once the HTTP reply arrives. The PUT call sends a
 * VoicePromptActivationDataContract as JSON, and the GET call reads one back. Both parse error
 * bodies for 400, 401, 410 and 500 into ErrorDataContract. Callers then route the outcome by
 * passing handlers to the Perform methods of the returned responses object.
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
    /// The only state is the injected utility, so one instance can serve both operations; the
    /// session id, token and cookie are looked up again on every call rather than cached here.
    /// </summary>
    public class ActivationResource : PELMEDEX.WebServices.Core.IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;
        public ActivationResource(IWebServiceUtility webServiceUtility) { _WebServiceUtility = webServiceUtility; }
        /// <summary>
        /// Carries no fields of its own: everything the PUT needs besides the body comes from
        /// session parameters at call time, so an empty instance is a valid argument.
        /// </summary>
        public class SetOutOfOfficeActivationRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
            	// The "as string" cast means a session value stored under another type counts as
            	// missing and gives the same ArgumentException as no value at all.
            	var sessionIdParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
            	if (sessionIdParameter == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            
                // Escaping keeps the session id inside one path segment; for example, an id of
                // "a/b" becomes "a%2Fb" and cannot add an extra level to the path. The invariant
                // culture keeps the formatting independent of the thread's locale.
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/outofoffice/activation"
                                        ,Uri.EscapeDataString(sessionIdParameter));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
            
            /// <summary>
            /// This endpoint takes no query parameters, so CreateUri is handed an empty string.
            /// </summary>
            private string GetQueryString()
            {
                
                return string.Empty;
                
            }
            /// <summary>
            /// A new dictionary is built on every call, so headers added by a caller to one request
            /// never leak into the next.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                
                
                // The CSRF token header is added only when the session holds it as a string;
                // otherwise the key is left out entirely rather than sent with an empty value.
                var ININICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (ININICWSCSRFToken != null) headerParameters["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFToken;
                
                // The cookie is handled the same way: a missing or non-string value simply leaves
                // the Cookie header out.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) headerParameters["Cookie"] = cookie;
                
                return headerParameters;
            }
            
        }
        
        /// <summary>
        /// Filled only by SetOutOfOfficeActivation, since its setters are internal. StatusCode
        /// picks which Perform handlers fire, and at most one of the ResponseNNN properties is set.
        /// </summary>
        public class SetOutOfOfficeActivationResponses
        {
            /// <summary>
            /// Set only when the reply is 401, before the body is read, so it is kept even when the
            /// 401 body turns out to be null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// A 204 reply has no parsed body here, so this handler takes no argument.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if(handler == null) return;
                
                if(StatusCode != global::System.Net.HttpStatusCode.NoContent) return;
                handler();
            }
            
            
            
            
            /// <summary>
            /// Null unless the status was 400 and a body string was read; PerformIfResponseIs400
            /// still calls its handler with null when the body was missing.
            /// </summary>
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
            
            
            /// <summary>
            /// Treats the whole 2xx range as success, for example 204 is a success and 410 is a
            /// failure.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return (200 <= code && code <= 299);
            }
            
            /// <summary>
            /// Works on the status range alone, so it can fire together with PerformIfResponseIs204
            /// for the same reply.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null) return;
                if(IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }
            
            /// <summary>
            /// Fires for every status outside 200–299, including the 400, 401, 410 and 500 codes
            /// that also have their own handlers.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null) return;
                if(!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }
            
            /// <summary>
            /// Catches only statuses that have no dedicated handler. For example, a 200 or a 404
            /// reaches the handler, while a 204 or a 500 returns without calling it.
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
            
            
            /// <summary>
            /// Until the call completes this holds the enum's default of 0, which matches none of
            /// the handled codes.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Argument checks, URI building and header building all run before the task is created, so
        /// a null argument or a missing session id throws straight to the caller instead of
        /// faulting the returned task.
        /// </summary>
        public Task<SetOutOfOfficeActivationResponses> SetOutOfOfficeActivation(SetOutOfOfficeActivationRequestParameters requestParameters, VoicePromptActivationDataContract request)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");
            
        	int statusCode = -1;
            
        	try {
        		SetOutOfOfficeActivationResponses responses = new SetOutOfOfficeActivationResponses();
                // GetUri throws ArgumentException when the session id is absent; the catch below
                // only rethrows it unchanged.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var httpMethod = "PUT";
                
            	// The continuation turns the raw reply into the responses object created above.
            	// ExecuteSynchronously lets it run on the thread that completes the call, and
            	// CancellationToken.None means it cannot be cancelled on its own.
            	return _WebServiceUtility.CallAsync(uri, httpMethod, request.SerializeToJson(), headerParameters)
        			.ContinueWith(t =>
        			{
        				// Error creating task or retrieving response
        				if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
        				
        				// A faulted call task rethrows its AggregateException here, so the
        				// returned task faults with a nested AggregateException. A cancelled call
        				// task makes t.Result throw, which faults the returned task too. The using
        				// block disposes the reply when the lambda returns, so any body or header
        				// read has to happen inside it.
        				using(var response = t.Result) {
        					responses.StatusCode = response.StatusCode;
        					
        					statusCode = (int)response.StatusCode;
        					// For a 400 with a null body the branch is skipped, no later check
        					// matches, and the object is returned with StatusCode BadRequest and
        					// Response400 null.
        					if(statusCode == 400) {
        						
        						var responseString = response.ReadResponseAsString();
        						if (responseString != null) {
        								
        							var response400 = ErrorDataContract.CreateFromJson(responseString);
        							responses.Response400 = response400;
        							return responses;
        								
        						}
        							
        					}
        					if(statusCode == 401) {
        						// The header is copied before the body is read, so it is available
        						// even when the body is null and the branch falls through.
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
        					// Reached for 204, for any status without a branch, and for a handled
        					// error whose body came back null; only StatusCode (and
        					// WWW_Authenticate for 401) is set then.
        					return responses;
        				}
        			}, CancellationToken.None,
        			TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
                    
            } catch (Exception) {
        		throw;
        	}
        }
      
        /// <summary>
        /// Same URI and headers as the PUT parameters, since both operations share one resource
        /// path; only the HTTP method and body differ.
        /// </summary>
        public class GetOutOfOfficeActivationRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
            	var sessionIdParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
            	if (sessionIdParameter == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/outofoffice/activation"
                                        ,Uri.EscapeDataString(sessionIdParameter));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
            
            private string GetQueryString()
            {
                
                return string.Empty;
                
            }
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
        /// Adds a 200 result carrying the activation contract; 204 plays no part here, so a 204
        /// reply reaches PerformDefault instead.
        /// </summary>
        public class GetOutOfOfficeActivationResponses
        {
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Null unless the reply was 200 with a body string; a 200 with a null body still calls
            /// the PerformIfResponseIs200 handler, passing null.
            /// </summary>
            internal VoicePromptActivationDataContract Response200 { get; set; }
            
            public void PerformIfResponseIs200(Action<VoicePromptActivationDataContract> handler)
            {
                if(handler == null) return;
                
                if(StatusCode != global::System.Net.HttpStatusCode.OK) return;
                handler(Response200);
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
            /// Here 200 is the excluded success code, so for example a 204 reply reaches the
            /// handler while a 200 does not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null) return;
                
                if(StatusCode == global::System.Net.HttpStatusCode.OK) return;
                if(StatusCode == global::System.Net.HttpStatusCode.BadRequest) return;
                if(StatusCode == global::System.Net.HttpStatusCode.Unauthorized) return;
                if(StatusCode == global::System.Net.HttpStatusCode.Gone) return;
                if(StatusCode == global::System.Net.HttpStatusCode.InternalServerError) return;
                
                handler(StatusCode);
            }
            
            
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// The request is a GET with a null body. Any 2xx other than 200 gets no parsed result and
        /// is left for PerformOnSuccessResponse or PerformDefault.
        /// </summary>
        public Task<GetOutOfOfficeActivationResponses> GetOutOfOfficeActivation(GetOutOfOfficeActivationRequestParameters requestParameters)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            
        	int statusCode = -1;
            
        	try {
        		GetOutOfOfficeActivationResponses responses = new GetOutOfOfficeActivationResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var httpMethod = "GET";
                
            	return _WebServiceUtility.CallAsync(uri, httpMethod, (string)null, headerParameters)
        			.ContinueWith(t =>
        			{
        				// Error creating task or retrieving response
        				if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
        				
        				using(var response = t.Result) {
        					responses.StatusCode = response.StatusCode;
        					
        					statusCode = (int)response.StatusCode;
        					// The activation contract is parsed from the body only when the status
        					// is exactly 200; other 2xx codes fall through to the final return
        					// with StatusCode set alone.
        					if(statusCode == 200) {
        						
        						var responseString = response.ReadResponseAsString();
        						if (responseString != null) {
        								
        							var response200 = VoicePromptActivationDataContract.CreateFromJson(responseString);
        							responses.Response200 = response200;
        							return responses;
        								
        						}
        							
        					}
        					if(statusCode == 400) {
        						
        						var responseString = response.ReadResponseAsString();
        						if (responseString != null) {
        								
        							var response400 = ErrorDataContract.CreateFromJson(responseString);
        							responses.Response400 = response400;
        							return responses;
        								
        						}
        							
        					}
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
        					// As with the PUT, a handled status whose body string was null ends
        					// here with its Response property still null.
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
