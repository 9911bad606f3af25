using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Collective
{
    /// <summary>
    /// Wraps the peer-sites configuration endpoints. Each call builds the URI and headers from
    /// session values held by the injected utility, sends a GET request and sorts the reply by
    /// status code into a typed responses object.
    /// </summary>
    public class PeerSitesResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility supplies the session id, CSRF token, cookie, URI building and transport for
        /// every call made through this instance.
        /// </summary>
        public PeerSitesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        ///     Get configuration information for peer sites.
        /// </summary>
        /// <param name="requestParameters">Named parameters for the web service call.</param>
        /// <returns>Task encapsulating the web service response data.</returns>
        public Task<GetPeerSitesResponses> GetPeerSites(GetPeerSitesRequestParameters requestParameters)
        {
            // Null parameters are rejected synchronously, before any task is created.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Exceptions thrown while building the URI or headers, such as a missing session id,
            // come out synchronously from this method rather than through the returned task.
            var statusCode = -1;
            try
            {
                var responses = new GetPeerSitesResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(uri,
                    "GET", null, headerParams);
                // The continuation runs with ExecuteSynchronously on TaskScheduler.Default, so it
                // usually runs on the thread that completed the call and ignores any ambient
                // scheduler or synchronization context. A fault is rethrown as the
                // AggregateException, so callers see it wrapped. If the call was cancelled,
                // t.Result throws an AggregateException holding a TaskCanceledException.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // The response is disposed when this block exits. Every header and body read
                    // must therefore happen inside it, because the returned object keeps only
                    // copied strings and parsed contracts.
                    using (var webServiceResponse = t.Result)
                    {
                        // StatusCode is set before the switch, so the result always reports the
                        // real code, even when no branch matches or the body is null.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                // Content-Range is read only for 200. It stays null for every
                                // other status and whenever the server omits it.
                                responses.Content_Range = webServiceResponse.GetHeader("Content-Range");
                                var content200 = webServiceResponse.ReadResponseAsString();
                                if (content200 != null)
                                {
                                    var response200 = PeerSitesDataContract.CreateFromJson(content200);
                                    responses.Response200 = response200;
                                    return responses;
                                }
                                // A null body on a known status falls through to the final return.
                                // The matching ResponseNNN stays null, and its
                                // PerformIfResponseIsNNN handler is then called with null.
                                break;
                            case 400:
                                var content400 = webServiceResponse.ReadResponseAsString();
                                if (content400 != null)
                                {
                                    var response400 = ErrorDataContract.CreateFromJson(content400);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                                break;
                            case 500:
                                var content500 = webServiceResponse.ReadResponseAsString();
                                if (content500 != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(content500);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                                break;
                            case 401:
                                // The challenge header is captured before the body is read, so it
                                // is kept even when the body is null.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                var content401 = webServiceResponse.ReadResponseAsString();
                                if (content401 != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(content401);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                                break;
                            case 410:
                                var content410 = webServiceResponse.ReadResponseAsString();
                                if (content410 != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(content410);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                                break;
                        }
                        // Any status not listed above, including other 2xx codes, leaves every
                        // ResponseNNN null. Callers should use PerformDefault or
                        // PerformOnFailureResponse to see those cases.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Request inputs for the peer-site list. Properties left null are left out of the query
        /// string and headers.
        /// </summary>
        public class GetPeerSitesRequestParameters
        {
            /// <summary>
            ///     Range
            /// </summary>
            /// <value>Can be provided in place of the 'start' and 'limit' parameters. If the Range header is specified 'start' and 'limit' must be unspecified, and vice versa.</value>
            public RangeParameter Range { get; set; }
            /// <summary>
            ///     Select
            /// </summary>
            /// <value>List of column names (not enclosed in quotations) to include in the results, separated by commas.</value>
            public string Select { get; set; }
            /// <summary>
            ///     Where
            /// </summary>
            /// <value>Filter statement with some exceptions.  Strings values should be enclosed in quotations. No join support at this time.</value>
            public string Where { get; set; }
            /// <summary>
            ///     Order By
            /// </summary>
            /// <value>Among the columns selected by select, which column to order by and which order to use (asc / desc).  Bookmarking in ICWS is not applicable in this case.  The range/start/limit parameter should be used to divide a large file.</value>
            public string OrderBy { get; set; }
            /// <summary>
            ///     Rights Filter
            /// </summary>
            /// <value>Criteria for which objects to return, on the basis of rights. View returns any object that the user has right to see. View records returns billing records that the user has the right to see.</value>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Builds "/icws/{sessionId}/configuration/peer-sites" plus any query parameters that
            /// are set.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id comes from the shared utility, not from these parameters. A value
                // that is missing or not a string fails here, before any request is sent.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The session id is escaped so that it stays a single path segment under /icws/.
                var relativeUri =
                    string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/peer-sites",
                        Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            private string GetQueryString()
            {
                var queryString = new global::System.Text.StringBuilder();

                var select = Select;
                // Only null skips a parameter. An empty string is still sent, as "select=" with no
                // value.
                if (select != null)
                {
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }

                var where = Where;
                if (where != null)
                {
                    queryString.AppendFormat("&where={0}", Uri.EscapeDataString(where));
                }

                var orderBy = OrderBy;
                if (orderBy != null)
                {
                    queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
                }

                var rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }

                // Each parameter is written with a leading '&', so the first character is dropped.
                // For example, Select "id" and OrderBy "id desc" give
                // "select=id&orderBy=id%20desc". When no parameter is set, the result is
                // string.Empty.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Builds a new dictionary on each call, so the headers of one request are never shared
            /// with another.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                // Session values are added only when present, so a missing CSRF token or cookie is
                // simply omitted rather than sent empty.
                var csrf = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrf != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrf;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headers["Cookie"] = cookie;
                }

                var range = Range;
                if (range != null)
                {
                    // Range is stored as the RangeParameter object, not as a string. The utility
                    // receiving this dictionary turns it into the header text. Per the property's
                    // own rule, it should not be combined with start and limit.
                    headers["Range"] = range;
                }

                return headers;
            }
        }

        /// <summary>
        /// Holds the outcome of a single list call. At most one ResponseNNN is filled, namely the
        /// one matching StatusCode. Content_Range and WWW_Authenticate are filled only for 200 and
        /// 401 respectively.
        /// </summary>
        public class GetPeerSitesResponses
        {
            /// <summary>
            ///     Content-Range
            /// </summary>
            /// <value>Optional. Returned if no range header was included in the request.</value>
            public string Content_Range { get; internal set; }
            /// <summary>
            ///     An authentication challenge in accordance with the WWW-Authenticate h.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Null unless the status was 200 and the body was non-null.
            /// </summary>
            internal PeerSitesDataContract Response200 { get; set; }

            /// <summary>
            ///     Requested
            /// </summary>
            /// <param name="handler">Action to execute if the response is Requested.</param>
            public void PerformIfResponseIs200(Action<PeerSitesDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The handler is chosen only by StatusCode, not by whether Response200 was parsed,
                // so it may receive null.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            ///     An error involving the data model occurred.
            /// </summary>
            /// <param name="handler">Action to execute if the response is An error involving the data model occurred.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            ///     An internal server error occurred.
            /// </summary>
            /// <param name="handler">Action to execute if the response is An internal server error occurred.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            ///     Unauthorized
            /// </summary>
            /// <param name="handler">Action to execute if the response is Unauthorized.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            ///     Must re-authenticate. Triggered after WebRequest configuration has changed.
            /// </summary>
            /// <param name="handler">Action to execute if the response is Must re-authenticate. Triggered after WebRequest configuration has changed.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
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
            /// Gets a value indicating whether a http status code is success.
            /// </summary>
            /// <param name="statusCode">Http status code to check.</param>
            /// <returns>True if the response was success; false otherwise.</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatusCode = (int)statusCode;
                // Any 2xx counts as success, for example 204, even though only 200 has a parsed
                // body.
                return intStatusCode >= 200 && intStatusCode < 300;
            }

            /// <summary>
            /// Perform the provided action if this is a success response.
            /// </summary>
            /// <param name="handler">Action to execute if the response is success.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This can run alongside a PerformIfResponseIs200 handler for the same response.
                // The two are independent checks, not alternatives.
                if (this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Perform the provided action if this is not a success response.
            /// </summary>
            /// <param name="handler">Action to execute if the response is not success.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Perform the provided action if this is unknown case.
            /// </summary>
            /// <param name="handler">Action to execute in the unknown case.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list must match the switch cases in GetPeerSites, so that PerformDefault
                // fires exactly for the statuses that have no typed handler.
                if (this.StatusCode == HttpStatusCode.OK || this.StatusCode == HttpStatusCode.BadRequest || this.StatusCode == HttpStatusCode.InternalServerError || this.StatusCode == HttpStatusCode.Unauthorized || this.StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(this.StatusCode);
            }

            /// <summary>
            /// Gets or sets the http status code returned for the response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        ///     Get configuration information about a peer site.
        /// </summary>
        /// <param name="requestParameters">Named parameters for the web service call.</param>
        /// <returns>Task encapsulating the web service response data.</returns>
        public Task<GetPeerSiteResponses> GetPeerSite(GetPeerSiteRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {
                var responses = new GetPeerSiteResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                // The continuation runs with ExecuteSynchronously on TaskScheduler.Default, so it
                // usually runs on the thread that completed the call and ignores any ambient
                // scheduler or synchronization context. A fault is rethrown as the
                // AggregateException, so callers see it wrapped. If the call was cancelled,
                // t.Result throws an AggregateException holding a TaskCanceledException.
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(uri,
                    "GET", null, headerParams);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    using (var webServiceResponse = t.Result)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;
                        // Each case here must match a PerformIfResponseIsNNN method and the list
                        // in PerformDefault. Otherwise a status is either parsed and never
                        // dispatched, or dispatched with null.
                        switch (statusCode)
                        {
                            case 200:
                                var content200 = webServiceResponse.ReadResponseAsString();
                                if (content200 != null)
                                {
                                    var response200 = PeerSiteDataContract.CreateFromJson(content200);
                                    responses.Response200 = response200;
                                    return responses;
                                }
                                break;
                            case 400:
                                var content400 = webServiceResponse.ReadResponseAsString();
                                if (content400 != null)
                                {
                                    var response400 = ErrorDataContract.CreateFromJson(content400);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                                break;
                            case 403:
                                var content403 = webServiceResponse.ReadResponseAsString();
                                if (content403 != null)
                                {
                                    var response403 = ErrorDataContract.CreateFromJson(content403);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                                break;
                            case 404:
                                var content404 = webServiceResponse.ReadResponseAsString();
                                if (content404 != null)
                                {
                                    var response404 = ErrorDataContract.CreateFromJson(content404);
                                    responses.Response404 = response404;
                                    return responses;
                                }
                                break;
                            // Both the list call and this call parse 400, 401, 410 and 500 bodies
                            // as ErrorDataContract. Only the single-site call also handles 403 and
                            // 404.
                            case 500:
                                var content500 = webServiceResponse.ReadResponseAsString();
                                if (content500 != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(content500);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                                break;
                            case 401:
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                var content401 = webServiceResponse.ReadResponseAsString();
                                if (content401 != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(content401);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                                break;
                            case 410:
                                var content410 = webServiceResponse.ReadResponseAsString();
                                if (content410 != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(content410);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                                break;
                        }
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Request inputs for one peer site. Id is required and becomes part of the path, not the
        /// query.
        /// </summary>
        public class GetPeerSiteRequestParameters
        {
            /// <summary>
            ///     Id
            /// </summary>
            /// <value>The unique id of the peer, for instance "1-1001-0-48194028".</value>
            public string Id { get; set; }
            /// <summary>
            ///     Select
            /// </summary>
            /// <value>List of column names (not enclosed in quotations) to include in the result, separated by commas.</value>
            public string Select { get; set; }
            /// <summary>
            ///     Rights Filter
            /// </summary>
            /// <value>Criteria for which objects to return, on the basis of rights. View returns any object that the user has right to see. View records returns billing records that the user has the right to see.</value>
            public string RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Id is required. Null throws here, but an empty string passes and builds a path
                // ending in "peer-sites/".
                var id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }

                // Both the session id and the site id are escaped, so a '/' or '?' inside the id
                // cannot change the path or start the query.
                var relativeUri =
                    string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/peer-sites/{1}",
                        Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            /// <summary>
            /// Uses the same scheme as the list query, but carries only select and rightsFilter.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new global::System.Text.StringBuilder();

                var select = Select;
                if (select != null)
                {
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }

                var rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }

                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Sends only session headers, because this call takes no Range.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                var csrf = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrf != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrf;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headers["Cookie"] = cookie;
                }

                return headers;
            }
        }

        /// <summary>
        /// Holds the outcome of a single-site call. It has no Content_Range, because this call is
        /// not paged.
        /// </summary>
        public class GetPeerSiteResponses
        {
            /// <summary>
            ///     An authentication challenge in accordance with the WWW-Authenticate h.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            internal PeerSiteDataContract Response200 { get; set; }

            /// <summary>
            ///     Requested
            /// </summary>
            /// <param name="handler">Action to execute if the response is Requested.</param>
            public void PerformIfResponseIs200(Action<PeerSiteDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            ///     An error involving the data model occurred.
            /// </summary>
            /// <param name="handler">Action to execute if the response is An error involving the data model occurred.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            ///     Not authorized to view the object.
            /// </summary>
            /// <param name="handler">Action to execute if the response is Not authorized to view the object.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            ///     Resource not found.
            /// </summary>
            /// <param name="handler">Action to execute if the response is Resource not found.</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            ///     An internal server error occurred.
            /// </summary>
            /// <param name="handler">Action to execute if the response is An internal server error occurred.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            ///     Unauthorized
            /// </summary>
            /// <param name="handler">Action to execute if the response is Unauthorized.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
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

            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            ///     Must re-authenticate. Triggered after WebRequest configuration has changed.
            /// </summary>
            /// <param name="handler">Action to execute if the response is Must re-authenticate. Triggered after WebRequest configuration has changed.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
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
            /// Gets a value indicating whether a http status code is success.
            /// </summary>
            /// <param name="statusCode">Http status code to check.</param>
            /// <returns>True if the response was success; false otherwise.</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatusCode = (int)statusCode;
                return intStatusCode >= 200 && intStatusCode < 300;
            }

            /// <summary>
            /// Perform the provided action if this is a success response.
            /// </summary>
            /// <param name="handler">Action to execute if the response is success.</param>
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
            /// Perform the provided action if this is not a success response.
            /// </summary>
            /// <param name="handler">Action to execute if the response is not success.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Perform the provided action if this is unknown case.
            /// </summary>
            /// <param name="handler">Action to execute in the unknown case.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list must match the switch cases in GetPeerSite, including 403 and 404,
                // which the list call does not handle.
                if (this.StatusCode == HttpStatusCode.OK || this.StatusCode == HttpStatusCode.BadRequest || this.StatusCode == HttpStatusCode.Forbidden || this.StatusCode == HttpStatusCode.NotFound || this.StatusCode == HttpStatusCode.InternalServerError || this.StatusCode == HttpStatusCode.Unauthorized || this.StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(this.StatusCode);
            }

            /// <summary>
            /// Gets or sets the http status code returned for the response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

    }
}
