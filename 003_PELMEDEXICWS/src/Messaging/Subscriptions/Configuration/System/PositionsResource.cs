/*
 * Sends PUT and DELETE calls for one positions configuration subscription path and turns each HTTP
 * reply into a typed result. Each call asks a request-parameters object for the URI and headers,
 * and that object reads session values from the injected IWebServiceUtility. The call then goes
 * through CallAsync, and a continuation copies the status code into a responses object. For 400,
 * 401, 404, 410 and 500 the continuation also parses the body into an ErrorDataContract. Callers
 * then inspect the outcome through the Perform methods, each of which runs its handler only when
 * the stored status matches. The "sessionId" session parameter must be set as a string before
 * either call, or building the URI throws before any request is sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

#pragma warning disable 1591

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System
{
    /// <summary>
    /// Apart from the injected utility, the resource keeps no state between calls, so one instance
    /// can issue many requests. Each call builds a fresh responses object, and that object belongs
    /// to the returned task.
    /// </summary>
    public class PositionsResource : IResource
    {
        // Web service utility provides low level communication of web
        // services. This resource should use the web service utility provided
        // by injection instead of using the low-level classes.
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given, and every later URI build, session lookup and HTTP call
        /// goes through it.
        /// </summary>
        public PositionsResource(IWebServiceUtility webServiceUtility)
        {
            this._WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns a task that completes with the filled-in responses object. The argument checks,
        /// the URI build and the header build all run synchronously, so their exceptions reach the
        /// caller directly and never appear as a faulted task.
        /// </summary>
        public Task<PositionsResource.CreateSubscriptionResponses> CreateSubscription(PositionsResource.CreateSubscriptionRequestParameters requestParameters, ConfigObjectSubscriptionDataContract request)
        {

            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // The continuation captures this local and sets it from the reply. It holds -1 until a
            // reply arrives, and the switch below tests it as an int.
            var statusCode = -1;

            // The catch rethrows unchanged. An ArgumentException from GetUri for a missing
            // sessionId or SubscriptionId still leaves this method synchronously.
            try
            {
                // The continuation fills in this object after the reply arrives, and the same
                // instance becomes the task's result.
                var responses = new PositionsResource.CreateSubscriptionResponses();
                var uri = requestParameters.GetUri(this._WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(this._WebServiceUtility);

                // The request object is serialized to JSON and sent as the PUT body. The headers
                // hold only the session values that GetHeaderParameters found.
                var requestTask = this._WebServiceUtility.CallAsync(
                 uri: uri,
                 method: "PUT",
                 jsonRequest: request.SerializeToJson(),
                 headers: headers
                );

                // ExecuteSynchronously runs the mapping on the thread that completes the call
                // where it can. CancellationToken.None means this continuation cannot be cancelled
                // apart from the call itself.
                return requestTask.ContinueWith<PositionsResource.CreateSubscriptionResponses>(t =>
                {

                    // A faulted call rethrows its AggregateException inside the continuation, so
                    // the returned task faults with an AggregateException that wraps the original.
                    // A cancelled call is not caught here and fails on t.Result instead.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var rd = t.Result;

                    // The reply is disposed once the status, header and body have been read. The
                    // responses object keeps only copies of those values, so nothing touches rd
                    // after this block.
                    using (rd)
                    {
                        // The status is recorded before the switch, so every Perform method works
                        // even when the body is absent or the code is not listed below.
                        responses.StatusCode = rd.StatusCode;
                        statusCode = (int) rd.StatusCode;

                        // Only error codes are read here. A success code or an unlisted code such
                        // as 403 skips the switch and returns with just StatusCode set. For a
                        // listed code with a null body, the matching ResponseNNN stays null,
                        // control breaks out, and the same object is returned.
                        switch(statusCode)
                        {
                            // Subscription not found
                            case 404:

                                {
                                    // The body is parsed only when it is non-null. For example, a
                                    // 404 with no body leaves Response404 null, and
                                    // PerformIfResponseIs404 then passes null to its handler.
                                    var responseString = rd.ReadResponseAsString();
                                    if (responseString != null)
                                    {
    

                                        var errorObject = ErrorDataContract.CreateFromJson(responseString);

                                        responses.Response404 = errorObject;
                                        return responses;
                                    }
                                }

                                break;
                            // An error occurred on the server
                            case 500:

                                {
                                    var responseString = rd.ReadResponseAsString();
                                    if (responseString != null)
                                    {
    

                                        var errorObject = ErrorDataContract.CreateFromJson(responseString);

                                        responses.Response500 = errorObject;
                                        return responses;
                                    }
                                }

                                break;
                            // Invalid argument.
                            case 400:

                                {
                                    var responseString = rd.ReadResponseAsString();
                                    if (responseString != null)
                                    {
    

                                        var errorObject = ErrorDataContract.CreateFromJson(responseString);

                                        responses.Response400 = errorObject;
                                        return responses;
                                    }
                                }

                                break;
                            // SecurityError failed to authenticate
                            case 401:

                                {
                                    // The header is captured before the body is read, so
                                    // WWW_Authenticate is kept even when the 401 body is null.
                                    responses.WWW_Authenticate = rd.GetHeader("WWW-Authenticate");
                                    var responseString = rd.ReadResponseAsString();
                                    if (responseString != null)
                                    {
    

                                        var errorObject = ErrorDataContract.CreateFromJson(responseString);

                                        responses.Response401 = errorObject;
                                        return responses;
                                    }
                                }

                                break;
                            // SecurityError no CSRF token present
                            case 410:

                                {
                                    var responseString = rd.ReadResponseAsString();
                                    if (responseString != null)
                                    {
    

                                        var errorObject = ErrorDataContract.CreateFromJson(responseString);

                                        responses.Response410 = errorObject;
                                        return responses;
                                    }
                                }

                                break;
                        } // end_switch

                        // This return is reached for success codes, for unlisted codes, and for
                        // listed error codes whose body was null.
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
        /// Works like CreateSubscription but issues a DELETE with no body against the same path.
        /// Its argument and URI errors are likewise thrown synchronously, not through the task.
        /// </summary>
        public Task<PositionsResource.DeleteSubscriptionResponses> DeleteSubscription(PositionsResource.DeleteSubscriptionRequestParameters requestParameters)
        {

            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new PositionsResource.DeleteSubscriptionResponses();
                var uri = requestParameters.GetUri(this._WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(this._WebServiceUtility);

                // The body is null because the DELETE is described fully by its URI and headers.
                var requestTask = this._WebServiceUtility.CallAsync(
                 uri: uri,
                 method: "DELETE",
                 jsonRequest: null,
                 headers: headers
                );

                return requestTask.ContinueWith<PositionsResource.DeleteSubscriptionResponses>(t =>
                {

                    // Fault handling matches CreateSubscription: the returned task ends up faulted
                    // with a wrapped AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var rd = t.Result;

                    // The reply is disposed after mapping, and only the copied status, header and
                    // parsed errors live on.
                    using (rd)
                    {
                        responses.StatusCode = rd.StatusCode;
                        statusCode = (int) rd.StatusCode;

                        // The status-to-field mapping matches CreateSubscription, except that the
                        // expected success code for a delete is 204, which also skips this switch.
                        switch(statusCode)
                        {
                            // Subscription not found
                            case 404:

                                {
                                    var responseString = rd.ReadResponseAsString();
                                    if (responseString != null)
                                    {
    

                                        var errorObject = ErrorDataContract.CreateFromJson(responseString);

                                        responses.Response404 = errorObject;
                                        return responses;
                                    }
                                }

                                break;
                            // An error occurred on the server
                            case 500:

                                {
                                    var responseString = rd.ReadResponseAsString();
                                    if (responseString != null)
                                    {
    

                                        var errorObject = ErrorDataContract.CreateFromJson(responseString);

                                        responses.Response500 = errorObject;
                                        return responses;
                                    }
                                }

                                break;
                            // Invalid argument.
                            case 400:

                                {
                                    var responseString = rd.ReadResponseAsString();
                                    if (responseString != null)
                                    {
    

                                        var errorObject = ErrorDataContract.CreateFromJson(responseString);

                                        responses.Response400 = errorObject;
                                        return responses;
                                    }
                                }

                                break;
                            // SecurityError failed to authenticate
                            case 401:

                                {
                                    // As in the create path, the header is read before the body so
                                    // a 401 without a body still reports the challenge.
                                    responses.WWW_Authenticate = rd.GetHeader("WWW-Authenticate");
                                    var responseString = rd.ReadResponseAsString();
                                    if (responseString != null)
                                    {
    

                                        var errorObject = ErrorDataContract.CreateFromJson(responseString);

                                        responses.Response401 = errorObject;
                                        return responses;
                                    }
                                }

                                break;
                            // SecurityError no CSRF token present
                            case 410:

                                {
                                    var responseString = rd.ReadResponseAsString();
                                    if (responseString != null)
                                    {
    

                                        var errorObject = ErrorDataContract.CreateFromJson(responseString);

                                        responses.Response410 = errorObject;
                                        return responses;
                                    }
                                }

                                break;
                        } // end_switch

                        // A 204 success reaches this point with no parsed body and only StatusCode
                        // set.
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
        /// The caller supplies only SubscriptionId. The session id, CSRF token and cookie are taken
        /// from the utility's session parameters when the URI and headers are built.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }
            

            /// <summary>
            /// Both path segments are escaped. For example, sessionId "abc" and SubscriptionId "a/b
            /// c" give "/icws/abc/messaging/subscriptions/configuration/positions/a%2Fb%20c", so an
            /// id cannot add extra path segments.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                
                // Because of the "as string" cast, a missing value and a non-string value both
                // become null and raise the same ArgumentException.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    var ex = new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                    throw ex;
                }
                
                var subscriptionId = this.SubscriptionId;
                // Only null is rejected here, so any non-null string, however short, is placed in
                // the path after escaping.
                if (subscriptionId == null)
                {
                    var ex = new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                    throw ex;
                }
                

                var pathFormat = "/icws/{0}/messaging/subscriptions/configuration/positions/{1}";
                var path = string.Format(CultureInfo.InvariantCulture, pathFormat, 
                    
                    Uri.EscapeDataString(sessionId),
                    Uri.EscapeDataString(subscriptionId)
                );

                // The escaped path and the query string are handed to the utility, which decides
                // how they combine with its base address.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// This endpoint defines no query parameters, so the query string is always empty.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Each header is added only when its session value is a string. An absent value leaves
            /// the header out entirely instead of sending it empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();
                
                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFToken != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                }
                
                // The cookie is copied verbatim from the session, so whatever cookie string the
                // session holds is what the server receives.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParams["Cookie"] = cookie;
                }
                
                return headerParams;
            }
            
        }

        /// <summary>
        /// Holds the outcome of one create call. Every PerformIf method decides from StatusCode
        /// alone and never checks whether a parsed error body exists. Several methods can fire for
        /// the same reply, for example both PerformIfResponseIs404 and PerformOnFailureResponse.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// This is set only on the 401 path and stays null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// The handler takes no argument because no body is parsed for a 200 reply.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler();
            }

            /// <summary>
            /// This is null unless the status was 404 and the body was readable.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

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

                // Response404 may be null here if the 404 reply had no body.
                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }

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

                // Response500 may be null here if the server sent no body with the 500.
                handler(Response500);
            }

            internal ErrorDataContract Response400 { get; set; }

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

                // Response400 is passed as stored and may be null for a 400 without a body.
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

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

                // Only the parsed body is passed to the handler. The challenge header has to be
                // read separately from WWW_Authenticate.
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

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

                // Response410 is passed as stored and may be null.
                handler(Response410);
            }

            /// <summary>
            /// Treats any code from 200 to 299 as success. For example, 204 gives true while 199
            /// and 300 give false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Success and failure are complementary, so for any status exactly one of
            /// PerformOnSuccessResponse and PerformOnFailureResponse runs its handler.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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
            /// This fires for every non-2xx code, including the ones that also have dedicated
            /// PerformIf methods. A 401, for instance, triggers both this handler and
            /// PerformIfResponseIs401.
            /// </summary>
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
            /// Runs only for codes that have no dedicated method. For example, 403 calls the
            /// handler with Forbidden, while 200, 400, 401, 404, 410 and 500 are skipped. A 201 or
            /// 204 also reaches the handler, because only 200 is excluded here even though
            /// PerformOnSuccessResponse also counts it as success.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {

                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.OK)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.NotFound)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.BadRequest)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.Unauthorized)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Every dispatch method reads this value, and CreateSubscription sets it from the
            /// reply before the task completes.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Identical to CreateSubscriptionRequestParameters, with the same path, escaping and
        /// session-derived headers. Only the HTTP method used by the caller differs.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }
            

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                
                // The same "as string" rule applies as in the create parameters: a non-string
                // session value counts as missing.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    var ex = new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                    throw ex;
                }
                
                var subscriptionId = this.SubscriptionId;
                if (subscriptionId == null)
                {
                    var ex = new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                    throw ex;
                }
                

                // Delete targets the same resource path as create, and the HTTP verb alone
                // separates the two operations.
                var pathFormat = "/icws/{0}/messaging/subscriptions/configuration/positions/{1}";
                var path = string.Format(CultureInfo.InvariantCulture, pathFormat, 
                    
                    Uri.EscapeDataString(sessionId),
                    Uri.EscapeDataString(subscriptionId)
                );

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Headers are built exactly as for create, with each session value included only when
            /// it is present as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();
                
                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFToken != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                }
                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParams["Cookie"] = cookie;
                }
                
                return headerParams;
            }
            
        }

        /// <summary>
        /// Holds the outcome of one delete call. The dedicated success check here is 204 rather
        /// than 200. A 200 reply therefore goes to PerformDefault and to PerformOnSuccessResponse,
        /// but to no PerformIf method.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            /// <summary>
            /// This is populated only when the delete returned 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// The handler receives nothing because a 204 reply has no body to parse.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            internal ErrorDataContract Response404 { get; set; }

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

                // The handler may receive null if the 404 reply carried no body.
                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }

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

                // Response500 stays null when the 500 reply body could not be read.
                handler(Response500);
            }

            internal ErrorDataContract Response400 { get; set; }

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

            internal ErrorDataContract Response401 { get; set; }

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

                // Only the parsed body is passed; the challenge header has to be read from
                // WWW_Authenticate.
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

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

            /// <summary>
            /// Uses the same 2xx range as the create responses, so 204 counts as success and 300
            /// does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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
            /// This also fires alongside the dedicated 4xx and 500 methods, because those codes all
            /// fall outside 200 to 299.
            /// </summary>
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
            /// The exclusions mirror the create version but use 204. For example, a 200 or 403
            /// reply calls the handler, while 204, 400, 401, 404, 410 and 500 do not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {

                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.NoContent)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.NotFound)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.BadRequest)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.Unauthorized)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Dispatch depends entirely on this value, which DeleteSubscription sets from the
            /// reply before completing the task.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}

#pragma warning restore 1591
