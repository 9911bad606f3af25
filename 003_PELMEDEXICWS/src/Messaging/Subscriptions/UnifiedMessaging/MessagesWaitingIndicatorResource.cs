using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.UnifiedMessaging
{
    ///<summary>
    ///This class contains methods for manipulating the messages_waiting-indicator subscription through the ICWS API.<br/>See the <see cref="UpdateMWISubscription(UpdateMWISubscriptionRequestParameters)">UpdateMWISubscription</see> and <see cref="DeleteMWISubscription(DeleteMWISubscriptionRequestParameters)">DeleteMWISubscription</see> methods.<br/>See ICWS documentation for more information.
    ///</summary>
    public class MessagesWaitingIndicatorResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>Constructs a new instance of the MessagesWaitingIndicatorResource class.</summary>
        /// <param name="webServiceUtility">Utility providing ICWS session configuration information and HTTP client methods.</param>
        public MessagesWaitingIndicatorResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>Create a messages_waiting-indicator subscription. See ICWS documentation for more information. Generated from PUT /icws/{sessionId}/messaging/subscriptions/unified-messaging/messages-waiting-indicator.</summary>
        /// <returns>The results include response information or deserialized ICWS API response content.</returns>
        /// <param name="requestParameters">Params request parameter class containing all available required and optional request parameters for this method.</param>
        public Task<UpdateMWISubscriptionResponses> UpdateMWISubscription(UpdateMWISubscriptionRequestParameters requestParameters)
        {
            // A null argument throws here, synchronously, before any task exists. The caller does
            // not receive a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            
            int statusCode = -1;

            // Failures in building the URI or headers, such as a missing session id, also
            // propagate synchronously from this method. Only failures of the HTTP call itself
            // reach the caller through the returned task.
            try
            {
                // A new responses object is created for each call and captured by the
                // continuation. Concurrent calls therefore never share status or error data.
                var responses = new UpdateMWISubscriptionResponses();       

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var httpMethod = "PUT";

                var callResult = _WebServiceUtility.CallAsync(uri, httpMethod, null, headerParameters);

                // ExecuteSynchronously lets the continuation run inline on the thread that
                // completes the call, when the scheduler allows it. TaskScheduler.Default keeps it
                // off any captured synchronization context, so a caller blocking on the result
                // from a UI thread does not wait on its own context here. CancellationToken.None
                // means the continuation always runs once the call completes.
                return callResult.ContinueWith(t =>
                {
                    // Rethrowing inside the continuation faults the returned task. The caller then
                    // sees the call's AggregateException wrapped in another AggregateException
                    // when it reads Result or Wait.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? t.Exception as Exception ?? new Exception("Unable to execute web service call");
                    }

                    // If the call task was canceled rather than faulted, reading Result throws
                    // here as well. The returned task then ends faulted, not canceled.
                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        // This is the same status as an int, so the switch can match raw numeric
                        // codes.
                        statusCode = (int) response.StatusCode;

                        // Only the statuses listed below have their body parsed. Every other
                        // status, including 200, returns with just StatusCode set.
                        switch (statusCode)
                        {
                            case 400:
                            {
                                var content = response.ReadResponseAsString();
                                // When the body is null, control falls through to the common
                                // return with Response400 left null. A 400 handler then receives
                                // null.
                                if (content != null)
                                {
                                    var deserializeResult = ErrorDataContract.CreateFromJson(content);
                                    responses.Response400 = deserializeResult;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // The challenge header is captured even if the body below turns
                                // out to be null. A 401 response therefore always carries
                                // WWW_Authenticate when the server sent one.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var content = response.ReadResponseAsString();
                                // With a null body, Response401 stays null and the 401 handler
                                // receives null, although WWW_Authenticate may still be set.
                                if (content != null)
                                {
                                    var deserializeResult = ErrorDataContract.CreateFromJson(content);
                                    responses.Response401 = deserializeResult;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var content = response.ReadResponseAsString();
                                // A null body leaves Response410 null for the 410 handler.
                                if (content != null)
                                {
                                    var deserializeResult = ErrorDataContract.CreateFromJson(content);
                                    responses.Response410 = deserializeResult;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var content = response.ReadResponseAsString();
                                // A null body leaves Response500 null for the 500 handler.
                                if (content != null)
                                {
                                    var deserializeResult = ErrorDataContract.CreateFromJson(content);
                                    responses.Response500 = deserializeResult;
                                    return responses;
                                }
                                break;
                            }
                        } 

                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Create a messages_waiting-indicator subscription. See ICWS documentation for more information.</summary>
        public class UpdateMWISubscriptionRequestParameters
        {
            /// <summary>
            /// Utility method to construct request URI.
            /// </summary>
            /// <param name="webServiceUtility">Utility providing ICWS session configuration information.</param>
            /// <returns>Request URI populated with parameter data</returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
// The "as string" cast treats a session value of any other type exactly like a missing one, and
// both throw below.
var sessionIdTemp = webServiceUtility.GetSessionParameter("sessionId") as string;
if (sessionIdTemp == null)
{
    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
}
                
                // EscapeDataString keeps the session id inside a single path segment. A "/" or "?"
                // in the id becomes %2F or %3F instead of changing the route. The invariant
                // culture only guards the formatting of the template.
                string uriTemplatePath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/unified-messaging/messages-waiting-indicator", Uri.EscapeDataString(sessionIdTemp));
                // This endpoint takes no query parameters, so an empty query string is always
                // passed.
                return webServiceUtility.CreateUri(uriTemplatePath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Utility method to construct HTTP request headers.
            /// </summary>
            /// <param name="webServiceUtility">Utility providing ICWS session configuration information.</param>
            /// <returns>Dictionary containing all HTTP request parameters that shold be used with this method</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
// The CSRF token and the cookie are both read from session state on every call. Values refreshed
// in the session are therefore picked up by the next request.
var reqTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                
                var dict = new Dictionary<string, object>();
                
                
                // A missing or non-string token leaves the header out entirely rather than sending
                // it empty.
                if (reqTokenValue != null)
                {
                    dict["PELMEDEX-ICWS-CSRF-Token"] = reqTokenValue;
                }
var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                
                
                // The Cookie header is likewise sent only when the session holds a string value.
                // With neither value present, the dictionary is returned empty.
                if (cookieValue != null)
                {
                    dict["Cookie"] = cookieValue;
                }
                return dict;
            }
        }

        /// <summary>
        /// Create a messages_waiting-indicator subscription. See ICWS documentation for more information.
        /// </summary>
        public class UpdateMWISubscriptionResponses
        {
            
            
            /// <summary>
            /// If no content type is returned this returns null. 
            /// </summary>
            /// <value>WWW-Authenticate for Status 401.</value>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// If the server returned a 200 status perform the provided action with the returned content response.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformIfResponseIs200(Action handler)
            {
                // A null handler is ignored rather than thrown on. The same rule holds for every
                // Perform method below.
                if (handler == null)
                {
                    return;
                }
                // Only an exact 200 runs this handler. Another 2xx status, such as 204, is not
                // handled here. It reaches PerformOnSuccessResponse and PerformDefault instead.
                if (this.StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler();
            }


            /// <summary>
            /// This is filled only for a 400 with a non-null body and is otherwise null.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// If the server returned a 400 status perform the provided action with the returned content response.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }

                // The argument may be null when the 400 response had no body.
                handler(Response400);
            }
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// If the server returned a 401 status perform the provided action with the returned content response.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                // The argument may be null when the 401 response had no body. The challenge header
                // is exposed separately through WWW_Authenticate.
                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// If the server returned a 410 status perform the provided action with the returned content response.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }

                // The argument may be null when the 410 response had no body.
                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// If the server returned a 500 status perform the provided action with the returned content response.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }

                // The argument may be null when the 500 response had no body.
                handler(Response500);
            }


            /// <summary>
            /// The range is half-open, so 200 and 299 count as success and 300 does not. For
            /// example, 204 is success and 304 is failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatusCode = (int)statusCode;
                return intStatusCode >= 200 && intStatusCode < 300;
            }

            /// <summary>
            /// If the server returned a success response (Any status code between 200-299) perform the provided action with the returned status code.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // This fires alongside any status-specific handler. On a 200, both
                // PerformIfResponseIs200 and this run if the caller registers both.
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// If the server returned a non-success response (Any status code excluding 200-299) perform the provided action with the returned status code.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Every status outside 200 to 299 reaches this handler, including the 4xx and 5xx
                // codes that also have their own handlers.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// If there was no specific handler for the returned server response, then this will handle the response and pass the status code back for further handling.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // This list must match the set of PerformIfResponseIs methods. If a status handler
                // is added or removed without updating it, that status is either handled twice or
                // not at all.
                if (this.StatusCode == HttpStatusCode.OK || 
                    this.StatusCode == HttpStatusCode.BadRequest || 
                    this.StatusCode == HttpStatusCode.Unauthorized || 
                    this.StatusCode == HttpStatusCode.Gone || 
                    this.StatusCode == HttpStatusCode.InternalServerError )
                {
                    return;
                }

                handler(this.StatusCode);
            }

            /// <summary>Gets or sets the status code for the response.</summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Delete a messages_waiting-indicator subscription. See ICWS documentation for more information. Generated from DELETE /icws/{sessionId}/messaging/subscriptions/unified-messaging/messages-waiting-indicator.
        /// </summary>
        /// <returns>The results include response information or deserialized ICWS API response content.</returns>
        /// <param name="requestParameters">Params request parameter class containing all available required and optional request parameters for this method.</param>
        public Task<DeleteMWISubscriptionResponses> DeleteMWISubscription(DeleteMWISubscriptionRequestParameters requestParameters)
        {
            // A null argument throws synchronously, before any task exists.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            
            int statusCode = -1;

            // URI and header failures, such as a missing session id, propagate synchronously. Only
            // HTTP call failures arrive through the returned task.
            try
            {
                // Each call gets its own responses object, captured by the continuation.
                var responses = new DeleteMWISubscriptionResponses();       

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var httpMethod = "DELETE";

                var callResult = _WebServiceUtility.CallAsync(uri, httpMethod, null, headerParameters);

                // The continuation runs inline where possible, on the default scheduler, never on
                // a captured synchronization context. It cannot be canceled.
                return callResult.ContinueWith(t =>
                {
                    // Rethrowing faults the returned task with the call's AggregateException
                    // nested inside another one.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? t.Exception as Exception ?? new Exception("Unable to execute web service call");
                    }

                    // A canceled call makes Result throw here, so the returned task ends faulted.
                    // The response is disposed on exit, so everything needed is read inside this
                    // block.
                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;

                        // Only the listed statuses parse a body. A 204 and any other status return
                        // with StatusCode alone.
                        switch (statusCode)
                        {
                            case 400:
                            {
                                var content = response.ReadResponseAsString();
                                // A null body leaves Response400 null for the 400 handler.
                                if (content != null)
                                {
                                    var deserializeResult = ErrorDataContract.CreateFromJson(content);
                                    responses.Response400 = deserializeResult;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // The challenge header is captured before the body, so it survives
                                // a null body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var content = response.ReadResponseAsString();
                                // A null body leaves Response401 null, though WWW_Authenticate may
                                // still be set.
                                if (content != null)
                                {
                                    var deserializeResult = ErrorDataContract.CreateFromJson(content);
                                    responses.Response401 = deserializeResult;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var content = response.ReadResponseAsString();
                                // A null body leaves Response410 null for the 410 handler.
                                if (content != null)
                                {
                                    var deserializeResult = ErrorDataContract.CreateFromJson(content);
                                    responses.Response410 = deserializeResult;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var content = response.ReadResponseAsString();
                                // A null body leaves Response500 null for the 500 handler.
                                if (content != null)
                                {
                                    var deserializeResult = ErrorDataContract.CreateFromJson(content);
                                    responses.Response500 = deserializeResult;
                                    return responses;
                                }
                                break;
                            }
                        } 

                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Delete a messages_waiting-indicator subscription. See ICWS documentation for more information.</summary>
        public class DeleteMWISubscriptionRequestParameters
        {
            /// <summary>
            /// Utility method to construct request URI.
            /// </summary>
            /// <param name="webServiceUtility">Utility providing ICWS session configuration information.</param>
            /// <returns>Request URI populated with parameter data</returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
// A non-string session value is treated like a missing one and throws below.
var sessionIdTemp = webServiceUtility.GetSessionParameter("sessionId") as string;
if (sessionIdTemp == null)
{
    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
}
                
                // Escaping keeps the session id within one path segment. The path is identical to
                // the update call; only the HTTP method differs.
                string uriTemplatePath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/unified-messaging/messages-waiting-indicator", Uri.EscapeDataString(sessionIdTemp));
                return webServiceUtility.CreateUri(uriTemplatePath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Utility method to construct HTTP request headers.
            /// </summary>
            /// <param name="webServiceUtility">Utility providing ICWS session configuration information.</param>
            /// <returns>Dictionary containing all HTTP request parameters that shold be used with this method</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
// The token and the cookie are re-read from the session on every call.
var reqTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                
                var dict = new Dictionary<string, object>();
                
                
                // A missing or non-string token omits the header rather than sending it empty.
                if (reqTokenValue != null)
                {
                    dict["PELMEDEX-ICWS-CSRF-Token"] = reqTokenValue;
                }
var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                
                
                // The cookie is sent only when the session holds a string. Otherwise the
                // dictionary may be returned empty.
                if (cookieValue != null)
                {
                    dict["Cookie"] = cookieValue;
                }
                return dict;
            }
        }

        /// <summary>
        /// Delete a messages_waiting-indicator subscription. See ICWS documentation for more information.
        /// </summary>
        public class DeleteMWISubscriptionResponses
        {
            
            
            /// <summary>
            /// If no content type is returned this returns null. 
            /// </summary>
            /// <value>WWW-Authenticate for Status 401.</value>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// If the server returned a 204 status perform the provided action with the returned content response.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformIfResponseIs204(Action handler)
            {
                // A null handler is ignored here and in every Perform method below.
                if (handler == null)
                {
                    return;
                }
                // For delete, success is an exact 204. A 200 would skip this handler and fall to
                // PerformOnSuccessResponse and PerformDefault.
                if (this.StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }


            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// If the server returned a 400 status perform the provided action with the returned content response.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }

                // The argument may be null when the 400 response had no body.
                handler(Response400);
            }
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// If the server returned a 401 status perform the provided action with the returned content response.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                // The argument may be null when the 401 response had no body. The header is on
                // WWW_Authenticate.
                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// If the server returned a 410 status perform the provided action with the returned content response.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }

                // The argument may be null when the 410 response had no body.
                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// If the server returned a 500 status perform the provided action with the returned content response.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }

                // The argument may be null when the 500 response had no body.
                handler(Response500);
            }


            /// <summary>
            /// This is a half-open range, so 204 counts as success and 300 does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatusCode = (int)statusCode;
                return intStatusCode >= 200 && intStatusCode < 300;
            }

            /// <summary>
            /// If the server returned a success response (Any status code between 200-299) perform the provided action with the returned status code.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // This fires in addition to PerformIfResponseIs204 when both are registered.
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// If the server returned a non-success response (Any status code excluding 200-299) perform the provided action with the returned status code.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Every status outside 200 to 299 reaches this, including codes that also have
                // specific handlers.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// If there was no specific handler for the returned server response, then this will handle the response and pass the status code back for further handling.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            /// <returns>Void - This method uses the provided handler to complete the response.</returns>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // This list must stay in step with the PerformIfResponseIs methods. Here it names
                // 204 where the update list names 200.
                if (this.StatusCode == HttpStatusCode.NoContent || 
                    this.StatusCode == HttpStatusCode.BadRequest || 
                    this.StatusCode == HttpStatusCode.Unauthorized || 
                    this.StatusCode == HttpStatusCode.Gone || 
                    this.StatusCode == HttpStatusCode.InternalServerError )
                {
                    return;
                }

                handler(this.StatusCode);
            }

            /// <summary>Gets or sets the status code for the response.</summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
