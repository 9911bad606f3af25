using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.VoicePrompts.Greeting
{
    /// <summary>
    /// Wraps the POST that cancels the signed-in user's voicemail greeting, building the
    /// session-scoped URI and headers and mapping the HTTP result onto CancelGreetingResponses.
    /// </summary>
    public class CancelResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public CancelResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Throws synchronously for a null argument or a missing session id, before any request is
        /// sent; faults from the call itself surface through the returned task instead.
        /// </summary>
        public Task<CancelResource.CancelGreetingResponses> CancelGreeting(CancelResource.CancelGreetingRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Captured by the continuation and overwritten there; it stays -1 only until a
            // response arrives.
            int statusCode = -1;
            try
            {
				// Created before the call so the continuation fills this one instance; each
				// invocation gets its own responses object.
				var responses = new CancelResource.CancelGreetingResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body argument is null because this endpoint takes no payload, only the path,
                // the CSRF token and the cookie.
                var task = _WebServiceUtility.CallAsync(uri, "POST", null, headerParameters);
                return task.ContinueWith(
                    t =>
                        {
                            // A faulted call is rethrown so the returned task faults too, rather
                            // than yielding a responses object with a default status code of 0.
                            if (t.IsFaulted)
                            {
                                throw t.Exception ?? new Exception("Unable to execute web service call");
                            }

                            // Disposing here means the body must be read inside this block;
                            // nothing on the returned object keeps a reference to the response.
                            using (IWebServiceResponse webServiceResponse = t.Result)
                            {
                                // StatusCode is set before the switch so every Perform method sees
                                // it even when no error body is parsed.
                                responses.StatusCode = webServiceResponse.StatusCode;
                                statusCode = (int)webServiceResponse.StatusCode;

                                // Only 400, 401, 410 and 500 carry an error body; 204 and any
                                // other code fall through with only StatusCode set.
                                switch (statusCode)
                                {
                                    case 400:
                                        var response400 = webServiceResponse.ReadResponseAsString();
                                        // A null body leaves Response400 null while StatusCode is
                                        // still 400, so PerformIfResponseIs400 then passes null to
                                        // its handler.
                                        if (response400 != null)
                                        {
                                            PELMEDEX.ICWS.Common.ErrorDataContract result400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                            responses.Response400 = result400;
                                            return responses;
                                        }
                                        break;

                                    case 401:
                                        // The challenge header is read before the body and kept
                                        // even when the body is null.
                                        responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                        var response401 = webServiceResponse.ReadResponseAsString();
                                        if (response401 != null)
                                        {
                                            PELMEDEX.ICWS.Common.ErrorDataContract result401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                            responses.Response401 = result401;
                                            return responses;
                                        }
                                        break;

                                    case 410:
                                        var response410 = webServiceResponse.ReadResponseAsString();
                                        if (response410 != null)
                                        {
                                            PELMEDEX.ICWS.Common.ErrorDataContract result410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                            responses.Response410 = result410;
                                            return responses;
                                        }
                                        break;

                                    case 500:
                                        var response500 = webServiceResponse.ReadResponseAsString();
                                        if (response500 != null)
                                        {
                                            PELMEDEX.ICWS.Common.ErrorDataContract result500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                            responses.Response500 = result500;
                                            return responses;
                                        }
                                        break;
                                }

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
        /// Carries no fields of its own; everything the request needs is read from the session held
        /// by the web service utility.
        /// </summary>
        public class CancelGreetingRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The cast with as turns a value of another type into null, so a non-string
                // session id is rejected the same way as an absent one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // The session id is escaped as a path segment, so characters such as '/' or '?'
                // cannot change the route; invariant culture keeps the format independent of the
                // thread's locale.
                var relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/greeting/cancel", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            private string GetQueryString()
            {
                // This endpoint has no query parameters, so an empty string is always passed to
                // CreateUri.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // Missing session values are left out of the header set instead of being sent
                // empty; the server then decides how to answer.
                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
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
            /// Holds the outcome of one call; exactly one of the status-specific handlers can fire,
            /// because StatusCode is fixed once.
            /// </summary>
            public class CancelGreetingResponses
            {
                /// <summary>
                /// Header value(s).
                /// </summary>
                public string WWW_Authenticate
                {
                    get;
                    internal set;
                }

                /// <summary>
                /// If a 204 response was received this method will invoke the assigned method.
                /// </summary>
                /// <param name="handler">The handler to invoke for the response.</param>
                public void PerformIfResponseIs204(Action handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // Any other 2xx status does not reach this handler; use
                    // PerformOnSuccessResponse for those.
                    if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                    {
                        return;
                    }

                    handler();
                }



                // NOTE: There will only be one invocation of the web service call, and thus only one result. Having this property assigned to
                // null is a good assertion that we are misusing the response object and getting the result of a response for which it does
                // not exist (such as getting the 200 response from a 4xx response).

                internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
                {
                    get;
                    set;
                }

                /// <summary>
                /// If a 400 response was received this method will invoke the assigned method with the result assigned to Response400.
                /// </summary>
                /// <param name="handler">The handler to invoke for the response.</param>
                public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                    {
                        return;
                    }

                    // May pass null when the 400 response had no readable body.
                    handler(Response400);
                }



                // NOTE: There will only be one invocation of the web service call, and thus only one result. Having this property assigned to
                // null is a good assertion that we are misusing the response object and getting the result of a response for which it does
                // not exist (such as getting the 200 response from a 4xx response).

                internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
                {
                    get;
                    set;
                }

                /// <summary>
                /// If a 401 response was received this method will invoke the assigned method with the result assigned to Response401.
                /// </summary>
                /// <param name="handler">The handler to invoke for the response.</param>
                public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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



                // NOTE: There will only be one invocation of the web service call, and thus only one result. Having this property assigned to
                // null is a good assertion that we are misusing the response object and getting the result of a response for which it does
                // not exist (such as getting the 200 response from a 4xx response).

                internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
                {
                    get;
                    set;
                }

                /// <summary>
                /// If a 410 response was received this method will invoke the assigned method with the result assigned to Response410.
                /// </summary>
                /// <param name="handler">The handler to invoke for the response.</param>
                public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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



                // NOTE: There will only be one invocation of the web service call, and thus only one result. Having this property assigned to
                // null is a good assertion that we are misusing the response object and getting the result of a response for which it does
                // not exist (such as getting the 200 response from a 4xx response).

                internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
                {
                    get;
                    set;
                }

                /// <summary>
                /// If a 500 response was received this method will invoke the assigned method with the result assigned to Response500.
                /// </summary>
                /// <param name="handler">The handler to invoke for the response.</param>
                public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                /// Treats 200 through 299 as success; for example 204 is success and 304 is
                /// failure.
                /// </summary>
                private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
                {
					var statusCodeInt = (int)statusCode;
					return statusCodeInt >= 200 && statusCodeInt < 300;
                }

                 /// <summary>
                /// If any success status code response was received this method will invoke the assigned method and return the success status code response.
                /// </summary>
                /// <param name="handler">The handler to invoke for the response.</param>
                public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // Success and failure handlers are complementary: for any status exactly one
                    // of them runs.
                    if (IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }

                /// <summary>
                /// If any failure status code response was received this method will invoke the assigned method and return the failure status code response.
                /// </summary>
                /// <param name="handler">The handler to invoke for the response.</param>
                public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // This includes the 0 status of a fresh instance, since 0 lies outside 200 to
                    // 299.
                    if (!IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }

                /// <summary>
                /// Performs the assigned method if a status code is returned that is not explicitly defined by the contract.
                /// </summary>
                /// <param name="handler">The handler to invoke for the response.</param>
                public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // These five codes have dedicated handlers; PerformDefault runs only for codes
                    // outside them, such as 200 or 403.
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
                /// The HTTP response status code.
                /// </summary>
                public global::System.Net.HttpStatusCode StatusCode
                {
                    get;
                    set;
                }
            }


    }
}
