namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Linq;
    using global::System.Net;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Represents a DefaultUser resource.
    /// </summary>
    /// <remarks>
    /// This class is auto-generated.
    /// </remarks>
    public class DefaultUserResource
        : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultUserResource"/> class.
        /// </summary>
        public DefaultUserResource(IWebServiceUtility webServiceUtility)
        {
            // The utility is stored as given. It supplies the session values, builds the URIs and
            // performs every call made through this resource.
            this._WebServiceUtility = webServiceUtility;
        }

        /// <param name="requestParameters">
        /// The request parameters. This parameter is required.
        /// </param>
        /// <returns>
        /// The response representing the result.
        /// </returns>
        /// <remarks>
        /// This method is auto-generated.
        /// </remarks>
        /// <exception cref="ArgumentNullException">
        /// When the request parameters parameter is null.
        /// </exception>
        public Task<GetDefaultUserResponses> GetDefaultUser(GetDefaultUserRequestParameters requestParameters)
        {
            // The argument check and the URI and header building below run before any task exists.
            // A missing session id therefore throws directly to the caller instead of faulting the
            // returned task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            var statusCode = -1;
            try
            {            
                var responses = new GetDefaultUserResponses();
                // get request parameters
                var requestUri = requestParameters.GetUri(this._WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                var task = this._WebServiceUtility.CallAsync(uri: requestUri, method: "GET", jsonRequest: null, headers: headerParameters);
                // The continuation runs on the default scheduler, so it does not post back to a
                // captured UI or request context. ExecuteSynchronously lets it run on the thread
                // that completed the call. CancellationToken.None means it is always scheduled
                // once the call ends.
                return task.ContinueWith<GetDefaultUserResponses>(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted call is rethrown as its AggregateException, so the returned
                        // task faults with that exception nested inside a second
                        // AggregateException. A cancelled call is not faulted and reaches
                        // t.Result, which throws an AggregateException wrapping the cancellation.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    var serviceResult = t.Result;
                    // The service result is disposed when this block exits, so the body and
                    // headers must be read inside it. Nothing taken from serviceResult may be kept
                    // lazily past this point.
                    using (serviceResult)
                    {
                        // StatusCode is set before the body is read, so a caller always sees the
                        // real status, even when no body was parsed or the status is not one of
                        // the mapped ones.
                        responses.StatusCode = serviceResult.StatusCode;
                        statusCode = (int) serviceResult.StatusCode;
                        switch (statusCode)
                        {
                    
                            case 200: // OK
                                if (statusCode == 200)
                                {
                                    var content = serviceResult.ReadResponseAsString();
                                    // A null body does not fail the call. Control falls to the
                                    // break and the return below, leaving Response200 null, so
                                    // PerformIfResponseIs200 then passes null to its handler.
                                    if (content != null)
                                    {
                                        var result = DefaultUserDataContract.CreateFromJson(content);
                                        responses.Response200 = result;
                                        return responses;
                                    }
                                }
                                break;
                    
                            case 400: // Bad Request
                                if (statusCode == 400)
                                {
                                    var content = serviceResult.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var result = ErrorDataContract.CreateFromJson(content);
                                        responses.Response400 = result;
                                        return responses;
                                    }
                                }
                                break;
                    
                            case 403: // Forbidden
                                if (statusCode == 403)
                                {
                                    var content = serviceResult.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var result = ErrorDataContract.CreateFromJson(content);
                                        responses.Response403 = result;
                                        return responses;
                                    }
                                }
                                break;
                    
                            case 404: // Not Found
                                if (statusCode == 404)
                                {
                                    var content = serviceResult.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var result = ErrorDataContract.CreateFromJson(content);
                                        responses.Response404 = result;
                                        return responses;
                                    }
                                }
                                break;
                    
                            case 500: // Internal Server Error
                                if (statusCode == 500)
                                {
                                    var content = serviceResult.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var result = ErrorDataContract.CreateFromJson(content);
                                        responses.Response500 = result;
                                        return responses;
                                    }
                                }
                                break;
                    
                            case 401: // Unauthorized
                                if (statusCode == 401)
                                {
                                    // The challenge header is read before the body and is kept
                                    // even when the body turns out to be null.
                                    responses.WWW_Authenticate = serviceResult.GetHeader("WWW-Authenticate");
                                    var content = serviceResult.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var result = ErrorDataContract.CreateFromJson(content);
                                        responses.Response401 = result;
                                        return responses;
                                    }
                                }
                                break;
                    
                            case 410: // Gone
                                if (statusCode == 410)
                                {
                                    var content = serviceResult.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var result = ErrorDataContract.CreateFromJson(content);
                                        responses.Response410 = result;
                                        return responses;
                                    }
                                }
                                break;

                            // Any status without a case, including other 2xx codes such as 204,
                            // returns with only StatusCode set. Callers reach these through
                            // PerformDefault or the success and failure handlers.
                            default:
                                break;
                        }
                        return responses;
                    }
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
        /// Query parameters.
        /// </summary>
        public class GetDefaultUserRequestParameters
        {
            /// <summary>
            /// Select the selectable Configuration Resource fields. If not specified no properties are returned.
            /// </summary>
            public string Select { get; set; }
            
            /// <summary>
            /// Specifies whether the items returned from the respective entity collection resource must be filtered based on the current user's rights. Default: True
            /// </summary>
            public string RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id is taken from the shared session state, not from these
                // parameters. It must be a string, and any other type is treated the same as a
                // missing value.
                var sessionIdObject = webServiceUtility.GetSessionParameter("sessionId");
                var sessionId = sessionIdObject as string;
                if (sessionId == null) 
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); 
                }

                // The session id is escaped as one path segment, so characters such as '/' or '?'
                // in it cannot alter the route or start a query.
                var uriString = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/configuration/default-user", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uriString, GetQueryString());
            }
            
            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                
                var selectValue = this.Select;
                if (selectValue != null)
                {
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
                }

                var rightsFilterValue = this.RightsFilter;
                if (rightsFilterValue != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
                }

                // Each present parameter is appended with a leading '&', and the first character
                // is dropped here to leave a well-formed query. With Select "name" and
                // RightsFilter "true" the builder holds "&select=name&rightsFilter=true" and this
                // returns "select=name&rightsFilter=true". When both are null the result is the
                // empty string, so no query is added.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }
            
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                // The CSRF token and the cookie are optional. Each is sent only when the session
                // holds it as a string, and otherwise the header is left out rather than sent
                // empty.
                var iNINICWSCSRFTokenValueObject = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                var iNINICWSCSRFTokenValue = iNINICWSCSRFTokenValueObject as string;
                if (iNINICWSCSRFTokenValue != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFTokenValue;
                }
                var cookieValueObject = webServiceUtility.GetSessionParameter("Cookie");
                var cookieValue = cookieValueObject as string;
                if (cookieValue != null)
                {
                    headers["Cookie"] = cookieValue;
                }
                
                return headers;
            }
        }

        /// <summary>
        /// Represents the result of a web service call made via the DefaultUserResource.GetDefaultUser method.
        /// </summary>
        public class GetDefaultUserResponses
        {
            /// <summary>
            /// Gets the WWW-Authenticate header value.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// The DefaultUserDataContract.
            /// </summary>
            internal DefaultUserDataContract Response200 { get; set; }
            
            /// <summary>
            /// Performs an action if the response has an HTTP status code of 200.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformIfResponseIs200(Action<DefaultUserDataContract> handler)
            {
                // A null handler is ignored. Otherwise the handler runs only for status 200, and
                // it may receive null when the 200 response had no body.
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.OK) return;

                handler(this.Response200);
            }
            
            /// <summary>
            /// The ErrorDataContract.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Performs an action if the response has an HTTP status code of 400.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.BadRequest) return;

                handler(this.Response400);
            }
            
            /// <summary>
            /// The ErrorDataContract.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// Performs an action if the response has an HTTP status code of 403.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.Forbidden) return;

                handler(this.Response403);
            }
            
            /// <summary>
            /// The ErrorDataContract.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// Performs an action if the response has an HTTP status code of 404.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.NotFound) return;

                handler(this.Response404);
            }
            
            /// <summary>
            /// The ErrorDataContract.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Performs an action if the response has an HTTP status code of 500.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.InternalServerError) return;

                handler(this.Response500);
            }
            
            /// <summary>
            /// The ErrorDataContract.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// Performs an action if the response has an HTTP status code of 401.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.Unauthorized) return;

                handler(this.Response401);
            }
            
            /// <summary>
            /// The ErrorDataContract.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Performs an action if the response has an HTTP status code of 410.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.Gone) return;

                handler(this.Response410);
            }
            
            /// <summary>
            /// The 2xx test is a numeric range check, so 200 to 299 count as success whether or not
            /// a case above maps them.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var s = (int)statusCode;
                return s >= 200 && s < 300;
            }
            
            /// <summary>
            /// Performs an action if the response was successful (i.e. has a status code in the 2xx range).
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This covers every 2xx code, not only the 200 that has a typed body, so for
                // example a 204 also reaches the handler here.
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs an action if the response was not successful (i.e. has a status code outside the 2xx range).
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Every status outside 200 to 299 reaches this handler, including the mapped error
                // codes. It can therefore fire together with a PerformIfResponseIsXXX handler for
                // the same response.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs an action if the status code is not handled by any of the other Perform methods.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This list must stay the same as the set of cases in GetDefaultUser. A status
                // added there but not here would reach both its own handler and this one.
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
            /// The HTTP status code returned by the web service call.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <param name="requestParameters">
        /// The request parameters. This parameter is required.
        /// </param>
        /// <param name="request">
        /// The JSON request. This parameter is required.
        /// </param>
        /// <returns>
        /// The response representing the result.
        /// </returns>
        /// <remarks>
        /// This method is auto-generated.
        /// </remarks>
        /// <exception cref="ArgumentNullException">
        /// When the request parameters parameter is null.
        /// When the request parameter is null.
        /// </exception>
        public Task<UpdateDefaultUserResponses> UpdateDefaultUser(UpdateDefaultUserRequestParameters requestParameters, DefaultUserDataContract request)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            // The request body is checked here, ahead of the work below, so a null body throws to
            // the caller before the session id is looked up or any call is made.
            if (request == null) throw new ArgumentNullException("request");
            var statusCode = -1;
            try
            {            
                var responses = new UpdateDefaultUserResponses();
                // get request parameters
                var requestUri = requestParameters.GetUri(this._WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                // The body is serialized before the call starts. A serialization error therefore
                // throws directly to the caller instead of faulting the returned task.
                var requestString = request.SerializeToJson();
                var task = this._WebServiceUtility.CallAsync(uri: requestUri, method: "PUT", jsonRequest: requestString, headers: headerParameters);
                // The same scheduling rules as GetDefaultUser apply here: the default scheduler is
                // used, the continuation runs synchronously when possible, and it is never skipped
                // by cancellation.
                return task.ContinueWith<UpdateDefaultUserResponses>(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted PUT surfaces as a nested AggregateException on the returned
                        // task, in the same way as the GET.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    var serviceResult = t.Result;
                    // The PUT result is disposed when this block ends, so its body and headers are
                    // read only inside it.
                    using (serviceResult)
                    {
                        responses.StatusCode = serviceResult.StatusCode;
                        statusCode = (int) serviceResult.StatusCode;
                        switch (statusCode)
                        {
                    
                            case 200: // OK
                                if (statusCode == 200)
                                {
                                    var content = serviceResult.ReadResponseAsString();
                                    // A 200 reply with no body leaves Response200 null while
                                    // StatusCode still reports OK.
                                    if (content != null)
                                    {
                                        var result = UpdateOperationResultDataContract.CreateFromJson(content);
                                        responses.Response200 = result;
                                        return responses;
                                    }
                                }
                                break;
                    
                            case 400: // Bad Request
                                if (statusCode == 400)
                                {
                                    var content = serviceResult.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var result = ErrorDataContract.CreateFromJson(content);
                                        responses.Response400 = result;
                                        return responses;
                                    }
                                }
                                break;
                    
                            case 403: // Forbidden
                                if (statusCode == 403)
                                {
                                    var content = serviceResult.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var result = ErrorDataContract.CreateFromJson(content);
                                        responses.Response403 = result;
                                        return responses;
                                    }
                                }
                                break;
                    
                            case 404: // Not Found
                                if (statusCode == 404)
                                {
                                    var content = serviceResult.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var result = ErrorDataContract.CreateFromJson(content);
                                        responses.Response404 = result;
                                        return responses;
                                    }
                                }
                                break;
                    
                            case 500: // Internal Server Error
                                if (statusCode == 500)
                                {
                                    var content = serviceResult.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var result = ErrorDataContract.CreateFromJson(content);
                                        responses.Response500 = result;
                                        return responses;
                                    }
                                }
                                break;
                    
                            case 401: // Unauthorized
                                if (statusCode == 401)
                                {
                                    // The challenge header is captured before the body check, so
                                    // it survives a 401 reply that has no body.
                                    responses.WWW_Authenticate = serviceResult.GetHeader("WWW-Authenticate");
                                    var content = serviceResult.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var result = ErrorDataContract.CreateFromJson(content);
                                        responses.Response401 = result;
                                        return responses;
                                    }
                                }
                                break;
                    
                            case 410: // Gone
                                if (statusCode == 410)
                                {
                                    var content = serviceResult.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var result = ErrorDataContract.CreateFromJson(content);
                                        responses.Response410 = result;
                                        return responses;
                                    }
                                }
                                break;

                            // Unmapped statuses return with only StatusCode set, which is the same
                            // contract as the GET.
                            default:
                                break;
                        }
                        return responses;
                    }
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
        /// Query parameters.
        /// </summary>
        public class UpdateDefaultUserRequestParameters
        {
            /// <summary>
            /// PELMEDEX-ICWS-Transaction-Id
            /// </summary>
            public string PELMEDEX_ICWS_Transaction_Id { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdObject = webServiceUtility.GetSessionParameter("sessionId");
                var sessionId = sessionIdObject as string;
                if (sessionId == null) 
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); 
                }

                // The PUT uses the same session-scoped path as the GET and the same escaping of
                // the session id.
                var uriString = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/configuration/default-user", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uriString, GetQueryString());
            }
            
            private string GetQueryString()
            {
                // This request defines no query parameters, so the URI is always built without a
                // query.
                return string.Empty;
            }
            
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                var iNINICWSCSRFTokenValueObject = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                var iNINICWSCSRFTokenValue = iNINICWSCSRFTokenValueObject as string;
                if (iNINICWSCSRFTokenValue != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFTokenValue;
                }
                var cookieValueObject = webServiceUtility.GetSessionParameter("Cookie");
                var cookieValue = cookieValueObject as string;
                if (cookieValue != null)
                {
                    headers["Cookie"] = cookieValue;
                }
                // The transaction id header is sent only when the caller set a value. A null value
                // leaves it out, and an empty string is still sent.
                var iNINICWSTransactionIdValue = this.PELMEDEX_ICWS_Transaction_Id;
                if (iNINICWSTransactionIdValue != null)
                {
                    headers["PELMEDEX-ICWS-Transaction-Id"] = iNINICWSTransactionIdValue;
                }
                
                return headers;
            }
        }

        /// <summary>
        /// Represents the result of a web service call made via the DefaultUserResource.UpdateDefaultUser method.
        /// </summary>
        public class UpdateDefaultUserResponses
        {
            /// <summary>
            /// Gets the WWW-Authenticate header value.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// The UpdateOperationResultDataContract.
            /// </summary>
            internal UpdateOperationResultDataContract Response200 { get; set; }
            
            /// <summary>
            /// Performs an action if the response has an HTTP status code of 200.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                // A null handler is ignored. For a 200 reply the handler may receive null when the
                // body was absent.
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.OK) return;

                handler(this.Response200);
            }
            
            /// <summary>
            /// The ErrorDataContract.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Performs an action if the response has an HTTP status code of 400.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.BadRequest) return;

                handler(this.Response400);
            }
            
            /// <summary>
            /// The ErrorDataContract.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// Performs an action if the response has an HTTP status code of 403.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.Forbidden) return;

                handler(this.Response403);
            }
            
            /// <summary>
            /// The ErrorDataContract.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// Performs an action if the response has an HTTP status code of 404.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.NotFound) return;

                handler(this.Response404);
            }
            
            /// <summary>
            /// The ErrorDataContract.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Performs an action if the response has an HTTP status code of 500.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.InternalServerError) return;

                handler(this.Response500);
            }
            
            /// <summary>
            /// The ErrorDataContract.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// Performs an action if the response has an HTTP status code of 401.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.Unauthorized) return;

                handler(this.Response401);
            }
            
            /// <summary>
            /// The ErrorDataContract.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Performs an action if the response has an HTTP status code of 410.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != HttpStatusCode.Gone) return;

                handler(this.Response410);
            }
            
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var s = (int)statusCode;
                return s >= 200 && s < 300;
            }
            
            /// <summary>
            /// Performs an action if the response was successful (i.e. has a status code in the 2xx range).
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs an action if the response was not successful (i.e. has a status code outside the 2xx range).
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Every status outside 200 to 299 reaches this handler, including the mapped error
                // codes that also have their own typed handlers.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs an action if the status code is not handled by any of the other Perform methods.
            /// </summary>
            /// <param name="handler">
            /// The delegate to invoke.
            /// </param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This list must match the cases in UpdateDefaultUser. Otherwise a status is
                // either handled twice or not handled at all.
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
            /// The HTTP status code returned by the web service call.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
