using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System {
    /// <summary>
    /// Provides access to configured counters (accumulators). Use the GET method to obtain information about an individual counter as well as all counters. The counters that are visible to the request may be limited to only these that the authenticated user has rights to.
    /// </summary>
    public class AccumulatorsResource : IResource {
        
        /// <summary>
        /// Parameters for the GetAccumulators method.
        /// </summary>
        public class GetAccumulatorsRequestParameters {
            
            /// <summary>
            /// Allows results to be sliced into pages. A range strings has the following format: 'start-end' (example: '0-24') where start and end are both integers inclusive, end>=start, and start>=0.
            /// </summary>
            public RangeParameter Range { get; set; }
            
            /// <summary>
            /// A comma-separated list of fields to be included in the JSON object array entities in the response.  All fields are returned if this parameter is not included. The select parameter is applied after the where parameter is applied.
            /// </summary>
            public string Select { get; set; }
            
            /// <summary>
            /// A filter expression that is applied to each object in the result set.  Only those objects that match the filter will be returned.  All objects are returned if this parameter is not included. Valid comparison operators are eq (equals), lt (less-than), and gt (greater-than).  Multiple expressions may be combined with the and keyword. Boolean expression grouping is not currently supported. Expressions are applied in a case-insensitive fashion.  Values containing spaces should utilize the url-encoded plus sign (+) or percent-encoded (%20) character for the space.  Double-quotes (&quot;&quot;) may be optionally used to group words together.  In array expressions, &apos; is used instead of &quot; to wrap values since the value itself is wrapped in double-quotes. (ex. where=targetNodes:[&apos;Default&apos;,&apos;Supervisor&apos;]).
            /// </summary>
            public string Where { get; set; }
            
            /// <summary>
            /// Specifies the order in which the objects in the result set should be sorted. The value to the parameter is a comma-separated list of field names to sort on. By default, objects are sorted in ascending order so their field name. The optional :desc suffix may be used to sort in descending order for a particular field. For example, &apos;orderBy=fieldA:desc,fieldB&apos; would sort in descending order by fieldA and then ascending order by fieldB.
            /// </summary>
            public string OrderBy { get; set; }
            
            /// <summary>
            /// Determines which counters are included in the underlying set that may be returned in the response. The possible values are &apos;all&apos; and &apos;read.&apos; The default is &apos;all&apos; if this parameter is not included.
            /// </summary>
            public string RightsFilter { get; set; }
            
            /// <summary>
            /// Throws ArgumentException when the session holds no string "sessionId". This happens
            /// before any request is sent. The id is percent-escaped because it becomes a path
            /// segment.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility) {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/accumulators", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            
            /// <summary>
            /// Each value is appended with a leading '&amp;', and the first character is dropped at
            /// the end. For example, Select "id" and RightsFilter "read" give
            /// "&amp;select=id&amp;rightsFilter=read", which becomes
            /// "select=id&amp;rightsFilter=read". A null property is left out, but an empty string
            /// still produces "name=".
            /// </summary>
            private string GetQueryString() {
                StringBuilder queryStringBuilder = new StringBuilder();
                string selectValue = this.Select;
                if (selectValue != null) {
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
                }
                string whereValue = this.Where;
                if (whereValue != null) {
                    queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(whereValue));
                }
                string orderByValue = this.OrderBy;
                if (orderByValue != null) {
                    queryStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByValue));
                }
                string rightsFilterValue = this.RightsFilter;
                if (rightsFilterValue != null) {
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
                }
                // When no option is set the result is an empty string, not "?", so CreateUri
                // receives nothing to append.
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : String.Empty;
            }
            
            /// <summary>
            /// The CSRF token and Cookie are sent only when the session holds them as strings.
            /// Range goes out as a request header, not a query parameter, and only when it is set.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                string cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null) {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) {
                    headerParameters["Cookie"] = cookie;
                }
                RangeParameter rangeValue = this.Range;
                if (rangeValue != null) {
                    headerParameters["Range"] = rangeValue;
                }
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Response wrapper for the GetAccumulators method.
        /// </summary>
        public class GetAccumulatorsResponses {
            
            /// <summary>
            /// The Content-Range header or null if not included in the response.
            /// </summary>
            public string Content_Range { get; internal set; }
            
            /// <summary>
            /// The WWW-Authenticate header or null if not included in the response.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Set only for status 200 with a non-null body. Otherwise it stays null.
            /// </summary>
            internal AccumulatorsDataContract Response200 { get; set; }
            
            /// <summary>
            /// <para>List of counter configurations visible to the connection.</para>
            /// </summary>
            public void PerformIfResponseIs200(Action<AccumulatorsDataContract> handler) {
                if (handler == null)
                    return;
                    
                // The handler is chosen by StatusCode alone, not by whether Response200 was filled
                // in.
                if (this.StatusCode != HttpStatusCode.OK)
                    return;
                    
                handler(Response200);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// <para>A parameter to the request is formed incorrectly.</para>
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
                if (handler == null)
                    return;
                    
                if (this.StatusCode != HttpStatusCode.BadRequest)
                    return;
                    
                handler(Response400);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// <para>The operation failed due to an unexpected error.</para>
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
                if (handler == null)
                    return;
                    
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                    return;
                    
                handler(Response500);
            }
            
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// <para>Authentication failed, incorrect authentication type, or login rights revoked.</para>
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler) {
                if (handler == null)
                    return;
                    
                if (this.StatusCode != HttpStatusCode.Unauthorized)
                    return;
                    
                handler(Response401);
            }
            
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// <para>Invalid Session.</para>
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
                if (handler == null)
                    return;
                    
                if (this.StatusCode != HttpStatusCode.Gone)
                    return;
                    
                handler(Response410);
            }
            
            /// <summary>
            /// Any code from 200 to 299 counts as success, not only the 200 that has a typed
            /// handler.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode) {
                return ((int)statusCode >= 200) && ((int)statusCode <= 299);
            }
            
            /// <summary>
            /// Runs for every 2xx status. On a 200 it fires together with PerformIfResponseIs200,
            /// so a caller using both should expect two callbacks.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
                if (handler == null)
                    return;
                    
                if (IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Runs for every status outside 200–299, including the 400, 401, 410 and 500 codes
            /// that also have their own handlers.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
                if (handler == null)
                    return;
                    
                if (!IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
                
            }
            
            /// <summary>
            /// Fires only for codes that have no typed handler. This list has to match the cases
            /// handled in GetAccumulators.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler) {
                if (handler == null)
                    return;
                    
                // Adding a new case to the request's switch also means adding its code here.
                // Otherwise PerformDefault and the typed handler would both fire.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                    return;
                    
                handler(StatusCode);
            }
            
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Parameters for the GetAccumulator method.
        /// </summary>
        public class GetAccumulatorRequestParameters {
            
            /// <summary>
            /// The configured ID of the counter.
            /// </summary>
            public string Id { get; set; }
            
            /// <summary>
            /// A comma-separated list of fields to be included in the resulting JSON object.  All fields are returned if this parameter is not included.
            /// </summary>
            public string Select { get; set; }
            
            /// <summary>
            /// Determines if the counter may be viewed. The possible values are &apos;all&apos; and &apos;read.&apos; The default is &apos;all&apos; if this parameter is not included.
            /// </summary>
            public string RightsFilter { get; set; }
            
            /// <summary>
            /// Both the session id and the counter id are required, and each is escaped as its own
            /// path segment. For example, id "a/b" becomes "a%2Fb", so it cannot split the path.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility) {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                string id = this.Id;
                if (id == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/accumulators/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            
            /// <summary>
            /// Uses the same leading-'&amp;' trimming as the list request. With no options set it
            /// returns an empty string.
            /// </summary>
            private string GetQueryString() {
                StringBuilder queryStringBuilder = new StringBuilder();
                string selectValue = this.Select;
                if (selectValue != null) {
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
                }
                string rightsFilterValue = this.RightsFilter;
                if (rightsFilterValue != null) {
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
                }
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : String.Empty;
            }
            
            /// <summary>
            /// This request has no Range, so only the CSRF token and Cookie can be sent.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                string cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null) {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Response wrapper for the GetAccumulator method.
        /// </summary>
        public class GetAccumulatorResponses {
            
            /// <summary>
            /// The WWW-Authenticate header or null if not included in the response.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            internal AccumulatorDataContract Response200 { get; set; }
            
            /// <summary>
            /// <para>The counter configuration.</para>
            /// </summary>
            public void PerformIfResponseIs200(Action<AccumulatorDataContract> handler) {
                if (handler == null)
                    return;
                    
                // Same rule as the other typed handlers: the handler runs whenever the status
                // matches, even when the parsed contract is null.
                if (this.StatusCode != HttpStatusCode.OK)
                    return;
                    
                handler(Response200);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// <para>A parameter to the request is formed incorrectly.</para>
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
                if (handler == null)
                    return;
                    
                if (this.StatusCode != HttpStatusCode.BadRequest)
                    return;
                    
                handler(Response400);
            }
            
            internal ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// <para>User does not have read the specified type of rights.</para>
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler) {
                if (handler == null)
                    return;
                    
                if (this.StatusCode != HttpStatusCode.Forbidden)
                    return;
                    
                handler(Response403);
            }
            
            internal ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// <para>The counter was not found on this server.</para>
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler) {
                if (handler == null)
                    return;
                    
                if (this.StatusCode != HttpStatusCode.NotFound)
                    return;
                    
                handler(Response404);
            }
            
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// <para>The operation failed due to an unexpected error.</para>
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
                if (handler == null)
                    return;
                    
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                    return;
                    
                handler(Response500);
            }
            
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// <para>Authentication failed, incorrect authentication type, or login rights revoked.</para>
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler) {
                if (handler == null)
                    return;
                    
                if (this.StatusCode != HttpStatusCode.Unauthorized)
                    return;
                    
                handler(Response401);
            }
            
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// <para>Invalid Session.</para>
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
                if (handler == null)
                    return;
                    
                if (this.StatusCode != HttpStatusCode.Gone)
                    return;
                    
                handler(Response410);
            }
            
            /// <summary>
            /// Counts the whole 200–299 range as success, matching the check in the list response.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode) {
                return ((int)statusCode >= 200) && ((int)statusCode <= 299);
            }
            
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
                if (handler == null)
                    return;
                    
                if (IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }
            
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
                if (handler == null)
                    return;
                    
                if (!IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
                
            }
            
            /// <summary>
            /// Covers every typed status of GetAccumulator, including 403 and 404, so only unlisted
            /// codes reach the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler) {
                if (handler == null)
                    return;
                    
                // This list must be kept in step with the switch in GetAccumulator.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                    return;
                    
                handler(StatusCode);
            }
            
            public HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Set once in the constructor and shared by every request, so both calls use the same
        /// session parameters, URI construction and transport.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        
        /// <summary>
        /// The utility is stored without a null check. A null one fails later, on the first GetUri
        /// call.
        /// </summary>
        public AccumulatorsResource(IWebServiceUtility webServiceUtility) {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Retrieves the configuration for counters (accumulators).
        /// </summary>
        public Task<GetAccumulatorsResponses> GetAccumulators(GetAccumulatorsRequestParameters requestParameters) {
            // A null parameter object is rejected before any request is built.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            // Starts at -1 and is overwritten inside the continuation before the switch reads it.
            // The -1 is never used as a status.
            int statusCode = -1;
            
            
            try {
                GetAccumulatorsResponses responses = new GetAccumulatorsResponses();
                
                // The URI and headers are built synchronously, before the call. A missing
                // sessionId therefore throws here, not inside the returned task.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The lambda runs on the thread that completes the web service task. The closure
                // reaches the same responses object that was created above.
                Task<IWebServiceResponse> webServiceTask = _WebServiceUtility.CallAsync(uri, "GET", null, headers);                return webServiceTask.ContinueWith(t => {
                    if (t.IsFaulted) {
                        // A faulted call rethrows its AggregateException inside the continuation,
                        // so the returned task faults as well and no responses object is produced.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // The using block disposes the response before the continuation returns, so
                    // every header and body the caller needs must be copied into responses here.
                    using (var response = t.Result) {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            
                        // Each status code that has a typed handler gets its body parsed into the
                        // matching ResponseNNN property. Any other status, including other 2xx
                        // codes, leaves every ResponseNNN null, and only StatusCode and
                        // PerformDefault can report it.
                        switch (statusCode) {
                            case 200:
                                
                                // Content-Range is copied only on a 200. It lets a caller paging
                                // with the Range header see which slice came back.
                                responses.Content_Range = response.GetHeader("Content-Range");
                                
                                string response200Content = response.ReadResponseAsString();
                                // A null body skips parsing and leaves Response200 null, but
                                // StatusCode is already OK. PerformIfResponseIs200 then still
                                // calls the handler, passing null.
                                if (response200Content != null) {
                                    AccumulatorsDataContract response200 = AccumulatorsDataContract.CreateFromJson(response200Content);
                                    responses.Response200 = response200;
                                    return responses;
                                }
                                break;
                            case 400:
                                
                                
                                string response400Content = response.ReadResponseAsString();
                                if (response400Content != null) {
                                    ErrorDataContract response400 = ErrorDataContract.CreateFromJson(response400Content);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                                break;
                            case 500:
                                
                                
                                string response500Content = response.ReadResponseAsString();
                                if (response500Content != null) {
                                    ErrorDataContract response500 = ErrorDataContract.CreateFromJson(response500Content);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                                break;
                            case 401:
                                
                                // WWW-Authenticate is copied only on a 401, before the body is
                                // read. It therefore stays available even when the body is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                
                                string response401Content = response.ReadResponseAsString();
                                if (response401Content != null) {
                                    ErrorDataContract response401 = ErrorDataContract.CreateFromJson(response401Content);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                                break;
                            case 410:
                                
                                
                                string response410Content = response.ReadResponseAsString();
                                if (response410Content != null) {
                                    ErrorDataContract response410 = ErrorDataContract.CreateFromJson(response410Content);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                                break;
                        }
                        
                        // Reached for unlisted status codes and for listed codes whose body was
                        // null. In both cases the result carries the status code without a parsed
                        // contract.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
                
            } catch (Exception) {
                // Only rethrows. Argument errors from GetUri, and any synchronous failure of
                // CallAsync, reach the caller directly instead of through the task.
                throw;
            }
        }
        
        /// <summary>
        /// Retrieve the configuration for a particular counter.
        /// </summary>
        public Task<GetAccumulatorResponses> GetAccumulator(GetAccumulatorRequestParameters requestParameters) {
            // A null parameter object is rejected at once, before any session parameter is read or
            // any call is made.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            int statusCode = -1;
            
            
            try {
                GetAccumulatorResponses responses = new GetAccumulatorResponses();
                
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GetAccumulator follows the same continuation pattern as GetAccumulators. Its
                // switch also handles 403 and 404, but it reads no Content-Range header, because
                // this call takes no Range.
                Task<IWebServiceResponse> webServiceTask = _WebServiceUtility.CallAsync(uri, "GET", null, headers);                return webServiceTask.ContinueWith(t => {
                    if (t.IsFaulted) {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // As in GetAccumulators, the response is disposed when the continuation ends,
                    // so anything needed later must be copied out before then.
                    using (var response = t.Result) {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            
                        switch (statusCode) {
                            case 200:
                                
                                
                                string response200Content = response.ReadResponseAsString();
                                // A null body leaves Response200 null while StatusCode is still
                                // OK, so the 200 handler receives null.
                                if (response200Content != null) {
                                    AccumulatorDataContract response200 = AccumulatorDataContract.CreateFromJson(response200Content);
                                    responses.Response200 = response200;
                                    return responses;
                                }
                                break;
                            case 400:
                                
                                
                                string response400Content = response.ReadResponseAsString();
                                if (response400Content != null) {
                                    ErrorDataContract response400 = ErrorDataContract.CreateFromJson(response400Content);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                                break;
                            case 403:
                                
                                
                                string response403Content = response.ReadResponseAsString();
                                if (response403Content != null) {
                                    ErrorDataContract response403 = ErrorDataContract.CreateFromJson(response403Content);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                                break;
                            case 404:
                                
                                
                                string response404Content = response.ReadResponseAsString();
                                if (response404Content != null) {
                                    ErrorDataContract response404 = ErrorDataContract.CreateFromJson(response404Content);
                                    responses.Response404 = response404;
                                    return responses;
                                }
                                break;
                            case 500:
                                
                                
                                string response500Content = response.ReadResponseAsString();
                                if (response500Content != null) {
                                    ErrorDataContract response500 = ErrorDataContract.CreateFromJson(response500Content);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                                break;
                            case 401:
                                
                                // The header is read whether or not the body is present.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                
                                string response401Content = response.ReadResponseAsString();
                                if (response401Content != null) {
                                    ErrorDataContract response401 = ErrorDataContract.CreateFromJson(response401Content);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                                break;
                            case 410:
                                
                                
                                string response410Content = response.ReadResponseAsString();
                                if (response410Content != null) {
                                    ErrorDataContract response410 = ErrorDataContract.CreateFromJson(response410Content);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                                break;
                        }
                        
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
                
            } catch (Exception) {
                throw;
            }
        }
    }
}
