namespace PELMEDEX.ICWS.Configuration.People {
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;

    /// <summary>
    /// A collection of routines and data types to support HTTP REST interactions with the resource secure-input-forms.
    /// </summary>
    public class SecureInputFormsResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Create a new SecureInputFormsResource instance referring to a web service host.
        /// </summary>
        /// <param name="webServiceUtility">An object supplying logic to facilitate web service communication.</param>
        public SecureInputFormsResource(IWebServiceUtility webServiceUtility)
        {
            // The utility is kept for the lifetime of this instance and is read on every request,
            // both for the session values and for sending. It is not checked for null here, so a
            // null utility only fails when a method is first called.
            _WebServiceUtility = webServiceUtility;
        }

        /// Gets metadata about all the Secure Input Forms in the configuration.
        public class GetSecureInputFormsRequestParameters
        {
            /// <summary>
            /// Gets or sets the Range request header indicating the range of items to return. To specify the desired range, set to a object of type RangeParameter with the correct range format and the desired items range values. Valid range format is 'items'. The desired items range can be specified as a closed range, such as items=0-3, an open range, such as items=99-, or a suffix range, such as items=-500.
            /// </summary>
            public RangeParameter Range { get; set; }

            /// <summary>
            /// Gets or sets the Select querystring parameter to filter the properties on each object in the returned set. ?select=prop1,prop2,prop3 This can be modified with a prefix '.' to enforce scoping ?select=.prop1,.prop2 and with the single wildcard to denote the whole property chain ?select=*.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Gets or sets the Where querystring parameter to select only a subset of data from the returned set. The SQL92 where syntax is accepted, but is case sensative due to its JavaScript representation.
            /// </summary>
            public string Where { get; set; }

            /// <summary>
            /// Gets or sets the OrderBy querystring parameter to enforce a comma-delimited sort order on the returned set that is different than the default sorting. ?orderBy=prop1,prop2 or write a sorting expression of the following format: (expression,asc|desc,type(String|Number)). For example: (ID ,asc ,type(String)),(Salary ,desc ,type(Number)).
            /// </summary>
            public string OrderBy { get; set; }

            /// <summary>
            /// Gets or sets the RightsFilter querystring parameter to modify the returned set to only contain objects that have a valid rights value determined by this setting. View - 0. Modify- 2. Create- 4. Delete- 8. Execute- 16. UseInView- 32. DeleteOwn- 65536. Add- 131072. Administer- 262144. ManageRights- 524288.
            /// </summary>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Throws ArgumentException when the session has no string sessionId. This is the only
            /// required value for the list operation.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session value is read with 'as string', so a value stored under another type
                // is treated the same as a missing one and throws. It is read again on every
                // request, so a session that changes between calls is picked up by the next call.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The session id is percent-escaped so that characters such as '/' or '?' stay
                // inside a single path segment. Without this they would add path segments or begin
                // a query. InvariantCulture keeps the formatting identical on every machine
                // locale.
                var resourceUriStringBuilder = new StringBuilder(String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/secure-input-forms", Uri.EscapeDataString(sessionId)));
                var queryString = GetQueryString();
                // The path and the query string are passed to CreateUri separately; the host and
                // scheme come from the utility rather than from this class. An empty query string
                // means no query is added.
                return webServiceUtility.CreateUri(resourceUriStringBuilder.ToString(), queryString);
            }

            /// <summary>
            /// Parameters are appended in a fixed order: select, where, orderBy, rightsFilter. The
            /// server treats them as named, so the order only affects the text of the URI.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringStringBuilder = new StringBuilder();
                {
                    var value = this.Select;
                    if (value != null)
                    {
                        // Values are percent-escaped, so commas, spaces and quotes in a select
                        // list or where clause are sent literally. Null means the parameter is
                        // left out entirely. An empty string is different: it is still sent as
                        // "select=".
                        queryStringStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(value));
                    }
                }
                {
                    var value = this.Where;
                    if (value != null)
                    {
                        // The where clause is passed through unparsed after escaping. Any syntax
                        // error in it is reported by the server, typically as a 400 response.
                        queryStringStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(value));
                    }
                }
                {
                    var value = this.OrderBy;
                    if (value != null)
                    {
                        // The sort expression is escaped as a whole, so its parentheses and commas
                        // survive as text. For example, "(ID,asc,type(String))" is sent as
                        // "%28ID%2Casc%2Ctype%28String%29%29".
                        queryStringStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(value));
                    }
                }
                {
                    var value = this.RightsFilter;
                    if (value != null)
                    {
                        // RightsFilter is a string, not a number, and is sent exactly as given
                        // after escaping. No range or format check is made on the client.
                        queryStringStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(value));
                    }
                }
                // Every parameter above is appended with a leading '&', so the first character is
                // always a surplus separator and is dropped here. For example, Select "a,b" and
                // OrderBy "x" give "&select=a%2Cb&orderBy=x", which becomes
                // "select=a%2Cb&orderBy=x". When no parameter is set the builder is empty and
                // String.Empty is returned, so CreateUri receives no query at all instead of a
                // lone '&'.
                var queryString = queryStringStringBuilder.Length > 0 ? queryStringStringBuilder.ToString(1, (queryStringStringBuilder.Length - 1)) : String.Empty;
                return queryString;
            }

            /// <summary>
            /// Builds a new dictionary on every call. Keys are exact header names, and entries with
            /// a null value are never added.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                // The anti-forgery token is added only when the session holds it as a string. If
                // it is absent, the request goes out without the header and the server decides the
                // outcome, with no client-side exception.
                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                // The session cookie is forwarded as a raw Cookie header taken from the session,
                // not from a cookie container. It is omitted when absent or not a string.
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                {
                    var value = Range;
                    if (value != null)
                    {
                        // Range is stored as the RangeParameter object itself, not as text.
                        // Turning it into a header value is left to CallAsync. A null Range sends
                        // no header, and the server then returns the full set without
                        // Content-Range.
                        headerParameters["Range"] = value;
                    }
                }
                return headerParameters;
            }
        }

        /// Meant to be consumed by the GetSecureInputForms method.
        public class GetSecureInputFormsResponses
        {
            /// <summary>
            ///! Content-Range response header! 
            /// Sent by the service if a Range header was provided in the request. The Content-Range header indicates the range of response items returned along with the total response items count. The response items range can be specified as a closed range, such as items=0-3 (indicating there are more than 4 items in the result set), an open range, such as items=99-, or items=300- (indicating there are between 100 and 300 total items in the result set), or items=100-300/301 or items=*/0 (indicating no items in the result set).
            /// </summary>
            public string Content_Range { get; internal set; }

            /// <summary>
            /// Gets the value of the WWW-Authenticate response header provided by the server.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// Response 200 model, indicating the request has succeeded.
            internal SecureInputFormsDataContract Response200 { get; set; }

            /// <summary>
            /// Perform an action when the web service response indicates the request has succeeded.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformIfResponseIs200(Action<SecureInputFormsDataContract> handler)
            {
                // A null handler is ignored rather than thrown on, so callers can chain every
                // PerformIfResponseIs* call and pass null for the statuses they do not care about.
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                else
                {
                    // Response200 may be null here if the 200 response had no body.
                    handler(Response200);
                }
            }

            /// Response 400 model, indicating the request contained invalid parameters to the requested operation.
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                // Ignored when handler is null or the status is not 400. Response400 may be null
                // if the body was empty.
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                else
                {
                    handler(Response400);
                }
            }

            /// Response 500 model, indicating an internal service error occured when attempting to satisfy the request.
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                // Ignored when handler is null or the status is not 500. The error model may be
                // null when no body was returned.
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                else
                {
                    handler(Response500);
                }
            }

            /// Response 401 model, indicates the request could not be completed because it lacks valid authentication credentials for the target resource.
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                // Ignored unless the status is 401. WWW_Authenticate is set for a 401 even when
                // Response401 is null.
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                else
                {
                    handler(Response401);
                }
            }

            /// Response 410 model, indicates the requested resource is no longer available at the server and no forwarding address is known.
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                // Ignored unless the status is 410. The handler may receive null when the response
                // had no body.
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                else
                {
                    handler(Response410);
                }
            }

            /// <summary>
            /// Success means any status from 200 to 299 inclusive. For example, 204 counts as
            /// success while 304 and 100 count as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeInteger = (int)statusCode;
                return (statusCodeInteger >= 200 && statusCodeInteger < 300);
            }

            /// <summary>
            /// Perform an action when the web service response indicates success.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                // Fires for any 2xx status, including ones with no specific handler. It can
                // therefore run together with PerformIfResponseIs200 for the same response.
                if (handler == null)
                {
                    return;
                }
                else if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                // Fires for every non-2xx status, whether or not a specific PerformIfResponseIs*
                // method exists for it. For example, a 404 here has no typed model, but it still
                // reaches this handler.
                if (handler == null)
                {
                    return;
                }
                else if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform an action if and only if the response status code is not one of the explicitly handled codes.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                // A null handler is ignored, as in the other Perform methods.
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return; /* NOP */
                }
                else
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Gets or sets the returned web service status code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Gets metadata about all the Secure Input Forms in the configuration.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Thrown when one or more required arguments are null.</exception>
        /// <exception cref="PELMEDEX.WebServices.Core.WebServiceCommunicationException">Thrown when a communication error has occured.</exception>
        public Task<SecureInputFormsResource.GetSecureInputFormsResponses> GetSecureInputForms(SecureInputFormsResource.GetSecureInputFormsRequestParameters requestParameters)
        {
            // This check is made before any task is created, so a null argument throws
            // synchronously to the caller instead of faulting the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // Starts at -1 and is replaced by the integer status code once a response arrives. The
            // switch below selects its case on this integer value.
            var statusCode = -1;
            try
            {
                /* Prepare strongly typed object in which to store a successful JSON-derived response */
                var responses = new GetSecureInputFormsResponses();
                /* Build up the URL in conjunction with the caller */
                var resourceUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET carries no body, so null is passed as the payload. The header dictionary
                // is built fresh for each call and is not shared between requests.
                var task = _WebServiceUtility.CallAsync(resourceUri, "GET", null, headerParameters);
                // The continuation is registered with CancellationToken.None, so it always runs
                // once the call completes. ExecuteSynchronously lets it run on the thread that
                // completed the call. TaskScheduler.Default keeps it off any captured UI or custom
                // scheduler, so parsing the response never needs the caller's context.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted antecedent is rethrown from inside the continuation, so the
                        // returned task faults as well. Its exception is an AggregateException
                        // whose inner exception is t.Exception, itself an AggregateException, and
                        // callers must unwrap two levels to reach the transport error. If the
                        // antecedent was canceled instead, IsFaulted is false and reading t.Result
                        // below throws, which also faults the returned task.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    /* Extract web service response and configure response model */
                    var webServiceResponse = t.Result;
                    // The response is disposed as soon as this block exits. Every header and body
                    // read must therefore happen inside it, and no Response* model may keep a
                    // reference to the live response object.
                    using (webServiceResponse)
                    {
                        // StatusCode is assigned before the switch and before the body is read.
                        // The Perform* methods therefore still work for statuses without a case
                        // and for bodies that come back null; only the typed model stays null in
                        // those cases.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        // Each case below must stay in step with the status list in PerformDefault
                        // and with the PerformIfResponseIs* methods. A status handled here but
                        // left out of PerformDefault would reach both the specific handler and the
                        // default handler.
                        switch (statusCode)
                        {
                            case 200:
                                // Content-Range is captured before the body is read, so it is set
                                // even when the body is null. It is only present when a Range
                                // header was sent, and stays null otherwise.
                                responses.Content_Range = webServiceResponse.GetHeader("Content-Range");
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    // A null body leaves Response200 null and breaks to the common
                                    // return below. The caller then still gets the response object
                                    // with StatusCode 200, and PerformIfResponseIs200 passes null
                                    // to its handler.
                                    if (resultText != null)
                                    {
                                        // Parsing errors from CreateFromJson are not caught here.
                                        // They fault the returned task instead of producing a
                                        // response object.
                                        var resultObject = SecureInputFormsDataContract.CreateFromJson(resultText);
                                        responses.Response200 = resultObject;
                                        return responses;
                                    }
                                }
                                // Only reached when the body was null. Execution falls through to
                                // the shared return, so the result is the same object as on the
                                // parsed path but with no model.
                                break;
                            case 400:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response400 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response500 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // WWW-Authenticate is read before the body so the challenge is
                                // kept even when the 401 carries no JSON body.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response401 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response410 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // Reached for any status without a case, and for listed statuses whose
                        // body was null. Only StatusCode, plus any headers captured above, is set
                        // in that case.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Creates a Secure Input Form.
        /// </summary>
        public class CreateSecureInputFormRequestParameters
        {
            /// <summary>
            /// Throws ArgumentException when the session lacks a string sessionId. The path is the
            /// collection itself, because the new form's id is assigned by the server.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The session id is escaped so that it stays a single path segment. The collection
                // path is the same as the list operation's; the two calls differ only in the HTTP
                // method.
                var resourceUriStringBuilder = new StringBuilder(String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/secure-input-forms", Uri.EscapeDataString(sessionId)));
                var queryString = GetQueryString();
                return webServiceUtility.CreateUri(resourceUriStringBuilder.ToString(), queryString);
            }

            /// <summary>
            /// The create operation takes no query parameters. The empty string makes CreateUri
            /// build a URI with no query.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Only the token and the cookie are sent. The create operation has no optional headers
            /// such as Range.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }

        /// Meant to be consumed by the CreateSecureInputForm method.
        public class CreateSecureInputFormResponses
        {
            /// <summary>
            /// Gets the value of the WWW-Authenticate response header provided by the server.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// Response 201 model, indicates the resource was created successfully.
            internal UpdateOperationResultDataContract Response201 { get; set; }

            /// <summary>
            /// Perform an action when the web service response indicates the resource was created successfully.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                // Ignored unless the status is exactly 201. The handler may receive null if the
                // body was empty.
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.Created)
                {
                    return;
                }
                else
                {
                    handler(Response201);
                }
            }

            /// Response 400 model, indicating the request was invalid.
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response400);
                }
            }

            /// Response 403 model, indicating permission to create a Secure Input Form was not authorized.
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                // Ignored unless the status is 403. Response403 may be null when no body came
                // back.
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                else
                {
                    handler(Response403);
                }
            }

            /// Response 500 model, indicating an internal service error occured when attempting to satisfy the request.
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response500);
                }
            }

            /// Response 401 model, indicates the request could not be completed due to invalid or missing credentials.
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response401);
                }
            }

            /// Response 410 model, indicates the requested resource is no longer available at the server and no forwarding address is known.
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response410);
                }
            }

            /// <summary>
            /// Success covers statuses 200 through 299. For example, 201 is success here, and 400
            /// is failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeInteger = (int)statusCode;
                return (statusCodeInteger >= 200 && statusCodeInteger < 300);
            }

            /// <summary>
            /// Perform an action when the web service response indicates success.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                // Fires for any 2xx status, so it can run together with PerformIfResponseIs201 for
                // the same response.
                if (handler == null)
                {
                    return;
                }
                else if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                // Fires for every status outside 200–299, including ones with no typed model.
                if (handler == null)
                {
                    return;
                }
                else if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform an action if and only if the response status code is not one of the explicitly handled codes.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return; /* NOP */
                }
                else
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Gets or sets the returned web service status code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Creates a Secure Input Form.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Thrown when one or more required arguments are null.</exception>
        /// <exception cref="PELMEDEX.WebServices.Core.WebServiceCommunicationException">Thrown when a communication error has occured.</exception>
        public Task<SecureInputFormsResource.CreateSecureInputFormResponses> CreateSecureInputForm(SecureInputFormsResource.CreateSecureInputFormRequestParameters requestParameters, SecureInputFormDataContract request)
        {
            // Both arguments are checked before the request body is serialized, so either null
            // throws synchronously and no request is sent.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            else if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            var statusCode = -1;
            try
            {
                /* Prepare strongly typed object in which to store a successful JSON-derived response */
                var responses = new CreateSecureInputFormResponses();
                /* Build up the URL in conjunction with the caller */
                var resourceUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The form is serialized to JSON before the call starts. A serialization exception
                // therefore throws from this method instead of faulting the task. POST targets the
                // collection, and the server answers 201 when the form is created.
                var task = _WebServiceUtility.CallAsync(resourceUri, "POST", request.SerializeToJson(), headerParameters);
                // As in the list operation, the continuation always runs, runs inline where
                // possible, and never on a captured context.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A transport fault surfaces as an AggregateException wrapping the
                        // original AggregateException.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    /* Extract web service response and configure response model */
                    var webServiceResponse = t.Result;
                    // The response is disposed when this block exits; all reads must happen inside
                    // it.
                    using (webServiceResponse)
                    {
                        // StatusCode is set first so that unlisted statuses and empty bodies still
                        // reach the Perform* methods.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
                            // A 201 body is parsed as an UpdateOperationResultDataContract, not as
                            // the form that was sent. If the body is null, Response201 stays null.
                            case 201:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = UpdateOperationResultDataContract.CreateFromJson(resultText);
                                        responses.Response201 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response400 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 403:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response403 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response500 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // WWW-Authenticate is captured before the body read so the
                                // challenge survives a 401 with an empty body.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response401 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response410 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // Reached for unlisted statuses and for listed ones with a null body; only
                        // StatusCode and any captured headers are set.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Gets metadata about a Secure Input Form.
        /// </summary>
        public class GetSecureInputFormRequestParameters
        {
            /// <summary>
            /// Gets or sets the Id path parameter for the resource.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Gets or sets the Select querystring parameter to filter the properties on each object in the returned set. ?select=prop1,prop2,prop3 This can be modified with a prefix '.' to enforce scoping ?select=.prop1,.prop2 and with the single wildcard to denote the whole property chain ?select=*.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Gets or sets the RightsFilter querystring parameter to modify the returned set to only contain objects that have a valid rights value determined by this setting. View - 0. Modify- 2. Create- 4. Delete- 8. Execute- 16. UseInView- 32. DeleteOwn- 65536. Add- 131072. Administer- 262144. ManageRights- 524288.
            /// </summary>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Both sessionId and Id are required. A null Id throws ArgumentException with the
            /// parameter name "id" before any request is made. An empty Id is not rejected here.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                /* Gather or derive all the parameters */
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var id = this.Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                // Both values are escaped so that an id containing '/', '?' or '#' stays a single
                // segment. For example, id "a/b" becomes "a%2Fb".
                var resourceUriStringBuilder = new StringBuilder(String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/secure-input-forms/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id)));
                var queryString = GetQueryString();
                return webServiceUtility.CreateUri(resourceUriStringBuilder.ToString(), queryString);
            }

            /// <summary>
            /// Only select and rightsFilter apply to a single form, in that order.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringStringBuilder = new StringBuilder();
                {
                    var value = this.Select;
                    if (value != null)
                    {
                        // Escaped as a whole; null omits the parameter, while an empty string
                        // still sends "select=".
                        queryStringStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(value));
                    }
                }
                {
                    var value = this.RightsFilter;
                    if (value != null)
                    {
                        // Sent as text after escaping, with no client-side validation.
                        queryStringStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(value));
                    }
                }
                // The leading '&' written by the first appended parameter is stripped here. Select
                // "name" with RightsFilter "2" gives "&select=name&rightsFilter=2", which becomes
                // "select=name&rightsFilter=2". If neither is set, the result is String.Empty.
                var queryString = queryStringStringBuilder.Length > 0 ? queryStringStringBuilder.ToString(1, (queryStringStringBuilder.Length - 1)) : String.Empty;
                return queryString;
            }

            /// <summary>
            /// Built fresh per call. The headers are omitted when the session lacks them as
            /// strings.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }

        /// Meant to be consumed by the GetSecureInputForm method.
        public class GetSecureInputFormResponses
        {
            /// <summary>
            /// Gets the value of the WWW-Authenticate response header provided by the server.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// Response 200 model, indicating the request has succeeded.
            internal SecureInputFormDataContract Response200 { get; set; }

            /// <summary>
            /// Perform an action when the web service response indicates the request has succeeded.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformIfResponseIs200(Action<SecureInputFormDataContract> handler)
            {
                // Ignored unless the status is 200. Response200 may be null if the body was empty.
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                else
                {
                    handler(Response200);
                }
            }

            /// Response 400 model, indicating the request contained invalid parameters to the requested operation.
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response400);
                }
            }

            /// Response 403 model, indicating permission to view the contents of a Secure Input Form was not authorized.
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response403);
                }
            }

            /// Response 404 model, indicating there was no Secure Input Form found with the provided Id.
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                // Ignored unless the status is 404.
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                else
                {
                    handler(Response404);
                }
            }

            /// Response 500 model, indicating an internal service error occured when attempting to satisfy the request.
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response500);
                }
            }

            /// Response 401 model, indicates the request could not be completed because it lacks valid authentication credentials for the target resource.
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response401);
                }
            }

            /// Response 410 model, indicates the requested resource is no longer available at the server and no forwarding address is known.
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response410);
                }
            }

            /// <summary>
            /// Statuses 200 through 299 count as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeInteger = (int)statusCode;
                return (statusCodeInteger >= 200 && statusCodeInteger < 300);
            }

            /// <summary>
            /// Perform an action when the web service response indicates success.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform an action if and only if the response status code is not one of the explicitly handled codes.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return; /* NOP */
                }
                else
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Gets or sets the returned web service status code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Gets metadata about a Secure Input Form.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Thrown when one or more required arguments are null.</exception>
        /// <exception cref="PELMEDEX.WebServices.Core.WebServiceCommunicationException">Thrown when a communication error has occured.</exception>
        public Task<SecureInputFormsResource.GetSecureInputFormResponses> GetSecureInputForm(SecureInputFormsResource.GetSecureInputFormRequestParameters requestParameters)
        {
            // The null check comes before the task is created, so a null argument throws
            // synchronously.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            var statusCode = -1;
            try
            {
                /* Prepare strongly typed object in which to store a successful JSON-derived response */
                var responses = new GetSecureInputFormResponses();
                /* Build up the URL in conjunction with the caller */
                var resourceUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET carries no payload. The Id was validated in GetUri above, so a missing Id
                // never reaches the network.
                var task = _WebServiceUtility.CallAsync(resourceUri, "GET", null, headerParameters);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A transport fault is rethrown, so the returned task faults with a nested
                        // AggregateException.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    /* Extract web service response and configure response model */
                    var webServiceResponse = t.Result;
                    // The response is disposed when this block exits; headers and body must be
                    // read inside it.
                    using (webServiceResponse)
                    {
                        // StatusCode is assigned before the switch so every status reaches the
                        // Perform* methods.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = SecureInputFormDataContract.CreateFromJson(resultText);
                                        responses.Response200 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response400 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 403:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response403 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            // 404 is the status for an Id with no matching form. A null body
                            // leaves Response404 null, but the status is still reported.
                            case 404:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response404 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response500 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // WWW-Authenticate is read first so the challenge is kept even
                                // without a JSON body.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response401 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response410 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // Reached for unlisted statuses and for listed ones whose body was null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Deletes a Secure Input Form.
        /// </summary>
        public class DeleteSecureInputFormRequestParameters
        {
            /// <summary>
            /// Gets or sets the Id path parameter for the resource.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Throws ArgumentException for a missing sessionId or Id before any DELETE is sent, so
            /// a null Id can never target the collection path.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                /* Gather or derive all the parameters */
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var id = this.Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                // Escaping keeps the id in one segment, so the DELETE applies only to the form
                // named by Id.
                var resourceUriStringBuilder = new StringBuilder(String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/secure-input-forms/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id)));
                var queryString = GetQueryString();
                return webServiceUtility.CreateUri(resourceUriStringBuilder.ToString(), queryString);
            }

            /// <summary>
            /// The delete operation takes no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Only the token and the cookie are sent, each only when present as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }

        /// Meant to be consumed by the DeleteSecureInputForm method.
        public class DeleteSecureInputFormResponses
        {
            /// <summary>
            /// Gets the value of the WWW-Authenticate response header provided by the server.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Perform an action when the web service response indicates the request succeeded without content.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                // Takes a parameterless handler because a 204 carries no model. It fires only for
                // exactly 204, so a 200 response would not reach it.
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }
                else
                {
                    handler();
                }
            }

            /// Response 403 model, indicating the caller lacks sufficient rights to delete the Secure Input Form.
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response403);
                }
            }

            /// Response 404 model, indicating the Secure Input Form could not be found.
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response404);
                }
            }

            /// Response 500 model, indicating an internal service error occured when attempting to satisfy the request.
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response500);
                }
            }

            /// Response 400 model, indicating the deletion failed because the form is referenced by the configuration. There may be more than one reference in the exception detail.
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response400);
                }
            }

            /// Response 401 model, indicates the request could not be completed due to invalid or missing credentials.
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response401);
                }
            }

            /// Response 410 model, indicates the requested resource is no longer available at the server and no forwarding address is known.
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response410);
                }
            }

            /// <summary>
            /// Statuses 200 through 299 count as success, so 204 is success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeInteger = (int)statusCode;
                return (statusCodeInteger >= 200 && statusCodeInteger < 300);
            }

            /// <summary>
            /// Perform an action when the web service response indicates success.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                // Fires for 204 and for any other 2xx status.
                if (handler == null)
                {
                    return;
                }
                else if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform an action if and only if the response status code is not one of the explicitly handled codes.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return; /* NOP */
                }
                else
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Gets or sets the returned web service status code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Deletes a Secure Input Form.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Thrown when one or more required arguments are null.</exception>
        /// <exception cref="PELMEDEX.WebServices.Core.WebServiceCommunicationException">Thrown when a communication error has occured.</exception>
        public Task<SecureInputFormsResource.DeleteSecureInputFormResponses> DeleteSecureInputForm(SecureInputFormsResource.DeleteSecureInputFormRequestParameters requestParameters)
        {
            // A null argument throws synchronously and nothing is sent.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            var statusCode = -1;
            try
            {
                /* Prepare strongly typed object in which to store a successful JSON-derived response */
                var responses = new DeleteSecureInputFormResponses();
                /* Build up the URL in conjunction with the caller */
                var resourceUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE carries no payload.
                var task = _WebServiceUtility.CallAsync(resourceUri, "DELETE", null, headerParameters);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A transport fault faults the returned task with a nested
                        // AggregateException.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    /* Extract web service response and configure response model */
                    var webServiceResponse = t.Result;
                    using (webServiceResponse)
                    {
                        // StatusCode is the only record of a 204. That status has no case below,
                        // so it flows to the final return with just this value set.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        // There is no case for 204, because a successful delete has no body to
                        // parse. PerformIfResponseIs204 relies on StatusCode alone.
                        switch (statusCode)
                        {
                            case 403:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response403 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 404:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response404 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response500 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            // A 400 here means the form is still referenced by the configuration.
                            // The error body may list more than one reference.
                            case 400:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response400 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // The challenge header is kept even when the 401 body is null.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response401 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response410 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // Reached for 204, for other unlisted statuses, and for listed statuses
                        // with a null body.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Updates a Secure Input Form.
        /// </summary>
        public class UpdateSecureInputFormRequestParameters
        {
            /// <summary>
            /// Gets or sets the Id path parameter for the resource.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Throws ArgumentException for a missing sessionId or Id before the PUT is sent.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                /* Gather or derive all the parameters */
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var id = this.Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                // Escaping keeps the id in one path segment, so the PUT replaces only the named
                // form.
                var resourceUriStringBuilder = new StringBuilder(String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/secure-input-forms/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id)));
                var queryString = GetQueryString();
                return webServiceUtility.CreateUri(resourceUriStringBuilder.ToString(), queryString);
            }

            /// <summary>
            /// The update operation takes no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Only the token and the cookie are sent.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }

        /// Meant to be consumed by the UpdateSecureInputForm method.
        public class UpdateSecureInputFormResponses
        {
            /// <summary>
            /// Gets the value of the WWW-Authenticate response header provided by the server.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// Response 200 model, indicates the operation was successful.
            internal UpdateOperationResultDataContract Response200 { get; set; }

            /// <summary>
            /// Perform an action when the web service response indicates the operation was successful.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                // Ignored unless the status is 200. Response200 may be null if the body was empty.
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                else
                {
                    handler(Response200);
                }
            }

            /// Response 400 model, indicating the request contained invalid parameters to the requested operation.
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response400);
                }
            }

            /// Response 403 model, indicates the caller lacks sufficient rights to update the Secure Input Form.
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response403);
                }
            }

            /// Response 404 model, indicates the requested Secure Input Form could not be found.
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response404);
                }
            }

            /// Response 500 model, indicating an internal service error occured when attempting to satisfy the request.
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response500);
                }
            }

            /// Response 401 model, indicates the request could not be completed due to invalid or missing credentials.
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response401);
                }
            }

            /// Response 410 model, indicates the requested resource is no longer available at the server and no forwarding address is known.
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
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
                else
                {
                    handler(Response410);
                }
            }

            /// <summary>
            /// Statuses 200 through 299 count as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeInteger = (int)statusCode;
                return (statusCodeInteger >= 200 && statusCodeInteger < 300);
            }

            /// <summary>
            /// Perform an action when the web service response indicates success.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform an action when the web service response is understood to indicate the request was understood by the server, however was unable to be carried out as requested.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform an action if and only if the response status code is not one of the explicitly handled codes.
            /// </summary>
            /// <param name="handler">Handler action to perform when this response has been returned from the server.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                else if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return; /* NOP */
                }
                else
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Gets or sets the returned web service status code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Updates a Secure Input Form.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Thrown when one or more required arguments are null.</exception>
        /// <exception cref="PELMEDEX.WebServices.Core.WebServiceCommunicationException">Thrown when a communication error has occured.</exception>
        public Task<SecureInputFormsResource.UpdateSecureInputFormResponses> UpdateSecureInputForm(SecureInputFormsResource.UpdateSecureInputFormRequestParameters requestParameters, SecureInputFormDataContract request)
        {
            // Both arguments are checked before serialization, so either null throws
            // synchronously.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            else if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            var statusCode = -1;
            try
            {
                /* Prepare strongly typed object in which to store a successful JSON-derived response */
                var responses = new UpdateSecureInputFormResponses();
                /* Build up the URL in conjunction with the caller */
                var resourceUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The form is serialized before the call, so a serialization error throws from
                // this method. PUT sends the form as the new content at the Id's path.
                var task = _WebServiceUtility.CallAsync(resourceUri, "PUT", request.SerializeToJson(), headerParameters);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A transport fault faults the returned task with a nested
                        // AggregateException.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    /* Extract web service response and configure response model */
                    var webServiceResponse = t.Result;
                    // The response is disposed when this block exits; all reads must happen inside
                    // it.
                    using (webServiceResponse)
                    {
                        // StatusCode is set before the switch so every status reaches the Perform*
                        // methods.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
                            // A successful update returns an UpdateOperationResultDataContract,
                            // not the form itself. A null body leaves Response200 null.
                            case 200:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = UpdateOperationResultDataContract.CreateFromJson(resultText);
                                        responses.Response200 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response400 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 403:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response403 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 404:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response404 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response500 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // The challenge header is kept even when the 401 body is null.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response401 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var resultText = webServiceResponse.ReadResponseAsString();
                                    if (resultText != null)
                                    {
                                        var resultObject = ErrorDataContract.CreateFromJson(resultText);
                                        responses.Response410 = resultObject;
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // Reached for unlisted statuses and for listed statuses whose body was
                        // null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception) { throw; }
        }
    }
}
