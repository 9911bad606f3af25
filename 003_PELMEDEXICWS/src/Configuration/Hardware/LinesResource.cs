using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using System.Globalization;
using System.Net;
using System.Threading;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.Hardware
{
    /// <summary>
    /// Thin client for the line-configuration endpoints. Each public method builds the address and
    /// headers from session values held by the web service utility, sends one request, and returns
    /// a task whose result sorts the reply by HTTP status code.
    /// </summary>
    public class LinesResource : IResource
    {
        /// <summary>
        /// Supplies session values, builds absolute URIs and performs the transport for every
        /// request this resource makes.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="LinesResource"/> class.
        /// </summary>
        /// <param name="webServiceUtility">The web service utility.</param>
        public LinesResource(IWebServiceUtility webServiceUtility)
        {
            // The utility is stored as given and shared by all requests sent through this
            // instance.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Query the inventory of line configuration.
        /// </summary>
        /// <param name="requestParameters">Parameters for the GetLines request</param>
        /// <returns>The task object representing the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="requestParameters"/> is <see langword="null"/>.</exception>
        public Task<GetLinesResponses> GetLines(GetLinesRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // Overwritten from the response before the switch reads it. The switch runs on the int
            // value so the cases can use plain numeric literals.
            var statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills it in.
                // Each call gets its own instance, so nothing is shared between concurrent
                // requests.
                var result = new GetLinesResponses();
                // The address and headers are built before anything is sent, so a missing session
                // id throws synchronously from this method instead of faulting the returned task.
                // Callers therefore need to handle exceptions both around the call and on the
                // awaited task.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET sends no body, so null is passed as the payload.
                var response = _WebServiceUtility.CallAsync(uri, @"GET", null, headers);
                // ExecuteSynchronously lets the continuation run on the thread that completed the
                // call instead of being queued again. TaskScheduler.Default keeps it off any
                // ambient or UI scheduler. CancellationToken.None means the continuation is always
                // scheduled, whatever state the call ends in.
                return response.ContinueWith(t =>
                {
                    // A faulted call is rethrown here, so the returned task faults with an
                    // AggregateException that wraps the call's own AggregateException. Awaiting
                    // the task exposes the inner one.
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

                    // If the call was canceled rather than faulted, reading Result throws an
                    // AggregateException around the cancellation, and that also faults the
                    // returned task. The response is disposed once the body has been read, so the
                    // result holds only parsed contracts and header strings.
                    using (var webResponse = t.Result)
                    {
                        // Set before the switch so every outcome carries the status code,
                        // including codes the switch does not list.
                        result.StatusCode = webResponse.StatusCode;
                        statusCode = (int) webResponse.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                // Content-Range is captured only on 200 and before the body is
                                // read, so it is kept even when the body turns out to be null.
                                result.Content_Range = webResponse.GetHeader(@"Content-Range");
                                {
                                    // When the body is null, control drops to the break and the
                                    // result is returned with Response200 still null. A 200
                                    // handler must then be ready to receive null.
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        // Any exception thrown while parsing inside the
                                        // continuation faults the returned task instead of
                                        // producing a partial result.
                                        var response200 = LinesDataContract.CreateFromJson(strResponse);
                                        result.Response200 = response200;
                                        return result;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        // Every error status is parsed into the same error
                                        // contract type and stored in the property for that code
                                        // only. The other ResponseNNN properties stay null.
                                        var response400 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response400 = response400;
                                        return result;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response500 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response500 = response500;
                                        return result;
                                    }
                                }
                                break;
                            case 401:
                                // WWW-Authenticate is read before the body, so the challenge is
                                // kept even when the 401 body is null.
                                result.WWW_Authenticate = webResponse.GetHeader(@"WWW-Authenticate");
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response401 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response401 = response401;
                                        return result;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response410 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response410 = response410;
                                        return result;
                                    }
                                }
                                break;
                        }
                        // Reached for any status code not listed above and for a listed code with
                        // a null body. In the first case only StatusCode is set, and no body or
                        // header is read.
                        return result;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Create a line configuration object. See the LineDataContract object for the properties that must be specified for creation.
        /// </summary>
        /// <param name="requestParameters">Parameters for the CreateLine request</param>
        /// <param name="request">A LineDataContract object with the desired configuration of the new line.</param>
        /// <returns>The task object representing the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="requestParameters"/> is <see langword="null"/>.
        /// or <exception cref="ArgumentNullException"><paramref name="request"/> is <see langword="null"/>.</exception>
        public Task<CreateLineResponses> CreateLine(CreateLineRequestParameters requestParameters, LineDataContract request)
        {
            // Both arguments are checked before any address is built or request sent, so a null
            // argument never reaches the server.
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
                var result = new CreateLineResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The line is serialized synchronously before the call starts, so a serialization
                // exception surfaces from this method and not from the task.
                var response = _WebServiceUtility.CallAsync(uri, @"POST", request.SerializeToJson(), headers);
                return response.ContinueWith(t =>
                {
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

                    using (var webResponse = t.Result)
                    {
                        result.StatusCode = webResponse.StatusCode;
                        statusCode = (int) webResponse.StatusCode;
                        switch (statusCode)
                        {
                            // Creation reports success as 201 with an operation-result contract,
                            // not the created line.
                            case 201:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response201 = UpdateOperationResultDataContract.CreateFromJson(strResponse);
                                        result.Response201 = response201;
                                        return result;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response400 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response400 = response400;
                                        return result;
                                    }
                                }
                                break;
                            // 403 is handled for create but not for the list operation. The
                            // matching PerformDefault list has to stay in step with these cases.
                            case 403:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response403 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response403 = response403;
                                        return result;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response500 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response500 = response500;
                                        return result;
                                    }
                                }
                                break;
                            case 401:
                                result.WWW_Authenticate = webResponse.GetHeader(@"WWW-Authenticate");
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response401 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response401 = response401;
                                        return result;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response410 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response410 = response410;
                                        return result;
                                    }
                                }
                                break;
                        }
                        // Unlisted status codes return with only StatusCode set.
                        return result;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Get line configuration object by its unique identifier ("id").
        /// </summary>
        /// <param name="requestParameters">Parameters for the GetLine request</param>
        /// <returns>The task object representing the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="requestParameters"/> is <see langword="null"/>.</exception>
        public Task<GetLineResponses> GetLine(GetLineRequestParameters requestParameters)
        {
            // Same flow as GetLines, but the address also needs the line Id, which is checked when
            // the address is built.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            var statusCode = -1;
            try
            {
                var result = new GetLineResponses();
                // A null Id throws here, synchronously, before any request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET without a body. Query parameters come only from Select and RightsFilter.
                var response = _WebServiceUtility.CallAsync(uri, @"GET", null, headers);
                return response.ContinueWith(t =>
                {
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

                    using (var webResponse = t.Result)
                    {
                        result.StatusCode = webResponse.StatusCode;
                        statusCode = (int) webResponse.StatusCode;
                        switch (statusCode)
                        {
                            // A single line is parsed into a LineDataContract, not the collection
                            // contract used by GetLines.
                            case 200:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response200 = LineDataContract.CreateFromJson(strResponse);
                                        result.Response200 = response200;
                                        return result;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response400 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response400 = response400;
                                        return result;
                                    }
                                }
                                break;
                            case 403:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response403 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response403 = response403;
                                        return result;
                                    }
                                }
                                break;
                            // 404 is a handled outcome here, stored like the other error bodies.
                            case 404:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response404 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response404 = response404;
                                        return result;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response500 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response500 = response500;
                                        return result;
                                    }
                                }
                                break;
                            case 401:
                                result.WWW_Authenticate = webResponse.GetHeader(@"WWW-Authenticate");
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response401 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response401 = response401;
                                        return result;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response410 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response410 = response410;
                                        return result;
                                    }
                                }
                                break;
                        }
                        return result;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Delete a line object by its unique identifier ("id").
        /// </summary>
        /// <param name="requestParameters">Parameters for the DeleteLine request</param>
        /// <returns>The task object representing the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="requestParameters"/> is <see langword="null"/>.</exception>
        public Task<DeleteLineResponses> DeleteLine(DeleteLineRequestParameters requestParameters)
        {
            // Delete sends no body and expects no success payload.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            var statusCode = -1;
            try
            {
                var result = new DeleteLineResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // DELETE with a null body. The line Id is carried only in the address path.
                var response = _WebServiceUtility.CallAsync(uri, @"DELETE", null, headers);
                return response.ContinueWith(t =>
                {
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

                    using (var webResponse = t.Result)
                    {
                        result.StatusCode = webResponse.StatusCode;
                        statusCode = (int) webResponse.StatusCode;
                        // There is no 204 case, so a successful delete falls through to the final
                        // return without its body being read. Success is seen only through
                        // StatusCode, which is why PerformIfResponseIs204 takes no argument.
                        switch (statusCode)
                        {
                            case 403:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response403 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response403 = response403;
                                        return result;
                                    }
                                }
                                break;
                            case 404:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response404 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response404 = response404;
                                        return result;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response500 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response500 = response500;
                                        return result;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response400 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response400 = response400;
                                        return result;
                                    }
                                }
                                break;
                            case 401:
                                result.WWW_Authenticate = webResponse.GetHeader(@"WWW-Authenticate");
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response401 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response401 = response401;
                                        return result;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response410 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response410 = response410;
                                        return result;
                                    }
                                }
                                break;
                        }
                        return result;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Update a line object by its unique identifier ("id").
        /// </summary>
        /// <param name="requestParameters">Parameters for the UpdateLine request</param>
        /// <param name="request">LineDataContract with updated configuration.</param>
        /// <returns>The task object representing the asynchronous operation.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="requestParameters"/> is <see langword="null"/>.
        /// or <exception cref="ArgumentNullException"><paramref name="request"/> is <see langword="null"/>.</exception>
        public Task<UpdateLineResponses> UpdateLine(UpdateLineRequestParameters requestParameters, LineDataContract request)
        {
            // Both arguments are checked before the address is built. The Id comes from
            // requestParameters, not from the contract in request.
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
                var result = new UpdateLineResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // PUT replaces the configuration with the serialized contract. Serialization
                // happens synchronously, before the call starts.
                var response = _WebServiceUtility.CallAsync(uri, @"PUT", request.SerializeToJson(), headers);
                return response.ContinueWith(t =>
                {
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

                    using (var webResponse = t.Result)
                    {
                        result.StatusCode = webResponse.StatusCode;
                        statusCode = (int) webResponse.StatusCode;
                        switch (statusCode)
                        {
                            // Update reports success as 200 with an operation-result contract, not
                            // the updated line.
                            case 200:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response200 = UpdateOperationResultDataContract.CreateFromJson(strResponse);
                                        result.Response200 = response200;
                                        return result;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response400 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response400 = response400;
                                        return result;
                                    }
                                }
                                break;
                            case 403:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response403 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response403 = response403;
                                        return result;
                                    }
                                }
                                break;
                            case 404:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response404 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response404 = response404;
                                        return result;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response500 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response500 = response500;
                                        return result;
                                    }
                                }
                                break;
                            case 401:
                                result.WWW_Authenticate = webResponse.GetHeader(@"WWW-Authenticate");
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response401 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response401 = response401;
                                        return result;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var strResponse = webResponse.ReadResponseAsString();
                                    if (strResponse != null)
                                    {
                                        var response410 = ErrorDataContract.CreateFromJson(strResponse);
                                        result.Response410 = response410;
                                        return result;
                                    }
                                }
                                break;
                        }
                        return result;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Parameters for the GetLines request
        /// </summary>
        public class GetLinesRequestParameters
        {
            /// <summary>
            /// If specified, will apply a property level "paging" over the response.
            /// </summary>
            public RangeParameter Range { get; set; }
            
            /// <summary>
            /// Properties to include in each result object in the return data, in the form: “(property1, property2, …)”. If not specified, all properties are returned.
            /// </summary>
            public string Select { get; set; }
            
            /// <summary>
            /// Propery based filter expression, e.g., 'id eq "value1"'.
            /// </summary>
            public string Where { get; set; }
            
            /// <summary>
            /// Sort direction based on properties, e.g., property1 ASC, property2 DESC.
            /// </summary>
            public string OrderBy { get; set; }

            /// <summary>
            /// A comma-delimited list of rights to include in the result based on the current user’s context and any specified filters. If you do not specify filters, the response includes all rights for the current user. [Choice of: GetConfigurationRight, RemoteConfigurationRight, RemoteUserRight, RemoteStationRight, EditRight, GetStaffRight, CreateLineConfigurationRight, EditLineConfigurationRight, ListLineConfigurationRight, ListStationConfigurationRight, GetLineConfigurationRight, DeleteLineConfigurationRight, CreateStationConfigurationRight, EditStationConfigurationRight, GetStationConfigurationRight, DeleteStationConfigurationRight, RemoteStationLineConfigurationRight, EditStationLineConfigurationRight, GetStationLineConfigurationRight, ListPoolConfigurationRight, GetPoolConfigurationRight, CreatePoolConfigurationRight, DeletePoolConfigurationRight, EditPoolConfigurationRight]
            /// </summary>
            public string RightsFilter { get; set; }
            
            /// <summary>
            /// Builds the path from the session id and passes the query separately to the utility,
            /// which produces the absolute URI.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A session value that is present but not a string is treated as missing, because
                // the as-cast yields null.
                var sessionIdParam = webServiceUtility.GetSessionParameter(@"sessionId") as string;
                if (sessionIdParam == null)
                    throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
                // The session id is escaped as one path segment, so a '/' in it becomes %2F and
                // cannot add path levels.
                var uri = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/configuration/lines", Uri.EscapeDataString(sessionIdParam));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
            
            /// <summary>
            /// Each set parameter is appended with a leading '&amp;', and the first character is
            /// dropped at the end. For example, Select = "id" and OrderBy = "id ASC" give
            /// "&amp;select=id&amp;orderBy=id%20ASC", which is returned as
            /// "select=id&amp;orderBy=id%20ASC".
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                var selectParam = Select;
                if (selectParam != null)
                {
                    // Only null is skipped. An empty string is still sent, as "select=".
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(selectParam));
                }
                var whereParam = Where;
                if (whereParam != null)
                {
                    // Values are escaped as data, so quotes and spaces in a filter expression
                    // cannot break the query structure.
                    queryString.AppendFormat("&where={0}", Uri.EscapeDataString(whereParam));
                }
                var orderByParam = OrderBy;
                if (orderByParam != null)
                {
                    queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByParam));
                }
                var rightsFilterParam = RightsFilter;
                if (rightsFilterParam != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterParam));
                }

                // Removes the leading '&' from the first pair. With no parameters set, the empty
                // string is returned.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }
            
            /// <summary>
            /// The CSRF token and cookie come from the session and are added only when present as
            /// strings. Unlike the session id, a missing or mistyped value is left out silently and
            /// the request is still sent.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                // The header name is also the session key, so the value is forwarded under the
                // same name it is stored with.
                if (webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") is string csrfTokenHeaderParam)
                {
                    headers[@"PELMEDEX-ICWS-CSRF-Token"] = csrfTokenHeaderParam;
                }
                if (webServiceUtility.GetSessionParameter(@"Cookie") is string cookieHeaderParam)
                {
                    headers[@"Cookie"] = cookieHeaderParam;
                }
                var rangeHeaderParam = Range;
                if (rangeHeaderParam != null)
                {
                    // The range object is placed in the header map as is. Turning it into header
                    // text is left to the utility's call.
                    headers[@"Range"] = rangeHeaderParam;
                }
                return headers;
            }
        }

        /// <summary>
        /// Responses for the GetLines operation.
        /// </summary>
        public class GetLinesResponses
        {
            /// <summary>
            /// Gets the HTTP Content-Range response header value.
            /// </summary>
            public string Content_Range { get; internal set; }
            
            /// <summary>
            /// Gets the HTTP WWW-Authenticate response header value.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Internal so that callers reach the parsed body only through PerformIfResponseIs200,
            /// which checks the status first.
            /// </summary>
            internal LinesDataContract Response200 { get; set; }
            
            /// <summary>
            /// If the response is a 200 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs200(Action<LinesDataContract> handler)
            {
                // A null handler is ignored rather than rejected. The same holds for every Perform
                // method on the response classes.
                if (handler == null) return;
                // The decision uses StatusCode, not whether Response200 is set, so the handler
                // runs on 200 even when the body was null and passes it null.
                if (StatusCode != HttpStatusCode.OK) return;
                handler(Response200);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// If the response is a 400 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                // Receives null if the 400 reply had no body.
                handler(Response400);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// If the response is a 500 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// If the response is a 401 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// If the response is a 410 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }
            
            /// <summary>
            /// Covers 200 through 299. For example, 204 counts as success and 300 does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intValue = (int)statusCode;
                return intValue >= 200 && intValue < 300;
            }
            
            /// <summary>
            /// Performs the provided action on a successful response.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // A result whose StatusCode was never set holds 0, which is outside the range, so
                // it counts as failure.
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Performs the provided action on a failure response.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Any code outside 200 to 299 counts as failure, including codes the switch does
                // not list.
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Performs the provided action if the response is not one of the expected responses. 
            /// This does not perform if the response is a 3xx status code.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // These codes must match the cases in the GetLines switch. Adding a case there
                // without adding it here would send that code to both its specific handler and the
                // default one.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }
            
            /// <summary>
            /// Settable from outside, so a caller changing it also changes which Perform methods
            /// fire.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Parameters for the CreateLine request
        /// </summary>
        public class CreateLineRequestParameters
        {
            /// <summary>
            /// Same path as the list operation. Create differs only in the method and body, and has
            /// no query parameters.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdParam = webServiceUtility.GetSessionParameter(@"sessionId") as string;
                if (sessionIdParam == null)
                    throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
                var uri = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/configuration/lines", Uri.EscapeDataString(sessionIdParam));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
            
            /// <summary>
            /// There are no query parameters for create, so this always returns the empty string.
            /// The shape is kept the same as the other request parameter classes.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }
            
            /// <summary>
            /// Only the session CSRF token and cookie are sent. There is no range or other per-call
            /// header.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                if (webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") is string csrfTokenHeaderParam)
                {
                    headers[@"PELMEDEX-ICWS-CSRF-Token"] = csrfTokenHeaderParam;
                }
                if (webServiceUtility.GetSessionParameter(@"Cookie") is string cookieHeaderParam)
                {
                    headers[@"Cookie"] = cookieHeaderParam;
                }
                return headers;
            }
        }

        /// <summary>
        /// Responses for the CreateLine operation.
        /// </summary>
        public class CreateLineResponses
        {
            /// <summary>
            /// Gets the HTTP WWW-Authenticate response header value.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Holds the operation result from a 201 reply. It is null for every other status and
            /// for an empty 201 body.
            /// </summary>
            internal UpdateOperationResultDataContract Response201 { get; set; }
            
            /// <summary>
            /// If the response is a 201 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Created) return;
                // Passes null if the 201 reply had no body.
                handler(Response201);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// If the response is a 400 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            
            internal ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// If the response is a 403 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// If the response is a 500 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// If the response is a 401 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// If the response is a 410 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }
            
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intValue = (int)statusCode;
                return intValue >= 200 && intValue < 300;
            }
            
            /// <summary>
            /// Performs the provided action on a successful response.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Performs the provided action on a failure response.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Performs the provided action if the response is not one of the expected responses. 
            /// This does not perform if the response is a 3xx status code.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Must list the same codes as the CreateLine switch: 201, 400, 403, 500, 401 and
                // 410.
                if (StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }
            
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Parameters for the GetLine request
        /// </summary>
        public class GetLineRequestParameters
        {
            /// <summary>
            /// A unique string identifier for the object.
            /// </summary>
            public string Id { get; set; }
            
            /// <summary>
            /// Properties to include in each result object in the return data, in the form: “(property1, property2, …)”. If not specified, all properties are returned.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// A comma-delimited list of rights to include in the result based on the current user’s context and any specified filters. If you do not specify filters, the response includes all rights for the current user. [Choice of: GetConfigurationRight, RemoteConfigurationRight, RemoteUserRight, RemoteStationRight, EditRight, GetStaffRight, CreateLineConfigurationRight, EditLineConfigurationRight, ListLineConfigurationRight, ListStationConfigurationRight, GetLineConfigurationRight, DeleteLineConfigurationRight, CreateStationConfigurationRight, EditStationConfigurationRight, GetStationConfigurationRight, DeleteStationConfigurationRight, RemoteStationLineConfigurationRight, EditStationLineConfigurationRight, GetStationLineConfigurationRight, ListPoolConfigurationRight, GetPoolConfigurationRight, CreatePoolConfigurationRight, DeletePoolConfigurationRight, EditPoolConfigurationRight]
            /// </summary>
            public string RightsFilter { get; set; }
            
            /// <summary>
            /// The session id is checked before the Id, so when both are missing the error names
            /// sessionId.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdParam = webServiceUtility.GetSessionParameter(@"sessionId") as string;
                if (sessionIdParam == null)
                    throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
                var idParam = Id;
                // Only null is rejected. An empty Id passes and produces a path that ends in
                // "lines/".
                if (idParam == null)
                    throw new ArgumentException(@"Value for required parameter 'id' was missing or of the wrong type.", @"id");
                // Both segments are escaped separately. For example, an Id of "a/b" becomes
                // "a%2Fb" and stays one path segment.
                var uri = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/configuration/lines/{1}", Uri.EscapeDataString(sessionIdParam), Uri.EscapeDataString(idParam));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
            
            /// <summary>
            /// Same '&amp;'-joining scheme as the list request, limited to select and rightsFilter,
            /// in that order.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                var selectParam = Select;
                if (selectParam != null)
                {
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(selectParam));
                }
                var rightsFilterParam = RightsFilter;
                if (rightsFilterParam != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterParam));
                }

                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }
            
            /// <summary>
            /// Same header rules as the other requests. GetLine supports no Range header.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                if (webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") is string csrfTokenHeaderParam)
                {
                    headers[@"PELMEDEX-ICWS-CSRF-Token"] = csrfTokenHeaderParam;
                }
                if (webServiceUtility.GetSessionParameter(@"Cookie") is string cookieHeaderParam)
                {
                    headers[@"Cookie"] = cookieHeaderParam;
                }
                return headers;
            }
        }

        /// <summary>
        /// Responses for the GetLine operation.
        /// </summary>
        public class GetLineResponses
        {
            /// <summary>
            /// Gets the HTTP WWW-Authenticate response header value.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Holds a single line from a 200 reply. It is null otherwise or when the body was
            /// empty.
            /// </summary>
            internal LineDataContract Response200 { get; set; }
            
            /// <summary>
            /// If the response is a 200 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs200(Action<LineDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;
                // Passes null if the 200 reply had no body.
                handler(Response200);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// If the response is a 400 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            
            internal ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// If the response is a 403 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }
            
            internal ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// If the response is a 404 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;
                // Passes null if the 404 reply had no body.
                handler(Response404);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// If the response is a 500 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// If the response is a 401 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// If the response is a 410 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }
            
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intValue = (int)statusCode;
                return intValue >= 200 && intValue < 300;
            }
            
            /// <summary>
            /// Performs the provided action on a successful response.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Performs the provided action on a failure response.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Performs the provided action if the response is not one of the expected responses. 
            /// This does not perform if the response is a 3xx status code.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Must list the same codes as the GetLine switch, including 403 and 404.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }
            
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Parameters for the DeleteLine request
        /// </summary>
        public class DeleteLineRequestParameters
        {
            /// <summary>
            /// A unique string identifier for the object.
            /// </summary>
            public string Id { get; set; }
            
            /// <summary>
            /// Same address as GetLine. The HTTP method is chosen by DeleteLine, not here.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdParam = webServiceUtility.GetSessionParameter(@"sessionId") as string;
                if (sessionIdParam == null)
                    throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
                var idParam = Id;
                // An empty Id is not rejected and addresses the collection path "lines/".
                if (idParam == null)
                    throw new ArgumentException(@"Value for required parameter 'id' was missing or of the wrong type.", @"id");
                var uri = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/configuration/lines/{1}", Uri.EscapeDataString(sessionIdParam), Uri.EscapeDataString(idParam));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
            
            /// <summary>
            /// Delete takes no query parameters, so this always returns the empty string.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }
            
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                if (webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") is string csrfTokenHeaderParam)
                {
                    headers[@"PELMEDEX-ICWS-CSRF-Token"] = csrfTokenHeaderParam;
                }
                if (webServiceUtility.GetSessionParameter(@"Cookie") is string cookieHeaderParam)
                {
                    headers[@"Cookie"] = cookieHeaderParam;
                }
                return headers;
            }
        }

        /// <summary>
        /// Responses for the DeleteLine operation.
        /// </summary>
        public class DeleteLineResponses
        {
            /// <summary>
            /// Gets the HTTP WWW-Authenticate response header value.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// If the response is a 204 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                // No argument is passed because a 204 body is never read or stored.
                if (handler == null) return;
                // This relies only on StatusCode, which DeleteLine sets even though its switch has
                // no 204 case.
                if (StatusCode != HttpStatusCode.NoContent) return;
                handler();
            }
            
            /// <summary>
            /// Holds the parsed 403 error body. It stays null for other codes.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// If the response is a 403 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }
            
            internal ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// If the response is a 404 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;
                handler(Response404);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// If the response is a 500 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// If the response is a 400 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// If the response is a 401 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// If the response is a 410 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }
            
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intValue = (int)statusCode;
                return intValue >= 200 && intValue < 300;
            }
            
            /// <summary>
            /// Performs the provided action on a successful response.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Performs the provided action on a failure response.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Performs the provided action if the response is not one of the expected responses. 
            /// This does not perform if the response is a 3xx status code.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Must list 204 along with the codes in the DeleteLine switch, because 204 is
                // handled by PerformIfResponseIs204 even though the switch has no case for it.
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }
            
            /// <summary>
            /// Left at 0 if it is never set, which counts as failure.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Parameters for the UpdateLine request
        /// </summary>
        public class UpdateLineRequestParameters
        {
            /// <summary>
            /// A unique string identifier for the object.
            /// </summary>
            public string Id { get; set; }
            
            /// <summary>
            /// Same address as GetLine and DeleteLine. The session id is checked first and then the
            /// Id.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdParam = webServiceUtility.GetSessionParameter(@"sessionId") as string;
                if (sessionIdParam == null)
                    throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
                var idParam = Id;
                // Only null is rejected. An empty Id passes and ends the path with "lines/".
                if (idParam == null)
                    throw new ArgumentException(@"Value for required parameter 'id' was missing or of the wrong type.", @"id");
                var uri = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/configuration/lines/{1}", Uri.EscapeDataString(sessionIdParam), Uri.EscapeDataString(idParam));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
            
            /// <summary>
            /// Update takes no query parameters, so this always returns the empty string.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }
            
            /// <summary>
            /// Only the session CSRF token and cookie are sent. The body is supplied separately by
            /// UpdateLine.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                if (webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") is string csrfTokenHeaderParam)
                {
                    headers[@"PELMEDEX-ICWS-CSRF-Token"] = csrfTokenHeaderParam;
                }
                if (webServiceUtility.GetSessionParameter(@"Cookie") is string cookieHeaderParam)
                {
                    headers[@"Cookie"] = cookieHeaderParam;
                }
                return headers;
            }
        }

        /// <summary>
        /// Responses for the UpdateLine operation.
        /// </summary>
        public class UpdateLineResponses
        {
            /// <summary>
            /// Gets the HTTP WWW-Authenticate response header value.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Holds the operation result from a 200 reply. It is null for every other status and
            /// for an empty body.
            /// </summary>
            internal UpdateOperationResultDataContract Response200 { get; set; }
            
            /// <summary>
            /// If the response is a 200 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;
                // Passes null if the 200 reply had no body.
                handler(Response200);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// If the response is a 400 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            
            internal ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// If the response is a 403 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }
            
            internal ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// If the response is a 404 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;
                // Passes null if the 404 reply had no body.
                handler(Response404);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// If the response is a 500 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// If the response is a 401 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// If the response is a 410 this method will return with the defined handler for that response.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }
            
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intValue = (int)statusCode;
                return intValue >= 200 && intValue < 300;
            }
            
            /// <summary>
            /// Performs the provided action on a successful response.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Performs the provided action on a failure response.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Performs the provided action if the response is not one of the expected responses. 
            /// This does not perform if the response is a 3xx status code.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Must list the same codes as the UpdateLine switch: 200, 400, 403, 404, 500, 401
                // and 410.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }
            
            /// <summary>
            /// Set by UpdateLine from the response before any body is parsed.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
