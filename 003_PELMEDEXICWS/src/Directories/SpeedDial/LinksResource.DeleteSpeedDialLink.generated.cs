/*
 * Deletes a speed dial link. It sends a DELETE with no body to a URL built from the session id, a
 * directory id and a link id, then wraps the outcome in a response object with per-status
 * callbacks. The request parameters supply the URI, plus the CSRF and cookie headers taken from
 * session state in the shared utility. The continuation records the status and parses error bodies
 * for six codes. Status 204 carries no body, so its callback takes no argument and depends on
 * StatusCode alone.
 */
namespace PELMEDEX.ICWS.Directories.SpeedDial {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading.Tasks;
    using global::System.Net;
    using PELMEDEX.WebServices.Core;
    
    public partial class LinksResource : IResource {
    
		/// <param name="requestParameters">The request parameters.</param>
        public Task<DeleteSpeedDialLinkResponses> DeleteSpeedDialLink(DeleteSpeedDialLinkRequestParameters requestParameters) {
            
            // Only the parameters need checking, as a delete takes no request body. A null throws
            // here rather than through the returned task.
            if (requestParameters == null) {
                throw new ArgumentNullException("requestParameters");
            }
            
            int statusCode = -1;
            try {
                var response = new DeleteSpeedDialLinkResponses();
                // Throws ArgumentException synchronously if the session id, directory id or link
                // id is missing, so no request is sent in that case.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Null is passed as the body because this request sends no entity; only the URI
                // and headers identify what to delete.
                var call = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParams);
                // The lambda's return value becomes the task's result. It runs inline where
                // possible on the default scheduler, and cannot be canceled through its token.
                return call.ContinueWith(t => {
                    // A faulted call rethrows its AggregateException and so faults the returned
                    // task. A canceled call is not faulted and throws later, when t.Result is
                    // read.
                    if(t.IsFaulted) {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var webServiceResponse = t.Result;
                    // The web service response is disposed after its status, header and body are
                    // read, whichever return is taken.
                    using (webServiceResponse) {
                        // Recorded before the switch so callbacks work for every code, including
                        // 204 and codes the switch does not list.
                        response.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        // 204 has no case. It leaves the switch and returns with only StatusCode
                        // set, which is all PerformIfResponseIs204 needs. Example: a 410 with a
                        // JSON body sets Response410 and returns, while a 404 returns bare.
                        switch (statusCode) {
                            case 403: 
                                var response403Entity = webServiceResponse.ReadResponseAsString();
                                // With a null body nothing is parsed. The response is still
                                // returned after the switch, and the 403 callback then receives
                                // null; the other error cases behave the same way.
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
                                // Captured ahead of the body read, so a 401 with an empty body
                                // still exposes the challenge header.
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
	    /// Both ids fill required path segments. GetUri rejects a null for either, but accepts an
	    /// empty string.
	    /// </summary>
	    public class DeleteSpeedDialLinkRequestParameters {

	        public String SpeedDialDirectoryId { get; set; }

	        public String SpeedDialLinkId { get; set; }

	        internal Uri GetUri(IWebServiceUtility webServiceUtility) {
	            // A session value that is absent or not a string becomes null through the as-cast
	            // and throws, naming sessionId as the parameter.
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
	            // Each segment is escaped separately. A link id "x y" becomes "x%20y", and a "/"
	            // inside any id is encoded instead of adding a path level.
	            var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/directories/speed-dial/{1}/links/{2}", Uri.EscapeDataString(sanitizedsessionId), Uri.EscapeDataString(sanitizedspeedDialDirectoryId), Uri.EscapeDataString(sanitizedspeedDialLinkId));
	            // No query parameters exist for this operation, so the query passed on is always
	            // empty.
	            return webServiceUtility.CreateUri(path, this.GetQueryString());
	        }
	
	        private string GetQueryString() {
	            return string.Empty;
	        }

	        /// <summary>
	        /// The CSRF token and Cookie headers are forwarded only when the session holds them as
	        /// non-null strings. Otherwise each is left out, and the dictionary may be empty.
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
   	    /// Result of DeleteSpeedDialLink. StatusCode is always set by the continuation, at most one
   	    /// error payload matching it is filled, and no property holds a success body.
   	    /// </summary>
   	    public class DeleteSpeedDialLinkResponses {
   	    
   	        /// <summary>
   	        /// Filled only when the status is 401; null for every other outcome.
   	        /// </summary>
   	        public String             WWW_Authenticate { get; internal set; }
   	        

   	        /// <summary>
   	        /// Takes no argument because the continuation stores nothing for 204. A null handler is
   	        /// ignored, and the handler runs only when StatusCode is 204.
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
            /// Error contract parsed from a 403 body. It is null when the status differs or the
            /// body was absent; Response503 through Response500 hold the same for their own codes.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 {
   	            get;
   	            set;
   	        }

   	        /// <summary>
   	        /// Ignores a null handler, then passes Response403 only on a 403. The handler must cope
   	        /// with null, since a 403 with no body leaves the payload unset. The later error
   	        /// callbacks mirror this.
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
   	        /// The 2xx test: 204 counts as success, while 301 and 404 do not.
   	        /// </summary>
   	        private bool IsSuccessStatusCode(HttpStatusCode statusCode) {
   	            var code = (int)statusCode;
   	            return code >= 200 && code < 300;
   	        }

   	        /// <summary>
   	        /// Fires for 2xx codes only, such as 204. For any non-null handler, exactly one of this
   	        /// method and PerformOnFailureResponse runs.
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
   	        /// Runs for all non-2xx codes, overlapping with the specific error callbacks for 400,
   	        /// 401, 403, 410, 500 and 503.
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
   	        /// Seven codes count as handled: 204 plus the six error codes. Example: 200 or 404
   	        /// reaches the handler, while 204 or 410 does not.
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
   	        /// Assigned by the continuation before the task completes. A response never assigned
   	        /// keeps 0, which counts as both a failure and an unhandled code.
   	        /// </summary>
   	        public HttpStatusCode StatusCode { get; set; }
   	    }
   	 }
}
