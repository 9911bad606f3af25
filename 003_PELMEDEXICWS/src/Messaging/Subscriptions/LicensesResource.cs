using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Licenses;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Messaging.Subscriptions
{
    /// <summary>
    /// Client for "/icws/{sessionId}/messaging/subscriptions/licenses" resource.
    /// </summary>
    
    public class LicensesResource : PELMEDEX.WebServices.Core.IResource
    {
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="webServiceUtility">Utility implementation to be used for communication.</param>
        public LicensesResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
        	this._WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Replaces collection of subscriptions with new subscriptions.
        /// </summary>
        /// <param name="requestParameters">Query parameters to be included in the request.</param>
        /// <param name="request">LicensesDataContract to be serialized in the body of the request.</param>
        /// <returns>The same subscriptions that were successfully created and those that were invalid.</returns>
        
        public global::System.Threading.Tasks.Task<ReplaceSubscriptionsResponses> ReplaceSubscriptions(ReplaceSubscriptionsRequestParameters requestParameters, PELMEDEX.ICWS.Licenses.LicensesDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            int statusCode = -1;
            try
            {
                var responses = new ReplaceSubscriptionsResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var requestBody = request.SerializeToJson();
                // The continuation runs synchronously on the default scheduler and never observes
                // a cancellation token, so the returned task completes on whatever thread finished
                // the call and cannot be cancelled from here. Argument and session-parameter
                // failures above are thrown directly to the caller, not through the task.
                return _WebServiceUtility.CallAsync(uri, "PUT", requestBody, headerParameters).ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrowing the AggregateException inside the continuation faults the
                        // returned task, so callers awaiting it see the transport failure rather
                        // than a response object with a status code.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                
                    // Disposing the response here means every body read must happen inside this
                    // block; the responses object keeps only parsed data contracts and the header
                    // string, never the live response.
                    using(var webServiceResponse = t.Result)
                    {
                        // StatusCode is recorded before any body parsing, so even when parsing
                        // throws or the body is null, the handlers on the responses object still
                        // dispatch on the real status.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        // The local is captured from the enclosing method but only read by the
                        // switch below; it starts at -1 so an unset value can never match a case.
                        statusCode = (int)webServiceResponse.StatusCode;
                        switch (statusCode)
                        {                
                            case 400:
                                var stringResponse400 = webServiceResponse.ReadResponseAsString();
                                // A null body leaves Response400 null and falls through to the
                                // final return; PerformIfResponseIs400 will then still call its
                                // handler, passing null.
                                if (stringResponse400 != null)
                                {
                                	var Response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(stringResponse400);
                                    responses.Response400 = Response400;
                                    return responses;
                                }
                                break;
                            case 401:
                                // The WWW-Authenticate header is read only for 401 and before the
                                // body, so it is set even when the 401 body is missing or fails to
                                // parse.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                var stringResponse401 = webServiceResponse.ReadResponseAsString();
                                if (stringResponse401 != null)
                                {
                                	var Response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(stringResponse401);
                                    responses.Response401 = Response401;
                                    return responses;
                                }
                                break;
                            case 410:
                                var stringResponse410 = webServiceResponse.ReadResponseAsString();
                                if (stringResponse410 != null)
                                {
                                	var Response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(stringResponse410);
                                    responses.Response410 = Response410;
                                    return responses;
                                }
                                break;
                            case 500:
                                var stringResponse500 = webServiceResponse.ReadResponseAsString();
                                if (stringResponse500 != null)
                                {
                                	var Response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(stringResponse500);
                                    responses.Response500 = Response500;
                                    return responses;
                                }
                                break;
                        }
                        // Statuses without a case, including 200, return with only StatusCode set;
                        // the typed handlers and PerformDefault then decide what to run from that
                        // value alone.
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
        /// Deletes all subscriptions.
        /// </summary>
        /// <param name="requestParameters">Query parameters to be included in the request.</param>
        /// <returns>Operation was successful. No content returned.</returns>
        
        public global::System.Threading.Tasks.Task<RemoveSubscriptionsResponses> RemoveSubscriptions(RemoveSubscriptionsRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            try
            {
                var responses = new RemoveSubscriptionsResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var requestBody = (string)null;
                // Same flow as ReplaceSubscriptions but with no body; the null string is passed
                // straight to CallAsync for the DELETE.
                return _WebServiceUtility.CallAsync(uri, "DELETE", requestBody, headerParameters).ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                
                    using(var webServiceResponse = t.Result)
                    {
                        // As in ReplaceSubscriptions, the status is recorded first so dispatch
                        // works even when the body is absent or unparsable.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        switch (statusCode)
                        {                
                            case 400:
                                var stringResponse400 = webServiceResponse.ReadResponseAsString();
                                if (stringResponse400 != null)
                                {
                                	var Response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(stringResponse400);
                                    responses.Response400 = Response400;
                                    return responses;
                                }
                                break;
                            case 401:
                                // Only set on 401; for every other status WWW_Authenticate stays
                                // null.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                var stringResponse401 = webServiceResponse.ReadResponseAsString();
                                if (stringResponse401 != null)
                                {
                                	var Response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(stringResponse401);
                                    responses.Response401 = Response401;
                                    return responses;
                                }
                                break;
                            case 410:
                                var stringResponse410 = webServiceResponse.ReadResponseAsString();
                                if (stringResponse410 != null)
                                {
                                	var Response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(stringResponse410);
                                    responses.Response410 = Response410;
                                    return responses;
                                }
                                break;
                            case 500:
                                var stringResponse500 = webServiceResponse.ReadResponseAsString();
                                if (stringResponse500 != null)
                                {
                                	var Response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(stringResponse500);
                                    responses.Response500 = Response500;
                                    return responses;
                                }
                                break;
                        }
                        // 204 and any other unlisted status return with only StatusCode filled,
                        // which is expected since a successful delete carries no content.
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
        /// Required request parameters for "PUT /icws/{sessionId}/messaging/subscriptions/licenses"
        /// </summary>
        
        public class ReplaceSubscriptionsRequestParameters
        {
            /// <summary>
            /// Throws ArgumentException when the session has no string value for sessionId, so this
            /// request cannot be built before a session exists.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                    
                // The session id is percent-escaped so characters like '/' or '?' cannot alter the
                // path. The culture is fixed to keep formatting the same on every machine.
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/licenses", Uri.EscapeDataString(sessionIdValue));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            private string GetQueryString()
            {
                // This call takes no query parameters; the empty string is handed to CreateUri as
                // the query part.
                return string.Empty;
            }
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                // SessionId is not required for this call.
                var pelmedex_ICWS_CSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                // The anti-forgery token and cookie are added only when the session holds them as
                // strings; a missing or non-string value silently leaves the header out instead of
                // throwing.
                if (pelmedex_ICWS_CSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRFToken;
                }
                    
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                    
                return headerParameters;
            }
        }    
        
        /// <summary>
        /// All expected responses from "PUT /icws/{sessionId}/messaging/subscriptions/licenses"
        /// </summary>
        
        public class ReplaceSubscriptionsResponses
        {
            /// <summary>
            /// "WWW-Authenticate" HTTP Header
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Get the response with the specified status code and invoke the action.
            /// Does nothing if the status code of the call did not match 200. 
            /// </summary>
            /// <param name="handler">Action to perform if status was 200.</param>
            public void PerformIfResponseIs200(global::System.Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }                
                handler();
            }
                
            /// <summary>
            /// Set only when a 400 response had a body; it stays null otherwise, including for a
            /// 400 without content.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Get the response with the specified status code and invoke the action.
            /// Does nothing if the status code of the call did not match 400. 
            /// </summary>
            /// <param name="handler">Action to perform if status was 400.</param>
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
                // Response400 may be null here if the server sent no body.
                handler(Response400);
            }
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Get the response with the specified status code and invoke the action.
            /// Does nothing if the status code of the call did not match 401. 
            /// </summary>
            /// <param name="handler">Action to perform if status was 401.</param>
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
            /// <summary>
            /// Get the response with the specified status code and invoke the action.
            /// Does nothing if the status code of the call did not match 410. 
            /// </summary>
            /// <param name="handler">Action to perform if status was 410.</param>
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
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Get the response with the specified status code and invoke the action.
            /// Does nothing if the status code of the call did not match 500. 
            /// </summary>
            /// <param name="handler">Action to perform if status was 500.</param>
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
            /// Treats every value from 200 to 299 inclusive as success; for example 201 and 204
            /// pass, 300 and 199 do not. A default StatusCode of 0, left when the response was
            /// never recorded, counts as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int)statusCode;
                return statusCodeValue >= (int)HttpStatusCode.OK &&
                       statusCodeValue <= (int)((HttpStatusCode)299);
            }
            
            /// <summary>
            /// Invoke the action only if "PUT /icws/{sessionId}/messaging/subscriptions/licenses" was successful.
            /// The status code can be obtained via PerformDefault.
            /// Will not do anything if handler is null.
            /// </summary>
            /// <param name="handler">Handler to be invoked if response is successful.</param>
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
            /// Invoke the action only if "PUT /icws/{sessionId}/messaging/subscriptions/licenses" was NOT successful.
            /// The status code can be obtained via PerformDefault.
            /// Will not do anything if handler is null.
            /// </summary>
            /// <param name="handler">Handler to be invoked if response NOT successful.</param>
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
            /// Perform an action if and only if the status code of the call did not match 200, 400, 401, 410, 500.
            /// Others:  
            /// Will not do anything if handler is null.
            /// </summary>
            /// <param name="handler">Default Action to perform if no other status code matched.</param>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Each status with its own PerformIfResponseIs method is excluded here, so exactly
                // one of those handlers or this default runs for a given response. Adding a new
                // typed handler requires adding its status to this list.
                if (StatusCode == global::System.Net.HttpStatusCode.OK ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }
            
            /// <summary>
            /// Status code returned for the response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        
        
        /// <summary>
        /// Required request parameters for "DELETE /icws/{sessionId}/messaging/subscriptions/licenses"
        /// </summary>
        
        public class RemoveSubscriptionsRequestParameters
        {
            /// <summary>
            /// Identical to the replace request: throws ArgumentException when the session lacks a
            /// string sessionId.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                    
                // The session id is escaped to keep it a single path segment; the path matches the
                // PUT call because both act on the same resource.
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/licenses", Uri.EscapeDataString(sessionIdValue));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            private string GetQueryString()
            {
                return string.Empty;
            }
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                // SessionId is not required for this call.
                var pelmedex_ICWS_CSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                // Headers are added only when present as strings in the session; neither missing
                // value causes an error here.
                if (pelmedex_ICWS_CSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRFToken;
                }
                    
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                    
                return headerParameters;
            }
        }    
        
        /// <summary>
        /// All expected responses from "DELETE /icws/{sessionId}/messaging/subscriptions/licenses"
        /// </summary>
        
        public class RemoveSubscriptionsResponses
        {
            /// <summary>
            /// "WWW-Authenticate" HTTP Header
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Get the response with the specified status code and invoke the action.
            /// Does nothing if the status code of the call did not match 204. 
            /// </summary>
            /// <param name="handler">Action to perform if status was 204.</param>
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
            /// Null unless a 400 arrived with a body; the 400 handler may therefore receive null.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Get the response with the specified status code and invoke the action.
            /// Does nothing if the status code of the call did not match 400. 
            /// </summary>
            /// <param name="handler">Action to perform if status was 400.</param>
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
            /// <summary>
            /// Get the response with the specified status code and invoke the action.
            /// Does nothing if the status code of the call did not match 401. 
            /// </summary>
            /// <param name="handler">Action to perform if status was 401.</param>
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
            /// <summary>
            /// Get the response with the specified status code and invoke the action.
            /// Does nothing if the status code of the call did not match 410. 
            /// </summary>
            /// <param name="handler">Action to perform if status was 410.</param>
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
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Get the response with the specified status code and invoke the action.
            /// Does nothing if the status code of the call did not match 500. 
            /// </summary>
            /// <param name="handler">Action to perform if status was 500.</param>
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
            /// Range 200 to 299 inclusive, so the expected 204 counts as success; an unset
            /// StatusCode of 0 counts as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int)statusCode;
                return statusCodeValue >= (int)HttpStatusCode.OK &&
                       statusCodeValue <= (int)((HttpStatusCode)299);
            }
            
            /// <summary>
            /// Invoke the action only if "DELETE /icws/{sessionId}/messaging/subscriptions/licenses" was successful.
            /// The status code can be obtained via PerformDefault.
            /// Will not do anything if handler is null.
            /// </summary>
            /// <param name="handler">Handler to be invoked if response is successful.</param>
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
            /// Invoke the action only if "DELETE /icws/{sessionId}/messaging/subscriptions/licenses" was NOT successful.
            /// The status code can be obtained via PerformDefault.
            /// Will not do anything if handler is null.
            /// </summary>
            /// <param name="handler">Handler to be invoked if response NOT successful.</param>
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
            /// Perform an action if and only if the status code of the call did not match 204, 400, 401, 410, 500.
            /// Others:  
            /// Will not do anything if handler is null.
            /// </summary>
            /// <param name="handler">Default Action to perform if no other status code matched.</param>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // 204 replaces 200 here because it is the success status this DELETE handles by
                // name; any status absent from this list, including 200, reaches the default
                // handler.
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }
            
            /// <summary>
            /// Status code returned for the response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
