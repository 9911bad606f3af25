/*
 * Wraps two web service calls that create and delete a password-policy subscription for a session,
 * each addressed by a subscription id. Each operation gets its URI and headers from a nested
 * request-parameters class, which reads the session id, CSRF token and cookie through the shared
 * IWebServiceUtility. It then issues the HTTP call and copies the returned status code, and the
 * parsed error body for some codes, onto a nested responses object. Callers read that object
 * through handler methods that each run only for certain status codes. Argument and URI errors are
 * thrown by the operation itself, while a failed call faults the returned task.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Configuration;
using PELMEDEX.ICWS.Common;
using IWebServiceUtility = PELMEDEX.WebServices.Core.IWebServiceUtility;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
    /// <summary>
    /// Holds only the IWebServiceUtility that supplies session values, builds URIs and performs the
    /// calls for both operations; no other state is kept between calls.
    /// </summary>
    public class PasswordPoliciesResource
        : global::PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Set once in the constructor; every URI, header value and HTTP call in this class goes
        /// through it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public PasswordPoliciesResource(IWebServiceUtility webServiceUtility)
        {
            // Not checked here, so a null utility is only noticed when an operation first calls
            // into it.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Sends the subscription as the body of a PUT and returns a task whose result holds the
        /// status code and, for 400, 401, 404, 410 and 500, the parsed error body.
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, ConfigObjectSubscriptionDataContract request)
        {
            // Both arguments are checked first, so a null throws from this call rather than
            // through the returned task.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
            if (request == null) { throw new ArgumentNullException("request"); }

            int statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns this same instance as the task result.
                CreateSubscriptionResponses responses = new CreateSubscriptionResponses();
                // GetUri and GetHeaderParameters run before the call, so a missing session id or
                // subscription id throws ArgumentException from CreateSubscription itself; the
                // surrounding catch rethrows it unchanged.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The returned task completes with a disposable result that carries the status
                // code, headers and body.
                var response = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                // ExecuteSynchronously lets the mapping run on the thread that completed the call,
                // TaskScheduler.Default keeps it off the caller's current scheduler, and
                // CancellationToken.None means the continuation itself cannot be cancelled.
                return response.ContinueWith(t =>
                {
                    // Throwing inside the continuation faults the returned task, so the caller
                    // sees the original AggregateException wrapped in the task's own
                    // AggregateException; a cancelled call is not caught here, and reading
                    // t.Result then throws and faults the task as well.
                    if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }
                    // The result is disposed when the mapping ends, so each case reads the body
                    // inside this block.
                    using (var result = t.Result)
                    {
                        // Stored before the switch so that every path, including unlisted codes
                        // and null bodies, returns a responses object with its status code set.
                        responses.StatusCode = result.StatusCode;
                        statusCode = (int)result.StatusCode;
                        switch (statusCode)
                        {
                            // Each error case reads the body as a string and parses it as
                            // ErrorDataContract into the matching Response field; a null body
                            // breaks out to the return after the switch and leaves that field
                            // null.
                            case 404:
                                {
                                    var responseString = result.ReadResponseAsString();
                                    if (responseString == null) { break; }
                                    var data = ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response404 = data;
                                    return responses;
                                }
                            case 500:
                                {
                                    var responseString = result.ReadResponseAsString();
                                    if (responseString == null) { break; }
                                    var data = ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response500 = data;
                                    return responses;
                                }
                            case 400:
                                {
                                    var responseString = result.ReadResponseAsString();
                                    if (responseString == null) { break; }
                                    var data = ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response400 = data;
                                    return responses;
                                }
                            case 401:
                                {
                                    // The challenge header is read before the body, so it is kept
                                    // even when the body is null and the case breaks out early.
                                    responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
                                    
                                    var responseString = result.ReadResponseAsString();
                                    if (responseString == null) { break; }
                                    var data = ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response401 = data;
                                    return responses;
                                }
                            case 410:
                                {
                                    var responseString = result.ReadResponseAsString();
                                    if (responseString == null) { break; }
                                    var data = ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response410 = data;
                                    return responses;
                                }
                            // Unlisted codes, including the 200 success case, return with only
                            // StatusCode set and the body left unread.
                            default: { return responses; }
                        }
                        // Reached only through the break of a case whose body was null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Sends a DELETE to the same path as CreateSubscription and maps the response the same
        /// way, with the same fault, disposal and scheduling rules in its continuation.
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            // Checked first so a null throws from this call instead of faulting the task.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            int statusCode = -1;
            try
            {
                DeleteSubscriptionResponses responses = new DeleteSubscriptionResponses();
                // As in CreateSubscription, URI and header errors are thrown here, before any call
                // is made.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The body argument is null because this DELETE sends no payload.
                var response = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                return response.ContinueWith(t =>
                {
                    if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }
                    using (var result = t.Result)
                    {
                        responses.StatusCode = result.StatusCode;
                        statusCode = (int)result.StatusCode;
                        switch (statusCode)
                        {
                            // Same mapping as CreateSubscription: a parsed error body for 400,
                            // 401, 404, 410 and 500, and a null field when that body is null.
                            case 404:
                                {
                                    var responseString = result.ReadResponseAsString();
                                    if (responseString == null) { break; }
                                    var data = ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response404 = data;
                                    return responses;
                                }
                            case 500:
                                {
                                    var responseString = result.ReadResponseAsString();
                                    if (responseString == null) { break; }
                                    var data = ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response500 = data;
                                    return responses;
                                }
                            case 400:
                                {
                                    var responseString = result.ReadResponseAsString();
                                    if (responseString == null) { break; }
                                    var data = ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response400 = data;
                                    return responses;
                                }
                            case 401:
                                {
                                    // Read before the body, so the challenge header survives a
                                    // null body.
                                    responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
                                    
                                    var responseString = result.ReadResponseAsString();
                                    if (responseString == null) { break; }
                                    var data = ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response401 = data;
                                    return responses;
                                }
                            case 410:
                                {
                                    var responseString = result.ReadResponseAsString();
                                    if (responseString == null) { break; }
                                    var data = ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response410 = data;
                                    return responses;
                                }
                            // 204, the success code DeleteSubscriptionResponses checks for, lands
                            // here with no body read.
                            default: { return responses; }
                        }
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Holds the caller-supplied subscription id and combines it with session values into the
        /// URI and headers for CreateSubscription.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id must be stored as a string; a missing value and a value of
                // another type both become null through the as cast and throw the same
                // ArgumentException.
                string sessionIdParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdParameter == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

                var subscriptionIdParameter = SubscriptionId;
                // Only null is rejected; the id is not otherwise validated here.
                if (subscriptionIdParameter == null) { throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId"); }

                // Both segments are escaped with Uri.EscapeDataString, so sessionId "s1" and
                // SubscriptionId "a b/c" give
                // /icws/s1/messaging/subscriptions/configuration/password-policies/a%20b%2Fc, and
                // a slash in an id cannot add a path segment.
                string uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/password-policies/{1}", Uri.EscapeDataString(sessionIdParameter), Uri.EscapeDataString(subscriptionIdParameter));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            /// <summary>
            /// This operation takes no query parameters, so the value passed to CreateUri is always
            /// empty.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Builds a new dictionary on each call; the CSRF token and cookie are added only when
            /// the session holds them as strings, so a missing value leaves that header out rather
            /// than sending it empty.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new global::System.Collections.Generic.Dictionary<string,object>();
                var icwsCsrfTokenHeaderParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfTokenHeaderParameter != null) { headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfTokenHeaderParameter; }
                var cookieHeaderParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieHeaderParameter != null) { headerParameters["Cookie"] = cookieHeaderParameter; }
                return headerParameters;
            }
        }

        /// <summary>
        /// Result of CreateSubscription: the status code plus, for the listed error codes, the
        /// parsed error body, each read through a handler method that checks the status before it
        /// runs.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// In this class only the 401 case sets it, from the WWW-Authenticate header; for other
            /// codes it stays null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            #region 200 OK
            /// <summary>
            /// A 200 reply has no parsed body, so this handler takes no argument; 201 or any other
            /// 2xx code does not trigger it.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.OK) { return; }
                handler();
            }
            #endregion

            #region 404 Not Found
            /// <summary>
            /// Null unless the status was 404 and the body could be read.
            /// </summary>
            internal ErrorDataContract Response404 {get;set;}

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.NotFound) { return; }
                // The handler can receive null when the 404 reply had no body.
                handler(Response404);
            }
            #endregion

            #region 500 Internal Server Error
            internal ErrorDataContract Response500 {get;set;}

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }
            #endregion

            #region 400 Bad Request
            internal ErrorDataContract Response400 {get;set;}

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }
            #endregion

            #region 401 Unauthorized
            internal ErrorDataContract Response401 {get;set;}

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }
            #endregion

            #region 410 Gone
            internal ErrorDataContract Response410 {get;set;}

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }
                handler(Response410);
            }
            #endregion

            #region Generic/Common
            /// <summary>
            /// Counts any code from 200 to 299 as success; 204 gives true, while 199 and 300 give
            /// false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeInt = (int)statusCode;
                return statusCodeInt >= 200 && statusCodeInt < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Runs for every code outside 200 to 299, including codes that also have a specific
            /// handler, so a 404 reaches both this handler and PerformIfResponseIs404.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Runs only for codes without a dedicated handler above: 201 or 403 call it, while
            /// 200, 400, 401, 404, 410 and 500 return without calling it.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) { return; }
                handler(StatusCode);
            }

            /// <summary>
            /// Publicly settable; an instance built outside CreateSubscription starts at 0, which
            /// counts as failure and also reaches PerformDefault.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            #endregion
        }

        /// <summary>
        /// Builds its path and headers exactly as CreateSubscriptionRequestParameters does; only
        /// the HTTP method chosen by the caller differs.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A missing or non-string session id throws here, before any request is sent.
                string sessionIdParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdParameter == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

                var subscriptionIdParameter = SubscriptionId;
                if (subscriptionIdParameter == null) { throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId"); }

                // Escaped the same way as for the create call, so both operations address the same
                // resource for a given id.
                string uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/password-policies/{1}", Uri.EscapeDataString(sessionIdParameter), Uri.EscapeDataString(subscriptionIdParameter));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Headers are added only when the session holds them as strings, exactly as for the
            /// create call.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new global::System.Collections.Generic.Dictionary<string,object>();
                var icwsCsrfTokenHeaderParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfTokenHeaderParameter != null) { headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfTokenHeaderParameter; }
                var cookieHeaderParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieHeaderParameter != null) { headerParameters["Cookie"] = cookieHeaderParameter; }
                return headerParameters;
            }
        }

        /// <summary>
        /// Result of DeleteSubscription; it has the same shape as CreateSubscriptionResponses,
        /// except that 204 No Content, not 200, is the expected success code.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            /// <summary>
            /// Only the 401 case in DeleteSubscription sets it.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            #region 204 No Content
            /// <summary>
            /// Runs for 204 only; a 200 reply to the delete reaches PerformDefault and
            /// PerformOnSuccessResponse instead.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.NoContent) { return; }
                handler();
            }
            #endregion

            #region 404 Not Found
            internal ErrorDataContract Response404 {get;set;}

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.NotFound) { return; }
                // May pass null when the 404 reply had no body.
                handler(Response404);
            }
            #endregion

            #region 500 Internal Server Error
            internal ErrorDataContract Response500 {get;set;}

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }
            #endregion

            #region 400 Bad Request
            internal ErrorDataContract Response400 {get;set;}

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }
            #endregion

            #region 401 Unauthorized
            internal ErrorDataContract Response401 {get;set;}

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }
                // May pass null if the 401 reply had no body, while WWW_Authenticate is still
                // filled in.
                handler(Response401);
            }
            #endregion

            #region 410 Gone
            internal ErrorDataContract Response410 {get;set;}

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }
                handler(Response410);
            }
            #endregion

            #region Generic/Common
            /// <summary>
            /// Same 200 to 299 range as in CreateSubscriptionResponses; 204 counts as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeInt = (int)statusCode;
                return statusCodeInt >= 200 && statusCodeInt < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Here 204 takes the place of 200 in the excluded list, so a 200 or 201 reply to the
            /// delete reaches the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) { return; }
                handler(StatusCode);
            }

            /// <summary>
            /// Set from the reply in DeleteSubscription before the task completes; a fresh instance
            /// starts at 0.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            #endregion
        }
    }
}
