/*
 * Creates a speed dial link. It POSTs a JSON body to a URL built from the session id and a
 * directory id, then wraps the HTTP result in an object that offers per-status callbacks. The
 * request parameters pull the session id, the CSRF token and the cookie from the shared
 * IWebServiceUtility, and CallAsync sends the request. A continuation then records the status and,
 * for seven known codes, parses the body into a typed payload. Each callback method tests
 * StatusCode on its own, so callers can invoke them in any order and any number of times.
 */
namespace PELMEDEX.ICWS.Directories.SpeedDial {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading.Tasks;
    using global::System.Net;
    using PELMEDEX.WebServices.Core;
    
    public partial class LinksResource : IResource {
    
        /// <summary>
        /// Shared by every operation of this class, including DeleteSpeedDialLink and
        /// UpdateSpeedDialLink. It supplies session values, URI building and the HTTP call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
    
        public LinksResource(IWebServiceUtility webServiceUtility) {
            _WebServiceUtility = webServiceUtility;
        }
    
		/// <param name="requestParameters">The request parameters.</param>
		/// <param name="request">Speed dial link to create</param>
        public Task<CreateSpeedDialLinkResponses> CreateSpeedDialLink(CreateSpeedDialLinkRequestParameters requestParameters, CreateSpeedDialContactLinkDataContract request) {
            
            // A null argument throws ArgumentNullException from this method itself, before any
            // task exists, instead of faulting the returned task.
            if (requestParameters == null) {
                throw new ArgumentNullException("requestParameters");
            }
            
            if (request == null) {
                throw new ArgumentNullException("request");
            }
            
            int statusCode = -1;
            try {
                var response = new CreateSpeedDialLinkResponses();
                // The URI and headers are built synchronously. A missing session id or directory
                // id therefore throws ArgumentException straight to the caller before anything is
                // sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var call = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParams);
                // ExecuteSynchronously lets the continuation run inline on the thread that
                // completes the call, where the runtime allows it. TaskScheduler.Default ignores
                // any ambient scheduler the caller set, and CancellationToken.None means the
                // continuation always runs.
                return call.ContinueWith(t => {
                    // Throwing here faults the returned task with the call's AggregateException,
                    // so awaiting callers get no response object. A canceled call is not faulted;
                    // it throws when t.Result is read below.
                    if(t.IsFaulted) {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var webServiceResponse = t.Result;
                    // Disposes the web service response once its status, header and body have been
                    // read, on every return path including the early returns in the switch.
                    using (webServiceResponse) {
                        // Set before the switch so the callback methods work for any code. An
                        // unlisted status such as 404 leaves the switch with no payload and only
                        // this value set.
                        response.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        switch (statusCode) {
                            case 201: 
                                var response201Entity = webServiceResponse.ReadResponseAsString();
                                // A null body breaks out without parsing, so
                                // PerformIfResponseIs201 still fires but passes null. Each other
                                // case behaves the same way for its own code.
                                if (response201Entity != null) {
                                    var dataObject = SpeedDialContactLinkCreatedDataContract.CreateFromJson(response201Entity);
                                    response.Response201 = dataObject;
                                    return response;
                                }
                                break;
                            case 403: 
                                var response403Entity = webServiceResponse.ReadResponseAsString();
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
                                // Read before the body, so the header is kept even when the 401
                                // body is null and Response401 stays unset.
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
	    /// Combines the caller's directory id with session state to produce the URI and headers
	    /// that CreateSpeedDialLink sends.
	    /// </summary>
	    public class CreateSpeedDialLinkRequestParameters {

	        public String SpeedDialDirectoryId { get; set; }

	        internal Uri GetUri(IWebServiceUtility webServiceUtility) {
	            // The as-cast turns both a missing session value and a non-string one into null,
	            // and either throws. An empty string is not rejected here.
	            var sanitizedsessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
	            if(sanitizedsessionId == null) {
	                throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
	            }
	            var sanitizedspeedDialDirectoryId = SpeedDialDirectoryId;
	            if(sanitizedspeedDialDirectoryId == null) {
	                throw new ArgumentException("Value for required parameter 'speedDialDirectoryId' was missing or of the wrong type.", "speedDialDirectoryId");
	            }
	            // EscapeDataString percent-encodes each segment, so an id "a/b" becomes "a%2Fb"
	            // and stays one path segment instead of adding a level. InvariantCulture keeps the
	            // formatting independent of the thread culture.
	            var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/directories/speed-dial/{1}/links", Uri.EscapeDataString(sanitizedsessionId), Uri.EscapeDataString(sanitizedspeedDialDirectoryId));
	            // This operation has no query parameters, so CreateUri always receives an empty
	            // query string.
	            return webServiceUtility.CreateUri(path, this.GetQueryString());
	        }
	
	        private string GetQueryString() {
	            return string.Empty;
	        }

	        /// <summary>
	        /// Each header is added only when its session value is a non-null string. Any other
	        /// value is dropped silently, so the dictionary can come back empty.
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
   	    /// Result of CreateSpeedDialLink. The continuation always sets StatusCode, and at most one
   	    /// ResponseNNN payload is filled: the one matching the status. Payload setters are
   	    /// internal, so callers only read them through the callbacks.
   	    /// </summary>
   	    public class CreateSpeedDialLinkResponses {
   	    
   	        public String             WWW_Authenticate { get; internal set; }
   	        
            internal SpeedDialContactLinkCreatedDataContract Response201 {
   	            get;
   	            set;
   	        }

   	        /// <summary>
   	        /// A null handler is ignored. Otherwise the handler runs only for status 201 and
   	        /// receives Response201, which is null when the body was absent. The other
   	        /// PerformIfResponseIs methods follow this pattern for their own code and payload.
   	        /// </summary>
   	        public void PerformIfResponseIs201(Action<SpeedDialContactLinkCreatedDataContract> handler) {
   	            if (handler == null) {
   	                return;
   	            }
   	            if (StatusCode != HttpStatusCode.Created) { 
   	                return; 
   	            }

   	            handler(Response201);

   	        }
   	        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 {
   	            get;
   	            set;
   	        }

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
   	        /// Success means 200 through 299: 201 and 204 pass, while 199 and 300 do not.
   	        /// </summary>
   	        private bool IsSuccessStatusCode(HttpStatusCode statusCode) {
   	            var code = (int)statusCode;
   	            return code >= 200 && code < 300;
   	        }

   	        /// <summary>
   	        /// For a non-null handler, exactly one of this method and PerformOnFailureResponse
   	        /// fires, since they test the same condition with opposite outcomes.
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
   	        /// Fires for every non-2xx code, including codes that also have their own
   	        /// PerformIfResponseIs method, such as 400 or 500.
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
   	        /// Fires only for codes outside the seven modeled here. Example: 404 reaches the
   	        /// handler, while 201 or 500 sets anyProcessed and returns without calling it.
   	        /// </summary>
   	        public void PerformDefault(Action<HttpStatusCode> handler) {
   	            if (handler == null) {
   	                return;
   	            }
   	            bool anyProcessed = false;
   	            if (StatusCode == HttpStatusCode.Created) { anyProcessed = true; }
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
   	        /// A value never assigned stays 0. That is not 2xx and matches none of the seven codes,
   	        /// so the failure and default handlers would both fire.
   	        /// </summary>
   	        public HttpStatusCode StatusCode { get; set; }
   	    }
   	 }
}
