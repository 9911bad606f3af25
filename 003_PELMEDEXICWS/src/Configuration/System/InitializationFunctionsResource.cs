namespace PELMEDEX.ICWS.Configuration.System
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;

    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Provides access to initialization functions configuration
    /// </summary>
    public class InitializationFunctionsResource : IResource
    {
        /// <summary>
        /// The web service utility
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="InitializationFunctionsResource"/> class
        /// </summary>
        /// <param name="webServiceUtility">Instance of <see cref="IWebServiceUtility"/> to use for resource</param>
        public InitializationFunctionsResource(IWebServiceUtility webServiceUtility)
        {
            this._WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Get initialization functions configuration
        /// </summary>
        /// <param name="requestParameters">Parameter class for GetInitializationFunctions method</param>
        /// <returns>A task with a result of type GetInitializationFunctionsResponses</returns>
        public Task<GetInitializationFunctionsResponses> GetInitializationFunctions(GetInitializationFunctionsRequestParameters requestParameters)
        {
            // This check throws on the caller's thread instead of through the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;

            try
            {
                GetInitializationFunctionsResponses responses = new GetInitializationFunctionsResponses();

                // A missing session id makes GetUri throw ArgumentException at this point,
                // synchronously and before any request is sent.
                Uri uri = requestParameters.GetUri(this._WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);

                // The body is null because a GET request sends no content.
                Task<IWebServiceResponse> requestTask = 
                    this._WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // With CancellationToken.None the continuation runs whether the call succeeded,
                // faulted or was canceled. ExecuteSynchronously with TaskScheduler.Default runs it
                // on the completing thread or the thread pool, never on a captured synchronization
                // context.
                return requestTask.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Throwing here faults the returned task. Callers then see an
                            // AggregateException that wraps the call's own AggregateException, not
                            // the inner exception directly.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // A canceled call also reaches this line, because IsFaulted is false for
                        // it. Reading Result then throws, and that fault is what the returned task
                        // carries.
                        IWebServiceResponse serviceResponse = t.Result;

                        // The response is disposed when this block ends, so every header and the
                        // body must be read inside it.
                        using (serviceResponse)
                        {
                            // StatusCode is set before any body parsing. If CreateFromJson throws,
                            // the task faults, and the partly filled responses object is never
                            // returned.
                            responses.StatusCode = serviceResponse.StatusCode;
                            statusCode = (int)serviceResponse.StatusCode;

                            // A status not listed here leaves the body unread and returns only
                            // StatusCode. A listed status with a null body breaks out with its
                            // ResponseNNN still null, so that handler then receives null.
                            switch (statusCode)
                            {
                                case 200:
                                    // Content-Range is taken only on 200. On every other status it
                                    // stays null.
                                    responses.Content_Range = serviceResponse.GetHeader("Content-Range");
                                    string responseContent200 = serviceResponse.ReadResponseAsString();
                                    if (responseContent200 != null)
                                    {
                                        var responseObject = InitializationFunctionsDataContract.CreateFromJson(responseContent200);
                                        responses.Response200 = responseObject;
                                        
                                        return responses;
                                    }

                                    break;
                                case 400:
                                    string responseContent400 = serviceResponse.ReadResponseAsString();
                                    if (responseContent400 != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(responseContent400);
                                        responses.Response400 = responseObject;
                                        
                                        return responses;
                                    }

                                    break;
                                case 401:
                                    // The WWW-Authenticate header is captured only for 401.
                                    responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
                                    string responseContent401 = serviceResponse.ReadResponseAsString();
                                    if (responseContent401 != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(responseContent401);
                                        responses.Response401 = responseObject;
                                        
                                        return responses;
                                    }

                                    break;
                                case 500:
                                    string responseContent500 = serviceResponse.ReadResponseAsString();
                                    if (responseContent500 != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(responseContent500);
                                        responses.Response500 = responseObject;
                                        
                                        return responses;
                                    }

                                    break;
                                case 410:
                                    string responseContent410 = serviceResponse.ReadResponseAsString();
                                    if (responseContent410 != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(responseContent410);
                                        responses.Response410 = responseObject;
                                        
                                        return responses;
                                    }

                                    break;
                            }
                        }

                        return responses;
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Get the initialization function configuration for the specified function id
        /// </summary>
        /// <param name="requestParameters">Parameter class for GetInitializationFunction method</param>
        /// <returns>A task with a result of type GetInitializationFunctionResponses</returns>
        public Task<GetInitializationFunctionResponses> GetInitializationFunction(GetInitializationFunctionRequestParameters requestParameters)
        {
            // This check throws on the caller's thread instead of through the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;

            try
            {
                GetInitializationFunctionResponses responses = new GetInitializationFunctionResponses();

                // A missing session id or Id makes GetUri throw ArgumentException at this point,
                // synchronously and before any request is sent.
                Uri uri = requestParameters.GetUri(this._WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);

                // The body is null because a GET request sends no content.
                Task<IWebServiceResponse> requestTask = 
                    this._WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // With CancellationToken.None the continuation runs for every outcome of the call.
                // ExecuteSynchronously with TaskScheduler.Default keeps it off any captured
                // synchronization context.
                return requestTask.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Throwing here faults the returned task. Callers then see an
                            // AggregateException that wraps the call's own AggregateException.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // A canceled call also reaches this line, because IsFaulted is false for
                        // it. Reading Result then throws, and that fault is what the returned task
                        // carries.
                        IWebServiceResponse serviceResponse = t.Result;

                        // The response is disposed when this block ends, so every header and the
                        // body must be read inside it.
                        using (serviceResponse)
                        {
                            // StatusCode is set before any body parsing. If CreateFromJson throws,
                            // the task faults, and the partly filled responses object is never
                            // returned.
                            responses.StatusCode = serviceResponse.StatusCode;
                            statusCode = (int)serviceResponse.StatusCode;

                            // A status not listed here leaves the body unread and returns only
                            // StatusCode. A listed status with a null body breaks out with its
                            // ResponseNNN still null, so that handler then receives null.
                            switch (statusCode)
                            {
                                case 200:
                                    string responseContent200 = serviceResponse.ReadResponseAsString();
                                    if (responseContent200 != null)
                                    {
                                        var responseObject = InitializationFunctionDataContract.CreateFromJson(responseContent200);
                                        responses.Response200 = responseObject;
                                        
                                        return responses;
                                    }

                                    break;
                                case 400:
                                    string responseContent400 = serviceResponse.ReadResponseAsString();
                                    if (responseContent400 != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(responseContent400);
                                        responses.Response400 = responseObject;
                                        
                                        return responses;
                                    }

                                    break;
                                case 403:
                                    string responseContent403 = serviceResponse.ReadResponseAsString();
                                    if (responseContent403 != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(responseContent403);
                                        responses.Response403 = responseObject;
                                        
                                        return responses;
                                    }

                                    break;
                                case 404:
                                    string responseContent404 = serviceResponse.ReadResponseAsString();
                                    if (responseContent404 != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(responseContent404);
                                        responses.Response404 = responseObject;
                                        
                                        return responses;
                                    }

                                    break;
                                case 500:
                                    string responseContent500 = serviceResponse.ReadResponseAsString();
                                    if (responseContent500 != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(responseContent500);
                                        responses.Response500 = responseObject;
                                        
                                        return responses;
                                    }

                                    break;
                                case 401:
                                    // The WWW-Authenticate header is captured only for 401.
                                    responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
                                    string responseContent401 = serviceResponse.ReadResponseAsString();
                                    if (responseContent401 != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(responseContent401);
                                        responses.Response401 = responseObject;
                                        
                                        return responses;
                                    }

                                    break;
                                case 410:
                                    string responseContent410 = serviceResponse.ReadResponseAsString();
                                    if (responseContent410 != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(responseContent410);
                                        responses.Response410 = responseObject;
                                        
                                        return responses;
                                    }

                                    break;
                            }
                        }

                        return responses;
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// The parameters for GetInitializationFunctions
        /// </summary>
        public class GetInitializationFunctionsRequestParameters
        {
            /// <summary>
            /// Gets or sets the range parameter
            /// </summary>
            public RangeParameter Range { get; set; }
    
            /// <summary>
            /// Gets or sets all or part of the resource.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Gets or sets filters the result.
            /// </summary>
            public string Where { get; set; }

            /// <summary>
            /// Gets or sets specifies how the result should be ordered.
            /// </summary>
            public string OrderBy { get; set; }

            /// <summary>
            /// Gets or sets specifies a filter identifier for the request.
            /// </summary>
            public string RightsFilter { get; set; }
    

            /// <summary>
            /// Method to get the Uri
            /// </summary>
            /// <param name="webServiceUtility">Web service utility object</param>
            /// <returns>Uri object</returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;

                // The session parameter must exist and be a string. Any other type is treated the
                // same as a missing value.
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The session id is escaped so that characters such as '/' or '?' stay inside one
                // path segment and cannot change the route.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/initialization-functions", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, this.GetQueryString());
            }

            /// <summary>
            /// Method to get the query for all parameters
            /// </summary>
            /// <returns>String that has all the query parameters for the request appended</returns>
            private string GetQueryString()
            {
                StringBuilder queryCollection = new StringBuilder(string.Empty);
            
                string selectValue = this.Select;
                // Only null leaves a parameter out. An empty string is still sent, as "select="
                // with no value.
                if (selectValue != null)
                {
                    // Values are escaped as data, so '&', '=' or spaces inside a value cannot
                    // start a new query parameter.
                    queryCollection.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
                }

                string whereValue = this.Where;
                if (whereValue != null)
                {
                    queryCollection.AppendFormat("&where={0}", Uri.EscapeDataString(whereValue));
                }

                string orderByValue = this.OrderBy;
                if (orderByValue != null)
                {
                    queryCollection.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByValue));
                }

                string rightsFilterValue = this.RightsFilter;
                if (rightsFilterValue != null)
                {
                    queryCollection.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
                }
            
                if (queryCollection.Length > 0)
                {
                    // Each parameter is appended with a leading '&', so the first character is
                    // dropped here. For example, Select "a" and Where "b" build
                    // "&select=a&where=b", which is returned as "select=a&where=b".
                    return queryCollection.ToString(1, queryCollection.Length - 1);
                }
            
                // With no parameters set, an empty query string is passed to CreateUri.
                return string.Empty;
            }

            /// <summary>
            /// Gets the header parameters.
            /// </summary>
            /// <param name="webServiceUtility">IWebServiceUtility instance</param>
            /// <returns>Collection of key/value pairs that contain the header parameters and values for the request</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                // The anti-forgery token and the cookie are copied from the session only when each
                // one is a string. Otherwise the header is left out and the request goes without
                // it.
                var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                }
                var cookieCookie_ICWSAUTH = webServiceUtility.GetSessionParameter("Cookie") as string;
            
                if (cookieCookie_ICWSAUTH != null)
                {
                    headers["Cookie"] = cookieCookie_ICWSAUTH;
                }

                // No Range header is sent when Range is null.
                var range = this.Range;
                if (range != null)
                {
                    // The RangeParameter object is stored as it is, not as text. Turning it into
                    // the header value is left to the web service utility.
                    headers["Range"] = range;
                }

                return headers;
            }
        }

        /// <summary>
        /// Represents an API response from GetInitializationFunctions
        /// </summary>
        public class GetInitializationFunctionsResponses
        {
            /// <summary>
            /// Gets the Content-Range header received from the web service response
            /// </summary>
            public string Content_Range { get; internal set; }

            /// <summary>
            /// Gets the WWW_Authenticate header received from the web service response
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Gets or sets the response 200 as a deserialized object
            /// </summary>
            internal InitializationFunctionsDataContract Response200 { get; set; }

            /// <summary>
            /// Perform actions based on whether the response content represents a success condition (200)
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs200(Action<InitializationFunctionsDataContract> handler)
            {
                // A null handler is ignored rather than rejected.
                if (handler == null)
                {
                    return;
                }

                // The handler is chosen by StatusCode, not by whether Response200 was filled, so
                // on a 200 with no body it receives null.
                if (this.StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler(this.Response200);
            }

            /// <summary>
            /// Gets or sets the response 400 as a deserialized object
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Perform actions based on whether the response content represents a InvalidSessionGroup condition (400)
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (this.StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(this.Response400);
            }

            /// <summary>
            /// Gets or sets the response 500 as a deserialized object
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Perform actions based on whether the response content represents a InternalServerError condition (500)
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (this.StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(this.Response500);
            }

            /// <summary>
            /// Gets or sets the response 401 as a deserialized object
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Perform actions based on whether the response content represents a Unauthorized condition (401)
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (this.StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(this.Response401);
            }

            /// <summary>
            /// Gets or sets the response 410 as a deserialized object
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Perform actions based on whether the response content represents a InvalidSession condition (410)
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (this.StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }

                handler(this.Response410);
            }

            /// <summary>
            /// Determines if the status code corresponds to a success condition
            /// </summary>
            /// <param name="statusCode">The HttpStatusCode</param>
            /// <returns>True if the status code corresponds to a success condition, otherwise false</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeValue = (int)statusCode;
                // Any 2xx status counts as success. For example, 204 gives true, while 199 and 300
                // give false.
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            /// <summary>
            /// Performs the specified action when the response is considered a success condition
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified action when the response is considered a failure condition
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Everything outside 2xx counts as failure, including 1xx and 3xx. Each response
                // therefore triggers exactly one of the success and failure handlers.
                if (!this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified action when none of the named methods have been called first
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This handler runs only for a status that has no PerformIfResponseIsNNN method of
                // its own, whatever other methods were called before it. For example, 404 reaches
                // the handler here, while 200 does not.
                if (this.StatusCode == HttpStatusCode.OK || 
                    this.StatusCode == HttpStatusCode.BadRequest || 
                    this.StatusCode == HttpStatusCode.InternalServerError || 
                    this.StatusCode == HttpStatusCode.Unauthorized || 
                    this.StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(this.StatusCode);
            }

            /// <summary>
            /// Gets or sets the HTTP status code for the web service response
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// The parameters for GetInitializationFunction
        /// </summary>
        public class GetInitializationFunctionRequestParameters
        {
            /// <summary>
            /// Gets or sets the id parameter
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Gets or sets all or part of the resource.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Gets or sets specifies a filter identifier for the request.
            /// </summary>
            public string RightsFilter { get; set; }
    

            /// <summary>
            /// Method to get the Uri
            /// </summary>
            /// <param name="webServiceUtility">Web service utility object</param>
            /// <returns>Uri object</returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;

                // The session parameter must exist and be a string. Any other type is treated the
                // same as a missing value.
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var id = this.Id;

                // Only null is rejected. An empty id passes and yields a path that ends in '/'.
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }

                // Both values are escaped, so an id containing '/' still addresses a single
                // function and does not add path segments.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/initialization-functions/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, this.GetQueryString());
            }

            /// <summary>
            /// Method to get the query for all parameters
            /// </summary>
            /// <returns>String that has all the query parameters for the request appended</returns>
            private string GetQueryString()
            {
                StringBuilder queryCollection = new StringBuilder(string.Empty);
            
                string selectValue = this.Select;
                // Only null leaves a parameter out. An empty string is still sent, as "select="
                // with no value.
                if (selectValue != null)
                {
                    queryCollection.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
                }

                string rightsFilterValue = this.RightsFilter;
                if (rightsFilterValue != null)
                {
                    queryCollection.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
                }
            
                if (queryCollection.Length > 0)
                {
                    // Each parameter is appended with a leading '&', so the first character is
                    // dropped here. Select "a" with RightsFilter "r" gives
                    // "select=a&rightsFilter=r".
                    return queryCollection.ToString(1, queryCollection.Length - 1);
                }
            
                return string.Empty;
            }

            /// <summary>
            /// Gets the header parameters.
            /// </summary>
            /// <param name="webServiceUtility">IWebServiceUtility instance</param>
            /// <returns>Collection of key/value pairs that contain the header parameters and values for the request</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                // The anti-forgery token and the cookie are copied from the session only when each
                // one is a string. Otherwise the header is left out and the request goes without
                // it.
                var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                }
                var cookieCookie_ICWSAUTH = webServiceUtility.GetSessionParameter("Cookie") as string;
            
                if (cookieCookie_ICWSAUTH != null)
                {
                    headers["Cookie"] = cookieCookie_ICWSAUTH;
                }

                return headers;
            }
        }

        /// <summary>
        /// Represents an API response from GetInitializationFunction
        /// </summary>
        public class GetInitializationFunctionResponses
        {
            /// <summary>
            /// Gets the WWW_Authenticate header received from the web service response
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Gets or sets the response 200 as a deserialized object
            /// </summary>
            internal InitializationFunctionDataContract Response200 { get; set; }

            /// <summary>
            /// Perform actions based on whether the response content represents a success condition (200)
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs200(Action<InitializationFunctionDataContract> handler)
            {
                // A null handler is ignored rather than rejected.
                if (handler == null)
                {
                    return;
                }

                // The handler is chosen by StatusCode, not by whether Response200 was filled, so
                // on a 200 with no body it receives null.
                if (this.StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler(this.Response200);
            }

            /// <summary>
            /// Gets or sets the response 400 as a deserialized object
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Perform actions based on whether the response content represents a InvalidSessionGroup condition (400)
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (this.StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(this.Response400);
            }

            /// <summary>
            /// Gets or sets the response 403 as a deserialized object
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Perform actions based on whether the response content represents a NoRights condition (403)
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (this.StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(this.Response403);
            }

            /// <summary>
            /// Gets or sets the response 404 as a deserialized object
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Perform actions based on whether the response content represents a Missing condition (404)
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (this.StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(this.Response404);
            }

            /// <summary>
            /// Gets or sets the response 500 as a deserialized object
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Perform actions based on whether the response content represents a InternalServerError condition (500)
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (this.StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(this.Response500);
            }

            /// <summary>
            /// Gets or sets the response 401 as a deserialized object
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Perform actions based on whether the response content represents a Unauthorized condition (401)
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (this.StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(this.Response401);
            }

            /// <summary>
            /// Gets or sets the response 410 as a deserialized object
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Perform actions based on whether the response content represents a InvalidSession condition (410)
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (this.StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }

                handler(this.Response410);
            }

            /// <summary>
            /// Determines if the status code corresponds to a success condition
            /// </summary>
            /// <param name="statusCode">The HttpStatusCode</param>
            /// <returns>True if the status code corresponds to a success condition, otherwise false</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeValue = (int)statusCode;
                // Any 2xx status counts as success. For example, 204 gives true, while 199 and 300
                // give false.
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            /// <summary>
            /// Performs the specified action when the response is considered a success condition
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified action when the response is considered a failure condition
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Everything outside 2xx counts as failure, including 1xx and 3xx. Each response
                // therefore triggers exactly one of the success and failure handlers.
                if (!this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified action when none of the named methods have been called first
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This handler runs only for a status that has no PerformIfResponseIsNNN method of
                // its own, whatever other methods were called before it. For example, 302 reaches
                // the handler here, while 403 does not.
                if (this.StatusCode == HttpStatusCode.OK || 
                    this.StatusCode == HttpStatusCode.BadRequest || 
                    this.StatusCode == HttpStatusCode.Forbidden || 
                    this.StatusCode == HttpStatusCode.NotFound || 
                    this.StatusCode == HttpStatusCode.InternalServerError || 
                    this.StatusCode == HttpStatusCode.Unauthorized || 
                    this.StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(this.StatusCode);
            }

            /// <summary>
            /// Gets or sets the HTTP status code for the web service response
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
