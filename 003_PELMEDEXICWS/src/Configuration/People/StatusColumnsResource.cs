namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.WebServices.Core;
    using ICWS.Common;

    /// <summary>
    /// Wraps the status-columns configuration endpoints. Each call builds the URI and headers from
    /// the current session, sends a GET, and maps the reply onto a responses object by HTTP status
    /// code.
    /// </summary>
    public class StatusColumnsResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;



        /// <summary>
        /// Initializes a new instance of the <see cref="StatusColumnsResource"/> class.
        /// </summary>
        /// <param name="webServiceUtility">Web Service Utility</param>
        public StatusColumnsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }


        /// <summary>
        /// Get status columns visible to the user.
        /// </summary>
        /// <param name="requestParameters">Parameters for the request. Include 'range'
        /// to get a subset of the status columns. Refine with 'select', 'where', and 'orderBy'.
        /// Different rights may see different status columns. Without the proper rights, you
        /// may get an empty list from this endpoint. Requires the 'Status Columns : Read Status Columns' right.</param>
        /// <returns>Async task with list of Status Columns that may be visible on the Supervisor view.
        /// On success, 'Content-Range' header will be specified.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// Parameter 'requestParameters' cannot be null.
        /// </exception>
        public Task<GetStatusColumnsResponses> GetStatusColumns(GetStatusColumnsRequestParameters requestParameters)
        {
            // Validate parameters first
            if (requestParameters == null)
            {
                // This is thrown synchronously by the method itself, not through the returned
                // task. Callers must guard the call as well as awaiting it.
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                // This is created before the request and filled in by the continuation, which
                // captures it. Each call gets its own instance.
                var getStatusColumnsResponses = new GetStatusColumnsResponses();
                // GetUri throws ArgumentException synchronously when no sessionId is stored in the
                // session. In that case no request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Headers are gathered at call time, so the CSRF token and cookie used are the
                // ones present in the session when the method is invoked.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Throwing here faults the returned task. A failed call therefore shows up
                        // to the caller as an AggregateException that wraps the antecedent's
                        // AggregateException, not as a responses object.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // If the antecedent was cancelled rather than faulted, reading Result throws
                    // here, and the returned task faults with that exception.
                    var response = t.Result;
                    // The response is disposed when this block ends. So every header and the body
                    // must be read inside the switch, before the method returns.
                    using (response)
                    {
                        getStatusColumnsResponses.StatusCode = response.StatusCode;

                        statusCode = (int)response.StatusCode;

                        // Codes without a case, such as 403 or 404 for this call, leave every
                        // ResponseXXX null but still set StatusCode. Callers reach those codes
                        // through PerformDefault or PerformOnFailureResponse.
                        switch (statusCode)
                        {
                            case 200: // 200 is success
                                // Content-Range is taken before the body is read. A missing header
                                // gives the end-of-results signal described on the property, so
                                // callers page until it is absent.
                                getStatusColumnsResponses.Content_Range =  response.GetHeader("Content-Range");
                                var s200 = response.ReadResponseAsString();
                                // An empty reply body leaves Response200 null.
                                // PerformIfResponseIs200 then still calls its handler, passing
                                // null, so handlers must accept null.
                                if (s200 != null)
                                {
                                    var o200 = StatusColumnsDataContract.CreateFromJson(s200);
                                    getStatusColumnsResponses.Response200 = o200;
                                    break;
                                }

                                break;

                            // Codes 400, 500, 401 and 410 all parse the body as an
                            // ErrorDataContract. If the body is null, the matching ResponseXXX
                            // stays null.
                            case 400: // 400 is an error
                                var s400 = response.ReadResponseAsString();
                                if (s400 != null)
                                {
                                    var o400 = ErrorDataContract.CreateFromJson(s400);
                                    getStatusColumnsResponses.Response400 = o400;
                                    break;
                                }

                                break;

                            case 500: // 500 is an error
                                var s500 = response.ReadResponseAsString();
                                if (s500 != null)
                                {
                                    var o500 = ErrorDataContract.CreateFromJson(s500);
                                    getStatusColumnsResponses.Response500 = o500;
                                    break;                                    
                                }

                                break;

                            // Only the 401 branch records WWW-Authenticate. For every other code
                            // that property stays null.
                            case 401:
                                getStatusColumnsResponses.WWW_Authenticate =
                                  response.GetHeader("WWW-Authenticate");
                                var s401 = response.ReadResponseAsString();
                                if (s401 != null)
                                {
                                    var o401 = ErrorDataContract.CreateFromJson(s401);
                                    getStatusColumnsResponses.Response401 = o401;
                                    break;
                                }


                                break;

                            // Session expired: the handler receives the parsed error. The caller
                            // has to obtain a new session, because sessionId is read again on
                            // every call.
                            case 410:
                                var s410 = response.ReadResponseAsString();
                                if (s410 != null)
                                {
                                    var o410 = ErrorDataContract.CreateFromJson(s410);
                                    getStatusColumnsResponses.Response410 = o410;
                                }


                                break;

                        }
                        return getStatusColumnsResponses;
                    }
                }, CancellationToken.None,
                   TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get status column visible to the user.
        /// </summary>
        /// <param name="requestParameters">Parameters for the request. Include 'select' to limit
        /// the response content. Different rights may see different status columns. Without the proper rights, you
        /// may get an empty list from this endpoint Requires the 'Status Columns : Read Status Columns Rights.</param>
        /// <returns>Async task with a Status Columns that may be visible on the Supervisor view.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// Parameter 'requestParameters' cannot be null.
        /// </exception>
        public Task<GetStatusColumnResponses> GetStatusColumn(GetStatusColumnRequestParameters requestParameters)
        {
            // Validate parameters first
            if (requestParameters == null)
            {
                // This is thrown synchronously, before any request, like the list call.
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                var getStatusColumnResponses = new GetStatusColumnResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                return task.ContinueWith(t =>
                {
                    // A transport failure faults the returned task, so no responses object is
                    // produced for it.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var response = t.Result;
                    using (response)
                    {
                        getStatusColumnResponses.StatusCode = response.StatusCode;

                        statusCode = (int)response.StatusCode;

                        // This call also maps 403 and 404, because a single column can be
                        // forbidden or unknown. The list call does not map those codes.
                        switch (statusCode)
                        {
                            case 200: // 200 is success
                                var s200 = response.ReadResponseAsString();
                                if (s200 != null)
                                {
                                    var o200 = StatusColumnDataContract.CreateFromJson(s200);
                                    getStatusColumnResponses.Response200 = o200;
                                    break;
                                }

                                break;

                            case 400: // 400 is an error
                                var s400 = response.ReadResponseAsString();
                                if (s400 != null)
                                {
                                    var o400 = ErrorDataContract.CreateFromJson(s400);
                                    getStatusColumnResponses.Response400 = o400;
                                    break;
                                }

                                break;

                            // A 403 or 404 body is parsed as ErrorDataContract. A null body leaves
                            // the property null, but the handler is still called with null.
                            case 403: // 403 is an error
                                var s403 = response.ReadResponseAsString();
                                if (s403 != null)
                                {
                                    var o403 = ErrorDataContract.CreateFromJson(s403);
                                    getStatusColumnResponses.Response403 = o403;
                                    break;
                                }

                                break;

                            case 404: // 404 is an error
                                var s404 = response.ReadResponseAsString();
                                if (s404 != null)
                                {
                                    var o404 = ErrorDataContract.CreateFromJson(s404);
                                    getStatusColumnResponses.Response404 = o404;
                                    break;
                                }

                                break;

                            case 500: // 500 is an error
                                var s500 = response.ReadResponseAsString();
                                if (s500 != null)
                                {
                                    var o500 = ErrorDataContract.CreateFromJson(s500);
                                    getStatusColumnResponses.Response500 = o500;
                                    break;                                    
                                }

                                break;

                            case 401:
                                getStatusColumnResponses.WWW_Authenticate =
                                  response.GetHeader("WWW-Authenticate");
                                var s401 = response.ReadResponseAsString();
                                if (s401 != null)
                                {
                                    var o401 = ErrorDataContract.CreateFromJson(s401);
                                    getStatusColumnResponses.Response401 = o401;
                                    break;
                                }


                                break;

                            case 410:
                                var s410 = response.ReadResponseAsString();
                                if (s410 != null)
                                {
                                    var o410 = ErrorDataContract.CreateFromJson(s410);
                                    getStatusColumnResponses.Response410 = o410;
                                }


                                break;

                        }
                        return getStatusColumnResponses;
                    }
                }, CancellationToken.None,
                   TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parameters for the GetStatusColumns operation.
        /// </summary>
        public class GetStatusColumnsRequestParameters
        {
            /// <summary>
            /// Gets or sets RangeParameter.
            /// </summary>
            /// <value>Maximum number of items to return.  When not specified, no limit.
            /// When the response includes "Content-Range", more data is available from the server.</value>
            public RangeParameter Range { get; set; }

            /// <summary>
            /// Gets or sets Select.
            /// </summary>
            /// <value>Selection of fields to include in the response</value>
            public string Select { get; set; }

            /// <summary>
            /// Gets or sets Where.
            /// </summary>
            /// <value>Criteria for selecting objects to return</value>
            public string Where { get; set; }

            /// <summary>
            /// Gets or sets OrderBy.
            /// </summary>
            /// <value>Order of items in the response</value>
            public string OrderBy { get; set; }

            /// <summary>
            /// Gets or sets RightsFilter.
            /// </summary>
            /// <value>Filter on which objects to examine if security is applied to the items in the response.  When not specified, defaults to "read"</value>
            public string RightsFilter { get; set; }


            /// <summary>
            /// Builds /icws/{sessionId}/configuration/status-columns plus the query string. It
            /// throws if the session holds no sessionId string; a value of another type counts as
            /// missing because of the "as string" cast.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // path params
                //
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The sessionId is escaped so that reserved characters stay inside one path
                // segment. For example, "a/b" becomes "a%2Fb".
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/status-columns", Uri.EscapeDataString(sessionId));


                // query params
                //
                return webServiceUtility.CreateUri(path, GetQueryString());

            }

            /// <summary>
            /// Only properties that are not null are sent. Each one is escaped and prefixed with
            /// "&amp;", and the first "&amp;" is then dropped.
            /// </summary>
            private string GetQueryString()
            {
                var sb = new StringBuilder();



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
                // Example: Select="name" and OrderBy="id" give "&select=name&orderBy=id", which is
                // returned as "select=name&orderBy=id". When no property is set, the result is the
                // empty string.
                return sb.Length > 0 ? sb.ToString(1, sb.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Headers are added only when the session or the request holds a value. A missing CSRF
            /// token or cookie is simply left out rather than sent blank.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var dictionary = new Dictionary<string, object>();

                // header params
                var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                {
                    dictionary["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    dictionary["Cookie"] = cookie;
                }

                var rangeParameter = Range;
                if (rangeParameter != null)
                {
                    // The RangeParameter object itself is stored, not a string. Turning it into
                    // the Range header is left to the utility that sends the request.
                    dictionary["Range"] = rangeParameter;
                }

                return dictionary;
            }
        }

        /// <summary>
        /// The responses from the GetStatusColumns method.
        /// </summary>
        public class GetStatusColumnsResponses
        {
            /// <summary>
            /// Gets ContentRange.
            /// </summary>
            /// <value> When present, provides a range of the results sent. The absence of this header indicates the end of the results.</value>
            public string Content_Range { get; internal set; }


            /// <summary>
            /// Gets WWW_Authenticate.
            /// </summary>
            /// <value>When present, provides a hint on the authentication method.</value>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// This is set only by the resource when the status is 200. It stays null for other
            /// codes or an empty body.
            /// </summary>
            internal StatusColumnsDataContract Response200 { get; set; }
            /// <summary>
            /// Method to handle a response of "Success."
            /// </summary>
            /// <param name="handler">A method to process the successful response.</param>
            public void PerformIfResponseIs200(Action<StatusColumnsDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // The handler runs only for an exact 200. Other 2xx codes reach only
                // PerformOnSuccessResponse or PerformDefault.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Method to handle a response of "Bad request."
            /// </summary>
            /// <param name="handler">A method to process the "Bad request." response.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Method to handle a response of "Internal server error."
            /// </summary>
            /// <param name="handler">A method to process the "Internal server error." response.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Method to handle a response of "Authorization required."
            /// </summary>
            /// <param name="handler">A method to process the "Authorization required." response.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Method to handle a response of "Session expired."
            /// </summary>
            /// <param name="handler">A method to process the "Session expired." response.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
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
            /// A 2xx code counts as success, for example 200 and 204; 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                const int MinSuccessStatusCode = 200;
                const int MaxSuccessStatusCode = 299;

                var statusCodeValue = (int)statusCode;
                return statusCodeValue >= MinSuccessStatusCode &&
                    statusCodeValue <= MaxSuccessStatusCode;
            }


            /// <summary>
            /// Method to handle a successful response that is not otherwise handled.
            /// </summary>
            /// <param name="handler">A method to process the response.</param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This also fires for 200. A caller that registers both this and
                // PerformIfResponseIs200 gets both handlers run for the same response.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Method to handle an unsuccessful response that is not otherwise handled.
            /// The PerformIfResponseIsXXX or PerformDefault will not apply to the handler.
            /// </summary>
            /// <param name="handler">A method to process the response.</param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This fires for every non-2xx code, including 400, 401, 410 and 500, even when a
                // PerformIfResponseIsXXX handler also ran.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Method to handle a response that is not otherwise handled.
            /// </summary>
            /// <param name="handler">A method to process the response.</param>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list must match the codes the GetStatusColumns switch handles. A code added
                // there but not here would reach both its own handler and the default handler.
                if (StatusCode == global::System.Net.HttpStatusCode.OK ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Gets StatusCode.
            /// </summary>
            /// <value>Status code returned</value>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }

        }

        /// <summary>
        /// Parameters for the GetStatusColumn operation.
        /// </summary>
        public class GetStatusColumnRequestParameters
        {
            /// <summary>
            /// Gets or sets Id.
            /// </summary>
            /// <value>Status Column Id</value>
            public string Id { get; set; }

            /// <summary>
            /// Gets or sets Select.
            /// </summary>
            /// <value>Selection of fields to include in the response</value>
            public string Select { get; set; }

            /// <summary>
            /// Gets or sets RightsFilter.
            /// </summary>
            /// <value>Filter on which objects to examine if security is applied to the items in the response.  When not specified, defaults to "read"</value>
            public string RightsFilter { get; set; }


            /// <summary>
            /// Builds /icws/{sessionId}/configuration/status-columns/{id}. Both values are
            /// required, and sessionId is checked first, so its error wins when both are missing.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // path params
                //
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                if (Id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }

                // Id is escaped like sessionId, so an id containing "/" or "?" stays one path
                // segment instead of changing the route.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/status-columns/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(Id));


                // query params
                //
                return webServiceUtility.CreateUri(path, GetQueryString());

            }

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
                // Example: RightsFilter="read" alone gives "&rightsFilter=read", which becomes
                // "rightsFilter=read".
                return sb.Length > 0 ? sb.ToString(1, sb.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Unlike the list call, this sends no Range header, because a single item has no
            /// paging.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var dictionary = new Dictionary<string, object>();

                // header params
                var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                {
                    dictionary["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    dictionary["Cookie"] = cookie;
                }

                return dictionary;
            }
        }

        /// <summary>
        /// The responses from the GetStatusColumn method.
        /// </summary>
        public class GetStatusColumnResponses
        {

            /// <summary>
            /// Gets WWW_Authenticate.
            /// </summary>
            /// <value>When present, provides a hint on the authentication method.</value>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// This stays null unless the status is 200 and the body was not null.
            /// </summary>
            internal StatusColumnDataContract Response200 { get; set; }
            /// <summary>
            /// Method to handle a response of "Success."
            /// </summary>
            /// <param name="handler">A method to process the successful response.</param>
            public void PerformIfResponseIs200(Action<StatusColumnDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Method to handle a response of "Bad request."
            /// </summary>
            /// <param name="handler">A method to process the "Bad request." response.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Method to handle a response of "Forbidden."
            /// </summary>
            /// <param name="handler">A method to process the "Forbidden." response.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This is matched only for 403, which the single-item call maps and the list call
                // does not.
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
            }

            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Method to handle a response of "Not Found."
            /// </summary>
            /// <param name="handler">A method to process the "Not Found." response.</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // 404 comes from an unknown Id. The handler receives the parsed error, or null for
                // an empty body.
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Method to handle a response of "Internal server error."
            /// </summary>
            /// <param name="handler">A method to process the "Internal server error." response.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Method to handle a response of "Authorization required."
            /// </summary>
            /// <param name="handler">A method to process the "Authorization required." response.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Method to handle a response of "Session expired."
            /// </summary>
            /// <param name="handler">A method to process the "Session expired." response.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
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

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                const int MinSuccessStatusCode = 200;
                const int MaxSuccessStatusCode = 299;

                var statusCodeValue = (int)statusCode;
                return statusCodeValue >= MinSuccessStatusCode &&
                    statusCodeValue <= MaxSuccessStatusCode;
            }


            /// <summary>
            /// Method to handle a successful response that is not otherwise handled.
            /// </summary>
            /// <param name="handler">A method to process the response.</param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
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
            /// Method to handle an unsuccessful response that is not otherwise handled.
            /// The PerformIfResponseIsXXX or PerformDefault will not apply to the handler.
            /// </summary>
            /// <param name="handler">A method to process the response.</param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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
            /// Method to handle a response that is not otherwise handled.
            /// </summary>
            /// <param name="handler">A method to process the response.</param>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list must match the GetStatusColumn switch, including 403 and 404. Any code
                // left out here would also reach the default handler.
                if (StatusCode == global::System.Net.HttpStatusCode.OK ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.Forbidden ||
                    StatusCode == global::System.Net.HttpStatusCode.NotFound ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Gets StatusCode.
            /// </summary>
            /// <value>Status code returned</value>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }

        }
    }
}
