/*
 * Calls the GET stored-procedures endpoint for the current session, optionally filtered by ids and
 * data set names, and turns the HTTP reply into a typed result object. GetStoredProcedures takes
 * the URI, query string and headers from the nested request-parameter class, which reads session
 * parameters through the shared IWebServiceUtility. A continuation on the call records the status
 * code and parses the body into the slot for 200, 400, 401, 410 or 500. Callers then pass handlers
 * to the Perform methods of the result, which check StatusCode independently, so more than one can
 * run for a single reply. A string sessionId must be in the session before the call is made.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;

namespace PELMEDEX.ICWS.DataDictionary
{
    /// <summary>
    /// The StoredProceduresResource class
    /// </summary>
    public class StoredProceduresResource : IResource
    {        
        /// <summary>
        /// Shared gateway for session parameters, URI building and the HTTP call; it is only read
        /// after construction, and the constructor does not check it for null.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the StoredProceduresResource class.
        /// </summary>
        /// <param name="webServiceUtility">The web service utility.</param>
        public StoredProceduresResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        
        /// <summary>
        /// Summary of GetStoredProcedures
        /// </summary>
        /// <param name="requestParameters">The GetStoredProceduresRequestParameters.</param>
        public global::System.Threading.Tasks.Task<GetStoredProceduresResponses> GetStoredProcedures(GetStoredProceduresRequestParameters requestParameters)
        {
            // Checked before any task is created, so a null argument throws to the caller directly
            // instead of faulting the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }        
            // Captured by the continuation, which overwrites it with the numeric status before
            // switching on it.
            int statusCode = -1;
            try
            {
                // A new result object for each call, filled and returned by the continuation.
                GetStoredProceduresResponses responses = new GetStoredProceduresResponses();            
                // The filter properties are read here, when the URI is built, so changing Ids or
                // DataSetNames afterwards has no effect on this request.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET with no body; the task completes with the raw response that the
                // continuation reads and disposes.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                
                // CancellationToken.None means the continuation runs however the call ends;
                // TaskScheduler.Default keeps it on the thread pool whatever TaskScheduler.Current
                // is; ExecuteSynchronously asks for it to run on the thread that completed the
                // call.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // The AggregateException of a faulted call is rethrown inside the
                        // continuation, so the returned task faults with it wrapped a second time;
                        // a cancelled call is not faulted and throws instead when Result is read.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // Everything read from the response, body and headers alike, has to be read
                    // inside this block, because the response is disposed when it ends.
                    using (var r = t.Result)
                    {
                        // Recorded first, so every returned result carries its code even when no
                        // case below parses a body.
                        responses.StatusCode = r.StatusCode;
                        statusCode = (int)r.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                            {
                                var contents = r.ReadResponseAsString();
                                // A null body skips parsing and breaks out, leaving Response200
                                // null although StatusCode is OK.
                                if (contents != null)
                                {
                                    var value = StoredProceduresDataContract.CreateFromJson(contents);
                                    responses.Response200 = value;
                                    return responses;
                                }
                                // Breaking out falls through to the final return, which hands back
                                // the result with only StatusCode set.
                                break;
                            }
                            // 400, 410 and 500 are handled alike: the body is parsed as the common
                            // error contract and stored in the slot for that code.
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
                                // Taken before the body is read, so the challenge header survives
                                // even when the body is null.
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
                        // Codes outside the five cases, such as 204 or 404, end up here with no
                        // parsed body.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);                
            }
            catch (Exception)
            {
                // Exceptions from building the URI or headers or starting the call are rethrown
                // with their original stack and reach the caller directly, not through the task.
                throw;
            }      
        }
        
        
        /// <summary>
        /// The GetStoredProcedures request parameters
        /// </summary>
        public class GetStoredProceduresRequestParameters
        {
            
            /// <summary>
            /// Gets or sets the Ids.
            /// </summary>
            public string Ids { get; set; }
            
            /// <summary>
            /// Gets or sets the DataSetNames.
            /// </summary>
            public string DataSetNames { get; set; }
            
            
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as cast treats a missing value and a non-string value the same: both become
                // null and trigger the exception below.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The session id is escaped as a single path segment, so ab/c becomes ab%2Fc and
                // cannot add a path level to /icws/ab%2Fc/data-dictionary/stored-procedures.
                var uriTemplate = $"/icws/{Uri.EscapeDataString(sessionId)}/data-dictionary/stored-procedures";
                // The filters travel in the query string built below, not in the path.
                return webServiceUtility.CreateUri(uriTemplate, GetQueryString());
            }
            /// <summary>
            /// Builds the query from whichever filters are set, ids first and then dataSetNames,
            /// escaping each value; a null filter is left out entirely.
            /// </summary>
            private string GetQueryString()
            {
                var queryBuilder = new global::System.Text.StringBuilder();
                var ids = Ids;
                if (ids != null)
                {
                    // Each parameter is written with a leading ampersand, so pieces can be
                    // appended without tracking whether one came before.
                    queryBuilder.AppendFormat("&ids={0}", Uri.EscapeDataString(ids));
                }
                var dataSetNames = DataSetNames;
                if (dataSetNames != null)
                {
                    // With Ids set to 1,2 and DataSetNames set to x y, the builder now holds
                    // &ids=1%2C2&dataSetNames=x%20y.
                    queryBuilder.AppendFormat("&dataSetNames={0}", Uri.EscapeDataString(dataSetNames));
                }
                if (queryBuilder.Length > 0)
                {
                    // Drops the leading ampersand of the first piece, turning
                    // &ids=1%2C2&dataSetNames=x%20y into ids=1%2C2&dataSetNames=x%20y, or
                    // &dataSetNames=x%20y into dataSetNames=x%20y when only that filter is set.
                    return queryBuilder.ToString(1, queryBuilder.Length - 1);
                }

                // With both filters null, the query string passed to CreateUri is empty.
                return string.Empty;
            }
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A fresh dictionary on each call, so headers from one request never carry into
                // the next.
                IDictionary<string, object> headerParams = new Dictionary<string, object>();

                var securityToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                // Each header is added only when the session holds a string for it, so a session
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
        /// The GetStoredProcedures responses
        /// </summary>
        public class GetStoredProceduresResponses
        {        
            /// <summary>
            /// Gets the WWW_Authenticate.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }            
            /// <summary>
            /// Set only for a 200 reply with a non-null body; otherwise it stays null.
            /// </summary>
            internal StoredProceduresDataContract Response200 { get; set; }
            
            
            /// <summary>
            /// Performs the handler if the response was successful with StatusCode 200.            
            /// </summary>
            /// <param name="handler">The handler to perform.</param>
            public void PerformIfResponseIs200(Action<StoredProceduresDataContract> handler)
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
                // Depends on StatusCode alone, so the handler gets null when the 200 reply had no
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
                    // checks do not know of each other.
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
                // The exact complement of PerformOnSuccessResponse, so for any code exactly one of
                // the two runs; 1xx and 3xx codes count as failures.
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
                
                // Fires only for codes without a dedicated Perform method: 404 runs this and
                // PerformOnFailureResponse, while 500 runs PerformIfResponseIs500 and
                // PerformOnFailureResponse but not this. Keep the list in step with the switch in
                // GetStoredProcedures, since a code handled there but missing here would also fire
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
