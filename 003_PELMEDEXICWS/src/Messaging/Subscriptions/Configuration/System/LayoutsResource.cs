/*
 * Sends two HTTP requests for a layouts-configuration subscription scoped to the current session:
 * a PUT whose body is a JSON-serialized subscription contract, and a DELETE with no body. For each
 * call, a request-parameters object builds the escaped path from the session's "sessionId" value
 * and its own SubscriptionId, and gathers the CSRF-token and cookie headers from the same session
 * store. The shared IWebServiceUtility then sends the request. A continuation copies the status
 * into a responses object, parses an error contract from the body for 400, 401, 404, 410 and 500,
 * records WWW-Authenticate on 401, and disposes the raw response. Callers then run handlers on
 * that object, and each handler fires only when the stored status matches it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System
{
    /// <summary>
    /// Keeps no per-call state of its own. Everything that varies per request lives in the
    /// parameter and response objects, so one instance can issue any number of calls.
    /// </summary>
    public class LayoutsResource : IResource
    {
        /// <summary>
        /// Session values, URI building and the send itself all go through this one object. The
        /// session id, CSRF token and cookie are read from it at each call, not at construction.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        
        /// <summary>
        /// Stores the utility without a null check. A null value surfaces as a
        /// NullReferenceException when GetUri first asks it for the session id.
        /// </summary>
        public LayoutsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Layouts configuration subscription
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request)
        {
            // These checks run before any task exists, so null arguments throw from the call
            // itself rather than coming back as a faulted task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");
            // Captured by the continuation closure. It stays -1 until a response arrives and
            // afterwards only selects the switch case.
            var statusCode = -1;
            try
            {
                // Created before sending and filled in later by the continuation. GetUri and
                // GetHeaderParameters run synchronously, so a missing session id or a null
                // SubscriptionId throws ArgumentException before any request goes out.
                var responses = new CreateSubscriptionResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                
                // The request was checked for null above, so SerializeToJson always runs on a real
                // contract, and its JSON becomes the PUT body.
                var t = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParams);
                // ExecuteSynchronously lets the mapping run on the thread that completed the call
                // where possible. TaskScheduler.Default keeps it off any ambient scheduler such as
                // a UI context, and CancellationToken.None means the continuation itself cannot be
                // cancelled.
                return t.ContinueWith(task =>
                {
                    // Throwing here faults the returned task, whose Exception is then an
                    // AggregateException wrapping the call's own AggregateException, so callers
                    // unwrap twice. A cancelled call is not IsFaulted: task.Result then throws an
                    // AggregateException holding a TaskCanceledException, which faults the result
                    // the same way.
                    if (task.IsFaulted) throw task.Exception ?? new Exception("Unable to execute web service call");
                    
                    var response = task.Result;
                    // Disposes the raw response once its status, header and body have been copied,
                    // so nothing handed back to the caller refers to it.
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        // The enum is kept for the Perform methods, while this int copy drives the
                        // switch. For example, HttpStatusCode.NotFound casts to 404 and selects
                        // the first case.
                        statusCode = (int) response.StatusCode;
                        
                        switch (statusCode)
                        {
                            // Each error case reads the body and parses it as an error contract.
                            // If ReadResponseAsString returns null, the case breaks to the final
                            // return and Response404 stays null, so a 404 handler then receives
                            // null.
                            case 404:
                            {
                                    var content = response.ReadResponseAsString();
                                    if (content != null) {
                                        var content404 = ErrorDataContract.CreateFromJson(content);
                                        responses.Response404 = content404;
                                        return responses;
                                    }
                                    break;
                            }
                            case 500:
                            {
                                    var content = response.ReadResponseAsString();
                                    if (content != null) {
                                        var content500 = ErrorDataContract.CreateFromJson(content);
                                        responses.Response500 = content500;
                                        return responses;
                                    }
                                    break;
                            }
                            case 400:
                            {
                                    var content = response.ReadResponseAsString();
                                    if (content != null) {
                                        var content400 = ErrorDataContract.CreateFromJson(content);
                                        responses.Response400 = content400;
                                        return responses;
                                    }
                                    break;
                            }
                            case 401:
                            {
                                    // The header is read before the body, so it is recorded even
                                    // when the body turns out to be null.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var content = response.ReadResponseAsString();
                                    if (content != null) {
                                        var content401 = ErrorDataContract.CreateFromJson(content);
                                        responses.Response401 = content401;
                                        return responses;
                                    }
                                    break;
                            }
                            case 410:
                            {
                                    var content = response.ReadResponseAsString();
                                    if (content != null) {
                                        var content410 = ErrorDataContract.CreateFromJson(content);
                                        responses.Response410 = content410;
                                        return responses;
                                    }
                                    break;
                            }
                            // Statuses with no case here, 200 included, return with only
                            // StatusCode set, and their body is never read.
                            default:
                            {
                                return responses;
                            }
                        }
                        // Reached only when an error case found a null body. The status is already
                        // stored, so the Perform methods still route on it.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Only exceptions raised while setting up the call arrive here, such as missing
                // parameters or a synchronous throw from CallAsync; throw; passes them on with
                // their original stack. Failures during the call reach the caller through the
                // returned task instead.
                throw;
            }
        }
        
        /// <summary>
        /// The caller sets SubscriptionId before passing this in. The session id is not held here;
        /// GetUri takes it from the utility each time.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            #region Uri parameter properties
            
            /// <summary>
            /// Get or set the Uri parameter 'subscription'
            /// </summary>
            public string SubscriptionId { get; set; }
            #endregion
            
            #region Uri and query parameter helper methods
            
            /// <summary>
            /// Both the session value and SubscriptionId must be non-null strings, or an
            /// ArgumentException names the missing one. An empty SubscriptionId passes the check
            /// and yields a path ending in "layouts/".
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionParam = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionParam == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var subscriptionIdParam = SubscriptionId;
                if (subscriptionIdParam == null) throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                #pragma warning disable 0162
                // EscapeDataString also encodes slashes, so each value stays a single path
                // segment. For example, session "ab 1" and id "x/y" give
                // "/icws/ab%201/messaging/subscriptions/configuration/layouts/x%2Fy".
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/layouts/{1}", Uri.EscapeDataString(sessionParam), Uri.EscapeDataString(subscriptionIdParam));
                return webServiceUtility.CreateUri(path, GetQueryString());
                #pragma warning restore 0162
            }

            /// <summary>
            /// This operation takes no query parameters, so CreateUri always receives an empty
            /// query string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// A header is added only when its session value is a string. Absent or non-string
            /// values leave it out, so the dictionary can be empty, and a later value would
            /// overwrite an earlier one only for the same key.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();
                var tempCsrf = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (tempCsrf != null) {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = tempCsrf;
                }
                var tempCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (tempCookie != null) {
                    headers["Cookie"] = tempCookie;
                }
                return headers;
            }
            #endregion
        }
        
        /// <summary>
        /// Filled in by the continuation and then read by the caller through the Perform methods.
        /// Each method checks StatusCode on its own, so several can fire for one response; a 404,
        /// for instance, fires both PerformIfResponseIs404 and PerformOnFailureResponse.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            #region Response header property
            /// <summary>
            /// Set only on the 401 path; it stays null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            #endregion
            
            #region Response 200 properties and methods
            
            /// <summary>
            /// 200 has no parsed body, so the handler takes no argument. Other success codes such
            /// as 201 do not trigger it.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.OK)
                    return;
                handler();
            }
            #endregion
            
            #region Response 404 properties and methods
            /// <summary>
            /// Non-null only when the status was 404 and the body read back as non-null. The same
            /// holds for the other Response properties and their codes.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.NotFound)
                    return;
                handler(Response404);
            }
            #endregion
            
            #region Response 500 properties and methods
            internal ErrorDataContract Response500 { get; set; }
            
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }
            #endregion
            
            #region Response 400 properties and methods
            internal ErrorDataContract Response400 { get; set; }
            
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }
            #endregion
            
            #region Response 401 properties and methods
            internal ErrorDataContract Response401 { get; set; }
            
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }
            #endregion
            
            #region Response 410 properties and methods
            internal ErrorDataContract Response410 { get; set; }
            
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }
            #endregion
            
            #region Optional Response handlers
            /// <summary>
            /// Treats the 2xx range as success. For example, 204 gives true, 300 gives false, and 0
            /// (StatusCode never set) gives false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var num = (int)statusCode;
                return num >= 200 && num < 300;
            }
            
            /// <summary>
            /// Runs for any 2xx status, not only 200, and passes the actual code so the handler can
            /// tell them apart.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// The complement of PerformOnSuccessResponse. Exactly one of the two fires for a given
            /// StatusCode when both handlers are non-null.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// Catches statuses that have no dedicated PerformIf method. For example, 409 fires it
            /// and 200 does not, while 201 fires both this and PerformOnSuccessResponse.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                switch (StatusCode)
                {
                    case HttpStatusCode.OK:
                    case HttpStatusCode.NotFound:
                    case HttpStatusCode.InternalServerError:
                    case HttpStatusCode.BadRequest:
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.Gone:
                        break;
                    default:
                        handler(StatusCode);
                        break;
                }
            }
            #endregion
            
            #region PELMEDEX.WebServices.Core.IWebServiceResponse helper properties
            
            /// <summary>
            /// Set by the continuation but publicly writable. Until set it holds 0, which matches
            /// no listed case, so PerformDefault and PerformOnFailureResponse would fire.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            #endregion
        }
        
        /// <summary>
        /// Layouts configuration subscription
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            // Validated before any task is created, so a null argument throws here directly rather
            // than faulting the returned task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            var statusCode = -1;
            try
            {
                // The same setup as for a subscription create. URI and header problems throw
                // ArgumentException synchronously, before anything is sent.
                var responses = new DeleteSubscriptionResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                
                // DELETE carries no body, so null is passed where the create call passes JSON.
                var t = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParams);
                // Maps the response exactly as the create continuation does, into
                // DeleteSubscriptionResponses. Error bodies are parsed only for 400, 401, 404, 410
                // and 500.
                return t.ContinueWith(task =>
                {
                    if (task.IsFaulted) throw task.Exception ?? new Exception("Unable to execute web service call");
                    
                    var response = task.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        
                        switch (statusCode)
                        {
                            // As for create, a null body leaves Response404 null, and the final
                            // return still hands back the status.
                            case 404:
                            {
                                    var content = response.ReadResponseAsString();
                                    if (content != null) {
                                        var content404 = ErrorDataContract.CreateFromJson(content);
                                        responses.Response404 = content404;
                                        return responses;
                                    }
                                    break;
                            }
                            case 500:
                            {
                                    var content = response.ReadResponseAsString();
                                    if (content != null) {
                                        var content500 = ErrorDataContract.CreateFromJson(content);
                                        responses.Response500 = content500;
                                        return responses;
                                    }
                                    break;
                            }
                            case 400:
                            {
                                    var content = response.ReadResponseAsString();
                                    if (content != null) {
                                        var content400 = ErrorDataContract.CreateFromJson(content);
                                        responses.Response400 = content400;
                                        return responses;
                                    }
                                    break;
                            }
                            case 401:
                            {
                                    // Recorded before reading the body, so it survives a null
                                    // body.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var content = response.ReadResponseAsString();
                                    if (content != null) {
                                        var content401 = ErrorDataContract.CreateFromJson(content);
                                        responses.Response401 = content401;
                                        return responses;
                                    }
                                    break;
                            }
                            case 410:
                            {
                                    var content = response.ReadResponseAsString();
                                    if (content != null) {
                                        var content410 = ErrorDataContract.CreateFromJson(content);
                                        responses.Response410 = content410;
                                        return responses;
                                    }
                                    break;
                            }
                            // Unlisted statuses, including the expected 204, return without
                            // reading any body.
                            default:
                            {
                                return responses;
                            }
                        }
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Only setup-time exceptions reach here; errors from the call itself come back
                // through the returned task.
                throw;
            }
        }
        
        /// <summary>
        /// Builds the same path and headers as the create parameters. A given session and
        /// SubscriptionId therefore address the same resource for both PUT and DELETE.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            #region Uri parameter properties
            
            /// <summary>
            /// Get or set the Uri parameter 'subscription'
            /// </summary>
            public string SubscriptionId { get; set; }
            #endregion
            
            #region Uri and query parameter helper methods
            
            /// <summary>
            /// Requires a string session id and a non-null SubscriptionId, and throws
            /// ArgumentException otherwise. Each value is escaped into its own path segment.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionParam = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionParam == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var subscriptionIdParam = SubscriptionId;
                if (subscriptionIdParam == null) throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                #pragma warning disable 0162
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/layouts/{1}", Uri.EscapeDataString(sessionParam), Uri.EscapeDataString(subscriptionIdParam));
                return webServiceUtility.CreateUri(path, GetQueryString());
                #pragma warning restore 0162
            }

            /// <summary>
            /// No query parameters apply to this operation either, so the query string is always
            /// empty.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// Adds the CSRF-token and cookie headers only when the session holds them as strings,
            /// and otherwise returns an empty dictionary.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();
                var tempCsrf = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (tempCsrf != null) {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = tempCsrf;
                }
                var tempCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (tempCookie != null) {
                    headers["Cookie"] = tempCookie;
                }
                return headers;
            }
            #endregion
        }
        
        /// <summary>
        /// Mirrors the create response type, except that the success case is 204 rather than 200.
        /// Each Perform method tests StatusCode independently, so a caller may register several.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            #region Response header property
            public string WWW_Authenticate { get; internal set; }
            #endregion
            
            #region Response 204 properties and methods
            
            /// <summary>
            /// A 200 reply to DELETE does not trigger this, though it does fire
            /// PerformOnSuccessResponse and PerformDefault.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.NoContent)
                    return;
                handler();
            }
            #endregion
            
            #region Response 404 properties and methods
            /// <summary>
            /// Null unless the status was 404 and the body read back as non-null.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.NotFound)
                    return;
                handler(Response404);
            }
            #endregion
            
            #region Response 500 properties and methods
            internal ErrorDataContract Response500 { get; set; }
            
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }
            #endregion
            
            #region Response 400 properties and methods
            internal ErrorDataContract Response400 { get; set; }
            
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }
            #endregion
            
            #region Response 401 properties and methods
            internal ErrorDataContract Response401 { get; set; }
            
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }
            #endregion
            
            #region Response 410 properties and methods
            internal ErrorDataContract Response410 { get; set; }
            
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }
            #endregion
            
            #region Optional Response handlers
            /// <summary>
            /// Same 2xx test as for create. For example, 204 is true and 410 is false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var num = (int)statusCode;
                return num >= 200 && num < 300;
            }
            
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            
            /// <summary>
            /// NoContent takes the place of OK in the list of handled codes. A 200 or 409 reply
            /// therefore reaches this handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                switch (StatusCode)
                {
                    case HttpStatusCode.NoContent:
                    case HttpStatusCode.NotFound:
                    case HttpStatusCode.InternalServerError:
                    case HttpStatusCode.BadRequest:
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.Gone:
                        break;
                    default:
                        handler(StatusCode);
                        break;
                }
            }
            #endregion
            
            #region PELMEDEX.WebServices.Core.IWebServiceResponse helper properties
            
            /// <summary>
            /// Holds 0 until the continuation sets it, which sends the result to the failure and
            /// default handlers.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            #endregion
        }
    }
}
