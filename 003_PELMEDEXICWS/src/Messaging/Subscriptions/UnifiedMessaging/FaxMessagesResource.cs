/*
 * Wraps two REST calls on one ICWS fax-message subscription path: a PUT that updates the
 * subscription and a DELETE that removes it. Each call builds its URI and headers from a nested
 * request-parameters object. That object reads the session id, CSRF token and cookie from the
 * shared web service utility rather than from fields of its own. The utility sends the request,
 * and a continuation copies the HTTP status, any WWW-Authenticate header and any JSON error body
 * into a nested responses object. Callers then branch through that object's Perform... methods,
 * each of which runs its handler only when the stored status matches its condition.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.UnifiedMessaging
{
    /// <summary>
    /// FaxMessages ICWS WCF web service.
    /// </summary>
    public class FaxMessagesResource : IResource
    {
        /// <summary>
        /// Shared by both calls and by their parameter objects. It supplies the stored session
        /// values, builds URIs and performs the HTTP request, so all per-session state lives behind
        /// it rather than in this class.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        
        /// <summary>
        /// Initializes a new FaxMessages-service instance.
        /// </summary>
        /// <param name="webServiceUtility">A web service utility instance to use when building URIs and making calls.</param>
        public FaxMessagesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        
        /// <summary>
        /// Called to invoke the web-service method UpdateFaxMessageSubscription.
        /// </summary>
        /// <param name="requestParameters">A container for the web-service parameters to be passed to the REST-endpoint.</param>
        /// <returns>A container for the various responses that the web service method can return.</returns>
        public Task<UpdateFaxMessageSubscriptionResponses> UpdateFaxMessageSubscription(UpdateFaxMessageSubscriptionRequestParameters requestParameters)
        {
            // Checked before any work so that a null argument throws synchronously, instead of
            // ending up as a fault on the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            // Starts at -1, which matches no switch case. The continuation overwrites it with the
            // numeric status before switching on it.
            var statusCode = -1;
            
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns this same instance on every path that does not throw.
                var responses = new UpdateFaxMessageSubscriptionResponses();
                
                // Both builders read the utility's session parameters. GetUri throws
                // ArgumentException here, synchronously, when no string sessionId is stored, so no
                // request is sent in that case.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                
                // The PUT carries a null body, so only the URI and the CSRF and cookie headers go
                // with the request.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", null, headerParameters);
                
                // ExecuteSynchronously with the default scheduler lets the status mapping run on
                // the thread that completes the HTTP task where possible. CancellationToken.None
                // means the continuation itself cannot be cancelled.
                return task.ContinueWith(t =>
                {
                    // Rethrows the call's failure so that the task handed back to the caller also
                    // ends faulted.
                    if (t.IsFaulted == true)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    
                    // The response is disposed when this block ends, so the body and headers must
                    // be read inside it. The responses object keeps only values copied out of it.
                    using (var response = t.Result)
                    {
                        // StatusCode is stored for every reply, including codes the switch does
                        // not list, so the Perform... methods can dispatch on it afterwards.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        
                        // Only 400, 401, 410 and 500 have cases that parse an error body. A 200 or
                        // any other code skips the switch with only the status recorded.
                        switch (statusCode)
                        {
    
                            // If the body reads as null, break leaves Response400 null, and the
                            // same responses object is returned after the switch. A 400 handler
                            // then receives null.
                            case 400:
                            {
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var jsonData = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    
                                    responses.Response400 = jsonData;
                                    
                                    return responses;
                                }
                                break;
                            }
    
                            case 401:
                            {
                                // Read before the body, so the authentication challenge is kept
                                // even when the body is null and the case breaks out.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var jsonData = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    
                                    responses.Response401 = jsonData;
                                    
                                    return responses;
                                }
                                break;
                            }
    
                            case 410:
                            {
                                // Same pattern as the 400 case; a null body leaves Response410
                                // null.
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var jsonData = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    
                                    responses.Response410 = jsonData;
                                    
                                    return responses;
                                }
                                break;
                            }
    
                            case 500:
                            {
                                // A null body breaks out here too and leaves Response500 null.
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var jsonData = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    
                                    responses.Response500 = jsonData;
                                    
                                    return responses;
                                }
                                break;
                            }
                        }
                    }

                    // Reached for unlisted codes and for listed codes whose body was null. The
                    // caller still gets StatusCode in both cases.
                    return responses;
                }
                , CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Passes exceptions from building the request, such as the missing-sessionId
                // ArgumentException, straight to the caller of this method.
                throw;
            }
        }

        /// <summary>
        /// A container for the various parameters that make up the web-service method's request.
        /// </summary>
        public class UpdateFaxMessageSubscriptionRequestParameters
        {
        
            #region Parameter SessionId
            
            
            /// <summary>
            /// ICWS session identifier.
            /// </summary>
            
            /// <returns>A URI instance.</returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id comes from the utility's stored session parameters, not from this
                // object. A missing value and a non-string value both become null through the as
                // cast.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // EscapeDataString percent-encodes reserved characters. A sessionId of "a/b c"
                // therefore becomes the single segment "a%2Fb%20c" and cannot add path levels.
                var escapedSessionIdSegment = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/unified-messaging/fax-messages", Uri.EscapeDataString(sessionId));
                
                // The query string is empty, so the result is just the escaped path as combined by
                // CreateUri.
                return webServiceUtility.CreateUri(escapedSessionIdSegment, GetQueryString());
            }
            #endregion
            #region Query String
            /// <summary>
            /// This call defines no query parameters. Returning an empty string keeps GetUri the
            /// same shape as calls that do have them.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            #endregion
            
            #region Header Parameters
            
            
            /// <returns>An IDictionary of header-parameter-name/parameter-value pairs.</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Built fresh on each call, so the header values reflect the session parameters at
                // the moment of the request.
                var localHttpHeaderParameters = new Dictionary<string, object>();
                
                
                // Added only when stored as a string. Otherwise the header is left out rather than
                // sent empty; the responses object documents 401 for a request without a valid
                // token or cookie.
                var pelmeDex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmeDex_ICWS_CSRF_Token != null)
                {
                    localHttpHeaderParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmeDex_ICWS_CSRF_Token;
                }
                
                
                // The cookie follows the same rule: it is sent only when the session holds a
                // string value.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    localHttpHeaderParameters["Cookie"] = cookie;
                }
                
                return localHttpHeaderParameters;
            }
            
            #endregion
        }

        /// <summary>
        /// A container for the various responses that the web service method can return.
        /// </summary>
        public class UpdateFaxMessageSubscriptionResponses
        {
        
            
            /// <summary>
            /// Set only when the status is 401; for every other status it stays null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

        
            
            
            /// <summary>
            /// Fax message updates sent.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                // A null handler is ignored rather than throwing, so callers can invoke every
                // Perform... method in turn without null checks.
                if (handler == null)
                {
                    return;
                }
                // Matches exactly 200. Other 2xx codes reach PerformOnSuccessResponse and
                // PerformDefault, but not this method.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                handler.Invoke();
            }
            
            

            

            
            
            
            /// <summary>
            /// The specified session is invalid.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                // Response400 is null here if the 400 reply had no body.
                handler.Invoke(Response400);
            }
            
            
            
            
            /// <summary>
            /// The request does not have a valid PELMEDEX-ICWS-CSRF-Token or Cookie header.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                // Response401 may be null. WWW_Authenticate is exposed separately on this object
                // and is filled even without a body.
                handler.Invoke(Response401);
            }
            
            
            
            
            /// <summary>
            /// The session has expired.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                // Passes Response410, which is null when the 410 reply had no body.
                handler.Invoke(Response410);
            }
            
            
            
            
            /// <summary>
            /// An unexpected error occurred.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                // Passes Response500, which is null when the 500 reply had no body.
                handler.Invoke(Response500);
            }

            /// <summary>
            /// Determines if a HttpStatusCode is within the 200 (OK) range
            /// </summary>
            /// <param name="statusCode"></param>
            /// <returns></returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // Compares the raw numeric code. For example, 204 gives true, while 199 and 300
                // give false.
                return ((int)statusCode >= 200) && ((int)statusCode < 300);
            }
            /// <summary>
            /// Performs the input action handler on any successful response in the response.
            /// </summary>
            /// <param name="handler"></param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Runs for any 2xx code, so for a 200 reply it overlaps PerformIfResponseIs200;
                // calling both invokes both handlers.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            /// <summary>
            /// Performs the input action handler on any non-successful response in the response.
            /// </summary>
            /// <param name="handler"></param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Any code outside 200 to 299 runs the handler, including the four codes that have
                // their own PerformIfResponseIs... methods.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Handles codes that no PerformIfResponseIs... method in this class covers. For
            /// example, a 404 invokes the handler, while a 410 returns without calling it.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // This list mirrors this class's status-specific methods. A new
                // PerformIfResponseIs... method needs its code added here, or both that method and
                // this one would handle the same reply.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(StatusCode);
            }
            
            /// <summary>
            /// The HttpStatusCode associated with the response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Called to invoke the web-service method DeleteFaxMessageSubscription.
        /// </summary>
        /// <param name="requestParameters">A container for the web-service parameters to be passed to the REST-endpoint.</param>
        /// <returns>A container for the various responses that the web service method can return.</returns>
        public Task<DeleteFaxMessageSubscriptionResponses> DeleteFaxMessageSubscription(DeleteFaxMessageSubscriptionRequestParameters requestParameters)
        {
            // Same flow as UpdateFaxMessageSubscription. It differs only in the DELETE verb and in
            // expecting 204 rather than 200 on success.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            var statusCode = -1;
            
            try
            {
                var responses = new DeleteFaxMessageSubscriptionResponses();
                
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                
                // DELETE with a null body, aimed at the same fax-messages path as the PUT. The
                // session in the path is what picks the subscription.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted == true)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    
                    // Disposed at the end of the block, so the body and the WWW-Authenticate
                    // header are read before it closes.
                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        
                        // Uses the same four error codes as the PUT. A 204 and unlisted codes skip
                        // the switch with only the status recorded.
                        switch (statusCode)
                        {
    
                            case 400:
                            {
                                // A null body breaks out and leaves Response400 null; the
                                // responses object is still returned.
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var jsonData = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    
                                    responses.Response400 = jsonData;
                                    
                                    return responses;
                                }
                                break;
                            }
    
                            case 401:
                            {
                                // Captured even when the 401 body is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var jsonData = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    
                                    responses.Response401 = jsonData;
                                    
                                    return responses;
                                }
                                break;
                            }
    
                            case 410:
                            {
                                var jsonString = response.ReadResponseAsString();
                                if (jsonString != null)
                                {
                                    var jsonData = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    
                                    responses.Response410 = jsonData;
                                    
                                    return responses;
                                }
                                break;
                            }
    
                            case 500:
                            {
                                var jsonString = response.ReadResponseAsString();
                                // A null 500 body breaks out and leaves Response500 null.
                                if (jsonString != null)
                                {
                                    var jsonData = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    
                                    responses.Response500 = jsonData;
                                    
                                    return responses;
                                }
                                break;
                            }
                        }
                    }

                    // Reached for 204, for unlisted codes and for listed codes whose body was
                    // null.
                    return responses;
                }
                , CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A container for the various parameters that make up the web-service method's request.
        /// </summary>
        public class DeleteFaxMessageSubscriptionRequestParameters
        {
        
            #region Parameter SessionId
            
            
            /// <summary>
            /// ICWS session identifier.
            /// </summary>
            
            /// <returns>A URI instance.</returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Same lookup and failure as the update parameters: a missing or non-string
                // sessionId throws before any request is made.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // The same path as the PUT request; only the HTTP verb decides between update and
                // delete.
                var escapedSessionIdSegment = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/unified-messaging/fax-messages", Uri.EscapeDataString(sessionId));
                
                return webServiceUtility.CreateUri(escapedSessionIdSegment, GetQueryString());
            }
            #endregion
            #region Query String
            private string GetQueryString()
            {
                return string.Empty;
            }
            #endregion
            
            #region Header Parameters
            
            
            /// <returns>An IDictionary of header-parameter-name/parameter-value pairs.</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var localHttpHeaderParameters = new Dictionary<string, object>();
                
                
                // Added only when the session stores a string token. When it is missing, the
                // header is left out.
                var pelmeDex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmeDex_ICWS_CSRF_Token != null)
                {
                    localHttpHeaderParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmeDex_ICWS_CSRF_Token;
                }
                
                
                // The cookie header is likewise sent only for a stored string value.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    localHttpHeaderParameters["Cookie"] = cookie;
                }
                
                return localHttpHeaderParameters;
            }
            
            #endregion
        }

        /// <summary>
        /// A container for the various responses that the web service method can return.
        /// </summary>
        public class DeleteFaxMessageSubscriptionResponses
        {
        
            
            /// <summary>
            /// Filled only on a 401 reply.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

        
            
            
            /// <summary>
            /// Successful deletion (no content).
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Matches exactly 204. A 200 reply to the delete would go to
                // PerformOnSuccessResponse and PerformDefault instead.
                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }
                handler.Invoke();
            }
            
            

            

            
            
            
            /// <summary>
            /// The specified session is invalid.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                // Response400 is null when the 400 reply had no body.
                handler.Invoke(Response400);
            }
            
            
            
            
            /// <summary>
            /// The request does not have a valid PELMEDEX-ICWS-CSRF-Token or Cookie header.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                // Response401 may be null, while WWW_Authenticate may still hold the challenge.
                handler.Invoke(Response401);
            }
            
            
            
            
            /// <summary>
            /// The session has expired.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                // Passes Response410, which is null if the reply had no body.
                handler.Invoke(Response410);
            }
            
            
            
            
            /// <summary>
            /// An unexpected error occurred.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                // Passes Response500, which is null if the reply had no body.
                handler.Invoke(Response500);
            }

            /// <summary>
            /// Determines if a HttpStatusCode is within the 200 (OK) range
            /// </summary>
            /// <param name="statusCode"></param>
            /// <returns></returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // For example, 204 gives true and 410 gives false.
                return ((int)statusCode >= 200) && ((int)statusCode < 300);
            }
            /// <summary>
            /// Performs the input action handler on any successful response in the response.
            /// </summary>
            /// <param name="handler"></param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // For a 204 reply this runs alongside PerformIfResponseIs204 if both are called.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            /// <summary>
            /// Performs the input action handler on any non-successful response in the response.
            /// </summary>
            /// <param name="handler"></param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Fires for 400, 401, 410 and 500 as well, alongside their status-specific
                // methods.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // Here the list holds 204 instead of 200, matching this class's
                // PerformIfResponseIs204. A 200 reply therefore reaches the default handler.
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(StatusCode);
            }
            
            /// <summary>
            /// The HttpStatusCode associated with the response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
