/*
 * Sends create (HTTP PUT) and delete (HTTP DELETE) requests for a login-authentication
 * subscription under a session, then wraps each reply in a typed response object. Each operation
 * builds the URI and headers from a nested parameter class, then awaits the send through a
 * continuation. The continuation switches on the status code, parses any JSON error body, and then
 * disposes the reply. The session id, the CSRF token and the cookie come from session parameters
 * held by the shared utility, so a session must be set up before either call or building the URI
 * throws. Callers then inspect the result through the Perform* handler methods rather than reading
 * error bodies directly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
 

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System
{
    /// <summary>
    /// Implements IResource; holds no per-request state, so one instance can issue any number of
    /// calls that share one utility.
    /// </summary>
    public class LoginAuthenticationResource : IResource
    {
        /// <summary>
        /// Supplies session parameters, URI construction and the HTTP transport to every request
        /// this class builds.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        #region Constructor
        /// <summary>
        /// Stores the utility as given; nothing here checks it for null, so a null utility fails
        /// only when a request is made.
        /// </summary>
        public LoginAuthenticationResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        #endregion

        #region CreateSubscription
        /// <summary>
        /// Returns a task rather than awaiting, so argument and URI errors throw synchronously to
        /// the caller, while transport and parsing errors surface through the returned task.
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigGlobalObjectSubscriptionDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Starts at -1 and is captured by the continuation, which overwrites it with the
            // numeric status before the switch reads it.
            var statusCode = -1;
            try
            {
                var responses = new CreateSubscriptionResponses();
                // Throws ArgumentException here, before any network call, if the session id or
                // SubscriptionId is null.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The request body is the subscription contract serialized to JSON and sent as a
                // PUT to the same path that delete uses.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                // Runs with CancellationToken.None so the continuation cannot be skipped,
                // ExecuteSynchronously so it runs on the thread that completes the call where
                // possible, and the default scheduler so no caller synchronization context is
                // captured.
                return task.ContinueWith
                (
                    (Task<IWebServiceResponse> t) =>
                    {
                        // A faulted call rethrows its AggregateException, which faults the
                        // returned task with that exception nested inside another
                        // AggregateException.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        // If the call was cancelled instead of faulted, reading Result throws an
                        // AggregateException wrapping the cancellation, and that exception faults
                        // the returned task.
                        var result = t.Result;

                        // The reply is disposed when this block exits, so every body read and JSON
                        // parse must happen inside it.
                        using (result)
                        {
                            // The status code is recorded for every reply, including codes the
                            // switch does not handle, so the Perform* methods can still dispatch
                            // on them.
                            responses.StatusCode = result.StatusCode;
                            statusCode = (int) result.StatusCode;

                            // Only the error codes this endpoint documents get a parsed body; for
                            // example a 200 or a 404 falls through and is returned with just
                            // StatusCode set.
                            switch (statusCode)
                            {
                                // A null body breaks out of the case and reaches the final return,
                                // leaving Response400 null, so a 400 handler may receive null.
                                case 400:
                                {
                        var responseText = result.ReadResponseAsString();
                        if (responseText != null)
                        {
                            var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);                          
                            responses.Response400 = dataContract;
                            return responses;
                        }

                        break;
                                }
                                case 401:
                                {
                                    // The challenge header is captured before the body is read, so
                                    // it stays set even when the 401 body is null.
                                    responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
                                    var responseText = result.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);                                       
                            responses.Response401 = dataContract;
                                        return responses;
                                    }

                                    break;
                                }
                                case 410:
                                {
                                    var responseText = result.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);                          
                            responses.Response410 = dataContract;
                                        return responses;
                                    }

                                    break;
                                }
                                case 500:
                                {
                        var responseText = result.ReadResponseAsString();
                        if (responseText != null)
                        {
                            var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
                            responses.Response500 = dataContract;
                                return responses;
                        }

                        break;
                    }
            }
                            // Reached for unhandled codes and for handled codes whose body was
                            // null; in both cases the error property for that code stays null.
                            return responses;
                        }
                    },
                    CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default
                );
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region DeleteSubscription
        /// <summary>
        /// Follows the same flow as CreateSubscription but sends no body; error bodies are parsed
        /// for 400, 401, 404, 410 and 500.
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {
                var responses = new DeleteSubscriptionResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The DELETE is sent with a null body; the URI still carries the escaped session
                // and subscription ids.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                // Uses the same continuation options as create, for the same reasons: it cannot be
                // cancelled and no caller context is captured.
                return task.ContinueWith
                (
                    (Task<IWebServiceResponse> t) =>
                    {
                        // Fault handling matches create: the AggregateException ends up nested
                        // inside the fault of the returned task.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        var result = t.Result;

                        using (result)
                        {
                            responses.StatusCode = result.StatusCode;
                            statusCode = (int) result.StatusCode;

                            // The order of the cases does not matter; each code maps to its own
                            // property on the response object.
                            switch (statusCode)
                            {
                                // A 404 is parsed only here; the create path leaves a 404 body
                                // unread.
                                case 404:
                                {
                        var responseText = result.ReadResponseAsString();
                        if (responseText != null)
                        {
                            var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);                          
                            responses.Response404 = dataContract;
                            return responses;
                        }

                        break;
                    }
                                case 500:
                                {
                        var responseText = result.ReadResponseAsString();
                        if (responseText != null)
                        {
                            var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
                            responses.Response500 = dataContract;
                                return responses;
                        }

                        break;
                                }
                                case 400:
                                {
                                    var responseText = result.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);                          
                            responses.Response400 = dataContract;
                                        return responses;
                                    }

                                    break;
                                }
                                case 401:
                                {
                                    // As in create, the header is read first so the challenge
                                    // survives a null body.
                                    responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
                                    var responseText = result.ReadResponseAsString();
                                    if (responseText != null)
                                    {
                                        var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
                            responses.Response401 = dataContract;
                        return responses;
                    }

                                    break;
                                }
                                case 410:
                                {
                    var responseText = result.ReadResponseAsString();
                    if (responseText != null)
                    {
                        var dataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
                        responses.Response410 = dataContract;
                                        return responses;
                    }

                                    break;
                                }
                            }

                            // A 204 success reaches here with no body read, which is the expected
                            // outcome for a successful delete.
                            return responses;
                        }
                    },
                    CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default
                );
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion


        #region CreateSubscription Parameter Class
        /// <summary>
        /// Holds the caller's input for a create; the session-derived values are read from the
        /// utility each time the URI and headers are built.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast means a session value of another type counts as missing and
                // triggers the same exception.
                var sessionId_value = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId_value == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Only null is rejected; an empty SubscriptionId passes and yields a path that
                // ends in a slash.
                var subscriptionId_value = this.SubscriptionId;
                if (subscriptionId_value == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // Both ids are percent-escaped, so a subscription id of "a/b" becomes "a%2Fb" and
                // stays a single path segment instead of adding one.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/login-authentication/{1}", Uri.EscapeDataString(sessionId_value), Uri.EscapeDataString(subscriptionId_value));
                var queryString  = this.GetQueryString();
                return webServiceUtility.CreateUri(path, queryString);
            }

            /// <summary>
            /// Always empty; this endpoint takes no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Builds a new dictionary on each call, so the headers reflect the session parameters
            /// as they are at request time.
            /// </summary>
            internal IDictionary<string,object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string,object>();

                                // The CSRF header is added only when the session holds it as a
                                // string; otherwise it is omitted, not sent empty.
                                var PELMEDEX_ICWS_CSRF_Token_value = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                                if (PELMEDEX_ICWS_CSRF_Token_value != null)
                                {
                                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token_value;
                                }
                
                
                // The cookie is forwarded the same way, added only when present as a string.
                var Cookie_value = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie_value != null)
                {
                    headerParameters["Cookie"] = Cookie_value;
                }             

                return headerParameters;
            }

        }
        #endregion
        
        #region CreateSubscription Response Class
        /// <summary>
        /// Carries the status code plus the error body for each documented error code; the bodies
        /// are internal, so callers read them only through the matching Perform method.
        /// </summary>
        public class CreateSubscriptionResponses
        {

        #region StatusCode
            /// <summary>
            /// Set for every reply by the continuation, even for codes that have no dedicated
            /// handler.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        #endregion

        #region Auto-generated Responses
        /// <summary>
        /// Takes no argument because the create path stores no body for a 200.
        /// </summary>
        public void PerformIfResponseIs200(Action handler)
        {
            if (handler == null)
            {
                return;
            }
            if (this.StatusCode != global::System.Net.HttpStatusCode.OK) 
            {
                return;
            }
            handler();
        }
        
        /// <summary>
        /// Null unless the status was 500 and the body was non-null.
        /// </summary>
        internal ErrorDataContract Response500 { get; set; }
        public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) 
            {
                return;
            }
            handler(this.Response500);
        }
        
        internal ErrorDataContract Response400 { get; set; }
        public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) 
            {
                return;
            }
            handler(this.Response400);
        }
        
        internal ErrorDataContract Response401 { get; set; }
        /// <summary>
        /// Set only on 401 replies, from the WWW-Authenticate response header; for any other status
        /// it stays null.
        /// </summary>
        public string WWW_Authenticate { get; internal set; }
        public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) 
            {
                return;
            }
            handler(this.Response401);
        }
        
        internal ErrorDataContract Response410 { get; set; }
        public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) 
            {
                return;
            }
            handler(this.Response410);
        }
        #endregion

        #region Status Code Group Checks
        /// <summary>
        /// Treats the whole 2xx range as success, so 200 → true, 204 → true, 300 → false.
        /// </summary>
        private bool IsSuccessStatusCode(HttpStatusCode statusCode)
        {
            var statusCodeValue = (int) statusCode;
            return (statusCodeValue >= 200 && statusCodeValue < 300);
        }
        /// <summary>
        /// Fires for any 2xx code, including ones without a dedicated handler, such as 201.
        /// </summary>
        public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (this.IsSuccessStatusCode(this.StatusCode)) 
            {
                handler(this.StatusCode);
            }
        }
        
        /// <summary>
        /// Fires for every non-2xx code, so a 500 reaches both this handler and
        /// PerformIfResponseIs500 if both are registered.
        /// </summary>
        public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (!this.IsSuccessStatusCode(this.StatusCode)) 
            {
                handler(this.StatusCode);
            }
        }
        #endregion

        #region Default and \"Not Implemented\"
        /// <summary>
        /// Catches codes that no PerformIfResponseIs method covers; for example a 404 or a 201
        /// calls the handler, while a 401 does not.
        /// </summary>
        public void PerformDefault(Action<HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }
            // This list must match the PerformIfResponseIs methods above; adding a handled code
            // here without a handler would silently drop that code.
            if (this.StatusCode == global::System.Net.HttpStatusCode.OK  || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError  || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest  || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized  || this.StatusCode == global::System.Net.HttpStatusCode.Gone) 
            {
                return;
            }
            handler(this.StatusCode);
        }
        #endregion
        }
        #endregion
        
        #region DeleteSubscription Parameter Class
        /// <summary>
        /// Holds the caller's input for a delete; it resolves to exactly the same URI and headers
        /// that create builds for the same ids.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Throws ArgumentException before any network call if the session id or SubscriptionId
            /// is null; a non-string session id is also treated as missing.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId_value = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId_value == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var subscriptionId_value = this.SubscriptionId;
                if (subscriptionId_value == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/login-authentication/{1}", Uri.EscapeDataString(sessionId_value), Uri.EscapeDataString(subscriptionId_value));
                var queryString  = this.GetQueryString();
                return webServiceUtility.CreateUri(path, queryString);
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Sends the CSRF token and cookie only when each is stored as a string, building a new
            /// dictionary on every call.
            /// </summary>
            internal IDictionary<string,object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string,object>();

                                var PELMEDEX_ICWS_CSRF_Token_value = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                                if (PELMEDEX_ICWS_CSRF_Token_value != null)
                                {
                                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token_value;
                                }
                
                
                var Cookie_value = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie_value != null)
                {
                    headerParameters["Cookie"] = Cookie_value;
                }             

                return headerParameters;
            }

        }
        #endregion
        
        #region DeleteSubscription Response Class
        /// <summary>
        /// Mirrors the create response class, but success is 204 and there is an extra 404 body.
        /// </summary>
        public class DeleteSubscriptionResponses
        {

        #region StatusCode
            public HttpStatusCode StatusCode { get; set; }
        #endregion

        #region Auto-generated Responses
        /// <summary>
        /// Takes no argument because a successful delete carries no body.
        /// </summary>
        public void PerformIfResponseIs204(Action handler)
        {
            if (handler == null)
            {
                return;
            }
            if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent) 
            {
                return;
            }
            handler();
        }
        
        /// <summary>
        /// Null unless the status was 404 and a body was returned.
        /// </summary>
        internal ErrorDataContract Response404 { get; set; }
        public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound) 
            {
                return;
            }
            handler(this.Response404);
        }
        
        internal ErrorDataContract Response500 { get; set; }
        public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) 
            {
                return;
            }
            handler(this.Response500);
        }
        
        internal ErrorDataContract Response400 { get; set; }
        public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) 
            {
                return;
            }
            handler(this.Response400);
        }
        
        internal ErrorDataContract Response401 { get; set; }
        public string WWW_Authenticate { get; internal set; }
        public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) 
            {
                return;
            }
            handler(this.Response401);
        }
        
        internal ErrorDataContract Response410 { get; set; }
        public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) 
            {
                return;
            }
            handler(this.Response410);
        }
        #endregion

        #region Status Code Group Checks
        /// <summary>
        /// Same 2xx range test as in the create response class; a 204 counts as success.
        /// </summary>
        private bool IsSuccessStatusCode(HttpStatusCode statusCode)
        {
            var statusCodeValue = (int) statusCode;
            return (statusCodeValue >= 200 && statusCodeValue < 300);
        }
        public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (this.IsSuccessStatusCode(this.StatusCode)) 
            {
                handler(this.StatusCode);
            }
        }
        
        public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (!this.IsSuccessStatusCode(this.StatusCode)) 
            {
                handler(this.StatusCode);
            }
        }
        #endregion

        #region Default and \"Not Implemented\"
        /// <summary>
        /// Calls the handler only for codes outside the six listed below; for example a 200 on
        /// delete reaches it.
        /// </summary>
        public void PerformDefault(Action<HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }
            // This list must stay aligned with the PerformIfResponseIs methods of this class,
            // including 204 and 404.
            if (this.StatusCode == global::System.Net.HttpStatusCode.NoContent  || this.StatusCode == global::System.Net.HttpStatusCode.NotFound  || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError  || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest  || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized  || this.StatusCode == global::System.Net.HttpStatusCode.Gone) 
            {
                return;
            }
            handler(this.StatusCode);
        }
        #endregion
        }
        #endregion
    }
}
