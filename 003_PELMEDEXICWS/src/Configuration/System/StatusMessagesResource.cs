/*
 * Wraps five HTTP operations on a session's status-messages collection: list (GET), create (POST),
 * read one item (GET), delete (DELETE) and update (PUT). Each operation has a nested
 * RequestParameters class that builds the URI and a header dictionary from its own properties and
 * from session values held by the shared IWebServiceUtility. The public method sends the request
 * through CallAsync. A continuation then copies the status code into a nested Responses object
 * and, for the statuses its switch lists, a deserialized body. Callers read the outcome through
 * the PerformIfResponseIs, PerformOnSuccess/Failure and PerformDefault handlers, because the
 * bodies are internal.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Defines the methods that are used to interact with the web service.
    /// </summary>
    public class StatusMessagesResource : IResource
    {
        /// <summary>
        /// This is the only dependency, and all five operations share it. It supplies the session
        /// values (session id, CSRF token, cookie), turns a relative path plus query into a URI,
        /// and performs the call. It must not be null, because every operation dereferences it as
        /// soon as it builds its URI.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes an instance of the <see cref="StatusMessagesResource" /> class.
        /// </summary>
        /// <param name="webServiceUtility">The web service utility to use.</param>
        public StatusMessagesResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            // The utility is stored without a check. The resource keeps no other state, so each
            // operation reads the session values afresh at the moment it is called rather than at
            // construction.
            _WebServiceUtility = webServiceUtility;
        }

        #region GetStatusMessages

        /// <summary>
        /// A class that contains all parameters for GetStatusMessages
        /// </summary>
        public class GetStatusMessagesRequestParameters
        {
            /// <summary>
            /// Optional paging range for the list. When it is set, GetHeaderParameters passes it as
            /// the Range header, and it never appears in the URI. The header value is the
            /// RangeParameter object itself, not a string. When it is null, no Range header is
            /// sent.
            /// </summary>
            public PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }
            /// <summary>
            /// The fields to include in the results
            /// </summary>
            public string Select { get; set; }
            /// <summary>
            /// The filters, if any, to filter results by
            /// </summary>
            public string Where { get; set; }
            /// <summary>
            /// The fields, if any, to sort results by
            /// </summary>
            public string OrderBy { get; set; }
            /// <summary>
            /// The rights filter flag, if any.
            /// </summary>
            public string RightsFilter { get; set; }
            /// <summary>
            /// The multi language flag.
            /// </summary>
            public string MultiLanguage { get; set; }

            /// <summary>
            /// Builds the collection URI from the session id alone. The id is not stored on this
            /// class; it is looked up in the utility's session parameters each time. The relative
            /// path is joined with the query string by CreateUri. Example: session id "a b" gives
            /// the path "/icws/a%20b/configuration/status-messages", because EscapeDataString keeps
            /// spaces and slashes from breaking the segment.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId;
                // The `as string` conversion makes a stored value of another type read as null.
                // Such a value is then reported by the same exception as a missing one.
                sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    // This is thrown synchronously out of GetStatusMessages, before CallAsync, so
                    // no request goes out and the caller gets the exception directly rather than
                    // through a task.
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // InvariantCulture fixes the formatting culture of the path. Only the escaped
                // session id is substituted, so the rest of the path is constant.
                string resource = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/status-messages", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(resource, GetQueryString());
            }

            /// <summary>
            /// Appends every non-null option as "&amp;name=value" with an escaped value, in a fixed
            /// order: select, where, orderBy, rightsFilter, multiLanguage. It then drops the
            /// leading "&amp;". Example: Select = "name" and OrderBy = "my field", with the rest
            /// null, builds "&amp;select=name&amp;orderBy=my%20field" and returns
            /// "select=name&amp;orderBy=my%20field".
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();
                var select = Select;
                // The test is for null, not for empty. An empty Select still adds "&select=" with
                // no value, so set a property to null to leave it out of the query entirely.
                if (select != null) { queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(select)); }
                var where = Where;
                if (where != null) { queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(where)); }
                var orderBy = OrderBy;
                if (orderBy != null) { queryStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy)); }
                var rightsFilter = RightsFilter;
                if (rightsFilter != null) { queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter)); }
                var multiLanguage = MultiLanguage;
                if (multiLanguage != null) { queryStringBuilder.AppendFormat("&multiLanguage={0}", Uri.EscapeDataString(multiLanguage)); }
                // Skips the first character, the leading "&". With no options set the builder is
                // empty and ToString(1, -1) would throw, so that case returns string.Empty
                // instead.
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Builds a fresh dictionary on each call, mapping header names to values. The CSRF
            /// token and cookie come from the session and are added only when present as strings;
            /// otherwise the header is left out and no error is raised. Example: with a cookie in
            /// the session, no token and Range null, the result holds one entry, "Cookie".
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var _headerParameters = new Dictionary<string, object>();
                var temp_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (temp_PELMEDEX_ICWS_CSRF_Token != null) { _headerParameters["PELMEDEX-ICWS-CSRF-Token"] = temp_PELMEDEX_ICWS_CSRF_Token; }
                var temp_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (temp_Cookie != null) { _headerParameters["Cookie"] = temp_Cookie; }
                // Range is the only header that comes from this object rather than from the
                // session. Its value goes into the dictionary as the RangeParameter object, so its
                // conversion to header text depends on whatever consumes the dictionary.
                RangeParameter range = Range;
                if (range != null)
                {
                    _headerParameters["Range"] = range;
                }
                return _headerParameters;
            }
        }

        /// <summary>
        /// A class that contains a possible response for the GetStatusMessages method.
        /// </summary>
        public class GetStatusMessagesResponses
        {
            /// <summary>
            /// Copied from the Content-Range response header only when the status is 200. It stays
            /// null for every other status. The internal setter means only the continuation in
            /// GetStatusMessages writes it.
            /// </summary>
            public string Content_Range { get; internal set; }

            /// <summary>
            /// Filled from the WWW-Authenticate header only on a 401 response. It stays null for
            /// every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// The deserialized body of a 200 response. Being internal, callers reach it only
            /// through PerformIfResponseIs200. It remains null when the 200 body was read back as
            /// null.
            /// </summary>
            internal StatusMessagesDataContract Response200 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 200 (OK).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 200 (OK).</params>
            public void PerformIfResponseIs200(Action<StatusMessagesDataContract> handler)
            {
                // A null handler is ignored rather than rejected. The same rule holds for every
                // Perform method in these response classes.
                if (handler == null)
                {
                    return;
                }
                // Matches 200 exactly. A 204 or 206 does not reach this handler, though
                // PerformOnSuccessResponse would fire for them.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                // The handler can receive null when the 200 response had no readable body, so it
                // must cope with a missing contract.
                handler(Response200);
            }

            /// <summary>
            /// Holds the error body of a 400 response. As with the other ResponseNNN slots, only
            /// the continuation fills it, and only when the body read as non-null.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 400 (BadRequest).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 400 (BadRequest).</params>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }

            /// <summary>
            /// Error slots exist only for 400, 401, 410 and 500. A 403 or 404 on the list call has
            /// no slot of its own and is reached through PerformDefault or
            /// PerformOnFailureResponse.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 500 (InternalServerError).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 500 (InternalServerError).</params>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 401 (Unauthorized).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 401 (Unauthorized).</params>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 410 (Gone).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 410 (Gone).</params>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }

            /// <summary>
            /// Classifies by integer value over the whole 2xx range, so codes without a named
            /// HttpStatusCode member count as success too. Examples: 204 and 299 give true, while
            /// 199 and 300 give false. A Responses object whose StatusCode was never set holds 0
            /// and counts as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return (code >= 200 && code < 300);
            }

            /// <summary>
            /// Executes the handler if the response is success response.
            /// </summary>
            /// <param name="handler">The handler to run if the response is a success response.</params>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This is independent of the PerformIfResponseIs methods. On a 200 response both
                // this handler and PerformIfResponseIs200 run if the caller registers both.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Executes the handler if the response is not success response.
            /// </summary>
            /// <param name="handler">The handler to run if the response is not a success response.</params>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Every non-2xx code counts as failure here, including 1xx and redirects.
                // Examples: 302 and 404 both reach the handler.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Executes the handler for any unhandled or unknown response codes.
            /// </summary>
            /// <param name="handler">The handler to run for any unhandled or unknown response codes</params>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Skips exactly the five statuses that have their own PerformIfResponseIs method
                // in this class, so it covers whatever those miss. Examples: a 404 or a 206
                // reaches the handler, while a 400 does not. It does not interact with the
                // success/failure handlers, so a 404 also fires PerformOnFailureResponse.
                if 
                (
                    (StatusCode == HttpStatusCode.OK) ||
                    (StatusCode == HttpStatusCode.BadRequest) ||
                    (StatusCode == HttpStatusCode.InternalServerError) ||
                    (StatusCode == HttpStatusCode.Unauthorized) ||
                    (StatusCode == HttpStatusCode.Gone)
                )
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// The HTTP status code for this response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Gets status messages.
        /// </summary>
        /// <param name="requestParameters">The parameters for the request.</param>
        public Task<GetStatusMessagesResponses> GetStatusMessages(GetStatusMessagesRequestParameters requestParameters)
        {
            // A null argument is rejected synchronously, before any URI is built or request sent,
            // so it never shows up as a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            // Exceptions raised while building the URI, headers or call are rethrown unchanged.
            // Examples are the ArgumentException for a missing session id, or anything CallAsync
            // throws before returning its task. The caller of GetStatusMessages sees them directly
            // rather than through the returned task.
            try
            {
                // One Responses object is created per call. The continuation captures it, fills it
                // in, and returns it as the task's result.
                var _responses = new GetStatusMessagesResponses();
                var _uri = requestParameters.GetUri(_WebServiceUtility);
                // The URI and headers are both computed here, before the call. Changing
                // requestParameters after GetStatusMessages returns therefore does not affect this
                // request.
                var _headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET carries no body, hence the null content argument.
                var _task = _WebServiceUtility.CallAsync(_uri, "GET", null, _headerParameters);

                // The continuation maps the raw response into _responses. With
                // ExecuteSynchronously it may run on the thread that completes the call.
                // TaskScheduler.Default keeps it off any scheduler of the caller's context.
                // CancellationToken.None means nothing here can cancel it once the call finishes.
                return _task.ContinueWith(t =>
                {
                    // A faulted call is rethrown as its own AggregateException, so the returned
                    // task faults with an AggregateException that wraps another. Awaiting it
                    // surfaces the inner AggregateException, not the original error directly. A
                    // cancelled call is not faulted, so it passes this check and reading t.Result
                    // below throws instead.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // The response is disposed when control leaves this block, on every return
                    // path. The headers and body are read into strings and deserialized inside it
                    // first.
                    using (var _response = t.Result)
                    {
                        // StatusCode is set before the switch. A status with no case, or a listed
                        // status whose body is null, still reports its code to the Perform
                        // methods.
                        _responses.StatusCode = _response.StatusCode;
                        statusCode = (int) _response.StatusCode;
                        // Each listed status reads the body once and deserializes it into its own
                        // slot. Any status that is not listed, such as 204 or 404, goes straight
                        // to the final return with only StatusCode set.
                        switch (statusCode)
                        {
                            case 200:
                                // Content-Range is captured before the body is read, so it is kept
                                // even when the body turns out to be null.
                                _responses.Content_Range = _response.GetHeader("Content-Range");
                                string _responsestring;
                                _responsestring = _response.ReadResponseAsString();
                                // A null body falls through to break and the final return, leaving
                                // Response200 null while StatusCode still says 200. An empty but
                                // non-null string goes on to CreateFromJson.
                                if (_responsestring != null)
                                {
                                    var _deserializedresponse = StatusMessagesDataContract.CreateFromJson(_responsestring);
                                    _responses.Response200 = _deserializedresponse;
                                    return _responses;
                                }
                                break;
                            // Error statuses carry an ErrorDataContract body and follow the same
                            // rule as the 200 case: deserialize when non-null, otherwise keep only
                            // the status.
                            case 400:
                                string _responsestring400;
                                _responsestring400 = _response.ReadResponseAsString();
                                if (_responsestring400 != null)
                                {
                                    var _deserializedresponse400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring400);
                                    _responses.Response400 = _deserializedresponse400;
                                    return _responses;
                                }
                                break;
                            case 500:
                                string _responsestring500;
                                _responsestring500 = _response.ReadResponseAsString();
                                if (_responsestring500 != null)
                                {
                                    var _deserializedresponse500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring500);
                                    _responses.Response500 = _deserializedresponse500;
                                    return _responses;
                                }
                                break;
                            case 401:
                                // Only the 401 case captures WWW-Authenticate. It is read before
                                // the body, so it survives a null body.
                                _responses.WWW_Authenticate = _response.GetHeader("WWW-Authenticate");
                                string _responsestring401;
                                _responsestring401 = _response.ReadResponseAsString();
                                if (_responsestring401 != null)
                                {
                                    var _deserializedresponse401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring401);
                                    _responses.Response401 = _deserializedresponse401;
                                    return _responses;
                                }
                                break;
                            case 410:
                                string _responsestring410;
                                _responsestring410 = _response.ReadResponseAsString();
                                if (_responsestring410 != null)
                                {
                                    var _deserializedresponse410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring410);
                                    _responses.Response410 = _deserializedresponse410;
                                    return _responses;
                                }
                                break;

                        }

                        // Reached for unlisted statuses and for listed statuses with a null body.
                        // The result then holds StatusCode and at most the header captured for its
                        // case.
                        return _responses;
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

        #endregion

        #region CreateStatusMessage

        /// <summary>
        /// A class that contains all parameters for CreateStatusMessage
        /// </summary>
        public class CreateStatusMessageRequestParameters
        {

            /// <summary>
            /// Uses the same collection path as the list call, with no item id, because a new
            /// message is posted to the collection. A missing or non-string session id throws
            /// ArgumentException before anything is sent.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId;
                sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string resource = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/status-messages", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(resource, GetQueryString());
            }

            /// <summary>
            /// Creation takes no query options, so the builder stays empty and this returns
            /// string.Empty every time. The method keeps the same shape as the other GetQueryString
            /// methods, which GetUri relies on.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Only the session's CSRF token and cookie go out. Creation has no Range header, and
            /// each header is omitted when the session lacks it as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var _headerParameters = new Dictionary<string, object>();
                var temp_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (temp_PELMEDEX_ICWS_CSRF_Token != null) { _headerParameters["PELMEDEX-ICWS-CSRF-Token"] = temp_PELMEDEX_ICWS_CSRF_Token; }
                var temp_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (temp_Cookie != null) { _headerParameters["Cookie"] = temp_Cookie; }
                return _headerParameters;
            }
        }

        /// <summary>
        /// A class that contains a possible response for the CreateStatusMessage method.
        /// </summary>
        public class CreateStatusMessageResponses
        {
            /// <summary>
            /// Set only on a 401 response, from the WWW-Authenticate header, and null for every
            /// other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// The deserialized 201 body, an UpdateOperationResultDataContract rather than the
            /// created message itself. It is null when the 201 body read as null.
            /// </summary>
            internal UpdateOperationResultDataContract Response201 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 201 (Created).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 201 (Created).</params>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Only 201 Created qualifies. A 200 from the server would not reach this handler,
                // but PerformOnSuccessResponse and PerformDefault would both fire for it.
                if (StatusCode != HttpStatusCode.Created)
                {
                    return;
                }
                handler(Response201);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 400 (BadRequest).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 400 (BadRequest).</params>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }

            /// <summary>
            /// Creation also maps 403 to an error slot, which the list operation does not have.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 403 (Forbidden).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 403 (Forbidden).</params>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                handler(Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 500 (InternalServerError).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 500 (InternalServerError).</params>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 401 (Unauthorized).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 401 (Unauthorized).</params>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 410 (Gone).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 410 (Gone).</params>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }

            /// <summary>
            /// Same 2xx rule as in the other response classes. Example: 201 gives true, so
            /// PerformOnSuccessResponse fires alongside PerformIfResponseIs201.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return (code >= 200 && code < 300);
            }

            /// <summary>
            /// Executes the handler if the response is success response.
            /// </summary>
            /// <param name="handler">The handler to run if the response is a success response.</params>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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
            /// Executes the handler if the response is not success response.
            /// </summary>
            /// <param name="handler">The handler to run if the response is not a success response.</params>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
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
            /// Executes the handler for any unhandled or unknown response codes.
            /// </summary>
            /// <param name="handler">The handler to run for any unhandled or unknown response codes</params>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The excluded set here includes 201 and 403 and omits 200. A 200 or 404 on a
                // create call therefore reaches this handler.
                if 
                (
                    (StatusCode == HttpStatusCode.Created) ||
                    (StatusCode == HttpStatusCode.BadRequest) ||
                    (StatusCode == HttpStatusCode.Forbidden) ||
                    (StatusCode == HttpStatusCode.InternalServerError) ||
                    (StatusCode == HttpStatusCode.Unauthorized) ||
                    (StatusCode == HttpStatusCode.Gone)
                )
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// The HTTP status code for this response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Creates a status message.
        /// </summary>
        /// <param name="requestParameters">The parameters for the request.</param>
        /// <param name="request">The request object.</param>
        public Task<CreateStatusMessageResponses> CreateStatusMessage(CreateStatusMessageRequestParameters requestParameters, StatusMessageDataContract request)
        {
            // Both arguments are checked synchronously. The parameters object is needed for the
            // URI and headers, and the request is needed for the body.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // Without a request there is nothing to serialize, so the call is refused before any
            // network activity.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Records the integer status inside the continuation, alongside the StatusCode written
            // into _responses.
            int statusCode = -1;
            try
            {
                var _responses = new CreateStatusMessageResponses();
                var _uri = requestParameters.GetUri(_WebServiceUtility);
                var _headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // request.SerializeToJson() runs here, before the call starts. A serialization
                // error is therefore thrown synchronously from CreateStatusMessage, not through
                // the task. Later edits to request do not change what was sent.
                var _task = _WebServiceUtility.CallAsync(_uri, "POST", request.SerializeToJson(), _headerParameters);

                return _task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // As in GetStatusMessages, a faulted call faults the returned task with a
                        // nested AggregateException.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    using (var _response = t.Result)
                    {
                        // StatusCode is recorded first, so every status, listed or not, is visible
                        // to the Perform methods.
                        _responses.StatusCode = _response.StatusCode;
                        statusCode = (int) _response.StatusCode;
                        // The handled success case is 201, not 200. Any 2xx other than 201 ends
                        // with only StatusCode set.
                        switch (statusCode)
                        {
                            case 201:
                                string _responsestring;
                                _responsestring = _response.ReadResponseAsString();
                                // A null 201 body leaves Response201 null. PerformIfResponseIs201
                                // then passes null to its handler.
                                if (_responsestring != null)
                                {
                                    var _deserializedresponse = UpdateOperationResultDataContract.CreateFromJson(_responsestring);
                                    _responses.Response201 = _deserializedresponse;
                                    return _responses;
                                }
                                break;
                            case 400:
                                string _responsestring400;
                                _responsestring400 = _response.ReadResponseAsString();
                                if (_responsestring400 != null)
                                {
                                    var _deserializedresponse400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring400);
                                    _responses.Response400 = _deserializedresponse400;
                                    return _responses;
                                }
                                break;
                            // Creation maps 403 to its own slot. The body is read and deserialized
                            // exactly as for the other error statuses.
                            case 403:
                                string _responsestring403;
                                _responsestring403 = _response.ReadResponseAsString();
                                if (_responsestring403 != null)
                                {
                                    var _deserializedresponse403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring403);
                                    _responses.Response403 = _deserializedresponse403;
                                    return _responses;
                                }
                                break;
                            case 500:
                                string _responsestring500;
                                _responsestring500 = _response.ReadResponseAsString();
                                if (_responsestring500 != null)
                                {
                                    var _deserializedresponse500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring500);
                                    _responses.Response500 = _deserializedresponse500;
                                    return _responses;
                                }
                                break;
                            case 401:
                                // WWW-Authenticate is captured only in the 401 case, before the
                                // body is read.
                                _responses.WWW_Authenticate = _response.GetHeader("WWW-Authenticate");
                                string _responsestring401;
                                _responsestring401 = _response.ReadResponseAsString();
                                if (_responsestring401 != null)
                                {
                                    var _deserializedresponse401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring401);
                                    _responses.Response401 = _deserializedresponse401;
                                    return _responses;
                                }
                                break;
                            case 410:
                                string _responsestring410;
                                _responsestring410 = _response.ReadResponseAsString();
                                if (_responsestring410 != null)
                                {
                                    var _deserializedresponse410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring410);
                                    _responses.Response410 = _deserializedresponse410;
                                    return _responses;
                                }
                                break;

                        }

                        // Reached for unlisted statuses and null bodies. The returned object still
                        // carries StatusCode.
                        return _responses;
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

        #endregion

        #region GetStatusMessage

        /// <summary>
        /// A class that contains all parameters for GetStatusMessage
        /// </summary>
        public class GetStatusMessageRequestParameters
        {
            /// <summary>
            /// Required. GetUri throws ArgumentException when it is null. It is escaped into the
            /// last path segment, so an id containing '/' stays a single segment.
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// The fields to include in the results
            /// </summary>
            public string Select { get; set; }
            /// <summary>
            /// The rights filter flag, if any.
            /// </summary>
            public string RightsFilter { get; set; }
            /// <summary>
            /// The multi language flag.
            /// </summary>
            public string MultiLanguage { get; set; }

            /// <summary>
            /// Checks the session id before the item id, so with both missing the exception names
            /// "sessionId". Example: session "abc" with Id "x/1" gives
            /// "/icws/abc/configuration/status-messages/x%2F1".
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId;
                sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string id;
                id = Id;
                if (id == null)
                {
                    // As with the session id, this is thrown synchronously from GetStatusMessage,
                    // so no request is made.
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                string resource = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/status-messages/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(resource, GetQueryString());
            }

            /// <summary>
            /// Same prefix-and-trim scheme as the list query, but a single item only takes select,
            /// rightsFilter and multiLanguage. Example: with only MultiLanguage = "true" set, the
            /// builder holds "&amp;multiLanguage=true" and returns "multiLanguage=true".
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();
                var select = Select;
                if (select != null) { queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(select)); }
                var rightsFilter = RightsFilter;
                if (rightsFilter != null) { queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter)); }
                var multiLanguage = MultiLanguage;
                if (multiLanguage != null) { queryStringBuilder.AppendFormat("&multiLanguage={0}", Uri.EscapeDataString(multiLanguage)); }
                // An empty builder returns string.Empty instead of calling ToString(1, -1).
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Sends the session's CSRF token and cookie when they are present as strings. There is
            /// no Range header for a single item.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var _headerParameters = new Dictionary<string, object>();
                var temp_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (temp_PELMEDEX_ICWS_CSRF_Token != null) { _headerParameters["PELMEDEX-ICWS-CSRF-Token"] = temp_PELMEDEX_ICWS_CSRF_Token; }
                var temp_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (temp_Cookie != null) { _headerParameters["Cookie"] = temp_Cookie; }
                return _headerParameters;
            }
        }

        /// <summary>
        /// A class that contains a possible response for the GetStatusMessage method.
        /// </summary>
        public class GetStatusMessageResponses
        {
            /// <summary>
            /// Filled only for a 401 response from the WWW-Authenticate header, and null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// A single StatusMessageDataContract, unlike the list call's
            /// StatusMessagesDataContract. It is null when the 200 body read as null.
            /// </summary>
            internal StatusMessageDataContract Response200 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 200 (OK).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 200 (OK).</params>
            public void PerformIfResponseIs200(Action<StatusMessageDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Matches only 200 exactly. Other 2xx codes are left to PerformOnSuccessResponse
                // or PerformDefault.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                handler(Response200);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 400 (BadRequest).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 400 (BadRequest).</params>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 403 (Forbidden).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 403 (Forbidden).</params>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                handler(Response403);
            }

            /// <summary>
            /// A single-item read can report 404 for an unknown Id, so this class has a slot for
            /// it, which the list response does not.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 404 (NotFound).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 404 (NotFound).</params>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Runs only for 404. The handler receives the deserialized error, or null when the
                // 404 body was null.
                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 500 (InternalServerError).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 500 (InternalServerError).</params>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 401 (Unauthorized).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 401 (Unauthorized).</params>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 410 (Gone).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 410 (Gone).</params>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }

            /// <summary>
            /// Same 2xx rule as in the other response classes, by integer value.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return (code >= 200 && code < 300);
            }

            /// <summary>
            /// Executes the handler if the response is success response.
            /// </summary>
            /// <param name="handler">The handler to run if the response is a success response.</params>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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
            /// Executes the handler if the response is not success response.
            /// </summary>
            /// <param name="handler">The handler to run if the response is not a success response.</params>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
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
            /// Executes the handler for any unhandled or unknown response codes.
            /// </summary>
            /// <param name="handler">The handler to run for any unhandled or unknown response codes</params>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Excludes all seven statuses that have a PerformIfResponseIs method here. A 204
                // or a 302 reaches the handler.
                if 
                (
                    (StatusCode == HttpStatusCode.OK) ||
                    (StatusCode == HttpStatusCode.BadRequest) ||
                    (StatusCode == HttpStatusCode.Forbidden) ||
                    (StatusCode == HttpStatusCode.NotFound) ||
                    (StatusCode == HttpStatusCode.InternalServerError) ||
                    (StatusCode == HttpStatusCode.Unauthorized) ||
                    (StatusCode == HttpStatusCode.Gone)
                )
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// The HTTP status code for this response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Gets the specified status message.
        /// </summary>
        /// <param name="requestParameters">The parameters for the request.</param>
        public Task<GetStatusMessageResponses> GetStatusMessage(GetStatusMessageRequestParameters requestParameters)
        {
            // A null parameters object is rejected synchronously. A null Id is caught later in
            // GetUri, also synchronously.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                var _responses = new GetStatusMessageResponses();
                // GetUri validates the session id and Id here. Either ArgumentException escapes
                // before CallAsync is reached.
                var _uri = requestParameters.GetUri(_WebServiceUtility);
                var _headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET for one item, without a body. The query string carries the select,
                // rightsFilter and multiLanguage options.
                var _task = _WebServiceUtility.CallAsync(_uri, "GET", null, _headerParameters);

                return _task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted call faults the returned task, with the call's
                        // AggregateException wrapped in another.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    using (var _response = t.Result)
                    {
                        // StatusCode is set before the switch, so even unlisted codes such as 204
                        // are reported.
                        _responses.StatusCode = _response.StatusCode;
                        statusCode = (int) _response.StatusCode;
                        // Seven statuses are listed, 200 plus six error codes. Each deserializes a
                        // non-null body into its slot and returns at once.
                        switch (statusCode)
                        {
                            case 200:
                                string _responsestring;
                                _responsestring = _response.ReadResponseAsString();
                                if (_responsestring != null)
                                {
                                    var _deserializedresponse = StatusMessageDataContract.CreateFromJson(_responsestring);
                                    _responses.Response200 = _deserializedresponse;
                                    return _responses;
                                }
                                break;
                            case 400:
                                string _responsestring400;
                                _responsestring400 = _response.ReadResponseAsString();
                                if (_responsestring400 != null)
                                {
                                    var _deserializedresponse400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring400);
                                    _responses.Response400 = _deserializedresponse400;
                                    return _responses;
                                }
                                break;
                            case 403:
                                string _responsestring403;
                                _responsestring403 = _response.ReadResponseAsString();
                                if (_responsestring403 != null)
                                {
                                    var _deserializedresponse403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring403);
                                    _responses.Response403 = _deserializedresponse403;
                                    return _responses;
                                }
                                break;
                            // The 404 error body goes into Response404 when it is non-null.
                            // Otherwise only the status is kept.
                            case 404:
                                string _responsestring404;
                                _responsestring404 = _response.ReadResponseAsString();
                                if (_responsestring404 != null)
                                {
                                    var _deserializedresponse404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring404);
                                    _responses.Response404 = _deserializedresponse404;
                                    return _responses;
                                }
                                break;
                            case 500:
                                string _responsestring500;
                                _responsestring500 = _response.ReadResponseAsString();
                                if (_responsestring500 != null)
                                {
                                    var _deserializedresponse500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring500);
                                    _responses.Response500 = _deserializedresponse500;
                                    return _responses;
                                }
                                break;
                            case 401:
                                // The WWW-Authenticate header is taken before the body, so a 401
                                // with an empty body still exposes it.
                                _responses.WWW_Authenticate = _response.GetHeader("WWW-Authenticate");
                                string _responsestring401;
                                _responsestring401 = _response.ReadResponseAsString();
                                if (_responsestring401 != null)
                                {
                                    var _deserializedresponse401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring401);
                                    _responses.Response401 = _deserializedresponse401;
                                    return _responses;
                                }
                                break;
                            case 410:
                                string _responsestring410;
                                _responsestring410 = _response.ReadResponseAsString();
                                if (_responsestring410 != null)
                                {
                                    var _deserializedresponse410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring410);
                                    _responses.Response410 = _deserializedresponse410;
                                    return _responses;
                                }
                                break;

                        }

                        // Reached for unlisted statuses and null bodies, with StatusCode set and
                        // any body slot left null.
                        return _responses;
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

        #endregion

        #region DeleteStatusMessage

        /// <summary>
        /// A class that contains all parameters for DeleteStatusMessage
        /// </summary>
        public class DeleteStatusMessageRequestParameters
        {
            /// <summary>
            /// Required. A null Id makes GetUri throw ArgumentException before the delete is sent.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Targets the same item path as GetStatusMessage, with both the session id and Id
            /// escaped. The session id is checked first.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId;
                sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string id;
                id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                string resource = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/status-messages/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(resource, GetQueryString());
            }

            /// <summary>
            /// Deletion takes no query options, so this returns string.Empty every time.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Sends only the session's CSRF token and cookie, each omitted when absent or not a
            /// string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var _headerParameters = new Dictionary<string, object>();
                var temp_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (temp_PELMEDEX_ICWS_CSRF_Token != null) { _headerParameters["PELMEDEX-ICWS-CSRF-Token"] = temp_PELMEDEX_ICWS_CSRF_Token; }
                var temp_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (temp_Cookie != null) { _headerParameters["Cookie"] = temp_Cookie; }
                return _headerParameters;
            }
        }

        /// <summary>
        /// A class that contains a possible response for the DeleteStatusMessage method.
        /// </summary>
        public class DeleteStatusMessageResponses
        {
            /// <summary>
            /// Set only for a 401 response, and null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Executes the handler if the response code is 204 (NoContent).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 204 (NoContent).</params>
            public void PerformIfResponseIs204(Action handler)
            {
                // A null handler is ignored, as in the other Perform methods.
                if (handler == null)
                {
                    return;
                }
                // Success for a delete is 204 with no body, so the handler takes no argument and
                // there is no Response204 slot. A 200 would not reach it.
                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Holds the 403 error body when it was non-null. It stays null otherwise.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 403 (Forbidden).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 403 (Forbidden).</params>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                handler(Response403);
            }

            /// <summary>
            /// An unknown Id can come back as 404, and this slot holds its error body.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 404 (NotFound).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 404 (NotFound).</params>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 500 (InternalServerError).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 500 (InternalServerError).</params>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 400 (BadRequest).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 400 (BadRequest).</params>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 401 (Unauthorized).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 401 (Unauthorized).</params>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 410 (Gone).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 410 (Gone).</params>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }

            /// <summary>
            /// Same 2xx rule as elsewhere. Example: 204 gives true, so PerformOnSuccessResponse
            /// fires alongside PerformIfResponseIs204.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return (code >= 200 && code < 300);
            }

            /// <summary>
            /// Executes the handler if the response is success response.
            /// </summary>
            /// <param name="handler">The handler to run if the response is a success response.</params>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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
            /// Executes the handler if the response is not success response.
            /// </summary>
            /// <param name="handler">The handler to run if the response is not a success response.</params>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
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
            /// Executes the handler for any unhandled or unknown response codes.
            /// </summary>
            /// <param name="handler">The handler to run for any unhandled or unknown response codes</params>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The excluded set includes 204, because PerformIfResponseIs204 covers it. A 200
                // on delete therefore reaches this handler.
                if 
                (
                    (StatusCode == HttpStatusCode.NoContent) ||
                    (StatusCode == HttpStatusCode.Forbidden) ||
                    (StatusCode == HttpStatusCode.NotFound) ||
                    (StatusCode == HttpStatusCode.InternalServerError) ||
                    (StatusCode == HttpStatusCode.BadRequest) ||
                    (StatusCode == HttpStatusCode.Unauthorized) ||
                    (StatusCode == HttpStatusCode.Gone)
                )
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// The HTTP status code for this response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Deletes the specified status message.
        /// </summary>
        /// <param name="requestParameters">The parameters for the request.</param>
        public Task<DeleteStatusMessageResponses> DeleteStatusMessage(DeleteStatusMessageRequestParameters requestParameters)
        {
            // A null parameters object is rejected synchronously, before any URI is built.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                var _responses = new DeleteStatusMessageResponses();
                // Validates the session id and Id. A missing value throws here, outside the
                // returned task.
                var _uri = requestParameters.GetUri(_WebServiceUtility);
                var _headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE sends no body, hence the null content.
                var _task = _WebServiceUtility.CallAsync(_uri, "DELETE", null, _headerParameters);

                return _task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted call faults the returned task, with the call's
                        // AggregateException wrapped in another.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    using (var _response = t.Result)
                    {
                        // The status is recorded first. That matters most for 204, which has no
                        // case and is identified by StatusCode alone.
                        _responses.StatusCode = _response.StatusCode;
                        statusCode = (int) _response.StatusCode;
                        // There is no case for 204. A successful delete reads no body and returns
                        // _responses with only StatusCode set, which is all PerformIfResponseIs204
                        // checks.
                        switch (statusCode)
                        {
                            // The 403 body goes into Response403 when it is non-null. Otherwise
                            // the status alone is returned.
                            case 403:
                                string _responsestring;
                                _responsestring = _response.ReadResponseAsString();
                                if (_responsestring != null)
                                {
                                    var _deserializedresponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring);
                                    _responses.Response403 = _deserializedresponse;
                                    return _responses;
                                }
                                break;
                            case 404:
                                string _responsestring404;
                                _responsestring404 = _response.ReadResponseAsString();
                                if (_responsestring404 != null)
                                {
                                    var _deserializedresponse404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring404);
                                    _responses.Response404 = _deserializedresponse404;
                                    return _responses;
                                }
                                break;
                            case 500:
                                string _responsestring500;
                                _responsestring500 = _response.ReadResponseAsString();
                                if (_responsestring500 != null)
                                {
                                    var _deserializedresponse500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring500);
                                    _responses.Response500 = _deserializedresponse500;
                                    return _responses;
                                }
                                break;
                            case 400:
                                string _responsestring400;
                                _responsestring400 = _response.ReadResponseAsString();
                                if (_responsestring400 != null)
                                {
                                    var _deserializedresponse400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring400);
                                    _responses.Response400 = _deserializedresponse400;
                                    return _responses;
                                }
                                break;
                            case 401:
                                // Only the 401 case captures WWW-Authenticate, before the body is
                                // read.
                                _responses.WWW_Authenticate = _response.GetHeader("WWW-Authenticate");
                                string _responsestring401;
                                _responsestring401 = _response.ReadResponseAsString();
                                if (_responsestring401 != null)
                                {
                                    var _deserializedresponse401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring401);
                                    _responses.Response401 = _deserializedresponse401;
                                    return _responses;
                                }
                                break;
                            case 410:
                                string _responsestring410;
                                _responsestring410 = _response.ReadResponseAsString();
                                if (_responsestring410 != null)
                                {
                                    var _deserializedresponse410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring410);
                                    _responses.Response410 = _deserializedresponse410;
                                    return _responses;
                                }
                                break;

                        }

                        // Reached for 204, for other unlisted codes and for null bodies.
                        return _responses;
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

        #endregion

        #region UpdateStatusMessage

        /// <summary>
        /// A class that contains all parameters for UpdateStatusMessage
        /// </summary>
        public class UpdateStatusMessageRequestParameters
        {
            /// <summary>
            /// Required. A null Id makes GetUri throw ArgumentException before the PUT is sent.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Targets the same item path as GetStatusMessage and DeleteStatusMessage, checking the
            /// session id first and then the Id.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId;
                sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string id;
                id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                string resource = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/status-messages/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(resource, GetQueryString());
            }

            /// <summary>
            /// Updating takes no query options, so the result is string.Empty every time.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Sends the session's CSRF token and cookie when present as strings. There is no Range
            /// header for an update.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var _headerParameters = new Dictionary<string, object>();
                var temp_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (temp_PELMEDEX_ICWS_CSRF_Token != null) { _headerParameters["PELMEDEX-ICWS-CSRF-Token"] = temp_PELMEDEX_ICWS_CSRF_Token; }
                var temp_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (temp_Cookie != null) { _headerParameters["Cookie"] = temp_Cookie; }
                return _headerParameters;
            }
        }

        /// <summary>
        /// A class that contains a possible response for the UpdateStatusMessage method.
        /// </summary>
        public class UpdateStatusMessageResponses
        {
            /// <summary>
            /// Filled from the WWW-Authenticate header on a 401 response only.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// The 200 body here is an UpdateOperationResultDataContract, the same type creation
            /// returns on 201, not the updated message. It is null when the body read as null.
            /// </summary>
            internal UpdateOperationResultDataContract Response200 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 200 (OK).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 200 (OK).</params>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Only 200 qualifies. A 204 from an update would have no slot and would reach
                // PerformDefault instead.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                handler(Response200);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 400 (BadRequest).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 400 (BadRequest).</params>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 403 (Forbidden).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 403 (Forbidden).</params>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                handler(Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 404 (NotFound).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 404 (NotFound).</params>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 500 (InternalServerError).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 500 (InternalServerError).</params>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 401 (Unauthorized).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 401 (Unauthorized).</params>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Executes the handler if the response code is 410 (Gone).
            /// </summary>
            /// <param name="handler">The handler to run if the response code is 410 (Gone).</params>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }

            /// <summary>
            /// Same 2xx rule as the other response classes. Example: 200 gives true and 404 gives
            /// false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return (code >= 200 && code < 300);
            }

            /// <summary>
            /// Executes the handler if the response is success response.
            /// </summary>
            /// <param name="handler">The handler to run if the response is a success response.</params>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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
            /// Executes the handler if the response is not success response.
            /// </summary>
            /// <param name="handler">The handler to run if the response is not a success response.</params>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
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
            /// Executes the handler for any unhandled or unknown response codes.
            /// </summary>
            /// <param name="handler">The handler to run for any unhandled or unknown response codes</params>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Excludes the seven statuses that have their own handlers here. A 201 or 204 on
                // an update reaches this handler.
                if 
                (
                    (StatusCode == HttpStatusCode.OK) ||
                    (StatusCode == HttpStatusCode.BadRequest) ||
                    (StatusCode == HttpStatusCode.Forbidden) ||
                    (StatusCode == HttpStatusCode.NotFound) ||
                    (StatusCode == HttpStatusCode.InternalServerError) ||
                    (StatusCode == HttpStatusCode.Unauthorized) ||
                    (StatusCode == HttpStatusCode.Gone)
                )
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// The HTTP status code for this response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Updates a status message.
        /// </summary>
        /// <param name="requestParameters">The parameters for the request.</param>
        /// <param name="request">The request object.</param>
        public Task<UpdateStatusMessageResponses> UpdateStatusMessage(UpdateStatusMessageRequestParameters requestParameters, StatusMessageDataContract request)
        {
            // Both arguments are required and checked synchronously, before the URI, headers or
            // body are built.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // The request supplies the JSON body, so a null one is refused before any network
            // activity.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            int statusCode = -1;
            try
            {
                var _responses = new UpdateStatusMessageResponses();
                // GetUri throws ArgumentException here for a missing session id or Id, outside the
                // returned task.
                var _uri = requestParameters.GetUri(_WebServiceUtility);
                var _headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The PUT body is the request serialized here, once, before the call. Edits to
                // request after this line do not change what is sent.
                var _task = _WebServiceUtility.CallAsync(_uri, "PUT", request.SerializeToJson(), _headerParameters);

                return _task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted call faults the returned task, with the call's
                        // AggregateException wrapped in another.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    using (var _response = t.Result)
                    {
                        // StatusCode is recorded before the switch, so unlisted statuses still
                        // report their code.
                        _responses.StatusCode = _response.StatusCode;
                        statusCode = (int) _response.StatusCode;
                        // Handles 200 and six error statuses, each deserializing a non-null body
                        // into its slot. Any other code ends at the final return with only
                        // StatusCode set.
                        switch (statusCode)
                        {
                            case 200:
                                string _responsestring;
                                _responsestring = _response.ReadResponseAsString();
                                // A null 200 body leaves Response200 null while StatusCode stays
                                // 200, and PerformIfResponseIs200 then passes null to its handler.
                                if (_responsestring != null)
                                {
                                    var _deserializedresponse = UpdateOperationResultDataContract.CreateFromJson(_responsestring);
                                    _responses.Response200 = _deserializedresponse;
                                    return _responses;
                                }
                                break;
                            case 400:
                                string _responsestring400;
                                _responsestring400 = _response.ReadResponseAsString();
                                if (_responsestring400 != null)
                                {
                                    var _deserializedresponse400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring400);
                                    _responses.Response400 = _deserializedresponse400;
                                    return _responses;
                                }
                                break;
                            case 403:
                                string _responsestring403;
                                _responsestring403 = _response.ReadResponseAsString();
                                if (_responsestring403 != null)
                                {
                                    var _deserializedresponse403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring403);
                                    _responses.Response403 = _deserializedresponse403;
                                    return _responses;
                                }
                                break;
                            case 404:
                                string _responsestring404;
                                _responsestring404 = _response.ReadResponseAsString();
                                if (_responsestring404 != null)
                                {
                                    var _deserializedresponse404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring404);
                                    _responses.Response404 = _deserializedresponse404;
                                    return _responses;
                                }
                                break;
                            case 500:
                                string _responsestring500;
                                _responsestring500 = _response.ReadResponseAsString();
                                if (_responsestring500 != null)
                                {
                                    var _deserializedresponse500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring500);
                                    _responses.Response500 = _deserializedresponse500;
                                    return _responses;
                                }
                                break;
                            case 401:
                                // WWW-Authenticate is captured in the 401 case only, before the
                                // body is read.
                                _responses.WWW_Authenticate = _response.GetHeader("WWW-Authenticate");
                                string _responsestring401;
                                _responsestring401 = _response.ReadResponseAsString();
                                if (_responsestring401 != null)
                                {
                                    var _deserializedresponse401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring401);
                                    _responses.Response401 = _deserializedresponse401;
                                    return _responses;
                                }
                                break;
                            case 410:
                                string _responsestring410;
                                _responsestring410 = _response.ReadResponseAsString();
                                if (_responsestring410 != null)
                                {
                                    var _deserializedresponse410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_responsestring410);
                                    _responses.Response410 = _deserializedresponse410;
                                    return _responses;
                                }
                                break;

                        }

                        // Reached for unlisted statuses and null bodies. The caller still sees
                        // StatusCode through the Perform methods.
                        return _responses;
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

        #endregion
    }
}
