/*
 * Wraps two calls against a session-scoped response-management subscription path: subscribing
 * sends PUT and unsubscribing sends DELETE, neither with a body. Each operation takes a
 * request-parameters object, which builds the URI from the session's "sessionId" parameter and
 * copies the CSRF token and cookie session parameters into headers. It then hands both to the
 * injected IWebServiceUtility. A continuation reads the single response, records its status code,
 * and for listed error codes parses the body into an ErrorDataContract stored on a responses
 * object. Callers then dispatch on that object through its Perform methods, each of which runs its
 * handler only when the stored status code matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions
{
    /// <summary>
    /// Holds no state beyond the utility object, so one instance can issue both operations
    /// repeatedly; every call builds its own URI, header dictionary and responses object.
    /// </summary>
    public class ResponseManagementResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;
        /// <summary>
        /// Every request, URI build and session lookup goes through this utility, so it must
        /// already hold a "sessionId" session parameter before either operation is called, or
        /// GetUri throws.
        /// </summary>
        public ResponseManagementResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Returns a task that completes with the parsed outcome instead of throwing on HTTP error
        /// codes; only a faulted or canceled transport call makes the returned task fault. A null
        /// argument or a missing sessionId throws here synchronously, before any task exists, so
        /// the caller sees those exceptions at the call itself, not through the task.
        /// </summary>
        public Task<SubscribeRespMgmtResponses> SubscribeRespMgmt(SubscribeRespMgmtRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            
            int statusCode = -1;
            try
            {
                // Created before the call so the continuation closure can fill it in; it is the
                // value the returned task yields.
                var responses = new SubscribeRespMgmtResponses();
                
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // PUT with a null body: the session-scoped URI and the headers are all that
                // identify the subscription being created.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", null, headerParameters);
                
                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // HTTP task instead of being queued. TaskScheduler.Default keeps it off any
                // scheduler the caller was running under, and CancellationToken.None means the
                // continuation itself cannot be canceled.
                return task.ContinueWith(t =>
                {
                    // Rethrowing the antecedent's AggregateException faults the continuation task,
                    // so callers receive the transport error wrapped once more. A canceled
                    // antecedent is not caught here; reading t.Result below then throws an
                    // AggregateException holding the cancellation.
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
                
                    // The response is disposed when this block ends, so every header and body read
                    // must happen inside it, before the responses object is returned.
                    using (var response = t.Result)
                    {
                        // The status is stored before any body read, so the Perform methods can
                        // still dispatch when the body turns out to be null.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 403:
                                string content403 = response.ReadResponseAsString();
                                // A null body breaks out to the shared return, leaving Response403
                                // null; a 403 handler is still called and then receives null, so
                                // handlers must accept a null argument.
                                if(content403 == null) break;
                                PELMEDEX.ICWS.Common.ErrorDataContract model403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content403);
                                responses.Response403 = model403;
                                return responses;
                            case 400:
                                string content400 = response.ReadResponseAsString();
                                if(content400 == null) break;
                                PELMEDEX.ICWS.Common.ErrorDataContract model400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content400);
                                responses.Response400 = model400;
                                return responses;
                            case 401:
                                // The challenge header is captured before the body is read, so it
                                // survives even when the body is null and the case breaks early.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                string content401 = response.ReadResponseAsString();
                                if(content401 == null) break;
                                PELMEDEX.ICWS.Common.ErrorDataContract model401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content401);
                                responses.Response401 = model401;
                                return responses;
                            case 410:
                                string content410 = response.ReadResponseAsString();
                                if(content410 == null) break;
                                PELMEDEX.ICWS.Common.ErrorDataContract model410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content410);
                                responses.Response410 = model410;
                                return responses;
                            case 500:
                                string content500 = response.ReadResponseAsString();
                                if(content500 == null) break;
                                PELMEDEX.ICWS.Common.ErrorDataContract model500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content500);
                                responses.Response500 = model500;
                                return responses;
                        }
                        // Reached for codes with no case, such as 204 or 404, and after a break on
                        // a null body; in those cases only StatusCode, plus the challenge header
                        // for 401, is filled.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Has no fields: every value is read from the utility's session parameters at the moment
        /// GetUri and GetHeaderParameters run, so one instance reflects whatever session the
        /// utility currently holds.
        /// </summary>
        public class SubscribeRespMgmtRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast turns a value of another type into null, so a missing key
                // and a wrongly typed value both end in the ArgumentException below.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // EscapeDataString keeps the session id a single path segment. For example, an id
                // of "a/b" becomes "a%2Fb", giving
                // /icws/a%2Fb/messaging/subscriptions/response-management.
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/response-management", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            private string GetQueryString()
            {
                // This operation takes no query parameters, so CreateUri always receives an empty
                // query string.
                return string.Empty;
            }
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Each header is added only when its session parameter is a non-null string; a
                // missing token or cookie is left out rather than sent empty, and nothing here
                // throws.
                var headerParameters = new Dictionary<string, object>();
                string PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PELMEDEX_ICWS_CSRF_Token != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                    headerParameters["Cookie"] = cookie;
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Filled by the continuation: StatusCode is set on every completed call, while each
        /// ResponseNNN property stays null unless that exact code arrived with a non-null body.
        /// </summary>
        public class SubscribeRespMgmtResponses
        {
            /// <summary>
            /// Set only for a 401 reply, and then possibly null if the header was absent; it stays
            /// null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// No body is parsed for 204, so this handler takes no argument. A null handler is
            /// ignored here, as in every Perform method.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.NoContent)
                    return;
                handler();
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Passes Response403, which is null when the 403 reply had a null body.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Forbidden)
                    return;
                handler(Response403);
            }
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }
            
            
            /// <summary>
            /// Treats the whole 2xx range as success: 200, 204 and 299 pass, while 199 and 300 do
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int number = (int)statusCode;
                return number >= 200 && number < 300;
            }
            
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    return;
                handler(StatusCode);
            }
            
            /// <summary>
            /// Also fires when StatusCode is still its default of 0, since 0 lies outside the 2xx
            /// range.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                    return;
                handler(StatusCode);
            }
            
            /// <summary>
            /// Fallback for codes without their own PerformIf method. A 404 reaches the handler,
            /// while 204, 400, 401, 403, 410 and 500 return early. Calling each
            /// PerformIfResponseIsNNN method plus this one therefore handles any status exactly
            /// once.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode == HttpStatusCode.NoContent)
                    return;
                if (StatusCode == HttpStatusCode.Forbidden)
                    return;
                if (StatusCode == HttpStatusCode.BadRequest)
                    return;
                if (StatusCode == HttpStatusCode.Unauthorized)
                    return;
                if (StatusCode == HttpStatusCode.Gone)
                    return;
                if (StatusCode == HttpStatusCode.InternalServerError)
                    return;
                handler(StatusCode);
            }
            
            /// <summary>
            /// Unlike the other properties, the setter is public; the Perform methods only read
            /// this value, so changing it afterwards changes which handlers run.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Follows the same flow as SubscribeRespMgmt, but sends DELETE and has no 403 case, so a
        /// 403 reply leaves only StatusCode set.
        /// </summary>
        public Task<UnsubscribeRespMgmtResponses> UnsubscribeRespMgmt(UnsubscribeRespMgmtRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            
            int statusCode = -1;
            try
            {
                var responses = new UnsubscribeRespMgmtResponses();
                
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE on the same path the subscribe call uses; the session-scoped URI alone
                // names what is removed.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                
                return task.ContinueWith(t =>
                {
                    // As in the subscribe continuation, a transport fault is rethrown as the
                    // continuation's own fault rather than turned into a status code.
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
                
                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 400:
                                string content400 = response.ReadResponseAsString();
                                if(content400 == null) break;
                                PELMEDEX.ICWS.Common.ErrorDataContract model400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content400);
                                responses.Response400 = model400;
                                return responses;
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                string content401 = response.ReadResponseAsString();
                                if(content401 == null) break;
                                PELMEDEX.ICWS.Common.ErrorDataContract model401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content401);
                                responses.Response401 = model401;
                                return responses;
                            case 410:
                                string content410 = response.ReadResponseAsString();
                                if(content410 == null) break;
                                PELMEDEX.ICWS.Common.ErrorDataContract model410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content410);
                                responses.Response410 = model410;
                                return responses;
                            case 500:
                                string content500 = response.ReadResponseAsString();
                                if(content500 == null) break;
                                PELMEDEX.ICWS.Common.ErrorDataContract model500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content500);
                                responses.Response500 = model500;
                                return responses;
                        }
                        // Also reached for 403, which this operation has no case for, and for 204
                        // and any other unlisted code.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        
        /// <summary>
        /// Builds exactly the same URI and headers as SubscribeRespMgmtRequestParameters, from the
        /// same session parameters; only the HTTP method sent by the caller differs.
        /// </summary>
        public class UnsubscribeRespMgmtRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Looked up fresh on each call, so a session change in the utility between calls
                // is picked up here.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/response-management", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            private string GetQueryString()
            {
                return string.Empty;
            }
            /// <summary>
            /// Both headers are optional here as well; the returned dictionary may be empty when
            /// the session holds neither value.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                string PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PELMEDEX_ICWS_CSRF_Token != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                    headerParameters["Cookie"] = cookie;
                return headerParameters;
            }
        }
        
        /// <summary>
        /// Has the same shape as SubscribeRespMgmtResponses, without the 403 property and handler.
        /// </summary>
        public class UnsubscribeRespMgmtResponses
        {
            public string WWW_Authenticate { get; internal set; }
            
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.NoContent)
                    return;
                handler();
            }
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }
                
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }
            
            
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int number = (int)statusCode;
                return number >= 200 && number < 300;
            }
            
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    return;
                handler(StatusCode);
            }
            
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                    return;
                handler(StatusCode);
            }
            
            /// <summary>
            /// With no 403 check here, a 403 reply reaches this handler, unlike in the subscribe
            /// variant.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode == HttpStatusCode.NoContent)
                    return;
                if (StatusCode == HttpStatusCode.BadRequest)
                    return;
                if (StatusCode == HttpStatusCode.Unauthorized)
                    return;
                if (StatusCode == HttpStatusCode.Gone)
                    return;
                if (StatusCode == HttpStatusCode.InternalServerError)
                    return;
                handler(StatusCode);
            }
            
            /// <summary>
            /// Stays 0 until the continuation sets it from the response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
