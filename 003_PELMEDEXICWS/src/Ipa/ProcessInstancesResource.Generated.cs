#pragma warning disable 108

namespace PELMEDEX.ICWS.Ipa
{
    /// <summary>
    /// Defines the API relative to operations on instances of IPA processes and workitems.
    /// All API calls require authentication.
    /// </summary>
    public class ProcessInstancesResource : PELMEDEX.WebServices.Core.IResource
    {
    
        /// <summary>
        /// Shared by both call methods and passed into every GetUri and GetHeaderParameters call.
        /// Session values, URI construction and the HTTP transport all come from this one object.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Keeps the utility for later calls. Nothing is sent and no session value is read until
        /// LaunchProcess or QueryProcessInstances runs.
        /// </summary>
        public ProcessInstancesResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Launches the process.
        /// </summary>
        public global::System.Threading.Tasks.Task<LaunchProcessResponses> LaunchProcess(LaunchProcessRequestParameters requestParameters, LaunchProcessParametersDataContract request)
        {
            // Both arguments are checked before any session value is read or any request is sent.
            // A null therefore surfaces as a thrown ArgumentNullException, not as a faulted task.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new global::System.ArgumentNullException("request");
            }
            
                        // Assigned inside the continuation from the response, then used as the
                        // switch value there.
                        int statusCode = -1;
            
            // Only the synchronous part runs inside this try: building the URI and headers,
            // serializing the body and starting the call. Exceptions from it are rethrown
            // unchanged to the caller. For example, a missing sessionId throws ArgumentException
            // here, while failures after the call starts arrive through the returned task.
            try
            {
                var responses = new LaunchProcessResponses();
                // GetUri runs before GetHeaderParameters, so a missing sessionId stops the call
                // before any header is read.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The launch contract is serialized to JSON and sent as the POST body, together
                // with whatever CSRF token and cookie headers the session held.
                var restClientTask = _WebServiceUtility.CallAsync(requestUri, "POST", request.SerializeToJson(), requestHeaders);
                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // HTTP task where it can. TaskScheduler.Default keeps it off any ambient
                // scheduler, and CancellationToken.None means the continuation itself is never
                // cancelled.
                return restClientTask.ContinueWith(t =>
                {
                    // A faulted call rethrows its AggregateException, so the returned task faults
                    // with that exception nested inside another AggregateException. A cancelled
                    // call is not faulted, so it reaches t.Result, which throws instead.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }
                    
                    // This response is disposed in the finally block below, so each body is read
                    // and parsed into a contract before the block exits. Nothing in the returned
                    // object refers back to the response.
                    var response = t.Result;
                    try
                    {
                        // Status Code
                        responses.StatusCode = response.StatusCode;
                        // StatusCode is stored before any body is read. The Perform* methods can
                        // therefore still branch correctly when the body is null and no contract
                        // gets set.
                        statusCode = (int)response.StatusCode;
                        // Each listed status reads the body as a string and parses it into the
                        // contract for that status. A null body breaks out and leaves that
                        // contract null. Any status not listed, for example 404, returns with only
                        // StatusCode set, and PerformDefault is then the way to handle it.
                        switch (statusCode)
						{
							// Only 200 parses into the launch-results contract. Every other listed
							// status parses into the shared error contract.
							case (int)global::System.Net.HttpStatusCode.OK: // Success
                                
                                var responseData200 = response.ReadResponseAsString();
                                if (responseData200 != null)
                                {
                                    var dataContract200 = LaunchProcessResultsDataContract.CreateFromJson(responseData200);
                                    responses.Response200 = dataContract200;
                                    return responses;
                                }
                                break;
							// The error cases differ only in which ResponseNNN property receives
							// the parsed error. One response sets at most one of these properties.
							case (int)global::System.Net.HttpStatusCode.BadRequest: // ArgumentException
                                
                                var responseData400 = response.ReadResponseAsString();
                                if (responseData400 != null)
                                {
                                    var dataContract400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData400);
                                    responses.Response400 = dataContract400;
                                    return responses;
                                }
                                break;
							case (int)global::System.Net.HttpStatusCode.Unauthorized: // You failed to provide authentication in the form of Cookie and PELMEDEX ICWS CSRF Token.
                                
                                var responseData401 = response.ReadResponseAsString();
                                if (responseData401 != null)
                                {
                                    var dataContract401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData401);
                                    responses.Response401 = dataContract401;
                                    return responses;
                                }
                                break;
							case (int)global::System.Net.HttpStatusCode.Forbidden: // Forbidden
                                
                                var responseData403 = response.ReadResponseAsString();
                                if (responseData403 != null)
                                {
                                    var dataContract403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData403);
                                    responses.Response403 = dataContract403;
                                    return responses;
                                }
                                break;
							case (int)global::System.Net.HttpStatusCode.InternalServerError: // InternalServerError
                                
                                var responseData500 = response.ReadResponseAsString();
                                if (responseData500 != null)
                                {
                                    var dataContract500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData500);
                                    responses.Response500 = dataContract500;
                                    return responses;
                                }
                                break;
							case (int)global::System.Net.HttpStatusCode.Gone: // Gone
                                
                                var responseData410 = response.ReadResponseAsString();
                                if (responseData410 != null)
                                {
                                    var dataContract410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData410);
                                    responses.Response410 = dataContract410;
                                    return responses;
                                }
                                break;
						}
                        // Reached on an unlisted status or a null body. Example: a 403 with no
                        // body returns StatusCode Forbidden and a null Response403, so
                        // PerformIfResponseIs403 calls its handler with null.
                        return responses;
                    }
                    finally
                    {
                        // Dispose of the rest response
                        response?.Dispose();
                    }                 
                }, global::System.Threading.CancellationToken.None,
                 global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
                 global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                 throw;
            }
        }
        
        /// <summary>
        /// Queries instances belonging to processes that are, or have been, executed on the current server.
        /// </summary>
        public global::System.Threading.Tasks.Task<QueryProcessInstancesResponses> QueryProcessInstances(QueryProcessInstancesRequestParameters requestParameters)
        {
            // The query takes no request body, so only the parameters object is checked.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            
                        int statusCode = -1;
            
            try
            {
                var responses = new QueryProcessInstancesResponses();
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The GET request sends a null body. All query input travels in the URI query
                // string and in the Range header.
                var restClientTask = _WebServiceUtility.CallAsync(requestUri, "GET", null, requestHeaders);
                return restClientTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }
                    
                    var response = t.Result;
                    try
                    {
                        // Status Code
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
						{
							case (int)global::System.Net.HttpStatusCode.OK: // Success
                                // Content-Range is captured only on 200, and before the body is
                                // read. For any other status Content_Range stays null.
                                responses.Content_Range = response.GetHeader("Content-Range");
                                var responseData200 = response.ReadResponseAsString();
                                if (responseData200 != null)
                                {
                                    var dataContract200 = QueryProcessInstancesResultsDataContract.CreateFromJson(responseData200);
                                    responses.Response200 = dataContract200;
                                    return responses;
                                }
                                break;
							case (int)global::System.Net.HttpStatusCode.BadRequest: // ArgumentException
                                
                                var responseData400 = response.ReadResponseAsString();
                                if (responseData400 != null)
                                {
                                    var dataContract400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData400);
                                    responses.Response400 = dataContract400;
                                    return responses;
                                }
                                break;
							case (int)global::System.Net.HttpStatusCode.Forbidden: // Forbidden
                                
                                var responseData403 = response.ReadResponseAsString();
                                if (responseData403 != null)
                                {
                                    var dataContract403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData403);
                                    responses.Response403 = dataContract403;
                                    return responses;
                                }
                                break;
							case (int)global::System.Net.HttpStatusCode.InternalServerError: // InternalServerError
                                
                                var responseData500 = response.ReadResponseAsString();
                                if (responseData500 != null)
                                {
                                    var dataContract500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData500);
                                    responses.Response500 = dataContract500;
                                    return responses;
                                }
                                break;
							case (int)global::System.Net.HttpStatusCode.Unauthorized: // You failed to provide authentication in the form of Cookie and PELMEDEX ICWS CSRF Token.
                                // WWW-Authenticate is read only on a 401. On every other status,
                                // WWW_Authenticate stays null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var responseData401 = response.ReadResponseAsString();
                                if (responseData401 != null)
                                {
                                    var dataContract401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData401);
                                    responses.Response401 = dataContract401;
                                    return responses;
                                }
                                break;
							case (int)global::System.Net.HttpStatusCode.Gone: // Gone
                                
                                var responseData410 = response.ReadResponseAsString();
                                if (responseData410 != null)
                                {
                                    var dataContract410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData410);
                                    responses.Response410 = dataContract410;
                                    return responses;
                                }
                                break;
						}
                        return responses;
                    }
                    finally
                    {
                        // Dispose of the rest response
                        response?.Dispose();
                    }                 
                }, global::System.Threading.CancellationToken.None,
                 global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
                 global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                 throw;
            }
        }
        
        /// <summary>
        /// The launch URI has no query string and no path values except the session id. Headers
        /// come only from the session.
        /// </summary>
        public class LaunchProcessRequestParameters
        {
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast treats a non-string session value the same as a missing
                // one, and both throw ArgumentException. The request is never sent in either case.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new global::System.ArgumentException("Value for required parameter \'sessionId\' was missing or of the wrong type.","sessionId");
                // The session id is escaped as a single path segment and formatted with the
                // invariant culture. For example, "a/b" yields
                // "/icws/a%2Fb/ipa/process-instances".
                var urlTemplate = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/ipa/process-instances", global::System.Uri.EscapeDataString(sessionId));
				// The utility combines the relative template with the query string, here always
				// empty, into the final URI.
				return webServiceUtility.CreateUri(urlTemplate, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// Each session header is added only when its value is present and is a string. A
            /// session without a CSRF token or cookie sends a request that omits those headers.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headers = new global::System.Collections.Generic.Dictionary<string, object>();
				
				var csrfHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfHeader != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfHeader;
                }  

				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headers["Cookie"] = cookie;
                }              
                return headers;
            }
        }
        
        /// <summary>
        /// One instance is filled per call by the continuation in LaunchProcess. At most one
        /// ResponseNNN property is set, and it is the one matching StatusCode.
        /// </summary>
        public class LaunchProcessResponses
        {
            /// <summary>
            /// This stays null after a 200 with a null body. Handlers given to
            /// PerformIfResponseIs200 must allow for that.
            /// </summary>
            internal LaunchProcessResultsDataContract Response200 { get; set; }
            
            /// <summary>
            /// Each PerformIfResponseIsNNN ignores a null handler and runs only when StatusCode
            /// matches exactly. The payload it passes may be null. Calling several of them in
            /// sequence runs at most one, because their codes differ.
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action<LaunchProcessResultsDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler.Invoke(Response200);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler.Invoke(Response400);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler.Invoke(Response401);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            
            public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }
                handler.Invoke(Response403);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler.Invoke(Response500);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler.Invoke(Response410);
            }

            /// <summary>
            /// The range is half-open. For example, 200 and 299 count as success, while 199 and 300
            /// do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var intRepresentation = (int) statusCode;
                return intRepresentation >= 200 && intRepresentation < 300;
            }

            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// This fires for every non-2xx status, including those that also have a
            /// PerformIfResponseIsNNN. A 403, for example, triggers both PerformIfResponseIs403 and
            /// this method.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// This list has to match the status cases in the LaunchProcess switch. A status added
            /// there but not here would trigger both its specific handler and the default handler.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == global::System.Net.HttpStatusCode.OK
                    || StatusCode == global::System.Net.HttpStatusCode.BadRequest
                    || StatusCode == global::System.Net.HttpStatusCode.Unauthorized
                    || StatusCode == global::System.Net.HttpStatusCode.Forbidden
                    || StatusCode == global::System.Net.HttpStatusCode.InternalServerError
                    || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler.Invoke(StatusCode);
            }

            /// <summary>
            /// Set by the continuation before any body parsing, so it holds the real HTTP status
            /// even when no payload was parsed.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Each string property becomes one query parameter when it is non-null. An empty string is
        /// still sent, as a parameter with an empty value. Range is sent as a header instead.
        /// </summary>
        public class QueryProcessInstancesRequestParameters
        {
            /// <summary>
            /// Not part of the query string. GetHeaderParameters passes this object through as the
            /// value of the Range header.
            /// </summary>
            public PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }
            
            public string BeginSearchWindow { get; set; }
            
            public string EndSearchWindow { get; set; }
            
            public string LaunchMode { get; set; }
            
            public string SearchTerms { get; set; }
            
            public string Select { get; set; }
            
            public string Where { get; set; }
            
            public string OrderBy { get; set; }
            
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new global::System.ArgumentException("Value for required parameter \'sessionId\' was missing or of the wrong type.","sessionId");
                var urlTemplate = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/ipa/process-instances", global::System.Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(urlTemplate, GetQueryString());
            }

            /// <summary>
            /// Parameters are appended in a fixed order, each with a leading '&amp;' and an escaped
            /// value. Example: LaunchMode "x" and Where "a b" build
            /// "&amp;launchMode=x&amp;where=a%20b", which is returned as
            /// "launchMode=x&amp;where=a%20b".
            /// </summary>
            private string GetQueryString()
            {
                var queryBuilder = new global::System.Text.StringBuilder();
                
                var beginSearchWindow = this.BeginSearchWindow;
                if (beginSearchWindow != null)
                {
                    queryBuilder.AppendFormat("&beginSearchWindow={0}", global::System.Uri.EscapeDataString(beginSearchWindow));
                }

                var endSearchWindow = this.EndSearchWindow;
                if (endSearchWindow != null)
                {
                    queryBuilder.AppendFormat("&endSearchWindow={0}", global::System.Uri.EscapeDataString(endSearchWindow));
                }

                var launchMode = this.LaunchMode;
                if (launchMode != null)
                {
                    queryBuilder.AppendFormat("&launchMode={0}", global::System.Uri.EscapeDataString(launchMode));
                }

                var searchTerms = this.SearchTerms;
                if (searchTerms != null)
                {
                    queryBuilder.AppendFormat("&searchTerms={0}", global::System.Uri.EscapeDataString(searchTerms));
                }

                var select = this.Select;
                if (select != null)
                {
                    queryBuilder.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(select));
                }

                var where = this.Where;
                if (where != null)
                {
                    queryBuilder.AppendFormat("&where={0}", global::System.Uri.EscapeDataString(where));
                }

                var orderBy = this.OrderBy;
                if (orderBy != null)
                {
                    queryBuilder.AppendFormat("&orderBy={0}", global::System.Uri.EscapeDataString(orderBy));
                }

                // Drops the leading '&' of the first parameter. With no parameters set, the result
                // is the empty string.
                return queryBuilder.Length > 0 ? queryBuilder.ToString(1, queryBuilder.Length-1) : string.Empty;
            }
            
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headers = new global::System.Collections.Generic.Dictionary<string, object>();
                
				var csrfHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfHeader != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfHeader;
                }  

				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headers["Cookie"] = cookie;
                }              

                // The Range value is stored as the RangeParameter object itself, not as a string.
                // That is why the header dictionary holds object values.
                var rangeHeader = this.Range;
                if (rangeHeader != null)
                {
                    headers["Range"] = rangeHeader;
                }
                return headers;
            }
        }
        
        /// <summary>
        /// Works like the launch responses object, plus two header values captured by the
        /// continuation, one for 200 and one for 401.
        /// </summary>
        public class QueryProcessInstancesResponses
        {

            /// <summary>
            /// Only set when the status is 200. It holds null if the server sent no Content-Range
            /// header on that response.
            /// </summary>
            public string Content_Range { get; internal set; }
            
            /// <summary>
            /// Only set when the status is 401. Otherwise it stays null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            internal QueryProcessInstancesResultsDataContract Response200 { get; set; }
            
            public void PerformIfResponseIs200(global::System.Action<QueryProcessInstancesResultsDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler.Invoke(Response200);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler.Invoke(Response400);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            
            public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }
                handler.Invoke(Response403);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler.Invoke(Response500);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler.Invoke(Response401);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler.Invoke(Response410);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var intRepresentation = (int) statusCode;
                return intRepresentation >= 200 && intRepresentation < 300;
            }

            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// This list must stay in step with the statuses handled in the QueryProcessInstances
            /// switch. Anything outside it, such as 404, goes to the default handler.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == global::System.Net.HttpStatusCode.OK
                    || StatusCode == global::System.Net.HttpStatusCode.BadRequest
                    || StatusCode == global::System.Net.HttpStatusCode.Forbidden
                    || StatusCode == global::System.Net.HttpStatusCode.InternalServerError
                    || StatusCode == global::System.Net.HttpStatusCode.Unauthorized
                    || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler.Invoke(StatusCode);
            }

            /// <summary>
            /// Written by the continuation before any header or body is read.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    
    }
}

#pragma warning restore 108
