namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
    using PELMEDEX.ICWS.Configuration;
    using PELMEDEX.ICWS.Common;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.WebServices.Core;
    /// <summary>
    /// A resource reprsenting the Client Templates Configuration  resource.
    /// </summary>
    public class ClientTemplatesResource : IResource
    {
        /// <summary>
        /// Every request goes through this utility. It supplies the session values (session ID,
        /// CSRF token, cookie), builds the final URI and performs the HTTP call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        /// <summary>
        /// Constructs a new ClientTemplatesResource using the specified IWebServiceUtility
        /// to make requests.
        /// </summary>
        /// <param name="webServiceUtility">The utility class used to make requests.</param>
        public ClientTemplatesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        #region CreateSubscription

        /// <summary>
        /// Subscribe to Client Templates Configuration data. ConfigChangeEvents will
        /// be delivered via the notifications channel.
        /// <para />
        /// Required Failure Response Codes:
        /// <para />
        /// 410: [ALREADY_EXISTS]
        /// </summary>
        /// <param name="requestParameters">An object representing the parameters to use when making this request.
        /// <para />
        /// Required parameters are subscriptionId.
        /// </param>
        /// <param name="request">The data object to send with this request.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="requestParameters"/> is <c>null</c> </exception>
        /// <exception cref="System.ArgumentNullException"><paramref name="request"/> is <c>null</c> </exception>
        /// <returns>A representation of the default response unless a more specific has been returned</returns>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, ConfigObjectSubscriptionDataContract request)
        {
            // The argument checks and the URI and header building below all run synchronously.
            // Their exceptions reach the caller directly from this method, not through the
            // returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // This is captured by the continuation and assigned there once the response arrives.
            int statusCode = -1;

            try
            {
                // The response object is created before the call so the continuation can fill it
                // in. The caller receives this same instance as the task result.
                CreateSubscriptionResponses responses = new CreateSubscriptionResponses();

                // The URI is built before any request is sent. A missing session ID or
                // subscription ID therefore throws here and nothing goes over the wire.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // This is a PUT with the subscription data serialized as JSON. The client picks
                // the subscription ID, so the same ID sent again is answered with 410 instead of
                // creating a second subscription.
                Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

                // ExecuteSynchronously runs the mapping on the thread that completes the call.
                // TaskScheduler.Default keeps it off any caller-captured context.
                // CancellationToken.None means the mapping itself cannot be cancelled once the
                // call is made.
                return responseTask.ContinueWith(t =>
                {
                    // A faulted call is rethrown inside the continuation. The returned task then
                    // faults with an AggregateException that wraps the call's own
                    // AggregateException. Callers need to unwrap twice to reach the original
                    // error.
                    if (t.IsFaulted)
                    {
                        throw (t.Exception ?? new Exception("Unable to execute web service call"));
                    }

                    IWebServiceResponse serviceResponse = t.Result;

                    // The response is disposed when this block ends. Everything needed from it
                    // (status, header, body) must be copied into the responses object before
                    // returning.
                    using(serviceResponse)
                    {
                        // StatusCode is stored for every status, including ones not listed in the
                        // switch. The PerformIf and PerformDefault helpers depend on it being set.
                        responses.StatusCode = serviceResponse.StatusCode;
                        statusCode = (int)serviceResponse.StatusCode;
                        // Only the listed error statuses have their body read and parsed. For 200
                        // and any other code the body is never read, so no payload is exposed for
                        // success.
                        switch(statusCode)
                        {
                            case 404:
                                string responseString_404 = serviceResponse.ReadResponseAsString();

                                // If the body comes back null, Response404 stays null and the 404
                                // handler is invoked with null.
                                if(responseString_404 != null)
                                {                               
                                    PELMEDEX.ICWS.Common.ErrorDataContract data_404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString_404);
                                    
                                    responses.Response404 = data_404;
                                }
                                
                                return responses;

                            case 500:
                                string responseString_500 = serviceResponse.ReadResponseAsString();

                                if(responseString_500 != null)
                                {                               
                                    PELMEDEX.ICWS.Common.ErrorDataContract data_500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString_500);
                                    
                                    responses.Response500 = data_500;
                                }
                                
                                return responses;

                            case 400:
                                string responseString_400 = serviceResponse.ReadResponseAsString();

                                if(responseString_400 != null)
                                {                               
                                    PELMEDEX.ICWS.Common.ErrorDataContract data_400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString_400);
                                    
                                    responses.Response400 = data_400;
                                }
                                
                                return responses;

                            case 401:
                                // The WWW-Authenticate header is captured only for 401. For every
                                // other status this property stays null.
                                responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
                                string responseString_401 = serviceResponse.ReadResponseAsString();

                                if(responseString_401 != null)
                                {                               
                                    PELMEDEX.ICWS.Common.ErrorDataContract data_401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString_401);
                                    
                                    responses.Response401 = data_401;
                                }
                                
                                return responses;

                            // For this PUT, 410 means the client-supplied subscription ID already
                            // exists, not that something was removed.
                            case 410:
                                string responseString_410 = serviceResponse.ReadResponseAsString();

                                if(responseString_410 != null)
                                {                               
                                    PELMEDEX.ICWS.Common.ErrorDataContract data_410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString_410);
                                    
                                    responses.Response410 = data_410;
                                }
                                
                                return responses;

                            // Any other status, including 200, returns the responses object with
                            // only StatusCode set.
                            default:
                                return responses;
                        }
                        
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The parameters used when making a request against the SubscriptionId resource.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {

            /// <summary>
            /// Sets the client supplied subscription ID.
            /// </summary>
            public string SubscriptionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session ID comes from the utility's session state, not from these
                // parameters. A missing value or a non-string value both produce this
                // ArgumentException. Its parameter name is "sessionId" even though it is not a
                // method argument.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;

                if(sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Only null is rejected here. An empty string passes, which yields a path ending
                // in "client-templates/".
                string subscriptionId = this.SubscriptionId;                if(subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // Both values are escaped as single path segments. For example, subscription ID "a
                // b/c" becomes "a%20b%2Fc", so a slash in the ID cannot add extra path levels. The
                // invariant culture keeps the formatting independent of the thread's locale.
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/client-templates/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// This endpoint takes no query parameters, so an empty query string is passed on to
            /// CreateUri.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// A fresh dictionary is built on every call, so no header state is shared between
            /// requests.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();

                // The CSRF token is sent only when the session holds a string value for it.
                // Otherwise the header is left out entirely rather than sent empty.
                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if(csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                // The session cookie is forwarded the same way and is left out when absent or not
                // a string.
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if(cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                
                return headerParameters;
            }

        }

        /// <summary>
        /// A class containing every possible response that a request can receive.
        /// </summary>
        public class CreateSubscriptionResponses
        {

            /// <summary>
            /// WWW-Authenticate
            /// <para />
            /// HTTP/1.1 401 (Unauthorized) response types must
            /// include a Www-Authenticate header field Reference:
            /// http://www.w3.org/Protocols/rfc2616/rfc2616-sec14.html#sec14
            /// .47 Reference:
            /// http://www.w3.org/Protocols/rfc2616/rfc2616-sec10.html#sec1
            /// 0.4.2
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Configuration Subscriptions Enabled and pending subscription
            /// correctly initiated.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                // A null handler is ignored silently rather than rejected, here and in every
                // PerformIf helper.
                if (handler == null)
                {
                    return;
                }

                // Only exactly 200 runs this handler. Any other 2xx code needs
                // PerformOnSuccessResponse.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler();
            }            /// <summary>
            /// The response to send when a 404 is returned by the server.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 {get; set;}

            /// <summary>
            /// Service not found.
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                // The argument may be null when the server sent no body.
                handler(Response404);
            }            /// <summary>
            /// The response to send when a 500 is returned by the server.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {get; set;}

            /// <summary>
            /// Unexpected server error.
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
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

                handler(Response500);
            }            /// <summary>
            /// The response to send when a 400 is returned by the server.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {get; set;}

            /// <summary>
            /// Invalid Configuration Subscription Request.
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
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

                handler(Response400);
            }            /// <summary>
            /// The response to send when a 401 is returned by the server.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {get; set;}

            /// <summary>
            /// Missing or invalid session ID.
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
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

                handler(Response401);
            }            /// <summary>
            /// The response to send when a 410 is returned by the server.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {get; set;}

            /// <summary>
            /// The client supplied subscriptionId already exists.
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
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

                // For a create, this handler signals a duplicate subscription ID, and the argument
                // carries the server's error details.
                handler(Response410);
            }
            /// <summary>
            /// This treats 200 through 299 as success. For example, 204 is success while 199 and
            /// 300 are not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int id = (int)statusCode;
                return id >= 200 && id < 300;
            }

            /// <summary>
            /// Performs an action on a successful condition (2xx StatusCode).
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This fires for any 2xx code, so it can run alongside PerformIfResponseIs200 for
                // the same response.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs an action on a failure condition (Non 2xx Status Code).
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Every non-2xx status lands here, including the specific error codes that also
                // have their own PerformIf helpers.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs an action if the response is not one of the defined.
            /// responses.
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list must match the statuses that have a dedicated PerformIf helper in this
                // class. If a helper is added or removed, update the list, or PerformDefault will
                // also fire (or stop firing) for that code.
                if
                (
                    StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound ||
                    StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone
                )
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Gets or sets the HTTP status code from the response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

        }

        #endregion

        #region DeleteSubscription

        /// <summary>
        /// Delete a Client Templates Configuration data change subscription. 
        /// </summary>
        /// <param name="requestParameters">An object representing the parameters to use when making this request.
        /// <para />
        /// Required parameters are subscriptionId.
        /// </param>
        /// <exception cref="System.ArgumentNullException"><paramref name="requestParameters"/> is <c>null</c> </exception>
        /// <returns>A representation of the default response unless a more specific has been returned</returns>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;

            try
            {
                DeleteSubscriptionResponses responses = new DeleteSubscriptionResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // This is a DELETE with no request body. The same session headers as the create
                // are attached.
                Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

                // The continuation mirrors CreateSubscription. It runs synchronously and on the
                // default scheduler, and it is not cancellable.
                return responseTask.ContinueWith(t =>
                {
                    // A faulted call is rethrown here. The caller sees a doubly wrapped
                    // AggregateException through the returned task.
                    if (t.IsFaulted)
                    {
                        throw (t.Exception ?? new Exception("Unable to execute web service call"));
                    }

                    IWebServiceResponse serviceResponse = t.Result;

                    // Disposing the response ends access to its body and headers, so all values
                    // are copied out first.
                    using(serviceResponse)
                    {
                        // StatusCode is recorded before branching so that success codes such as
                        // 204 are visible to the helpers.
                        responses.StatusCode = serviceResponse.StatusCode;
                        statusCode = (int)serviceResponse.StatusCode;
                        // Only the error statuses parse an error body. 204 carries no content and
                        // goes through the default branch.
                        switch(statusCode)
                        {
                            case 404:
                                string responseString_404 = serviceResponse.ReadResponseAsString();

                                if(responseString_404 != null)
                                {                               
                                    PELMEDEX.ICWS.Common.ErrorDataContract data_404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString_404);
                                    
                                    responses.Response404 = data_404;
                                }
                                
                                return responses;

                            case 500:
                                string responseString_500 = serviceResponse.ReadResponseAsString();

                                if(responseString_500 != null)
                                {                               
                                    PELMEDEX.ICWS.Common.ErrorDataContract data_500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString_500);
                                    
                                    responses.Response500 = data_500;
                                }
                                
                                return responses;

                            case 400:
                                string responseString_400 = serviceResponse.ReadResponseAsString();

                                if(responseString_400 != null)
                                {                               
                                    PELMEDEX.ICWS.Common.ErrorDataContract data_400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString_400);
                                    
                                    responses.Response400 = data_400;
                                }
                                
                                return responses;

                            case 401:
                                // As with the create, WWW-Authenticate is kept only for 401.
                                responses.WWW_Authenticate = serviceResponse.GetHeader("WWW-Authenticate");
                                string responseString_401 = serviceResponse.ReadResponseAsString();

                                if(responseString_401 != null)
                                {                               
                                    PELMEDEX.ICWS.Common.ErrorDataContract data_401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString_401);
                                    
                                    responses.Response401 = data_401;
                                }
                                
                                return responses;

                            // For a delete, 410 means the subscription is not yet active, which is
                            // a different meaning from 410 on create.
                            case 410:
                                string responseString_410 = serviceResponse.ReadResponseAsString();

                                if(responseString_410 != null)
                                {                               
                                    PELMEDEX.ICWS.Common.ErrorDataContract data_410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString_410);
                                    
                                    responses.Response410 = data_410;
                                }
                                
                                return responses;

                            // Any other status, including 204, returns with only StatusCode filled
                            // in.
                            default:
                                return responses;
                        }
                        
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The parameters used when making a request against the SubscriptionId resource.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {

            /// <summary>
            /// Sets the ICWS allocated subscription ID.
            /// </summary>
            public string SubscriptionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The delete resolves the session ID exactly as the create does. Both therefore
                // target the same path shape for a given subscription ID.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;

                if(sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Only null is rejected. An empty ID still produces a request whose path ends in a
                // slash.
                string subscriptionId = this.SubscriptionId;                if(subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // The path is the same as the create's. The HTTP verb alone selects whether the
                // subscription is created or deleted.
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/client-templates/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// There are no query parameters for the delete either.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();

                // The CSRF token and cookie are copied only when present as strings. A session
                // without them sends the request with no such headers.
                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if(csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if(cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                
                return headerParameters;
            }

        }

        /// <summary>
        /// A class containing every possible response that a request can receive.
        /// </summary>
        public class DeleteSubscriptionResponses
        {

            /// <summary>
            /// WWW-Authenticate
            /// <para />
            /// HTTP/1.1 401 (Unauthorized) response types must
            /// include a Www-Authenticate header field Reference:
            /// http://www.w3.org/Protocols/rfc2616/rfc2616-sec14.html#sec14
            /// .47 Reference:
            /// http://www.w3.org/Protocols/rfc2616/rfc2616-sec10.html#sec1
            /// 0.4.2
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Subscription deleted.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Only exactly 204 counts as "deleted" here. A 200 reply would reach
                // PerformOnSuccessResponse and PerformDefault instead.
                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }            /// <summary>
            /// The response to send when a 404 is returned by the server.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 {get; set;}

            /// <summary>
            /// Subscription or service not found.
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            }            /// <summary>
            /// The response to send when a 500 is returned by the server.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {get; set;}

            /// <summary>
            /// Unexpected server error.
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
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

                handler(Response500);
            }            /// <summary>
            /// The response to send when a 400 is returned by the server.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {get; set;}

            /// <summary>
            /// Invalid Configuration Subscription Request.
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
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

                handler(Response400);
            }            /// <summary>
            /// The response to send when a 401 is returned by the server.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {get; set;}

            /// <summary>
            /// Missing or invalid session ID.
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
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

                handler(Response401);
            }            /// <summary>
            /// The response to send when a 410 is returned by the server.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {get; set;}

            /// <summary>
            /// Subscription is not yet active
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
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

                // The argument is null if the 410 reply had no body.
                handler(Response410);
            }
            /// <summary>
            /// This is the same 2xx range test as on the create responses: 200 through 299 count as
            /// success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int id = (int)statusCode;
                return id >= 200 && id < 300;
            }

            /// <summary>
            /// Performs an action on a successful condition (2xx StatusCode).
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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
            /// Performs an action on a failure condition (Non 2xx Status Code).
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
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
            /// Performs an action if the response is not one of the defined.
            /// responses.
            /// </summary>
            /// <param name="handler">A delegate to invoke if the specified condition is true.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Unlike the create list, this one names 204 instead of 200. Keep it in step with
                // this class's own PerformIf helpers.
                if
                (
                    StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.NotFound ||
                    StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone
                )
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Gets or sets the HTTP status code from the response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

        }

        #endregion

    }
}
