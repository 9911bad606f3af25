/*
 * Wraps the server-parameters configuration endpoints in four asynchronous operations: list all,
 * create one, read one and update one. Each operation checks its arguments, asks its nested
 * request-parameter object for a URI and a header dictionary, and sends the call through the
 * shared IWebServiceUtility. A continuation then turns the HTTP status code and JSON body into a
 * nested response object. The session id, CSRF token and cookie are read from the utility's
 * session parameters, so the session must be set up there before any operation is called. Callers
 * read results by passing delegates to the response object's Perform methods, and each one runs
 * only for the status codes it matches.
 */
namespace PELMEDEX.ICWS.Configuration.System
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    
    using PELMEDEX.WebServices.Core;
    using PELMEDEX.ICWS.Common;

    /// <summary>
    /// Holds no state of its own apart from the injected utility, so one instance can serve any
    /// number of calls. Each public operation pairs a nested RequestParameters class, which builds
    /// the URI and headers, with a nested Responses class, which holds the outcome.
    /// </summary>
    public class ServerParametersResource : IResource
    {
        /// <summary>
        /// Shared by every operation. It is passed into the request-parameter objects so they can
        /// read session values and build absolute URIs, and it performs the HTTP call itself.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public ServerParametersResource(IWebServiceUtility webServiceUtility)
        {
            // The utility is stored as given and is only used later, when an operation runs.
            _WebServiceUtility = webServiceUtility;
        }

        #region Operations
        
        #region GetServerParameters
        /// <summary>
        /// Request the list of server parameters to which the session has access. This list can be filtered using the query parameters.
        /// </summary>
        /// <param name='requestParameters'>The set of parameters included in the request.</param>
        /// <returns>A task representing the asynchronous web service call.</returns>
        public Task<GetServerParametersResponses> GetServerParameters(GetServerParametersRequestParameters requestParameters)
        {
            // This check runs synchronously, so a null argument throws straight to the caller and
            // never comes back as a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Written inside the continuation and used only as the switch value. A nullable int is
            // used so the switch can compare against plain integer case labels.
            int? statusCode = null;
            
            // Exceptions raised before the call starts, such as the ArgumentException from GetUri
            // when no session id is available, leave this method synchronously. Failures of the
            // HTTP call itself reach the caller only through the returned task.
            try
            {
                // Created before the call and captured by the continuation, which fills it in once
                // the call completes. The caller sees it only as the task's result.
                var responses = new GetServerParametersResponses();

                // Throws ArgumentException if the session has no string sessionId. Because this
                // runs before CallAsync, no request is sent in that case.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET sends no body, so null is passed in the body position. The headers carry the
                // CSRF token and cookie, plus Range when one is set.
                var response = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                // ExecuteSynchronously lets the mapping run right after the call finishes without
                // a separate scheduling step. TaskScheduler.Default keeps it off any ambient
                // synchronization context. CancellationToken.None means the continuation itself
                // cannot be cancelled.
                return response.ContinueWith(t => 
                {
                    // Only a faulted call is caught here. A cancelled call is not faulted, so
                    // reading t.Result below throws and faults the returned task that way instead.
                    if (t.IsFaulted)
                    {
                        // Rethrowing inside the continuation makes the returned task fault with
                        // this exception. The ?? fallback covers a faulted task whose Exception is
                        // unexpectedly null.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed as soon as its status, headers and body have been
                    // read. Mapped values must therefore be copied out here and not read lazily
                    // later.
                    using (var item = t.Result)
                    {
                        // Set before the switch, so the caller still gets the real status code
                        // even when it is not one of the codes listed below.
                        responses.StatusCode = item.StatusCode;
                        statusCode = (int)item.StatusCode;
                        // Matches only the codes this endpoint is expected to return: 200, 400,
                        // 500, 401 and 410. Any other code skips every case and returns a response
                        // that carries only StatusCode.
                        switch (statusCode)
                        {
                            case 200:
                                // Content-Range is captured only on success. It belongs with the
                                // Range request header that GetServerParametersRequestParameters
                                // can send for paging.
                                responses.Content_Range = item.GetHeader("Content-Range");
                                // A null body means nothing to parse. The case then breaks, and
                                // the caller gets status 200 with Response200 left null.
                                string  response200 = item.ReadResponseAsString();
                                if (response200 != null)
                                {
                                    // The list payload is parsed into a
                                    // ServerParametersDataContract, the plural contract, unlike
                                    // the single-item read, which uses
                                    // ServerParameterDataContract.
                                    var responseObject = ServerParametersDataContract.CreateFromJson(response200);
                                    responses.Response200 = responseObject;
                                    return responses;
                                }

                                // Reached only when the body was null. The final return below then
                                // hands back the partly filled response.
                                break;
                            case 400:
                                // Error responses all share ErrorDataContract, and only the
                                // property they are stored in differs by code. For example, a 400
                                // body lands in Response400, which PerformIfResponseIs400 then
                                // passes to its handler.
                                string  response400 = item.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = responseObject;
                                    return responses;
                                }

                                break;
                            case 500:
                                string  response500 = item.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = responseObject;
                                    return responses;
                                }

                                break;
                            case 401:
                                // The challenge header is read before the body, so
                                // WWW_Authenticate is filled in on a 401 even when the body is
                                // null.
                                responses.WWW_Authenticate = item.GetHeader("WWW-Authenticate");
                                string  response401 = item.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = responseObject;
                                    return responses;
                                }

                                break;
                            case 410:
                                string  response410 = item.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = responseObject;
                                    return responses;
                                }

                                break;
                        }

                        // Shared exit for unlisted status codes and for listed codes that had a
                        // null body. Only StatusCode, plus the header captured for 200 or 401, is
                        // set in that case.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {                
                // A bare throw rethrows the same exception with its original stack trace, so this
                // catch changes nothing about what the caller sees.
                throw;
            }
        }
        #endregion
        
        #region CreateServerParameter
        /// <summary>
        /// Add a new server parameter.
        /// </summary>
        /// <param name='requestParameters'>The set of parameters included in the request.</param>
        /// <param name='request'>The request dataContract.</param>
        /// <returns>A task representing the asynchronous web service call.</returns>
        public Task<CreateServerParameterResponses> CreateServerParameter(CreateServerParameterRequestParameters requestParameters, ServerParameterDataContract request)
        {
            // Both arguments are checked synchronously, before any URI is built or request sent.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Captured by the continuation below for the switch, as in GetServerParameters.
            int? statusCode = null;
            
            try
            {
                var responses = new CreateServerParameterResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The body is serialized to JSON here, synchronously and before CallAsync. A
                // serialization failure therefore throws from this method and never sends a
                // request.
                var response = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);
                return response.ContinueWith(t => 
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (var item = t.Result)
                    {
                        responses.StatusCode = item.StatusCode;
                        statusCode = (int)item.StatusCode;
                        switch (statusCode)
                        {
                            // Creation succeeds with 201, not 200. PerformDefault and
                            // PerformIfResponseIs201 on CreateServerParameterResponses use that
                            // code, so a 200 from this endpoint would fall through to the default
                            // path.
                            case 201:
                                string  response201 = item.ReadResponseAsString();
                                if (response201 != null)
                                {
                                    // The created result is read as
                                    // UpdateOperationResultDataContract, the same contract that
                                    // UpdateServerParameter returns on 200.
                                    var responseObject = UpdateOperationResultDataContract.CreateFromJson(response201);
                                    responses.Response201 = responseObject;
                                    return responses;
                                }

                                break;
                            case 400:
                                string  response400 = item.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = responseObject;
                                    return responses;
                                }

                                break;
                            // 403 is mapped here but not in the list operation, where a 403 would
                            // reach PerformDefault instead.
                            case 403:
                                string  response403 = item.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = responseObject;
                                    return responses;
                                }

                                break;
                            case 500:
                                string  response500 = item.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = responseObject;
                                    return responses;
                                }

                                break;
                            case 401:
                                // As in the other operations, the authentication challenge header
                                // is copied before the body is read.
                                responses.WWW_Authenticate = item.GetHeader("WWW-Authenticate");
                                string  response401 = item.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = responseObject;
                                    return responses;
                                }

                                break;
                            case 410:
                                string  response410 = item.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = responseObject;
                                    return responses;
                                }

                                break;
                        }

                        // Unlisted codes, and listed codes whose body was null, come back with
                        // StatusCode set and every Response property left null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {                
                throw;
            }
        }
        #endregion
        
        #region GetServerParameter
        /// <summary>
        /// Request a server parameter's data.
        /// </summary>
        /// <param name='requestParameters'>The set of parameters included in the request.</param>
        /// <returns>A task representing the asynchronous web service call.</returns>
        public Task<GetServerParameterResponses> GetServerParameter(GetServerParameterRequestParameters requestParameters)
        {
            // Id is checked later, inside GetUri, and a missing Id likewise throws synchronously
            // from this method.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int? statusCode = null;
            
            try
            {
                var responses = new GetServerParameterResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // A GET with no body. The headers come only from session values, because this
                // request type has no Range property.
                var response = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                return response.ContinueWith(t => 
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (var item = t.Result)
                    {
                        responses.StatusCode = item.StatusCode;
                        statusCode = (int)item.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                string  response200 = item.ReadResponseAsString();
                                if (response200 != null)
                                {
                                    var responseObject = ServerParameterDataContract.CreateFromJson(response200);
                                    responses.Response200 = responseObject;
                                    return responses;
                                }

                                break;
                            case 400:
                                string  response400 = item.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = responseObject;
                                    return responses;
                                }

                                break;
                            case 403:
                                string  response403 = item.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = responseObject;
                                    return responses;
                                }

                                break;
                            // 404 is handled for single-item reads and updates only. In the list
                            // operation a 404 goes through the default branch.
                            case 404:
                                string  response404 = item.ReadResponseAsString();
                                if (response404 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response404);
                                    responses.Response404 = responseObject;
                                    return responses;
                                }

                                break;
                            case 500:
                                string  response500 = item.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = responseObject;
                                    return responses;
                                }

                                break;
                            case 401:
                                responses.WWW_Authenticate = item.GetHeader("WWW-Authenticate");
                                string  response401 = item.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = responseObject;
                                    return responses;
                                }

                                break;
                            case 410:
                                string  response410 = item.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = responseObject;
                                    return responses;
                                }

                                break;
                        }

                        // Shared exit for unlisted status codes and for null bodies.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {                
                throw;
            }
        }
        #endregion
        
        #region UpdateServerParameter
        /// <summary>
        /// Update a server parameter's data.
        /// </summary>
        /// <param name='requestParameters'>The set of parameters included in the request.</param>
        /// <param name='request'>The request dataContract.</param>
        /// <returns>A task representing the asynchronous web service call.</returns>
        public Task<UpdateServerParameterResponses> UpdateServerParameter(UpdateServerParameterRequestParameters requestParameters, ServerParameterDataContract request)
        {
            // Argument checks for the update run before the URI and body are built, matching
            // CreateServerParameter.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            int? statusCode = null;
            
            try
            {
                var responses = new UpdateServerParameterResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // PUT to the item URI built from Id. As with create, JSON serialization of the
                // request happens here, before the call starts.
                var response = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);
                return response.ContinueWith(t => 
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (var item = t.Result)
                    {
                        responses.StatusCode = item.StatusCode;
                        statusCode = (int)item.StatusCode;
                        switch (statusCode)
                        {
                            // A successful update returns 200 with an
                            // UpdateOperationResultDataContract, while create uses 201 for the
                            // same contract type.
                            case 200:
                                string  response200 = item.ReadResponseAsString();
                                if (response200 != null)
                                {
                                    var responseObject = UpdateOperationResultDataContract.CreateFromJson(response200);
                                    responses.Response200 = responseObject;
                                    return responses;
                                }

                                break;
                            case 400:
                                string  response400 = item.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = responseObject;
                                    return responses;
                                }

                                break;
                            case 403:
                                string  response403 = item.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = responseObject;
                                    return responses;
                                }

                                break;
                            case 404:
                                string  response404 = item.ReadResponseAsString();
                                if (response404 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response404);
                                    responses.Response404 = responseObject;
                                    return responses;
                                }

                                break;
                            case 500:
                                string  response500 = item.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = responseObject;
                                    return responses;
                                }

                                break;
                            case 401:
                                responses.WWW_Authenticate = item.GetHeader("WWW-Authenticate");
                                string  response401 = item.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = responseObject;
                                    return responses;
                                }

                                break;
                            case 410:
                                string  response410 = item.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = responseObject;
                                    return responses;
                                }

                                break;
                        }

                        // Shared exit for unlisted status codes and for listed codes whose body
                        // was null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {                
                throw;
            }
        }
        #endregion
        #endregion        
        #region Request Objects
        #region GetServerParameters

        /// <summary>
        /// Options for the list call. Select, Where, OrderBy and RightsFilter become query-string
        /// pairs, and Range becomes a request header. Any property left null is simply omitted.
        /// </summary>
        public class GetServerParametersRequestParameters
        {
            /// <summary>
            /// Sent as the Range header, not in the query string. A 200 reply's Content-Range
            /// header is then exposed on GetServerParametersResponses.
            /// </summary>
            public RangeParameter Range { get; set; }
            /// <summary>
            /// A list of the fields to include in the response. If not specified, all fields are included.
            /// </summary>
            public string Select { get; set; }
            /// <summary>
            /// A filter to apply to the data included in the response. If not specified, no filter is applied.
            /// </summary>
            public string Where { get; set; }
            /// <summary>
            /// A list of the fields to be sorted by in the response. If not specified, no sort is applied.
            /// </summary>
            public string OrderBy { get; set; }
            /// <summary>
            /// Rights are always filtered. Possible values for rightsFilter are: All, Effective, Known, Canceled, Unknown. In rare cases where a right applies to exactly the same user, group, and organization but on multiple domains. In those cases Effective grants will be returned for base rights, that is, Read, Modify, Delete, Execute, Add, Experience. Group level grants as well as Configuration will not be included.
            /// </summary>
            public string RightsFilter { get; set; }
            /// <summary>
            /// Converts the request parameters to an HTTP URI
            /// </summary>
            /// <returns>
            /// The resulting HTTP URI
            /// </returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {    
                // The session id comes from the utility, not from this object. The as-cast turns a
                // stored value of another type into null, so a non-string value fails the same way
                // as a missing one.
                string sessionId_RequestParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId_RequestParameter == null)
                {
                    // The second argument names the missing parameter as sessionId, although the
                    // value comes from session state and not from a property of this class.
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The session id is escaped and placed as a path segment. For example, sessionId
                // "abc" gives "/icws/abc/configuration/server-parameters". InvariantCulture keeps
                // the formatting independent of the current culture.
                var path = string.Format(CultureInfo.InvariantCulture, 
                                    "/icws/{0}/configuration/server-parameters",
                                    Uri.EscapeDataString(sessionId_RequestParameter)
                                    );
                
                // CreateUri receives the path and an unprefixed query string, which may be empty
                // when no filters were set.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            
            /// <summary>
            /// Builds "name=value" pairs joined by '&amp;'. Each value is escaped with
            /// Uri.EscapeDataString, so spaces become %20 and '&amp;' or '=' inside a value cannot
            /// split the pair.
            /// </summary>
            private string GetQueryString() 
            {                
                // Each pair is appended with a leading '&' so the parameters can be added in any
                // combination. For example, Select "id" and OrderBy "name" give
                // "&select=id&orderBy=name", and dropping the first character yields
                // "select=id&orderBy=name".
                var queryStringBuilder = new StringBuilder();
                if (Select != null)
                {
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                }            
                if (Where != null)
                {
                    // A Where of "name eq x" is sent as "where=name%20eq%20x". An empty string is
                    // not null, so it still produces "where=" with no value.
                    queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(Where));
                }            
                if (OrderBy != null)
                {
                    queryStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));
                }            
                if (RightsFilter != null)
                {
                    // The last optional pair. If all four properties are null, the builder stays
                    // empty and the method returns string.Empty rather than throwing on
                    // ToString(1, -1).
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                }            
                
                // Strip off the leading '&' if the builder has a length of over 0.
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

	        /// <summary>
	        /// Converts the request parameters to an HTTP header dictionary
	        /// </summary>
	        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
	        {
		        // A new dictionary is built on every call, so changing the returned headers does
		        // not affect later requests.
		        var headers = new Dictionary<string, object>();
                
                // The CSRF token is copied from session state only when it is present as a string.
                // Otherwise the header is left out, not sent empty.
                string pelmedex_ICWS_CSRF_Token_RequestHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_Token_RequestHeader != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token_RequestHeader;
                }
                // The cookie is passed as a raw header value taken from session state. It is not
                // parsed or merged here.
                string cookie_RequestHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie_RequestHeader != null)
                {
                    headers["Cookie"] = cookie_RequestHeader;
                }                
		        // The RangeParameter object itself is stored as the header value. Turning it into
		        // header text is left to the code that consumes the dictionary.
		        RangeParameter range_RequestHeader = Range;
		        if (range_RequestHeader != null)
		        {
			        headers["Range"] = range_RequestHeader;
		        }
		        
		        return headers;
	        }
        }
        #endregion
        
        #region CreateServerParameter

        /// <summary>
        /// Carries no caller-settable options. The POST target is the collection path, and the
        /// payload goes in the separate request argument of CreateServerParameter.
        /// </summary>
        public class CreateServerParameterRequestParameters
        {
            /// <summary>
            /// Converts the request parameters to an HTTP URI
            /// </summary>
            /// <returns>
            /// The resulting HTTP URI
            /// </returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {    
                // Uses the same session id lookup and the same failure as the list request, so
                // creating without a session throws ArgumentException before any request is sent.
                string sessionId_RequestParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId_RequestParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Same collection path as the list call. Only the HTTP method, POST instead of
                // GET, tells the two operations apart.
                var path = string.Format(CultureInfo.InvariantCulture, 
                                    "/icws/{0}/configuration/server-parameters",
                                    Uri.EscapeDataString(sessionId_RequestParameter)
                                    );
                
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            
            /// <summary>
            /// With no optional parameters the builder is never written to, so this always returns
            /// string.Empty. The shape is kept the same as the other request classes.
            /// </summary>
            private string GetQueryString() 
            {                
                var queryStringBuilder = new StringBuilder();
                
                
                // Strip off the leading '&' if the builder has a length of over 0.
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

	        /// <summary>
	        /// Converts the request parameters to an HTTP header dictionary
	        /// </summary>
	        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
	        {
		        // Only the session-derived CSRF token and cookie are sent. There is no Range
		        // header for create.
		        var headers = new Dictionary<string, object>();
                
                string pelmedex_ICWS_CSRF_Token_RequestHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_Token_RequestHeader != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token_RequestHeader;
                }
                string cookie_RequestHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie_RequestHeader != null)
                {
                    headers["Cookie"] = cookie_RequestHeader;
                }                
		        return headers;
	        }
        }
        #endregion
        
        #region GetServerParameter

        /// <summary>
        /// Reads one server parameter by Id. Select and RightsFilter become query pairs in the same
        /// way as for the list call.
        /// </summary>
        public class GetServerParameterRequestParameters
        {
            /// <summary>
            /// Required. It becomes the final path segment, and GetUri throws ArgumentException if
            /// it is null.
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// A list of the fields to include in the response. If not specified, all fields are included.
            /// </summary>
            public string Select { get; set; }
            /// <summary>
            /// Rights are always filtered. Possible values for rightsFilter are: All, Effective, Known, Canceled, Unknown. In rare cases where a right applies to exactly the same user, group, and organization but on multiple domains. In those cases Effective grants will be returned for base rights, that is, Read, Modify, Delete, Execute, Add, Experience. Group level grants as well as Configuration will not be included.
            /// </summary>
            public string RightsFilter { get; set; }
            /// <summary>
            /// Converts the request parameters to an HTTP URI
            /// </summary>
            /// <returns>
            /// The resulting HTTP URI
            /// </returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {    
                // The session id is checked before Id, so when both are missing the reported
                // parameter is sessionId.
                string sessionId_RequestParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId_RequestParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                {
                    // Despite its name, this local holds the Id value. The built path is in path1.
                    string path = Id;
                    if (path == null)
                    {
                        throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                    }

                    // Both segments are escaped separately. For example, session "abc" and Id
                    // "a/b" give "/icws/abc/configuration/server-parameters/a%2Fb", so a slash
                    // inside an Id stays within one segment.
                    var path1 = string.Format(CultureInfo.InvariantCulture, 
                                        "/icws/{0}/configuration/server-parameters/{1}",
                                        Uri.EscapeDataString(sessionId_RequestParameter), 
                                        Uri.EscapeDataString(path)
                                        );
                
                    return webServiceUtility.CreateUri(path1, GetQueryString());
                }
            }
            
            /// <summary>
            /// Only select and rightsFilter apply here. With both null the result is string.Empty,
            /// and with only RightsFilter "All" it is "rightsFilter=All".
            /// </summary>
            private string GetQueryString() 
            {                
                var queryStringBuilder = new StringBuilder();
                if (Select != null)
                {
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                }            
                if (RightsFilter != null)
                {
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                }            
                
                // Strip off the leading '&' if the builder has a length of over 0.
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

	        /// <summary>
	        /// Converts the request parameters to an HTTP header dictionary
	        /// </summary>
	        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
	        {
		        // Same session-derived headers as create and update. There is no Range, because a
		        // single item is returned.
		        var headers = new Dictionary<string, object>();
                
                string pelmedex_ICWS_CSRF_Token_RequestHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_Token_RequestHeader != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token_RequestHeader;
                }
                string cookie_RequestHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie_RequestHeader != null)
                {
                    headers["Cookie"] = cookie_RequestHeader;
                }                
		        return headers;
	        }
        }
        #endregion
        
        #region UpdateServerParameter

        /// <summary>
        /// Identifies the item to update by Id. The new values travel in the
        /// ServerParameterDataContract passed to UpdateServerParameter, not in this object.
        /// </summary>
        public class UpdateServerParameterRequestParameters
        {
            /// <summary>
            /// Required, and escaped into the final path segment exactly as for
            /// GetServerParameterRequestParameters.
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// Converts the request parameters to an HTTP URI
            /// </summary>
            /// <returns>
            /// The resulting HTTP URI
            /// </returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {    
                string sessionId_RequestParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId_RequestParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                {
                    // A null Id throws ArgumentException naming "id". An empty Id is not null and
                    // passes, giving a path that ends in a trailing slash.
                    string path = Id;
                    if (path == null)
                    {
                        throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                    }

                    // Produces the same item URI shape as the single-item read, so GET and PUT
                    // address the same resource.
                    var path1 = string.Format(CultureInfo.InvariantCulture, 
                                        "/icws/{0}/configuration/server-parameters/{1}",
                                        Uri.EscapeDataString(sessionId_RequestParameter), 
                                        Uri.EscapeDataString(path)
                                        );
                
                    return webServiceUtility.CreateUri(path1, GetQueryString());
                }
            }
            
            /// <summary>
            /// No query options exist for update, so this returns string.Empty.
            /// </summary>
            private string GetQueryString() 
            {                
                var queryStringBuilder = new StringBuilder();
                
                
                // Strip off the leading '&' if the builder has a length of over 0.
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

	        /// <summary>
	        /// Converts the request parameters to an HTTP header dictionary
	        /// </summary>
	        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
	        {
		        // Sends only the session CSRF token and cookie, each one only when present as a
		        // string.
		        var headers = new Dictionary<string, object>();
                
                string pelmedex_ICWS_CSRF_Token_RequestHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_Token_RequestHeader != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token_RequestHeader;
                }
                string cookie_RequestHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie_RequestHeader != null)
                {
                    headers["Cookie"] = cookie_RequestHeader;
                }                
		        return headers;
	        }
        }
        #endregion
        #endregion
        #region Response Objects
        #region GetServerParameters

        /// <summary>
        /// Result of the list call. StatusCode is always set once the task completes, and at most
        /// one Response property is filled in, the one matching that code. The Perform methods let
        /// callers branch without reading the internal properties.
        /// </summary>
        public class GetServerParametersResponses
        {
            /// <summary>
            /// Filled only on a 200 with a non-null body. It stays null otherwise, including on a
            /// 200 whose body was null.
            /// </summary>
            internal ServerParametersDataContract Response200 { get; set; }            
            /// <summary>
            /// Runs the handler only when StatusCode is 200. The handler may still receive null if
            /// the body was missing. A null handler is ignored.
            /// </summary>
            public void PerformIfResponseIs200(Action<ServerParametersDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.OK)
                {
                    handler(Response200);
                }
            }
            /// <summary>
            /// Set only on the 200 path. It holds the raw header text, or whatever GetHeader
            /// returns when the header is absent.
            /// </summary>
            public string Content_Range { get; internal set; }
            internal ErrorDataContract Response400 { get; set; }            
            /// <summary>
            /// Each PerformIfResponseIs method checks both a non-null handler and an exact status
            /// match, so calling several of them in a row runs at most one.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.BadRequest)
                {
                    handler(Response400);
                }
            }
            internal ErrorDataContract Response500 { get; set; }            
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.InternalServerError)
                {
                    handler(Response500);
                }
            }
            internal ErrorDataContract Response401 { get; set; }            
	        /// <summary>
	        /// Filled on 401 responses, even when the error body is null, because the header is
	        /// read first.
	        /// </summary>
	        public string WWW_Authenticate { get; internal set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.Unauthorized)
                {
                    handler(Response401);
                }
            }
            internal ErrorDataContract Response410 { get; set; }            
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.Gone)
                {
                    handler(Response410);
                }
            }
            /// <summary>
            /// Treats 200 through 299 as success. For example, 204 counts as success and 302 does
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int) statusCode;
                return (numericStatusCode >= 200 && numericStatusCode < 300);
            }
            
            /// <summary>
            /// Fires for any 2xx, including codes such as 204 that have no typed handler on this
            /// class.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null && IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Fires for every code outside 200 to 299, so redirects and informational codes count
            /// as failures here, alongside 4xx and 5xx.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null && !IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Fires only for codes that have no PerformIfResponseIs method on this class, here
            /// anything other than 200, 400, 500, 401 and 410. For example, a 403 reaches this
            /// handler and no typed one.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler != null && StatusCode != HttpStatusCode.OK 
                && StatusCode != HttpStatusCode.BadRequest 
                && StatusCode != HttpStatusCode.InternalServerError 
                && StatusCode != HttpStatusCode.Unauthorized 
                && StatusCode != HttpStatusCode.Gone)
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Assigned by the operation's continuation before any body is parsed. Every Perform
            /// method tests against it.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion
        
        #region CreateServerParameter

        /// <summary>
        /// Result of the create call. Success is 201 Created, and 403 is mapped in addition to the
        /// codes the list call handles.
        /// </summary>
        public class CreateServerParameterResponses
        {
            /// <summary>
            /// Filled only on a 201 with a non-null body.
            /// </summary>
            internal UpdateOperationResultDataContract Response201 { get; set; }            
            /// <summary>
            /// Matches 201 only. A 200 from create would not reach this handler, but
            /// PerformOnSuccessResponse and PerformDefault would fire.
            /// </summary>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.Created)
                {
                    handler(Response201);
                }
            }
            internal ErrorDataContract Response400 { get; set; }            
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.BadRequest)
                {
                    handler(Response400);
                }
            }
            internal ErrorDataContract Response403 { get; set; }            
            /// <summary>
            /// Forbidden has a typed handler here, unlike the list result, so a 403 from create
            /// does not reach PerformDefault.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.Forbidden)
                {
                    handler(Response403);
                }
            }
            internal ErrorDataContract Response500 { get; set; }            
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.InternalServerError)
                {
                    handler(Response500);
                }
            }
            internal ErrorDataContract Response401 { get; set; }            
	        public string WWW_Authenticate { get; internal set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.Unauthorized)
                {
                    handler(Response401);
                }
            }
            internal ErrorDataContract Response410 { get; set; }            
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.Gone)
                {
                    handler(Response410);
                }
            }
            /// <summary>
            /// Same 2xx range test as the other result classes. A 201 passes it, so
            /// PerformOnSuccessResponse fires together with PerformIfResponseIs201.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int) statusCode;
                return (numericStatusCode >= 200 && numericStatusCode < 300);
            }
            
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null && IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null && !IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Excludes exactly the six mapped codes: 201, 400, 403, 500, 401 and 410. Any other
            /// code, including 200 or 404, reaches this handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler != null && StatusCode != HttpStatusCode.Created 
                && StatusCode != HttpStatusCode.BadRequest 
                && StatusCode != HttpStatusCode.Forbidden 
                && StatusCode != HttpStatusCode.InternalServerError 
                && StatusCode != HttpStatusCode.Unauthorized 
                && StatusCode != HttpStatusCode.Gone)
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Set from the HTTP response before the switch, so it is meaningful even when no
            /// Response property was filled.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion
        
        #region GetServerParameter

        /// <summary>
        /// Result of reading one item. It adds 403 and 404 handling beyond the list result, and the
        /// success payload is the single-item ServerParameterDataContract.
        /// </summary>
        public class GetServerParameterResponses
        {
            /// <summary>
            /// Filled only on a 200 with a non-null body, holding the single item parsed from JSON.
            /// </summary>
            internal ServerParameterDataContract Response200 { get; set; }            
            public void PerformIfResponseIs200(Action<ServerParameterDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.OK)
                {
                    handler(Response200);
                }
            }
            internal ErrorDataContract Response400 { get; set; }            
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.BadRequest)
                {
                    handler(Response400);
                }
            }
            internal ErrorDataContract Response403 { get; set; }            
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.Forbidden)
                {
                    handler(Response403);
                }
            }
            /// <summary>
            /// Filled on 404 with the parsed error body, and left null when the body was null.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }            
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.NotFound)
                {
                    handler(Response404);
                }
            }
            internal ErrorDataContract Response500 { get; set; }            
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.InternalServerError)
                {
                    handler(Response500);
                }
            }
            internal ErrorDataContract Response401 { get; set; }            
	        public string WWW_Authenticate { get; internal set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.Unauthorized)
                {
                    handler(Response401);
                }
            }
            internal ErrorDataContract Response410 { get; set; }            
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.Gone)
                {
                    handler(Response410);
                }
            }
            /// <summary>
            /// 200 to 299 is success, and the same range drives both PerformOnSuccessResponse and
            /// PerformOnFailureResponse, so exactly one of them fires for any code.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int) statusCode;
                return (numericStatusCode >= 200 && numericStatusCode < 300);
            }
            
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null && IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null && !IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Excludes the seven mapped codes: 200, 400, 403, 404, 500, 401 and 410. A 409, for
            /// example, lands here.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler != null && StatusCode != HttpStatusCode.OK 
                && StatusCode != HttpStatusCode.BadRequest 
                && StatusCode != HttpStatusCode.Forbidden 
                && StatusCode != HttpStatusCode.NotFound 
                && StatusCode != HttpStatusCode.InternalServerError 
                && StatusCode != HttpStatusCode.Unauthorized 
                && StatusCode != HttpStatusCode.Gone)
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Holds the HTTP status of the read, and is set before any body parsing.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion
        
        #region UpdateServerParameter

        /// <summary>
        /// Result of the update call. It maps the same seven codes as the single-item read, but
        /// success carries an UpdateOperationResultDataContract and not the item itself.
        /// </summary>
        public class UpdateServerParameterResponses
        {
            /// <summary>
            /// Filled only on a 200 with a non-null body. It uses the same contract type as a 201
            /// from create.
            /// </summary>
            internal UpdateOperationResultDataContract Response200 { get; set; }            
            /// <summary>
            /// Fires only for 200. A 204 from the update would go to PerformOnSuccessResponse and
            /// PerformDefault instead.
            /// </summary>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.OK)
                {
                    handler(Response200);
                }
            }
            internal ErrorDataContract Response400 { get; set; }            
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.BadRequest)
                {
                    handler(Response400);
                }
            }
            internal ErrorDataContract Response403 { get; set; }            
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.Forbidden)
                {
                    handler(Response403);
                }
            }
            internal ErrorDataContract Response404 { get; set; }            
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.NotFound)
                {
                    handler(Response404);
                }
            }
            internal ErrorDataContract Response500 { get; set; }            
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.InternalServerError)
                {
                    handler(Response500);
                }
            }
            internal ErrorDataContract Response401 { get; set; }            
	        public string WWW_Authenticate { get; internal set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.Unauthorized)
                {
                    handler(Response401);
                }
            }
            internal ErrorDataContract Response410 { get; set; }            
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler != null && StatusCode == HttpStatusCode.Gone)
                {
                    handler(Response410);
                }
            }
            /// <summary>
            /// The same 2xx test as the other result classes, kept private to each one.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int) statusCode;
                return (numericStatusCode >= 200 && numericStatusCode < 300);
            }
            
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null && IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler != null && !IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Covers every status that has no typed handler on this class, with the same exclusion
            /// list as GetServerParameterResponses.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler != null && StatusCode != HttpStatusCode.OK 
                && StatusCode != HttpStatusCode.BadRequest 
                && StatusCode != HttpStatusCode.Forbidden 
                && StatusCode != HttpStatusCode.NotFound 
                && StatusCode != HttpStatusCode.InternalServerError 
                && StatusCode != HttpStatusCode.Unauthorized 
                && StatusCode != HttpStatusCode.Gone)
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Assigned from the HTTP response by UpdateServerParameter's continuation, and read by
            /// every Perform method.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion
        #endregion
    }
}
