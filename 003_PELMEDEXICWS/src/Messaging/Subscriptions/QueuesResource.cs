namespace PELMEDEX.ICWS.Messaging.Subscriptions {
    
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    
#pragma warning disable 108    // new keyword hides inherited member
#pragma warning disable 114    // new keyword hides inherited member
#pragma warning disable 162    // Unreachable code
#pragma warning disable 219    // Variable is assigned but its value is never used
#pragma warning disable 1591   // Missing XML comment for publicly visible type or member
        
    
    /// <summary>
    /// Service Description: An interface for managing queue subscriptions
    /// Service Path: {apps,ContactCenterManagement,PELMEDEX.ICWS.Server.Bin}/icws/{sessionId}/messaging/subscriptions/queues
    /// </summary>
    public class QueuesResource : PELMEDEX.WebServices.Core.IResource {
        
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;
        
        public QueuesResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
            this._WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Operation: UpdateQueueSubscription
        /// Update a QueueSubscription by its subscriptionId, and return it
        /// </summary>
        public Task<UpdateQueueSubscriptionResponses> UpdateQueueSubscription(UpdateQueueSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Queues.QueueSubscriptionParametersDataContract request) {
            if ((requestParameters == null)) {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            if ((request == null)) {
                throw new global::System.ArgumentNullException("request");
            }
            int statusCode = -1;
            Uri uri;
            IDictionary<string, object> requestHeaders;
            Task<PELMEDEX.WebServices.Core.IWebServiceResponse> response;
            try {
                UpdateQueueSubscriptionResponses result = new UpdateQueueSubscriptionResponses();
                uri = requestParameters.GetUri(this._WebServiceUtility);
                requestHeaders = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                response = this._WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), requestHeaders);
                // The continuation runs synchronously on whatever thread completed the call, so
                // its body must stay short and non-blocking; it is not cancellable because
                // CancellationToken.None is passed.
                return response.ContinueWith<UpdateQueueSubscriptionResponses>((t) => {
                    if (t.IsFaulted) {
                        // A faulted call rethrows the AggregateException itself, so awaiting
                        // callers see it wrapped once more; the fallback message applies only if
                        // Exception were null.
                        throw (t.Exception ?? new global::System.Exception("Unable to execute web service call"));
                    }
                    // Grab the result
                    PELMEDEX.WebServices.Core.IWebServiceResponse r = t.Result;
                    try {
                        result.StatusCode = r.StatusCode;
                        // The cast turns the enum into its raw number, so codes with no named
                        // HttpStatusCode member still reach the comparisons below.
                        statusCode = ((int)(r.StatusCode));
                        if ((statusCode == 400)) {
                            // Only 400, 401, 410 and 500 read the body. Any other status,
                            // including 200, returns with StatusCode set and every ResponseNNN
                            // left null.
                            string raw400 = r.ReadResponseAsString();
                            // A null body leaves the matching ResponseNNN null but still returns
                            // the result at the end, so a 400/401/410/500 handler can receive
                            // null.
                            if ((raw400 != null)) {
                                PELMEDEX.ICWS.Common.ErrorDataContract response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(raw400);
                                result.Response400 = response400;
                                return result;
                            }
                        }
                        else if ((statusCode == 401)) {
                            // The header is captured before the body is read and is kept even when
                            // the body is null; it is the only place WWW_Authenticate is set.
                            result.WWW_Authenticate = r.GetHeader("WWW-Authenticate");
                            string raw401 = r.ReadResponseAsString();
                            if ((raw401 != null)) {
                                PELMEDEX.ICWS.Common.ErrorDataContract response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(raw401);
                                result.Response401 = response401;
                                return result;
                            }
                        }
                        else if ((statusCode == 410)) {
                            string raw410 = r.ReadResponseAsString();
                            if ((raw410 != null)) {
                                PELMEDEX.ICWS.Common.ErrorDataContract response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(raw410);
                                result.Response410 = response410;
                                return result;
                            }
                        }
                        else if ((statusCode == 500)) {
                            string raw500 = r.ReadResponseAsString();
                            if ((raw500 != null)) {
                                PELMEDEX.ICWS.Common.ErrorDataContract response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(raw500);
                                result.Response500 = response500;
                                return result;
                            }
                        }
                        // Reached for unlisted statuses and for listed ones with a null body;
                        // either way the caller must check StatusCode, not the presence of
                        // ResponseNNN.
                        return result;
                    }
                    finally {
                        // The response is disposed on every path, including a throw from
                        // CreateFromJson, so nothing may read from r after the continuation
                        // returns.
                        if ((r != null)) {
                            r.Dispose();
                        }
                    }
                }
                , CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously , TaskScheduler.Default);
            }
            catch (Exception exception) {
                // Synchronous failures, such as a missing sessionId in GetUri, escape here
                // directly rather than as a faulted task.
                throw;
            }
        }
        
        /// <summary>
        /// Operation: DeleteQueueSubscription
        /// Delete a QueueSubscription's details by its subscriptionId
        /// </summary>
        public Task<DeleteQueueSubscriptionResponses> DeleteQueueSubscription(DeleteQueueSubscriptionRequestParameters requestParameters) {
            if ((requestParameters == null)) {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            Uri uri;
            IDictionary<string, object> requestHeaders;
            Task<PELMEDEX.WebServices.Core.IWebServiceResponse> response;
            try {
                DeleteQueueSubscriptionResponses result = new DeleteQueueSubscriptionResponses();
                uri = requestParameters.GetUri(this._WebServiceUtility);
                requestHeaders = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                // DELETE sends no body; the null payload is passed to CallAsync as is.
                response = this._WebServiceUtility.CallAsync(uri, "DELETE", null, requestHeaders);
                // Same status handling as UpdateQueueSubscription; keep the two in step when
                // adding codes.
                return response.ContinueWith<DeleteQueueSubscriptionResponses>((t) => {
                    if (t.IsFaulted) {
                        throw (t.Exception ?? new global::System.Exception("Unable to execute web service call"));
                    }
                    // Grab the result
                    PELMEDEX.WebServices.Core.IWebServiceResponse r = t.Result;
                    try {
                        result.StatusCode = r.StatusCode;
                        // Cast to int so unnamed status values are still compared numerically.
                        statusCode = ((int)(r.StatusCode));
                        if ((statusCode == 400)) {
                            // A null body leaves Response400 null while the 400 status is still
                            // reported.
                            string raw400 = r.ReadResponseAsString();
                            if ((raw400 != null)) {
                                PELMEDEX.ICWS.Common.ErrorDataContract response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(raw400);
                                result.Response400 = response400;
                                return result;
                            }
                        }
                        else if ((statusCode == 401)) {
                            // Captured before the body read and kept when the body is null.
                            result.WWW_Authenticate = r.GetHeader("WWW-Authenticate");
                            string raw401 = r.ReadResponseAsString();
                            if ((raw401 != null)) {
                                PELMEDEX.ICWS.Common.ErrorDataContract response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(raw401);
                                result.Response401 = response401;
                                return result;
                            }
                        }
                        else if ((statusCode == 410)) {
                            string raw410 = r.ReadResponseAsString();
                            if ((raw410 != null)) {
                                PELMEDEX.ICWS.Common.ErrorDataContract response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(raw410);
                                result.Response410 = response410;
                                return result;
                            }
                        }
                        else if ((statusCode == 500)) {
                            string raw500 = r.ReadResponseAsString();
                            if ((raw500 != null)) {
                                PELMEDEX.ICWS.Common.ErrorDataContract response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(raw500);
                                result.Response500 = response500;
                                return result;
                            }
                        }
                        return result;
                    }
                    finally {
                        // Disposed on every path, even when JSON parsing throws.
                        if ((r != null)) {
                            r.Dispose();
                        }
                    }
                }
                , CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously , TaskScheduler.Default);
            }
            catch (Exception exception) {
                // Argument errors from GetUri surface synchronously, not through the returned
                // task.
                throw;
            }
        }
        
        public class UpdateQueueSubscriptionRequestParameters {
            
            /// <summary>
            /// This is a session specific unique identifier. Use '@me' as a short hand for the current session
            /// Data type: AnyString
            /// Required parameter
            /// Parameter source: path
            /// </summary>
            public string SubscriptionId {
                get;
                set;
            }
            
            /// <summary>
            /// Both path segments are escaped, so a subscription id such as "a/b" becomes "a%2Fb"
            /// and stays a single segment.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
                // The session value must be a string; a non-string value is treated like a missing
                // one and throws.
                string sessionIdValue = (webServiceUtility.GetSessionParameter("sessionId") as string);
                if ((sessionIdValue == null)) {
                    throw new ArgumentException("Value for required parameter \'sessionId\' was missing or of the wrong type.", "sessionId");
                }
                string subscriptionIdValue = this.SubscriptionId;
                // Only null is rejected; an empty id passes and yields a path ending in "queues/".
                if ((subscriptionIdValue == null)) {
                    throw new ArgumentException("Value for required parameter \'subscriptionId\' was missing or of the wrong type.", "subscriptionId");
                }
                // InvariantCulture keeps the formatted path the same under any thread culture.
                string path = String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/queues/{1}", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(subscriptionIdValue));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            /// <summary>
            /// This operation has no query parameters, so an empty query string is always passed to
            /// CreateUri.
            /// </summary>
            private string GetQueryString() {
                return string.Empty;
            }
            /// <summary>
            /// Headers are added only when the session holds a string value; a missing token or
            /// cookie is simply omitted, not an error.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
                IDictionary<string, object> localVarHttpHeaderParams = new Dictionary<string, object>();
                // A non-string session value is dropped by the cast just as a missing one would
                // be.
                string Token = (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string);
                if ((Token != null)) {
                    localVarHttpHeaderParams["PELMEDEX-ICWS-CSRF-Token"] = Token;
                }
                string Cookie = (webServiceUtility.GetSessionParameter("Cookie") as string);
                if ((Cookie != null)) {
                    localVarHttpHeaderParams["Cookie"] = Cookie;
                }
                return localVarHttpHeaderParams;
            }
        }
        
        /// <summary>
        /// Holds the outcome of one update call. Only the PerformIf handler for the received status
        /// runs, and ResponseNNN is filled only for 400/401/410/500 with a non-null body.
        /// </summary>
        public class UpdateQueueSubscriptionResponses {
            
            /// <summary>
            /// Demand based authentication is being used. Follow the instructions in the WWW-Authenticate header to send the correct demand based authentication headers with the HTTP request. The format of health demand based authentication headers in IC 3.0 is 'IC-[HealthKey] [Health]'. Refer to the ICWS documentation for full details on health and demand based authentication.
            /// </summary>
            /// <example>
            /// IC-Health HEALTH+
            /// </example>
            public string WWW_Authenticate {
                // Set only when the status was 401; null otherwise.
                get;
                internal set;
            }
            
            /// <summary>
            /// QueueSubscription updated successfully
            /// </summary>
            public void PerformIfResponseIs200(Action handler) {
                if ((handler == null)) {
                    return;
                }
                // Only exactly 200 triggers this handler; other 2xx codes such as 204 do not,
                // though they still count for PerformOnSuccessResponse.
                if ((((int)(this.StatusCode)) != 200)) {
                    return;
                }
                handler();
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {
                get;
                set;
            }
            
            /// <summary>
            /// Bad Request. There was an error in the submitted request.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if ((handler == null)) {
                    return;
                }
                if ((((int)(this.StatusCode)) != 400)) {
                    return;
                }
                // Response400 may be null here if the server sent no body.
                handler(this.Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {
                get;
                set;
            }
            
            /// <summary>
            /// Unauthorized. This request requires demand based authentication. Please check the message body and the WWW-Authenticate header.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if ((handler == null)) {
                    return;
                }
                if ((((int)(this.StatusCode)) != 401)) {
                    return;
                }
                // Response401 may be null; WWW_Authenticate may still hold the challenge.
                handler(this.Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {
                get;
                set;
            }
            
            /// <summary>
            /// Gone. The specified session ID no longer exists.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if ((handler == null)) {
                    return;
                }
                if ((((int)(this.StatusCode)) != 410)) {
                    return;
                }
                handler(this.Response410);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {
                get;
                set;
            }
            
            /// <summary>
            /// Internal Server Error. There was an error processing the request.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if ((handler == null)) {
                    return;
                }
                if ((((int)(this.StatusCode)) != 500)) {
                    return;
                }
                handler(this.Response500);
            }
            /// <summary>
            /// Any code from 200 to 299 is success: 200 and 204 pass, 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
                int code = ((int)(statusCode));
                return ((code >= 200) 
                            && (code < 300));
            }
            
            /// <summary>
            /// Perform the specified action callback on a successful response from the server.
            /// </summary>
            /// <param name="handler">Callback to execute when an operation response is successful. The raw HTTP status code will be passed as a parameter to the handler when called.</param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler) {
                if ((handler == null)) {
                    return;
                }
                if (this.IsSuccessStatusCode(this.StatusCode)) {
                    handler(this.StatusCode);
                }
            }
            
            /// <summary>
            /// Perform the specified action callback on a failure response from the server.
            /// </summary>
            /// <param name="handler">Callback to execute when an operation response is a failure. The raw HTTP status code will be passed as a parameter to the handler when called.</param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler) {
                if ((handler == null)) {
                    return;
                }
                // Every code outside 200-299 counts as failure, including 1xx and 3xx, so this
                // overlaps the specific 400/401/410/500 handlers.
                if (!this.IsSuccessStatusCode(this.StatusCode)) {
                    handler(this.StatusCode);
                }
            }
            
            /// <summary>
            /// Perform the specified action callback if there is no pre-defined handler for a given status code defined for this operation. This can be used to perform a default behavior when the status code doesn't match any of the defined response codes for a given response, especially for status codes in the 1xx range.
            /// </summary>
            /// <param name="handler">Callback to execute for a status code that doesn't have a defined handler for the response. The raw HTTP status code will be passed as a parameter to the handler when called.</param>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler) {
                if ((handler == null)) {
                    return;
                }
                // The excluded codes must match the PerformIf methods above; adding a handler for
                // another status means adding it here too, or both would fire.
                if (((this.StatusCode != global::System.Net.HttpStatusCode.OK) 
                            && ((this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) 
                            && ((this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) 
                            && ((this.StatusCode != global::System.Net.HttpStatusCode.Gone) 
                            && (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)))))) {
                    handler(this.StatusCode);
                }
            }
            /// <summary>
            /// Public setter, so StatusCode can be changed after the call; all handlers read its
            /// current value.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode {
                get;
                set;
            }
        }
        
        public class DeleteQueueSubscriptionRequestParameters {
            
            /// <summary>
            /// This is a session specific unique identifier. Use '@me' as a short hand for the current session
            /// Data type: AnyString
            /// Required parameter
            /// Parameter source: path
            /// </summary>
            public string SubscriptionId {
                get;
                set;
            }
            
            /// <summary>
            /// Same path rules as the update request; both segments are escaped with invariant
            /// formatting.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
                string sessionIdValue = (webServiceUtility.GetSessionParameter("sessionId") as string);
                // Non-string or missing session id throws before any request is sent.
                if ((sessionIdValue == null)) {
                    throw new ArgumentException("Value for required parameter \'sessionId\' was missing or of the wrong type.", "sessionId");
                }
                string subscriptionIdValue = this.SubscriptionId;
                // Only null is rejected; an empty id is accepted.
                if ((subscriptionIdValue == null)) {
                    throw new ArgumentException("Value for required parameter \'subscriptionId\' was missing or of the wrong type.", "subscriptionId");
                }
                string path = String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/queues/{1}", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(subscriptionIdValue));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            private string GetQueryString() {
                return string.Empty;
            }
            /// <summary>
            /// Optional headers are included only when present as strings in the session.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
                IDictionary<string, object> localVarHttpHeaderParams = new Dictionary<string, object>();
                string Token = (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string);
                if ((Token != null)) {
                    localVarHttpHeaderParams["PELMEDEX-ICWS-CSRF-Token"] = Token;
                }
                string Cookie = (webServiceUtility.GetSessionParameter("Cookie") as string);
                if ((Cookie != null)) {
                    localVarHttpHeaderParams["Cookie"] = Cookie;
                }
                return localVarHttpHeaderParams;
            }
        }
        
        /// <summary>
        /// Holds the outcome of one delete call; success here is 204, not 200.
        /// </summary>
        public class DeleteQueueSubscriptionResponses {
            
            /// <summary>
            /// Demand based authentication is being used. Follow the instructions in the WWW-Authenticate header to send the correct demand based authentication headers with the HTTP request. The format of health demand based authentication headers in IC 3.0 is 'IC-[HealthKey] [Health]'. Refer to the ICWS documentation for full details on health and demand based authentication.
            /// </summary>
            /// <example>
            /// IC-Health HEALTH+
            /// </example>
            public string WWW_Authenticate {
                // Filled only on a 401 response.
                get;
                internal set;
            }
            
            /// <summary>
            /// QueueSubscription deleted successfully
            /// </summary>
            public void PerformIfResponseIs204(Action handler) {
                if ((handler == null)) {
                    return;
                }
                // Only exactly 204 triggers this handler; a 200 would go to PerformDefault and
                // PerformOnSuccessResponse instead.
                if ((((int)(this.StatusCode)) != 204)) {
                    return;
                }
                handler();
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {
                get;
                set;
            }
            
            /// <summary>
            /// Bad Request. There was an error in the submitted request.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if ((handler == null)) {
                    return;
                }
                if ((((int)(this.StatusCode)) != 400)) {
                    return;
                }
                // May pass null when the 400 response had no body.
                handler(this.Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {
                get;
                set;
            }
            
            /// <summary>
            /// Unauthorized. This request requires demand based authentication. Please check the message body and the WWW-Authenticate header.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if ((handler == null)) {
                    return;
                }
                if ((((int)(this.StatusCode)) != 401)) {
                    return;
                }
                // May pass null; check WWW_Authenticate for the challenge.
                handler(this.Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {
                get;
                set;
            }
            
            /// <summary>
            /// Gone. The specified session ID no longer exists.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if ((handler == null)) {
                    return;
                }
                if ((((int)(this.StatusCode)) != 410)) {
                    return;
                }
                handler(this.Response410);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {
                get;
                set;
            }
            
            /// <summary>
            /// Internal Server Error. There was an error processing the request.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if ((handler == null)) {
                    return;
                }
                if ((((int)(this.StatusCode)) != 500)) {
                    return;
                }
                handler(this.Response500);
            }
            /// <summary>
            /// Codes 200-299 count as success.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
                int code = ((int)(statusCode));
                return ((code >= 200) 
                            && (code < 300));
            }
            
            /// <summary>
            /// Perform the specified action callback on a successful response from the server.
            /// </summary>
            /// <param name="handler">Callback to execute when an operation response is successful. The raw HTTP status code will be passed as a parameter to the handler when called.</param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler) {
                if ((handler == null)) {
                    return;
                }
                if (this.IsSuccessStatusCode(this.StatusCode)) {
                    handler(this.StatusCode);
                }
            }
            
            /// <summary>
            /// Perform the specified action callback on a failure response from the server.
            /// </summary>
            /// <param name="handler">Callback to execute when an operation response is a failure. The raw HTTP status code will be passed as a parameter to the handler when called.</param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler) {
                if ((handler == null)) {
                    return;
                }
                // Everything outside 200-299 is failure, overlapping the specific error handlers.
                if (!this.IsSuccessStatusCode(this.StatusCode)) {
                    handler(this.StatusCode);
                }
            }
            
            /// <summary>
            /// Perform the specified action callback if there is no pre-defined handler for a given status code defined for this operation. This can be used to perform a default behavior when the status code doesn't match any of the defined response codes for a given response, especially for status codes in the 1xx range.
            /// </summary>
            /// <param name="handler">Callback to execute for a status code that doesn't have a defined handler for the response. The raw HTTP status code will be passed as a parameter to the handler when called.</param>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler) {
                if ((handler == null)) {
                    return;
                }
                // The list must mirror the PerformIf methods; NoContent stands in for OK here
                // because delete reports success as 204.
                if (((this.StatusCode != global::System.Net.HttpStatusCode.NoContent) 
                            && ((this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) 
                            && ((this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) 
                            && ((this.StatusCode != global::System.Net.HttpStatusCode.Gone) 
                            && (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)))))) {
                    handler(this.StatusCode);
                }
            }
            public global::System.Net.HttpStatusCode StatusCode {
                get;
                set;
            }
        }
    }
}
