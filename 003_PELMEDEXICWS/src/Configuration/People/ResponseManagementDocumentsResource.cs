/*
 * Wraps three REST operations on response management documents (list, fetch one, delete) around an
 * injected IWebServiceUtility, which supplies session values, builds URIs and performs the HTTP
 * call. Each operation takes a nested request-parameters object that turns its properties and the
 * session's "sessionId", CSRF token and cookie into a URI and a header dictionary. The call's task
 * is then continued to read the status code and, for each status the operation knows, parse the
 * body into a status-specific slot on a nested responses object. Callers receive that object and
 * pick a branch through its PerformIfResponseIs…, PerformOnSuccessResponse,
 * PerformOnFailureResponse or PerformDefault methods. A "sessionId" session value must be present
 * before any call, or the URI step throws before any request is sent.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Holds no state of its own besides the web-service utility, so one instance can issue any
    /// number of calls; every call builds a fresh responses object that only that call's
    /// continuation fills.
    /// </summary>
    public class ResponseManagementDocumentsResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// The single collaborator shared by all three operations for session lookup, URI creation
        /// and transport; it is not null-checked, so a null here surfaces as a
        /// NullReferenceException at the first GetUri call.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Stores the utility as given; nothing is validated or called until an operation runs.
        /// </summary>
        public ResponseManagementDocumentsResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns a the list of response management documents.
        /// </summary>
        /// <param name="requestParameters">Parameters for the web service request, including optional headers</param>
        public global::System.Threading.Tasks.Task<GetResponseManagementDocumentsResponses> GetResponseManagementDocuments(GetResponseManagementDocumentsRequestParameters requestParameters)
        {
            // Checked before any task is created, so this exception reaches the caller from the
            // method call itself rather than through the returned task.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            
            // Captured by the continuation below and written there from the response; the switch
            // works on this integer form of the status.
            int statusCode = -1;
            // Failures while building the URI or headers, or while starting CallAsync, surface
            // synchronously; the catch rethrows them with their original stack trace, unchanged.
            try
            {
                // Created up front and captured by the continuation, which sets its status,
                // headers and at most one body slot before returning it.
                var responses = new GetResponseManagementDocumentsResponses();
                // Throws ArgumentException when the session has no string "sessionId", which stops
                // the operation before any network traffic.
                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
            
                // GET with a null body; the headers carry the session's CSRF token, cookie and,
                // when set, the Range value.
                var callTask = _WebServiceUtility.CallAsync(url, "GET", null, headerParameters);
                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // call where possible, TaskScheduler.Default keeps it off the caller's
                // synchronization context, and CancellationToken.None means the continuation
                // itself is never cancelled.
                return callTask.ContinueWith(t =>
                {
                    // Rethrowing the call's AggregateException faults the returned task, so a
                    // transport failure reaches the caller as an exception rather than as a
                    // responses object.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    
                    // The response is disposed once its body and headers have been read; a
                    // cancelled call task is not faulted, so reading Result here throws and faults
                    // the returned task instead.
                    using (var response = t.Result)
                    {
                        // Set for every status, including ones the switch does not list, so the
                        // Perform… dispatch methods can still route unexpected codes.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        
                        // Each listed status parses the body into its own slot and returns at
                        // once; a null body reaches the case's break, so the slot stays null while
                        // StatusCode still names that status.
                        switch (statusCode)
                        {
                            // Content-Range is read only on success, where it describes which part
                            // of the collection was returned when a Range header was sent.
                            case 200:
                                responses.Content_Range = response.GetHeader("Content-Range");
                                var content200 = response.ReadResponseAsString();
                                if(content200 != null)
                                {
                                    // Any exception thrown while parsing the JSON propagates out
                                    // of the continuation and faults the returned task.
                                    var response200 = PELMEDEX.ICWS.Configuration.People.ResponseManagementDocumentsDataContract.CreateFromJson(content200);
                                    responses.Response200 = response200;
                                    return responses;
            
                                }
                                // Reached only when the body text was null; the method then
                                // returns with StatusCode OK and Response200 unset, so a 200
                                // handler receives null.
                                break;
                            // All error statuses parse their body into the shared
                            // ErrorDataContract type; only the slot they are stored in differs.
                            case 400:
                                var content400 = response.ReadResponseAsString();
                                if(content400 != null)
                                {
                                    var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content400);
                                    responses.Response400 = response400;
                                    return responses;
            
                                }
                                break;
                            case 500:
                                var content500 = response.ReadResponseAsString();
                                if(content500 != null)
                                {
                                    var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content500);
                                    responses.Response500 = response500;
                                    return responses;
            
                                }
                                break;
                            // A 401 also captures the WWW-Authenticate header, which is the only
                            // place that property is set.
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var content401 = response.ReadResponseAsString();
                                if(content401 != null)
                                {
                                    var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content401);
                                    responses.Response401 = response401;
                                    return responses;
            
                                }
                                break;
                            case 410:
                                var content410 = response.ReadResponseAsString();
                                if(content410 != null)
                                {
                                    var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content410);
                                    responses.Response410 = response410;
                                    return responses;
            
                                }
                                break;
                        }
                    
                        // Any status not listed above, for example 403 or 404 here, returns with
                        // only StatusCode set; PerformDefault and PerformOnFailureResponse are the
                        // ways to react to those.
                        return responses;
                    }
                }, 
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously, 
                    TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace; the exception type is unchanged.
                throw;
            }
        }
        
        /// <summary>
        ///     <markdown><![CDATA[
        /// Used to create parameters for calling GetResponseManagementDocuments.
        ///     ]]></markdown>
        /// </summary>
        public class GetResponseManagementDocumentsRequestParameters
        {
            /// <summary>
            /// Unlike the other filters, Range travels as a request header, and only when non-null;
            /// the object itself is placed in the header dictionary for the utility to render.
            /// </summary>
            public PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }
            /// <summary>
            /// Select, Where, OrderBy and RightsFilter become query-string parameters only when
            /// non-null; an empty string still adds the key with an empty value, such as "select=".
            /// </summary>
            public string Select { get; set; }
            public string Where { get; set; }
            public string OrderBy { get; set; }
            public string RightsFilter { get; set; }
            
            /// <summary>
            /// Builds the request URI from the session id and the optional query filters; the
            /// session id is escaped so it stays a single path segment.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // Get and validate parameter session-id
                var restAPISessionIdParameterValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                // The "as string" cast turns a missing value and a non-string value alike into
                // null, and both give this exception.
                if (restAPISessionIdParameterValue == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Invariant culture keeps formatting independent of the machine's locale; for
                // example a session id "ab 1" yields
                // "/icws/ab%201/configuration/response-management-documents".
                var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/response-management-documents", 
                    global::System.Uri.EscapeDataString(restAPISessionIdParameterValue));
            
                // The utility joins the path with the query string; an empty query string is
                // passed when no filter is set.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            
            /// <summary>
            /// Appends each present filter as "&amp;name=value" in a fixed order, then drops the
            /// leading ampersand; for example Select "name" and OrderBy "id desc" give
            /// "&amp;select=name&amp;orderBy=id%20desc", returned as
            /// "select=name&amp;orderBy=id%20desc".
            /// </summary>
            private string GetQueryString()
            {
                
                var queryString = new global::System.Text.StringBuilder();
                
                
                // Values are escaped with EscapeDataString, so characters such as "&", "=" and
                // spaces inside a value cannot split it into extra parameters.
                if(Select != null)
                {
                    queryString.AppendFormat("&select={0}",
                        global::System.Uri.EscapeDataString(Select));
            
                }
                        
                        
                // The where clause is escaped whole, so any operators or quotes it contains reach
                // the server as one parameter value.
                if(Where != null)
                {
                    queryString.AppendFormat("&where={0}",
                        global::System.Uri.EscapeDataString(Where));
            
                }
                        
                        
                if(OrderBy != null)
                {
                    queryString.AppendFormat("&orderBy={0}",
                        global::System.Uri.EscapeDataString(OrderBy));
            
                }
                        
                        
                if(RightsFilter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}",
                        global::System.Uri.EscapeDataString(RightsFilter));
            
                }
                        
                        
                //Return without the first ampersand.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }
            
            /// <summary>
            /// Builds a fresh dictionary per call; the CSRF token and cookie are optional, so
            /// unlike "sessionId" a missing or non-string value is simply left out rather than
            /// throwing.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
                // Get and validate parameter csrf-token
                var headerParameterTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                // Header names match the session parameter names they are read from, so the value
                // is forwarded under the same key.
                if (headerParameterTokenValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerParameterTokenValue;
                }
                // Get and validate parameter cookie
                var headerParameterCookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerParameterCookieValue != null)
                {
                    headerParameters["Cookie"] = headerParameterCookieValue;
                }
                // Only the list operation sends a Range header; the single-document and delete
                // parameter types have no such property.
                if (Range != null)
                {
                    headerParameters["Range"] = Range;
                }
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Result of a list call: StatusCode is always set by the continuation, and at most one
        /// body slot holds data; each Perform method tests StatusCode, not whether its slot is
        /// filled.
        /// </summary>
        public class GetResponseManagementDocumentsResponses
        {
            /// <summary>
            /// Set only for a 200 response and only from the Content-Range header; it stays null
            /// for every other status.
            /// </summary>
            public string Content_Range { get; internal set; }
            /// <summary>
            /// Set only for a 401 response; null for all other statuses.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
                
            /// <summary>
            /// Internal, so callers reach the parsed list only through the handler passed to
            /// PerformIfResponseIs200.
            /// </summary>
            internal PELMEDEX.ICWS.Configuration.People.ResponseManagementDocumentsDataContract Response200 { get; set; }
            /// <summary>
            /// Does nothing for a null handler or any status other than 200; otherwise passes
            /// Response200, which is null when the 200 body text was null.
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action<PELMEDEX.ICWS.Configuration.People.ResponseManagementDocumentsDataContract> handler)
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
                
            /// <summary>
            /// The error-status methods below follow the same pattern: a null handler or a
            /// different status is ignored, otherwise the matching ErrorDataContract slot, possibly
            /// null, is handed over.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Only this status also populates WWW_Authenticate, which a 401 handler may read from
            /// the same object.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Determines if a given status-code indicates a successful response.
            /// </summary>
            /// <param name="statusCode">The status-code the check against.</param>
            /// <returns>True if the status-code indicates a successful response, otherwise false.</returns>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                // Covers the whole 2xx range; for example 204 gives true, while 199 and 300 give
                // false.
                var numericCode = (int) statusCode;
                return numericCode >= 200 && numericCode < 300;
            }
            
            /// <summary>
            /// Executes the handler if one of the success responses were received.
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// Executes the handler if one of the failure responses were received.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// Executes the handler if none of the responses were received.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }
        
            /// <summary>
            /// Public setter; for a completed call it holds the server's status, otherwise
            /// default(HttpStatusCode), which is 0.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Returns a single response management document.
        /// </summary>
        /// <param name="requestParameters">Parameters for the web service request, including optional headers</param>
        public global::System.Threading.Tasks.Task<GetResponseManagementDocumentResponses> GetResponseManagementDocument(GetResponseManagementDocumentRequestParameters requestParameters)
        {
            // Same guard as the list call; the exception is thrown from the call itself, before
            // any task exists.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            
            // Captured and set inside the continuation, exactly as in the list operation.
            int statusCode = -1;
            try
            {
                var responses = new GetResponseManagementDocumentResponses();
                // Throws ArgumentException if either the session id or Id is missing, before
                // anything is sent.
                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
            
                // GET with a null body; this operation sends no Range header.
                var callTask = _WebServiceUtility.CallAsync(url, "GET", null, headerParameters);
                // Same scheduling as the list continuation: synchronous where possible, on the
                // default scheduler, never cancelled.
                return callTask.ContinueWith(t =>
                {
                    // Transport failures fault the returned task instead of producing a responses
                    // object.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    
                    // Disposed after the switch has read the headers and body it needs.
                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        
                        switch (statusCode)
                        {
                            // No Content-Range is read here, since a single document is returned
                            // whole.
                            case 200:
                                var content200 = response.ReadResponseAsString();
                                if(content200 != null)
                                {
                                    var response200 = PELMEDEX.ICWS.Configuration.People.ResponseManagementDocumentDataContract.CreateFromJson(content200);
                                    responses.Response200 = response200;
                                    return responses;
            
                                }
                                // Reached only for a null 200 body; StatusCode is OK but
                                // Response200 stays null.
                                break;
                            case 400:
                                var content400 = response.ReadResponseAsString();
                                if(content400 != null)
                                {
                                    var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content400);
                                    responses.Response400 = response400;
                                    return responses;
            
                                }
                                break;
                            // Unlike the list call, 403 and 404 have their own slots here, so they
                            // are parsed rather than left for PerformDefault.
                            case 403:
                                var content403 = response.ReadResponseAsString();
                                if(content403 != null)
                                {
                                    var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content403);
                                    responses.Response403 = response403;
                                    return responses;
            
                                }
                                break;
                            case 404:
                                var content404 = response.ReadResponseAsString();
                                if(content404 != null)
                                {
                                    var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content404);
                                    responses.Response404 = response404;
                                    return responses;
            
                                }
                                break;
                            case 500:
                                var content500 = response.ReadResponseAsString();
                                if(content500 != null)
                                {
                                    var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content500);
                                    responses.Response500 = response500;
                                    return responses;
            
                                }
                                break;
                            // The WWW-Authenticate header is captured before the body is read, so
                            // it is set even when the body is null.
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var content401 = response.ReadResponseAsString();
                                if(content401 != null)
                                {
                                    var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content401);
                                    responses.Response401 = response401;
                                    return responses;
            
                                }
                                break;
                            case 410:
                                var content410 = response.ReadResponseAsString();
                                if(content410 != null)
                                {
                                    var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content410);
                                    responses.Response410 = response410;
                                    return responses;
            
                                }
                                break;
                        }
                    
                        // Reached for unlisted statuses and for listed ones whose body was null.
                        return responses;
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
        
        /// <summary>
        ///     <markdown><![CDATA[
        /// Used to create parameters for calling GetResponseManagementDocument.
        ///     ]]></markdown>
        /// </summary>
        public class GetResponseManagementDocumentRequestParameters
        {
            /// <summary>
            /// Required path segment; a null Id makes GetUri throw, while an empty string passes
            /// and yields a path ending in "response-management-documents/".
            /// </summary>
            public string Id { get; set; }
            public string Select { get; set; }
            public string RightsFilter { get; set; }
            
            /// <summary>
            /// Adds the escaped Id as a second path segment after the collection name.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // Get and validate parameter session-id
                var restAPISessionIdParameterValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                // A missing or non-string session id gives this exception, as in the list
                // parameters.
                if (restAPISessionIdParameterValue == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // Read into a local once so the null check and the escaped value use the same
                // value.
                var idPathParameterValue = Id;
                
                if (idPathParameterValue == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                    
                        // Escaping keeps Id one segment; for example an Id of "a/b" is sent as
                        // "a%2Fb".
                        var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/response-management-documents/{1}", 
                    global::System.Uri.EscapeDataString(restAPISessionIdParameterValue), 
                        global::System.Uri.EscapeDataString(idPathParameterValue));
                    
                        return webServiceUtility.CreateUri(path, GetQueryString());
            }
            
            /// <summary>
            /// Only select and rightsFilter are supported here; with neither set the result is an
            /// empty string.
            /// </summary>
            private string GetQueryString()
            {
                
                var queryString = new global::System.Text.StringBuilder();
                
                
                if(Select != null)
                {
                    queryString.AppendFormat("&select={0}",
                        global::System.Uri.EscapeDataString(Select));
            
                }
                        
                        
                if(RightsFilter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}",
                        global::System.Uri.EscapeDataString(RightsFilter));
            
                }
                        
                        
                //Return without the first ampersand.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }
            
            /// <summary>
            /// Same session-derived headers as the list call, but with no Range entry.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
                // Get and validate parameter csrf-token
                var headerParameterTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerParameterTokenValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerParameterTokenValue;
                }
                // Get and validate parameter cookie
                var headerParameterCookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerParameterCookieValue != null)
                {
                    headerParameters["Cookie"] = headerParameterCookieValue;
                }
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Result of a single-document fetch; it has slots for 200, 400, 403, 404, 500, 401 and
        /// 410, and no Content_Range property.
        /// </summary>
        public class GetResponseManagementDocumentResponses
        {
            public string WWW_Authenticate { get; internal set; }
                
            /// <summary>
            /// Internal; reachable only through the handler of PerformIfResponseIs200.
            /// </summary>
            internal PELMEDEX.ICWS.Configuration.People.ResponseManagementDocumentDataContract Response200 { get; set; }
            /// <summary>
            /// Runs the handler only on status 200, passing the parsed document, or null when the
            /// body text was null.
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action<PELMEDEX.ICWS.Configuration.People.ResponseManagementDocumentDataContract> handler)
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
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// 403 and 404 slots exist for this operation and for delete, but not for the list
            /// operation.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Determines if a given status-code indicates a successful response.
            /// </summary>
            /// <param name="statusCode">The status-code the check against.</param>
            /// <returns>True if the status-code indicates a successful response, otherwise false.</returns>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                // Treats every 2xx code as success, the same range as the other responses classes.
                var numericCode = (int) statusCode;
                return numericCode >= 200 && numericCode < 300;
            }
            
            /// <summary>
            /// Executes the handler if one of the success responses were received.
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// Executes the handler if one of the failure responses were received.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// Executes the handler if none of the responses were received.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }
        
            /// <summary>
            /// Left at 0 until a call's continuation assigns the server's status.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Deletes a response management document.
        /// </summary>
        /// <param name="requestParameters">Parameters for the web service request, including optional headers</param>
        public global::System.Threading.Tasks.Task<DeleteResponseManagementDocumentResponses> DeleteResponseManagementDocument(DeleteResponseManagementDocumentRequestParameters requestParameters)
        {
            // The parameters object is required; the check runs before any URI or header is built.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            
            int statusCode = -1;
            try
            {
                // Filled by the continuation; for a 204 only StatusCode ends up set.
                var responses = new DeleteResponseManagementDocumentResponses();
                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
            
                // DELETE with a null body; the parameters add no query string.
                var callTask = _WebServiceUtility.CallAsync(url, "DELETE", null, headerParameters);
                // Scheduled the same way as the two GET continuations.
                return callTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    
                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        
                        switch (statusCode)
                        {
                            // A 204 reads no body and has no slot; the break leads straight to
                            // returning the object with StatusCode NoContent.
                            case 204:
                                break;
                            // Error statuses parse their body exactly as in the fetch operation,
                            // each into its own slot.
                            case 403:
                                var content403 = response.ReadResponseAsString();
                                if(content403 != null)
                                {
                                    var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content403);
                                    responses.Response403 = response403;
                                    return responses;
            
                                }
                                break;
                            case 404:
                                var content404 = response.ReadResponseAsString();
                                if(content404 != null)
                                {
                                    var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content404);
                                    responses.Response404 = response404;
                                    return responses;
            
                                }
                                break;
                            case 500:
                                var content500 = response.ReadResponseAsString();
                                if(content500 != null)
                                {
                                    var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content500);
                                    responses.Response500 = response500;
                                    return responses;
            
                                }
                                break;
                            case 400:
                                var content400 = response.ReadResponseAsString();
                                if(content400 != null)
                                {
                                    var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content400);
                                    responses.Response400 = response400;
                                    return responses;
            
                                }
                                break;
                            // On 401 the WWW-Authenticate header is read before the body.
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var content401 = response.ReadResponseAsString();
                                if(content401 != null)
                                {
                                    var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content401);
                                    responses.Response401 = response401;
                                    return responses;
            
                                }
                                break;
                            case 410:
                                var content410 = response.ReadResponseAsString();
                                if(content410 != null)
                                {
                                    var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content410);
                                    responses.Response410 = response410;
                                    return responses;
            
                                }
                                break;
                        }
                    
                        // Reached for 204, for unlisted statuses and for listed error statuses
                        // whose body was null.
                        return responses;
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
        
        /// <summary>
        ///     <markdown><![CDATA[
        /// Used to create parameters for calling DeleteResponseManagementDocument.
        ///     ]]></markdown>
        /// </summary>
        public class DeleteResponseManagementDocumentRequestParameters
        {
            /// <summary>
            /// Required path segment; a null Id makes GetUri throw ArgumentException before any
            /// request is made.
            /// </summary>
            public string Id { get; set; }
            
            /// <summary>
            /// Builds the same path as the single-document fetch, so the two operations address a
            /// document identically and differ only in HTTP method.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // Get and validate parameter session-id
                var restAPISessionIdParameterValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (restAPISessionIdParameterValue == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                var idPathParameterValue = Id;
                
                if (idPathParameterValue == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                    
                        var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/response-management-documents/{1}", 
                    global::System.Uri.EscapeDataString(restAPISessionIdParameterValue), 
                        global::System.Uri.EscapeDataString(idPathParameterValue));
                    
                        return webServiceUtility.CreateUri(path, GetQueryString());
            }
            
            /// <summary>
            /// Always empty, so the utility receives no query parameters for a delete.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// Sends the session's CSRF token and cookie when present; there is no Range or other
            /// request-specific header.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
                // Get and validate parameter csrf-token
                var headerParameterTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerParameterTokenValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerParameterTokenValue;
                }
                // Get and validate parameter cookie
                var headerParameterCookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerParameterCookieValue != null)
                {
                    headerParameters["Cookie"] = headerParameterCookieValue;
                }
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Result of a delete; a successful 204 has no body, so it has no success slot, only a
        /// parameterless handler.
        /// </summary>
        public class DeleteResponseManagementDocumentResponses
        {
            public string WWW_Authenticate { get; internal set; }
                
            /// <summary>
            /// Runs the parameterless handler only when the status is 204; any other 2xx, such as
            /// 200, does not trigger it.
            /// </summary>
            public void PerformIfResponseIs204(global::System.Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }
                
            /// <summary>
            /// Each error slot below is filled only when its status arrived with a non-null body.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Determines if a given status-code indicates a successful response.
            /// </summary>
            /// <param name="statusCode">The status-code the check against.</param>
            /// <returns>True if the status-code indicates a successful response, otherwise false.</returns>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                // 2xx check shared in form with the other responses classes; 204 counts as
                // success.
                var numericCode = (int) statusCode;
                return numericCode >= 200 && numericCode < 300;
            }
            
            /// <summary>
            /// Executes the handler if one of the success responses were received.
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// Executes the handler if one of the failure responses were received.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// Executes the handler if none of the responses were received.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }
        
            /// <summary>
            /// Holds the status set by the delete continuation, or 0 on an object no call has
            /// filled.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
