/*
 * Updates a speed dial link. It PUTs the serialized link to a URL built from the session id, a
 * directory id and a link id, then wraps the HTTP outcome in a response object with per-status
 * callbacks. The request parameters build the URI and headers from values stored in the shared
 * IWebServiceUtility. The continuation copies the status and turns error bodies for six codes into
 * error contracts. A successful 204 carries no data, so its callback takes no argument and relies
 * on StatusCode alone.
 */
namespace PELMEDEX.ICWS.Directories.SpeedDial {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading.Tasks;
    using global::System.Net;
    using PELMEDEX.WebServices.Core;
    
    public partial class LinksResource : IResource {
    
		/// <param name="requestParameters">The request parameters.</param>
		/// <param name="request">Updated speed dial link information.</param>
        public Task<UpdateSpeedDialLinkResponses> UpdateSpeedDialLink(UpdateSpeedDialLinkRequestParameters requestParameters, SpeedDialContactLinkDataContract request) {
            
            // The parameters and the replacement link are both required. A null for either throws
            // before the URI is built or the body serialized.
            if (requestParameters == null) {
                throw new ArgumentNullException("requestParameters");
            }
            
            if (request == null) {
                throw new ArgumentNullException("request");
            }
            
            int statusCode = -1;
            try {
                var response = new UpdateSpeedDialLinkResponses();
                // Runs before the request is made. A missing session id, directory id or link id
                // raises ArgumentException from this method rather than from the task.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The whole link is serialized as the PUT body, and the call is made with the
                // headers gathered from session state.
                var call = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParams);
                // Runs inline on the completing thread where possible and always uses
                // TaskScheduler.Default. CancellationToken.None keeps it from being skipped, so
                // the returned task completes once the call does.
                return call.ContinueWith(t => {
                    // A fault in the call is rethrown, so the returned task faults with it and
                    // yields no response. A canceled call bypasses this check and throws when
                    // t.Result is read.
                    if(t.IsFaulted) {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var webServiceResponse = t.Result;
                    // Releases the web service response after its status, header and body are
                    // consumed, on the early returns as well as the final one.
                    using (webServiceResponse) {
                        // Copied first, so the callback methods can branch on any code. That
                        // includes 204, which the switch never reads a body for.
                        response.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        // Only error codes have cases. Example: a 400 with a JSON body sets
                        // Response400 and returns, while a 204 or an unlisted 409 returns with
                        // StatusCode alone.
                        switch (statusCode) {
                            case 403: 
                                var response403Entity = webServiceResponse.ReadResponseAsString();
                                // If the body string is null, no contract is parsed and the break
                                // leads to the final return. The 403 callback then gets null, and
                                // the other error cases behave the same way.
                                if (response403Entity != null) {
                                    var dataObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403Entity);
                                    response.Response403 = dataObject;
                                    return response;
                                }
                                break;
                            case 503: 
                                var response503Entity = webServiceResponse.ReadResponseAsString();
                                if (response503Entity != null) {
                                    var dataObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response503Entity);
                                    response.Response503 = dataObject;
                                    return response;
                                }
                                break;
                            case 400: 
                                var response400Entity = webServiceResponse.ReadResponseAsString();
                                if (response400Entity != null) {
                                    var dataObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400Entity);
                                    response.Response400 = dataObject;
                                    return response;
                                }
                                break;
                            case 401: 
                                // Stored before the body is read, so the 401 challenge header is
                                // available even without an error body.
                                response.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                var response401Entity = webServiceResponse.ReadResponseAsString();
                                if (response401Entity != null) {
                                    var dataObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401Entity);
                                    response.Response401 = dataObject;
                                    return response;
                                }
                                break;
                            case 410: 
                                var response410Entity = webServiceResponse.ReadResponseAsString();
                                if (response410Entity != null) {
                                    var dataObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410Entity);
                                    response.Response410 = dataObject;
                                    return response;
                                }
                                break;
                            case 500: 
                                var response500Entity = webServiceResponse.ReadResponseAsString();
                                if (response500Entity != null) {
                                    var dataObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500Entity);
                                    response.Response500 = dataObject;
                                    return response;
                                }
                                break;
                        }
                        return response;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (Exception) {
                throw;
            }
            
        }
    
	    /// <summary>
	    /// Holds both path ids for the update. GetUri requires each to be non-null but accepts an
	    /// empty string.
	    /// </summary>
	    public class UpdateSpeedDialLinkRequestParameters {

	        public String SpeedDialDirectoryId { get; set; }

	        public String SpeedDialLinkId { get; set; }

	        internal Uri GetUri(IWebServiceUtility webServiceUtility) {
	            // Both a missing and a non-string session value become null through the cast, and
	            // either case throws ArgumentException.
	            var sanitizedsessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
	            if(sanitizedsessionId == null) {
	                throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
	            }
	            var sanitizedspeedDialDirectoryId = SpeedDialDirectoryId;
	            if(sanitizedspeedDialDirectoryId == null) {
	                throw new ArgumentException("Value for required parameter 'speedDialDirectoryId' was missing or of the wrong type.", "speedDialDirectoryId");
	            }
	            var sanitizedspeedDialLinkId = SpeedDialLinkId;
	            if(sanitizedspeedDialLinkId == null) {
	                throw new ArgumentException("Value for required parameter 'speedDialLinkId' was missing or of the wrong type.", "speedDialLinkId");
	            }
	            // Every segment goes through EscapeDataString, so an id containing "?" becomes
	            // "%3F" and cannot start a query. InvariantCulture keeps the format independent of
	            // the current culture.
	            var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/directories/speed-dial/{1}/links/{2}", Uri.EscapeDataString(sanitizedsessionId), Uri.EscapeDataString(sanitizedspeedDialDirectoryId), Uri.EscapeDataString(sanitizedspeedDialLinkId));
	            // This operation defines no query parameters, so CreateUri always gets an empty
	            // query string.
	            return webServiceUtility.CreateUri(path, this.GetQueryString());
	        }
	
	        private string GetQueryString() {
	            return string.Empty;
	        }

	        /// <summary>
	        /// Each header appears only if its session value is a non-null string. A missing or
	        /// non-string value leaves that header out without any error.
	        /// </summary>
	        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
	            var dict = new Dictionary<string, object>();
	            var _pelmedex_icws_csrf_token__csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
	            var sanitized_pelmedex_icws_csrf_token__csrfTokenValue = _pelmedex_icws_csrf_token__csrfTokenValue as string;
	            if(sanitized_pelmedex_icws_csrf_token__csrfTokenValue != null) {
	        		dict["PELMEDEX-ICWS-CSRF-Token"] = sanitized_pelmedex_icws_csrf_token__csrfTokenValue;
	            }
	
	            var _cookie__cookie__cookieValue = webServiceUtility.GetSessionParameter("Cookie");
	            var sanitized_cookie__cookie__cookieValue = _cookie__cookie__cookieValue as string;
	            if(sanitized_cookie__cookie__cookieValue != null) {
	        		dict["Cookie"] = sanitized_cookie__cookie__cookieValue;
	            }
	
	            return dict;
	        }

	    }
	
   	    /// <summary>
   	    /// Result of UpdateSpeedDialLink. StatusCode is always set by the continuation, and at most
   	    /// one error payload, the one for that code, is filled. Setters are internal, so payloads
   	    /// are only read through the callbacks.
   	    /// </summary>
   	    public class UpdateSpeedDialLinkResponses {
   	    
   	        /// <summary>
   	        /// Holds the challenge header for a 401 and is null otherwise.
   	        /// </summary>
   	        public String             WWW_Authenticate { get; internal set; }
   	        

   	        /// <summary>
   	        /// Argument-less because nothing is stored for 204. It does nothing when the handler is
   	        /// null or the status is anything other than 204.
   	        /// </summary>
   	        public void PerformIfResponseIs204(Action handler) {
   	            if (handler == null) {
   	                return;
   	            }
   	            if (StatusCode != HttpStatusCode.NoContent) { 
   	                return; 
   	            }

   	            handler();

   	        }
   	        
            /// <summary>
            /// The error contract for a 403, parsed from its body. It is null if the body was
            /// absent or the status differs, and Response503 through Response500 follow the same
            /// rule.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 {
   	            get;
   	            set;
   	        }

   	        /// <summary>
   	        /// The handler is invoked only on a 403 and is given Response403, which can be null.
   	        /// Each later error callback repeats this for its own status.
   	        /// </summary>
   	        public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
   	            if (handler == null) {
   	                return;
   	            }
   	            if (StatusCode != HttpStatusCode.Forbidden) { 
   	                return; 
   	            }

   	            handler(Response403);

   	        }
   	        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response503 {
   	            get;
   	            set;
   	        }

   	        public void PerformIfResponseIs503(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
   	            if (handler == null) {
   	                return;
   	            }
   	            if (StatusCode != HttpStatusCode.ServiceUnavailable) { 
   	                return; 
   	            }

   	            handler(Response503);

   	        }
   	        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {
   	            get;
   	            set;
   	        }

   	        public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
   	            if (handler == null) {
   	                return;
   	            }
   	            if (StatusCode != HttpStatusCode.BadRequest) { 
   	                return; 
   	            }

   	            handler(Response400);

   	        }
   	        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {
   	            get;
   	            set;
   	        }

   	        public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
   	            if (handler == null) {
   	                return;
   	            }
   	            if (StatusCode != HttpStatusCode.Unauthorized) { 
   	                return; 
   	            }

   	            handler(Response401);

   	        }
   	        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {
   	            get;
   	            set;
   	        }

   	        public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
   	            if (handler == null) {
   	                return;
   	            }
   	            if (StatusCode != HttpStatusCode.Gone) { 
   	                return; 
   	            }

   	            handler(Response410);

   	        }
   	        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {
   	            get;
   	            set;
   	        }

   	        public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
   	            if (handler == null) {
   	                return;
   	            }
   	            if (StatusCode != HttpStatusCode.InternalServerError) { 
   	                return; 
   	            }

   	            handler(Response500);

   	        }
   	        
   	        /// <summary>
   	        /// Returns true for 200 through 299, so 204 succeeds while 304 and 400 fail.
   	        /// </summary>
   	        private bool IsSuccessStatusCode(HttpStatusCode statusCode) {
   	            var code = (int)statusCode;
   	            return code >= 200 && code < 300;
   	        }

   	        /// <summary>
   	        /// Runs for any 2xx status. Together with PerformOnFailureResponse, exactly one of the
   	        /// pair runs for a non-null handler.
   	        /// </summary>
   	        public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
   	            if (handler == null) {
   	                return;
   	            }
   	            var statusCodeIsDefault = IsSuccessStatusCode(StatusCode);
   	            if (!statusCodeIsDefault) { 
   	                return; 
   	            }
   	            handler(StatusCode);
   	        }

   	        /// <summary>
   	        /// Runs for every non-2xx status, including the six error codes that also have
   	        /// dedicated callbacks.
   	        /// </summary>
   	        public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
   	            if (handler == null) {
   	                return;
   	            }
   	            var statusCodeIsDefault = IsSuccessStatusCode(StatusCode);
   	            if (statusCodeIsDefault) { 
   	                return; 
   	            }
   	            handler(StatusCode);
   	        }

   	        /// <summary>
   	        /// Calls the handler only for codes outside the seven listed below. Example: 409
   	        /// reaches it, while 204 or 503 sets anyProcessed and returns.
   	        /// </summary>
   	        public void PerformDefault(Action<HttpStatusCode> handler) {
   	            if (handler == null) {
   	                return;
   	            }
   	            bool anyProcessed = false;
   	            if (StatusCode == HttpStatusCode.NoContent) { anyProcessed = true; }
   	            if (StatusCode == HttpStatusCode.Forbidden) { anyProcessed = true; }
   	            if (StatusCode == HttpStatusCode.ServiceUnavailable) { anyProcessed = true; }
   	            if (StatusCode == HttpStatusCode.BadRequest) { anyProcessed = true; }
   	            if (StatusCode == HttpStatusCode.Unauthorized) { anyProcessed = true; }
   	            if (StatusCode == HttpStatusCode.Gone) { anyProcessed = true; }
   	            if (StatusCode == HttpStatusCode.InternalServerError) { anyProcessed = true; }
   	            if(anyProcessed) {
   	                return;
   	            }
   	            handler(StatusCode);
   	        }
   	        /// <summary>
   	        /// Stays 0 unless assigned. The continuation always assigns it before the task
   	        /// completes, but an instance built elsewhere would be treated as both failed and
   	        /// unhandled.
   	        /// </summary>
   	        public HttpStatusCode StatusCode { get; set; }
   	    }
   	 }
}
