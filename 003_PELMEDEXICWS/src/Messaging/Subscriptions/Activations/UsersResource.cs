/*
 * Wraps two calls on a user-activation subscription, an update sent as PUT with a JSON body and a
 * delete sent as DELETE with no body, and turns each reply into a typed result object. Each call
 * method asks its nested request-parameters class for a URI and headers, both built from session
 * values held by the shared IWebServiceUtility. It then starts the call and attaches a
 * continuation that records the status code and, for 400, 401, 410 and 500, parses the body as an
 * ErrorDataContract. Callers then run code against the result through its PerformIfResponseIs,
 * success, failure and default methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS;
using PELMEDEX.ICWS.Activations;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Activations
{
    /// <summary>
    /// Holds no state of its own beyond the utility, so one instance can issue any number of calls;
    /// all session data (session id, CSRF token, cookie) is read from the utility at the moment
    /// each call is built.
    /// </summary>
    public class UsersResource : IResource
    {
        /// <summary>
        /// Supplies session parameters, URI construction and the HTTP call itself; every request
        /// and header lookup goes through it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public UsersResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Argument checks, URI building and header building run synchronously, so a missing
        /// argument, session id or SubscriptionId throws from this call itself rather than faulting
        /// the returned task; only failures of the HTTP call and of reading the reply surface
        /// through the task.
        /// </summary>
        public Task<UpdateUserSubscriptionResponses> UpdateUserSubscription(UpdateUserSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Activations.UserActivationSubscriptionDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // The cast to object makes this a reference comparison, so any == operator defined on
            // the data contract plays no part in the null check.
            if ((object)request == null)
            {
                throw new ArgumentNullException("request");
            }
            int statusCode = -1;
            try
            {
                // Created before the call and filled in by the continuation, so the returned task
                // yields this same object once the reply has been read.
                var result = new UpdateUserSubscriptionResponses();
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request body is the contract serialized to JSON; the session id and
                // subscription id travel only in the URI path.
                var task = _WebServiceUtility.CallAsync(requestUri, "PUT", request.SerializeToJson(), headerParameters);
                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // call where possible, and CancellationToken.None means the continuation is never
                // skipped, so the returned task always reflects the call's outcome.
                return task.ContinueWith(t =>
                {
                    // A faulted call is rethrown here, which faults the returned task with the
                    // call's AggregateException. A canceled call is not faulted, so it reaches
                    // t.Result, which throws and likewise faults the returned task.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // The response is disposed when this block ends, so every header and body read
                    // has to happen inside it, before the result is handed back.
                    using (var response = t.Result)
                    {
                        // StatusCode is set for every reply, including 200 and codes the switch
                        // does not list; those get no parsed body and are told apart only through
                        // this value.
                        result.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Only these four codes have their body parsed. If ReadResponseAsString
                        // gives null, the case breaks out and the result is returned with that
                        // code's Response property left null, so a handler for that code receives
                        // null.
                        switch (statusCode)
                        {
                            case 400:
                                string data400 = response.ReadResponseAsString();
                                if (data400 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data400);
                                    result.Response400 = deserializedResponse;
                                    return result;
                                }
                                break;
                            case 401:
                                // The WWW-Authenticate header is captured before the body is read
                                // and kept even when the body is null, so a 401 caller can inspect
                                // the challenge in either case.
                                result.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                string data401 = response.ReadResponseAsString();
                                if (data401 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data401);
                                    result.Response401 = deserializedResponse;
                                    return result;
                                }
                                break;
                            // 410 is handled the same way as 400: for example, a 410 with a JSON
                            // error body fills Response410, and PerformIfResponseIs410 then passes
                            // that object to its handler.
                            case 410:
                                string data410 = response.ReadResponseAsString();
                                if (data410 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data410);
                                    result.Response410 = deserializedResponse;
                                    return result;
                                }
                                break;
                            case 500:
                                string data500 = response.ReadResponseAsString();
                                if (data500 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data500);
                                    result.Response500 = deserializedResponse;
                                    return result;
                                }
                                break;
                        }
                        // Reached for 200, for any unlisted code such as 404, and for a listed
                        // code whose body was null; in each case only StatusCode (and for 401 the
                        // header) has been filled.
                        return result;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Follows the same path as UpdateUserSubscription, except that it sends DELETE with a null
        /// body, and its result type treats 204 rather than 200 as the expected success.
        /// </summary>
        public Task<DeleteUserSubscriptionResponses> DeleteUserSubscription(DeleteUserSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            try
            {
                var result = new DeleteUserSubscriptionResponses();
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The null body is cast to string so the call matches the same CallAsync signature
                // the PUT uses.
                var task = _WebServiceUtility.CallAsync(requestUri, "DELETE", (string)null, headerParameters);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // As in the update path, the response is read completely inside this using
                    // block, so nothing from it is available after the continuation returns.
                    using (var response = t.Result)
                    {
                        result.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 400:
                                string data400 = response.ReadResponseAsString();
                                if (data400 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data400);
                                    result.Response400 = deserializedResponse;
                                    return result;
                                }
                                break;
                            case 401:
                                // Same 401 handling as the update: the header is stored even if
                                // the body turns out to be null.
                                result.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                string data401 = response.ReadResponseAsString();
                                if (data401 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data401);
                                    result.Response401 = deserializedResponse;
                                    return result;
                                }
                                break;
                            case 410:
                                string data410 = response.ReadResponseAsString();
                                if (data410 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data410);
                                    result.Response410 = deserializedResponse;
                                    return result;
                                }
                                break;
                            case 500:
                                string data500 = response.ReadResponseAsString();
                                if (data500 != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data500);
                                    result.Response500 = deserializedResponse;
                                    return result;
                                }
                                break;
                        }
                        // A 204 lands here with only StatusCode set, which is all
                        // PerformIfResponseIs204 checks.
                        return result;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Carries the caller-supplied subscription id; the session id comes from the utility, so a
        /// single parameters object can be reused across sessions.
        /// </summary>
        public class UpdateUserSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }
            /// <summary>
            /// Both path segments are required, and a session value that exists but is not a string
            /// counts as missing, because the as cast turns it into null and the ArgumentException
            /// follows.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string subscriptionId = SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                // Each segment is escaped with Uri.EscapeDataString, so an id such as "a b/c"
                // becomes "a%20b%2Fc" and cannot add path segments; the invariant culture keeps
                // the formatting independent of the thread's culture.
                string uri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/activations/users/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
            /// <summary>
            /// This operation has no query parameters, so the utility always receives an empty
            /// query string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            /// <summary>
            /// A new dictionary is built on every call, and each header is added only when the
            /// session holds a string value for it; with neither value present the request goes out
            /// with no extra headers.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
                string cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Holds the status code plus at most one parsed error body, matching that code; the
        /// Response properties are internal, so callers reach them only through the handler methods
        /// below.
        /// </summary>
        public class UpdateUserSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Each PerformIfResponseIs method ignores a null handler and runs only on an exact
            /// status match, so for any given reply at most one of them fires.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.OK) return;
                handler();
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler(Response410);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            /// <summary>
            /// Treats every code from 200 to 299 as success, so 201 or 204 pass while 410 fails. An
            /// unset StatusCode is 0, which falls outside the range and counts as failure.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int value = (int)statusCode;
                return (value >= 200 && value < 300);
            }
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }
            /// <summary>
            /// Fires only for codes without a dedicated handler; for example, a 404 reaches the
            /// handler while 200, 400, 401, 410 and 500 are skipped. A 201 therefore goes to both
            /// this method and PerformOnSuccessResponse.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (StatusCode == global::System.Net.HttpStatusCode.OK) return;
                if (StatusCode == global::System.Net.HttpStatusCode.BadRequest) return;
                if (StatusCode == global::System.Net.HttpStatusCode.Unauthorized) return;
                if (StatusCode == global::System.Net.HttpStatusCode.Gone) return;
                if (StatusCode == global::System.Net.HttpStatusCode.InternalServerError) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Public setter, but in this file it is assigned only by the call continuation, before
            /// the result is handed back to callers.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Builds the same URI and headers as the update parameters, with the same checks, so a
        /// delete addresses the resource that an update with the same SubscriptionId would change.
        /// </summary>
        public class DeleteUserSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }
            /// <summary>
            /// Throws ArgumentException on a missing or non-string session id, or on a null
            /// SubscriptionId, before any network call is made.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string subscriptionId = SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                string uri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/activations/users/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }
            private string GetQueryString()
            {
                return string.Empty;
            }
            /// <summary>
            /// Adds the CSRF token and cookie headers only when present as strings, the same as the
            /// update path.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
                string cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Same shape as the update responses, with 204 NoContent in place of 200 as the dedicated
        /// success case.
        /// </summary>
        public class DeleteUserSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Fires only for 204; a 200 reply to a delete does not reach this handler, though
            /// PerformOnSuccessResponse and PerformDefault both accept it.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent) return;
                handler();
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler(Response410);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            /// <summary>
            /// Same 200–299 test as the update responses: 204 counts as success and 500 as failure.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int value = (int)statusCode;
                return (value >= 200 && value < 300);
            }
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }
            /// <summary>
            /// Because 204 is excluded here instead of 200, a 200 reply to a delete does reach this
            /// handler.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent) return;
                if (StatusCode == global::System.Net.HttpStatusCode.BadRequest) return;
                if (StatusCode == global::System.Net.HttpStatusCode.Unauthorized) return;
                if (StatusCode == global::System.Net.HttpStatusCode.Gone) return;
                if (StatusCode == global::System.Net.HttpStatusCode.InternalServerError) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Set by the delete continuation for every reply; it drives all the handler checks
            /// above.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
