/*
 * Sends an authenticated GET to the session-scoped interaction-analyzer supported-languages
 * endpoint and wraps the reply in a typed result. The nested request-parameters class builds the
 * URI from the "sessionId" session parameter and the headers from the stored CSRF token and
 * cookie. The resource sends the request through the web-service utility and, in a continuation,
 * copies the status code into a responses object and parses a JSON body for statuses 200, 400,
 * 401, 403, 410 and 500. Callers then pick a branch through the PerformIf/PerformOn methods, each
 * of which tests the stored StatusCode before invoking its handler. "sessionId" must be in the
 * session before the call, or the call throws before any request is sent.
 */
namespace PELMEDEX.ICWS.Configuration.InteractionAnalyzer
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Net;
    using global::System.Globalization;
    using global::System.Threading.Tasks;
    using global::System.Threading;
    using PELMEDEX.WebServices.Core;
    using PELMEDEX.ICWS.Common;
    
    
    public class SupportedLanguagesResource : IResource
    {
        
        /// <summary>
        /// Supplies session parameters, builds the final URI and performs the HTTP call; the
        /// resource keeps no other state, so calls share nothing but this utility.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        
        public SupportedLanguagesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Validation and URI building run synchronously, so a null argument or a missing sessionId
        /// throws from this method itself. Transport faults and JSON parsing instead surface
        /// through the returned task.
        /// </summary>
        public Task<SupportedLanguagesResponses> SupportedLanguages(SupportedLanguagesRequestParameters requestParameters)
        {
            if ((requestParameters == null))
            {
                throw new ArgumentNullException("requestParameters");
            }
            // Captured by the continuation, which overwrites it with the numeric response status
            // before any branch compares it.
            int statusCode = -1;
            try
            {
                SupportedLanguagesResponses responses = new SupportedLanguagesResponses();
                Uri requestUri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> requestHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET carries no body, hence the null string content.
                Task<IWebServiceResponse> message = _WebServiceUtility.CallAsync(requestUri, "GET", (string)null, requestHeaderParameters);
                // ExecuteSynchronously lets the mapping run on the thread that completes the call
                // where possible; CancellationToken.None means this continuation is never
                // cancelled.
                return message.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Throwing inside the continuation faults the returned task, so callers
                        // see the original AggregateException nested inside a new one.
                        throw (t.Exception ?? new Exception("Unable to execute web service call"));
                    }
                    IWebServiceResponse response = t.Result;
                    // Disposes the response once the body is read, including when JSON parsing
                    // throws.
                    using (response)
                    {
                        // Set before any branch, so an unlisted status such as 404 still returns
                        // an object carrying its code with every typed model left null.
                        responses.StatusCode = response.StatusCode;
                        statusCode = ((int)(response.StatusCode));
                        // If a listed status arrives with a null body, no later branch matches,
                        // and the fallback return hands back an object whose model for that status
                        // is null.
                        if ((statusCode == 200))
                        {
                            string lResponseBodyValue_200 = response.ReadResponseAsString();
                            if ((lResponseBodyValue_200 != null))
                            {
                                SupportedLanguagesResultDataContract responseModel200 = SupportedLanguagesResultDataContract.CreateFromJson(lResponseBodyValue_200);
                                responses.Response200 = responseModel200;
                                return responses;
                            }
                        }
                        if ((statusCode == 400))
                        {
                            string lResponseBodyValue_400 = response.ReadResponseAsString();
                            if ((lResponseBodyValue_400 != null))
                            {
                                PELMEDEX.ICWS.Common.ErrorDataContract responseModel400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(lResponseBodyValue_400);
                                responses.Response400 = responseModel400;
                                return responses;
                            }
                        }
                        if ((statusCode == 403))
                        {
                            string lResponseBodyValue_403 = response.ReadResponseAsString();
                            if ((lResponseBodyValue_403 != null))
                            {
                                PELMEDEX.ICWS.Common.ErrorDataContract responseModel403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(lResponseBodyValue_403);
                                responses.Response403 = responseModel403;
                                return responses;
                            }
                        }
                        if ((statusCode == 500))
                        {
                            string lResponseBodyValue_500 = response.ReadResponseAsString();
                            if ((lResponseBodyValue_500 != null))
                            {
                                PELMEDEX.ICWS.Common.ErrorDataContract responseModel500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(lResponseBodyValue_500);
                                responses.Response500 = responseModel500;
                                return responses;
                            }
                        }
                        // The challenge header is copied before the body is read, so it is kept
                        // even when the 401 body is null.
                        if ((statusCode == 401))
                        {
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            string lResponseBodyValue_401 = response.ReadResponseAsString();
                            if ((lResponseBodyValue_401 != null))
                            {
                                PELMEDEX.ICWS.Common.ErrorDataContract responseModel401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(lResponseBodyValue_401);
                                responses.Response401 = responseModel401;
                                return responses;
                            }
                        }
                        if ((statusCode == 410))
                        {
                            string lResponseBodyValue_410 = response.ReadResponseAsString();
                            if ((lResponseBodyValue_410 != null))
                            {
                                PELMEDEX.ICWS.Common.ErrorDataContract responseModel410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(lResponseBodyValue_410);
                                responses.Response410 = responseModel410;
                                return responses;
                            }
                        }
                    }
                    // Reached for unlisted statuses and for listed ones whose body was null.
                    return responses;
                }
                , CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Only failures raised before the continuation is attached arrive here, such as
                // the missing-sessionId ArgumentException; they propagate unchanged.
                throw;
            }
        }
        
        /// <summary>
        /// Holds no values of its own; everything it contributes is read from the utility's session
        /// parameters at call time.
        /// </summary>
        public class SupportedLanguagesRequestParameters
        {
            
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast means a session value of another type is treated the same
                // as an absent one and triggers the exception below.
                string lSessionId = (webServiceUtility.GetSessionParameter("sessionId") as string);
                if ((lSessionId == null))
                {
                    throw new ArgumentException("Value for required parameter \'sessionId\' was missing or of the wrong type.", "sessionId");
                }
                // The session id is percent-escaped into the path, e.g. "a b" gives
                // "/icws/a%20b/configuration/interaction-analyzer/supported-languages".
                string requestResourcePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-analyzer/supported-languages", Uri.EscapeDataString(lSessionId));
                // The endpoint takes no query parameters, so the empty string from GetQueryString
                // is passed along.
                return webServiceUtility.CreateUri(requestResourcePath, GetQueryString());
            }
            
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// Each header is added only when its session value is a non-null string, so the
            /// dictionary is empty when neither is stored.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> requestHeaderParameters = new Dictionary<string, object>();
                string lCsrfToken = (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string);
                if ((lCsrfToken != null))
                {
                    requestHeaderParameters["PELMEDEX-ICWS-CSRF-Token"] = lCsrfToken;
                }
                string lCookie = (webServiceUtility.GetSessionParameter("Cookie") as string);
                if ((lCookie != null))
                {
                    requestHeaderParameters["Cookie"] = lCookie;
                }
                return requestHeaderParameters;
            }
            
            public SupportedLanguagesRequestParameters()
            {
            }
        }
        
        public class SupportedLanguagesResponses
        {
            
            /// <summary>
            /// Filled only on a 401 reply; it stays null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            // Response model: SupportedLanguagesResultDataContract
            // Response Status Code: 200
            internal SupportedLanguagesResultDataContract Response200 { get; set; }
            
            // Response model: SupportedLanguagesResultDataContract
            // Response Status Code: 200
            public void PerformIfResponseIs200(Action<SupportedLanguagesResultDataContract> handler)
            {
                if ((handler == null))
                {
                    return;
                }
                // The gate is the status code alone, not whether Response200 was filled, so a 200
                // with a null body calls the handler with null.
                if ((StatusCode != HttpStatusCode.OK))
                {
                    return;
                }
                handler.Invoke(Response200);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            // Response Status Code: 400
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if ((handler == null))
                {
                    return;
                }
                // As with 200, a 400 whose body was null still reaches the handler, with a null
                // model.
                if ((StatusCode != HttpStatusCode.BadRequest))
                {
                    return;
                }
                handler.Invoke(Response400);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            
            // Response Status Code: 403
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if ((handler == null))
                {
                    return;
                }
                if ((StatusCode != HttpStatusCode.Forbidden))
                {
                    return;
                }
                handler.Invoke(Response403);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            // Response Status Code: 500
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if ((handler == null))
                {
                    return;
                }
                if ((StatusCode != HttpStatusCode.InternalServerError))
                {
                    return;
                }
                handler.Invoke(Response500);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            // Response Status Code: 401
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if ((handler == null))
                {
                    return;
                }
                // Response401 may be null here; the WWW_Authenticate property is still set for
                // this status.
                if ((StatusCode != HttpStatusCode.Unauthorized))
                {
                    return;
                }
                handler.Invoke(Response401);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            // Response Status Code: 410
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if ((handler == null))
                {
                    return;
                }
                if ((StatusCode != HttpStatusCode.Gone))
                {
                    return;
                }
                handler.Invoke(Response410);
            }
            
            /// <summary>
            /// Treats the whole 2xx range as success, e.g. 204 gives true while 302 and 404 give
            /// false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int lValue = ((int)(statusCode));
                return ((lValue >= 200) 
                            && (lValue < 300));
            }
            
            /// <summary>
            /// Exactly one of this method and PerformOnFailureResponse fires for any status, since
            /// they test the same predicate with opposite results.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if ((handler == null))
                {
                    return;
                }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }
            
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if ((handler == null))
                {
                    return;
                }
                // Every status outside 200–299 counts as failure, including the listed error codes
                // and unlisted ones like 404.
                if ((IsSuccessStatusCode(StatusCode) == false))
                {
                    handler.Invoke(StatusCode);
                }
            }
            
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if ((handler == null))
                {
                    return;
                }
                // Fires only for statuses with no typed PerformIf method, so 204 triggers both
                // this and PerformOnSuccessResponse, and 404 triggers this and
                // PerformOnFailureResponse.
                if ((((((((StatusCode == HttpStatusCode.OK) 
                            || (StatusCode == HttpStatusCode.BadRequest)) 
                            || (StatusCode == HttpStatusCode.Forbidden)) 
                            || (StatusCode == HttpStatusCode.InternalServerError)) 
                            || (StatusCode == HttpStatusCode.Unauthorized)) 
                            || (StatusCode == HttpStatusCode.Gone)) 
                            != true))
                {
                    handler.Invoke(StatusCode);
                }
            }
            
            /// <summary>
            /// Written by the resource from the reply; on a freshly constructed object it holds the
            /// numeric value 0, which counts as failure and triggers PerformDefault.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            
            /// <summary>
            /// Instances are created and populated by SupportedLanguages; the setters used by the
            /// resource are internal apart from StatusCode.
            /// </summary>
            public SupportedLanguagesResponses()
            {
            }
        }
    }
}
