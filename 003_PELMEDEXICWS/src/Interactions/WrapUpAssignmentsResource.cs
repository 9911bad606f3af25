/*
 * Wraps one endpoint that assigns wrap-up codes to an interaction, as an asynchronous POST.
 * AddWrapupAssignment checks its arguments and gets the URI and CSRF and Cookie headers from
 * AddWrapupAssignmentRequestParameters. It then sends the serialized WrapupAssignmentDataContract
 * through IWebServiceUtility. A continuation records the status code, the WWW-Authenticate header
 * on 401 and any parsed error body in an AddWrapupAssignmentResponses object, which the caller
 * dispatches on through handlers that fire only for a matching status code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;


    
namespace PELMEDEX.ICWS.Interactions
{
    /// <summary>
    /// Holds no state beyond the utility, and each call gets a fresh Responses object.
    /// </summary>
    public class WrapUpAssignmentsResource : IResource
    {

        /// <summary>
        /// Source of the sessionId, CSRF token and Cookie values, and the transport for the call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        public WrapUpAssignmentsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        
        #region AddWrapupAssignment Async method
       
        /// <summary>
        /// Add assignment of specified wrap-up codes to an interaction
        /// </summary>
        /// <param name="requestParameters" cref="AddWrapupAssignmentRequestParameters">AddWrapupAssignmentRequestParameters containing path and query parameters</param>
        /// <param name="request" cref="WrapupAssignmentDataContract"></param>
        public Task<WrapUpAssignmentsResource.AddWrapupAssignmentResponses> AddWrapupAssignment(WrapUpAssignmentsResource.AddWrapupAssignmentRequestParameters requestParameters, WrapupAssignmentDataContract request)
        {
            // Null arguments throw at once rather than faulting the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // The object cast forces a reference comparison, ignoring any overloaded == on the
            // contract type.
            if ((object)request == null)
            {
                throw new ArgumentNullException("request");
            }
            int statusCode = -1;
            // Any exception raised before the task is returned, such as a missing sessionId or
            // InteractionId, passes through this try unchanged.
            try
            {
                // Captured by the continuation below and returned as the task's result.
                WrapUpAssignmentsResource.AddWrapupAssignmentResponses responses = new WrapUpAssignmentsResource.AddWrapupAssignmentResponses();

                // Throws ArgumentException when sessionId or InteractionId is absent, and the HTTP
                // call is then never made.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // POST with the assignment serialized to JSON before the call starts.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), requestHeaders);
                // Runs synchronously on the completing thread and on the default scheduler, with
                // no cancellation token of its own.
                return task.ContinueWith(t => 
                {
                    if (t.IsFaulted)
                    {
                        // A faulted HTTP task faults the returned task, its AggregateException
                        // wrapped in another.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    IWebServiceResponse response = t.Result;
                    // The response is disposed when this block exits, so headers and body are read
                    // within it.
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // Only error codes have cases; 201, the success code, carries no body to
                        // parse and goes straight to the final return. A listed code whose body is
                        // null breaks out with its ResponseXXX left null. Example: a 404 with a
                        // body sets Response404; without one, Response404 stays null and
                        // PerformIfResponseIs404 passes null.
                        switch (statusCode)
                        {
                            case 404:
                                {
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response404 = data;
                        
                                    return responses;
                        
                                }
                            case 403:
                                {
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response403 = data;
                        
                                    return responses;
                        
                                }
                            case 400:
                                {
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response400 = data;
                        
                                    return responses;
                        
                                }
                            case 401:
                                {
                                    // Stored ahead of the body so it survives a null body.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response401 = data;
                        
                                    return responses;
                        
                                }
                            case 410:
                                {
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response410 = data;
                        
                                    return responses;
                        
                                }
                            case 500:
                                {
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response500 = data;
                        
                                    return responses;
                        
                                }
                        }

                        // Reached for 201, for codes with no case such as 409, and after a null
                        // body; only StatusCode and any captured header are set.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace.
                throw;
            }
        }
        #endregion
    
        #region AddWrapupAssignment Requests
        
        /// <summary>
        /// Add assignment of specified wrap-up codes to an interaction
        /// </summary>
        public class AddWrapupAssignmentRequestParameters
        {
            /// <summary>
            /// interactionId parameter
            /// </summary>
            public string InteractionId { get; set; }

            /// <summary>
            /// sessionId is checked before InteractionId, so when both are missing the exception
            /// names sessionId.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A non-string session value becomes null through the as-cast and fails the same
                // way as an absent one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var interactionId = InteractionId;
                if (interactionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                }
                
                // Both ids are escaped to stay within their path segment. Example: sessionId "abc"
                // and InteractionId "1/2" give /icws/abc/interactions/1%2F2/wrap-up-assignments.
                var relativeUrlTemplate = string.Format(CultureInfo.InvariantCulture,"/icws/{0}/interactions/{1}/wrap-up-assignments", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));
                var query = GetQueryString();
                return webServiceUtility.CreateUri(relativeUrlTemplate, query);
            }

            /// <summary>
            /// No query parameters; the query passed to CreateUri is always empty.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Adds the CSRF token and Cookie headers only when the session holds them as strings,
            /// so a missing one is omitted rather than reported.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> dictionary = new Dictionary<string, object>();

                var icwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfToken != null)
                {
                    dictionary["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    dictionary["Cookie"] = cookie;
                }

                return dictionary;
            }
        }


        /// <summary>
        /// Returned by AddWrapupAssignment, with StatusCode and the internal error bodies set by
        /// its continuation; the Perform methods let a caller react per code. Each method checks
        /// StatusCode on its own, so one response can trigger several: a 404 fires
        /// PerformIfResponseIs404 and PerformOnFailureResponse, but not PerformDefault.
        /// </summary>
        public class AddWrapupAssignmentResponses
        {
            /// <summary>
            /// Triggers the specified handler if a response with a status code of Created is received from the web service
            /// </summary>
            /// <param name="handler">Async handler to be triggered (must not be null)</param>
            public void PerformIfResponseIs201(Action handler)
            {
                // A null handler is ignored without an exception.
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Created)
                {
                    return;
                }

                // No payload: the continuation parses no body for 201.
                handler();
            }

            /// <summary>
            /// Triggers the specified handler if a response with a status code of NotFound is received from the web service
            /// </summary>
            public void PerformIfResponseIs404(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            /// <summary>
            /// Triggers the specified handler if a response with a status code of Forbidden is received from the web service
            /// </summary>
            public void PerformIfResponseIs403(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            /// <summary>
            /// Triggers the specified handler if a response with a status code of BadRequest is received from the web service
            /// </summary>
            public void PerformIfResponseIs400(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Triggers the specified handler if a response with a status code of Unauthorized is received from the web service
            /// </summary>
            public void PerformIfResponseIs401(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            /// <summary>
            /// Triggers the specified handler if a response with a status code of Gone is received from the web service
            /// </summary>
            public void PerformIfResponseIs410(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Triggers the specified handler if a response with a status code of InternalServerError is received from the web service
            /// </summary>
            public void PerformIfResponseIs500(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Success means 200 through 299; 201 qualifies, 300 does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Triggers the specified handler if a response with a success status code is received from the web service
            /// </summary>
            /// <param name="handler">Async handler to be triggered (must not be null)</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Passes the real code, so a caller can tell 201 from another 2xx code.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
        

            /// <summary>
            /// Triggers the specified handler if a response with a failure status code is received from the web service
            /// </summary>
            /// <param name="handler">Async handler to be triggered (must not be null)</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Any code outside 200..299, including 3xx, fires the failure handler.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            

            /// <summary>
            /// Triggers the specified handler if a response with an unhandled status code is received from the web service
            /// </summary>
            /// <param name="handler">Async handler to be triggered (must not be null)</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Must list exactly the codes that have their own PerformIfResponseIs method, so
                // the default fires only for the rest, such as 200 or 409.
                if (StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// The status code associated with the response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
                        
            /// <summary>
            /// WWW-Authenticate
            /// </summary>
            public String WWW_Authenticate { get; internal set;}
        

            /// <summary>
            /// Internal; callers reach the parsed 404 body only through PerformIfResponseIs404.
            /// </summary>
            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

        
            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

        
            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

        
            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

        
            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

        
            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

        }

        #endregion
    }
}
