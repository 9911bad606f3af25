/*
 * Builds, sends and interprets the two HTTP calls that create (PUT) and delete (DELETE) a
 * subscription at the messaging/subscriptions/configuration/wrap-up-codes path. Each call method
 * takes a request-parameter object, which turns the session id held by the IWebServiceUtility plus
 * the caller's SubscriptionId into an escaped URI, and collects the CSRF-token and cookie session
 * values as headers. CallAsync sends the request, and a continuation copies the status code into a
 * fresh responses object. For 400, 401, 404, 410 and 500 it also deserializes an ErrorDataContract
 * body. Callers then pick their branch with the PerformIfResponseIs…, PerformOnSuccessResponse,
 * PerformOnFailureResponse and PerformDefault methods, each of which runs its handler only when
 * the stored status matches.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using System.Globalization;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
    /// <summary>
    /// Holds no state besides the injected utility, so one instance can serve any number of calls;
    /// every URI and header is read from the utility's session parameters at the moment of each
    /// call.
    /// </summary>
    public  class WrapUpCodesResource: IResource
    {
        // Parameters
        public class CreateSubscriptionRequestParameters {
            /// <summary>
            /// Required: a null value makes GetUri throw ArgumentException before any request is
            /// sent. An empty string is not rejected and produces a path ending in
            /// "/wrap-up-codes/".
            /// </summary>
            public string SubscriptionId
            {
                get;
                set;
            }
            /// <summary>
            /// Both checks run before string.Format, because Uri.EscapeDataString throws on null
            /// input. The ArgumentException raised here therefore names the missing parameter
            /// instead of surfacing as a null-argument error from escaping.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast yields null both when the parameter is absent and when it
                // is stored as a non-string type, so both cases fail the same check below.
                string SessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(SessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                string SubscriptionId_match = SubscriptionId;
                if (SubscriptionId_match == null) { throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId"); }
                // Each value is percent-escaped before it is inserted, so a subscription id such
                // as "a b/c" becomes "a%20b%2Fc" and cannot add or split path segments.
                // InvariantCulture keeps the formatting independent of the thread culture.
                string pathFormat = string.Format(CultureInfo.InvariantCulture,"/icws/{0}/messaging/subscriptions/configuration/wrap-up-codes/{1}", 
global::System.Uri.EscapeDataString(SessionId)
,global::System.Uri.EscapeDataString(SubscriptionId_match)
);
                // The query string is always empty for this endpoint; the path and that empty
                // query are handed to the utility, which builds the final absolute URI.
                return webServiceUtility.CreateUri(pathFormat, GetQueryString());
            }
            private string GetQueryString()
            {
                return string.Empty;
            }
            /// <summary>
            /// Builds a new dictionary on every call, so the caller can keep or change it without
            /// affecting later requests.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                // The header is added only when the session holds a string value; otherwise it is
                // omitted entirely rather than sent empty.
                string ININICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (ININICWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFToken;
                }
                // Cookie follows the same rule: a missing or non-string value means no Cookie
                // header is sent.
                string Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
                    headerParameters["Cookie"] = Cookie;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Builds exactly the same URI and headers as CreateSubscriptionRequestParameters; only the
        /// HTTP verb chosen in DeleteSubscription differs.
        /// </summary>
        public class DeleteSubscriptionRequestParameters {
            public string SubscriptionId
            {
                get;
                set;
            }
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string SessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(SessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                string SubscriptionId_match = SubscriptionId;
                if (SubscriptionId_match == null) { throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId"); }
                string pathFormat = string.Format(CultureInfo.InvariantCulture,"/icws/{0}/messaging/subscriptions/configuration/wrap-up-codes/{1}", 
global::System.Uri.EscapeDataString(SessionId)
,global::System.Uri.EscapeDataString(SubscriptionId_match)
);
                return webServiceUtility.CreateUri(pathFormat, GetQueryString());
            }
            private string GetQueryString()
            {
                return string.Empty;
            }
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                string ININICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (ININICWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFToken;
                }
                string Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
                    headerParameters["Cookie"] = Cookie;
                }
                return headerParameters;
            }
        }

        // Responses
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// Filled only by the 401 branch of CreateSubscription, from the reply's
            /// WWW-Authenticate header; for every other status it keeps its default of null.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }
            // 200
            public void PerformIfResponseIs200(Action handler)
            {
                // A null handler is ignored rather than throwing, so callers can chain every
                // Perform… method and supply only the branches they care about.
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.OK) { return; }
                handler();
            }
            // 404
            internal ErrorDataContract Response404
            {
                get;
                set;
            }
            /// <summary>
            /// The handler gets Response404, which stays null when the reply body read back as
            /// null, so handlers must tolerate a null error contract.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound) { return; }
                handler(Response404);
            }
            // 500
            internal ErrorDataContract Response500
            {
                get;
                set;
            }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }
            // 400
            internal ErrorDataContract Response400
            {
                get;
                set;
            }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }
            // 401
            internal ErrorDataContract Response401
            {
                get;
                set;
            }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }
            // 410
            internal ErrorDataContract Response410
            {
                get;
                set;
            }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
                handler(Response410);
            }
            /// <summary>
            /// Treats the whole 2xx range as success. For example, 204 gives true, while 304 and
            /// 404 give false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int intStatusCode = (int)statusCode;
                return intStatusCode >= 200 && intStatusCode < 300;
            }
            /// <summary>
            /// Independent of the specific handlers: on a 200 reply, both PerformIfResponseIs200
            /// and this method run their handlers if both are called.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            /// <summary>
            /// Also fires for statuses that have a dedicated handler, such as 404, so a caller
            /// using both kinds of method sees the failure twice.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            /// <summary>
            /// Runs only for statuses outside the six with dedicated handlers. For example, 201 or
            /// 403 reach the handler, while 200, 400, 401, 404, 410 and 500 return early.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone) { return; }
                handler(StatusCode);
            }
            /// <summary>
            /// Holds the HttpStatusCode default of 0 until the call's continuation sets it. A
            /// responses object created directly, without a call, therefore counts as a failure and
            /// reaches PerformDefault.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Mirrors CreateSubscriptionResponses except that its expected success is 204 No Content
        /// instead of 200. That changes both PerformIfResponseIs204 and the set of statuses
        /// PerformDefault skips.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            /// <summary>
            /// Set only by the 401 branch of DeleteSubscription; stays null otherwise.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }
            // 204
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent) { return; }
                handler();
            }
            // 404
            internal ErrorDataContract Response404
            {
                get;
                set;
            }
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound) { return; }
                handler(Response404);
            }
            // 500
            internal ErrorDataContract Response500
            {
                get;
                set;
            }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }
            // 400
            internal ErrorDataContract Response400
            {
                get;
                set;
            }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }
            // 401
            internal ErrorDataContract Response401
            {
                get;
                set;
            }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }
            // 410
            internal ErrorDataContract Response410
            {
                get;
                set;
            }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
                handler(Response410);
            }
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int intStatusCode = (int)statusCode;
                return intStatusCode >= 200 && intStatusCode < 300;
            }
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            /// <summary>
            /// Here 200 is not one of the handled codes, so a 200 reply to a delete reaches this
            /// handler, while 204 does not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone) { return; }
                handler(StatusCode);
            }
            public global::System.Net.HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }

        // Call Methods
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request)
        {
            // These null checks, and the ArgumentException from GetUri, throw synchronously from
            // this method itself, before any task exists. Callers see them as ordinary exceptions
            // rather than as a faulted task.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
            if (request == null) { throw new ArgumentNullException("request"); }
            int statusCode = -1;
            try
            {
                // A new responses object per call is captured by the continuation below, which
                // fills it in and returns it as the task's result.
                CreateSubscriptionResponses responses = new CreateSubscriptionResponses();
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is the JSON serialization of the subscription contract, sent with PUT
                // to the subscription URI, so the subscription id in the path selects which
                // subscription is written.
                var requestTask = _WebServiceUtility.CallAsync(requestUri, "PUT", request.SerializeToJson(), requestHeaders);
                // ExecuteSynchronously lets the continuation run on the thread that completed the
                // call task, and TaskScheduler.Default keeps it off any captured UI or
                // synchronization context. CancellationToken.None means the continuation itself
                // cannot be cancelled.
                return requestTask.ContinueWith((Task<IWebServiceResponse> t) =>
                {
                    if (t.IsFaulted)
                    {
                        // Throwing the faulted task's AggregateException makes the returned task
                        // fault as well. Awaiting callers therefore get an exception wrapping the
                        // original failure rather than a responses object.
                        throw (t.Exception ?? new Exception("Unable to execute web service call"));
                    }
                    // Reading Result on a canceled call task throws, so a canceled call also ends
                    // as a faulted returned task.
                    var response = t.Result;
                    // The response is disposed when this block exits, so every body read and
                    // header lookup must happen inside it; the returned responses object keeps
                    // only already-extracted values.
                    using (response)
                    {
                        // The status is stored before the switch, so even statuses with no case,
                        // such as 200 or 403, are visible through StatusCode and the Perform…
                        // methods.
                        responses.StatusCode = response.StatusCode;
                        statusCode = ((int)(response.StatusCode));
                        switch (statusCode)
                        {
                            case 404:
                                // When the body reads back as null, the break below skips
                                // deserialization and the method still returns responses with
                                // Response404 left null.
                                var dcResponse404 = response.ReadResponseAsString();
                                if (dcResponse404 != null)
                                {
                                    var deserializedResponse404 = ErrorDataContract.CreateFromJson(dcResponse404);
                                    responses.Response404 = deserializedResponse404;
                                    return responses;
                                }
                                break;
                            case 500:
                                var dcResponse500 = response.ReadResponseAsString();
                                if (dcResponse500 != null)
                                {
                                    var deserializedResponse500 = ErrorDataContract.CreateFromJson(dcResponse500);
                                    responses.Response500 = deserializedResponse500;
                                    return responses;
                                }
                                break;
                            case 400:
                                var dcResponse400 = response.ReadResponseAsString();
                                if (dcResponse400 != null)
                                {
                                    var deserializedResponse400 = ErrorDataContract.CreateFromJson(dcResponse400);
                                    responses.Response400 = deserializedResponse400;
                                    return responses;
                                }
                                break;
                            case 401:
                                // The header is captured before the body is read. It is present on
                                // the result whether or not the 401 body deserializes.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var dcResponse401 = response.ReadResponseAsString();
                                if (dcResponse401 != null)
                                {
                                    var deserializedResponse401 = ErrorDataContract.CreateFromJson(dcResponse401);
                                    responses.Response401 = deserializedResponse401;
                                    return responses;
                                }
                                break;
                            case 410:
                                var dcResponse410 = response.ReadResponseAsString();
                                if (dcResponse410 != null)
                                {
                                    var deserializedResponse410 = ErrorDataContract.CreateFromJson(dcResponse410);
                                    responses.Response410 = deserializedResponse410;
                                    return responses;
                                }
                                break;
                        }
                        // Reached for any status without a case, and for listed statuses whose
                        // body was null; in both cases only StatusCode (and on 401 the header) is
                        // filled.
                        return responses;
                    }
                }, CancellationToken.None,
                   TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Follows the same flow as CreateSubscription, but sends no body and exposes 204 as the
        /// expected success.
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            // Thrown synchronously, as with GetUri's parameter checks, before any request task is
            // created.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
            int statusCode = -1;
            try
            {
                DeleteSubscriptionResponses responses = new DeleteSubscriptionResponses();
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE carries a null body, so only the URI and the session headers identify the
                // subscription to remove.
                var requestTask = _WebServiceUtility.CallAsync(requestUri, "DELETE", null, requestHeaders);
                // Uses the same continuation options as CreateSubscription: it runs synchronously
                // where possible on the default scheduler and cannot be cancelled.
                return requestTask.ContinueWith((Task<IWebServiceResponse> t) =>
                {
                    // A faulted call surfaces as a faulted returned task carrying the call's
                    // AggregateException.
                    if (t.IsFaulted)
                    {
                        throw (t.Exception ?? new Exception("Unable to execute web service call"));
                    }
                    var response = t.Result;
                    // Disposal ends the response's lifetime here, so any body data needed later
                    // must already be copied into the responses object.
                    using (response)
                    {
                        // Recorded first so every status, including 204 and unlisted codes,
                        // reaches the Perform… dispatch methods.
                        responses.StatusCode = response.StatusCode;
                        statusCode = ((int)(response.StatusCode));
                        switch (statusCode)
                        {
                            case 404:
                                var dcResponse404 = response.ReadResponseAsString();
                                if (dcResponse404 != null)
                                {
                                    var deserializedResponse404 = ErrorDataContract.CreateFromJson(dcResponse404);
                                    responses.Response404 = deserializedResponse404;
                                    return responses;
                                }
                                break;
                            case 500:
                                var dcResponse500 = response.ReadResponseAsString();
                                if (dcResponse500 != null)
                                {
                                    var deserializedResponse500 = ErrorDataContract.CreateFromJson(dcResponse500);
                                    responses.Response500 = deserializedResponse500;
                                    return responses;
                                }
                                break;
                            case 400:
                                var dcResponse400 = response.ReadResponseAsString();
                                if (dcResponse400 != null)
                                {
                                    var deserializedResponse400 = ErrorDataContract.CreateFromJson(dcResponse400);
                                    responses.Response400 = deserializedResponse400;
                                    return responses;
                                }
                                break;
                            case 401:
                                // Only the 401 branch reads this header; other statuses leave
                                // WWW_Authenticate null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var dcResponse401 = response.ReadResponseAsString();
                                if (dcResponse401 != null)
                                {
                                    var deserializedResponse401 = ErrorDataContract.CreateFromJson(dcResponse401);
                                    responses.Response401 = deserializedResponse401;
                                    return responses;
                                }
                                break;
                            case 410:
                                var dcResponse410 = response.ReadResponseAsString();
                                if (dcResponse410 != null)
                                {
                                    var deserializedResponse410 = ErrorDataContract.CreateFromJson(dcResponse410);
                                    responses.Response410 = deserializedResponse410;
                                    return responses;
                                }
                                break;
                        }
                        return responses;
                    }
                }, CancellationToken.None,
                   TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// The utility is stored as given and supplies the session id, CSRF token, cookie, URI
        /// building and the HTTP transport for both calls.
        /// </summary>
        public WrapUpCodesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        /// <summary>
        /// Readonly, so every call made through this instance uses the same utility and its session
        /// parameters as they stand at call time.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
    }
}
