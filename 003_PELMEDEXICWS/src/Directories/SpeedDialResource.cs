/*
 * Wraps three REST calls on speed-dial directories, create (POST), update (PUT) and delete
 * (DELETE), over one injected web service utility. Each operation pairs a request-parameters class
 * with a responses class. The parameters class builds the URI from the session id held by the
 * utility and copies the CSRF token and cookie from the session into headers. The responses class
 * records the HTTP status and whichever JSON body was parsed for it. Each public method checks its
 * arguments, builds the URI and headers, starts the call, and in a continuation disposes the
 * response after choosing by status code which typed body to parse. Callers then branch on the
 * result through the per-status callbacks, the success/failure callbacks or PerformDefault.
 */
namespace PELMEDEX.ICWS.Directories
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Threading;
    using global::System.Threading.Tasks;

    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Holds no per-call state; the only field is the shared utility, so one instance can serve
    /// many calls, each of which gets its own responses object.
    /// </summary>
    public class SpeedDialResource : IResource
    {
        #region Members
        /// <summary>
        /// Supplies session parameters, URI creation and the HTTP transport to every operation and
        /// to the parameter classes, which receive it as an argument rather than storing it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        #endregion
        
        public SpeedDialResource(IWebServiceUtility webServiceUtility)
        {
            // The constructor stores the argument as given, so a null only shows up when a method
            // first uses the field.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Creates a Speed Dial directory.
        /// </summary>
        /// <param name="requestParameters">All method parameters.</param>
        /// <param name="request">A JSON representation of the speed dial directory.</param>
        /// <returns> - 201: The speed dial directory was successfully created.
        ///           - 403: This request was denied. The current user does not have the required permissions to create a speed dial directory.
        ///           - 400: <ul><li>The method is POST, but the request content type is not "application/json".</li><li>A JSON speed dial directory is in the POST, but it is invalid. See the response body for details.</li></ul>
        ///           - 401: The session may have anonymously timed out, may have been explicitly logged out from elsewhere, or this method is not possible while the user is logging in (multistep login).
        ///           - 410: The specified speed dial directory was not found or has been removed from the system.</returns>
        public Task<CreateSpeedDialDirectoryResponses> CreateSpeedDialDirectory(CreateSpeedDialDirectoryRequestParameters requestParameters, DirectoryParametersDataContract request)
        {
            // These checks run synchronously before any task exists, so a null argument throws
            // from this call itself rather than producing a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            var statusCode = -1;
            try
            {
                // Created before the request is sent and captured by the continuation below; it is
                // filled in only once the response has arrived.
                var rv = new CreateSpeedDialDirectoryResponses();
                // URI building can throw ArgumentException when the session has no string
                // sessionId; it runs before the request, so nothing is sent in that case.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // The header dictionary holds only the session values that exist, so it may be
                // empty if the session has neither a token nor a cookie.
                var extraHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The body is serialized here on the caller's thread, before the transport starts,
                // so a serialization failure throws synchronously.
                var response = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), extraHeaders);
                // ExecuteSynchronously with the default scheduler runs the mapping on whatever
                // thread completes the call, not on the caller's synchronization context, and
                // CancellationToken.None means the continuation always runs.
                return response.ContinueWith<CreateSpeedDialDirectoryResponses>(t =>
                {
                    // Throwing the antecedent's AggregateException makes the returned task fault
                    // with that aggregate nested inside its own, so awaiting callers see the
                    // transport's AggregateException rather than the inner error directly.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // For a canceled antecedent, reading Result throws, which also faults the
                    // returned task.
                    var webServiceResponse = t.Result;
                    // The response is disposed once this block ends, so its body must be read and
                    // parsed here; callers later see only the parsed objects kept on rv.
                    using (webServiceResponse)
                    {
                        // StatusCode is recorded for every code, including codes with no case
                        // below, so the success, failure and default callbacks still work for
                        // them.
                        rv.StatusCode = webServiceResponse.StatusCode;
                        // The numeric value drives the switch, so cases are written as plain
                        // integers rather than enum names.
                        statusCode = (int) webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            // Only 201 parses into DirectoryCreatedDataContract; every other
                            // listed code parses into ErrorDataContract. If the body reads as
                            // null, control breaks out and rv is returned with StatusCode set but
                            // Response201 left null.
                            case 201:
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response201 = DirectoryCreatedDataContract.CreateFromJson(responseString);
                                        rv.Response201 = response201;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                            // Same pattern as 201: parse the error body if one was read, otherwise
                            // fall through to the final return with only the status set.
                            case 403:
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response403 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response403 = response403;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                            case 400:
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response400 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response400 = response400;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                            // The authentication challenge header is captured before the body is
                            // read, so it is kept even when the body is null and parsing is
                            // skipped.
                            case 401:
                                rv.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response401 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response401 = response401;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                            case 410:
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response410 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response410 = response410;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                            // 500 gets its own parsed error body and a matching
                            // PerformIfResponseIs500 callback on the responses class.
                            case 500:
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response500 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response500 = response500;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                        }
                    }

                    // Reached for any code without a case, such as 404, or when a listed code had
                    // a null body; only StatusCode, plus the header for 401, is set then.
                    return rv;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception exception)
            {
                // A bare throw keeps the original stack trace; this try covers only the
                // synchronous setup, since failures inside the continuation end up in the returned
                // task instead.
                throw;
            }
        }
        
        /// <summary>
        /// Updates an existing Speed Dial directory.
        /// </summary>
        /// <param name="requestParameters">All method parameters.</param>
        /// <param name="request">A JSON representation of the speed dial directory.</param>
        /// <returns> - 204: The speed dial directory was successfully updated.
        ///           - 403: This request was denied. The current user does not have the required permissions to update the speed dial directory.
        ///           - 400: <ul><li>The method is PUT, but the request content type is not "application/json".</li><li>A JSON speed dial directory is in the PUT, but it is invalid. See the response body for details.</li></ul>
        ///           - 401: The session may have anonymously timed out, may have been explicitly logged out from elsewhere, or this method is not possible while the user is logging in (multistep login).
        ///           - 410: The specified speed dial directory was not found or has been removed from the system.</returns>
        public Task<UpdateSpeedDialDirectoryResponses> UpdateSpeedDialDirectory(UpdateSpeedDialDirectoryRequestParameters requestParameters, DirectoryParametersDataContract request)
        {
            // As with create, null arguments throw synchronously, before any request or task is
            // created.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            var statusCode = -1;
            try
            {
                // One responses object per call, captured by the continuation and returned from
                // every path through it.
                var rv = new UpdateSpeedDialDirectoryResponses();
                // Needs both the session id and the caller-set SpeedDialDirectoryId; either
                // missing throws ArgumentException here.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var extraHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // PUT sends the serialized directory as the body to the URI of the one directory
                // named by the id.
                var response = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), extraHeaders);
                return response.ContinueWith<UpdateSpeedDialDirectoryResponses>(t =>
                {
                    // Faults are rethrown as the antecedent's AggregateException, nesting it
                    // inside the returned task's own exception.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var webServiceResponse = t.Result;
                    // The response is disposed when this block ends, so any error body must be
                    // parsed inside it.
                    using (webServiceResponse)
                    {
                        rv.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;

                        // There is no 204 case: a successful update carries no body, so it reaches
                        // the final return with only StatusCode set, which is all
                        // PerformIfResponseIs204 checks.
                        switch (statusCode)
                        {
                            case 403:
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response403 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response403 = response403;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                            case 400:
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response400 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response400 = response400;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                            // The authentication challenge header is stored before the body is
                            // read, so it survives a null body.
                            case 401:
                                rv.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response401 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response401 = response401;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                            case 410:
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response410 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response410 = response410;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                            case 500:
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response500 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response500 = response500;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                        }
                    }

                    // Returns rv for 204, for any unlisted code and for listed codes whose body
                    // read as null.
                    return rv;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception exception)
            {
                // Rethrows exceptions from the synchronous setup with their stack trace intact.
                throw;
            }
        }
        
        /// <summary>
        /// Deletes an existing Speed Dial directory.
        /// </summary>
        /// <param name="requestParameters">All method parameters.</param>
        /// <returns> - 204: The speed dial directory was successfully deleted.
        ///           - 403: This request was denied. The current user does not have the required permissions to delete the speed dial directory.
        ///           - 400: The JSON speed dial directory in the request is invalid. See the response body for details.
        ///           - 401: The session may have anonymously timed out, may have been explicitly logged out from elsewhere, or this method is not possible while the user is logging in (multistep login).
        ///           - 410: The specified speed dial directory was not found or has been removed from the system.</returns>
        public Task<DeleteSpeedDialDirectoryResponses> DeleteSpeedDialDirectory(DeleteSpeedDialDirectoryRequestParameters requestParameters)
        {
            // Only the parameters object is needed; a delete sends no directory body.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            var statusCode = -1;
            try
            {
                // Filled by the continuation; callers inspect it through its callbacks once the
                // task completes.
                var rv = new DeleteSpeedDialDirectoryResponses();
                // Throws ArgumentException before sending if the session id or
                // SpeedDialDirectoryId is missing.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var extraHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // DELETE passes null as the body, so nothing is serialized for this call.
                var response = _WebServiceUtility.CallAsync(uri, "DELETE", null, extraHeaders);
                return response.ContinueWith<DeleteSpeedDialDirectoryResponses>(t =>
                {
                    // A failed transport call turns into a faulted returned task whose inner
                    // exception is the antecedent's aggregate.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var webServiceResponse = t.Result;
                    // Disposing here ends the response's lifetime before rv reaches the caller.
                    using (webServiceResponse)
                    {
                        rv.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;

                        // As with update, success is 204 with no body, so it has no case and is
                        // identified only through StatusCode.
                        switch (statusCode)
                        {
                            case 403:
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response403 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response403 = response403;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                            case 400:
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response400 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response400 = response400;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                            // The header is stored first so it is kept whether or not an error
                            // body follows.
                            case 401:
                                rv.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response401 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response401 = response401;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                            case 410:
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response410 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response410 = response410;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                            case 500:
                                {
                                    var responseString = webServiceResponse.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var response500 = ErrorDataContract.CreateFromJson(responseString);
                                        rv.Response500 = response500;
                                        return rv;
                                    }
                                }
                                break; // (compiler appeasement statement, not all code paths require this)
                        }
                    }

                    // Also the path for a 204 success, which carries nothing beyond its status.
                    return rv;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception exception)
            {
                // Only synchronous setup failures pass through here; later failures live in the
                // task.
                throw;
            }
        }
        
        /// <summary>
        /// All parameters for the CreateSpeedDialDirectory operation.
        /// </summary>
        public class CreateSpeedDialDirectoryRequestParameters
        {
            /// <summary>
            /// Reads sessionId from the utility's session store; the as-cast treats a value of any
            /// other type the same as a missing one and throws ArgumentException.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The session id is percent-escaped before being placed in the path, e.g. "a b/c"
                // becomes "a%20b%2Fc", so a slash in it cannot add path segments; the invariant
                // culture keeps formatting independent of the thread's culture.
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/directories/speed-dial", Uri.EscapeDataString(sessionId));

                // The utility joins the relative path with the query string, which is always empty
                // for this operation.
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            /// <summary>
            /// This operation has no query parameters, so the string is always empty.
            /// </summary>
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Builds a new dictionary on each call and adds each session value only when it is
            /// present as a string, so absent values are left out rather than sent as null headers.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var icwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfToken != null)
                {
                    // Indexer assignment cannot throw on a duplicate key, though each key is set
                    // at most once here.
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfToken;
                }
                // The cookie is copied from the session so the request carries the same session
                // state as earlier calls.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// All responses from the CreateSpeedDialDirectory operation.
        /// </summary>
        public class CreateSpeedDialDirectoryResponses
        {
            /// <summary>
            /// Set only when the status is 401; null for every other outcome.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Filled only when the status is 201 and the body was read; internal, so callers reach
            /// it only through the 201 callback.
            /// </summary>
            internal DirectoryCreatedDataContract Response201 { get; set; }

            /// <summary>
            /// Calls the handler only on 201; a null handler is ignored, and the handler can
            /// receive null if the 201 response had no body.
            /// </summary>
            public void PerformIfResponseIs201(Action<DirectoryCreatedDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Created) return;
                handler(Response201);
            }

            /// <summary>
            /// Set only for a 403 with a readable body; otherwise stays null.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Fires only on 403, passing the parsed error, which may be null when no body was
            /// read.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Fires only on 400 with the parsed error or null.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Fires only on 401; the challenge header is read separately from WWW_Authenticate.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Fires only on 410.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Fires only on 500.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// Treats every 2xx code as success: 201 and 204 give true, 302 and 400 give false.
            /// </summary>
            bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int) statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            /// <summary>
            /// For a non-null handler, exactly one of this method and PerformOnFailureResponse
            /// fires for a given status.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires for every code outside 200–299, including codes that also have their own
            /// callback, such as 403.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires only for codes without a dedicated callback, such as 404 or 302; the six
            /// listed codes return early even when their body was missing.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (StatusCode == HttpStatusCode.Created) return;
                if (StatusCode == HttpStatusCode.Forbidden) return;
                if (StatusCode == HttpStatusCode.BadRequest) return;
                if (StatusCode == HttpStatusCode.Unauthorized) return;
                if (StatusCode == HttpStatusCode.Gone) return;
                if (StatusCode == HttpStatusCode.InternalServerError) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Gets the HTTP status code value (as returned by the remote endpoint).
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// All parameters for the UpdateSpeedDialDirectory operation.
        /// </summary>
        public class UpdateSpeedDialDirectoryRequestParameters
        {
            /// <summary>
            /// Gets or sets the value for parameter 'speedDialDirectoryId'.
            /// </summary>
            public string SpeedDialDirectoryId { get; set; }

            /// <summary>
            /// Checks sessionId first and then the directory id, so when both are missing the error
            /// names sessionId.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var speedDialDirectoryId = SpeedDialDirectoryId;
                if (speedDialDirectoryId == null)
                {
                    throw new ArgumentException("Value for required parameter 'speedDialDirectoryId' was missing or of the wrong type.", "speedDialDirectoryId");
                }
                // Both segments are escaped separately, e.g. an id "dir 1" becomes "dir%201", so
                // neither value can change the path's shape.
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/directories/speed-dial/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(speedDialDirectoryId));

                return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            /// <summary>
            /// No query parameters apply to an update, so this always returns an empty string.
            /// </summary>
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Same header rules as create: a new dictionary per call, holding only the session
            /// values that exist.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var icwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// All responses from the UpdateSpeedDialDirectory operation.
        /// </summary>
        public class UpdateSpeedDialDirectoryResponses
        {
            /// <summary>
            /// Populated only for a 401 response; null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// A 204 has no body, so the handler takes no argument and runs on the status alone; a
            /// null handler is ignored.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NoContent) return;
                handler();
            }

            /// <summary>
            /// Stays null unless the status was 403 and a body was read.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Fires only on 403, with a parsed error that may be null.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Fires only on 400.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Fires only on 401.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Fires only on 410.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Fires only on 500.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// The 2xx test used by both the success and failure callbacks; 204 counts as success.
            /// </summary>
            bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int) statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            /// <summary>
            /// Fires for any 2xx, so it also covers a success code other than 204.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// The complement of the success callback: every non-2xx code reaches the handler.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Skips the six codes with dedicated callbacks and passes any other status, for
            /// example 200 or 404, to the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (StatusCode == HttpStatusCode.NoContent) return;
                if (StatusCode == HttpStatusCode.Forbidden) return;
                if (StatusCode == HttpStatusCode.BadRequest) return;
                if (StatusCode == HttpStatusCode.Unauthorized) return;
                if (StatusCode == HttpStatusCode.Gone) return;
                if (StatusCode == HttpStatusCode.InternalServerError) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Gets the HTTP status code value (as returned by the remote endpoint).
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// All parameters for the DeleteSpeedDialDirectory operation.
        /// </summary>
        public class DeleteSpeedDialDirectoryRequestParameters
        {
            /// <summary>
            /// Gets or sets the value for parameter 'speedDialDirectoryId'.
            /// </summary>
            public string SpeedDialDirectoryId { get; set; }

            /// <summary>
            /// Validation order is sessionId, then the directory id; the first one missing
            /// determines the parameter named in the exception.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var speedDialDirectoryId = SpeedDialDirectoryId;
                if (speedDialDirectoryId == null)
                {
                    throw new ArgumentException("Value for required parameter 'speedDialDirectoryId' was missing or of the wrong type.", "speedDialDirectoryId");
                }
                // Escaping both values keeps a slash or space inside either one from altering the
                // path, e.g. "a/b" becomes "a%2Fb".
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/directories/speed-dial/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(speedDialDirectoryId));

                return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            /// <summary>
            /// A delete takes no query parameters, so the query string is always empty.
            /// </summary>
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Adds the token and cookie headers only when the session holds them as strings; a
            /// fresh dictionary is returned each time.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var icwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// All responses from the DeleteSpeedDialDirectory operation.
        /// </summary>
        public class DeleteSpeedDialDirectoryResponses
        {
            /// <summary>
            /// Set only on 401; null for all other outcomes.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Runs only on 204, with no argument, since a successful delete has no body to pass
            /// on.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NoContent) return;
                handler();
            }

            /// <summary>
            /// Stays null unless a 403 response carried a body.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Fires only on 403.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Fires only on 400.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Fires only on 401.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Fires only on 410.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Fires only on 500.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// Any code from 200 to 299 counts as success: 204 is true, 410 is false.
            /// </summary>
            bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int) statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            /// <summary>
            /// Fires for any 2xx code, 204 included.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires for any code outside the 2xx range.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Passes to the handler only statuses outside the six that have their own callback,
            /// such as 404.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (StatusCode == HttpStatusCode.NoContent) return;
                if (StatusCode == HttpStatusCode.Forbidden) return;
                if (StatusCode == HttpStatusCode.BadRequest) return;
                if (StatusCode == HttpStatusCode.Unauthorized) return;
                if (StatusCode == HttpStatusCode.Gone) return;
                if (StatusCode == HttpStatusCode.InternalServerError) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Gets the HTTP status code value (as returned by the remote endpoint).
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
