/*
 * Sends a GET request to the session's access-control-groups/are-in-use path and turns the reply
 * into an AreInUseResponses object. AreInUse asks AreInUseRequestParameters for the URI and
 * headers, passes them to the shared IWebServiceUtility, and does the rest in a continuation that
 * runs once the call has finished. The session id, CSRF token and cookie all come from the
 * utility's session parameters, so a session must be set up there before any call. Callers then
 * read the outcome through the PerformIf... and PerformOn... methods, which choose a handler from
 * the stored status code.
 */
namespace PELMEDEX.ICWS.Configuration.People.AccessControlGroups
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;
    
    public class AreInUseResource : IResource
    {
        /// <summary>
        /// Supplies the session parameters, builds URIs and performs the HTTP call for every
        /// request made through this instance.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        
        public AreInUseResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// A null argument or a missing sessionId throws from this method before any request goes
        /// out. Failures of the call itself show up later through the returned task.
        /// </summary>
        public Task<AreInUseResponses> AreInUse(AreInUseRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Assigned from the response inside the continuation before the switch reads it.
            var statusCode = -1;
            // GetUri runs before the headers are built and before CallAsync, so a missing
            // sessionId stops the call here.
            var uri = requestParameters.GetUri(_WebServiceUtility);
            var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
            // A GET carries no body, which is why the content argument is null.
            var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

            // ExecuteSynchronously lets the continuation run on the thread that finishes the call,
            // and TaskScheduler.Default keeps it off any ambient scheduler such as a UI context.
            // CancellationToken.None means the continuation itself cannot be cancelled.
            return task.ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    // Rethrowing inside the continuation makes the returned task fault with this
                    // exception instead of yielding a result.
                    throw t.Exception ?? new Exception("Unable to execute web service call");
                }

                // For a cancelled call, t.Result throws, and that also faults the returned task.
                var response = t.Result;
                var responses = new AreInUseResponses();

                try
                {
                    // The status code is recorded before any body is read, so it is set even when
                    // the body turns out to be null.
                    responses.StatusCode = response.StatusCode;
                    statusCode = (int)response.StatusCode;

                    // Each of the six handled codes reads the body and parses it into its typed
                    // property. A null body hits break and falls through to the final return with
                    // that property left null. Any other code, such as 404, returns with only
                    // StatusCode set.
                    switch (statusCode)
                    {
                        case 200:
                        {
                            var responseBody = response.ReadResponseAsString();

                            if (responseBody != null)
                            {
                                // The body is read and parsed here, before the finally block
                                // disposes the response. Handlers later see only the parsed
                                // contract.
                                var responseObject = AreInUseResultDataContract.CreateFromJson(responseBody);
                                responses.Response200 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 400:
                        {
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response400 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 403:
                        {
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response403 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 500:
                        {
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response500 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 401:
                        {
                            // The challenge header is captured before the body is read, so it is
                            // kept even when the 401 has no body.
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response401 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 410:
                        {
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response410 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                    }

                    // Reached for unlisted codes and for listed codes whose body was null.
                    return responses;
                }
                finally
                {
                    // Disposal is guarded against a null result. It runs whether the switch
                    // returns, breaks or throws while parsing.
                    if (response != null)
                    {
                        response.Dispose();
                    }
                }
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        /// <summary>
        /// Has no settable values: the path needs only the session id, which comes from the
        /// utility.
        /// </summary>
        public class AreInUseRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The 'as string' cast treats a missing value and a non-string value alike, and
                // both are rejected.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // The session id is percent-escaped, so "a/b" becomes "a%2Fb" and stays a single
                // path segment. InvariantCulture keeps the formatting independent of the thread
                // culture.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/access-control-groups/are-in-use", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            
            private string GetQueryString()
            {
                // This endpoint takes no query parameters, so CreateUri always gets an empty
                // string.
                return String.Empty;
            }
            
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A header is added only when the session holds a string value for it, so an unset
                // CSRF token or cookie is left out rather than sent empty.
                IDictionary<string, object> headers = new Dictionary<string, object>();

                var headerShimApiTokenHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerShimApiTokenHeader != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = headerShimApiTokenHeader;
                }
                
                var cookieCookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieCookieHeader != null)
                {
                    headers["Cookie"] = cookieCookieHeader;
                }
                

                return headers;
            }
        }

        /// <summary>
        /// Holds one payload slot per handled status code. AreInUse fills at most the slot that
        /// matches StatusCode.
        /// </summary>
        public class AreInUseResponses
        {
            public string WWW_Authenticate { get; internal set; }

            internal AreInUseResultDataContract Response200 { get; set; }

            /// <summary>
            /// Calls the handler only when StatusCode is exactly 200. Its argument can still be
            /// null if that response had no body. A null handler is ignored.
            /// </summary>
            public void PerformIfResponseIs200(Action<AreInUseResultDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }

            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }

            /// <summary>
            /// Treats the whole 2xx range as success: 204 and 299 count, 300 does not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Fires for any 2xx code, including codes with no typed handler, such as 204.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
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
            /// Fires for every code outside 200–299. A 404 and a 500 both reach it, and a 500 also
            /// reaches PerformIfResponseIs500.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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
            /// Covers the codes that have no PerformIfResponseIs method. For example, StatusCode
            /// 404 skips every typed handler and reaches this one, while 400 returns early here.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == global::System.Net.HttpStatusCode.OK
                    || StatusCode == global::System.Net.HttpStatusCode.BadRequest
                    || StatusCode == global::System.Net.HttpStatusCode.Forbidden
                    || StatusCode == global::System.Net.HttpStatusCode.InternalServerError
                    || StatusCode == global::System.Net.HttpStatusCode.Unauthorized
                    || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// A value that is never assigned stays 0. That counts as failure and also reaches
            /// PerformDefault.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
