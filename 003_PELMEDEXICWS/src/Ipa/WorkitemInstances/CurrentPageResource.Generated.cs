/*
 * Posts a command to the current page of one workitem instance and maps the HTTP reply to a
 * responses object. The request-parameters object builds the URI from the session id and the
 * required workitem instance id, and adds the session's CSRF token and cookie as headers. The
 * continuation records the status and parses the JSON body: 202 becomes a results contract, and
 * the listed error codes become error contracts. Callers branch on the result through the Perform*
 * methods.
 */
#pragma warning disable 108

namespace PELMEDEX.ICWS.Ipa.WorkitemInstances
{

    /// <summary>
    /// Defines the API relative to operations on the instance of a workitem's current page.
    /// </summary>
    public class CurrentPageResource : PELMEDEX.WebServices.Core.IResource
    {
    
        /// <summary>
        /// All session lookups, URI building and the HTTP call for this resource go through this
        /// utility.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        public CurrentPageResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Sends a command message to the HTML page.
        /// </summary>
        public global::System.Threading.Tasks.Task<SendPageCommandResponses> SendPageCommand(SendPageCommandRequestParameters requestParameters, SendPageCommandParametersDataContract request)
        {
            // Both arguments are checked synchronously, before any session value is read or any
            // request is sent.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new global::System.ArgumentNullException("request");
            }
            
                        int statusCode = -1;
            
            // Only the synchronous setup runs inside this try, and its exceptions are rethrown as
            // they are. A missing sessionId or WorkItemInstanceId therefore throws to the caller
            // instead of faulting the returned task.
            try
            {
                var responses = new SendPageCommandResponses();
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The command contract is serialized to JSON as the POST body.
                var restClientTask = _WebServiceUtility.CallAsync(requestUri, "POST", request.SerializeToJson(), requestHeaders);
                return restClientTask.ContinueWith(t =>
                {
                    // A faulted call rethrows its AggregateException, so the returned task faults
                    // with it nested. A cancelled call fails at t.Result instead.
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
                        // Success here is 202, not 200, and 404 is handled as well. A 200 reply is
                        // not listed, so it returns with only StatusCode set.
                        switch (statusCode)
						{
							// The command is only accepted, so the parsed 202 contract is all the
							// caller receives. A null body leaves Response202 null.
							case (int)global::System.Net.HttpStatusCode.Accepted: // Success
                                
                                var responseData202 = response.ReadResponseAsString();
                                if (responseData202 != null)
                                {
                                    var dataContract202 = SendPageCommandResultsDataContract.CreateFromJson(responseData202);
                                    responses.Response202 = dataContract202;
                                    return responses;
                                }
                                break;
							case (int)global::System.Net.HttpStatusCode.BadRequest: // Invalid command parameters
                                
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
							// The 404 case parses into the same error contract as the other
							// failures and is stored in Response404.
							case (int)global::System.Net.HttpStatusCode.NotFound: // Page Not Found
                                
                                var responseData404 = response.ReadResponseAsString();
                                if (responseData404 != null)
                                {
                                    var dataContract404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData404);
                                    responses.Response404 = dataContract404;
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
                        // Reached for unlisted statuses and for null bodies. StatusCode is always
                        // set, but no contract is.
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
        /// WorkItemInstanceId is required. The request sends no query string and only
        /// session-derived headers.
        /// </summary>
        public class SendPageCommandRequestParameters
        {
            public string WorkItemInstanceId { get; set; }

            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new global::System.ArgumentException("Value for required parameter \'sessionId\' was missing or of the wrong type.","sessionId");
                // A null WorkItemInstanceId throws ArgumentException here, after the sessionId
                // check, so a missing sessionId is reported first. An empty string passes this
                // check and produces an empty path segment.
                var workItemInstanceId = WorkItemInstanceId;
                if (workItemInstanceId == null)
                    throw new global::System.ArgumentException("Value for required parameter \'workItemInstanceId\' was missing or of the wrong type.","workItemInstanceId");
                // Both values are escaped as separate path segments. For example, session "s" and
                // instance "1/2" give "/icws/s/ipa/workitem-instances/1%2F2/current-page".
                var urlTemplate = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/ipa/workitem-instances/{1}/current-page", global::System.Uri.EscapeDataString(sessionId), global::System.Uri.EscapeDataString(workItemInstanceId));
				return webServiceUtility.CreateUri(urlTemplate, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// The CSRF token and cookie are each added only if the session holds them as strings.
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
        /// At most one ResponseNNN is set per call, and it matches StatusCode.
        /// </summary>
        public class SendPageCommandResponses
        {
            internal SendPageCommandResultsDataContract Response202 { get; set; }
            
            /// <summary>
            /// Runs only on 202. A 200 reply does not reach this handler, but it does reach
            /// PerformOnSuccessResponse and PerformDefault.
            /// </summary>
            public void PerformIfResponseIs202(global::System.Action<SendPageCommandResultsDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Accepted)
                {
                    return;
                }
                handler.Invoke(Response202);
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
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            
            public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                handler.Invoke(Response404);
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
            /// Example: 202 gives 202 &gt;= 200 &amp;&amp; 202 &lt; 300, which is true. So a 202
            /// runs both PerformIfResponseIs202 and PerformOnSuccessResponse.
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
            /// Runs for every non-2xx status, including 404 and the other statuses that have their
            /// own handler.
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
            /// This list must mirror the statuses in the SendPageCommand switch. Any status outside
            /// it, including 200, goes to the default handler.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == global::System.Net.HttpStatusCode.Accepted
                    || StatusCode == global::System.Net.HttpStatusCode.BadRequest
                    || StatusCode == global::System.Net.HttpStatusCode.Unauthorized
                    || StatusCode == global::System.Net.HttpStatusCode.Forbidden
                    || StatusCode == global::System.Net.HttpStatusCode.NotFound
                    || StatusCode == global::System.Net.HttpStatusCode.InternalServerError
                    || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler.Invoke(StatusCode);
            }

            /// <summary>
            /// Set from the HTTP response before any body is parsed.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    
    }
}

#pragma warning restore 108
