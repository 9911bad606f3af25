/*
 * Fetches the keyword defaults for the current session with an HTTP GET and turns the reply into a
 * typed result. GetDefaults asks GetDefaultsRequestParameters for the URI, which is built from the
 * session id, and for the CSRF and cookie headers. It then hands both to the web service utility.
 * A continuation records the status code, parses the body into the data contract for that code and
 * disposes the response. Callers read the outcome through GetDefaultsResponses, where each Perform
 * method runs its handler only when StatusCode matches its own case.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Configuration.InteractionAnalyzer.Defaults
{
    public class KeywordResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public KeywordResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// The argument is checked before any task is created, so a null requestParameters throws
        /// straight to the caller instead of faulting the returned task. A missing session id also
        /// throws synchronously, because GetUri runs before the call is made.
        /// </summary>
        public Task<GetDefaultsResponses> GetDefaults(GetDefaultsRequestParameters requestParameters)
        {
            #region Check and convert parameters

            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;

            #endregion

            try
            {
                // Created before the call so that the continuation fills this one instance and
                // returns it, whatever status comes back.
                var responses = new GetDefaultsResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // ExecuteSynchronously with TaskScheduler.Default lets the parsing run on the
                // thread that completes the call when possible. CancellationToken.None means this
                // continuation is never skipped by a cancellation of its own.
                return webServiceResponseTask.ContinueWith(t =>
                {
                    // A faulted call rethrows its AggregateException here. The returned task then
                    // faults with that exception nested inside a further AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // If the call was canceled rather than faulted, reading Result throws at this
                    // point and the returned task faults too. No response has been taken yet, so
                    // nothing needs disposing.
                    var response = t.Result;

                    try
                    {
                        // StatusCode is set for every reply, including codes the switch does not
                        // handle. A 404, for example, returns with only StatusCode filled in.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Each handled code reads the body as text and parses it into the contract
                        // its Perform method hands out: KeywordDataContract for 200, and
                        // ErrorDataContract for 400, 401, 410 and 500. A null body falls through
                        // to the break and returns the result with that Response property still
                        // null.
                        switch (statusCode)
                        {
                            case 200:
                                var response200TextValue = response.ReadResponseAsString();
                                if (response200TextValue != null)
                                {
                                    var response200Value = KeywordDataContract.CreateFromJson(response200TextValue);
                                    responses.Response200 = response200Value;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500TextValue = response.ReadResponseAsString();
                                if (response500TextValue != null)
                                {
                                    var response500Value = ErrorDataContract.CreateFromJson(response500TextValue);
                                    responses.Response500 = response500Value;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400TextValue = response.ReadResponseAsString();
                                if (response400TextValue != null)
                                {
                                    var response400Value = ErrorDataContract.CreateFromJson(response400TextValue);
                                    responses.Response400 = response400Value;
                                    return responses;
                                }
                                break;
                            case 401:
                                // The header is read before the body, so WWW_Authenticate is kept
                                // even when the 401 body is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401TextValue = response.ReadResponseAsString();
                                if (response401TextValue != null)
                                {
                                    var response401Value = ErrorDataContract.CreateFromJson(response401TextValue);
                                    responses.Response401 = response401Value;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410TextValue = response.ReadResponseAsString();
                                if (response410TextValue != null)
                                {
                                    var response410Value = ErrorDataContract.CreateFromJson(response410TextValue);
                                    responses.Response410 = response410Value;
                                    return responses;
                                }
                                break;
                       } // switch (statusCode)

                        // Reached for codes outside the switch and for handled codes whose body
                        // text was null.
                        return responses;
                    }
                    finally
                    {
                        // Runs on every path through the try, including a parse that throws, so
                        // the response is released once its status, header and body have been
                        // read.
                        if (response != null)
                            response.Dispose();
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the request pieces for GetDefaults from session state held by the web service
        /// utility. This endpoint takes no query or body values.
        /// </summary>
        public class GetDefaultsRequestParameters
        {
            #region I/O Methods

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id must be stored as a string. A missing value and a value of
                // another type both fail the as-cast and throw.
                var parameterValue1 = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (parameterValue1 == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Escaping keeps the id inside one path segment: an id of "a/b" becomes "a%2Fb".
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/defaults/keyword", Uri.EscapeDataString(parameterValue1));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                // There are no query parameters for this endpoint, so the query is always the
                // empty string.
                var queryString = string.Empty;
                return queryString;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // Each header is added only when its session value is a string. Otherwise the
                // header is left out and no error is raised.
                var pelmedexIcwsCsrfTokenHeaderParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedexIcwsCsrfTokenHeaderParameter != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedexIcwsCsrfTokenHeaderParameter;
                }

                var cookieHeaderParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieHeaderParameter != null)
                {
                    headerParameters["Cookie"] = cookieHeaderParameter;
                }

                return headerParameters;
            }

            #endregion
        }

        /// <summary>
        /// Holds one reply: StatusCode plus at most one parsed body, selected by that code. Each
        /// Perform method checks StatusCode itself, so a caller can invoke all of them in turn and
        /// only the matching ones run.
        /// </summary>
        public class GetDefaultsResponses
        {
            /// <summary>
            /// Add response handler for '200' response.
            /// </summary>
            public void PerformIfResponseIs200(Action <KeywordDataContract> handler)
            {
                // A null handler is ignored rather than treated as an error.
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.OK)
                    return;

                // The contract passed to the handler is null when the 200 reply had no body text.
                handler(Response200);
            }

            internal KeywordDataContract Response200 { get; set; }

            /// <summary>
            /// Add response handler for '500' response.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                // Response500 is null if the 500 reply had no body text.
                handler(Response500);
            }

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Add response handler for '400' response.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                // Response400 is null if the 400 reply had no body text.
                handler(Response400);
            }

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
			/// Gets the value of WWW-Authenticate header parameter received in '401' response.
            /// </summary>
			public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Add response handler for '401' response.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                // Only the parsed body reaches this handler. The header from the same reply is
                // read separately through WWW_Authenticate.
                handler(Response401);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Add response handler for '410' response.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                // Response410 is null if the 410 reply had no body text.
                handler(Response410);
            }

            internal ErrorDataContract Response410 { get; set; }


            /// <summary>
            /// The range is 200 to 299 inclusive: 204 counts as success, while 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code <= 299;
            }

            /// <summary>
            /// Add a response handler that is executed when the response status code is in the success range (inclusive).
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // A 200 reply runs both this handler and the one given to PerformIfResponseIs200.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Add fallback response handler that is executed when the response status code is NOT in the success range (inclusive).
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Any code outside 200 to 299 runs this handler. That includes handled codes such
                // as 400, which also have their own Perform method.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Add fallback response handler that is executed when the response status code was not expected.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // This list matches the codes parsed in GetDefaults. A 404 therefore reaches the
                // handler and a 401 does not.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) 
                    return;

                handler(StatusCode);
            }


            /// <summary>
            /// Gets the HTTP status code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
