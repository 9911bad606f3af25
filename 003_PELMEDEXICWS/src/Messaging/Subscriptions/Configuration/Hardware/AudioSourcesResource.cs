using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.Hardware
{
    /// <summary>
    /// A resource that provides configuration notifications
    /// </summary>
    public class AudioSourcesResource : IResource
    {
        /// <summary>
        /// The implementation class for making requests and returning responses
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Constructor that takes an <see cref="IWebServiceUtility" /> implementation for making requests
        /// </summary>
        public AudioSourcesResource(IWebServiceUtility webServiceUtility)
        {
            // The utility is stored without a null check. Every request dereferences it in GetUri
            // first, so it must be non-null before any call.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Represents the parameters for making a request to the <see cref="AudioSourcesResource.CreateSubscription" /> method.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {               
            /// <summary>
            /// Required: null makes GetUri throw. The value is inserted as one escaped path
            /// segment.
            /// </summary>
            public string SubscriptionId {get; set; }
        
            /// <summary>
            /// 
            /// Gets the Uri represented by these parameters
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A session value that is present but not a string counts as missing because of
                // the as cast, and throws the same ArgumentException.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // Only null is rejected. An empty string passes and yields a path that ends in a
                // slash.
                var subscriptionId = SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                
                // Each value is escaped as a single path segment, so an id of "a/b" becomes
                // "a%2Fb" and cannot add path levels. InvariantCulture keeps the formatting
                // independent of the thread culture.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/audio-sources/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
        
            /// <summary>
            /// Because of the way the PELMEDEX.WebServices.Core.IWebServiceUtility and PELMEDEX.WebServices.Core.IWebServiceUtility
            /// classes are written, we can't pass query string parameters in the Uri given to those classes.  Instead, we have to pass
            /// them in the dictionary along with the headers.  So we've override our default Uri building code to return just the path
            /// and require that the query string parameters be returned from this method so that they can be passed along to the web
            /// service utility separately.
            /// </summary>
            private string GetQueryString()
            {
                // Always empty: this request has no query parameters, so CreateUri receives only
                // the path.
                return string.Empty;
            }
        
            /// <summary>
            /// 
            /// Gets the headers represented by these parameters
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A new dictionary is built on every call, so callers may change it without
                // affecting later requests.
                var headerParameters = new Dictionary<string, object>();
        
                // The CSRF token and cookie are optional: when a value is absent or not a string
                // the header is left out, not sent empty. The header names match the session
                // parameter names.
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                
                // The cookie is forwarded as a raw string and is not parsed or merged.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
        
                return headerParameters;
            }
            
        }
        
        /// <summary>
        /// Represents the parameters for making a request to the <see cref="AudioSourcesResource.DeleteSubscription" /> method.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {               
            /// <summary>
            /// Required: null makes GetUri throw. It names the subscription to cancel.
            /// </summary>
            public string SubscriptionId {get; set; }
        
            /// <summary>
            /// 
            /// Gets the Uri represented by these parameters
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A non-string session value counts as missing, as in the create parameters.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // Only null is rejected. An empty id yields a path ending in a slash.
                var subscriptionId = SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                
                // Escaped the same way as for create, so "a/b" becomes "a%2Fb". Create and delete
                // build the same path for the same session and subscription id.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/audio-sources/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
        
            /// <summary>
            /// Because of the way the PELMEDEX.WebServices.Core.IWebServiceUtility and PELMEDEX.WebServices.Core.IWebServiceUtility
            /// classes are written, we can't pass query string parameters in the Uri given to those classes.  Instead, we have to pass
            /// them in the dictionary along with the headers.  So we've override our default Uri building code to return just the path
            /// and require that the query string parameters be returned from this method so that they can be passed along to the web
            /// service utility separately.
            /// </summary>
            private string GetQueryString()
            {
                // Always empty: delete has no query parameters.
                return string.Empty;
            }
        
            /// <summary>
            /// 
            /// Gets the headers represented by these parameters
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A fresh dictionary is built per call, as for create.
                var headerParameters = new Dictionary<string, object>();
        
                // Same optional-header rule as for create: absent or non-string values are left
                // out of the dictionary.
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
        
                return headerParameters;
            }
            
        }
        
        /// <summary>
        /// A resource that provides configuration notifications
        /// 
        /// Represents all of the responses that can be returned from a request to the <see cref="AudioSourcesResource.CreateSubscription" /> method.
        /// Because some of the responses may have varying headers and response bodies, the class contains getters and setters for each specific
        /// case, as well as utility methods for easily interacting differently based on the possbible response codes.
        /// </summary>
        public class CreateSubscriptionResponses
        {
        
            /// <summary>
            /// 
            /// If the response code is <see cref="System.Net.HttpStatusCode.OK" />, the handler passed to this method will be invoked.
            /// </summary>
            /// <param name="handler">An <see cref="System.Action" /> to invoke if the response code is <see cref="System.Net.HttpStatusCode.OK" /></param>
            public void PerformIfResponseIs200(Action handler)    
            {
                // A null handler is ignored rather than rejected, so the handlers can be chained
                // without null checks. The same holds for every PerformIf method.
                if (handler == null)
                {
                    return;
                }
                    
                if (StatusCode == HttpStatusCode.OK)
                {
                    handler();
                }  
            }

            
            /// <summary>
            /// If the response code is
            /// 401     Represents a bad user session.  Contains a WWW-Authenticate header that must be returned to the server on the next login attempt.
            ///  -      <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> contains more information about the error.
            ///  
            /// The WWW-Authenticate header is available through this property.
            /// 
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// If the response code is
            /// 404 The requested resource could not be found.
            ///  -      <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> contains more information about the error.
            ///  
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// 
            /// If the response code is <see cref="System.Net.HttpStatusCode.NotFound" />, the handler passed to this method will be invoked.
            /// </summary>
            /// <param name="handler">An <see cref="System.Action" /> to invoke if the response code is <see cref="System.Net.HttpStatusCode.NotFound" /></param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)    
            {
                if (handler == null)
                {
                    return;
                }
                    
                if (StatusCode == HttpStatusCode.NotFound)
                {
                    // The argument is null when the 404 came without a body.
                    handler(Response404);
                }  
            }
            
            /// <summary>
            /// If the response code is
            /// 500 An unrecoverable error occurred on the server in response to this request
            ///  -      <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> contains more information about the error.
            ///  
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// 
            /// If the response code is <see cref="System.Net.HttpStatusCode.InternalServerError" />, the handler passed to this method will be invoked.
            /// </summary>
            /// <param name="handler">An <see cref="System.Action" /> to invoke if the response code is <see cref="System.Net.HttpStatusCode.InternalServerError" /></param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)    
            {
                if (handler == null)
                {
                    return;
                }
                    
                if (StatusCode == HttpStatusCode.InternalServerError)
                {
                    // The argument is null when the 500 came without a body.
                    handler(Response500);
                }  
            }
            
            /// <summary>
            /// If the response code is
            /// 400 Invalid input
            ///  -      <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> contains more information about the error.
            ///  
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// 
            /// If the response code is <see cref="System.Net.HttpStatusCode.BadRequest" />, the handler passed to this method will be invoked.
            /// </summary>
            /// <param name="handler">An <see cref="System.Action" /> to invoke if the response code is <see cref="System.Net.HttpStatusCode.BadRequest" /></param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)    
            {
                if (handler == null)
                {
                    return;
                }
                    
                if (StatusCode == HttpStatusCode.BadRequest)
                {
                    // The argument is null when the 400 came without a body.
                    handler(Response400);
                }  
            }

            /// <summary>
            /// If the response code is
            /// 401     Represents a bad user session.  Contains a WWW-Authenticate header that must be returned to the server on the next login attempt.
            ///  -      <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> contains more information about the error.
            ///  
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// 
            /// If the response code is <see cref="System.Net.HttpStatusCode.Unauthorized" />, the handler passed to this method will be invoked.
            /// </summary>
            /// <param name="handler">An <see cref="System.Action" /> to invoke if the response code is <see cref="System.Net.HttpStatusCode.Unauthorized" /></param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)    
            {
                if (handler == null)
                {
                    return;
                }
                    
                if (StatusCode == HttpStatusCode.Unauthorized)
                {
                    // The argument is null when the body was missing. The header stays on
                    // WWW_Authenticate.
                    handler(Response401);
                }  
            }

            /// <summary>
            /// If the response code is
            /// 410 Represents a user session that has been served.  This session can not receive any more requests.
            ///  -      <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> contains more information about the error.
            ///  
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// 
            /// If the response code is <see cref="System.Net.HttpStatusCode.Gone" />, the handler passed to this method will be invoked.
            /// </summary>
            /// <param name="handler">An <see cref="System.Action" /> to invoke if the response code is <see cref="System.Net.HttpStatusCode.Gone" /></param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)    
            {
                if (handler == null)
                {
                    return;
                }
                    
                if (StatusCode == HttpStatusCode.Gone)
                {
                    // The argument is null when the 410 came without a body.
                    handler(Response410);
                }  
            }

            /// <summary>
            /// Simple definition of success - 200 range.
            /// </summary>
            /// <param name="statusCode">HTTPStatus code</param>
            /// <returns>Whether the response code was in the 200-range</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int) statusCode;
                // The range is half-open at 300, so 204 counts as success and 304 as failure. A
                // StatusCode never set is 0, which counts as failure.
                return (statusCodeAsInt >= 200) && (statusCodeAsInt < 300);
            }

            /// <summary>
            /// Simple helper to perform the given handler on every 200-range response.
            /// </summary>
            /// <param name="handler">Method that handles 200-range responses</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // More than one helper can fire for one response. For example, 200 triggers both
                // this handler and PerformIfResponseIs200.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Simple helper to perform the given handler on every non-200-range response.
            /// </summary>
            /// <param name="handler">Method that handles non-200-range responses</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Every code outside 200 to 299 reaches this handler, including the ones that also
                // have their own PerformIf method.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// This method accepts an <see cref="System.Action" /> that will perform an arbitrary action based on the response code of
            /// <see cref="System.Net.HttpStatusCode" />.  This action will be performed if the response code is not any of the defined response codes.
            /// </summary>
            /// <param name="handler">The code to execute if the response code is not any of the defined response codes.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Only the six codes with their own PerformIf method are excluded. Any other
                // success code, such as 201, still reaches the default handler, as does 403.
                if (StatusCode == global::System.Net.HttpStatusCode.OK ||
                    StatusCode == global::System.Net.HttpStatusCode.NotFound ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                
                handler(StatusCode);
            }

            /// <summary>
            /// Set by CreateSubscription from the response. Every helper decides from this value
            /// alone, so changing it after the fact changes which handlers run.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }



        /// <summary>
        /// A resource that provides configuration notifications
        /// 
        /// Represents all of the responses that can be returned from a request to the <see cref="AudioSourcesResource.DeleteSubscription" /> method.
        /// Because some of the responses may have varying headers and response bodies, the class contains getters and setters for each specific
        /// case, as well as utility methods for easily interacting differently based on the possbible response codes.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
        
            /// <summary>
            /// 
            /// If the response code is <see cref="System.Net.HttpStatusCode.NoContent" />, the handler passed to this method will be invoked.
            /// </summary>
            /// <param name="handler">An <see cref="System.Action" /> to invoke if the response code is <see cref="System.Net.HttpStatusCode.NoContent" /></param>
            public void PerformIfResponseIs204(Action handler)    
            {
                if (handler == null)
                {
                    return;
                }
                    
                if (StatusCode == HttpStatusCode.NoContent)
                {
                    handler();
                }  
            }

            
            /// <summary>
            /// If the response code is
            /// 401     Represents a bad user session.  Contains a WWW-Authenticate header that must be returned to the server on the next login attempt.
            ///  -      <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> contains more information about the error.
            ///  
            /// The WWW-Authenticate header is available through this property.
            /// 
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// If the response code is
            /// 404 The requested resource could not be found.
            ///  -      <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> contains more information about the error.
            ///  
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// 
            /// If the response code is <see cref="System.Net.HttpStatusCode.NotFound" />, the handler passed to this method will be invoked.
            /// </summary>
            /// <param name="handler">An <see cref="System.Action" /> to invoke if the response code is <see cref="System.Net.HttpStatusCode.NotFound" /></param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)    
            {
                if (handler == null)
                {
                    return;
                }
                    
                if (StatusCode == HttpStatusCode.NotFound)
                {
                    // The argument is null when the 404 had no body.
                    handler(Response404);
                }  
            }
            
            /// <summary>
            /// If the response code is
            /// 500 An unrecoverable error occurred on the server in response to this request
            ///  -      <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> contains more information about the error.
            ///  
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// 
            /// If the response code is <see cref="System.Net.HttpStatusCode.InternalServerError" />, the handler passed to this method will be invoked.
            /// </summary>
            /// <param name="handler">An <see cref="System.Action" /> to invoke if the response code is <see cref="System.Net.HttpStatusCode.InternalServerError" /></param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)    
            {
                if (handler == null)
                {
                    return;
                }
                    
                if (StatusCode == HttpStatusCode.InternalServerError)
                {
                    // The argument is null when the 500 had no body.
                    handler(Response500);
                }  
            }
            
            /// <summary>
            /// If the response code is
            /// 400 Invalid input
            ///  -      <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> contains more information about the error.
            ///  
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// 
            /// If the response code is <see cref="System.Net.HttpStatusCode.BadRequest" />, the handler passed to this method will be invoked.
            /// </summary>
            /// <param name="handler">An <see cref="System.Action" /> to invoke if the response code is <see cref="System.Net.HttpStatusCode.BadRequest" /></param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)    
            {
                if (handler == null)
                {
                    return;
                }
                    
                if (StatusCode == HttpStatusCode.BadRequest)
                {
                    // The argument is null when the 400 had no body.
                    handler(Response400);
                }  
            }

            /// <summary>
            /// If the response code is
            /// 401     Represents a bad user session.  Contains a WWW-Authenticate header that must be returned to the server on the next login attempt.
            ///  -      <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> contains more information about the error.
            ///  
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// 
            /// If the response code is <see cref="System.Net.HttpStatusCode.Unauthorized" />, the handler passed to this method will be invoked.
            /// </summary>
            /// <param name="handler">An <see cref="System.Action" /> to invoke if the response code is <see cref="System.Net.HttpStatusCode.Unauthorized" /></param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)    
            {
                if (handler == null)
                {
                    return;
                }
                    
                if (StatusCode == HttpStatusCode.Unauthorized)
                {
                    // The argument is null when the body was missing. WWW_Authenticate is read
                    // separately.
                    handler(Response401);
                }  
            }

            /// <summary>
            /// If the response code is
            /// 410 Represents a user session that has been served.  This session can not receive any more requests.
            ///  -      <see cref="PELMEDEX.ICWS.Common.ErrorDataContract" /> contains more information about the error.
            ///  
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// 
            /// If the response code is <see cref="System.Net.HttpStatusCode.Gone" />, the handler passed to this method will be invoked.
            /// </summary>
            /// <param name="handler">An <see cref="System.Action" /> to invoke if the response code is <see cref="System.Net.HttpStatusCode.Gone" /></param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)    
            {
                if (handler == null)
                {
                    return;
                }
                    
                if (StatusCode == HttpStatusCode.Gone)
                {
                    // The argument is null when the 410 had no body.
                    handler(Response410);
                }  
            }

            /// <summary>
            /// Simple definition of success - 200 range.
            /// </summary>
            /// <param name="statusCode">HTTPStatus code</param>
            /// <returns>Whether the response code was in the 200-range</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int) statusCode;
                // 200 to 299 inclusive counts as success. For example 204 succeeds, while 301 and
                // an unset 0 fail.
                return (statusCodeAsInt >= 200) && (statusCodeAsInt < 300);
            }

            /// <summary>
            /// Simple helper to perform the given handler on every 200-range response.
            /// </summary>
            /// <param name="handler">Method that handles 200-range responses</param>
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
            /// Simple helper to perform the given handler on every non-200-range response.
            /// </summary>
            /// <param name="handler">Method that handles non-200-range responses</param>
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
            /// This method accepts an <see cref="System.Action" /> that will perform an arbitrary action based on the response code of
            /// <see cref="System.Net.HttpStatusCode" />.  This action will be performed if the response code is not any of the defined response codes.
            /// </summary>
            /// <param name="handler">The code to execute if the response code is not any of the defined response codes.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Here 204 replaces 200 in the excluded set, so for delete a 200 reaches the
                // default handler while a 204 does not.
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent ||
                    StatusCode == global::System.Net.HttpStatusCode.NotFound ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                
                handler(StatusCode);
            }

            /// <summary>
            /// Set by DeleteSubscription from the response. All helpers decide from this value
            /// alone.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }



        /// 
        /// Creates configuration notification subscriptions
        /// 
        /// <param name="request">
        /// A <see cref="PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract" /> containing the subscription details
        /// </param>
        /// <param name="requestParameters">
        /// A <see cref="CreateSubscriptionRequestParameters" /> containing the required parameters
        /// </param>
        /// <returns>
        /// The server response as a <see cref="Task.TResult" /> result in a <see cref="Task" />
        /// Represents all of the possible responses that can be returned from this method.
        /// Because some of the responses may have varying headers and response bodies, the class contains getters and setters for each specific
        /// case, as well as utility methods for easily interacting differently based on the possbible response codes.

        /// </returns>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request)
        { 
            // Both checks run synchronously and throw before any URI is built or any request is
            // sent.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            
            // Captured by the continuation lambda and written there once the response arrives. The
            // -1 marks "no response read yet".
            var statusCode = -1;

            try
            {
                // A new responses object per call, filled in by the continuation and returned as
                // the task result.
                var responses = new CreateSubscriptionResponses();
                // GetUri and GetHeaderParameters run before the request is sent, so a missing
                // sessionId or SubscriptionId throws ArgumentException straight out of this method
                // instead of producing a faulted task. Callers need both a try/catch and task
                // fault handling.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
        
                // PUT carries the subscription as a JSON body built from request. Both arguments
                // are checked above, so the body is never built from null.
                var responseTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

                // ExecuteSynchronously lets the continuation run on the thread that completed the
                // request task, and TaskScheduler.Default keeps it off any captured UI context.
                // Code that continues on the returned task must not assume it runs on the caller's
                // thread.
                return responseTask
                    .ContinueWith(t =>
                        {
                            if (t.IsFaulted)
                            {
                                // The continuation throws here, so the task returned to the caller
                                // becomes faulted instead of yielding a responses object.
                                // t.Exception is already an AggregateException, so callers that
                                // wait or read Result see it nested inside a second
                                // AggregateException and must unwrap it twice to reach the
                                // transport error.
                                throw t.Exception ?? new Exception("Unable to execute web service call");
                            }
                            
                            // A cancelled antecedent is not faulted, so it gets past the check
                            // above; t.Result then throws an AggregateException around a
                            // TaskCanceledException, and that also faults the returned task. The
                            // using block disposes the response when the switch finishes, so the
                            // body and headers must be read inside it and nothing may hold on to
                            // the response afterwards.
                            using (var response = t.Result)
                            {
                                responses.StatusCode = response.StatusCode;
                                statusCode = (int) response.StatusCode;
                                switch (statusCode)
                                {
                                    case 404:
                                        {                            
                                            var responseContent = response.ReadResponseAsString();                                    
                                            // When the body is null, break leaves the switch and
                                            // reaches the final return below, so the caller still
                                            // gets a responses object with StatusCode set but
                                            // Response404 left null. A 404 handler must therefore
                                            // accept a null argument.
                                            if (responseContent == null) break;                                                                            
                                            var  response404 = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response404 = response404;
                                        }
                                        return responses;
                                        
                                    case 500:
                                        {                            
                                            var responseContent = response.ReadResponseAsString();                                    
                                            // Same null-body rule as the 404 case: break falls
                                            // through to the final return with Response500 left
                                            // null.
                                            if (responseContent == null) break;                                                                            
                                            var  response500 = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response500 = response500;
                                        }
                                        return responses;
                                        
                                    case 400:
                                        {                            
                                            var responseContent = response.ReadResponseAsString();                                    
                                            // Same null-body rule: break reaches the final return
                                            // with Response400 left null.
                                            if (responseContent == null) break;                                                                            
                                            var  response400 = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response400 = response400;
                                        }
                                        return responses;
                                        
                                    case 401:
                                        {       
                                            // The header is read before the body, so
                                            // WWW_Authenticate is filled even when the body is
                                            // null and the break below skips the error contract.
                                            // It is null if the server sent no such header.
                                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");                             
                                            var responseContent = response.ReadResponseAsString();                                    
                                            // Same null-body rule: break reaches the final return
                                            // with Response401 left null, while WWW_Authenticate
                                            // keeps whatever was read above.
                                            if (responseContent == null) break;                                                                            
                                            var  response401 = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response401 = response401;
                                        }
                                        return responses;
                                        
                                    case 410:
                                        {                            
                                            var responseContent = response.ReadResponseAsString();                                    
                                            // Same null-body rule: break reaches the final return
                                            // with Response410 left null.
                                            if (responseContent == null) break;                                                                            
                                            var  response410 = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response410 = response410;
                                        }
                                        return responses;
                                        
                                }
                                
                                // Every code not listed above arrives here, including 200, with
                                // only StatusCode set. Callers tell the outcomes apart through
                                // StatusCode and the PerformIf helpers.
                                return responses;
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
        /// 
        /// Cancels a previously created subscription
        /// 
        /// <param name="requestParameters">
        /// A <see cref="DeleteSubscriptionRequestParameters" /> containing the required parameters
        /// </param>
        /// <returns>
        /// The server response as a <see cref="Task.TResult" /> result in a <see cref="Task" />
        /// Represents all of the possible responses that can be returned from this method.
        /// Because some of the responses may have varying headers and response bodies, the class contains getters and setters for each specific
        /// case, as well as utility methods for easily interacting differently based on the possbible response codes.

        /// </returns>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        { 
            // Checked synchronously, so no request is sent without parameters.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            var statusCode = -1;

            try
            {
                // A new responses object per call, filled in only by the continuation.
                var responses = new DeleteSubscriptionResponses();
                // Missing sessionId or SubscriptionId throws ArgumentException synchronously here,
                // before any request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
        
                // DELETE sends no body. Only the path and the session headers identify the
                // subscription.
                var responseTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

                // Same scheduling as CreateSubscription: the continuation runs synchronously on
                // the completing thread under the default scheduler, never on a captured context.
                return responseTask
                    .ContinueWith(t =>
                        {
                            if (t.IsFaulted)
                            {
                                // Throwing faults the returned task. Callers see the transport
                                // error nested inside two AggregateExceptions.
                                throw t.Exception ?? new Exception("Unable to execute web service call");
                            }
                            
                            // A cancelled request passes the fault check, but t.Result then throws
                            // and faults the returned task. The response is disposed at the end of
                            // this block, so everything must be read inside it.
                            using (var response = t.Result)
                            {
                                responses.StatusCode = response.StatusCode;
                                statusCode = (int) response.StatusCode;
                                switch (statusCode)
                                {
                                    case 404:
                                        {                            
                                            var responseContent = response.ReadResponseAsString();                                    
                                            // When the body is null, break leaves the switch and
                                            // reaches the final return below, so the caller gets a
                                            // responses object with StatusCode set but Response404
                                            // left null.
                                            if (responseContent == null) break;                                                                            
                                            var  response404 = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response404 = response404;
                                        }
                                        return responses;
                                        
                                    case 500:
                                        {                            
                                            var responseContent = response.ReadResponseAsString();                                    
                                            // Same null-body rule: break reaches the final return
                                            // with Response500 left null.
                                            if (responseContent == null) break;                                                                            
                                            var  response500 = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response500 = response500;
                                        }
                                        return responses;
                                        
                                    case 400:
                                        {                            
                                            var responseContent = response.ReadResponseAsString();                                    
                                            // Same null-body rule: break reaches the final return
                                            // with Response400 left null.
                                            if (responseContent == null) break;                                                                            
                                            var  response400 = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response400 = response400;
                                        }
                                        return responses;
                                        
                                    case 401:
                                        {       
                                            // Read before the body, so WWW_Authenticate is filled
                                            // even when the body is null. It is null if the header
                                            // is absent.
                                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");                             
                                            var responseContent = response.ReadResponseAsString();                                    
                                            // Same null-body rule: break reaches the final return
                                            // with Response401 left null.
                                            if (responseContent == null) break;                                                                            
                                            var  response401 = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response401 = response401;
                                        }
                                        return responses;
                                        
                                    case 410:
                                        {                            
                                            var responseContent = response.ReadResponseAsString();                                    
                                            // Same null-body rule: break reaches the final return
                                            // with Response410 left null.
                                            if (responseContent == null) break;                                                                            
                                            var  response410 = ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response410 = response410;
                                        }
                                        return responses;
                                        
                                }
                                
                                // 204 and every code not listed above arrive here with only
                                // StatusCode set.
                                return responses;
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
    }
}
