/*
 * WARNING: Changes to this file may cause incorrect behavior, we suggest using generation
 *
 * This code is generated & will be overwritten.
 */

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Configuration.InteractionAnalyzer
{
    /// <summary>
    /// Represents the Licensed Languages service resource.
    /// </summary>
    public class LicensedLanguagesResource : IResource
    {
        #region Private Fields
        /// <summary>
        /// This utility supplies session parameters and URI building and makes the HTTP call for
        /// every request.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a <see cref="LicensedLanguagesResource"/> instance.
        /// </summary>
        /// <param name="webServiceUtility">Used for putting together web request and response.</param>
        public LicensedLanguagesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Retrieves a list of locales that CI licenses allow. The supported values of this are set in the Configure page.
        /// </summary>
        /// <param name="requestParameters">Used for format and create the request uri and make the web call</param>
        public Task<LicensedLanguagesResponses> LicensedLanguages(LicensedLanguagesRequestParameters requestParameters)
        {
            // Validation happens before any work, so a null argument throws synchronously instead
            // of surfacing as a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // This holds the last status seen. It is captured by the continuation and written
            // there.
            int statusCode = -1;
            try
            {
                // One response container is created per call and filled in inside the
                // continuation.
                var responses = new LicensedLanguagesResponses();

                // GetUri throws ArgumentException synchronously when the session has no sessionId
                // string.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var httpMethod = "GET";
                // This is a GET request, so there is no body.
                string requestBody = null;

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(uri, httpMethod, requestBody, headerParameters);

                // ExecuteSynchronously on the default scheduler runs parsing on the thread that
                // completes the call, and no synchronization context is captured.
                return task.ContinueWith(
                    (t) =>
                    {
                        if (t.IsFaulted)
                        {
                            // Rethrowing the AggregateException faults the returned task with the
                            // call's errors nested inside it.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        var webResponse = t.Result;
                        // The response is disposed once its body has been read, on every path out
                        // of the switch.
                        using (webResponse)
                        {
                            // StatusCode is set before any parsing, so PerformIfResponseIs* sees
                            // the status even if the body is null and no typed response is stored.
                            responses.StatusCode = webResponse.StatusCode;
                            statusCode = (int)webResponse.StatusCode;
                            switch (statusCode)
                            {
                                case 200:
                                    // A null body falls through to break, which returns the
                                    // container with the status set but Response200 null.
                                    var rawResponse200 = webResponse.ReadResponseAsString();
                                    if (rawResponse200 != null)
                                    {
                                        // Invalid JSON throws here, and that faults the returned
                                        // task.
                                        var result200 = LicensedLanguagesResultDataContract.CreateFromJson(rawResponse200);
                                        responses.Response200 = result200;
                                        return responses;
                                    }
                                    break;

                                case 400:
                                    var rawResponse400 = webResponse.ReadResponseAsString();
                                    if (rawResponse400 != null)
                                    {
                                        var result400 = ErrorDataContract.CreateFromJson(rawResponse400);
                                        responses.Response400 = result400;
                                        return responses;
                                    }
                                    break;

                                case 403:
                                    var rawResponse403 = webResponse.ReadResponseAsString();
                                    if (rawResponse403 != null)
                                    {
                                        var result403 = ErrorDataContract.CreateFromJson(rawResponse403);
                                        responses.Response403 = result403;
                                        return responses;
                                    }
                                    break;

                                case 500:
                                    var rawResponse500 = webResponse.ReadResponseAsString();
                                    if (rawResponse500 != null)
                                    {
                                        var result500 = ErrorDataContract.CreateFromJson(rawResponse500);
                                        responses.Response500 = result500;
                                        return responses;
                                    }
                                    break;

                                case 401:
                                    // The WWW-Authenticate header is captured before the body is
                                    // read, so it is available even when the 401 body is null.
                                    responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
                                    var rawResponse401 = webResponse.ReadResponseAsString();
                                    if (rawResponse401 != null)
                                    {
                                        var result401 = ErrorDataContract.CreateFromJson(rawResponse401);
                                        responses.Response401 = result401;
                                        return responses;
                                    }
                                    break;

                                case 410:
                                    var rawResponse410 = webResponse.ReadResponseAsString();
                                    if (rawResponse410 != null)
                                    {
                                        var result410 = ErrorDataContract.CreateFromJson(rawResponse410);
                                        responses.Response410 = result410;
                                        return responses;
                                    }
                                    break;

                            }
                            // Statuses not listed above return the container with only StatusCode
                            // set, to be handled by PerformDefault or the success and failure
                            // checks.
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion
        #region Parameters
        /// <summary>
        /// Parameters for <see cref="LicensedLanguages"/>.
        /// </summary>
        public class LicensedLanguagesRequestParameters
        {
            #region Internal Methods
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdObj = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdObj == null)
                {
                    // A missing session, or a sessionId that is not a string, both raise this
                    // error.
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The session id is escaped so it cannot alter the path. For example, a session id
                // of "a/b" becomes "a%2Fb".
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-analyzer/licensed-languages", Uri.EscapeDataString(sessionIdObj));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                // This endpoint takes no query parameters.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // The CSRF token and cookie headers are sent only when the session holds them as
                // strings. Otherwise they are silently left out.
                var PELMEDEX_ICWS_CSRF_TokenObj = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PELMEDEX_ICWS_CSRF_TokenObj != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_TokenObj;
                }
                var cookieObj = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieObj != null)
                {
                    headerParameters["Cookie"] = cookieObj;
                }

                return headerParameters;
            }

            #endregion
        }
        #endregion
        /// <summary>
        /// Container for multiple responses.
        /// </summary>
        public class LicensedLanguagesResponses
        {
            /// <summary>
            /// The StatusCode as returned by the server.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// This is populated only for a 401 response, and only from the response header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// The typed responses are internal and are reached only through the matching
            /// PerformIfResponseIs* method.
            /// </summary>
            internal LicensedLanguagesResultDataContract Response200 { get; set; }
            /// <summary>
            /// Call the handler if the service returns an HTTP status code of 200.
            /// </summary>
            /// <param name="handler">Invoked if the service returns an HTTP status code of 200.</param>
            public void PerformIfResponseIs200(Action<LicensedLanguagesResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // The status check is separate from the body, so the handler may receive null when
                // the response body was empty.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                // The handler runs at most once, synchronously, on the caller's thread.
                handler(Response200);
            }
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Call the handler if the service returns an HTTP status code of 400.
            /// </summary>
            /// <param name="handler">Invoked if the service returns an HTTP status code of 400.</param>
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

                handler(Response400);
            }
            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Call the handler if the service returns an HTTP status code of 403.
            /// </summary>
            /// <param name="handler">Invoked if the service returns an HTTP status code of 403.</param>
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

                handler(Response403);
            }
            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Call the handler if the service returns an HTTP status code of 500.
            /// </summary>
            /// <param name="handler">Invoked if the service returns an HTTP status code of 500.</param>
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

                handler(Response500);
            }
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Call the handler if the service returns an HTTP status code of 401.
            /// </summary>
            /// <param name="handler">Invoked if the service returns an HTTP status code of 401.</param>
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

                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Call the handler if the service returns an HTTP status code of 410.
            /// </summary>
            /// <param name="handler">Invoked if the service returns an HTTP status code of 410.</param>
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

                handler(Response410);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusNumber = (int) statusCode;
                // Success is the range 200 to 299 inclusive. For example, 204 counts as success
                // and 300 counts as failure.
                return statusNumber >= 200 && statusNumber < 300;
            }

            /// <summary>
            /// Call the handler if the web service returned a status code that indicates success (i.e. a status code between 200 and 299).
            /// </summary>
            /// <param name="handler">Invoked if the web service returned a successful (i.e. between 200 and 299) HTTP status code.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // A null handler is ignored rather than raising an error, as in every Perform
                // method here.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Call the handler if the web service returned a status code that indicate faliure (i.e. a status code outside the range of 200 to 299).
            /// </summary>
            /// <param name="handler">Invoked if the web service returned a fialure (i.e. outside the range of 200 and 299) HTTP status code.</param>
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
            /// Call the handler if the web service returned something that wasn't handled by any of the other methods for performing an action based on the returned status code.
            /// </summary>
            /// <param name="handler">Invoked if the web service returned a status code that wasn't handled by any of the other methods for performing an action based on the returned status code.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // This list must match the cases in the status switch, or a status could be both
                // typed and defaulted, or handled by neither.
                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Forbidden ||
                    StatusCode == HttpStatusCode.InternalServerError ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }
        }
    }
}
