/*
 * Sends PUT and DELETE requests to the session's IPA PAS subscription path and turns each HTTP
 * reply into a typed response container. Each operation first asks its request parameters object
 * for the URI and the headers. Both are read from session parameters held by the injected web
 * service utility, so a "sessionId" must be stored there before any call. A continuation then
 * records the status code and, for the listed error codes, parses the body into an
 * ErrorDataContract. Callers read the result through PerformIf methods, which run their handler
 * only when the stored status code matches.
 */
namespace PELMEDEX.ICWS.Messaging.Subscriptions.Ipa
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// A resource class for invoking IPA PAS operations on the Interaction Center Web Services API.
    /// </summary>
    public class PasResource : IResource
    {
        /// <summary>
        /// Every call goes through this utility: it supplies the session parameters, builds the
        /// absolute URI and performs the HTTP call. It is stored exactly as passed, and both
        /// operations and both request parameter classes use the same instance.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Creates a new <c>PasResource</c>.
        /// </summary>
        /// <param name="webServiceUtility">Web service utility to be used for this instance.</param>
        public PasResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Subscribe for PAS notifications.
        /// </summary>
        /// <param name="requestParameters">Request parameters container object.</param>
        /// <returns>Task that provides response messages container object.</returns>
        public Task<UpdatePasSubscriptionResponses> UpdatePasSubscription(UpdatePasSubscriptionRequestParameters requestParameters)
        {
            // The null check runs before any request is built, so a null argument throws
            // ArgumentNullException straight to the caller instead of coming back as a faulted
            // task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // This value is assigned inside the continuation, which captures it, and is used only
            // as the switch key. It stays -1 until a response arrives.
            int statusCode = -1;

            // Anything thrown while building the URI or headers, or while starting the call,
            // happens synchronously here. An example is the ArgumentException for a missing
            // sessionId. The catch rethrows it unchanged, so it reaches the caller directly rather
            // than through the returned task.
            try
            {
                // The container is created before the call so the continuation can fill it in. It
                // is the object the returned task yields.
                var responses = new UpdatePasSubscriptionResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // PUT is sent with no body. The URI and headers are the only inputs, so the
                // session id in the path and the CSRF token and cookie in the headers carry all of
                // the request.
                Task<IWebServiceResponse> call = _WebServiceUtility.CallAsync(uri, "PUT", null, headerParameters);
                // ExecuteSynchronously on the default scheduler with no cancellation token means
                // the continuation always runs, whatever the outcome of the call. Whatever the
                // lambda throws becomes the fault of the task returned to the caller.
                return call.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            // t.Exception is an AggregateException. Throwing it from inside the
                            // continuation faults the returned task with an AggregateException
                            // that wraps it, so callers unwrapping errors must go two levels deep.
                            // A cancelled call is not faulted, but reading t.Result below then
                            // throws an AggregateException holding a TaskCanceledException.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        IWebServiceResponse response = t.Result;
                        // The using block disposes the response on every path, including the early
                        // returns inside the switch. Disposal comes after the body has been read
                        // as a string, so no branch reads from a disposed response.
                        using (response)
                        {
                            // The status code is stored before the body is inspected. PerformIf
                            // methods therefore work even when the body turns out to be null and
                            // no error object is set.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            // Only 401, 400, 410 and 500 have their body read. Any other code,
                            // including 200, skips the switch and returns a container with just
                            // StatusCode set.
                            switch (statusCode)
                            {
                                case 401:
                                    {
                                        // If the body is null, the break leaves Response401 null,
                                        // and a PerformIfResponseIs401 handler is then invoked
                                        // with null. A non-null body that is not valid error JSON
                                        // fails inside CreateFromJson and faults the returned
                                        // task.
                                        string responseBodyAsString = response.ReadResponseAsString();
                                        if (responseBodyAsString != null)
                                        {
                                            var messageBody = ErrorDataContract.CreateFromJson(responseBodyAsString);
                                            responses.Response401 = messageBody;
                                            return responses;
                                        }

                                        break;
                                    }

                                case 400:
                                    {
                                        // This follows the same pattern as the 401 case. A null
                                        // body leaves Response400 unset, but the status code is
                                        // still recorded.
                                        string responseBodyAsString = response.ReadResponseAsString();
                                        if (responseBodyAsString != null)
                                        {
                                            var messageBody = ErrorDataContract.CreateFromJson(responseBodyAsString);
                                            responses.Response400 = messageBody;
                                            return responses;
                                        }

                                        break;
                                    }

                                case 410:
                                    {
                                        // A 410 body is parsed the same way into Response410. The
                                        // switch key and the stored StatusCode agree because both
                                        // come from the same response.
                                        string responseBodyAsString = response.ReadResponseAsString();
                                        if (responseBodyAsString != null)
                                        {
                                            var messageBody = ErrorDataContract.CreateFromJson(responseBodyAsString);
                                            responses.Response410 = messageBody;
                                            return responses;
                                        }

                                        break;
                                    }

                                case 500:
                                    {
                                        // A 500 body is parsed into Response500. The server's
                                        // error object reaches the caller as a normal result, not
                                        // as an exception.
                                        string responseBodyAsString = response.ReadResponseAsString();
                                        if (responseBodyAsString != null)
                                        {
                                            var messageBody = ErrorDataContract.CreateFromJson(responseBodyAsString);
                                            responses.Response500 = messageBody;
                                            return responses;
                                        }

                                        break;
                                    }
                            }

                            // This return is reached for unlisted status codes and for listed
                            // codes whose body was null. In both cases only StatusCode is set.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Unsubscribe from PAS notifications. Please note that you can still receive PAS notifications until the session
        /// is logged out.
        /// </summary>
        /// <param name="requestParameters">Request parameters container object.</param>
        /// <returns>Task that provides response messages container object.</returns>
        public Task<DeletePasSubscriptionResponses> DeletePasSubscription(DeletePasSubscriptionRequestParameters requestParameters)
        {
            // The null argument is rejected synchronously before any URI or header work, as in
            // UpdatePasSubscription.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // This is assigned in the continuation and only drives the switch.
            int statusCode = -1;

            // Synchronous failures while building the request propagate to the caller unchanged,
            // exactly as in the PUT operation.
            try
            {
                // The container is filled by the continuation and is the value the returned task
                // produces.
                var responses = new DeletePasSubscriptionResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE is sent to the same path that the PUT subscribes on, with no body and the
                // same header set.
                Task<IWebServiceResponse> call = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                // The continuation options match the PUT operation, so it runs whether the call
                // succeeded, faulted or was cancelled.
                return call.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Rethrowing the AggregateException faults the returned task with a
                            // doubly wrapped exception.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        IWebServiceResponse response = t.Result;
                        // The response is disposed on every exit from the block, after its body
                        // has been read.
                        using (response)
                        {
                            // StatusCode is recorded first, so status-based handlers work even
                            // when no error body is parsed.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            switch (statusCode)
                            {
                                // Unlike the PUT operation, DELETE also parses a 404 body. A 204
                                // or any other unlisted code leaves every error property null.
                                case 404:
                                    {
                                        string responseBodyAsString = response.ReadResponseAsString();
                                        if (responseBodyAsString != null)
                                        {
                                            var messageBody = ErrorDataContract.CreateFromJson(responseBodyAsString);
                                            responses.Response404 = messageBody;
                                            return responses;
                                        }

                                        break;
                                    }

                                case 400:
                                    {
                                        string responseBodyAsString = response.ReadResponseAsString();
                                        if (responseBodyAsString != null)
                                        {
                                            var messageBody = ErrorDataContract.CreateFromJson(responseBodyAsString);
                                            responses.Response400 = messageBody;
                                            return responses;
                                        }

                                        break;
                                    }

                                case 401:
                                    {
                                        // The WWW-Authenticate header is read only for 401 and
                                        // before the body. It is therefore set even when the body
                                        // turns out to be null, and it stays null for every other
                                        // status.
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                        string responseBodyAsString = response.ReadResponseAsString();
                                        if (responseBodyAsString != null)
                                        {
                                            var messageBody = ErrorDataContract.CreateFromJson(responseBodyAsString);
                                            responses.Response401 = messageBody;
                                            return responses;
                                        }

                                        break;
                                    }

                                case 410:
                                    {
                                        // A 410 body becomes Response410. A null body falls
                                        // through with only the status code recorded.
                                        string responseBodyAsString = response.ReadResponseAsString();
                                        if (responseBodyAsString != null)
                                        {
                                            var messageBody = ErrorDataContract.CreateFromJson(responseBodyAsString);
                                            responses.Response410 = messageBody;
                                            return responses;
                                        }

                                        break;
                                    }

                                case 500:
                                    {
                                        // A 500 body becomes Response500. A non-null body that
                                        // CreateFromJson cannot parse faults the returned task.
                                        string responseBodyAsString = response.ReadResponseAsString();
                                        if (responseBodyAsString != null)
                                        {
                                            var messageBody = ErrorDataContract.CreateFromJson(responseBodyAsString);
                                            responses.Response500 = messageBody;
                                            return responses;
                                        }

                                        break;
                                    }
                            }

                            // Unlisted codes and listed codes with a null body end here with only
                            // StatusCode, and possibly WWW_Authenticate, set.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parameters for calling ICWS operation UpdatePasSubscription.
        /// </summary>
        public class UpdatePasSubscriptionRequestParameters
        {
            /// <summary>
            /// The session id comes from the utility's session parameters, not from this object.
            /// The "as string" cast turns a missing or non-string value into null, which is
            /// rejected below with an ArgumentException.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The session id is escaped before being placed in the path. A value such as "a
                // b/c" becomes "a%20b%2Fc", so the id cannot add path segments or break the URI.
                string path = string.Format(
                    CultureInfo.InvariantCulture,
                    @"/icws/{0}/messaging/subscriptions/ipa/pas",
                    Uri.EscapeDataString(sessionId));

                // The relative path and the query string are passed to the utility, which produces
                // the final URI.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// This operation has no query parameters, so the query string is always empty.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// The CSRF token and cookie are copied from the session parameters only when they are
            /// stored as strings. Missing ones are left out of the dictionary rather than sent
            /// empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                string PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                }

                // The cookie header is looked up independently of the token, so either one can be
                // present without the other.
                string Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
                    headerParameters["Cookie"] = Cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Response container for ICWS operation UpdatePasSubscription.
        /// </summary>
        public class UpdatePasSubscriptionResponses
        {
            /// <summary>
            /// Perform the specified action if status code is 200.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs200(Action handler)
            {
                // A null handler is ignored silently rather than throwing. This holds for every
                // Perform method in this class.
                if (handler == null)
                {
                    return;
                }

                // This method matches 200 only. Other 2xx codes reach PerformOnSuccessResponse but
                // not this method.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler.Invoke();
            }

            /// <summary>
            /// Response401 is set only when the status was 401 and the body was non-null. Otherwise
            /// the 401 handler receives null.
            /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            /// Perform the specified action if status code is 401.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler.Invoke(Response401);
            }

            /// <summary>
            /// Response400 is filled only for a 400 reply that had a non-null body.
            /// </summary>
            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            /// Perform the specified action if status code is 400.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler.Invoke(Response400);
            }

            /// <summary>
            /// Response410 is filled only for a 410 reply that had a non-null body.
            /// </summary>
            internal ErrorDataContract Response410
            {
                get;
                set;
            }

            /// <summary>
            /// Perform the specified action if status code is 410.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }

                handler.Invoke(Response410);
            }

            /// <summary>
            /// Response500 is filled only for a 500 reply that had a non-null body.
            /// </summary>
            internal ErrorDataContract Response500
            {
                get;
                set;
            }

            /// <summary>
            /// Perform the specified action if status code is 500.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(Response500);
            }

            /// <summary>
            /// The range check covers 200 through 299. For example, 204 gives true and 300 gives
            /// false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Perform the specified action if status code is in the 200 - 299 range.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This method and PerformOnFailureResponse partition every status code, so exactly
                // one of them invokes its handler for a non-null handler.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Perform the specified action if status code is outside of the 200 - 299 range.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Perform the specified action if no other status code was handled.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // The listed codes are exactly those with a PerformIf method. A 404 or a 204
                // therefore reaches the default handler, while 200 does not.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(StatusCode);
            }

            /// <summary>
            /// HTTP response status code.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                // Until the continuation sets it, this holds default(HttpStatusCode), which is 0.
                // Zero counts as a failure and reaches PerformDefault.
                get;
                set;
            }
        }

        /// <summary>
        /// Parameters for calling ICWS operation DeletePasSubscription.
        /// </summary>
        public class DeletePasSubscriptionRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A missing or non-string "sessionId" session parameter yields null here and an
                // ArgumentException below, thrown synchronously out of DeletePasSubscription.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The path is identical to the PUT operation's, so both operations act on the same
                // subscription resource. Escaping keeps the session id a single path segment.
                string path = string.Format(
                    CultureInfo.InvariantCulture,
                    @"/icws/{0}/messaging/subscriptions/ipa/pas",
                    Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                // No query parameters are sent with this operation.
                return string.Empty;
            }

            /// <summary>
            /// Headers are built exactly as for the PUT operation. Only string-valued session
            /// parameters are added.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                string PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                }

                string Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
                    headerParameters["Cookie"] = Cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Response container for ICWS operation DeletePasSubscription.
        /// </summary>
        public class DeletePasSubscriptionResponses
        {
            /// <summary>
            /// <c>WWW-Authenticate</c> response header.
            /// </summary>
            public string WWW_Authenticate
            {
                // The setter is internal, so only DeletePasSubscription fills this in, and only
                // for a 401 reply.
                get;
                internal set;
            }

            /// <summary>
            /// Perform the specified action if status code is 204.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This method matches 204 only. A 200 reply would go unhandled here but would
                // reach PerformOnSuccessResponse and PerformDefault.
                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }

                handler.Invoke();
            }

            /// <summary>
            /// Response404 is set only for a 404 reply with a non-null body. Otherwise the 404
            /// handler receives null.
            /// </summary>
            internal ErrorDataContract Response404
            {
                get;
                set;
            }

            /// <summary>
            /// Perform the specified action if status code is 404.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                handler.Invoke(Response404);
            }

            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            /// Perform the specified action if status code is 400.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler.Invoke(Response400);
            }

            /// <summary>
            /// Response401 can be null while WWW_Authenticate is set, because the header is read
            /// before the body is checked.
            /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            /// Perform the specified action if status code is 401.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler.Invoke(Response401);
            }

            internal ErrorDataContract Response410
            {
                get;
                set;
            }

            /// <summary>
            /// Perform the specified action if status code is 410.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }

                handler.Invoke(Response410);
            }

            internal ErrorDataContract Response500
            {
                get;
                set;
            }

            /// <summary>
            /// Perform the specified action if status code is 500.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(Response500);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                // The check covers 200 through 299 inclusive. For example, 204 gives true and 0,
                // the unset default, gives false.
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Perform the specified action if status code is in the 200 - 299 range.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Perform the specified action if status code is outside of the 200 - 299 range.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Perform the specified action if no other status code was handled.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This excludes the six codes with dedicated PerformIf methods. For example, 200
                // or 403 still reaches the default handler.
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(StatusCode);
            }

            /// <summary>
            /// HTTP response status code.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                // This is set once by the continuation. It is the only value every Perform method
                // tests.
                get;
                set;
            }
        }
    }
}
