namespace PELMEDEX.ICWS.Configuration.System.Mail
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;
    
    /// <summary>
    /// Provides the functionality to call the /icws/{sessionId}/configuration/mail/test-moniker endpoint.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506", Justification = "This is a generated resource, and almost all of the code is maintained elsewhere.")]
    public class TestMonikerResource : IResource
    {
        /// <summary>
        /// The IWebServiceUtility implementation for this resource.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the TestMonikerResource class.
        /// </summary>
        /// <param name="webServiceUtility">Instance of IWebServiceUtility used to call this resource's endpoint.</param>
        public TestMonikerResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Tests the specified transaction moniker by performing the below actions:
        /// 1) Verifies that the moniker exists
        /// 2) Verifies that the Interaction Connect CIC transaction controller is running
        /// 3) Verifies that the resources of the monitor exist in the moniker server (CTID)
        /// 4) Verifies that the resource transaction is running
        /// </summary>
        /// <param name="requestParameters">The TestMonikerRequestParameters.</param>
        /// <returns>The TestMonikerResponses.</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Known issue, unable to properly suppress via SuppressMessageAttribute.")]
        public Task<TestMonikerResponses> TestMoniker(TestMonikerRequestParameters requestParameters)
        {
            // Throws before any task exists, so a null argument surfaces as a synchronous
            // exception rather than as a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                var responses = new TestMonikerResponses();
                // GetUri throws ArgumentException when the session has no string "sessionId", so
                // the call fails before any request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Only headers present in the session are added; a missing CSRF token or cookie
                // just omits that header.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The test is a GET with no body; everything it sends travels in the path, query
                // string and headers.
                var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // CancellationToken.None means the continuation always runs, even when the call
                // faults or is canceled. ExecuteSynchronously keeps it on the completing thread,
                // and TaskScheduler.Default keeps it off any ambient scheduler of the caller.
                return webServiceResponseTask.ContinueWith(
                    t =>
                    {
                        // Rethrowing the AggregateException faults the returned task, so callers
                        // see the transport failure nested inside a second AggregateException.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // The response is disposed when this block exits, so the body has to be
                        // read and parsed inside it.
                        using (IWebServiceResponse webServiceResponse = t.Result)
                        {
                            // StatusCode is stored before the switch, so codes with no case below
                            // still reach PerformOnFailureResponse and PerformDefault.
                            responses.StatusCode = webServiceResponse.StatusCode;
                            statusCode = (int)webServiceResponse.StatusCode;
                            switch (statusCode)
                            {
                                case (int)HttpStatusCode.BadRequest:
                                    {
                                        // A null body falls through to break; the status stays
                                        // set, Response400 stays null, and a 400 handler receives
                                        // null.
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
                                case (int)HttpStatusCode.Forbidden:
                                    {
                                        var contentResult = webServiceResponse.ReadResponseAsString();
                                        if (contentResult != null)
                                        {
                                            var responseData = ErrorDataContract.CreateFromJson(contentResult);
                                            var modifiedResponse = responses;
                                            modifiedResponse.Response403 = responseData;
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
                                case (int)HttpStatusCode.Unauthorized:
                                    {
                                        // The WWW-Authenticate header is captured before the body
                                        // is read, so it is kept even when the 401 body is null.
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
        /// Encapsulates the request parameters for the TestMoniker method.
        /// </summary>
        public class TestMonikerRequestParameters
        {
            /// <summary>
            /// Gets or sets the Moniker request parameter.
            /// </summary>
            public string Moniker { get; set; }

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

                // The session id is escaped so that characters such as '/' or '?' stay inside a
                // single path segment. The format uses the invariant culture so the path never
                // depends on the machine's locale.
                string path = string.Format(
                    CultureInfo.InvariantCulture, 
                    "/icws/{0}/configuration/mail/test-moniker", 
                    Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, this.GetQueryString());
            }

            /// <summary>
            /// Builds the query string with query string parameters.
            /// </summary>
            /// <returns>The generated query string.</returns>
            private string GetQueryString()
            {
                StringBuilder queryStringBuilder = new StringBuilder();
                string moniker = this.Moniker;
                // A null Moniker leaves the parameter out entirely, while an empty string still
                // sends "moniker=" with no value.
                if (moniker != null)
                {
                    // Every parameter is written with a leading '&', and the first one is trimmed
                    // afterwards. For example, Moniker "a b" yields "&moniker=a%20b", which
                    // returns as "moniker=a%20b".
                    queryStringBuilder.AppendFormat("&moniker={0}", Uri.EscapeDataString(moniker));
                }

                if (queryStringBuilder.Length > 0)
                {
                    // Skips the single leading '&' added by the first appended parameter.
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
                }

                return string.Empty;
            }

            /// <summary>
            /// Builds the dictionary of HTTP headers
            /// </summary>
            /// <param name="webServiceUtility">Instance of IWebServiceUtility used to pull session parameters if necessary</param>
            /// <returns>The generated dictionary of HTTP headers.</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A fresh dictionary is built on each call, so headers never carry over between
                // requests.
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
        /// Encapsulates the HTTP response results for the TestMoniker method
        /// </summary>
        public class TestMonikerResponses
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
            /// Gets or sets the HTTP 403 Forbidden response data, if returned.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Performs the specified action if the response HTTP status code is 403, Forbidden.
            /// </summary>
            /// <param name="handler">The action to perform.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (this.StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }

                // The data passed here is null when the 403 response had no body.
                handler(this.Response403);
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
            /// Returns true if the specified status code indicates the response is successful.
            /// </summary>
            /// <param name="statusCode">The HTTP status code to check.</param>
            /// <returns>True if the status code indicates a successful response; otherwise, false.</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // Any 2xx code counts as success. For example, 204 and 299 succeed, while 199 and
                // 300 do not.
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

                // This list must match the codes that have PerformIfResponseIs handlers. A code
                // added to the switch or the handlers but not here would run both that handler and
                // this one.
                if (this.StatusCode == HttpStatusCode.NoContent || this.StatusCode == HttpStatusCode.BadRequest ||
                    this.StatusCode == HttpStatusCode.Forbidden || this.StatusCode == HttpStatusCode.InternalServerError ||
                    this.StatusCode == HttpStatusCode.Unauthorized || this.StatusCode == HttpStatusCode.Gone)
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
