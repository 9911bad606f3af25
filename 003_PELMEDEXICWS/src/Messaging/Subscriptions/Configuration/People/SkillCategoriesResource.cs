/*
 * Sends PUT and DELETE calls for one skill-categories subscription under the current session and
 * wraps each HTTP reply in a response object that callers query through handlers. Each operation
 * builds its URI and headers from a nested request-parameters object, which reads "sessionId", the
 * CSRF token and the cookie from the injected IWebServiceUtility. The call goes through CallAsync,
 * and a continuation copies the status code into the response object and, for 400, 401, 404, 410
 * and 500, parses the body into an ErrorDataContract. Callers then invoke the Perform methods,
 * each of which runs its handler only when the stored status matches. The injected utility is the
 * only state shared across calls.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
    /// <summary>
    /// Resource client for the skill-categories subscription path; each public method returns a
    /// task that completes once the reply has been read and turned into a response object.
    /// </summary>
    public class SkillCategoriesResource : IResource
    {
        /// <summary>
        /// Shared by both operations, both for making the HTTP call and for reading session values
        /// while building the URI and headers.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given; every later call goes through it, including session
        /// lookups done inside the request-parameters objects.
        /// </summary>
        public SkillCategoriesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
                
        
        /// <summary>
        /// Starts the subscription with a PUT of the JSON-serialized request and returns a task of
        /// CreateSubscriptionResponses; argument and URI errors are thrown synchronously, while
        /// transport faults surface through the returned task.
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, ConfigObjectSubscriptionDataContract request)
        {
        if (requestParameters == null)
        {
            throw new ArgumentNullException("requestParameters");
        }
        // The cast to object makes this a reference comparison, so any == operator overloaded on
        // the data contract type is not used.
        if ((object)request == null)
        {
            throw new ArgumentNullException("request");
        }

            // Written inside the continuation with the integer form of the status, which is the
            // value the switch dispatches on.
            var statusCode = -1;
            // The catch only rethrows, so ArgumentException from GetUri or ArgumentNullException
            // above reaches the caller directly and not wrapped in a task.
            try
            {
                // Created before the call so the continuation closure can fill it in and return
                // the same instance as the task result.
                var responses = new CreateSubscriptionResponses();
                // Throws ArgumentException before any network traffic when the session has no
                // string "sessionId" or SubscriptionId is null.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, Object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request body is the JSON text of the data contract; the verb is PUT.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                // ExecuteSynchronously on the default scheduler lets the mapping run on the thread
                // that completed the call, and CancellationToken.None means the continuation is
                // never skipped by cancellation.
                return task.ContinueWith(t =>
                                             {
                                                 // A faulted call rethrows its AggregateException, so
                                                 // the returned task faults too; if the call was
                                                 // canceled rather than faulted, reading t.Result
                                                 // below throws instead.
                                                 if (t.IsFaulted)
                                                 {
                                                     throw t.Exception ?? new Exception("Unable to execute web service call");
                                                 }
                                                 // The response is disposed when this block ends, so
                                                 // the body and headers must be read here and not
                                                 // later by the caller.
                                                 using (var response = t.Result)
                                                 {
                                                     // Stored for every status, including ones the switch
                                                     // does not handle, so the Perform methods can always
                                                     // dispatch on it.
                                                     responses.StatusCode = response.StatusCode;
                                                     statusCode = (Int32)response.StatusCode;
                                                     switch (statusCode)
                                                     {
                                                         case 404:
                                                             // When the body reads as null no parse is attempted
                                                             // and Response404 stays null, so a 404 handler can
                                                             // receive null.
                                                             var errorDataContract404 = response.ReadResponseAsString();
                                                             if (errorDataContract404 != null)
                                                             {
                                                                 var response404 = ErrorDataContract.CreateFromJson(errorDataContract404);
                                                                 responses.Response404 = response404;
                                                             }
                                                             return responses;
                                                         case 500:
                                                             var errorDataContract500 = response.ReadResponseAsString();
                                                             if (errorDataContract500 != null)
                                                             {
                                                                 var response500 = ErrorDataContract.CreateFromJson(errorDataContract500);
                                                                 responses.Response500 = response500;
                                                             }
                                                             return responses;
                                                         case 400:
                                                             var errorDataContract400 = response.ReadResponseAsString();
                                                             if (errorDataContract400 != null)
                                                             {
                                                                 var response400 = ErrorDataContract.CreateFromJson(errorDataContract400);
                                                                 responses.Response400 = response400;
                                                             }
                                                             return responses;
                                                         case 401:
                                                             // Only the 401 branch reads the WWW-Authenticate
                                                             // header; for every other status WWW_Authenticate is
                                                             // left null.
                                                             responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                                             var errorDataContract401 = response.ReadResponseAsString();
                                                             if (errorDataContract401 != null)
                                                             {
                                                                 var response401 = ErrorDataContract.CreateFromJson(errorDataContract401);
                                                                 responses.Response401 = response401;
                                                             }
                                                             return responses;
                                                         case 410:
                                                             var errorDataContract410 = response.ReadResponseAsString();
                                                             if (errorDataContract410 != null)
                                                             {
                                                                 var response410 = ErrorDataContract.CreateFromJson(errorDataContract410);
                                                                 responses.Response410 = response410;
                                                             }
                                                             return responses;
                                                         // 200 and any status not listed above return with
                                                         // only StatusCode set; the body is not read.
                                                         default:
                                                             return responses;
                                                     }
                                                 }
                                             }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // A bare throw rethrows the original exception with its stack trace unchanged.
                throw;
            }
        }        
        /// <summary>
        /// Removes the subscription with a DELETE that has no body; the status mapping is the same
        /// as for the PUT, with 204 falling through to the default branch.
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
        if (requestParameters == null)
        {
            throw new ArgumentNullException("requestParameters");
        }

            // Integer form of the reply's status, assigned in the continuation and used only for
            // the switch.
            var statusCode = -1;
            try
            {
                var responses = new DeleteSubscriptionResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, Object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Null is passed as the body because a DELETE sends no payload.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                return task.ContinueWith(t =>
                                             {
                                                 // Propagates a transport fault so the returned task
                                                 // completes as faulted and not with a response
                                                 // object.
                                                 if (t.IsFaulted)
                                                 {
                                                     throw t.Exception ?? new Exception("Unable to execute web service call");
                                                 }
                                                 // Disposing here means the error bodies and the
                                                 // WWW-Authenticate header can only be read inside
                                                 // this block.
                                                 using (var response = t.Result)
                                                 {
                                                     responses.StatusCode = response.StatusCode;
                                                     statusCode = (Int32)response.StatusCode;
                                                     switch (statusCode)
                                                     {
                                                         case 404:
                                                             var errorDataContract404 = response.ReadResponseAsString();
                                                             if (errorDataContract404 != null)
                                                             {
                                                                 var response404 = ErrorDataContract.CreateFromJson(errorDataContract404);
                                                                 responses.Response404 = response404;
                                                             }
                                                             return responses;
                                                         case 500:
                                                             var errorDataContract500 = response.ReadResponseAsString();
                                                             if (errorDataContract500 != null)
                                                             {
                                                                 var response500 = ErrorDataContract.CreateFromJson(errorDataContract500);
                                                                 responses.Response500 = response500;
                                                             }
                                                             return responses;
                                                         case 400:
                                                             var errorDataContract400 = response.ReadResponseAsString();
                                                             if (errorDataContract400 != null)
                                                             {
                                                                 var response400 = ErrorDataContract.CreateFromJson(errorDataContract400);
                                                                 responses.Response400 = response400;
                                                             }
                                                             return responses;
                                                         case 401:
                                                             // As with create, the authentication challenge
                                                             // header is kept only for 401 responses.
                                                             responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                                             var errorDataContract401 = response.ReadResponseAsString();
                                                             if (errorDataContract401 != null)
                                                             {
                                                                 var response401 = ErrorDataContract.CreateFromJson(errorDataContract401);
                                                                 responses.Response401 = response401;
                                                             }
                                                             return responses;
                                                         case 410:
                                                             var errorDataContract410 = response.ReadResponseAsString();
                                                             if (errorDataContract410 != null)
                                                             {
                                                                 var response410 = ErrorDataContract.CreateFromJson(errorDataContract410);
                                                                 responses.Response410 = response410;
                                                             }
                                                             return responses;
                                                         // 204 lands here too; nothing else needs reading for
                                                         // it, since PerformIfResponseIs204 needs only
                                                         // StatusCode.
                                                         default:
                                                             return responses;
                                                     }
                                                 }
                                             }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }                

        /// <summary>
        /// Supplies the URI and headers for the PUT; SubscriptionId must be set before the call or
        /// GetUri throws.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            /// <summary>
            /// Required and placed as the last path segment after escaping.
            /// </summary>
            public String SubscriptionId { get; set; }
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {                
                // The "as" cast treats a session value that is present but not a string the same
                // as a missing one, and both produce the ArgumentException below.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
            
                var subscriptionId = SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                // Both segments are escaped, so for example a subscription id "x/y" becomes
                // "x%2Fy" and stays a single path segment instead of adding one.
                var encodedPath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/skill-categories/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
                // The query string is always empty here, so the URI is made from the path alone.
                return webServiceUtility.CreateUri(encodedPath, GetQueryString());
            }

            /// <summary>
            /// Each header is added only when the session holds a string value for it; with neither
            /// value present the result is an empty dictionary, not null.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string, object>();
                var token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if (token != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = token;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (cookie != null)
                {
                    parameters["Cookie"] = cookie;
                }
                return parameters;
            }
            
            /// <summary>
            /// Nothing is appended, so this always returns an empty string.
            /// </summary>
            private String GetQueryString()
            {
                var queryParameters = new StringBuilder();
                return queryParameters.ToString();
            }
        }

        /// <summary>
        /// Same URI and header rules as the create parameters, applied to the DELETE call.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            public String SubscriptionId { get; set; }
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {                
                // A missing or non-string "sessionId" aborts the delete before any request is
                // sent.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
            
                var subscriptionId = SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                // Same path as the PUT, so create and delete target one subscription resource by
                // id.
                var encodedPath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/skill-categories/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(encodedPath, GetQueryString());
            }

            /// <summary>
            /// Reads the CSRF token and cookie from the session and adds each only when it is
            /// present as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string, object>();
                var token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if (token != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = token;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (cookie != null)
                {
                    parameters["Cookie"] = cookie;
                }
                return parameters;
            }
            
            /// <summary>
            /// Returns an empty string, as no query parameters are defined for this call.
            /// </summary>
            private String GetQueryString()
            {
                var queryParameters = new StringBuilder();
                return queryParameters.ToString();
            }
        }


        /// <summary>
        /// Holds the outcome of the PUT; callers typically chain several Perform calls, and each
        /// one checks StatusCode itself, so the order of the calls does not matter.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            
            /// <summary>
            /// Set only when the reply status was 401; null otherwise.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
        
            
            
            /// <summary>
            /// Runs the handler with no argument only for 200, the sole status treated as a
            /// specific success case for create.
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
            /// Filled only for a 404 whose body read as non-null; otherwise null is passed to the
            /// handler.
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
            /// Treats the whole 2xx range as success: 204 gives true, while 199 and 301 give false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatusCode = (int)statusCode;
                return (intStatusCode >= 200 && intStatusCode < 300);
            }
            
            /// <summary>
            /// Runs for any 2xx, so a 200 reply triggers both this and PerformIfResponseIs200.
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
            /// The complement of PerformOnSuccessResponse: for a given status exactly one of the
            /// two runs, provided both handlers are non-null.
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
            /// Catches statuses that have no dedicated handler; for example 403 or 201 reach the
            /// handler, while 200 or 410 return without calling it.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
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
            /// Assigned by the resource from the reply; until then it is default(HttpStatusCode),
            /// numeric 0, which matches no specific handler, counts as failure, and reaches
            /// PerformDefault.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }


        /// <summary>
        /// Holds the outcome of the DELETE, laid out like the create responses but with 204 as the
        /// specific success status.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            
            /// <summary>
            /// Non-null only after a 401 reply that carried the header.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
        
                    
            
            /// <summary>
            /// Runs only for 204; a 200 reply would not reach this handler, and PerformDefault
            /// handles it instead.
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
            /// May be null when the 404 body could not be read.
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
            /// Same 2xx rule as for create, so 204 counts as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatusCode = (int)statusCode;
                return (intStatusCode >= 200 && intStatusCode < 300);
            }
            
            /// <summary>
            /// For a 204 this runs alongside PerformIfResponseIs204.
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
            /// Runs for every status outside 200-299, including 0 when StatusCode was never set.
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
            /// The excluded list swaps 200 for 204, so for delete a 200 reply is passed to this
            /// handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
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
            /// Set from the reply by DeleteSubscription before the task completes.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
    }
}
