/*
 * Wraps two read-only HTTP GET calls that fetch media server configuration: one returns a list and
 * the other returns a single server by ID. Each call takes a request-parameters object. That
 * object builds a session-scoped URI and query string, and it copies the CSRF token, the cookie
 * and an optional Range value from the session into request headers. The injected web service
 * utility sends the request. A continuation then reads the status code, parses the JSON body into
 * the contract for that status, and stores it on a responses object. Callers inspect the result
 * through the PerformIfResponseIs… and PerformOn… methods instead of reading the contracts
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
#pragma warning disable 108
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 168
#pragma warning disable 612, 618
#pragma warning disable 1591
namespace PELMEDEX.ICWS.Configuration.Hardware
{
    using global::System.Net;
    using global::System.Net.Http;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    
    /// <summary>
    /// Holds no per-call state beyond the injected utility, so one instance can issue any number of
    /// calls. Each call creates its own responses object and request-specific data.
    /// </summary>
    public class MediaServersResource : global::PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Shared by both calls: it supplies session values such as the session ID, CSRF token and
        /// cookie, builds absolute URIs, and performs the HTTP call.
        /// </summary>
        private readonly global::PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;
        
        /// <summary>
        /// Configuration API Resource
        /// </summary>
        public MediaServersResource(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Gets a collection of media server configuration information at the specified offset, up to the specified limit.
        /// </summary>
        /// <param name="requestParameters">Request Parameters Object</param>
        /// <returns>Task&lt;GetMediaServersResponses&gt;</returns>
        /// <exception cref="System.ArgumentNullException">Thrown if the request parameters object is null</exception>
        public Task<GetMediaServersResponses> GetMediaServers(GetMediaServersRequestParameters requestParameters)
        {
            // Checked before any task is created, so a null argument is thrown directly to the
            // caller and does not surface as a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            var statusCode = -1;

            try
            {
                // Created before the call is issued so the continuation closure can fill it in;
                // the same instance is what the returned task yields.
                var responses = new GetMediaServersResponses();
                
                // GetUri throws ArgumentException when the session has no string "sessionId". That
                // exception is thrown here, synchronously, before any network work starts.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET requests send no body, so null is passed for the content argument.
                var callTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                
                // ExecuteSynchronously lets the parsing run on the thread that completed the HTTP
                // call where possible. TaskScheduler.Default keeps the continuation off any caller
                // synchronization context. CancellationToken.None means the continuation itself
                // cannot be canceled.
                return callTask.ContinueWith(t =>
                {
                    // For a faulted task the Exception property is the AggregateException wrapping
                    // the failure, so rethrowing it faults the returned task with that same
                    // wrapper. A canceled task is not faulted, and reading t.Result below then
                    // throws instead.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block exits, so its body and headers must
                    // be read before any return statement leaves the block. All reads here happen
                    // inside it.
                    using (var response = t.Result)
                    {
                        // Recorded before the switch so every outcome carries its status,
                        // including codes with no case below. For example, a 204 yields a
                        // responses object with StatusCode set and no contracts.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
  
                        // Each listed case parses the body into its own ResponseNNN property and
                        // returns. If the body string is null, the case breaks out and the final
                        // return hands back the object with that contract left null.
                        switch(statusCode)
                        {
                        case 200:

                            // The Content-Range header is captured only for status 200 and is read
                            // before the body. For any other status the property stays null.
                            responses.Content_Range = response.GetHeader("Content-Range");                            
                            
                            {
                                // A null string skips parsing entirely, so PerformIfResponseIs200
                                // will later pass null to its handler.
                                var responseAsString = response.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    // Any exception thrown while parsing propagates out of the
                                    // continuation and faults the returned task.
                                    var responseContract = MediaServersDataContract.CreateFromJson(responseAsString);
                                    responses.Response200 = responseContract;
                                    return responses;
                                }
                            }
                            break;
                        // All error statuses share the same ErrorDataContract shape. Only the
                        // property that receives the parsed contract differs from case to case.
                        case 400:

                            {
                                var responseAsString = response.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var responseContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response400 = responseContract;
                                    return responses;
                                }
                            }
                            break;
                        case 500:

                            {
                                var responseAsString = response.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var responseContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response500 = responseContract;
                                    return responses;
                                }
                            }
                            break;
                        case 401:

                            // For 401 the WWW-Authenticate header is stored alongside the error
                            // body. It is set even when the body turns out to be null.
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");                            
                            
                            {
                                var responseAsString = response.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var responseContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response401 = responseContract;
                                    return responses;
                                }
                            }
                            break;
                        case 410:

                            {
                                var responseAsString = response.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var responseContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response410 = responseContract;
                                    return responses;
                                }
                            }
                            break;
                        }
                        // Reached for unlisted status codes and for listed ones whose body read as
                        // null. Callers can reach these cases through PerformDefault or
                        // PerformOnFailureResponse.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Gets configuration information for a media server that corresponds to the specified ID.
        /// </summary>
        /// <param name="requestParameters">Request Parameters Object</param>
        /// <returns>Task&lt;GetMediaServerResponses&gt;</returns>
        /// <exception cref="System.ArgumentNullException">Thrown if the request parameters object is null</exception>
        public Task<GetMediaServerResponses> GetMediaServer(GetMediaServerRequestParameters requestParameters)
        {
            // As with the list call, a null argument is rejected synchronously rather than through
            // the task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            var statusCode = -1;

            try
            {
                var responses = new GetMediaServerResponses();
                
                // Besides a missing session ID, this throws ArgumentException when Id is null,
                // again before the HTTP call is made.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Same transport path as the list call. Only the URI differs: it ends with the
                // escaped server ID, and it carries a shorter query string and no Range header.
                var callTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                
                return callTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Same fault propagation as the list call: the original AggregateException
                        // becomes the fault of the returned task.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // Disposal scope matches the list call. All header and body reads for this
                    // response finish inside this block.
                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
  
                        // This endpoint also maps 403 and 404 to error contracts. Unlike the list
                        // call, it captures no Content-Range header for 200.
                        switch(statusCode)
                        {
                        case 200:

                            
                            {
                                var responseAsString = response.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var responseContract = MediaServerDataContract.CreateFromJson(responseAsString);
                                    responses.Response200 = responseContract;
                                    return responses;
                                }
                            }
                            break;
                        case 400:

                            {
                                var responseAsString = response.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var responseContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response400 = responseContract;
                                    return responses;
                                }
                            }
                            break;
                        // A 403 body is parsed into Response403, which only exists on the
                        // single-item responses type.
                        case 403:

                            {
                                var responseAsString = response.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var responseContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response403 = responseContract;
                                    return responses;
                                }
                            }
                            break;
                        // A 404 body, for example when the requested ID has no server, is stored
                        // in Response404.
                        case 404:

                            {
                                var responseAsString = response.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var responseContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response404 = responseContract;
                                    return responses;
                                }
                            }
                            break;
                        case 500:

                            {
                                var responseAsString = response.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var responseContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response500 = responseContract;
                                    return responses;
                                }
                            }
                            break;
                        case 401:

                            // The challenge header is captured for 401 before the body is read,
                            // exactly as in the list call.
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");                            
                            
                            {
                                var responseAsString = response.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var responseContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response401 = responseContract;
                                    return responses;
                                }
                            }
                            break;
                        case 410:

                            {
                                var responseAsString = response.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var responseContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response410 = responseContract;
                                    return responses;
                                }
                            }
                            break;
                        }
                        // The fallback return for unlisted codes, or listed codes with a null
                        // body, leaves the matching contract unset.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
		#region GetMediaServers Method Types

        /// <summary>
        /// Request Parameters for GetMediaServers
        /// </summary>
        public class GetMediaServersRequestParameters
        {

			
            /// <summary>
            /// BETA: Range of values to be returned.
            /// </summary>
            public global::PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }
            
            /// <summary>
            /// Restricts the view of the item to the specified properties.
            /// </summary>
            public string Select { get; set; }
            
            /// <summary>
            /// Restricts the response to the items meeting the specified criteria.
            /// </summary>
            public string Where { get; set; }
            
            /// <summary>
            /// A comma-delimited list of properties in which to sort the response.
            /// </summary>
            public string OrderBy { get; set; }
            
            /// <summary>
            /// Limits the view of the item to the rights the user has on it, following the grammar &#39;Col1-Col2-&#8230;-ColN&#39; where each column denotes a right needed on the item to be present on the list. A user will have a view of the item that has rights which are all included in the filter.
            /// </summary>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Builds the absolute request URI from the session ID and the query string. The
            /// session value must be a string: a non-string value is treated the same as a missing
            /// one because of the "as string" cast.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }


                // The session ID is percent-escaped so any reserved characters cannot change the
                // path. For example, an ID of "a/b" becomes "a%2Fb" and stays a single path
                // segment.
                var relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/media-servers", Uri.EscapeDataString(sessionId));

				// How the relative path and query string combine into an absolute URI is up to the
				// utility. The query string may be empty when no filters are set.
				return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            /// <summary>
            /// Each set parameter is appended with a leading "&amp;", and the first character is
            /// dropped at the end. For example, Select="name" and Where="x eq 1" produce
            /// "&amp;select=name&amp;where=x%20eq%201", which is returned as
            /// "select=name&amp;where=x%20eq%201".
            /// </summary>
            private string GetQueryString()
            {
                var sb = new StringBuilder();

                // Only null skips a parameter. An empty string is still sent, for example as
                // "select=".
                if (Select != null)
                {
                    sb.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                }
                if (Where != null)
                {
                    sb.AppendFormat("&where={0}", Uri.EscapeDataString(Where));
                }
                if (OrderBy != null)
                {
                    sb.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));
                }
                if (RightsFilter != null)
                {
                    sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                }
                // If no parameter is set, the builder is empty and an empty string is returned,
                // which avoids calling ToString(1, -1) on an empty builder.
                return sb.Length > 0 ? sb.ToString(1, sb.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Collects per-request headers. Session-derived headers are added only when present as
            /// strings, so a session without a CSRF token or cookie simply sends neither header.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
				
				// The CSRF token comes from the session under the same name as the header it is
				// sent in.
				var tokenAsString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (tokenAsString != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = tokenAsString;
                } 

				// The cookie string is passed through unchanged as a single Cookie header value.
				var cookieAsString = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieAsString != null)
                {
                    headerParameters["Cookie"] = cookieAsString;
                }

	            
	            if(Range != null)
	            {
	                // The Range object itself is stored rather than a string, so the utility
	                // decides how it is formatted onto the request.
	                headerParameters["Range"] = Range; 
	            }

                // The dictionary is freshly created on each call, so the utility may hold or
                // change it without affecting later requests.
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Response Object for GetMediaServers
        /// </summary>
        public class GetMediaServersResponses
        {
            
            /// <summary>
            /// Gets the status code for the response
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }

			            /// <summary>
            /// Gets or sets the Content_Range response header.
            /// </summary>
            public string Content_Range
            {
                get;
                internal set;
            }
			    /// <summary>
			    /// Internal, so callers read the parsed body only through PerformIfResponseIs200.
			    /// The property is null when the status was not 200 or when the body string was
			    /// null.
			    /// </summary>
			    internal MediaServersDataContract Response200 { get; set; }

			
			/// <summary>
            /// Called when the response status code is 200.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code 200.</param>
    		public void PerformIfResponseIs200(global::System.Action<MediaServersDataContract> handler) 
            {
                // A null handler is ignored silently rather than rejected, and the same holds for
                // every Perform method in these types.
                if (handler == null)
                {
                    return;
                }
                // The check is on StatusCode only, not on whether Response200 was set, so the
                // handler can receive null for a 200 response whose body was null.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                // The handler runs synchronously on the caller thread. Any exception it throws
                // goes straight to the caller.
                handler(Response200);
            }
			    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			
			/// <summary>
            /// Called when the response status code is 400.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code 400.</param>
    		public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null)
                {
                    return;
                }
                // Each PerformIfResponseIsNNN method follows the same pattern: it runs only for
                // its exact status and passes the matching internal contract, which may be null.
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }
			    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			
			/// <summary>
            /// Called when the response status code is 500.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code 500.</param>
    		public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }
			    /// <summary>
			    /// This property is filled only for 401, and WWW_Authenticate is populated at the
			    /// same point.
			    /// </summary>
			    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			
			/// <summary>
            /// Gets or sets the WWW_Authenticate response header.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }
			
			/// <summary>
            /// Called when the response status code is 401.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code 401.</param>
    		public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null)
                {
                    return;
                }
                // The WWW_Authenticate header is not passed to this handler. Callers read it from
                // the public property.
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }
			    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			
			/// <summary>
            /// Called when the response status code is 410.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code 410.</param>
    		public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }
            
            /// <summary>
            /// Treats 200 through 299 as success. For example, 204 counts as success and 302 or 401
            /// do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int) statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

        	/// <summary>
            /// Called if the response status code is between 200 and 300.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code.</param>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // A handler registered here still runs for 2xx codes that have no dedicated case.
                // For example, 201 has no parsed contract but triggers this handler.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

        	/// <summary>
            /// Called if the response status code is NOT between 200 and 300.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code .</param>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // This is the exact complement of the success check, so for any status code
                // exactly one of PerformOnSuccessResponse and PerformOnFailureResponse invokes its
                // handler.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
	        /// <summary>
            /// Called the response doesn't match any explicitly defined response for GetMediaServers.
            /// </summary>
	        /// <param name="handler">Delegate</param>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The status list must match the cases in the GetMediaServers switch. If a status
                // is added there but not here, PerformDefault would fire alongside the new
                // dedicated handler.
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                // The handler runs for any unlisted code, success or failure. For example, 204 and
                // 404 both reach it for this endpoint, even though 404 is a dedicated case for the
                // single-item call.
                handler(StatusCode);
            }
        }
		
		#endregion GetMediaServers

		#region  GetMediaServer Method Types

        /// <summary>
        /// Request Parameters for GetMediaServer
        /// </summary>
        public class GetMediaServerRequestParameters
        {

			
            /// <summary>
            /// The server ID is required. GetUri throws ArgumentException when it is null, but an
            /// empty string passes the check.
            /// </summary>
            public string Id { get; set; }
            
            /// <summary>
            /// Restricts the view of the item to the specified properties.
            /// </summary>
            public string Select { get; set; }
            
            /// <summary>
            /// Limits the view of the item to the rights the user has on it, following the grammar &#39;Col1-Col2-&#8230;-ColN&#39; where each column denotes a right needed on the item to be present on the list. A user will have a view of the item that has rights which are all included in the filter.
            /// </summary>
            public string RightsFilter { get; set; }

            /// <summary>
            /// The session ID check runs before the ID check, so when both values are missing the
            /// exception reports "sessionId".
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }

                // Both path segments are escaped independently. For example, an Id of "srv 1"
                // becomes "srv%201" in the final segment.
                var relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/media-servers/{1}", Uri.EscapeDataString(sessionId),  Uri.EscapeDataString(id));

				return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            /// <summary>
            /// Uses the same leading-"&amp;" trimming as the list query. With only RightsFilter
            /// set, "&amp;rightsFilter=X" becomes "rightsFilter=X".
            /// </summary>
            private string GetQueryString()
            {
                var sb = new StringBuilder();

                if (Select != null)
                {
                    sb.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                }
                if (RightsFilter != null)
                {
                    sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                }
                return sb.Length > 0 ? sb.ToString(1, sb.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Adds the same session-derived headers as the list call, but never adds a Range
            /// header because this request has no Range property.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
				
				var tokenAsString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (tokenAsString != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = tokenAsString;
                } 

				var cookieAsString = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieAsString != null)
                {
                    headerParameters["Cookie"] = cookieAsString;
                }

	            

                return headerParameters;
            }
        }
        
        /// <summary>
        /// Response Object for GetMediaServer
        /// </summary>
        public class GetMediaServerResponses
        {
            
            /// <summary>
            /// Gets the status code for the response
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }

			
			    /// <summary>
			    /// Holds the single-server contract parsed for a 200 status. It is null otherwise
			    /// or when the body string was null.
			    /// </summary>
			    internal MediaServerDataContract Response200 { get; set; }

			
			/// <summary>
            /// Called when the response status code is 200.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code 200.</param>
    		public void PerformIfResponseIs200(global::System.Action<MediaServerDataContract> handler) 
            {
                if (handler == null)
                {
                    return;
                }
                // The check is on StatusCode alone, so the handler may receive null if the 200
                // body string was null.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler(Response200);
            }
			    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			
			/// <summary>
            /// Called when the response status code is 400.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code 400.</param>
    		public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }
			    /// <summary>
			    /// This property is filled only for 403 responses to the single-item call.
			    /// </summary>
			    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

			
			/// <summary>
            /// Called when the response status code is 403.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code 403.</param>
    		public void PerformIfResponseIs403(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }
                handler(Response403);
            }
			    /// <summary>
			    /// This property is filled only for 404 responses to the single-item call.
			    /// </summary>
			    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			
			/// <summary>
            /// Called when the response status code is 404.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code 404.</param>
    		public void PerformIfResponseIs404(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                handler(Response404);
            }
			    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			
			/// <summary>
            /// Called when the response status code is 500.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code 500.</param>
    		public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }
			    /// <summary>
			    /// This property is filled only for 401, together with the WWW_Authenticate
			    /// property.
			    /// </summary>
			    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			
			/// <summary>
            /// Gets or sets the WWW_Authenticate response header.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }
			
			/// <summary>
            /// Called when the response status code is 401.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code 401.</param>
    		public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }
			    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			
			/// <summary>
            /// Called when the response status code is 410.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code 410.</param>
    		public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler) 
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }
            
            /// <summary>
            /// Uses the same 200 through 299 range as the list responses type.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int) statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

        	/// <summary>
            /// Called if the response status code is between 200 and 300.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code.</param>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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

        	/// <summary>
            /// Called if the response status code is NOT between 200 and 300.
            /// </summary>
	        /// <param name="handler">Delegate with response to status code .</param>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// Called the response doesn't match any explicitly defined response for GetMediaServer.
            /// </summary>
	        /// <param name="handler">Delegate</param>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The status list must mirror the seven cases in the GetMediaServer switch. Any
                // other code, such as 204 or 409, reaches the handler.
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }
        }
		
		#endregion GetMediaServer
        
    }
}
#pragma warning restore 1591
#pragma warning restore 219
#pragma warning restore 168
#pragma warning restore 612, 618
#pragma warning restore 108
#pragma warning restore 162
