/*
 * Runs a runtime preview of a keyword for the session, sending the keyword and its word and
 * pronunciation lists as query parameters of an HTTP GET. PreviewKeywordRuntime takes the path,
 * query string and headers from PreviewKeywordRuntimeRequestParameters and passes them to the web
 * service utility. A continuation stores the status, parses the body for the handled codes and
 * disposes the response. PreviewKeywordRuntimeResponses then lets callers react to each code
 * through Perform methods that run only when StatusCode matches.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Configuration.InteractionAnalyzer.KeywordSets
{
    public class PreviewKeywordRuntimeResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public PreviewKeywordRuntimeResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Null parameters and a missing session id both throw here, synchronously, before any web
        /// call starts. They never surface as a faulted task.
        /// </summary>
        public Task<PreviewKeywordRuntimeResponses> PreviewKeywordRuntime(PreviewKeywordRuntimeRequestParameters requestParameters)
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
                // A single result instance is filled by the continuation and returned on every
                // non-throwing path.
                var responses = new PreviewKeywordRuntimeResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // The continuation runs synchronously on the completing thread where possible, on
                // the default scheduler. It is given no cancellation token, so it always runs once
                // the call finishes.
                return webServiceResponseTask.ContinueWith(t =>
                {
                    // A fault is rethrown as the call's own AggregateException. The returned task
                    // therefore holds it nested one level deeper.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // For a canceled call, reading Result throws, the returned task faults, and
                    // there is no response to dispose.
                    var response = t.Result;

                    try
                    {
                        // StatusCode is recorded before the switch. Codes with no case, such as
                        // 404, come back with only StatusCode set.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // The handled codes are 200, parsed as
                        // PreviewKeywordRuntimeResultDataContract, and 400, 401, 403, 410 and 500,
                        // parsed as ErrorDataContract. When the body text is null, the case breaks
                        // and the matching Response property stays null.
                        switch (statusCode)
                        {
                            case 200:
                                var response200TextValue = response.ReadResponseAsString();
                                if (response200TextValue != null)
                                {
                                    var response200Value = PreviewKeywordRuntimeResultDataContract.CreateFromJson(response200TextValue);
                                    responses.Response200 = response200Value;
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
                            case 403:
                                var response403TextValue = response.ReadResponseAsString();
                                if (response403TextValue != null)
                                {
                                    var response403Value = ErrorDataContract.CreateFromJson(response403TextValue);
                                    responses.Response403 = response403Value;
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
                            case 401:
                                // The header is captured before the body is checked, so it
                                // survives a 401 reply with no body.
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

                        // Reached for codes without a case and for handled codes whose body was
                        // null.
                        return responses;
                    }
                    finally
                    {
                        // The finally runs after every read from the response and also when
                        // parsing throws, so the response is always disposed once taken.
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
        /// Carries the optional query values for the preview call. The session id and headers come
        /// from session state rather than from this object.
        /// </summary>
        public class PreviewKeywordRuntimeRequestParameters
        {
            /// <summary>
            /// This and the five properties below are each sent as a query parameter when non-null;
            /// a null value leaves that parameter out.
            /// </summary>
            public string KeywordName { get; set; }

            public string Language { get; set; }

            public string UserPronunciations { get; set; }

            public string AntiPronunciations { get; set; }

            public string UserWords { get; set; }

            public string UserAntiWords { get; set; }

            #region I/O Methods

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id must be a string session value; otherwise ArgumentException is
                // thrown before any request is made.
                var parameterValue1 = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (parameterValue1 == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Escaping keeps the id inside one path segment, so "a/b" is sent as "a%2Fb".
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/keyword-sets/preview-keyword-runtime", Uri.EscapeDataString(parameterValue1));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Builds the query in a fixed order: keywordName, language, userPronunciations,
            /// antiPronunciations, userWords and userAntiWords.
            /// </summary>
            private string GetQueryString()
            {
                // Null values are skipped, but an empty string is still non-null and is sent as,
                // for example, "keywordName=".
                var queryString = new StringBuilder();
                var keywordNameQueryParameterValue = KeywordName;
                if (keywordNameQueryParameterValue != null)
                {
                    // Values are escaped so that characters such as '&' or '=' cannot split the
                    // query: "a&b" is sent as "a%26b".
                    queryString.AppendFormat("&keywordName={0}", Uri.EscapeDataString(keywordNameQueryParameterValue));
                }
                var languageQueryParameterValue = Language;
                if (languageQueryParameterValue != null)
                {
                    queryString.AppendFormat("&language={0}", Uri.EscapeDataString(languageQueryParameterValue));
                }
                var userPronunciationsQueryParameterValue = UserPronunciations;
                if (userPronunciationsQueryParameterValue != null)
                {
                    queryString.AppendFormat("&userPronunciations={0}", Uri.EscapeDataString(userPronunciationsQueryParameterValue));
                }
                var antiPronunciationsQueryParameterValue = AntiPronunciations;
                if (antiPronunciationsQueryParameterValue != null)
                {
                    queryString.AppendFormat("&antiPronunciations={0}", Uri.EscapeDataString(antiPronunciationsQueryParameterValue));
                }
                var userWordsQueryParameterValue = UserWords;
                if (userWordsQueryParameterValue != null)
                {
                    queryString.AppendFormat("&userWords={0}", Uri.EscapeDataString(userWordsQueryParameterValue));
                }
                var userAntiWordsQueryParameterValue = UserAntiWords;
                if (userAntiWordsQueryParameterValue != null)
                {
                    queryString.AppendFormat("&userAntiWords={0}", Uri.EscapeDataString(userAntiWordsQueryParameterValue));
                }
                // Every parameter was written with a leading '&', so the first character is
                // dropped. KeywordName "k1" and Language "en-US" give
                // "&keywordName=k1&language=en-US", returned as "keywordName=k1&language=en-US".
                // With nothing set, the builder is empty and the empty string is returned.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // The CSRF token is included only when the session holds it as a string. Otherwise
                // the header is omitted without error.
                var pelmedexIcwsCsrfTokenHeaderParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedexIcwsCsrfTokenHeaderParameter != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedexIcwsCsrfTokenHeaderParameter;
                }

                // The cookie header follows the same rule: it is sent only for a string session
                // value.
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
        /// Holds one preview reply: StatusCode plus at most one parsed body, selected by that code.
        /// Every Perform method checks StatusCode on its own, so callers may call them all and only
        /// the matching ones run.
        /// </summary>
        public class PreviewKeywordRuntimeResponses
        {
            /// <summary>
            /// Add response handler for '200' response.
            /// </summary>
            public void PerformIfResponseIs200(Action <PreviewKeywordRuntimeResultDataContract> handler)
            {
                // A null handler is silently ignored.
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.OK)
                    return;

                // The handler receives null when the 200 reply had no body text.
                handler(Response200);
            }

            internal PreviewKeywordRuntimeResultDataContract Response200 { get; set; }

            /// <summary>
            /// Add response handler for '400' response.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Add response handler for '403' response.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                // Response403 is null if the 403 reply carried no body text.
                handler(Response403);
            }

            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Add response handler for '500' response.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }

            internal ErrorDataContract Response500 { get; set; }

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

                // The header of the same reply is exposed separately through WWW_Authenticate.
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

                handler(Response410);
            }

            internal ErrorDataContract Response410 { get; set; }


            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                // The range is inclusive: 200 and 299 count as success, 300 does not.
                return code >= 200 && code <= 299;
            }

            /// <summary>
            /// Add a response handler that is executed when the response status code is in the success range (inclusive).
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // A 200 reply runs both this handler and the one passed to PerformIfResponseIs200.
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

                // Every code outside 200 to 299 runs this handler, including codes that also have
                // a specific Perform method, such as 403.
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

                // These six codes mirror the cases in PreviewKeywordRuntime. A 404 reaches the
                // handler, while a 403 does not.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) 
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
