using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    /// <summary>
    /// Issues GET requests against the configuration sip-bridges endpoints and maps each expected
    /// HTTP status to a typed entity on a responses object instead of throwing for error statuses.
    /// </summary>
    public class SipBridgesResource : IResource
    {
        // Private Fields
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Creates an instance of the class.
        /// </summary>
        /// <param name="webServiceUtility"></param>
        public SipBridgesResource(IWebServiceUtility webServiceUtility)
        {
            // The utility supplies session values, URI construction and the HTTP call, so every
            // request depends on the session state it holds.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Invokes the operation 'getSipBridges'.
        /// </summary>
        /// <param name="requestParameters">Defines method parameters.</param>
        public Task<GetSipBridgesResponses> GetSipBridges(GetSipBridgesRequestParameters requestParameters)
        {
            // Null is rejected synchronously, so the caller sees an exception thrown directly
            // rather than a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Holds the numeric status so the switch can match on integer codes; it stays -1 until
            // a response arrives.
            int statusCode = -1;

            try
            {
                GetSipBridgesResponses responses = new GetSipBridgesResponses();
                // The URI and headers are built before the call is issued, so a missing sessionId
                // throws synchronously from this method instead of faulting the returned task.
                var webServiceUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var webServiceResponseTask = _WebServiceUtility.CallAsync(webServiceUri, "GET", null, headerParameters);

                // The continuation runs synchronously on the thread that completes the call, using
                // the default scheduler, so any captured synchronization context is ignored. No
                // cancellation token is passed, so once the call is issued the continuation always
                // runs.
                return webServiceResponseTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted call is rethrown from inside the continuation, so the returned
                        // task faults with an AggregateException that wraps the original one, and
                        // the caller must unwrap two levels to reach the root cause.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block exits, so every header and body
                    // value must be copied into the responses object before returning; nothing
                    // read afterward from webServiceResponse would be valid.
                    using (var webServiceResponse = t.Result)
                    {
                        // StatusCode is set before the switch, so even an unlisted status or an
                        // empty body yields a responses object whose status is correct and whose
                        // entity properties stay null.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            case 200:
                                // Content-Range is read before the body and only for 200, so for
                                // every other status it stays null.
                                responses.Content_Range = webServiceResponse.GetHeader("Content-Range");

                                string content0 = webServiceResponse.ReadResponseAsString();
                                // A null body falls through to the final return with Response200
                                // left null, so a 200 handler can receive null even though the
                                // status matches.
                                if (content0 != null)
                                {
                                    SipBridgesDataContract value0 = SipBridgesDataContract.CreateFromJson(content0);
                                    responses.Response200 = value0;
                                    return responses;
                                }
                                break;
                            case 400:
                                string content1 = webServiceResponse.ReadResponseAsString();
                                if (content1 != null)
                                {
                                    ErrorDataContract value1 = ErrorDataContract.CreateFromJson(content1);
                                    responses.Response400 = value1;
                                    return responses;
                                }
                                break;
                            case 401:
                                // WWW-Authenticate is captured only on 401 and before the body is
                                // read; for other statuses it stays null.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

                                string content2 = webServiceResponse.ReadResponseAsString();
                                if (content2 != null)
                                {
                                    ErrorDataContract value2 = ErrorDataContract.CreateFromJson(content2);
                                    responses.Response401 = value2;
                                    return responses;
                                }
                                break;
                            case 500:
                                string content3 = webServiceResponse.ReadResponseAsString();
                                if (content3 != null)
                                {
                                    ErrorDataContract value3 = ErrorDataContract.CreateFromJson(content3);
                                    responses.Response500 = value3;
                                    return responses;
                                }
                                break;
                            case 410:
                                string content4 = webServiceResponse.ReadResponseAsString();
                                if (content4 != null)
                                {
                                    ErrorDataContract value4 = ErrorDataContract.CreateFromJson(content4);
                                    responses.Response410 = value4;
                                    return responses;
                                }
                                break;
                        }
                        // Any status not listed above, such as 403 or 404 for this operation,
                        // returns here with only StatusCode set; callers see it through
                        // PerformDefault or PerformOnFailureResponse.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Invokes the operation 'getSipBridge'.
        /// </summary>
        /// <param name="requestParameters">Defines method parameters.</param>
        public Task<GetSipBridgeResponses> GetSipBridge(GetSipBridgeRequestParameters requestParameters)
        {
            // Null is rejected before any task exists, so the caller sees a thrown exception
            // rather than a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Holds the numeric status for the switch; it stays -1 until a response arrives.
            int statusCode = -1;

            try
            {
                GetSipBridgeResponses responses = new GetSipBridgeResponses();
                // A missing sessionId or Id throws here, synchronously, before any request is
                // sent.
                var webServiceUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var webServiceResponseTask = _WebServiceUtility.CallAsync(webServiceUri, "GET", null, headerParameters);

                // The continuation runs synchronously on the completing thread under the default
                // scheduler, ignoring any captured synchronization context, and it cannot be
                // cancelled.
                return webServiceResponseTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrowing the call's exception here faults the returned task with an
                        // AggregateException around the original AggregateException.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // Headers and the body are read inside this block because the response is
                    // disposed on exit.
                    using (var webServiceResponse = t.Result)
                    {
                        // The status is recorded first so that unlisted codes and empty bodies
                        // still return a responses object with the right StatusCode and null
                        // entities.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            case 200:
                                string content0 = webServiceResponse.ReadResponseAsString();
                                // A null body leaves Response200 null, so PerformIfResponseIs200
                                // may pass null to its handler.
                                if (content0 != null)
                                {
                                    SipBridgeDataContract value0 = SipBridgeDataContract.CreateFromJson(content0);
                                    responses.Response200 = value0;
                                    return responses;
                                }
                                break;
                            case 400:
                                string content1 = webServiceResponse.ReadResponseAsString();
                                if (content1 != null)
                                {
                                    ErrorDataContract value1 = ErrorDataContract.CreateFromJson(content1);
                                    responses.Response400 = value1;
                                    return responses;
                                }
                                break;
                            case 403:
                                string content2 = webServiceResponse.ReadResponseAsString();
                                if (content2 != null)
                                {
                                    ErrorDataContract value2 = ErrorDataContract.CreateFromJson(content2);
                                    responses.Response403 = value2;
                                    return responses;
                                }
                                break;
                            case 404:
                                string content3 = webServiceResponse.ReadResponseAsString();
                                if (content3 != null)
                                {
                                    ErrorDataContract value3 = ErrorDataContract.CreateFromJson(content3);
                                    responses.Response404 = value3;
                                    return responses;
                                }
                                break;
                            case 500:
                                string content4 = webServiceResponse.ReadResponseAsString();
                                if (content4 != null)
                                {
                                    ErrorDataContract value4 = ErrorDataContract.CreateFromJson(content4);
                                    responses.Response500 = value4;
                                    return responses;
                                }
                                break;
                            case 401:
                                // WWW-Authenticate is captured only for 401 responses, so it stays
                                // null for every other status.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

                                string content5 = webServiceResponse.ReadResponseAsString();
                                if (content5 != null)
                                {
                                    ErrorDataContract value5 = ErrorDataContract.CreateFromJson(content5);
                                    responses.Response401 = value5;
                                    return responses;
                                }
                                break;
                            case 410:
                                string content6 = webServiceResponse.ReadResponseAsString();
                                if (content6 != null)
                                {
                                    ErrorDataContract value6 = ErrorDataContract.CreateFromJson(content6);
                                    responses.Response410 = value6;
                                    return responses;
                                }
                                break;
                        }
                        // Statuses not listed above return here with only StatusCode set, so they
                        // reach callers only through PerformDefault or PerformOnFailureResponse.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Defines parameters for <see cref="SipBridgesResource"/>'s method 'GetSipBridges'.
        /// </summary>
        public class GetSipBridgesRequestParameters
        {
            /// <summary>
            /// Gets or sets the value for the string 'Range' header parameter.
            /// </summary>
            public RangeParameter Range { get; set; }

            /// <summary>
            /// Gets or sets the 'select' query parameter.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Gets or sets the 'where' query parameter.
            /// </summary>
            public string Where { get; set; }

            /// <summary>
            /// Gets or sets the 'orderBy' query parameter.
            /// </summary>
            public string OrderBy { get; set; }

            /// <summary>
            /// Gets or sets the 'rightsFilter' query parameter.
            /// </summary>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Gets the URI for this REST API request.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                // The session parameter must be a string; a missing value and a value of another
                // type are both rejected with the same exception.
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The session id is escaped as one path segment, so characters such as '/' cannot
                // add extra segments; invariant culture keeps the formatting independent of the
                // current locale.
                var urlPath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/sip-bridges", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(urlPath, GetQueryString());
            }

            /// <summary>
            /// Gets the query string for this REST API Request.
            /// </summary>
            private string GetQueryString()
            {
                StringBuilder queryBuilder = new StringBuilder();

                string select = Select;
                // Only null omits the parameter; an empty string is still sent as "select=" with
                // no value.
                if (select != null)
                {
                    // Values are percent-escaped, so '&' or '=' inside a filter expression cannot
                    // split or add query parameters.
                    queryBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }

                string where = Where;
                if (where != null)
                {
                    queryBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(where));
                }

                string orderBy = OrderBy;
                if (orderBy != null)
                {
                    queryBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
                }

                string rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    queryBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }

                // Each parameter is appended with a leading '&', so the first character is always
                // a separator and is dropped here; with select=a and orderBy=b the builder holds
                // "&select=a&orderBy=b" (19 characters) and "select=a&orderBy=b" is returned. When
                // no parameter is set, the builder is empty and an empty query string is returned
                // rather than a lone '&'.
                return queryBuilder.Length > 0 ? queryBuilder.ToString(1, queryBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Gets the headers for this REST API Request.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var dictionary = new Dictionary<string, object>();

                // The CSRF token and cookie are forwarded only when the session holds them as
                // strings; a missing value or a value of another type is silently left out rather
                // than rejected.
                string cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                {
                    dictionary["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                }
                string stickyCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (stickyCookie != null)
                {
                    dictionary["Cookie"] = stickyCookie;
                }

                RangeParameter range = Range;
                if (range != null)
                {
                    // The Range value is stored as the object itself, not as a string, so the web
                    // service utility decides how it is formatted into the header.
                    dictionary["Range"] = range;
                }
                return dictionary;
            }
        }

        /// <summary>
        /// Holds the outcome of GetSipBridges; only the entity matching StatusCode is populated and
        /// every other entity property stays null.
        /// </summary>
        public class GetSipBridgesResponses
        {
            /// <summary>
            /// Gets or sets the Content-Range header for the 200 response.
            /// </summary>
            public String Content_Range { get; internal set; }

            /// <summary>
            /// Gets or sets the value of the 200 response's entity.
            /// </summary>
            internal SipBridgesDataContract Response200 { get; set; }

            /// <summary>
            /// If the response status is 200, performs the provided handler.
            /// </summary>
            public void PerformIfResponseIs200(Action<SipBridgesDataContract> handler)
            {
                // A null handler is ignored rather than rejected, so calling this with null is
                // always a no-op.
                if (handler == null)
                {
                    return;
                }
                // The handler runs only for an exact 200; other 2xx codes are reported through
                // PerformOnSuccessResponse instead.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }

            /// <summary>
            /// Gets or sets the value of the 400 response's entity.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// If the response status is 400, performs the provided handler.
            /// </summary>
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

            /// <summary>
            /// Gets or sets the value of the 500 response's entity.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// If the response status is 500, performs the provided handler.
            /// </summary>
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

            /// <summary>
            /// Gets or sets the WWW-Authenticate header for the 401 response.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Gets or sets the value of the 401 response's entity.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// If the response status is 401, performs the provided handler.
            /// </summary>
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

            /// <summary>
            /// Gets or sets the value of the 410 response's entity.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// If the response status is 410, performs the provided handler.
            /// </summary>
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
            /// Any 2xx counts as success; for example 204 succeeds and 304 fails.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int status = (int)statusCode;
                return status >= 200 && status < 300;
            }

            /// <summary>
            /// Performs the provided handler on a successful response.
            /// </summary>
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
            /// Performs the provided handler on an unsuccessful response.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Every non-2xx status reaches this handler, including codes that also have their
                // own PerformIfResponseIs handler, so a 400 can be handled twice.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs the provided handler if none of the status code defaults have already been called.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The listed codes must match the cases in GetSipBridges's switch; adding a case
                // there without adding it here would make PerformDefault fire for a status that is
                // already handled.
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Gets or sets the <see cref="System.Net.HttpStatusCode"/> of the response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Defines parameters for <see cref="SipBridgesResource"/>'s method 'GetSipBridge'.
        /// </summary>
        public class GetSipBridgeRequestParameters
        {
            /// <summary>
            /// Gets or sets the value for the path parameter 'id'.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Gets or sets the 'select' query parameter.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Gets or sets the 'rightsFilter' query parameter.
            /// </summary>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Gets the URI for this REST API request.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                string id = Id;
                // Id is the only required request value; a null Id throws, but an empty string
                // passes and produces a path that ends in a trailing slash.
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }

                // Both the session id and Id are escaped as single path segments, so a '/' inside
                // Id cannot reach a different resource path.
                var urlPath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/sip-bridges/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(urlPath, GetQueryString());
            }

            /// <summary>
            /// Gets the query string for this REST API Request.
            /// </summary>
            private string GetQueryString()
            {
                StringBuilder queryBuilder = new StringBuilder();

                string select = Select;
                if (select != null)
                {
                    queryBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }

                string rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    queryBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }

                // The first '&' is dropped so the query never starts with a separator; for
                // select=a alone the builder holds "&select=a" and "select=a" is returned. With
                // neither parameter set, an empty string is returned.
                return queryBuilder.Length > 0 ? queryBuilder.ToString(1, queryBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Gets the headers for this REST API Request.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var dictionary = new Dictionary<string, object>();

                // A session value that is missing or not a string is omitted from the headers
                // rather than raising an error.
                string cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                {
                    dictionary["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                }
                string stickyCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (stickyCookie != null)
                {
                    dictionary["Cookie"] = stickyCookie;
                }
                return dictionary;
            }
        }

        /// <summary>
        /// Holds the outcome of GetSipBridge; only the entity matching StatusCode is populated, and
        /// the others stay null.
        /// </summary>
        public class GetSipBridgeResponses
        {
            /// <summary>
            /// Gets or sets the value of the 200 response's entity.
            /// </summary>
            internal SipBridgeDataContract Response200 { get; set; }

            /// <summary>
            /// If the response status is 200, performs the provided handler.
            /// </summary>
            public void PerformIfResponseIs200(Action<SipBridgeDataContract> handler)
            {
                // A null handler makes the call a no-op.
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

            /// <summary>
            /// Gets or sets the value of the 400 response's entity.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// If the response status is 400, performs the provided handler.
            /// </summary>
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

            /// <summary>
            /// Gets or sets the value of the 403 response's entity.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// If the response status is 403, performs the provided handler.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
            }

            /// <summary>
            /// Gets or sets the value of the 404 response's entity.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// If the response status is 404, performs the provided handler.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(Response404);
            }

            /// <summary>
            /// Gets or sets the value of the 500 response's entity.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// If the response status is 500, performs the provided handler.
            /// </summary>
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

            /// <summary>
            /// Gets or sets the WWW-Authenticate header for the 401 response.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Gets or sets the value of the 401 response's entity.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// If the response status is 401, performs the provided handler.
            /// </summary>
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

            /// <summary>
            /// Gets or sets the value of the 410 response's entity.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// If the response status is 410, performs the provided handler.
            /// </summary>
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
            /// Any code from 200 to 299 is a success, so 204 succeeds and 304 fails.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int status = (int)statusCode;
                return status >= 200 && status < 300;
            }

            /// <summary>
            /// Performs the provided handler on a successful response.
            /// </summary>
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
            /// Performs the provided handler on an unsuccessful response.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Every non-2xx status, including ones with a dedicated handler, triggers this
                // handler.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs the provided handler if none of the status code defaults have already been called.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // This list must stay in step with the cases handled in GetSipBridge, or
                // PerformDefault will run for statuses that already have a dedicated handler.
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Gets or sets the <see cref="System.Net.HttpStatusCode"/> of the response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

    }
}
