/*
 * Wraps two HTTP calls to the wrap-up-categories configuration subscription endpoint: a PUT that
 * sends a JSON-serialized subscription request, and a DELETE that removes the subscription. Each
 * call takes a request-parameter object. That object builds the path from the session's sessionId
 * and the caller's SubscriptionId, and collects optional token and cookie headers from the same
 * session store. It then passes both to the injected utility's CallAsync. A continuation reads the
 * status code, deserializes an error body for 400, 401, 404, 410 and 500, and fills a
 * per-operation response object. Callers then act on that object through its PerformIf and
 * PerformOn methods instead of checking status codes themselves.
 */
using System;
using System.Globalization;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;
using System.Net;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
    public class WrapUpCategoriesResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// This utility is the only collaborator both operations use: it supplies session
        /// parameters, builds the final Uri and performs the HTTP call, so its session must hold a
        /// string sessionId before either call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public WrapUpCategoriesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Argument checks, URI building, header collection and body serialization all run before
        /// the task is returned. So a missing sessionId, a null SubscriptionId or a serialization
        /// failure throws from this call itself, while failures of the HTTP call arrive only
        /// through the returned task.
        /// </summary>
        public global::System.Threading.Tasks.Task<  CreateSubscriptionResponses   > CreateSubscription
                (  CreateSubscriptionRequestParameters      requestParameters, ConfigObjectSubscriptionDataContract request)
        {
            if(requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if(request == null)
            {
                throw new ArgumentNullException("request");
            }

            int statusCode = -1;
            try
            {
                 // Created before the call and captured by the continuation, which fills it in;
                 // each call gets its own instance, so results of concurrent calls are kept apart.
                 var response  = new  CreateSubscriptionResponses  ();

                var fullUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is serialized here, synchronously, before the request is sent.
                var responseTask = _WebServiceUtility.CallAsync(fullUri, "PUT", request.SerializeToJson(), headerParams);

                // ExecuteSynchronously on the default scheduler runs the mapping on the thread
                // that completes the call where possible, without going back to any captured
                // synchronization context. The None token means the mapping step itself cannot be
                // canceled.
                return responseTask.ContinueWith( t => 
                    {
                        if(t.IsFaulted)
                        {
                            // Rethrowing t.Exception, an AggregateException, faults the returned
                            // task with that exception wrapped again, so awaiting callers see an
                            // AggregateException whose inner exception holds the original
                            // failures. If the call task was canceled instead, IsFaulted is false
                            // and reading t.Result below throws.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // The raw result is disposed once its status, header and body have been
                        // read, so the response handed back holds only copied values and
                        // deserialized contracts.
                        using(var result = t.Result)
                        {
                            // Assigned before any branch, so every returned response carries the
                            // real status, even when no error body could be read.
                            response.StatusCode = result.StatusCode;
                            statusCode = (int) result.StatusCode;

                            // Switching on the integer gives each documented status its own
                            // branch; any other status, such as 201 or 403, skips the switch and
                            // returns with only StatusCode set.
                            switch(statusCode)
                            {
                                // A 200 carries nothing that is read here; callers react to it
                                // through PerformIfResponseIs200.
                                case 200:
                                
                                    break;

                                case 404: // errorDataContract
                                    var error404 = result.ReadResponseAsString();
                                    // When the body read gives null, the case breaks and the
                                    // response is returned with Response404 still null, so a 404
                                    // handler may receive null. The 500, 400, 401 and 410 cases
                                    // follow the same rule.
                                    if(error404 != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(error404);
                                        response.Response404 = deserialized;
                                        return response;
                                    }
                                    break;

                                case 500: // errorDataContract
                                    var error500 = result.ReadResponseAsString();
                                    if(error500 != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(error500);
                                        response.Response500 = deserialized;
                                        return response;
                                    }
                                    break;

                                case 400: // errorDataContract
                                    var error400 = result.ReadResponseAsString();
                                    if(error400 != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(error400);
                                        response.Response400 = deserialized;
                                        return response;
                                    }
                                    break;

                                case 401: // errorDataContract
                                    // The challenge header is copied before the body is read, so
                                    // it is kept even when the body is missing and Response401
                                    // stays null.
                                    response.WWW_Authenticate = result.GetHeader("WWW-Authenticate");

                                    var error401 = result.ReadResponseAsString();
                                    if(error401 != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(error401);
                                        response.Response401 = deserialized;
                                        return response;
                                    }
                                    break;

                                case 410: // errorDataContract
                                    var error410 = result.ReadResponseAsString();
                                    if(error410 != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(error410);
                                        response.Response410 = deserialized;
                                        return response;
                                    }
                                    break;
                            }

                            // Reached for 200, for statuses outside the switch, and for error
                            // statuses whose body read returned null.
                            return response;
                        }
                    }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Follows the same steps as CreateSubscription, but with DELETE and no body, and with 204
        /// as the success status instead of 200.
        /// </summary>
        public global::System.Threading.Tasks.Task<  DeleteSubscriptionResponses   > DeleteSubscription
                (  DeleteSubscriptionRequestParameters      requestParameters)
        {
            if(requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                 var response  = new  DeleteSubscriptionResponses  ();

                var fullUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // With a null body nothing is serialized, so only URI and header building can
                // throw before the task is returned.
                var responseTask = _WebServiceUtility.CallAsync(fullUri, "DELETE", null, headerParams);

                return responseTask.ContinueWith( t => 
                    {
                        if(t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        using(var result = t.Result)
                        {
                            response.StatusCode = result.StatusCode;
                            statusCode = (int) result.StatusCode;

                            switch(statusCode)
                            {
                                // A 204 No Content response has no body to read; callers react to
                                // it through PerformIfResponseIs204.
                                case 204:
                                
                                    break;

                                case 404: // errorDataContract
                                    var error404 = result.ReadResponseAsString();
                                    if(error404 != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(error404);
                                        response.Response404 = deserialized;
                                        return response;
                                    }
                                    break;

                                case 500: // errorDataContract
                                    var error500 = result.ReadResponseAsString();
                                    if(error500 != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(error500);
                                        response.Response500 = deserialized;
                                        return response;
                                    }
                                    break;

                                case 400: // errorDataContract
                                    var error400 = result.ReadResponseAsString();
                                    if(error400 != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(error400);
                                        response.Response400 = deserialized;
                                        return response;
                                    }
                                    break;

                                case 401: // errorDataContract
                                    // As in CreateSubscription, the header is captured first, so
                                    // it is kept even when the error body turns out null.
                                    response.WWW_Authenticate = result.GetHeader("WWW-Authenticate");

                                    var error401 = result.ReadResponseAsString();
                                    if(error401 != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(error401);
                                        response.Response401 = deserialized;
                                        return response;
                                    }
                                    break;

                                case 410: // errorDataContract
                                    var error410 = result.ReadResponseAsString();
                                    if(error410 != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(error410);
                                        response.Response410 = deserialized;
                                        return response;
                                    }
                                    break;
                            }

                            // Reached for 204, for statuses outside the switch, and for error
                            // statuses whose body read returned null.
                            return response;
                        }
                    }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the path and headers for the PUT. SubscriptionId must be set before the object
        /// goes to CreateSubscription, because GetUri rejects null.
        /// </summary>
        public class  CreateSubscriptionRequestParameters
        {
            public string  SubscriptionId { get; set;}
    internal Uri GetUri(IWebServiceUtility webServiceUtility)
    {
            // The as cast turns a missing value and a non-string value alike into null, so both
            // raise the same ArgumentException naming sessionId.
            var sesParam0 = webServiceUtility.GetSessionParameter("sessionId") as string;
            if(sesParam0 == null)
            {
                throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            }
        var sessionIdString = sesParam0;


        var subscriptionId = SubscriptionId;
        // Only null is rejected. An empty string passes and yields a path that ends in a slash
        // after wrap-up-categories.
        if(subscriptionId == null)
        {
            throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
        }

        // Both values are percent-escaped so reserved characters stay inside one path segment. For
        // sessionId "s1" and SubscriptionId "a b/c", the path is
        // /icws/s1/messaging/subscriptions/configuration/wrap-up-categories/a%20b%2Fc.
        var uriFormat = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/wrap-up-categories/{1}", 
        Uri.EscapeDataString(sessionIdString),
        Uri.EscapeDataString(subscriptionId));

        // The relative path and the query string go to the utility, which forms the Uri that
        // CallAsync receives.
        return webServiceUtility.CreateUri(uriFormat, GetQueryString());
    }
    /// <summary>
    /// No query parameters are defined for this endpoint, so an empty string is always passed on.
    /// </summary>
    private string GetQueryString()
    {
        return string.Empty;
    }

    /// <summary>
    /// A new dictionary is built on each call. The token and cookie are copied from the session
    /// only when each is present as a string; otherwise its key is left out, so the result may be
    /// empty.
    /// </summary>
    internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
    {
        global::System.Collections.Generic.IDictionary<string, object> parameters = new global::System.Collections.Generic.Dictionary<string, object>();

        var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
        if(csrfToken != null)
        {
            parameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
        }

        var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
        if(cookie != null)
        {
            parameters["Cookie"] = cookie;
        }

        return parameters;
    }
        }

/// <summary>
/// Holds the outcome of one CreateSubscription call. The PerformIf methods each run their handler
/// only when StatusCode equals their code, so at most one of them fires for a given response. The
/// generic success, failure and default methods can fire alongside them.
/// </summary>
public class  CreateSubscriptionResponses 
{

        /// <summary>
        /// Filled only in the 401 branch, from the header of the same name; for every other status
        /// it stays null.
        /// </summary>
        public string WWW_Authenticate {get;internal set;}

        /// <summary>
        /// A null handler is ignored instead of throwing, as in every dispatch method here; the
        /// handler takes no argument because a 200 keeps no body.
        /// </summary>
        public void PerformIfResponseIs200(Action handler)
        {
            if(handler == null)
            {
                return;
            }
            
            if(StatusCode != HttpStatusCode.OK)
            {
                return;
            }
            handler();
        }
        /// <summary>
        /// Set only when a 404 arrived with a body the read returned; the 404 handler below
        /// receives null otherwise.
        /// </summary>
        internal  PELMEDEX.ICWS.Common.ErrorDataContract  Response404 {get;set;}
        public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
        {
            if(handler == null)
            {
                return;
            }
            
            if(StatusCode != HttpStatusCode.NotFound)
            {
                return;
            }
            handler(Response404);
        }
        /// <summary>
        /// Set only when a 500 arrived with a readable body; otherwise the handler gets null.
        /// </summary>
        internal  PELMEDEX.ICWS.Common.ErrorDataContract  Response500 {get;set;}
        public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
        {
            if(handler == null)
            {
                return;
            }
            
            if(StatusCode != HttpStatusCode.InternalServerError)
            {
                return;
            }
            handler(Response500);
        }
        internal  PELMEDEX.ICWS.Common.ErrorDataContract  Response400 {get;set;}
        public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
        {
            if(handler == null)
            {
                return;
            }
            
            if(StatusCode != HttpStatusCode.BadRequest)
            {
                return;
            }
            handler(Response400);
        }
        /// <summary>
        /// Set only for a 401 with a readable body; WWW_Authenticate is available to the handler
        /// either way.
        /// </summary>
        internal  PELMEDEX.ICWS.Common.ErrorDataContract  Response401 {get;set;}
        public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
        {
            if(handler == null)
            {
                return;
            }
            
            if(StatusCode != HttpStatusCode.Unauthorized)
            {
                return;
            }
            handler(Response401);
        }
        internal  PELMEDEX.ICWS.Common.ErrorDataContract  Response410 {get;set;}
        public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
        {
            if(handler == null)
            {
                return;
            }
            
            if(StatusCode != HttpStatusCode.Gone)
            {
                return;
            }
            handler(Response410);
        }

        /// <summary>
        /// Treats the whole 2xx range as success: 200 and 204 pass, while 199 and 300 do not.
        /// </summary>
        private bool IsSuccessStatusCode(HttpStatusCode statusCode)
        {
            var codeAsInt = (int) statusCode;
            return codeAsInt >= 200 && codeAsInt < 300;
        }

        /// <summary>
        /// Also fires for 2xx codes that have no method of their own, such as 201, which
        /// PerformDefault handles too.
        /// </summary>
        public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
        {
            if(handler == null)
            {
                return;
            }

            if(IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }

        /// <summary>
        /// Covers every non-2xx status, including those with their own methods, so a 404 runs both
        /// this handler and the PerformIfResponseIs404 handler.
        /// </summary>
        public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
        {
            if(handler == null)
            {
                return;
            }
            if(!IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }

        /// <summary>
        /// Fires only for statuses outside the six branches handled in CreateSubscription, such as
        /// 403 or 201, so it serves as the fallback next to the code-specific methods.
        /// </summary>
        public void PerformDefault(Action<HttpStatusCode> handler)
        {
            if(handler == null)
            {
                return;
            }

            if(StatusCode == HttpStatusCode.OK
                || StatusCode == HttpStatusCode.NotFound
                || StatusCode == HttpStatusCode.InternalServerError
                || StatusCode == HttpStatusCode.BadRequest
                || StatusCode == HttpStatusCode.Unauthorized
                || StatusCode == HttpStatusCode.Gone
                )
            {
                return;
            }
            handler(StatusCode);
        }

        /// <summary>
        /// Assigned from the HTTP result before the response is returned. A default-constructed
        /// instance holds 0, which the failure and default methods both treat as a match.
        /// </summary>
        public HttpStatusCode StatusCode {get;set;}

    }


		/// <summary>
		/// Holds the same path and header rules as the create parameters, but is used by
		/// DeleteSubscription. SubscriptionId must be non-null before the call.
		/// </summary>
		public class  DeleteSubscriptionRequestParameters 
		{
            public string  SubscriptionId { get; set;}
    internal Uri GetUri(IWebServiceUtility webServiceUtility)
    {
            // A missing or non-string session value becomes null here and raises an
            // ArgumentException naming sessionId.
            var sesParam0 = webServiceUtility.GetSessionParameter("sessionId") as string;
            if(sesParam0 == null)
            {
                throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            }
        var sessionIdString = sesParam0;


        var subscriptionId = SubscriptionId;
        if(subscriptionId == null)
        {
            throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
        }

        // The escaping matches the create path, so both operations address the same subscription
        // for the same SubscriptionId.
        var uriFormat = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/wrap-up-categories/{1}", 
        Uri.EscapeDataString(sessionIdString),
        Uri.EscapeDataString(subscriptionId));

        return webServiceUtility.CreateUri(uriFormat, GetQueryString());
    }
    private string GetQueryString()
    {
        return string.Empty;
    }

    /// <summary>
    /// Only string values present in the session are added, so missing token or cookie entries
    /// leave the dictionary without those keys.
    /// </summary>
    internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
    {
        global::System.Collections.Generic.IDictionary<string, object> parameters = new global::System.Collections.Generic.Dictionary<string, object>();

        var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
        if(csrfToken != null)
        {
            parameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
        }

        var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
        if(cookie != null)
        {
            parameters["Cookie"] = cookie;
        }

        return parameters;
    }
		}

/// <summary>
/// Has the same shape as CreateSubscriptionResponses, but success is 204, so the parameterless
/// handler belongs to 204 instead of 200.
/// </summary>
public class  DeleteSubscriptionResponses 
{

        public string WWW_Authenticate {get;internal set;}

        /// <summary>
        /// A delete that succeeds with 204 runs this handler and PerformOnSuccessResponse, but not
        /// PerformDefault.
        /// </summary>
        public void PerformIfResponseIs204(Action handler)
        {
            if(handler == null)
            {
                return;
            }
            
            if(StatusCode != HttpStatusCode.NoContent)
            {
                return;
            }
            handler();
        }
        /// <summary>
        /// Left null when a 404 came without a readable body, and that null is what the handler
        /// receives.
        /// </summary>
        internal  PELMEDEX.ICWS.Common.ErrorDataContract  Response404 {get;set;}
        public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
        {
            if(handler == null)
            {
                return;
            }
            
            if(StatusCode != HttpStatusCode.NotFound)
            {
                return;
            }
            handler(Response404);
        }
        internal  PELMEDEX.ICWS.Common.ErrorDataContract  Response500 {get;set;}
        public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
        {
            if(handler == null)
            {
                return;
            }
            
            if(StatusCode != HttpStatusCode.InternalServerError)
            {
                return;
            }
            handler(Response500);
        }
        internal  PELMEDEX.ICWS.Common.ErrorDataContract  Response400 {get;set;}
        public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
        {
            if(handler == null)
            {
                return;
            }
            
            if(StatusCode != HttpStatusCode.BadRequest)
            {
                return;
            }
            handler(Response400);
        }
        internal  PELMEDEX.ICWS.Common.ErrorDataContract  Response401 {get;set;}
        public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
        {
            if(handler == null)
            {
                return;
            }
            
            if(StatusCode != HttpStatusCode.Unauthorized)
            {
                return;
            }
            handler(Response401);
        }
        internal  PELMEDEX.ICWS.Common.ErrorDataContract  Response410 {get;set;}
        public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
        {
            if(handler == null)
            {
                return;
            }
            
            if(StatusCode != HttpStatusCode.Gone)
            {
                return;
            }
            handler(Response410);
        }

        /// <summary>
        /// Uses the same 2xx range as the create responses: 204 counts as success here.
        /// </summary>
        private bool IsSuccessStatusCode(HttpStatusCode statusCode)
        {
            var codeAsInt = (int) statusCode;
            return codeAsInt >= 200 && codeAsInt < 300;
        }

        public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
        {
            if(handler == null)
            {
                return;
            }

            if(IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }

        public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
        {
            if(handler == null)
            {
                return;
            }
            if(!IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }

        public void PerformDefault(Action<HttpStatusCode> handler)
        {
            if(handler == null)
            {
                return;
            }

            // 200 is not in this list, so a 200 from the delete reaches both the default handler
            // and the success handler.
            if(StatusCode == HttpStatusCode.NoContent
                || StatusCode == HttpStatusCode.NotFound
                || StatusCode == HttpStatusCode.InternalServerError
                || StatusCode == HttpStatusCode.BadRequest
                || StatusCode == HttpStatusCode.Unauthorized
                || StatusCode == HttpStatusCode.Gone
                )
            {
                return;
            }
            handler(StatusCode);
        }

        /// <summary>
        /// Assigned by DeleteSubscription before the response is returned; a default value of 0
        /// counts as a failure and a default case.
        /// </summary>
        public HttpStatusCode StatusCode {get;set;}

    }


    }
}
