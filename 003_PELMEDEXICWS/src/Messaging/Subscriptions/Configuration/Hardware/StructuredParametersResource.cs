/*
 * Sends PUT and DELETE requests to a structured-parameters subscription endpoint under the current
 * session's path, and wraps each HTTP reply in a response object that callers dispatch on by
 * status code. Each call builds its URI and headers from a nested request-parameter class. That
 * class reads the session id, CSRF token and cookie from the injected web service utility. The
 * call then starts the request asynchronously and returns a continuation. The continuation records
 * the status code and, for 400, 401, 404, 410 and 500, parses any JSON body into an
 * ErrorDataContract. Callers then invoke the Perform methods on the result, and each one checks
 * the stored status code before running its handler.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.Hardware
{
    /// <summary>
    /// Keeps only the web service utility as state and passes it into the request-parameter helpers
    /// on each call, so no per-request data lives in fields of this class.
    /// </summary>
    public class StructuredParametersResource : IResource
    {
        /// <summary>
        /// Supplies session parameters, builds URIs and performs the HTTP calls for both
        /// operations.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored without a null check; a null value surfaces as an exception the
        /// first time CreateSubscription or DeleteSubscription builds its URI.
        /// </summary>
        public StructuredParametersResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Null arguments throw ArgumentNullException synchronously, before any request is made,
        /// and a missing session id or SubscriptionId throws ArgumentException synchronously from
        /// GetUri. Once the request starts, the returned task completes with a responses object for
        /// any HTTP status. It faults only if the underlying call faults or is cancelled.
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, ConfigObjectSubscriptionDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills in this
                // same instance and returns it as the task result.
                var responses = new CreateSubscriptionResponses();
            
                // The URI is built first, so a missing session id or subscription id throws before
                // headers are gathered or any network call starts.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request object is serialized to JSON and sent as the PUT body; the header
                // dictionary may be empty if the session holds neither a CSRF token nor a cookie.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), requestHeaders);

                // The continuation's return value becomes the result of the task handed back to
                // the caller. CancellationToken.None means it is never skipped, and
                // ExecuteSynchronously with TaskScheduler.Default runs it inline where possible
                // without posting to a captured synchronization context.
                return task.ContinueWith(
                    t =>
                    {
                        // Throwing inside the continuation faults the returned task, so awaiting
                        // callers receive an AggregateException that wraps the original failure. A
                        // cancelled call is not IsFaulted; it reaches t.Result, which throws and
                        // also faults the returned task.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        
                        // The using block disposes the web service response once the body has been
                        // read; every branch returns inside it, so disposal always happens before
                        // the task completes.
                        using (var webServiceResponse = t.Result)
                        {
                            // Set before the switch so that even the default branch carries the
                            // code, which the success, failure and default dispatch methods rely
                            // on.
                            responses.StatusCode = webServiceResponse.StatusCode;
                            statusCode = (int) webServiceResponse.StatusCode;
                            // Only the five error codes read the body. For example, a 200 reply
                            // falls to default and is returned with nothing but StatusCode set.
                            switch (statusCode)
                            {
                                case 404:
                                    {
                                        // If the body string is null, Response404 stays null and a
                                        // 404 handler later receives null; the other error cases
                                        // follow the same pattern.
                                        var jsonString = webServiceResponse.ReadResponseAsString();
                                        if (jsonString != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(jsonString);
                                            responses.Response404 = dataContract;
                                        }

                                        return responses;
                                    }

                                // A 500 reply with a body is parsed into Response500 exactly as
                                // the 404 case does.
                                case 500:
                                    {
                                        var jsonString = webServiceResponse.ReadResponseAsString();
                                        if (jsonString != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(jsonString);
                                            responses.Response500 = dataContract;
                                        }

                                        return responses;
                                    }

                                // A 400 reply fills Response400 the same way.
                                case 400:
                                    {
                                        var jsonString = webServiceResponse.ReadResponseAsString();
                                        if (jsonString != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(jsonString);
                                            responses.Response400 = dataContract;
                                        }

                                        return responses;
                                    }

                                case 401:
                                    // The 401 branch is the only one that reads a response header,
                                    // storing WWW-Authenticate before parsing the error body.
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                    {
                                        var jsonString = webServiceResponse.ReadResponseAsString();
                                        if (jsonString != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(jsonString);
                                            responses.Response401 = dataContract;
                                        }

                                        return responses;
                                    }

                                // A 410 reply fills Response410 the same way.
                                case 410:
                                    {
                                        var jsonString = webServiceResponse.ReadResponseAsString();
                                        if (jsonString != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(jsonString);
                                            responses.Response410 = dataContract;
                                        }

                                        return responses;
                                    }

                                // Any other code, including success codes such as 200 or 201, is
                                // returned without reading the body.
                                default:
                                    return responses;
                            }
                        }
                    }, 
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);

            }
            catch (Exception) 
            { 
                throw; 
            }
        }

        /// <summary>
        /// Mirrors CreateSubscription with the DELETE verb, no request body and
        /// DeleteSubscriptionRequestParameters. The same argument checks apply, and the returned
        /// task completes for any HTTP status and faults only on a failed or cancelled call.
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {
                // Filled in and returned by the continuation below, as in CreateSubscription.
                var responses = new DeleteSubscriptionResponses();
            
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE is sent with a null body; the URI is identical to the create call, so the
                // verb alone selects the operation.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, requestHeaders);

                return task.ContinueWith(
                    t =>
                    {
                        // A faulted or cancelled call faults the returned task, exactly as in
                        // CreateSubscription.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        
                        // Disposed after the status and any error body have been captured.
                        using (var webServiceResponse = t.Result)
                        {
                            // Recorded first so that the dispatch methods on
                            // DeleteSubscriptionResponses see the code for every branch.
                            responses.StatusCode = webServiceResponse.StatusCode;
                            statusCode = (int) webServiceResponse.StatusCode;
                            switch (statusCode)
                            {
                                case 404:
                                    {
                                        // A null body leaves Response404 null.
                                        var jsonString = webServiceResponse.ReadResponseAsString();
                                        if (jsonString != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(jsonString);
                                            responses.Response404 = dataContract;
                                        }

                                        return responses;
                                    }

                                case 500:
                                    {
                                        var jsonString = webServiceResponse.ReadResponseAsString();
                                        if (jsonString != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(jsonString);
                                            responses.Response500 = dataContract;
                                        }

                                        return responses;
                                    }

                                case 400:
                                    {
                                        var jsonString = webServiceResponse.ReadResponseAsString();
                                        if (jsonString != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(jsonString);
                                            responses.Response400 = dataContract;
                                        }

                                        return responses;
                                    }

                                case 401:
                                    // As with create, only the 401 branch reads the
                                    // WWW-Authenticate header.
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                    {
                                        var jsonString = webServiceResponse.ReadResponseAsString();
                                        if (jsonString != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(jsonString);
                                            responses.Response401 = dataContract;
                                        }

                                        return responses;
                                    }

                                case 410:
                                    {
                                        var jsonString = webServiceResponse.ReadResponseAsString();
                                        if (jsonString != null)
                                        {
                                            var dataContract = ErrorDataContract.CreateFromJson(jsonString);
                                            responses.Response410 = dataContract;
                                        }

                                        return responses;
                                    }

                                // The expected 204 success and every unlisted code return with
                                // only StatusCode set.
                                default:
                                    return responses;
                            }
                        }
                    }, 
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);

            }
            catch (Exception) 
            { 
                throw; 
            }
        }

        /// <summary>
        /// Represents the available request parameters for the CreateSubscription method in the StructuredParametersResource class.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            /// <summary>
            /// The name of the subscription. It must contain only letters (a-z, A-Z), the digits 0-9, and underscores (_). Maximum length: 128 characters.
            /// </summary>
            public string SubscriptionId { get; set; }

            /// <summary>
            /// The session id comes from the utility's session parameters. Because of the as-string
            /// cast, a value of another type is treated as missing and throws the same
            /// ArgumentException. An empty SubscriptionId passes the null check and produces a path
            /// ending in "structured-parameters/".
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var tempSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (tempSessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var tempSubscriptionId = SubscriptionId;

                if (tempSubscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                
                // Both segments are percent-escaped before insertion, for example a session id "a
                // b" and subscription "s1" give
                // "/icws/a%20b/messaging/subscriptions/configuration/structured-parameters/s1".
                // InvariantCulture keeps the formatting independent of the thread culture.
                var resourcePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/structured-parameters/{1}", Uri.EscapeDataString(tempSessionId), Uri.EscapeDataString(tempSubscriptionId));

                // The path and an empty query string are combined by the utility into the final
                // absolute URI.
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }

            /// <summary>
            /// This endpoint takes no query parameters, so the query string is always empty.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Returns a new dictionary on each call, holding only the session values that exist as
            /// strings; an absent CSRF token or cookie is omitted rather than sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();

                var tempInintIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (tempInintIcwsCsrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = tempInintIcwsCsrfToken;
                }

                var tempCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (tempCookie != null)
                {
                    headerParameters["Cookie"] = tempCookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// The result object returned by CreateSubscription's task. The error contracts are
        /// internal, so callers reach them only through the Perform methods. These methods are
        /// independent checks rather than a chain, so several can fire for one reply; for example,
        /// a 404 runs both PerformIfResponseIs404 and PerformOnFailureResponse handlers.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// The 200 handler takes no arguments because a 200 body is never parsed.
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
            /// A WWW-Authenticate header for NTLM is returned if there is a failed authentication attempt. This header is returned when ICWS is hosted on IIS. 
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
        
            /// <summary>
            /// Non-null only when the status was 404 and the reply had a body.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// The handler may receive null if the 404 reply had no body.
            /// </summary>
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

                handler(Response404);
            }

            /// <summary>
            /// Non-null only for a 500 reply with a body.
            /// </summary>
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

                handler(Response500);
            }

            /// <summary>
            /// Non-null only for a 400 reply with a body.
            /// </summary>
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

            /// <summary>
            /// Non-null only for a 401 reply with a body; WWW_Authenticate is set for 401
            /// regardless of the body.
            /// </summary>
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

                handler(Response401);
            }

            /// <summary>
            /// Non-null only for a 410 reply with a body.
            /// </summary>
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
            /// Treats the whole 2xx range as success; for example 201 and 204 count, while 302 and
            /// 404 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int current = (int)statusCode;
                return current >= 200 && current < 300;
            }

            /// <summary>
            /// Catches any 2xx code, including ones with no dedicated method, such as 201.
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
            /// Fires for every non-2xx code, including 1xx and 3xx as well as the error codes that
            /// also have dedicated handlers.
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
            /// Runs only for codes without a dedicated Perform method. For example, 403 calls the
            /// handler with Forbidden, while 200 or 404 do nothing here.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list must match the set of PerformIfResponseIs methods above; adding a new
                // dedicated handler without adding its code here would make both fire.
                if (StatusCode == HttpStatusCode.OK || 
                    StatusCode == HttpStatusCode.NotFound || 
                    StatusCode == HttpStatusCode.InternalServerError || 
                    StatusCode == HttpStatusCode.BadRequest || 
                    StatusCode == HttpStatusCode.Unauthorized || 
                    StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }
        
            /// <summary>
            /// Get the HTTP response code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        } 

        /// <summary>
        /// Represents the available request parameters for the DeleteSubscription method in the StructuredParametersResource class.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            /// <summary>
            /// The ID of the subscription to delete.
            /// </summary>
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Builds the same path as the create parameters, escaping the session id and
            /// subscription id and rejecting either when null.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var tempSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (tempSessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var tempSubscriptionId = SubscriptionId;

                if (tempSubscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                
                // Identical resource path to the PUT call; only the HTTP verb in
                // DeleteSubscription differs.
                var resourcePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/structured-parameters/{1}", Uri.EscapeDataString(tempSessionId), Uri.EscapeDataString(tempSubscriptionId));

                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }

            /// <summary>
            /// No query parameters are used for deletion either.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Adds the CSRF token and cookie from the session only when each is present as a
            /// string, in a fresh dictionary per call.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();

                var tempInintIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (tempInintIcwsCsrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = tempInintIcwsCsrfToken;
                }

                var tempCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (tempCookie != null)
                {
                    headerParameters["Cookie"] = tempCookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// The result object returned by DeleteSubscription's task; it matches
        /// CreateSubscriptionResponses except that the dedicated success method checks 204 No
        /// Content instead of 200.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            /// <summary>
            /// No argument is passed because no body is read for a 204 reply.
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

            /// <summary>
            /// A WWW-Authenticate header for NTLM is returned if there is a failed authentication attempt. This header is returned when ICWS is hosted on IIS. 
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
        
            /// <summary>
            /// Set only when a 404 reply carried a body.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// The handler may receive null when the 404 reply had no body.
            /// </summary>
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

                handler(Response404);
            }

            /// <summary>
            /// Set only when a 500 reply carried a body.
            /// </summary>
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

                handler(Response500);
            }

            /// <summary>
            /// Set only when a 400 reply carried a body.
            /// </summary>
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

            /// <summary>
            /// Set only when a 401 reply carried a body.
            /// </summary>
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

                handler(Response401);
            }

            /// <summary>
            /// Set only when a 410 reply carried a body.
            /// </summary>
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
            /// Same 2xx test as the create responses, so 204 counts as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int current = (int)statusCode;
                return current >= 200 && current < 300;
            }

            /// <summary>
            /// A 204 reply runs both this handler and PerformIfResponseIs204.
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
            /// Any status outside 200 to 299 reaches the handler.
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
            /// Here 204 is the excluded success code, so a 200 reply reaches this handler for a
            /// delete even though it is excluded for create.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Must list exactly the codes that have a PerformIfResponseIs method on this
                // class.
                if (StatusCode == HttpStatusCode.NoContent || 
                    StatusCode == HttpStatusCode.NotFound || 
                    StatusCode == HttpStatusCode.InternalServerError || 
                    StatusCode == HttpStatusCode.BadRequest || 
                    StatusCode == HttpStatusCode.Unauthorized || 
                    StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }
        
            /// <summary>
            /// Get the HTTP response code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        } 
    }
}
