namespace PELMEDEX.ICWS.Configuration.Transaction.Transaction
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;
    
    /// <summary>
    /// Provides the functionality to call the /icws/{sessionId}/configuration/transaction/{transactionId}/transaction-end endpoint.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "This is a generated resource, and almost all of the code is maintained elsewhere.")]
    public class TransactionEndResource : IResource
    {
        /// <summary>
        /// The IWebServiceUtility implementation for this resource.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the TransactionEndResource class.
        /// </summary>
        /// <param name="webServiceUtility">Instance of IWebServiceUtility used to call this resource's endpoint.</param>
        public TransactionEndResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Ends a transaction.
        /// </summary>
        /// <param name="requestParameters">The EndTransactionRequestParameters.</param>
        /// <returns>The EndTransactionResponses.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Known issue, unable to properly suppress via SuppressMessageAttribute.")]
        public Task<EndTransactionResponses> EndTransaction(EndTransactionRequestParameters requestParameters)
        {
            // Throws before any task exists, so a null argument surfaces synchronously rather than
            // as a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                var responses = new EndTransactionResponses();
                // GetUri throws ArgumentException when the session id or TransactionId is missing,
                // so no request is sent in that case.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Ending a transaction is a POST with no body; the transaction is identified only
                // by the path.
                var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "POST", null, headerParameters);

                // CancellationToken.None means the continuation always runs after the call.
                // ExecuteSynchronously keeps it on the completing thread, and
                // TaskScheduler.Default keeps it off the caller's scheduler.
                return webServiceResponseTask.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Rethrowing the AggregateException faults the returned task, so
                            // callers see the transport failure nested inside a second
                            // AggregateException.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // The response is disposed when this block exits, so its body must be read
                        // inside it.
                        using (IWebServiceResponse webServiceResponse = t.Result)
                        {
                            // StatusCode is stored before the switch, so a 204 and codes with no
                            // case still reach their handlers.
                            responses.StatusCode = webServiceResponse.StatusCode;
                            statusCode = (int)webServiceResponse.StatusCode;
                            switch (statusCode)
                            {
                                case (int)HttpStatusCode.BadRequest:
                                    {
                                        var contentResult = webServiceResponse.ReadResponseAsString();
                                        if (contentResult != null)
                                        {
                                            var responseData = ErrorDataContract.CreateFromJson(contentResult);
                                            var modifiedResponse = responses;
                                            modifiedResponse.Response400 = responseData;
                                            return modifiedResponse;
                                        }

                                        break;
                                    }
                                case (int)HttpStatusCode.Unauthorized:
                                    {
                                        // The WWW-Authenticate header is captured before the body
                                        // is read, so it survives a null 401 body.
                                        responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                        var contentResult = webServiceResponse.ReadResponseAsString();
                                        if (contentResult != null)
                                        {
                                            var responseData = ErrorDataContract.CreateFromJson(contentResult);
                                            var modifiedResponse = responses;
                                            modifiedResponse.Response401 = responseData;
                                            return modifiedResponse;
                                        }

                                        break;
                                    }
                                case (int)HttpStatusCode.Gone:
                                    {
                                        var contentResult = webServiceResponse.ReadResponseAsString();
                                        if (contentResult != null)
                                        {
                                            var responseData = ErrorDataContract.CreateFromJson(contentResult);
                                            var modifiedResponse = responses;
                                            modifiedResponse.Response410 = responseData;
                                            return modifiedResponse;
                                        }

                                        break;
                                    }
                                case (int)HttpStatusCode.InternalServerError:
                                    {
                                        var contentResult = webServiceResponse.ReadResponseAsString();
                                        if (contentResult != null)
                                        {
                                            var responseData = ErrorDataContract.CreateFromJson(contentResult);
                                            var modifiedResponse = responses;
                                            modifiedResponse.Response500 = responseData;
                                            return modifiedResponse;
                                        }

                                        break;
                                    }
                            }
                        }

                        // Reached for 204, for codes with no case, and for listed codes whose body
                        // was null.
                        return responses;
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
        /// Encapsulates the request parameters for the EndTransaction method.
        /// </summary>
        public class EndTransactionRequestParameters
        {
            /// <summary>
            /// Gets or sets the TransactionId request parameter.
            /// </summary>
            public string TransactionId { get; set; }

            /// <summary>
            /// Builds the URI based on the path parameters and query string parameters
            /// </summary>
            /// <param name="webServiceUtility">Instance of IWebServiceUtility used to pull session parameters if necessary</param>
            /// <returns>The generated URI.</returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast treats a value of any other type the same as a missing one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var transactionId = this.TransactionId;
                // Only null is rejected here; an empty TransactionId passes and yields an empty
                // path segment.
                if (transactionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'transactionId' was missing or of the wrong type.", "transactionId");
                }

                // Both ids are escaped so that reserved characters in either stay inside their own
                // path segment.
                string path = string.Format(
                    CultureInfo.InvariantCulture, 
                    "/icws/{0}/configuration/transaction/{1}/transaction-end", 
                    Uri.EscapeDataString(sessionId), 
                    Uri.EscapeDataString(transactionId));
                return webServiceUtility.CreateUri(path, this.GetQueryString());
            }

            /// <summary>
            /// Builds the query string with query string parameters.
            /// </summary>
            /// <returns>The generated query string.</returns>
            private string GetQueryString()
            {
                // This endpoint takes no query parameters, so the URI is built from the path
                // alone.
                return string.Empty;
            }

            /// <summary>
            /// Builds the dictionary of HTTP headers
            /// </summary>
            /// <param name="webServiceUtility">Instance of IWebServiceUtility used to pull session parameters if necessary</param>
            /// <returns>The generated dictionary of HTTP headers.</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A fresh dictionary is built on each call; only headers present in the session
                // are added.
                IDictionary<string, object> headerParams = new Dictionary<string, object>();

                var cSrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSrfToken != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = cSrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParams["Cookie"] = cookie;
                }

                return headerParams;
            }
        }

        /// <summary>
        /// Encapsulates the HTTP response results for the EndTransaction method
        /// </summary>
        public class EndTransactionResponses
        {
            /// <summary>
            /// Gets the WWW-Authenticate header value, when returned in an HTTP response.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Performs the specified action if the response HTTP status code is 204, No Content.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                // A null handler is ignored rather than rejected; every Perform method on this
                // class follows the same rule.
                if (handler == null)
                {
                    return;
                }

                if (this.StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            /// <summary>
            /// Gets or sets the HTTP 400 Bad Request response data, if returned.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified action if the response HTTP status code is 400, Bad Request.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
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

                // The data passed here is null when the 400 response had no body.
                handler(this.Response400);
            }

            /// <summary>
            /// Gets or sets the HTTP 401 Unauthorized response data, if returned.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified action if the response HTTP status code is 401, Unauthorized.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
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

                // The data passed here is null when the 401 response had no body; WWW_Authenticate
                // may still be set.
                handler(this.Response401);
            }

            /// <summary>
            /// Gets or sets the HTTP 410 Gone response data, if returned.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified action if the response HTTP status code is 410, Gone.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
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

                // The data passed here is null when the 410 response had no body.
                handler(this.Response410);
            }

            /// <summary>
            /// Gets or sets the HTTP 500 Internal Server Error response data, if returned.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified action if the response HTTP status code is 500, Internal Server Error.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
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

                // The data passed here is null when the 500 response had no body.
                handler(this.Response500);
            }

            /// <summary>
            /// Returns true if the specified status code indicates the response is successful.
            /// </summary>
            /// <param name="statusCode">The HTTP status code to check.</param>
            /// <returns>True if the status code indicates a successful response; otherwise, false.</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // Any 2xx code counts as success. For example, 204 succeeds and 410 does not.
                int statusCodeValue = (int)statusCode;
                return (statusCodeValue >= 200) && (statusCodeValue < 300);
            }

            /// <summary>
            /// Performs the specified action if the response HTTP status code indicates success.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // A response that was never populated has StatusCode 0, which counts as a failure.
                if (this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified action if the response HTTP status code indicates non-success (any failure).
            /// </summary>
            /// <param name="handler">The action to perform.</param>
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

            /// <summary>
            /// Performs the specified action for any HTTP status code not handled by another handler.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            [SuppressMessage("Microsoft.Design", "CC0091:UseStaticMethod", Justification = "Known issue, unable to properly suppress via SuppressMessageAttribute.")]
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list must match the PerformIfResponseIs handlers, so that each code runs
                // exactly one of them or this default.
                if (this.StatusCode == HttpStatusCode.NoContent || this.StatusCode == HttpStatusCode.BadRequest ||
                    this.StatusCode == HttpStatusCode.Unauthorized || this.StatusCode == HttpStatusCode.Gone ||
                    this.StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(this.StatusCode);
            }

            /// <summary>
            /// Gets or sets the HTTP status code associated with this response. 
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
