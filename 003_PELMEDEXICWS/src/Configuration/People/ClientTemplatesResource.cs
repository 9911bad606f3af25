/*
 * Wraps three HTTP calls on client templates: list them, fetch one, and delete one. All three go
 * through the injected IWebServiceUtility. Each call method takes a request-parameters object.
 * That object builds the path from the session's sessionId (and, for single-template calls, the
 * template Id), adds an optional query string, and copies headers from session values. The call is
 * then sent, and a continuation maps the status code and JSON body into a per-operation responses
 * object. Callers branch on that result through the Perform methods, which test only the stored
 * StatusCode. Session values must be set on the utility before a call, because a missing sessionId
 * makes URI building throw before anything is sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// All client templates.
    /// </summary>
    public class ClientTemplatesResource : IResource
    {
        /// <summary>
        /// Shared by all three operations. It supplies the session values (sessionId, CSRF token,
        /// cookie), builds the final Uri and performs the HTTP call, so every request depends on
        /// the state it holds at the moment of the call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;


        /// <summary>
        /// Constructor for ClientTemplatesResource.
        /// </summary>
        public ClientTemplatesResource(IWebServiceUtility webServiceUtility)
        {
            // Stored as given, with no null check. Nothing in this class creates or disposes the
            // utility, so its lifetime belongs to whoever passed it in.
            _WebServiceUtility = webServiceUtility;
        }


        /// <summary>
        /// Retrieves summary information about client templates within the organization.
        /// </summary>
        /// <param name="requestParameters">Request parameter data contract.</param>
        /// <returns>A task that represents the asynchronous operation that will execute this method.</returns>
        public Task<GetClientTemplatesResponses> GetClientTemplates(GetClientTemplatesRequestParameters requestParameters)
        {
            // Argument and URI errors are raised synchronously from this method, before any task
            // exists. A null argument here, or a missing sessionId inside GetUri, throws straight
            // to the caller instead of producing a faulted task.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            int statusCode = -1;

            // The catch only rethrows, so exceptions from building the URI or headers, or from
            // starting the call, reach the caller unchanged.
            try
            {
                // Created before the call so the continuation can fill it in. StatusCode is always
                // set on it, and each branch below fills at most one ResponseNNN property.
                var responses = new GetClientTemplatesResponses();
                // GetUri has to run before CallAsync. It throws ArgumentException when the session
                // holds no string sessionId, so no request goes out in that case.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // No request body is passed for this GET. The item range travels in the Range
                // header, while the field selection, filter, sort and rights filter travel in the
                // query string.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // The continuation turns the raw response into the typed result.
                // ExecuteSynchronously lets it run on the thread that completes the call where
                // possible. TaskScheduler.Default keeps it off any scheduler that is current for
                // the caller, such as a UI context.
                return task.ContinueWith(t =>
                {
                    // When faulted, t.Exception is already an AggregateException. Throwing it here
                    // faults the returned task, so an awaiting caller receives that
                    // AggregateException rather than the underlying error. A canceled call is not
                    // faulted, and reading t.Result below then throws instead.
                    if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }

                    // The response is disposed when this block ends. Everything needed from it,
                    // headers and body alike, must therefore be read inside the block before any
                    // return.
                    using (IWebServiceResponse response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        // The enum is cast to int so the switch can match numeric codes. Codes not
                        // listed here, for example 403, 404 or 206, skip every case and reach the
                        // final return with only StatusCode set.
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                // Read only on 200, and before the body, so the header value is
                                // kept even when the body turns out to be null.
                                responses.Content_Range = response.GetHeader("Content-Range");
                                {
                                    var content = response.ReadResponseAsString();
                                    // A null body leaves Response200 null and breaks to the final
                                    // return. A 200 handler can therefore be called with null.
                                    if (content != null)
                                    {
                                        // Any exception from parsing escapes the continuation and
                                        // faults the returned task, so no partly filled result is
                                        // returned.
                                        var dataContract = ClientTemplatesDataContract.CreateFromJson(content);
                                        responses.Response200 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    // The error statuses 400, 401, 410 and 500 all parse the body
                                    // as ErrorDataContract. They differ only in which ResponseNNN
                                    // property receives it.
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response400 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // Only the 401 branch reads WWW-Authenticate, so that property
                                // stays null for every other status.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response401 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response500 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            // Case order does not matter here, because every case ends in return
                            // or break and nothing falls through from one status to another.
                            case 410:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response410 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // Reached for unlisted status codes, and for listed ones whose body read
                        // returned null. Callers tell these apart through StatusCode,
                        // PerformDefault and null checks on the handler argument.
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
        /// Retrieves summary information about the specified client template.
        /// </summary>
        /// <param name="requestParameters">Request parameter data contract.</param>
        /// <returns>A task that represents the asynchronous operation that will execute this method.</returns>
        public Task<GetClientTemplateResponses> GetClientTemplate(GetClientTemplateRequestParameters requestParameters)
        {
            // Same flow as GetClientTemplates, but GetUri also needs Id. It throws
            // ArgumentException when Id is null, again before any request is made.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            int statusCode = -1;

            try
            {
                var responses = new GetClientTemplateResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // A GET with no body. The template id goes in the path, and only select and
                // rightsFilter go in the query string.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // Same continuation settings as the listing call, so the status mapping usually
                // runs on the thread that completes the HTTP call.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }

                    using (IWebServiceResponse response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        // This switch also maps 403 and 404, which the listing call leaves
                        // unmapped. Unlike the listing, it captures no Content-Range header.
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        // A 200 body is parsed as a single
                                        // ClientTemplateDataContract, not as the listing contract.
                                        var dataContract = ClientTemplateDataContract.CreateFromJson(content);
                                        responses.Response200 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response400 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            // 403 and 404 bodies are parsed with ErrorDataContract like the other
                            // failures, filling Response403 or Response404.
                            case 403:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response403 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 404:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response404 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response500 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response401 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response410 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // For example, a 409 lands here with only StatusCode set, and
                        // GetClientTemplateResponses.PerformDefault would then invoke its handler.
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
        /// Deletes the specified client template.
        /// </summary>
        /// <param name="requestParameters">Request parameter data contract.</param>
        /// <returns>A task that represents the asynchronous operation that will execute this method.</returns>
        public Task<DeleteClientTemplateResponses> DeleteClientTemplate(DeleteClientTemplateRequestParameters requestParameters)
        {
            // Validation matches GetClientTemplate. Both sessionId and Id are required, and their
            // absence throws before the DELETE is sent.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            int statusCode = -1;

            try
            {
                var responses = new DeleteClientTemplateResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // DELETE is sent with no body, and DeleteClientTemplateRequestParameters always
                // yields an empty query string.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }

                    using (IWebServiceResponse response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // There is no 204 case. A successful delete returns with only StatusCode
                        // set, which is why PerformIfResponseIs204 passes nothing to its handler.
                        // Any other 2xx code likewise leaves every ResponseNNN null.
                        switch (statusCode)
                        {
                            case 403:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response403 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 404:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response404 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response500 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 400:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response400 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // As in the other calls, the authentication challenge header is
                                // taken only for 401, before the body is read.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response401 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var dataContract = ErrorDataContract.CreateFromJson(content);
                                        responses.Response410 = dataContract;
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // Reached for 204 and for any status without a case, with no body read at
                        // all.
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
        /// Optional inputs for the listing call. GetClientTemplates calls GetUri and
        /// GetHeaderParameters on it, and any property left null is simply left out of the request.
        /// </summary>
        public class GetClientTemplatesRequestParameters
        {
            /// <summary>
            /// Allow using 'Range' request header to specify which client templates to pull back.
            /// If the value is omitted this capability will be disabled.
            /// The format of the 'Range' header is as follows:
            /// 'items={offset}-{offset+count-1}', e.g. 'items=0-9'.
            /// The low end of the range is required, the high end of the range is optional.
            /// The range can actually specify a sub-range of the data being
            /// returned; however, the resulting range header in the response
            /// will indicate the true offset and count of items returned.
            /// </summary>
            public RangeParameter Range { get; set; }

            /// <summary>
            /// Specifying a selection of fields to return in the response
            /// (see http://www.odata.org/developers/protocols/json-format).
            /// If omitted, all fields are returned.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Specifying a filter on the client templates to retrieve
            /// (see http://www.odata.org/developers/protocols/json-format).
            /// If omitted, all client templates are returned.
            /// </summary>
            public string Where { get; set; }

            /// <summary>
            /// Specifying a sorting order based on the specified property
            /// (see http://www.odata.org/developers/protocols/json-format).
            /// If omitted, defaults to displayName.
            /// </summary>
            public string OrderBy { get; set; }

            /// <summary>
            /// Specifying a filter on which client templates to consider for aggregating the data based on current user's rights on the client templates.
            /// The value could be either 'UserCanView' or 'UserCanWrite'.
            /// If omitted, defaults to 'UserCanView'.
            /// </summary>
            public string RightsFilter { get; set; }


            /// <summary>
            /// Requires a string sessionId from the session. It is escaped with
            /// Uri.EscapeDataString so it stays one path segment. The query string built by
            /// GetQueryString is passed to CreateUri separately from the path.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionIdSessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdSessionParameter == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                // InvariantCulture keeps the formatting independent of the thread culture. As an
                // example, a sessionId of "s 1" is inserted as "s%201".
                string uriTemplate = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/client-templates", Uri.EscapeDataString(sessionIdSessionParameter));
                return webServiceUtility.CreateUri(uriTemplate, GetQueryString());
            }


            /// <summary>
            /// Appends an "&amp;name=value" pair for each non-null property in a fixed order:
            /// select, where, orderBy, rightsFilter. Each value is escaped separately.
            /// </summary>
            private string GetQueryString()
            {
                StringBuilder queryString = new StringBuilder();
                string selectQueryStringParameter = Select;
                if (selectQueryStringParameter != null)
                {
                    // An empty string is not null, so Select = "" still adds "select=" with an
                    // empty value.
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(selectQueryStringParameter));
                }

                string whereQueryStringParameter = Where;
                if (whereQueryStringParameter != null)
                {
                    // Escaping keeps a filter from splitting the query. A Where of "x eq 1"
                    // becomes "x%20eq%201", and an '&' inside the value becomes "%26" rather than
                    // starting a new parameter.
                    queryString.AppendFormat("&where={0}", Uri.EscapeDataString(whereQueryStringParameter));
                }

                string orderByQueryStringParameter = OrderBy;
                if (orderByQueryStringParameter != null)
                {
                    queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByQueryStringParameter));
                }

                string rightsFilterQueryStringParameter = RightsFilter;
                if (rightsFilterQueryStringParameter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterQueryStringParameter));
                }

                // Drops the leading '&' of the first pair. For example, Select = "id" and OrderBy
                // = "name" build "&select=id&orderBy=name", which is returned as
                // "select=id&orderBy=name". With nothing set, the result is an empty string.
                return (queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty);
            }


            /// <summary>
            /// Header values are read from session state on every call. A session value that is
            /// missing or not a string is left out because of the as string cast.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                object icwsCsrfTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfTokenSessionParameter != null)
                {
                    // Indexer assignment on a new dictionary, so each header name appears at most
                    // once and nothing throws on repeats.
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfTokenSessionParameter;
                }
                object cookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieSessionParameter != null)
                {
                    headerParameters["Cookie"] = cookieSessionParameter;
                }
                RangeParameter rangeHeaderParameter = Range;
                if (rangeHeaderParameter != null)
                {
                    // The RangeParameter object itself is stored, not a string. Turning it into
                    // header text is left to the utility's CallAsync.
                    headerParameters["Range"] = rangeHeaderParameter;
                }
                return headerParameters;
            }

        }

        /// <summary>
        /// Result of GetClientTemplates. StatusCode is always set, and the ResponseNNN matching it
        /// is set only when a non-null body was read. The Perform methods test StatusCode alone, so
        /// at most one PerformIfResponseIsNNN handler runs for a given result.
        /// </summary>
        public class GetClientTemplatesResponses
        {
            /// <summary>
            /// Filled only for a 200 response, and null for every other status.
            /// </summary>
            public string Content_Range { get; internal set; }

            public string WWW_Authenticate { get; internal set; }


            /// <summary>
            /// Internal, so callers outside the assembly reach this value only through
            /// PerformIfResponseIs200.
            /// </summary>
            internal ClientTemplatesDataContract Response200 { get; set; }

            /// <summary>
            /// A null handler is ignored. The handler fires on StatusCode alone, so it receives
            /// null if the 200 body was null.
            /// </summary>
            public void PerformIfResponseIs200(Action<ClientTemplatesDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.OK) { return; }
                handler(Response200);
            }


            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }


            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }


            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }


            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
                handler(Response410);
            }


            /// <summary>
            /// The range is inclusive at 200 and exclusive at 300. So 200 and 206 count as success,
            /// while 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int statusCodeValue = (int)statusCode;
                return (statusCodeValue >= 200 && statusCodeValue < 300);
            }


            /// <summary>
            /// Covers 2xx codes that have no typed handler, such as 206. These reach the caller
            /// only here or through PerformDefault.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }


            /// <summary>
            /// Every non-2xx status goes here, including 3xx codes and the error codes that also
            /// have their own typed handlers.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }


            /// <summary>
            /// Calls the handler only for statuses that no PerformIfResponseIsNNN on this type
            /// covers. For example, a 404 is not in this list, so it reaches the handler, while a
            /// 400 does not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {

                    return;

                }
                handler(StatusCode);
            }


            /// <summary>
            /// The setter is public. Changing the value after the call changes which Perform
            /// methods fire, but not which ResponseNNN was filled.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Inputs for GetClientTemplate. Id is required and goes in the path, while Select and
        /// RightsFilter are optional query parameters.
        /// </summary>
        public class GetClientTemplateRequestParameters
        {
            /// <summary>
            /// The identification value (UUID).
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Specifying a selection of fields to return in the response
            /// (see http://www.odata.org/developers/protocols/json-format).
            /// If omitted, all fields are returned.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Specifying a filter on which client templates to consider for aggregating the data based on current user's rights on the client templates.
            /// The value could be either 'UserCanView' or 'UserCanWrite'.
            /// If omitted, defaults to 'UserCanView'.
            /// </summary>
            public string RightsFilter { get; set; }


            /// <summary>
            /// Both sessionId and Id must be non-null strings, and each is escaped on its own. For
            /// example, an Id of "a/b" becomes "a%2Fb", so it cannot add a path segment.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionIdSessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdSessionParameter == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                string idPlaceholder = Id;
                if (idPlaceholder == null) { throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id"); }
                string uriTemplate = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/client-templates/{1}", Uri.EscapeDataString(sessionIdSessionParameter), Uri.EscapeDataString(idPlaceholder));
                return webServiceUtility.CreateUri(uriTemplate, GetQueryString());
            }


            /// <summary>
            /// Same scheme as the listing query string, limited to select and rightsFilter. For
            /// example, RightsFilter = "UserCanWrite" alone gives "rightsFilter=UserCanWrite".
            /// </summary>
            private string GetQueryString()
            {
                StringBuilder queryString = new StringBuilder();
                string selectQueryStringParameter = Select;
                if (selectQueryStringParameter != null)
                {
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(selectQueryStringParameter));
                }

                string rightsFilterQueryStringParameter = RightsFilter;
                if (rightsFilterQueryStringParameter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterQueryStringParameter));
                }

                return (queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty);
            }


            /// <summary>
            /// Sends only the CSRF token and Cookie session headers. This request type has no Range
            /// header.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                object icwsCsrfTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfTokenSessionParameter != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfTokenSessionParameter;
                }
                object cookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieSessionParameter != null)
                {
                    headerParameters["Cookie"] = cookieSessionParameter;
                }
                return headerParameters;
            }

        }

        /// <summary>
        /// Result of GetClientTemplate. It has 403 and 404 handlers and no Content_Range, and it
        /// follows the same rule that handlers depend only on StatusCode.
        /// </summary>
        public class GetClientTemplateResponses
        {
            public string WWW_Authenticate { get; internal set; }


            internal ClientTemplateDataContract Response200 { get; set; }

            /// <summary>
            /// Receives null if the server answered 200 with a body that read as null.
            /// </summary>
            public void PerformIfResponseIs200(Action<ClientTemplateDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.OK) { return; }
                handler(Response200);
            }


            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }


            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) { return; }
                handler(Response403);
            }


            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound) { return; }
                handler(Response404);
            }


            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }


            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }


            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
                handler(Response410);
            }


            /// <summary>
            /// Same 200–299 test as in the other responses types. For example, 204 counts as
            /// success and 304 does not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int statusCodeValue = (int)statusCode;
                return (statusCodeValue >= 200 && statusCodeValue < 300);
            }


            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }


            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }


            /// <summary>
            /// Covers seven statuses. Codes such as 409 or 302 reach the handler, while 403 does
            /// not, because PerformIfResponseIs403 handles it.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {

                    return;

                }
                handler(StatusCode);
            }


            /// <summary>
            /// Assigned in the continuation before the status switch, so it is set even when no
            /// body was read.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// A delete needs only Id. There are no query options and no Range.
        /// </summary>
        public class DeleteClientTemplateRequestParameters
        {
            /// <summary>
            /// The identification value (UUID).
            /// </summary>
            public string Id { get; set; }


            /// <summary>
            /// Builds the same path as GetClientTemplate, so fetching and deleting address the same
            /// resource and differ only in HTTP method. The same ArgumentException rules apply for
            /// a missing sessionId or Id.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionIdSessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdSessionParameter == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                string idPlaceholder = Id;
                if (idPlaceholder == null) { throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id"); }
                string uriTemplate = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/client-templates/{1}", Uri.EscapeDataString(sessionIdSessionParameter), Uri.EscapeDataString(idPlaceholder));
                return webServiceUtility.CreateUri(uriTemplate, GetQueryString());
            }


            /// <summary>
            /// Always empty, so the DELETE URI carries no query parameters.
            /// </summary>
            private string GetQueryString() { return String.Empty; }


            /// <summary>
            /// Sends the same two session headers as the other request types, each included only
            /// when the session holds a string for it.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                object icwsCsrfTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfTokenSessionParameter != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfTokenSessionParameter;
                }
                object cookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieSessionParameter != null)
                {
                    headerParameters["Cookie"] = cookieSessionParameter;
                }
                return headerParameters;
            }

        }

        /// <summary>
        /// Result of DeleteClientTemplate. A successful delete fills no ResponseNNN, and only error
        /// statuses whose body read returned non-null fill one.
        /// </summary>
        public class DeleteClientTemplateResponses
        {
            public string WWW_Authenticate { get; internal set; }


            /// <summary>
            /// Takes a parameterless Action because a 204 carries no parsed payload, so the status
            /// alone signals success.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent) { return; }
                handler();
            }


            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) { return; }
                handler(Response403);
            }


            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound) { return; }
                handler(Response404);
            }


            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }


            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }


            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }


            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
                handler(Response410);
            }


            /// <summary>
            /// 204 falls inside 200–299, so a completed delete triggers both PerformIfResponseIs204
            /// and PerformOnSuccessResponse.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int statusCodeValue = (int)statusCode;
                return (statusCodeValue >= 200 && statusCodeValue < 300);
            }


            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }


            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }


            /// <summary>
            /// The list includes 204 but not 200. A 200 answer to a delete would therefore reach
            /// this handler, and PerformOnSuccessResponse would fire as well.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {

                    return;

                }
                handler(StatusCode);
            }


            /// <summary>
            /// Assigned by DeleteClientTemplate before its switch. It is the only field every
            /// Perform method reads.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

    }

}
