using System;
using System.Collections.Generic;
using System.Net;
using System.Globalization;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Common;

// Resource Namespace: icws/web-chat

namespace PELMEDEX.ICWS.WebChat
{
    // This source and all other source within this file is generated from a template.
    // Modification to this source may result in unwanted behaviors.
    
    /// <summary>
    /// ICWS resource for interaction with ICWS service StartResource.
    /// </summary>
    public class StartResource : IResource
    {
        // This source and all other source within this file is generated from a template.
        // Modification to this source may result in unwanted behaviors.
        
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// An PELMEDEX.ICWS.WebChat.StartResource is used to communicate with the StartResource ICWS service
        /// </summary>
        /// <param name="webServiceUtility">An object implementing IWebServiceUtility that will be used to perform web service calls.</param>
        public StartResource(IWebServiceUtility webServiceUtility)
        {
            // No null check is made here; a null utility only fails later, when ChatStart calls
            // GetUri on it.
            _WebServiceUtility = webServiceUtility;
        }
        
        

        
        /// <summary>
        /// Start a chat session.
        /// </summary>
        /// <param name="requestParameters">Container for URL parameters, query string parameters, and request modifiers.</param>
    /// <param name="request">Modelled after StartChatRequestDataContract</param>
        public Task<ChatStartResponses> ChatStart(ChatStartRequestParameters requestParameters, StartChatRequestDataContract request) 
        {
            // This source and all other source within this file is generated from a template.
            // Modification to this source may result in unwanted behaviors.
            
            if (requestParameters == null)
            {
                // These checks run before the try and before any task exists, so a null argument
                // throws straight to the caller rather than faulting the returned task.
                throw new global::System.ArgumentNullException("requestParameters");
            }
            
            if (request == null)
            {
                throw new global::System.ArgumentNullException("request");
            }
            
            // This starts at -1 and is overwritten inside the continuation before the switch reads
            // it. The lambda captures it, so each call gets its own copy and nothing is shared
            // between calls.
            int statusCode = -1;
            
                    

            // The catch only rethrows. Errors raised while building the URI, headers or JSON body
            // still reach the caller synchronously, not through the task.
            try
            {
                // This is created before the call and filled in by the continuation. The task's
                // result is always this one instance.
                var responses = new ChatStartResponses();

                
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                
                // The request body is serialized now, on the calling thread. Changes made to the
                // request object after this line are not sent.
                var response = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
                // ExecuteSynchronously with TaskScheduler.Default runs the parsing on the thread
                // that finished the call. It does not marshal back to a captured UI or
                // synchronization context, so handlers must not assume they run on the caller's
                // thread.
                return response.ContinueWith<ChatStartResponses>(t =>
                {
                    if (t.IsFaulted)
                    {
                        // t.Exception is an AggregateException, and throwing it inside the
                        // continuation wraps it again. A caller awaiting this task gets an
                        // AggregateException whose inner exception is the original
                        // AggregateException.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    
                    // A cancelled call is not caught by the IsFaulted check. For a cancelled call,
                    // t.Result throws here. The response is disposed at the end of this block, so
                    // every body must be read and parsed inside it.
                    using (var webServiceResponse = t.Result)
                    {
                        // StatusCode is set before the switch. Callers can therefore branch on it
                        // even when no body object was parsed.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
                            
            // Only 200, 400, 410 and 500 have bodies parsed. Any other code returns with just
            // StatusCode set and every Response property null.
            case 200:
                var responseBody200 = webServiceResponse.ReadResponseAsString();
                // If the body reads as null, the case breaks and falls through to the final
                // return. Response200 then stays null, and PerformIfResponseIs200 hands null to
                // its handler.
                if (responseBody200 != null)
                {
                    var object200= PELMEDEX.ICWS.WebChat.StartChatResponseDataContract.CreateFromJson(responseBody200);
                    responses.Response200 = object200;
                    return responses;
                }
                break;
                            
            case 400:
                var responseBody400 = webServiceResponse.ReadResponseAsString();
                if (responseBody400 != null)
                {
                    var object400= PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBody400);
                    responses.Response400 = object400;
                    return responses;
                }
                break;
                            
            case 410:
                var responseBody410 = webServiceResponse.ReadResponseAsString();
                if (responseBody410 != null)
                {
                    var object410= PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBody410);
                    responses.Response410 = object410;
                    return responses;
                }
                break;
                            
            case 500:
                var responseBody500 = webServiceResponse.ReadResponseAsString();
                if (responseBody500 != null)
                {
                    var object500= PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBody500);
                    responses.Response500 = object500;
                    return responses;
                }
                break;
                            
                        }
                        
                        
                        
                        
                        
                        // This is reached for unlisted status codes and for listed codes whose
                        // body was null.
                        return responses;
                        
                    }
                    
                    
                    
                    
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);


            }
            catch (Exception)
            {
                // This rethrows with the original stack trace intact. Removing the try/catch would
                // not change behaviour.
                throw;
            }
            
        }
    
        /// <summary>
        /// Container for parameters for ChatStart
        /// </summary>
        public class ChatStartRequestParameters
        {
            // This source and all other source within this file is generated from a template.
            // Modification to this source may result in unwanted behaviors.
            
            // QUERY STRING PARAMETERS
            


            // HEADER PARAMETERS
            


            // URL PARAMETERS
            

            

            // REQUEST MODIFIERS
            


            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // This path has no placeholders. Format with InvariantCulture only keeps it
                // consistent with the parameterised resources.
                string path = string.Format(CultureInfo.InvariantCulture, @"/icws/web-chat/start");
                
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {    
                // There are no query parameters, so CreateUri always receives an empty query
                // string.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A new, empty dictionary is built on every call, so callers may modify the result
                // without affecting later requests.
                var headerParameters = new Dictionary<string, object>();
                
                
                
                
                
                
                return headerParameters;
            }    
        }
        
        /// <summary>
        /// Container for Responses for ChatStart
        /// </summary>
        public class ChatStartResponses
        {
            // This source and all other source within this file is generated from a template.
            // Modification to this source may result in unwanted behaviors.

            /// <summary>Response object returned on a response with a status code of 200. (OK)</summary>
            internal StartChatResponseDataContract Response200 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response object is a 200 response.
            /// </summary>
            /// <param name="handler">An action to handle a response object of this type and status code.</param>
            public void PerformIfResponseIs200(Action<StartChatResponseDataContract> handler)
            {
                // A null handler is ignored silently rather than throwing. The same applies to
                // every Perform method below.
                if (handler == null)
                {
                    return;
                }
                
                // This tests the status code, not whether Response200 was parsed. A 200 with a
                // null body still invokes the handler, passing null.
                if (this.StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                
                handler(this.Response200);
            }
            /// <summary>Response object returned on a response with a status code of 400. (Bad Request)</summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response object is a 400 response.
            /// </summary>
            /// <param name="handler">An action to handle a response object of this type and status code.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (this.StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                
                handler(this.Response400);
            }
            /// <summary>Response object returned on a response with a status code of 410. (Gone)</summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response object is a 410 response.
            /// </summary>
            /// <param name="handler">An action to handle a response object of this type and status code.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (this.StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                
                handler(this.Response410);
            }
            /// <summary>Response object returned on a response with a status code of 500. (Internal Server Error)</summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Performs the specified action if the response object is a 500 response.
            /// </summary>
            /// <param name="handler">An action to handle a response object of this type and status code.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(this.Response500);
            }

            
            /// <summary>
            /// Success means 200 to 299 inclusive. For example, 204 counts as success and 300 does
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeInt = (int) statusCode;
                return statusCodeInt >= 200 && statusCodeInt < 300;
            }
            
            /// <summary>
            /// Performs the specified action if the response has a success status code (status code 200-299).
            /// </summary>
            /// <param name="handler">A generic action that takes a status code.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                      
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }
            
            /// <summary>
            /// Performs the specified action if the response has a failure status code (status code 400-599).
            /// </summary>
            /// <param name="handler">A generic action that takes a status code.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                // Any code outside 200 to 299 counts as failure, so a 1xx or 3xx code also reaches
                // this handler, not only 400 to 599.
                if (!this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }
            
            /// <summary>
            /// Performs the specified action if the response status code was not one of those listed as a response for this method.
            /// </summary>
            /// <param name="handler">A generic action that takes a status code.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                 
                // The four listed codes fall through to one return, so the handler runs only for
                // codes with no dedicated PerformIfResponseIs method. Adding a response code means
                // adding it here too, or it will be reported twice.
                switch (this.StatusCode)
                {
                    case HttpStatusCode.OK:
                                        
                    case HttpStatusCode.BadRequest:
                                        
                    case HttpStatusCode.Gone:
                                        
                    case HttpStatusCode.InternalServerError:
                         
                        return; 
                }
                
                handler(this.StatusCode);
            }
            
            /// <summary>Returned HTTP status code.</summary>
            public HttpStatusCode StatusCode { get; set; }

        }
    }
}
