/*
 * Wraps two HTTP GET calls on a session-scoped station-groups configuration path: one reads the
 * whole collection, the other reads one item by id. Each call asks its request-parameter object to
 * build the URI and headers from the shared IWebServiceUtility, sends the request through
 * CallAsync, and in a continuation parses the body into a data contract chosen by status code. The
 * parsed result lands in a responses object, whose Perform methods let callers run a handler for
 * one specific status, for any 2xx, for any non-2xx, or for codes with no dedicated handler. The
 * session id must be stored on the utility before either call, because building the URI throws
 * when it is absent.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net;
using System.Text;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    /// <summary>
    /// Holds no per-call state apart from the injected utility, so a single instance can serve
    /// repeated calls; each call builds a fresh responses object.
    /// </summary>
    public class StationGroupsResource : IResource
    {
        /// <summary>
        /// Supplies session parameters, URI assembly and the transport; both request-parameter
        /// classes read from it while building a call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored without a null check, so a null value only fails later, when a
        /// call first uses it.
        /// </summary>
        public StationGroupsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Builds the URI and headers synchronously, then returns a task that completes once the
        /// reply has been read, parsed and packed into a GetStationGroupsResponses.
        /// </summary>
        public Task<GetStationGroupsResponses> GetStationGroups(GetStationGroupsRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new global::System.ArgumentNullException("requestParameters");
            // Captured by the continuation, which overwrites it with the numeric status before
            // switching on it.
            int statusCode = -1;
            try
            {
                var responses = new GetStationGroupsResponses();
                // Throws ArgumentException when no string session id is stored; this happens
                // before any task exists, so the caller sees the exception directly rather than a
                // faulted task.
                var url = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET carries no body, hence the null; the headers dictionary may include the
                // Range object set by the caller.
                var responseTask = _WebServiceUtility.CallAsync(url, "GET", null, headers);
                // CancellationToken.None means the continuation always runs. The Default scheduler
                // keeps it off any captured synchronization context, and ExecuteSynchronously lets
                // it run on the thread that finished the request.
                return responseTask.ContinueWith(t =>
                {
                    // Rethrowing the antecedent's AggregateException makes the returned task fault
                    // with that aggregate nested inside another one. A cancelled antecedent is not
                    // faulted and instead throws when Result is read on the next line.
                    if (t.IsFaulted)
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    var response = t.Result;
                    // The response is disposed once this block exits, including when JSON parsing
                    // throws, so every header and body read has to happen inside it.
                    using (response)
                    {
                        // Recorded before the switch, so even codes with no case below leave
                        // StatusCode set for the Perform methods.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Only these five codes get a parsed body. Any other code, such as 206 or
                        // 404, returns with nothing but StatusCode set.
                        switch (statusCode)
                        {
                            case 200:
                                // Content-Range is read only on a 200 reply and before the body,
                                // so it is captured even when the body turns out to be null.
                                responses.Content_Range = response.GetHeader("Content-Range");
                                string response200 = response.ReadResponseAsString();
                                // A null body breaks out to the final return, leaving Response200
                                // null while StatusCode is 200, so the 200 handler is still
                                // invoked with null.
                                if (response200 != null)
                                {
                                    var response200DataContract = StationGroupsDataContract.CreateFromJson(response200);
                                    responses.Response200 = response200DataContract;
                                    return responses;
                                }
                                break;
                            case 400:
                                string response400 = response.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    // Error replies for 400, 500, 401 and 410 all share the common
                                    // error contract type; only the property that holds it
                                    // differs.
                                    var response400DataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = response400DataContract;
                                    return responses;
                                }
                                break;
                            case 500:
                                string response500 = response.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var response500DataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = response500DataContract;
                                    return responses;
                                }
                                break;
                            case 401:
                                // The challenge header is captured before the body is read, so it
                                // is available even when the 401 reply has no body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                string response401 = response.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var response401DataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = response401DataContract;
                                    return responses;
                                }
                                break;
                            case 410:
                                string response410 = response.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var response410DataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = response410DataContract;
                                    return responses;
                                }
                                break;
                        }
                        // Reached for unlisted codes and for listed codes whose body was null.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None,
                   TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // A bare rethrow keeps the original stack, so synchronous failures from URI or
                // header building reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Inputs for the collection call. Every property is optional; null values are simply left
        /// out of the query string or headers.
        /// </summary>
        public class GetStationGroupsRequestParameters
        {
            public string Select { get; set; }
            public string Where { get; set; }
            public string OrderBy { get; set; }
            public string RightsFilter { get; set; }
            /// <summary>
            /// Sent as a header object rather than in the query string; how it is turned into text
            /// is up to the utility's CallAsync.
            /// </summary>
            public RangeParameter Range { get; set; }

            /// <summary>
            /// Only the session id is required here. The query string comes from GetQueryString and
            /// is combined with the path by the utility.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // Escaping keeps the session id inside a single path segment; for example "a/b"
                // becomes "a%2Fb".
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/station-groups", Uri.EscapeDataString(sessionId)); 
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            /// <summary>
            /// Adds each non-null filter as "&amp;name=escapedValue" in a fixed order, then drops
            /// the first character. For example, Select "name" and RightsFilter "view" give
            /// "&amp;select=name&amp;rightsFilter=view", which becomes
            /// "select=name&amp;rightsFilter=view".
            /// </summary>
            private string GetQueryString()
            {
                StringBuilder sb = new StringBuilder();
                var selectValue = Select;
                if(selectValue != null)
                    sb.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
                var whereValue = Where;
                if(whereValue != null)
                    sb.AppendFormat("&where={0}", Uri.EscapeDataString(whereValue));
                var orderByValue = OrderBy;
                if(orderByValue != null)
                    sb.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByValue));
                var rightsFilterValue = RightsFilter;
                if(rightsFilterValue != null)
                    sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
                // Strips the leading "&" of the first pair; when nothing was appended, the result
                // is the empty string.
                return sb.Length > 0 ? sb.ToString(1, sb.Length - 1) : string.Empty;
            }

            /// <summary>
            /// The CSRF token and cookie come from session state and are added only when they are
            /// stored as strings. A value of any other type is silently omitted because of the "as"
            /// cast.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                string icwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfToken != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfToken;
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                    headerParameters["Cookie"] = cookie;
                var rangeValue = Range;
                // The Range value goes into the dictionary as the object itself, not as a string.
                if (rangeValue != null)
                    headerParameters["Range"] = rangeValue;
                return headerParameters;
            }
        }

        /// <summary>
        /// After a call, at most one ResponseNNN property is filled, and it matches StatusCode.
        /// Callers reach the bodies only through the Perform methods, because those properties are
        /// internal.
        /// </summary>
        public class GetStationGroupsResponses
        {
            /// <summary>
            /// Filled only for a 200 reply; for every other status it stays null.
            /// </summary>
            public string Content_Range { get; internal set; }
            
            internal StationGroupsDataContract Response200 { get; set; }
            
            /// <summary>
            /// The handler runs when StatusCode is 200, even if the body was empty and Response200
            /// is therefore null. A null handler is ignored.
            /// </summary>
            public void PerformIfResponseIs200(Action<StationGroupsDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.OK)
                    return;
                handler(Response200);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Same pattern as the 200 handler: the handler runs only when the status is 400, and
            /// it receives the error contract, which may be null.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Runs only for status 500.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }
            
            /// <summary>
            /// Set only when the reply was 401; otherwise it stays null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// Runs only for status 401; the challenge header is read separately through
            /// WWW_Authenticate.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Runs only for status 410.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }
            
            /// <summary>
            /// Treats 200 through 299 as success; for example, 204 counts as success and 304 does
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeCategory = (int)statusCode;
                return statusCodeCategory >= 200 && statusCodeCategory < 300;
            }
            
            /// <summary>
            /// Fires for any 2xx code, whether or not it has a dedicated handler, so a 200 reply
            /// can trigger both this and PerformIfResponseIs200.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    return;
                handler(StatusCode);
            }

            /// <summary>
            /// Fires for every code outside 2xx, including 1xx, 3xx and the default value 0 of an
            /// unset StatusCode.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                    return;
                handler(StatusCode);
            }
            
            /// <summary>
            /// Fires only for codes that have no dedicated PerformIfResponseIs method, for example
            /// 404 or 206 on this collection call.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode == HttpStatusCode.OK
                || StatusCode == HttpStatusCode.BadRequest
                || StatusCode == HttpStatusCode.InternalServerError
                || StatusCode == HttpStatusCode.Unauthorized
                || StatusCode == HttpStatusCode.Gone)
                    return;
                handler(StatusCode);
            }
            
            /// <summary>
            /// Publicly settable. Every Perform method reads it, so changing it changes which
            /// handlers fire, but the bodies stay as they were parsed.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Follows the same pipeline as GetStationGroups, but requires an id, sends no Range
        /// header, reads no Content-Range, and also parses 403 and 404 bodies.
        /// </summary>
        public Task<GetStationGroupResponses> GetStationGroup(GetStationGroupRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new global::System.ArgumentNullException("requestParameters");
            int statusCode = -1;
            try
            {
                var responses = new GetStationGroupResponses();
                var url = requestParameters.GetUri(_WebServiceUtility);
                // Unlike the collection call, this header dictionary never carries a Range entry.
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var responseTask = _WebServiceUtility.CallAsync(url, "GET", null, headers);
                return responseTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    var response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Seven codes get a parsed body; any other code returns with only
                        // StatusCode set.
                        switch (statusCode)
                        {
                            case 200:
                                string response200 = response.ReadResponseAsString();
                                if (response200 != null)
                                {
                                    // A 200 reply is parsed into the single-item contract rather
                                    // than the collection contract.
                                    var response200DataContract = StationGroupDataContract.CreateFromJson(response200);
                                    responses.Response200 = response200DataContract;
                                    return responses;
                                }
                                break;
                            case 400:
                                string response400 = response.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var response400DataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = response400DataContract;
                                    return responses;
                                }
                                break;
                            case 403:
                                string response403 = response.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    var response403DataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
                                    responses.Response403 = response403DataContract;
                                    return responses;
                                }
                                break;
                            case 404:
                                string response404 = response.ReadResponseAsString();
                                if (response404 != null)
                                {
                                    var response404DataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);
                                    responses.Response404 = response404DataContract;
                                    return responses;
                                }
                                break;
                            case 500:
                                string response500 = response.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var response500DataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = response500DataContract;
                                    return responses;
                                }
                                break;
                            case 401:
                                // The challenge header is captured before the body, so it survives
                                // a null body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                string response401 = response.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var response401DataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = response401DataContract;
                                    return responses;
                                }
                                break;
                            case 410:
                                string response410 = response.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var response410DataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = response410DataContract;
                                    return responses;
                                }
                                break;
                        }
                        // Reached for unlisted codes and for listed codes whose body was null.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None,
                   TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Inputs for the single-item call. Id is required, while Select and RightsFilter are
        /// optional query filters.
        /// </summary>
        public class GetStationGroupRequestParameters
        {
            public string Id { get; set; }
            public string Select { get; set; }
            public string RightsFilter { get; set; }
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                string idValue = Id;
                // A null Id throws synchronously from the call. An empty Id passes this check and
                // yields a path ending in "station-groups/".
                if (idValue == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                // Both the session id and the item id are escaped separately, so an id containing
                // "/" stays one path segment.
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/station-groups/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(idValue)); 
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
            /// <summary>
            /// Builds the query from the two optional filters in the same way as the collection
            /// version, then strips the leading "&amp;".
            /// </summary>
            private string GetQueryString()
            {
                StringBuilder sb = new StringBuilder();
                var selectValue = Select;
                if(selectValue != null)
                    sb.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
                var rightsFilterValue = RightsFilter;
                if(rightsFilterValue != null)
                    sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
                return sb.Length > 0 ? sb.ToString(1, sb.Length - 1) : string.Empty;
            }
            /// <summary>
            /// Sends the same session-derived CSRF token and cookie headers as the collection call,
            /// with no Range entry.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                string icwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfToken != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfToken;
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                    headerParameters["Cookie"] = cookie;
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Mirrors the collection responses class without Content_Range, and adds slots and
        /// handlers for 403 and 404.
        /// </summary>
        public class GetStationGroupResponses
        {
            internal StationGroupDataContract Response200 { get; set; }
            
            /// <summary>
            /// Runs only for status 200, and passes Response200 even when it is null.
            /// </summary>
            public void PerformIfResponseIs200(Action<StationGroupDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.OK)
                    return;
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// Runs only for status 403.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Forbidden)
                    return;
                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// Runs only for status 404.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.NotFound)
                    return;
                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }
            /// <summary>
            /// Filled only when the reply was 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }
            /// <summary>
            /// Same 200 through 299 rule as the collection responses class.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeCategory = (int)statusCode;
                return statusCodeCategory >= 200 && statusCodeCategory < 300;
            }
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    return;
                handler(StatusCode);
            }

            /// <summary>
            /// Fires for every code outside 2xx, including 403 and 404.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                    return;
                handler(StatusCode);
            }
            /// <summary>
            /// Skips the seven codes that have dedicated handlers and fires for anything else, for
            /// example 206 or 409.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode == HttpStatusCode.OK
                || StatusCode == HttpStatusCode.BadRequest
                || StatusCode == HttpStatusCode.Forbidden
                || StatusCode == HttpStatusCode.NotFound
                || StatusCode == HttpStatusCode.InternalServerError
                || StatusCode == HttpStatusCode.Unauthorized
                || StatusCode == HttpStatusCode.Gone)
                    return;
                handler(StatusCode);
            }
            /// <summary>
            /// Set from the reply before any body is parsed. A caller may overwrite it, which
            /// changes which Perform methods fire.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
    }
}
