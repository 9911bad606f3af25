/*
 * Calls the GET data-set-names endpoint for the current session and turns the HTTP reply into a
 * typed result object. GetDataSetNames asks the nested request-parameter class for the URI and
 * headers, both built from session parameters held by the shared IWebServiceUtility. It then
 * attaches a continuation to CallAsync that records the status code and parses the body into the
 * slot for 200, 400, 401, 410 or 500. Callers then pass handlers to the Perform methods of the
 * result; each checks StatusCode on its own, so several can run for one reply. A string sessionId
 * must already be in the session when the call is made, while the CSRF token and cookie are
 * optional.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.DataDictionary
{
    /// <summary>
    /// The DataSetNamesResource class
    /// </summary>
    public class DataSetNamesResource : IResource
    {        
        /// <summary>
        /// Shared gateway for session parameters, URI building and the HTTP call; it is only read
        /// after construction, and the constructor does not check it for null.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the DataSetNamesResource class.
        /// </summary>
        /// <param name="webServiceUtility">The web service utility.</param>
        public DataSetNamesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        
        /// <summary>
        /// Summary of GetDataSetNames
        /// </summary>
        /// <param name="requestParameters">The GetDataSetNamesRequestParameters.</param>
        public global::System.Threading.Tasks.Task<GetDataSetNamesResponses> GetDataSetNames(GetDataSetNamesRequestParameters requestParameters)
        {
            // The argument check runs before any task exists, so a null argument throws straight
            // to the caller rather than faulting the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }        
            // Captured by the continuation below, which overwrites it with the numeric status
            // before switching on it.
            int statusCode = -1;
            try
            {
                // A new result object for each call; the continuation fills it in and returns it,
                // so no two calls share one.
                GetDataSetNamesResponses responses = new GetDataSetNamesResponses();            
                // GetUri throws ArgumentException when the session holds no string sessionId; that
                // happens here, synchronously, before any request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET with no body; the task completes with the raw response that the
                // continuation reads and then disposes.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                
                // With CancellationToken.None the continuation runs however the call ends, and
                // with TaskScheduler.Default it runs on the thread pool whatever
                // TaskScheduler.Current is; ExecuteSynchronously asks for it to run on the thread
                // that completed the call.
                return task.ContinueWith(t =>
                {
                    // A faulted call rethrows its AggregateException inside the continuation, so
                    // the returned task faults with that exception wrapped once more; a cancelled
                    // call is not faulted and throws instead when Result is read below.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // The response is disposed when this block ends, so every body and header read
                    // has to happen inside it.
                    using (var r = t.Result)
                    {
                        // StatusCode is recorded before the switch, so replies with unexpected
                        // codes or empty bodies still come back with their code set.
                        responses.StatusCode = r.StatusCode;
                        statusCode = (int)r.StatusCode;
                        // The switch works on the integer form, so each case matches the plain
                        // numeric code.
                        switch (statusCode)
                        {
                            case 200:
                            {
                                var contents = r.ReadResponseAsString();
                                // A null body skips parsing and breaks out, leaving Response200
                                // null while StatusCode is still OK.
                                if (contents != null)
                                {
                                    var value = DataSetNamesDataContract.CreateFromJson(contents);
                                    responses.Response200 = value;
                                    return responses;
                                }
                                // Breaking out of a case falls through to the final return, giving
                                // a result with only StatusCode filled in.
                                break;
                            }
                            // 400, 410 and 500 share one shape: the body is parsed as the common
                            // error contract and stored in the matching slot.
                            case 400:
                            {
                                var contents = r.ReadResponseAsString();
                                if (contents != null)
                                {
                                    var value = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contents);
                                    responses.Response400 = value;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // The WWW-Authenticate header is read before the body, so it is
                                // kept even when the body is null.
                                responses.WWW_Authenticate = r.GetHeader("WWW-Authenticate");
                                var contents = r.ReadResponseAsString();
                                if (contents != null)
                                {
                                    var value = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contents);
                                    responses.Response401 = value;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var contents = r.ReadResponseAsString();
                                if (contents != null)
                                {
                                    var value = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contents);
                                    responses.Response410 = value;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var contents = r.ReadResponseAsString();
                                if (contents != null)
                                {
                                    var value = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contents);
                                    responses.Response500 = value;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // Codes outside the five cases, such as 204 or 404, reach here with no
                        // parsed body; callers handle them through PerformDefault or the success
                        // and failure handlers.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);                
            }
            catch (Exception)
            {
                // Exceptions thrown while building the URI or headers or starting the call are
                // rethrown with their original stack and reach the caller directly, not through
                // the task.
                throw;
            }      
        }
        
        
        /// <summary>
        /// The GetDataSetNames request parameters
        /// </summary>
        public class GetDataSetNamesRequestParameters
        {
            
            /// <summary>
            /// The URI comes only from the session, as this request has no inputs of its own.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as cast turns a missing value and a non-string value alike into null, and
                // both lead to the exception below.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The session id is escaped as a single path segment; a value of ab/c becomes
                // ab%2Fc, giving /icws/ab%2Fc/data-dictionary/data-set-names rather than an extra
                // path level.
                var uriTemplate = $"/icws/{Uri.EscapeDataString(sessionId)}/data-dictionary/data-set-names";
                return webServiceUtility.CreateUri(uriTemplate, GetQueryString());
            }
            private string GetQueryString()
            {
                // This endpoint takes no query parameters, so the query string is always empty.
                return string.Empty;
            }
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A fresh dictionary on each call, so headers from one request never carry into
                // the next.
                IDictionary<string, object> headerParams = new Dictionary<string, object>();

                var securityToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                // Each header is added only when the session holds a string for it; a session
                // without a CSRF token or cookie sends neither.
                if (securityToken != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = securityToken;
                }
                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headerParams["Cookie"] = cookieValue;
                }

                return headerParams;
            }
        }
        
        /// <summary>
        /// The GetDataSetNames responses
        /// </summary>
        public class GetDataSetNamesResponses
        {        
            /// <summary>
            /// Gets the WWW_Authenticate.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }            
            /// <summary>
            /// Set only for a 200 reply whose body was not null; otherwise it stays null.
            /// </summary>
            internal DataSetNamesDataContract Response200 { get; set; }
            
            
            /// <summary>
            /// Performs the handler if the response was successful with StatusCode 200.            
            /// </summary>
            /// <param name="handler">The handler to perform.</param>
            public void PerformIfResponseIs200(Action<DataSetNamesDataContract> handler)
            {
                // A null handler is ignored rather than thrown on, in this and every other Perform
                // method of this class.
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                // Runs on StatusCode alone, so the handler receives null when the 200 reply had no
                // body.
                handler(Response200);
            }
            
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            
            /// <summary>
            /// Performs the handler if the response was received with StatusCode 400.            
            /// </summary>
            /// <param name="handler">The handler to perform.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Filled for 401 only; WWW_Authenticate is set alongside it even when this stays null.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            
            /// <summary>
            /// Performs the handler if the response was received with StatusCode 401.            
            /// </summary>
            /// <param name="handler">The handler to perform.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            
            
            /// <summary>
            /// Performs the handler if the response was received with StatusCode 410.            
            /// </summary>
            /// <param name="handler">The handler to perform.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            
            /// <summary>
            /// Performs the handler if the response was received with StatusCode 500.            
            /// </summary>
            /// <param name="handler">The handler to perform.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {                
                // Treats 200 up to but not including 300 as success: 204 counts, while 199 and 300
                // do not.
                return (int)statusCode >= 200 && (int)statusCode < 300;                                
            }
            
            
            /// <summary>
            /// Performs the handler if the response was a successful response.            
            /// </summary>
            /// <param name="handler">The handler to perform.</param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (IsSuccessStatusCode(StatusCode))
                {
                    // A 200 reply runs both this handler and PerformIfResponseIs200, since the two
                    // checks are independent.
                    handler(StatusCode);
                }
            }
            
            
            /// <summary>
            /// Performs the handler if the response was a failure response.            
            /// </summary>
            /// <param name="handler">The handler to perform.</param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // This is the exact complement of PerformOnSuccessResponse, so for any code
                // exactly one of the two runs; 1xx and 3xx codes count as failures here.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            
            /// <summary>
            /// Performs the handler if there was no specific handler for the response received.            
            /// </summary>
            /// <param name="handler">The handler to perform.</param>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // Fires only for codes with no dedicated Perform method: 404 runs this and
                // PerformOnFailureResponse, while 200 runs PerformIfResponseIs200 and
                // PerformOnSuccessResponse but not this. Keep this list in step with the switch in
                // GetDataSetNames, since a code handled there but missing here would also fire
                // this handler.
                if (this.StatusCode != global::System.Net.HttpStatusCode.OK && this.StatusCode != global::System.Net.HttpStatusCode.BadRequest && this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized && this.StatusCode != global::System.Net.HttpStatusCode.Gone && this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    handler(StatusCode);
                }                     
            }
            
            /// <summary>
            /// Gets or sets the StatusCode.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
