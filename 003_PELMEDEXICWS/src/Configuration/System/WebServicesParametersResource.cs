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
    /// Wraps the web-services-parameters endpoints: builds each request from session values held by
    /// the utility and turns the reply into a typed responses object.
    /// </summary>
    public class WebServicesParametersResource
        : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;
        
        /// <summary>
        /// The utility is stored as given and not checked here; a null only fails later, when a
        /// call first uses it.
        /// </summary>
        public WebServicesParametersResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Performs a "GetWebServicesParameters" web service call.
        /// </summary>
        /// <param name="requestParameters">The structure that defines the parameters of the request.</param>
        public Task<GetWebServicesParametersResponses> GetWebServicesParameters(GetWebServicesParametersRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            
            // Set in the continuation from the reply's status; -1 stands only until a reply
            // arrives.
            var statusCode = -1;
            try
            {
                var responses = new GetWebServicesParametersResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Argument errors from GetUri, such as a missing session id, are thrown
                // synchronously by this method, before any task exists.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                // ExecuteSynchronously runs the mapping on the thread that completes the call, and
                // CancellationToken.None means the continuation is never skipped.
                return task.ContinueWith(t => 
                {
                    // A faulted call rethrows its AggregateException, so the returned task faults
                    // with that exception wrapped inside another AggregateException.
                    if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                    // If the call was cancelled rather than faulted, reading Result throws here
                    // and the returned task faults.
                    var response = t.Result;
                    // The response is disposed after the body is read, so nothing may keep a
                    // reference to it past this block.
                    using (response)
                            {
                        // StatusCode is set before any body is read, so a null body still leaves
                        // the code for the PerformIf callbacks to test.
                        responses.StatusCode = response.StatusCode;
                    
                    
                        // Only the codes listed below get a parsed body; any other code returns
                        // with just StatusCode set.
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                             case 200:
                                // The Content-Range header is read before the body, while the
                                // response is still open.
                                responses.Content_Range = response.GetHeader("Content-Range");
                                var file = response.ReadResponseAsString();
                                // With a null body, break falls through to the plain return, and
                                // the handler for this code receives null.
                                if (file != null)
                                {
                                    var instance = WebServicesParametersDataContract.CreateFromJson(file);
                                    responses.Response200 = instance;
                                    return responses;
                                }
                                break;
                            case 400:
                                
                                
                                var file0 = response.ReadResponseAsString();
                                if (file0 != null)
                                {
                                    var instance0 = ErrorDataContract.CreateFromJson(file0);
                                    responses.Response400 = instance0;
                                    return responses;
                                }
                                break;
                            case 401:
                                // The challenge header is only captured on 401, so
                                // WWW_Authenticate stays null for every other code.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var file1 = response.ReadResponseAsString();
                                if (file1 != null)
                                {
                                    var instance1 = ErrorDataContract.CreateFromJson(file1);
                                    responses.Response401 = instance1;
                                    return responses;
                                }
                                break;
                            case 500:
                                
                                
                                var file2 = response.ReadResponseAsString();
                                if (file2 != null)
                                {
                                    var instance2 = ErrorDataContract.CreateFromJson(file2);
                                    responses.Response500 = instance2;
                                    return responses;
                                }
                                break;
                            case 410:
                                
                                
                                var file3 = response.ReadResponseAsString();
                                if (file3 != null)
                                {
                                    var instance3 = ErrorDataContract.CreateFromJson(file3);
                                    responses.Response410 = instance3;
                                    return responses;
                                }
                                break;
                        }
                        // Reached for unlisted codes and for null bodies; the Response properties
                        // for other codes stay null.
                        return responses;
                    }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                // Rethrows unchanged, so synchronous argument and URI errors reach the caller as
                // themselves and not inside a task.
                throw;
            }
        }
        
        /// <summary>
        /// Performs a "GetWebServicesParameter" web service call.
        /// </summary>
        /// <param name="requestParameters">The structure that defines the parameters of the request.</param>
        public Task<GetWebServicesParameterResponses> GetWebServicesParameter(GetWebServicesParameterRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            
            var statusCode = -1;
            try
            {
                var responses = new GetWebServicesParameterResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Only GET is issued, with no body; this call has no Range header and no
                // Content-Range capture.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                return task.ContinueWith(t => 
                {
                    if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                    var response = t.Result;
                    using (response)
                            {
                        responses.StatusCode = response.StatusCode;
                    
                    
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                             // Unlike the list call, 200 here records no Content-Range header.
                             case 200:
                                
                                
                                var file = response.ReadResponseAsString();
                                if (file != null)
                                {
                                    var instance = WebServicesParameterDataContract.CreateFromJson(file);
                                    responses.Response200 = instance;
                                    return responses;
                                }
                                break;
                            case 400:
                                
                                
                                var file0 = response.ReadResponseAsString();
                                if (file0 != null)
                                {
                                    var instance0 = ErrorDataContract.CreateFromJson(file0);
                                    responses.Response400 = instance0;
                                    return responses;
                                }
                                break;
                            case 403:
                                
                                
                                var file1 = response.ReadResponseAsString();
                                if (file1 != null)
                                {
                                    var instance1 = ErrorDataContract.CreateFromJson(file1);
                                    responses.Response403 = instance1;
                                    return responses;
                                }
                                break;
                            case 404:
                                
                                
                                var file2 = response.ReadResponseAsString();
                                if (file2 != null)
                                {
                                    var instance2 = ErrorDataContract.CreateFromJson(file2);
                                    responses.Response404 = instance2;
                                    return responses;
                                }
                                break;
                            case 500:
                                
                                
                                var file3 = response.ReadResponseAsString();
                                if (file3 != null)
                                {
                                    var instance3 = ErrorDataContract.CreateFromJson(file3);
                                    responses.Response500 = instance3;
                                    return responses;
                                }
                                break;
                            // 401 is checked after 500 here, but since switch cases are exclusive
                            // the order of cases makes no difference.
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var file4 = response.ReadResponseAsString();
                                if (file4 != null)
                                {
                                    var instance4 = ErrorDataContract.CreateFromJson(file4);
                                    responses.Response401 = instance4;
                                    return responses;
                                }
                                break;
                            case 410:
                                
                                
                                var file5 = response.ReadResponseAsString();
                                if (file5 != null)
                                {
                                    var instance5 = ErrorDataContract.CreateFromJson(file5);
                                    responses.Response410 = instance5;
                                    return responses;
                                }
                                break;
                        }
                        // Unlisted codes, and listed codes with a null body, end here with only
                        // StatusCode set.
                        return responses;
                    }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Request parameters for the "GetWebServicesParameters" web service call.
        /// </summary>
        public class GetWebServicesParametersRequestParameters
        {
            
            
            /// <summary>
            /// (Optional)
            /// </summary>
            public RangeParameter Range { get; set; }
            
            /// <summary>
            /// (Optional) The fields to return in the response. If nothing is specified then the default is all readable fields for the data transfer object.
            /// </summary>
            public string Select { get; set; }
            
            /// <summary>
            /// (Optional) The condition which items must meet to be returned in the response.
            /// </summary>
            public string Where { get; set; }
            
            /// <summary>
            /// (Optional) How the items in the response should be sorted.
            /// </summary>
            public string OrderBy { get; set; }
            
            /// <summary>
            /// (Optional) The optional rights filter.
            /// </summary>
            public string RightsFilter { get; set; }
            
            /// <summary>
            /// Throws when the session holds no string under "sessionId"; a value of any other type
            /// is treated as missing.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // The session id is escaped so that slashes or other reserved characters in it
                // cannot change the path.
                var relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/web-services-parameters", Uri.EscapeDataString(sessionId));
                var uri = webServiceUtility.CreateUri(relativeUri, GetQueryString());
                return uri;
            }
            
            /// <summary>
            /// Each present option adds "&amp;name=value" and the leading '&amp;' is cut at the
            /// end; with Select "a" and Where "b" the result is "select=a&amp;where=b".
            /// </summary>
            private string GetQueryString()
            {
                var sb = new StringBuilder();
                
                var Select = this.Select;
                // A null option is left out, while an empty string is still sent as "select=".
                if (Select != null)
                {
                    sb.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                }
                
                var Where = this.Where;
                if (Where != null)
                {
                    sb.AppendFormat("&where={0}", Uri.EscapeDataString(Where));
                }
                
                var OrderBy = this.OrderBy;
                if (OrderBy != null)
                {
                    sb.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));
                }
                
                var RightsFilter = this.RightsFilter;
                if (RightsFilter != null)
                {
                    sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                }
                
                // With no options set the result is an empty string rather than null.
                return sb.Length == 0 ? string.Empty : sb.ToString(1, sb.Length - 1);
            }
            
            /// <summary>
            /// The CSRF token and cookie are sent only when the session holds them as strings; a
            /// non-string value is silently left out.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headers["Cookie"] = cookie;
                }
                
                var Range = this.Range;
                if (Range != null)
                {
                    // Range is handed over as the RangeParameter object itself, so turning it into
                    // header text is up to the utility.
                    headers["Range"] = Range;
                }
                
                return headers;
            }
        }
        
        /// <summary>
        /// Holds the status and at most one parsed body; PerformIfResponseIs callbacks pick the
        /// body matching StatusCode.
        /// </summary>
        public class GetWebServicesParametersResponses
        {
            
            
            /// <summary>
            /// The status code returned by the web server.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            
            /// <summary>
            /// Set only for a 200 reply, and null if the server sent no such header.
            /// </summary>
            public string Content_Range { get; internal set; }
            
            internal WebServicesParametersDataContract Response200 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs200(Action<WebServicesParametersDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.OK)
                    return;
                // The handler may receive null when the 200 reply had no body.
                handler(Response200);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }
            
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }
            
            public string WWW_Authenticate { get; internal set; }
            
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }
            
            /// <summary>
            /// Determine if the status code is considered a "successful" response code.
            /// </summary>
            /// <param name="statusCode">The status code.</param>
            /// <returns>A value indicating whether or not the status code is successful.</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int)statusCode;
                // Only 2xx counts as success, e.g. 204 passes while 304 does not.
                return numericStatusCode >= 200 && numericStatusCode < 300;
            }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated "successful" responses.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                // Success and failure are exact opposites, so exactly one of the two handlers runs
                // for any status.
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Executes the provided handler method if the response matches any response other than the those annotated "successful" responses.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Execute the provided handler method if the actual response cannot be correlated to one of the annotated responses.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                // Must list the same codes as the switch in GetWebServicesParameters; a code
                // parsed there but missing here would reach both handlers.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                    return;
                handler(StatusCode);
            }
        }
        
        /// <summary>
        /// Request parameters for the "GetWebServicesParameter" web service call.
        /// </summary>
        public class GetWebServicesParameterRequestParameters
        {
            
            
            /// <summary>
            /// Required: GetUri throws when it is null. It is escaped into a single path segment.
            /// </summary>
            public string Id { get; set; }
            
            /// <summary>
            /// (Optional) The fields to return in the response. If nothing is specified then the default is all fields for the data contract.
            /// </summary>
            public string Select { get; set; }
            
            /// <summary>
            /// (Optional) Optional rightsFilter.
            /// </summary>
            public string RightsFilter { get; set; }
            
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var Id = this.Id;
                // Checked after the session id, so a request missing both reports 'sessionId'.
                if (Id == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                var relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/web-services-parameters/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(Id));
                var uri = webServiceUtility.CreateUri(relativeUri, GetQueryString());
                return uri;
            }
            
            /// <summary>
            /// Same "&amp;name=value" scheme as the list request; with only RightsFilter "r" the
            /// result is "rightsFilter=r".
            /// </summary>
            private string GetQueryString()
            {
                var sb = new StringBuilder();
                
                var Select = this.Select;
                if (Select != null)
                {
                    sb.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                }
                
                var RightsFilter = this.RightsFilter;
                if (RightsFilter != null)
                {
                    sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                }
                
                return sb.Length == 0 ? string.Empty : sb.ToString(1, sb.Length - 1);
            }
            
            /// <summary>
            /// Unlike the list request there is no Range header; only the CSRF token and cookie are
            /// sent.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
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
        /// Same pattern as GetWebServicesParametersResponses, with 403 and 404 also given typed
        /// bodies.
        /// </summary>
        public class GetWebServicesParameterResponses
        {
            
            
            /// <summary>
            /// The status code returned by the web server.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            
            internal WebServicesParameterDataContract Response200 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs200(Action<WebServicesParameterDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.OK)
                    return;
                handler(Response200);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }
            
            internal ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Forbidden)
                    return;
                handler(Response403);
            }
            
            internal ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.NotFound)
                    return;
                handler(Response404);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }
            
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }
            
            /// <summary>
            /// Set only when the reply was 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }
            
            /// <summary>
            /// Determine if the status code is considered a "successful" response code.
            /// </summary>
            /// <param name="statusCode">The status code.</param>
            /// <returns>A value indicating whether or not the status code is successful.</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int)statusCode;
                return numericStatusCode >= 200 && numericStatusCode < 300;
            }
            
            /// <summary>
            /// Executes the provided handler method if the response matches the annotated "successful" responses.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Executes the provided handler method if the response matches any response other than the those annotated "successful" responses.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Execute the provided handler method if the actual response cannot be correlated to one of the annotated responses.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                // Must list the same codes as the switch in GetWebServicesParameter, which adds
                // 403 and 404 to those of the list call.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                    return;
                handler(StatusCode);
            }
        }
    }
}
