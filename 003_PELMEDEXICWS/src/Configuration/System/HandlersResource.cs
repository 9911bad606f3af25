/*
 * Builds and sends two GET calls, one for the handler configuration collection and one for a
 * single handler, and turns each HTTP reply into a typed result object. Each request-parameter
 * class reads the session id, CSRF token and cookie from the shared IWebServiceUtility session
 * store. It escapes them into the path and headers and assembles an optional query string.
 * GetHandlers and GetHandler pass that URI and header map to CallAsync. A continuation then reads
 * the status, picks the matching JSON contract to deserialize, and stores it on a responses
 * object. Callers inspect that object through the PerformIf and PerformOn methods, and each of
 * these runs its handler only for the status codes it covers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// The only state is the IWebServiceUtility given to the constructor. Each call builds its own
    /// URI, header map and responses object from the parameters passed in.
    /// </summary>
    public class HandlersResource : IResource
    {
        /// <summary>
        /// Inputs for listing handlers. Every property is optional, and a null property is left out
        /// of the query string or headers entirely rather than sent empty.
        /// </summary>
        public class GetHandlersRequestParameters
        {
            /// <summary>
            /// Not part of the query string; it is handed on as the value of the Range header
            /// entry.
            /// </summary>
            public RangeParameter Range { get; set; }
            public string Select { get; set; }
            public string Where { get; set; }
            public string OrderBy { get; set; }
            public string RightsFilter { get; set; }

            /// <summary>
            /// Joins the session id from the session store with the collection path. The id must be
            /// stored as a string, otherwise the as-cast yields null and this throws before any
            /// network traffic.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdAsString = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdAsString == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // EscapeDataString keeps the session id a single path segment, so an id containing
                // "/" becomes "%2F" rather than adding a path level. Invariant culture keeps the
                // formatting independent of the thread culture.
                var url = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/handlers", Uri.EscapeDataString(sessionIdAsString));
                return webServiceUtility.CreateUri(url, GetQueryString());
            }

            /// <summary>
            /// Each set parameter is appended with a leading "&amp;" and an escaped value, then the
            /// first character is dropped. Example: Select "id name" and OrderBy "name" give
            /// "&amp;select=id%20name&amp;orderBy=name", returned as
            /// "select=id%20name&amp;orderBy=name". An empty string is not null, so Select "" still
            /// yields "select=". With nothing set the result is string.Empty.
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

                // ToString(1, Length - 1) removes only the leading "&". The length check avoids
                // calling it on an empty builder, where the count would be -1.
                return sb.Length > 0 ? sb.ToString(1, sb.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Builds the header map from session values plus the Range property. Headers whose
            /// source is missing or not a string are omitted, not sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // The CSRF token and cookie come from the same session store as the session id, so
                // they are sent only if a string was stored there beforehand.
                var csrfTokenAsString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenAsString != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenAsString;
                }

                var cookieAsString = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieAsString != null)
                {
                    headerParameters["Cookie"] = cookieAsString;
                }

                var rangeAsRangeParameter = Range;
                if (rangeAsRangeParameter != null)
                {
                    // The RangeParameter object itself is stored in the dictionary, not a string
                    // form of it.
                    headerParameters["Range"] = rangeAsRangeParameter;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Result of GetHandlers. StatusCode is set once a reply arrives, and at most one
        /// ResponseNNN body is filled: the one matching that code, and only when the reply had a
        /// body.
        /// </summary>
        public class GetHandlersResponses
        {
            public HttpStatusCode StatusCode { get; set; }


            /// <summary>
            /// Filled only for 200 replies, copied from the Content-Range header; it stays null for
            /// every other status.
            /// </summary>
            public string Content_Range { get; internal set; }

            /// <summary>
            /// Null unless the status was 200 and the body read back non-null.
            /// </summary>
            internal HandlersDataContract Response200 { get; set; }

            /// <summary>
            /// Runs the handler only for 200; a null handler or any other status is a silent no-op.
            /// The argument can still be null when the 200 reply had no body.
            /// </summary>
            public void PerformIfResponseIs200(Action<HandlersDataContract> handler)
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

            /// <summary>
            /// Error bodies for 400, 401, 410 and 500 share ErrorDataContract; each stays null
            /// unless its own status arrived with a body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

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

            /// <summary>
            /// Filled only for 401 replies, from the WWW-Authenticate header, and null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            internal ErrorDataContract Response401 { get; set; }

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
            /// Treats the whole 2xx range as success by integer value: 200 and 204 pass, while 199
            /// and 301 do not. This does not depend on which codes have a typed body.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int num = (int)statusCode;
                return num >= 200 && num < 300;
            }

            /// <summary>
            /// Fires for any 2xx status, including 2xx codes with no ResponseNNN property, and
            /// passes the code rather than a body.
            /// </summary>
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
            /// Complement of PerformOnSuccessResponse. For any status exactly one of the two fires
            /// when both are given non-null handlers.
            /// </summary>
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
            /// Catch-all for statuses that have no PerformIfResponseIsNNN method here. For example,
            /// 404 or 503 reaches the handler, while 200, 400, 401, 410 and 500 do not. This list
            /// must stay in step with the PerformIf methods.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.InternalServerError ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }
        }

        /// <summary>
        /// Inputs for fetching one handler: Id is required, while Select and RightsFilter are
        /// optional. There is no Range here, so no Range header is sent.
        /// </summary>
        public class GetHandlerRequestParameters
        {
            public string Id { get; set; }
            public string Select { get; set; }
            public string RightsFilter { get; set; }

            /// <summary>
            /// Throws ArgumentException before any call when the session id is missing or not a
            /// string, or when Id is null. An empty Id passes this check.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdAsString = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdAsString == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var idAsString = Id;
                if (idAsString == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }

                // Both values are escaped separately, so an Id like "a/b" becomes "a%2Fb" and
                // stays one segment after handlers/.
                var url = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/handlers/{1}", Uri.EscapeDataString(sessionIdAsString), Uri.EscapeDataString(idAsString));
                return webServiceUtility.CreateUri(url, GetQueryString());
            }

            /// <summary>
            /// Uses the same leading-"&amp;" scheme as the collection request with only two
            /// parameters: Select "x" and RightsFilter "y" give "select=x&amp;rightsFilter=y".
            /// </summary>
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

                return sb.Length > 0 ? sb.ToString(1, sb.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Sends the same session-derived CSRF and cookie headers as the collection request,
            /// without Range.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var csrfTokenAsString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenAsString != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenAsString;
                }

                var cookieAsString = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieAsString != null)
                {
                    headerParameters["Cookie"] = cookieAsString;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Result of GetHandler. It works like GetHandlersResponses but adds 403 and 404 bodies and
        /// has no Content_Range.
        /// </summary>
        public class GetHandlerResponses
        {
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// Null unless the status was 200 and a body was read.
            /// </summary>
            internal HandlerDataContract Response200 { get; set; }

            public void PerformIfResponseIs200(Action<HandlerDataContract> handler)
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

            /// <summary>
            /// Forbidden and not-found bodies exist only for the single-handler call; each is
            /// filled only when its status arrives with a body.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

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

            /// <summary>
            /// Set only from a 401 reply's WWW-Authenticate header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            internal ErrorDataContract Response401 { get; set; }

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

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int num = (int)statusCode;
                return num >= 200 && num < 300;
            }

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
            /// Because 403 and 404 have their own methods here, they are excluded from the default.
            /// In GetHandlersResponses, by contrast, a 404 does reach the default handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Forbidden ||
                    StatusCode == HttpStatusCode.NotFound ||
                    StatusCode == HttpStatusCode.InternalServerError ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }
        }

        /// <summary>
        /// Supplies session values, URI construction and the HTTP call to both request methods. It
        /// is assigned once in the constructor.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public HandlersResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Validation and URI building run synchronously, so a null argument or a missing session
        /// id throws from this call itself rather than yielding a faulted task. The returned task
        /// completes after the reply has been read, deserialized and disposed.
        /// </summary>
        public Task<GetHandlersResponses> GetHandlers(GetHandlersRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Assigned inside the continuation, where the numeric status drives the switch.
            int statusCode = -1;

            try
            {
                var responses = new GetHandlersResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Sends a GET with no body; the header map carries the CSRF token, cookie and
                // Range when present.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                // ExecuteSynchronously with TaskScheduler.Default runs the mapping on the
                // completing thread when possible and does not post back to a captured
                // synchronization context. CancellationToken.None means the continuation itself
                // cannot be cancelled.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrowing the AggregateException faults the returned task with that
                        // exception nested inside another AggregateException, so callers find the
                        // original errors one level deeper.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // If the call task was cancelled, reading Result throws, which also faults the
                    // returned task.
                    var webServiceResponse = t.Result;
                    // The response is disposed when this block ends, so headers and body must be
                    // read inside it. The responses object keeps only copied strings and
                    // deserialized contracts.
                    using (webServiceResponse)
                    {
                        // Set before the switch so every returned object carries the real status
                        // even when no body is parsed.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;

                        // Only the listed codes read the body. For any other status the body is
                        // left unread and only StatusCode is set, so PerformDefault or
                        // PerformOnSuccessResponse/PerformOnFailureResponse are the ways to react.
                        switch (statusCode)
                        {
                            case 200:
                                {
                                    // Read before the body, so the header is captured even when
                                    // the body turns out null.
                                    responses.Content_Range = webServiceResponse.GetHeader("Content-Range");

                                    var responseBody = webServiceResponse.ReadResponseAsString();
                                    if (responseBody != null)
                                    {
                                        // Deserialization runs inside the continuation, so any
                                        // exception it raises faults the returned task rather than
                                        // surfacing at the call site.
                                        var deserializedResponse = HandlersDataContract.CreateFromJson(responseBody);
                                        responses.Response200 = deserializedResponse;
                                        return responses; 
                                    }

                                    // A 200 reply with a null body falls out of the switch and is
                                    // returned with StatusCode 200 but a null Response200.
                                    break; 
                                }

                            case 400:
                                {
                                    var responseBody = webServiceResponse.ReadResponseAsString();
                                    if (responseBody != null)
                                    {
                                        var deserializedResponse = ErrorDataContract.CreateFromJson(responseBody);
                                        responses.Response400 = deserializedResponse;
                                        return responses; 
                                    }

                                    break; 
                                }

                            case 500:
                                {
                                    var responseBody = webServiceResponse.ReadResponseAsString();
                                    if (responseBody != null)
                                    {
                                        var deserializedResponse = ErrorDataContract.CreateFromJson(responseBody);
                                        responses.Response500 = deserializedResponse;
                                        return responses; 
                                    }

                                    break; 
                                }

                            case 401:
                                {
                                    // The challenge header is copied before the body check, so it
                                    // is kept even when the 401 reply has no body.
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

                                    var responseBody = webServiceResponse.ReadResponseAsString();
                                    if (responseBody != null)
                                    {
                                        var deserializedResponse = ErrorDataContract.CreateFromJson(responseBody);
                                        responses.Response401 = deserializedResponse;
                                        return responses; 
                                    }

                                    break; 
                                }

                            case 410:
                                {
                                    var responseBody = webServiceResponse.ReadResponseAsString();
                                    if (responseBody != null)
                                    {
                                        var deserializedResponse = ErrorDataContract.CreateFromJson(responseBody);
                                        responses.Response410 = deserializedResponse;
                                        return responses; 
                                    }

                                    break; 
                                }
                        }

                        // Reached for unlisted codes and for listed codes whose body was null; in
                        // both cases only the header fields and StatusCode may be set.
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
        /// Follows the same flow as GetHandlers for the single-handler path. A null Id also throws
        /// synchronously from GetUri, before any request is made.
        /// </summary>
        public Task<GetHandlerResponses> GetHandler(GetHandlerRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;

            try
            {
                var responses = new GetHandlerResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var webServiceResponse = t.Result;
                    using (webServiceResponse)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;

                        // Compared with the list request, this adds 403 and 404 cases and reads no
                        // Content-Range header.
                        switch (statusCode)
                        {
                            case 200:
                                {
                                    var responseBody = webServiceResponse.ReadResponseAsString();
                                    if (responseBody != null)
                                    {
                                        var deserializedResponse = HandlerDataContract.CreateFromJson(responseBody);
                                        responses.Response200 = deserializedResponse;
                                        return responses; 
                                    }

                                    break; 
                                }

                            case 400:
                                {
                                    var responseBody = webServiceResponse.ReadResponseAsString();
                                    if (responseBody != null)
                                    {
                                        var deserializedResponse = ErrorDataContract.CreateFromJson(responseBody);
                                        responses.Response400 = deserializedResponse;
                                        return responses; 
                                    }

                                    break; 
                                }

                            case 403:
                                {
                                    var responseBody = webServiceResponse.ReadResponseAsString();
                                    if (responseBody != null)
                                    {
                                        var deserializedResponse = ErrorDataContract.CreateFromJson(responseBody);
                                        responses.Response403 = deserializedResponse;
                                        return responses; 
                                    }

                                    break; 
                                }

                            case 404:
                                {
                                    var responseBody = webServiceResponse.ReadResponseAsString();
                                    if (responseBody != null)
                                    {
                                        var deserializedResponse = ErrorDataContract.CreateFromJson(responseBody);
                                        responses.Response404 = deserializedResponse;
                                        return responses; 
                                    }

                                    break; 
                                }

                            case 500:
                                {
                                    var responseBody = webServiceResponse.ReadResponseAsString();
                                    if (responseBody != null)
                                    {
                                        var deserializedResponse = ErrorDataContract.CreateFromJson(responseBody);
                                        responses.Response500 = deserializedResponse;
                                        return responses; 
                                    }

                                    break; 
                                }

                            case 401:
                                {
                                    // Captured ahead of the body, as in GetHandlers, so a bodiless
                                    // 401 still exposes its challenge.
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

                                    var responseBody = webServiceResponse.ReadResponseAsString();
                                    if (responseBody != null)
                                    {
                                        var deserializedResponse = ErrorDataContract.CreateFromJson(responseBody);
                                        responses.Response401 = deserializedResponse;
                                        return responses; 
                                    }

                                    break; 
                                }

                            case 410:
                                {
                                    var responseBody = webServiceResponse.ReadResponseAsString();
                                    if (responseBody != null)
                                    {
                                        var deserializedResponse = ErrorDataContract.CreateFromJson(responseBody);
                                        responses.Response410 = deserializedResponse;
                                        return responses; 
                                    }

                                    break; 
                                }
                        }

                        // Returned with only StatusCode (and WWW_Authenticate for 401) set when
                        // the status is unlisted or the body was null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
