/*
 * Wraps two GET operations on the miscellaneous-items configuration endpoint: one lists items and
 * one fetches a single item by id. Each operation pairs a request-parameter class with a responses
 * class. The request-parameter class combines its own properties with session values from the
 * shared IWebServiceUtility into a URI, query string and header map. The responses class is filled
 * from the HTTP reply. The call method builds the URI and headers first, sends the request, and in
 * a continuation records the status code, copies selected headers and parses the body into the
 * property for that status. Callers then dispatch on the result through the Perform methods, since
 * the parsed bodies themselves are internal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Globalization;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Exposes the two operations as instance methods over the injected utility. Each call builds
    /// fresh headers, a fresh URI and a fresh responses object, so no request data carries over
    /// between calls.
    /// </summary>
    public class MiscellaneousItemsResource : IResource
    {
        /// <summary>
        /// Source of session parameters, URI building and the HTTP call for both operations. Each
        /// request reads sessionId, the CSRF token and the cookie from it at call time, not at
        /// construction.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Takes the utility both operations route through; nothing is sent until a Get method
        /// runs.
        /// </summary>
        public MiscellaneousItemsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Optional inputs for the list call. Null string properties are left out of the query
        /// entirely, while an empty string still produces its key, so "" for Where yields "where="
        /// with no value.
        /// </summary>
        public class GetMiscellaneousItemsRequestParameters
        {
            /// <summary>
            /// Sent as a header object rather than in the query; when null, no Range header is
            /// added.
            /// </summary>
            public RangeParameter Range { get; set; }
            public string Select { get; set; }
            public string Where { get; set; }
            public string OrderBy { get; set; }
            public string RightsFilter { get; set; }

            /// <summary>
            /// Builds the absolute request URI. The session id comes from the utility, not from
            /// this object, and is escaped so that characters such as '/' cannot split the path.
            /// Because this runs before the request is sent, a missing or non-string sessionId
            /// throws ArgumentException straight out of GetMiscellaneousItems instead of faulting
            /// the returned task.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var _sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (_sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/miscellaneous-items", Uri.EscapeDataString(_sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Appends each present parameter as &amp;key=value with the value percent-encoded,
            /// then drops the first '&amp;'. Example: Select "name" and Where "a eq 1" give
            /// "&amp;select=name&amp;where=a%20eq%201", returned as
            /// "select=name&amp;where=a%20eq%201". Output order follows the order of the checks
            /// below, not the order in which properties were set.
            /// </summary>
            private string GetQueryString()
            {
                global::System.Text.StringBuilder queryBuilder = new global::System.Text.StringBuilder();

                if (Select != null)
                {
                    queryBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                }

                if (Where != null)
                {
                    queryBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(Where));
                }

                if (OrderBy != null)
                {
                    queryBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));
                }

                if (RightsFilter != null)
                {
                    queryBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                }

                // Index 0 is always the leading '&', since every append starts with one. When
                // nothing was appended, an empty string is returned instead.
                if(queryBuilder.Length > 0)
                {
                    return queryBuilder.ToString(1, queryBuilder.Length - 1);
                }

                return string.Empty;
            }

            /// <summary>
            /// Collects per-request headers. The CSRF token and cookie are copied from the session
            /// only when present as strings, so a session without them sends neither header rather
            /// than an empty one.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                var _PelmedexIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (_PelmedexIcwsCsrfToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = _PelmedexIcwsCsrfToken;
                }

                var _Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (_Cookie != null)
                {
                    headers["Cookie"] = _Cookie;
                }

                // The Range value is stored as the object itself, not as a formatted string,
                // leaving its rendering to whatever consumes the header map.
                RangeParameter range = Range;
                if (range != null)
                {
                    headers["Range"] = range;
                }

                return headers;
            }
        }

        /// <summary>
        /// Outcome of one list call. StatusCode is set once a reply arrives. At most one
        /// ResponseNNN property is filled, the one matching that code, and only when the body read
        /// was non-null.
        /// </summary>
        public class GetMiscellaneousItemsResponses
        {
            /// <summary>
            /// Filled only on 200, from the Content-Range reply header; it stays null for every
            /// other status.
            /// </summary>
            public string Content_Range { get; internal set; }
            /// <summary>
            /// Filled only on 401, from the WWW-Authenticate reply header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            internal MiscellaneousItemsDataContract Response200 { get; set; }
            /// <summary>
            /// Invokes the handler only when StatusCode is exactly 200, and the argument can still
            /// be null if that reply had no readable body. Other 2xx codes such as 204 do not reach
            /// this handler but do reach PerformOnSuccessResponse.
            /// </summary>
            public void PerformIfResponseIs200(Action<MiscellaneousItemsDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.OK) { return; }

                handler(Response200);
            }

            /// <summary>
            /// Follows the same pattern as the 200 method. The codes 400, 500, 401 and 410 each
            /// have their own parsed ErrorDataContract slot and matching Perform method.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.BadRequest) { return; }

                handler(Response400);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.InternalServerError) { return; }

                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.Unauthorized) { return; }

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.Gone) { return; }

                handler(Response410);
            }

            /// <summary>
            /// Treats 200 through 299 inclusive as success; for example 199 and 300 both fall
            /// outside.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCode1 = (int)statusCode;
                return statusCode1 >= 200 && statusCode1 < 300;
            }

            /// <summary>
            /// Fires for any 2xx code, independent of whether a specific PerformIfResponseIs method
            /// also matches, so a 200 reply can trigger both.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Fires for every non-2xx code, including 1xx and 3xx, not only 4xx and 5xx.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (IsSuccessStatusCode(StatusCode) == false) { handler(StatusCode); }
            }

            /// <summary>
            /// Fallback for codes this operation has no parsed slot for. The handler runs only when
            /// StatusCode is outside the listed set, so 200 or 410 are skipped, while 403 or 204,
            /// for example, reach it.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (new HttpStatusCode[]{ HttpStatusCode.OK, HttpStatusCode.BadRequest, HttpStatusCode.InternalServerError, HttpStatusCode.Unauthorized, HttpStatusCode.Gone }.Contains(StatusCode)) { return; }
                    
                handler(StatusCode);
            }

            /// <summary>
            /// Has a public setter, unlike the parsed bodies. The Perform methods read whatever
            /// value it holds at the moment they are called.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Sends the list request and returns a task that completes with the filled responses
        /// object. The steps run in order: validate the argument, build the URI and headers (which
        /// may throw synchronously), start the call, then parse in a continuation. Any HTTP status,
        /// including unlisted ones, completes the task normally; only a faulted or canceled call
        /// makes it fault.
        /// </summary>
        public global::System.Threading.Tasks.Task<GetMiscellaneousItemsResponses> GetMiscellaneousItems(GetMiscellaneousItemsRequestParameters requestParameters)
        {
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            int statusCode = -1;
            try 
            {
                // Created before sending and captured by the continuation, which fills it in and
                // returns it.
                GetMiscellaneousItemsResponses responses = new GetMiscellaneousItemsResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var additionalHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET with no body; additionalHeaders carries only what GetHeaderParameters added.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, additionalHeaders);

                // ExecuteSynchronously lets the parsing run on the thread that completes the call
                // where possible, on the default scheduler rather than any captured context.
                // CancellationToken.None means the continuation itself cannot be cancelled.
                return task.ContinueWith(t =>
                    {
                        // Rethrowing the call's exception makes the returned task fault with it. A
                        // canceled call is not IsFaulted and passes this check, but reading
                        // t.Result below then throws, which also faults the returned task.
                        if(t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        var wsResponse = t.Result;
                        // The reply is disposed when this block exits, so its headers and body are
                        // read inside it before any return.
                        using (wsResponse)
                        {
                            // The status is recorded before any body is read, so a reply whose
                            // body comes back null still reports its code to the Perform methods.
                            responses.StatusCode = wsResponse.StatusCode;
                            statusCode = (int)wsResponse.StatusCode;

                            // Each listed case reads the body once and parses it with the contract
                            // type for that status. Unlisted codes, such as 403 or 204, skip
                            // reading the body and return with only StatusCode set.
                            switch (statusCode)
                            {
                                case 200:
                                    {
                                        // Read before the body, so Content_Range stays set even
                                        // when the body is null and the case breaks out.
                                        responses.Content_Range = wsResponse.GetHeader("Content-Range");

                                        var result = wsResponse.ReadResponseAsString();

                                        if (result != null)
                                        {
                                            var deserializedResult = MiscellaneousItemsDataContract.CreateFromJson(result);
                                            responses.Response200 = deserializedResult;
                                            return responses;
                                        }

                                        // Reached only when the body was null. Control falls to
                                        // the final return with Response200 left null, so a 200
                                        // handler receives null.
                                        break;
                                    }
                                case 400:
                                    {
                                        var result = wsResponse.ReadResponseAsString();

                                        if (result != null)
                                        {
                                            var deserializedResult = ErrorDataContract.CreateFromJson(result);
                                            responses.Response400 = deserializedResult;
                                            return responses;
                                        }

                                        break;
                                    }
                                case 500:
                                    {
                                        var result = wsResponse.ReadResponseAsString();

                                        if (result != null)
                                        {
                                            var deserializedResult = ErrorDataContract.CreateFromJson(result);
                                            responses.Response500 = deserializedResult;
                                            return responses;
                                        }

                                        break;
                                    }
                                case 401:
                                    {
                                        // Read before the body, so WWW_Authenticate survives even
                                        // when the body is null.
                                        responses.WWW_Authenticate = wsResponse.GetHeader("WWW-Authenticate");

                                        var result = wsResponse.ReadResponseAsString();

                                        if (result != null)
                                        {
                                            var deserializedResult = ErrorDataContract.CreateFromJson(result);
                                            responses.Response401 = deserializedResult;
                                            return responses;
                                        }

                                        break;
                                    }
                                case 410:
                                    {
                                        var result = wsResponse.ReadResponseAsString();

                                        if (result != null)
                                        {
                                            var deserializedResult = ErrorDataContract.CreateFromJson(result);
                                            responses.Response410 = deserializedResult;
                                            return responses;
                                        }

                                        break;
                                    }
                            }

                            // Common exit for unlisted codes and for null bodies.
                            return responses;
                        }
                    }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            } catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// Inputs for the single-item call. Id is required and becomes a path segment; this call
        /// has no Where, OrderBy or Range.
        /// </summary>
        public class GetMiscellaneousItemRequestParameters
        {
            public string Id { get; set; }
            public string Select { get; set; }
            public string RightsFilter { get; set; }

            /// <summary>
            /// Checks sessionId first, then Id, so when both are missing the exception names
            /// sessionId. Both values are escaped into the path; for example, Id "a/b" becomes
            /// "a%2Fb" and stays one segment. Either failure throws out of GetMiscellaneousItem
            /// before any request starts.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var _sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (_sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

                if (Id == null) { throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id"); }
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/miscellaneous-items/{1}", Uri.EscapeDataString(_sessionId), Uri.EscapeDataString(Id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Same scheme as the list call, but only select and rightsFilter can appear.
            /// </summary>
            private string GetQueryString()
            {
                global::System.Text.StringBuilder queryBuilder = new global::System.Text.StringBuilder();

                if (Select != null)
                {
                    queryBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                }

                if (RightsFilter != null)
                {
                    queryBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                }

                if(queryBuilder.Length > 0)
                {
                    return queryBuilder.ToString(1, queryBuilder.Length - 1);
                }

                return string.Empty;
            }

            /// <summary>
            /// Same session headers as the list call; no Range header is ever added here.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                var _PelmedexIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (_PelmedexIcwsCsrfToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = _PelmedexIcwsCsrfToken;
                }

                var _Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (_Cookie != null)
                {
                    headers["Cookie"] = _Cookie;
                }

                return headers;
            }
        }

        /// <summary>
        /// Outcome of one single-item call. Compared with the list responses, it adds 403 and 404
        /// slots and has no Content-Range.
        /// </summary>
        public class GetMiscellaneousItemResponses
        {
            public string WWW_Authenticate { get; internal set; }

            internal MiscellaneousItemDataContract Response200 { get; set; }
            /// <summary>
            /// Runs only on exactly 200; the argument is null if that reply's body read as null.
            /// </summary>
            public void PerformIfResponseIs200(Action<MiscellaneousItemDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.OK) { return; }

                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.BadRequest) { return; }

                handler(Response400);
            }

            /// <summary>
            /// Parsed error body for 403, set only when that reply had a non-null body.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.Forbidden) { return; }

                handler(Response403);
            }

            /// <summary>
            /// Parsed error body for 404, set under the same rule.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.NotFound) { return; }

                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.InternalServerError) { return; }

                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.Unauthorized) { return; }

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (StatusCode != HttpStatusCode.Gone) { return; }

                handler(Response410);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCode1 = (int)statusCode;
                return statusCode1 >= 200 && statusCode1 < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (IsSuccessStatusCode(StatusCode) == false) { handler(StatusCode); }
            }

            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                // Seven codes are excluded here, so unlike in the list call, 403 and 404 never
                // reach the default handler.
                if (new HttpStatusCode[]{ HttpStatusCode.OK, HttpStatusCode.BadRequest, HttpStatusCode.Forbidden, HttpStatusCode.NotFound, HttpStatusCode.InternalServerError, HttpStatusCode.Unauthorized, HttpStatusCode.Gone }.Contains(StatusCode)) { return; }
                    
                handler(StatusCode);
            }

            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Follows the same flow as GetMiscellaneousItems: synchronous validation and URI building,
        /// a GET, then a continuation. The continuation records the status, reads WWW-Authenticate
        /// on 401 and parses the body per status before disposing the reply.
        /// </summary>
        public global::System.Threading.Tasks.Task<GetMiscellaneousItemResponses> GetMiscellaneousItem(GetMiscellaneousItemRequestParameters requestParameters)
        {
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            int statusCode = -1;
            try 
            {
                GetMiscellaneousItemResponses responses = new GetMiscellaneousItemResponses();

                // Throws ArgumentException here, before the call, if sessionId or Id is missing.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var additionalHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(uri, "GET", null, additionalHeaders);

                return task.ContinueWith(t =>
                    {
                        if(t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        var wsResponse = t.Result;
                        using (wsResponse)
                        {
                            responses.StatusCode = wsResponse.StatusCode;
                            statusCode = (int)wsResponse.StatusCode;

                            // The handled codes are 200, 400, 403, 404, 500, 401 and 410. Any
                            // other code returns with only StatusCode set.
                            switch (statusCode)
                            {
                                case 200:
                                    {
                                        var result = wsResponse.ReadResponseAsString();

                                        if (result != null)
                                        {
                                            var deserializedResult = MiscellaneousItemDataContract.CreateFromJson(result);
                                            responses.Response200 = deserializedResult;
                                            return responses;
                                        }

                                        break;
                                    }
                                case 400:
                                    {
                                        var result = wsResponse.ReadResponseAsString();

                                        if (result != null)
                                        {
                                            var deserializedResult = ErrorDataContract.CreateFromJson(result);
                                            responses.Response400 = deserializedResult;
                                            return responses;
                                        }

                                        break;
                                    }
                                case 403:
                                    {
                                        var result = wsResponse.ReadResponseAsString();

                                        if (result != null)
                                        {
                                            var deserializedResult = ErrorDataContract.CreateFromJson(result);
                                            responses.Response403 = deserializedResult;
                                            return responses;
                                        }

                                        break;
                                    }
                                case 404:
                                    {
                                        var result = wsResponse.ReadResponseAsString();

                                        if (result != null)
                                        {
                                            var deserializedResult = ErrorDataContract.CreateFromJson(result);
                                            responses.Response404 = deserializedResult;
                                            return responses;
                                        }

                                        break;
                                    }
                                case 500:
                                    {
                                        var result = wsResponse.ReadResponseAsString();

                                        if (result != null)
                                        {
                                            var deserializedResult = ErrorDataContract.CreateFromJson(result);
                                            responses.Response500 = deserializedResult;
                                            return responses;
                                        }

                                        break;
                                    }
                                case 401:
                                    {
                                        responses.WWW_Authenticate = wsResponse.GetHeader("WWW-Authenticate");

                                        var result = wsResponse.ReadResponseAsString();

                                        if (result != null)
                                        {
                                            var deserializedResult = ErrorDataContract.CreateFromJson(result);
                                            responses.Response401 = deserializedResult;
                                            return responses;
                                        }

                                        break;
                                    }
                                case 410:
                                    {
                                        var result = wsResponse.ReadResponseAsString();

                                        if (result != null)
                                        {
                                            var deserializedResult = ErrorDataContract.CreateFromJson(result);
                                            responses.Response410 = deserializedResult;
                                            return responses;
                                        }

                                        break;
                                    }
                            }

                            // Shared exit when the code is unlisted or the body was null.
                            return responses;
                        }
                    }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            } catch (Exception) {
                throw;
            }
        }
    }
}
