namespace PELMEDEX.ICWS.Configuration.System
{
    using global::System;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// This resource returns configuration of the update service.
    /// </summary>
    public class UpdateServiceResource : IResource
    {
        /// <summary>
        /// This shared utility supplies the session parameters and performs every call made by this
        /// resource.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateServiceResource"/> class.
        /// </summary>
        /// <param name="webServiceUtility">An instance of <see cref="PELMEDEX.WebServices.Core.IWebServiceUtility" />.</param>
        public UpdateServiceResource(IWebServiceUtility webServiceUtility)
        {
            // Stored without a null check. A null utility fails only when a request is first
            // built.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Represents the request parameters for the GetUpdateService method.
        /// </summary>
        public class GetUpdateServiceRequestParameters
        {
            /// <summary>
            /// Gets or sets a parameter indicating what to select for this operation.
            /// </summary>
            /// <value>
            /// A parameter indicating what to select for this operation.
            /// </value>
            /// <remarks>
            /// A select-list query string parameter expression. This parameter is accepted, but will have no effect. Only one configuration object is supported per REST endpoint for this operation.
            /// </remarks>
            public string Select { get; set; }

            /// <summary>
            /// Gets or sets a value indicating whether to apply rights checks.
            /// </summary>
            /// <value>
            /// A value indicating whether to apply rights checks.
            /// </value>
            /// <remarks>
            /// If specified and the value is <code>true</code>, then only configuration objects which the user has permission to view is returned. Values allowed: true, false. Default value is false. This parameter should normally be used when retrieving Collections.
            /// </remarks>
            public string RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id comes from the shared web service utility, not from the caller. A
                // value that is missing or is not a string fails here, before any request is
                // built.
                string sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The session id is escaped so that characters such as '/' or '?' cannot change
                // the path segments. InvariantCulture keeps the format independent of the thread
                // culture.
                string uriString = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/update-service",
                    Uri.EscapeDataString(sessionIdValue));

                return webServiceUtility.CreateUri(uriString, GetQueryString());
            }

            private string GetQueryString()
            {
                var stringBuilder = new global::System.Text.StringBuilder();

                string selectValue = this.Select;
                // A null property is left out of the query entirely, while an empty string is
                // still sent as "select=" with no value.
                if (selectValue != null)
                {
                    stringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
                }

                string rightsFilterValue = this.RightsFilter;
                if (rightsFilterValue != null)
                {
                    stringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
                }

                // Drops the leading '&' written before the first parameter, so
                // "&select=a&rightsFilter=true" becomes "select=a&rightsFilter=true". An empty
                // builder yields an empty string, which means no parameter was set.
                return stringBuilder.Length > 0 ? stringBuilder.ToString(1, stringBuilder.Length - 1) : string.Empty;
            }

            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new global::System.Collections.Generic.Dictionary<string, object>();

                // The CSRF token and cookie are optional. When the session has no value, or the
                // value is not a string, the header is omitted rather than sent empty.
                string iNINCSRFTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINCSRFTokenValue != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = iNINCSRFTokenValue;
                }

                string cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headers["Cookie"] = cookieValue;
                }

                return headers;
            }
        }

        /// <summary>
        /// Represents an interface describing the response for the GetUpdateService method.
        /// </summary>
        public class GetUpdateServiceResponses
        {
            /// <summary>
            /// Gets or sets the WWW-Authenticate header.
            /// </summary>
            /// <value>
            /// The WWW-Authenticate header.
            /// </value>
            public string WWW_Authenticate { get; internal set; }

            internal UpdateServiceDataContract Response200 { get; set; }

            /// <summary>
            /// Executes the given handler for the 200 response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformIfResponseIs200(Action<UpdateServiceDataContract> handler)
            {
                // A null handler is ignored rather than rejected. The handler runs only when the
                // status is exactly 200, not for other 2xx codes.
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                // This can be null if the 200 body was null.
                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Executes the given handler for the 400 response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }

            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Executes the given handler for the 403 response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
            }

            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Executes the given handler for the 404 response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Executes the given handler for the 500 response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Executes the given handler for the 401 response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Executes the given handler for the 410 response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }

            /// <summary>
            /// The successful criteria for status codes.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                // Success means the range 200 to 299. For example, 204 counts as success, while
                // 199 and 300 do not.
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Executes the given handler for the any 2xx response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This fires for any 2xx code, so it also runs alongside PerformIfResponseIs200
                // when the status is 200.
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Executes the given handler for non-2xx responses. This method should typically only be used when the other Response handlers are not specified.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // The complement of the success check, so each status code triggers exactly one of
                // the success or failure handlers.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Executes the given handler for responses that were not documented. This method should typically only be used when the other Response handlers are not specified.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list must match the cases handled in GetUpdateService. Adding a documented
                // code there without adding it here would send that code to this handler as well.
                if (StatusCode != HttpStatusCode.OK &&
                    StatusCode != HttpStatusCode.BadRequest &&
                    StatusCode != HttpStatusCode.Forbidden &&
                    StatusCode != HttpStatusCode.NotFound &&
                    StatusCode != HttpStatusCode.InternalServerError &&
                    StatusCode != HttpStatusCode.Unauthorized &&
                    StatusCode != HttpStatusCode.Gone)
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Gets or sets the HTTP status code of the response.
            /// </summary>
            /// <value>
            /// A description of the HTTP status code of the response.
            /// </value>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Returns configuration of the update service.
        /// </summary>
        public Task<UpdateServiceResource.GetUpdateServiceResponses> GetUpdateService(UpdateServiceResource.GetUpdateServiceRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Assigned inside the continuation but never read afterwards.
            int statusCode = -1;

            try
            {
                var operationResponses = new UpdateServiceResource.GetUpdateServiceResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                // The response is read on a continuation that runs synchronously on the default
                // scheduler, with no cancellation token. A faulted call therefore surfaces as the
                // exception of the returned task.
                return responseTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // The whole AggregateException is rethrown, so a caller awaiting the task
                        // sees it nested inside another AggregateException.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response object is disposed when this block ends. Everything needed from
                    // it, including the body and the header, must be read inside the block.
                    using (var response = t.Result)
                    {
                        {
                            operationResponses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;

                            // Only the documented codes get their body parsed. Any other code
                            // leaves every Response property null and only StatusCode set.
                            switch ((int)response.StatusCode)
                            {
                                case 200:
                                {
                                    string response200BodyString;
                                    response200BodyString = response.ReadResponseAsString();
                                    // A null body leaves the matching Response property null and
                                    // falls through to the common return. Handlers for this code
                                    // can therefore receive null.
                                    if (response200BodyString != null)
                                    {
                                        UpdateServiceDataContract response200Body;
                                        response200Body = UpdateServiceDataContract.CreateFromJson(response200BodyString);
                                        operationResponses.Response200 = response200Body;
                                        return operationResponses;
                                    }

                                    break;
                                }

                                case 400:
                                {
                                    string response400BodyString;
                                    response400BodyString = response.ReadResponseAsString();
                                    if (response400BodyString != null)
                                    {
                                        ErrorDataContract response400Body;
                                        response400Body = ErrorDataContract.CreateFromJson(response400BodyString);
                                        operationResponses.Response400 = response400Body;
                                        return operationResponses;
                                    }

                                    break;
                                }

                                case 403:
                                {
                                    string response403BodyString;
                                    response403BodyString = response.ReadResponseAsString();
                                    if (response403BodyString != null)
                                    {
                                        ErrorDataContract response403Body;
                                        response403Body = ErrorDataContract.CreateFromJson(response403BodyString);
                                        operationResponses.Response403 = response403Body;
                                        return operationResponses;
                                    }

                                    break;
                                }

                                case 404:
                                {
                                    string response404BodyString;
                                    response404BodyString = response.ReadResponseAsString();
                                    if (response404BodyString != null)
                                    {
                                        ErrorDataContract response404Body;
                                        response404Body = ErrorDataContract.CreateFromJson(response404BodyString);
                                        operationResponses.Response404 = response404Body;
                                        return operationResponses;
                                    }

                                    break;
                                }

                                case 500:
                                {
                                    string response500BodyString;
                                    response500BodyString = response.ReadResponseAsString();
                                    if (response500BodyString != null)
                                    {
                                        ErrorDataContract response500Body;
                                        response500Body = ErrorDataContract.CreateFromJson(response500BodyString);
                                        operationResponses.Response500 = response500Body;
                                        return operationResponses;
                                    }

                                    break;
                                }

                                case 401:
                                {
                                    // The WWW-Authenticate header is captured before the body is
                                    // read, so it is kept even when the 401 body is null.
                                    operationResponses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string response401BodyString;
                                    response401BodyString = response.ReadResponseAsString();
                                    if (response401BodyString != null)
                                    {
                                        ErrorDataContract response401Body;
                                        response401Body = ErrorDataContract.CreateFromJson(response401BodyString);
                                        operationResponses.Response401 = response401Body;
                                        return operationResponses;
                                    }

                                    break;
                                }

                                case 410:
                                {
                                    string response410BodyString;
                                    response410BodyString = response.ReadResponseAsString();
                                    if (response410BodyString != null)
                                    {
                                        ErrorDataContract response410Body;
                                        response410Body = ErrorDataContract.CreateFromJson(response410BodyString);
                                        operationResponses.Response410 = response410Body;
                                        return operationResponses;
                                    }

                                    break;
                                }
                            }

                            // This is reached only for undocumented codes or for documented codes
                            // with a null body. Either way, StatusCode has already been set.
                            return operationResponses;
                        }
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows unchanged. Exceptions raised while building the URI or the headers
                // propagate synchronously to the caller, not through the task.
                throw;
            }
        }

        /// <summary>
        /// Represents the request parameters for the UpdateUpdateService method.
        /// </summary>
        public class UpdateUpdateServiceRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The update uses the same session-scoped path as the read, and it fails before
                // sending if the session id is missing or is not a string.
                string sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                string uriString = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/update-service",
                    Uri.EscapeDataString(sessionIdValue));

                return webServiceUtility.CreateUri(uriString, GetQueryString());
            }

            private string GetQueryString()
            {
                // This operation takes no query parameters, so the URI is built with an empty
                // query.
                return string.Empty;
            }

            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new global::System.Collections.Generic.Dictionary<string, object>();

                // The headers follow the same optional rule as for the read: a header is sent only
                // when its session value is a string.
                string iNINCSRFTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINCSRFTokenValue != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = iNINCSRFTokenValue;
                }

                string cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headers["Cookie"] = cookieValue;
                }

                return headers;
            }
        }

        /// <summary>
        /// Represents an interface describing the response for the UpdateUpdateService method.
        /// </summary>
        public class UpdateUpdateServiceResponses
        {
            /// <summary>
            /// Gets or sets the WWW-Authenticate header.
            /// </summary>
            /// <value>
            /// The WWW-Authenticate header.
            /// </value>
            public string WWW_Authenticate { get; internal set; }

            internal UpdateOperationResultDataContract Response200 { get; set; }

            /// <summary>
            /// Executes the given handler for the 200 response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                // The handler runs only for exactly 200, and it receives null when the body was
                // null.
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Executes the given handler for the 400 response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }

            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Executes the given handler for the 403 response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
            }

            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Executes the given handler for the 404 response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Executes the given handler for the 500 response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Executes the given handler for the 401 response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Executes the given handler for the 410 response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }

            /// <summary>
            /// The successful criteria for status codes.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // Success is the range 200 to 299. For example, 201 passes, while 300 fails.
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Executes the given handler for the any 2xx response.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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
            /// Executes the given handler for non-2xx responses. This method should typically only be used when the other Response handlers are not specified.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This runs for every non-2xx code, including documented error codes whose own
                // handler also fires.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Executes the given handler for responses that were not documented. This method should typically only be used when the other Response handlers are not specified.
            /// </summary>
            /// <param name="handler">The response handler to execute for the response.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list must stay in sync with the switch in UpdateUpdateService.
                if (StatusCode != HttpStatusCode.OK &&
                    StatusCode != HttpStatusCode.BadRequest &&
                    StatusCode != HttpStatusCode.Forbidden &&
                    StatusCode != HttpStatusCode.NotFound &&
                    StatusCode != HttpStatusCode.InternalServerError &&
                    StatusCode != HttpStatusCode.Unauthorized &&
                    StatusCode != HttpStatusCode.Gone)
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Gets or sets the HTTP status code of the response.
            /// </summary>
            /// <value>
            /// A description of the HTTP status code of the response.
            /// </value>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Update the configuration of the update service.
        /// </summary>
        public Task<UpdateServiceResource.UpdateUpdateServiceResponses> UpdateUpdateService(UpdateServiceResource.UpdateUpdateServiceRequestParameters requestParameters, UpdateServiceDataContract request)
        {
            // Both arguments are checked before any URI or header is built, so a null argument
            // throws synchronously.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            int statusCode = -1;

            try
            {
                var operationResponses = new UpdateServiceResource.UpdateUpdateServiceResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request body is serialized before the call is made, so a serialization
                // failure throws synchronously from this method instead of faulting the returned
                // task.
                var responseTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                // This continuation is configured the same way as the one in GetUpdateService, and
                // it follows the same rules for faults, disposal and null bodies.
                return responseTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block ends, so the body and the header
                    // must be read before then.
                    using (var response = t.Result)
                    {
                        {
                            operationResponses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;

                            // Codes outside the documented set skip body parsing and leave every
                            // Response property null.
                            switch ((int)response.StatusCode)
                            {
                                case 200:
                                {
                                    string response200BodyString;
                                    response200BodyString = response.ReadResponseAsString();
                                    // A null body leaves Response200 null, so the 200 handler is
                                    // still invoked, but it receives null.
                                    if (response200BodyString != null)
                                    {
                                        UpdateOperationResultDataContract response200Body;
                                        response200Body = UpdateOperationResultDataContract.CreateFromJson(response200BodyString);
                                        operationResponses.Response200 = response200Body;
                                        return operationResponses;
                                    }

                                    break;
                                }

                                case 400:
                                {
                                    string response400BodyString;
                                    response400BodyString = response.ReadResponseAsString();
                                    if (response400BodyString != null)
                                    {
                                        ErrorDataContract response400Body;
                                        response400Body = ErrorDataContract.CreateFromJson(response400BodyString);
                                        operationResponses.Response400 = response400Body;
                                        return operationResponses;
                                    }

                                    break;
                                }

                                case 403:
                                {
                                    string response403BodyString;
                                    response403BodyString = response.ReadResponseAsString();
                                    if (response403BodyString != null)
                                    {
                                        ErrorDataContract response403Body;
                                        response403Body = ErrorDataContract.CreateFromJson(response403BodyString);
                                        operationResponses.Response403 = response403Body;
                                        return operationResponses;
                                    }

                                    break;
                                }

                                case 404:
                                {
                                    string response404BodyString;
                                    response404BodyString = response.ReadResponseAsString();
                                    if (response404BodyString != null)
                                    {
                                        ErrorDataContract response404Body;
                                        response404Body = ErrorDataContract.CreateFromJson(response404BodyString);
                                        operationResponses.Response404 = response404Body;
                                        return operationResponses;
                                    }

                                    break;
                                }

                                case 500:
                                {
                                    string response500BodyString;
                                    response500BodyString = response.ReadResponseAsString();
                                    if (response500BodyString != null)
                                    {
                                        ErrorDataContract response500Body;
                                        response500Body = ErrorDataContract.CreateFromJson(response500BodyString);
                                        operationResponses.Response500 = response500Body;
                                        return operationResponses;
                                    }

                                    break;
                                }

                                case 401:
                                {
                                    // The header is read before the body so that it survives a
                                    // null 401 body.
                                    operationResponses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string response401BodyString;
                                    response401BodyString = response.ReadResponseAsString();
                                    if (response401BodyString != null)
                                    {
                                        ErrorDataContract response401Body;
                                        response401Body = ErrorDataContract.CreateFromJson(response401BodyString);
                                        operationResponses.Response401 = response401Body;
                                        return operationResponses;
                                    }

                                    break;
                                }

                                case 410:
                                {
                                    string response410BodyString;
                                    response410BodyString = response.ReadResponseAsString();
                                    if (response410BodyString != null)
                                    {
                                        ErrorDataContract response410Body;
                                        response410Body = ErrorDataContract.CreateFromJson(response410BodyString);
                                        operationResponses.Response410 = response410Body;
                                        return operationResponses;
                                    }

                                    break;
                                }
                            }

                            // This common return covers undocumented codes and documented codes
                            // whose body was null.
                            return operationResponses;
                        }
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so synchronous failures, including from serialization, reach
                // the caller directly.
                throw;
            }
        }
    }
}
