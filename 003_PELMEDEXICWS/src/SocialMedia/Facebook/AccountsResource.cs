using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.SocialMedia.Facebook
{
    public class AccountsResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public AccountsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        public Task<GetFacebookAccountsResponses> GetFacebookAccounts(GetFacebookAccountsRequestParameters requestParameters)
        {
            // Rejected here, synchronously, rather than as a faulted task.
            if (requestParameters == null){throw new ArgumentNullException("requestParameters");}

            // Starts at -1 so it never matches a handled status before the call completes.
            int statusCode = -1;

            try
            {
                // One response object is created per call and captured by the continuation; each
                // call returns a fresh instance.
                var myResponses = new GetFacebookAccountsResponses();

                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var task = _WebServiceUtility.CallAsync(requestUri, "GET", null, headerParameters);

                return task
                    .ContinueWith(t =>
                    {
                        // Rethrowing the AggregateException makes the returned task fault with it
                        // wrapped again, so callers see nested AggregateExceptions rather than the
                        // transport error directly.
                        if (t.IsFaulted){throw (t.Exception ?? new Exception("Unable to execute web service call"));}

                        // The response is disposed when the continuation ends, so everything
                        // callers need must be copied into myResponses before leaving this block.
                        using (var response = t.Result)
                        {
                            myResponses.StatusCode = response.StatusCode;
                            // The numeric copy is used only for the switch; the same cast of an
                            // unlisted status such as 204 or 502 falls through to the final return
                            // with only StatusCode populated, which PerformDefault then handles.
                            statusCode = (int)response.StatusCode;
                            switch (statusCode)
                            {
                                case 200:
                                    var response200 = response.ReadResponseAsString();
                                    // A null body leaves the typed ResponseNNN property null but
                                    // still returns the object with StatusCode set, so the
                                    // matching PerformIfResponseIs handler runs and receives null.
                                    if (response200 == null) break;
                                    var result200 = FacebookAccountsResponseDataContract.CreateFromJson(response200);
                                    myResponses.Response200 = result200;
                                    return myResponses;
                                case 403:
                                    var response403 = response.ReadResponseAsString();
                                    if (response403 == null) break;
                                    var result403 = ErrorDataContract.CreateFromJson(response403);
                                    myResponses.Response403 = result403;
                                    return myResponses;
                                case 404:
                                    var response404 = response.ReadResponseAsString();
                                    if (response404 == null) break;
                                    var result404 = ErrorDataContract.CreateFromJson(response404);
                                    myResponses.Response404 = result404;
                                    return myResponses;
                                case 400:
                                    var response400 = response.ReadResponseAsString();
                                    if (response400 == null) break;
                                    var result400 = ErrorDataContract.CreateFromJson(response400);
                                    myResponses.Response400 = result400;
                                    return myResponses;
                                case 401:
                                    // The WWW-Authenticate header is captured before reading the
                                    // body so it is kept even when the 401 body is missing.
                                    myResponses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var response401 = response.ReadResponseAsString();
                                    if (response401 == null) break;
                                    var result401 = ErrorDataContract.CreateFromJson(response401);
                                    myResponses.Response401 = result401;
                                    return myResponses;
                                case 410:
                                    var response410 = response.ReadResponseAsString();
                                    if (response410 == null) break;
                                    var result410 = ErrorDataContract.CreateFromJson(response410);
                                    myResponses.Response410 = result410;
                                    return myResponses;
                                case 500:
                                    var response500 = response.ReadResponseAsString();
                                    if (response500 == null) break;
                                    var result500 = ErrorDataContract.CreateFromJson(response500);
                                    myResponses.Response500 = result500;
                                    return myResponses;
                            }
                            return myResponses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public class GetFacebookAccountsRequestParameters
        {
            /// <summary>
            /// Throws ArgumentException when the session has no "sessionId" string; this happens
            /// before any request is sent, so the caller gets the exception directly instead of a
            /// faulted task.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // The session id is escaped so characters such as '/' or '?' cannot change the
                // path; for example "a/b" becomes "a%2Fb".
                var relativeOperationUrl = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/facebook/accounts", Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(relativeOperationUrl, GetQueryString());
            }
            
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Each header is added only when the session holds a string value, so a session
            /// without a token or cookie sends the request without that header and no error is
            /// raised here.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();
                var session_csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (session_csrfToken != null){ headerParams["PELMEDEX-ICWS-CSRF-Token"] = session_csrfToken; }
                var session_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (session_Cookie != null){ headerParams["Cookie"] = session_Cookie; }
                
                
                
                return headerParams;
            }
        }

        /// <summary>
        /// Holds the outcome of one call. StatusCode selects which handler runs; at most one of the
        /// ResponseNNN properties is set.
        /// </summary>
        public class GetFacebookAccountsResponses
        {
            /// <summary>
            /// Gets the value for WWW-Authenticate. Only available for some Responses.
            /// </summary>
            public string WWW_Authenticate
            {
                get; internal set;
            }

            /// <summary>
            /// Gets or sets the 200 (OK) response.
            /// Call PerformIfResponseIs200 to handle this response.
            /// </summary>
            /// <value>
            /// The 200 (OK).
            /// </value>
            internal FacebookAccountsResponseDataContract Response200 { get; set; }

            /// <summary>
            /// Provide a handler to perform an action with the 200 (OK) response.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs200(Action<FacebookAccountsResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Dispatch depends only on StatusCode, not on whether Response200 was parsed, so
                // the handler can receive null.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler.Invoke(Response200);
            }

            /// <summary>
            /// Gets or sets the 403 (Forbidden) response.
            /// Call PerformIfResponseIs403 to handle this response.
            /// </summary>
            /// <value>
            /// The 403 (Forbidden).
            /// </value>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Provide a handler to perform an action with the 403 (Forbidden) response.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler.Invoke(Response403);
            }

            /// <summary>
            /// Gets or sets the 404 (Not Found) response.
            /// Call PerformIfResponseIs404 to handle this response.
            /// </summary>
            /// <value>
            /// The 404 (Not Found).
            /// </value>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Provide a handler to perform an action with the 404 (Not Found) response.
            /// </summary>
            /// <param name="handler">The handler.</param>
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

            /// <summary>
            /// Gets or sets the 400 (Bad Request) response.
            /// Call PerformIfResponseIs400 to handle this response.
            /// </summary>
            /// <value>
            /// The 400 (Bad Request).
            /// </value>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Provide a handler to perform an action with the 400 (Bad Request) response.
            /// </summary>
            /// <param name="handler">The handler.</param>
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
            /// Gets or sets the 401 (Unauthorized) response.
            /// Call PerformIfResponseIs401 to handle this response.
            /// </summary>
            /// <value>
            /// The 401 (Unauthorized).
            /// </value>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Provide a handler to perform an action with the 401 (Unauthorized) response.
            /// </summary>
            /// <param name="handler">The handler.</param>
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
            /// Gets or sets the 410 (Gone) response.
            /// Call PerformIfResponseIs410 to handle this response.
            /// </summary>
            /// <value>
            /// The 410 (Gone).
            /// </value>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Provide a handler to perform an action with the 410 (Gone) response.
            /// </summary>
            /// <param name="handler">The handler.</param>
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
            /// Gets or sets the 500 (Internal Server Error) response.
            /// Call PerformIfResponseIs500 to handle this response.
            /// </summary>
            /// <value>
            /// The 500 (Internal Server Error).
            /// </value>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Provide a handler to perform an action with the 500 (Internal Server Error) response.
            /// </summary>
            /// <param name="handler">The handler.</param>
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
            /// Treats 200 through 299 as success; 300 is the first failure value.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int) statusCode;
                return (statusCodeValue >= 200 && statusCodeValue < 300);
            }

            /// <summary>
            /// Provide a handler to perform an action when any success (2xx) response is received.
            /// </summary>
            /// <param name="handler">The handler.</param>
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
            /// Provide a handler to perform an action when any failure (non-2xx) response is received.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (IsSuccessStatusCode(StatusCode) == false)
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Provide a handler to perform an action with a response that was not processed by other options.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // These cases must stay in step with the statuses decoded in GetFacebookAccounts;
                // a status added there but not here would run both its typed handler and this
                // default.
                switch (StatusCode)
                {
                    case HttpStatusCode.OK:
                    case HttpStatusCode.Forbidden:
                    case HttpStatusCode.NotFound:
                    case HttpStatusCode.BadRequest:
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.Gone:
                    case HttpStatusCode.InternalServerError:
                        return;
                    default:
                        handler.Invoke(StatusCode);
                        break;
                }
            }

            /// <summary>
            /// The setter is public, so callers can change which handlers fire after the response
            /// has been decoded.
            /// </summary>
            public HttpStatusCode StatusCode{ get;  set; }
        }
    }
}
