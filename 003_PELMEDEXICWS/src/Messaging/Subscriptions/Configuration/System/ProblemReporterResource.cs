/*
 * Creates and deletes a problem-reporter subscription for the current session, sending PUT and
 * DELETE requests to the same URI through IWebServiceUtility. Each operation has a parameters
 * class and a responses class. The parameters class builds the URI from the session's "sessionId"
 * and the caller's SubscriptionId, and collects optional CSRF-token and cookie headers from
 * session parameters. The responses class stores the HTTP status and any parsed error body, and
 * callers then branch with its Perform… methods. Session values are read from the injected utility
 * on every call, so the session must hold "sessionId" before either operation runs.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System
{
    /// <summary>
    /// Entry point for the two operations; it holds no state beyond the utility, so one instance
    /// can serve repeated calls for the session that utility carries.
    /// </summary>
    public class ProblemReporterResource : IResource
    {
        /// <summary>
        /// Source of session parameters, URI construction and the HTTP transport; both operations
        /// pass it into their parameters object rather than reading session values here.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public ProblemReporterResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Caller-filled input for CreateSubscription; only SubscriptionId is set by the caller,
        /// while the session id and headers come from the utility when the request is built.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Both path segments are required: a missing value or a non-string value throws
            /// ArgumentException before any request is sent, because the "as string" cast turns a
            /// wrong type into null.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Looked up fresh on each call, so a session id changed in the utility between
                // calls is picked up without rebuilding this object.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                
                // Null is rejected, but an empty string passes and yields an empty final path
                // segment.
                var subscriptionId = this.SubscriptionId;
                if (subscriptionId == null)
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                
                // Each segment is percent-escaped with InvariantCulture formatting. For example,
                // sessionId "abc 1" and SubscriptionId "x/y" give
                // "/icws/abc%201/messaging/subscriptions/configuration/problem-reporter/x%2Fy".
                // Escaping keeps a slash in the id from adding an extra path level.
                var uriString = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/problem-reporter/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(uriString, GetQueryString());
            }

            /// <summary>
            /// This endpoint takes no query parameters, so an empty string is always passed to
            /// CreateUri.
            /// </summary>
            private string GetQueryString()
            {
               return string.Empty;
            }
        
            /// <summary>
            /// Both headers are optional: a value that is absent or not a string is left out, so
            /// the dictionary may be empty, and the call still proceeds.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var result = new Dictionary<string, object>();
                // The header name and the session-parameter key are the same string, so whatever
                // the session stored under that key is forwarded unchanged.
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                    result["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                        
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                    result["Cookie"] = cookie;
                        
                return result;
            }
        }

        /// <summary>
        /// Result of CreateSubscription. StatusCode is always set from the response. At most one of
        /// the Response4xx/500 properties is filled, and only when its status arrived with a
        /// non-null body. Callers test the outcome with the Perform… methods.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// Filled only for a 401 reply, from its WWW-Authenticate header; it stays null for
            /// every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// A 200 carries no parsed body here, so the handler takes no arguments. A null handler
            /// is ignored, matching every other Perform method.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;
                    
                handler();
            }

            /// <summary>
            /// Set by CreateSubscription only for a 500 with a non-null body. If the body was null,
            /// PerformIfResponseIs500 still calls its handler, but with null.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                    
                handler(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                    
                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                    
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                    
                handler(Response410);
            }

            /// <summary>
            /// Treats the whole 2xx range as success. For example, 204 gives 204 in [200, 300), so
            /// true, while 301 and 400 give false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var @int = (int)statusCode;
                return 200 <= @int && @int < 300;
            }

            /// <summary>
            /// Unlike PerformIfResponseIs200, this also fires for other 2xx codes such as 201 or
            /// 204, passing the actual code.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Fires for every non-2xx code, including ones that also have a dedicated handler such
            /// as 401, so a caller using both may handle one reply twice.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Catch-all for codes without a dedicated Perform method. For example, a 404 or 201
            /// reaches the handler, while 200, 400, 401, 410 and 500 return early.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if ((StatusCode == HttpStatusCode.OK) || (StatusCode == HttpStatusCode.InternalServerError) || (StatusCode == HttpStatusCode.BadRequest) || (StatusCode == HttpStatusCode.Unauthorized) || (StatusCode == HttpStatusCode.Gone))
                    return;

                handler(StatusCode);
            }

            /// <summary>
            /// Its public setter lets callers build a responses object by hand. Its default before
            /// assignment is 0, which no Perform method matches except the failure and default
            /// handlers.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Both arguments are validated up front, and the URI and headers are built before the
        /// request starts. So a missing session id or SubscriptionId throws synchronously from this
        /// call, not from the returned task.
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigGlobalObjectSubscriptionDataContract request)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");
                            
            int statusCode = -1;
            try
            {
                var responses = new CreateSubscriptionResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request body is the JSON form of the subscription contract, sent with PUT to
                // the same URI that DeleteSubscription targets.
                var responseTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);
                
                // The continuation runs on the default scheduler with ExecuteSynchronously, so it
                // usually runs on the thread that completed the call, not the caller's
                // synchronization context. CancellationToken.None means the continuation itself
                // cannot be cancelled.
                return responseTask.ContinueWith((t) =>
                {
                    // A faulted call rethrows the transport's AggregateException inside the
                    // continuation. The returned task then faults with that exception wrapped once
                    // more.
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    
                    CreateSubscriptionResponses responseObject;
                    // The response is disposed when this block ends, so the status, header and
                    // body must all be read into the responses object inside it.
                    using (var response = t.Result)
                    {
                        // The status is recorded before the switch, so codes without a case, such
                        // as 200 or 404, still produce a usable result with only StatusCode set.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            // For each error case, a null body leaves the matching Response
                            // property null. A non-null body is parsed as an ErrorDataContract.
                            case 400:
                            {
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent == null) break;
                                    
                                var deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    
                                responses.Response400 = deserializedContent;
                                    
                                break;
                            }
                            // The challenge header is read before the body check, so
                            // WWW_Authenticate is kept even when a 401 has no content.
                            case 401:
                            {
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent == null) break;
                                    
                                var deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    
                                responses.Response401 = deserializedContent;
                                    
                                break;
                            }
                            case 410:
                            {
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent == null) break;
                                    
                                var deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    
                                responses.Response410 = deserializedContent;
                                    
                                break;
                            }
                            case 500:
                            {
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent == null) break;
                                    
                                var deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    
                                responses.Response500 = deserializedContent;
                                    
                                break;
                            }
                        }
                        
                        // Every branch of the switch exits with break and reaches this line, so
                        // the same object is returned whatever the status.
                        responseObject = responses;
                    }
                    
                    return responseObject;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Input for DeleteSubscription. It builds the same URI and headers as
        /// CreateSubscriptionRequestParameters, with the same rule that both ids are required and
        /// both headers are optional.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                
                var subscriptionId = this.SubscriptionId;
                if (subscriptionId == null)
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                
                var uriString = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/problem-reporter/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(uriString, GetQueryString());
            }

            private string GetQueryString()
            {
               return string.Empty;
            }
        
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var result = new Dictionary<string, object>();
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                    result["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                        
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                    result["Cookie"] = cookie;
                        
                return result;
            }
        }

        /// <summary>
        /// Result of DeleteSubscription. Its success case is 204 rather than 200, and it adds a 404
        /// case; the other members behave as in CreateSubscriptionResponses.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// A 204 reply carries no body to parse, so the handler receives nothing.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NoContent) return;
                    
                handler();
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;
                    
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                    
                handler(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                    
                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                    
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                    
                handler(Response410);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var @int = (int)statusCode;
                return 200 <= @int && @int < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Six codes have dedicated handlers here, so only other codes reach the handler. For
            /// example, a 200 reply to a delete goes to PerformDefault, while a 404 does not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if ((StatusCode == HttpStatusCode.NoContent) || (StatusCode == HttpStatusCode.NotFound) || (StatusCode == HttpStatusCode.InternalServerError) || (StatusCode == HttpStatusCode.BadRequest) || (StatusCode == HttpStatusCode.Unauthorized) || (StatusCode == HttpStatusCode.Gone))
                    return;

                handler(StatusCode);
            }

            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Only the parameters object is checked up front, since a DELETE sends no body. URI and
        /// header errors are thrown synchronously, before the task is created.
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
                            
            int statusCode = -1;
            try
            {
                var responses = new DeleteSubscriptionResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A null body is passed for DELETE, so only the URI and headers describe the
                // request.
                var responseTask = _WebServiceUtility.CallAsync(uri, "DELETE", (string)null, headers);
                
                return responseTask.ContinueWith((t) =>
                {
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    
                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Each case returns the responses object directly after storing the parsed
                        // body. A null body breaks out of the switch instead and reaches the final
                        // return, with the status set and the error property null.
                        switch (statusCode)
                        {
                            case 404:
                            {
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent == null) break;
                                    
                                var deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    
                                responses.Response404 = deserializedContent;
                                    
                                return responses;
                            }
                            case 500:
                            {
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent == null) break;
                                    
                                var deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    
                                responses.Response500 = deserializedContent;
                                    
                                return responses;
                            }
                            case 400:
                            {
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent == null) break;
                                    
                                var deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    
                                responses.Response400 = deserializedContent;
                                    
                                return responses;
                            }
                            case 401:
                            {
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent == null) break;
                                    
                                var deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    
                                responses.Response401 = deserializedContent;
                                    
                                return responses;
                            }
                            case 410:
                            {
                                var responseContent = response.ReadResponseAsString();
                                if (responseContent == null) break;
                                    
                                var deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                    
                                responses.Response410 = deserializedContent;
                                    
                                return responses;
                            }
                            // Statuses without a case, including 204, are returned with only
                            // StatusCode set.
                            default:
                            {
                                return responses;
                            }
                        }
                    }
                    
                    // Reached only when an error case found a null body and used break instead of
                    // return.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
