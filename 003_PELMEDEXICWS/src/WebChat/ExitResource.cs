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
    /// ICWS resource for interaction with ICWS service ExitResource.
    /// </summary>
    public class ExitResource : IResource
    {
        // This source and all other source within this file is generated from a template.
        // Modification to this source may result in unwanted behaviors.
        
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// An PELMEDEX.ICWS.WebChat.ExitResource is used to communicate with the ExitResource ICWS service
        /// </summary>
        /// <param name="webServiceUtility">An object implementing IWebServiceUtility that will be used to perform web service calls.</param>
        public ExitResource(IWebServiceUtility webServiceUtility)
        {
            // No null check is made here; a null utility only fails later, when ChatExit calls
            // GetUri on it.
            _WebServiceUtility = webServiceUtility;
        }
        
        

        
        /// <summary>
        /// Exit the participant. The service will place the participant's channel into a disconnected state.
        /// </summary>
        /// <param name="requestParameters">Container for URL parameters, query string parameters, and request modifiers.</param>
        public Task<ChatExitResponses> ChatExit(ChatExitRequestParameters requestParameters) 
        {
            // This source and all other source within this file is generated from a template.
            // Modification to this source may result in unwanted behaviors.
            
            if (requestParameters == null)
            {
                // This is thrown before any task exists, so it reaches the caller directly rather
                // than through the task.
                throw new global::System.ArgumentNullException("requestParameters");
            }
            
            
            // This starts at -1 and is overwritten inside the continuation before the switch reads
            // it. Each call's lambda captures its own copy.
            int statusCode = -1;
            
                    

            // A missing ParticipantId raises ArgumentException from GetUri inside this try. The
            // catch rethrows it, so it surfaces synchronously, not as a faulted task.
            try
            {
                var responses = new ChatExitResponses();

                
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                
                // Exit sends no request body. The participant is identified only by the URL path.
                var response = _WebServiceUtility.CallAsync(uri, "POST", null, headerParameters);
                // ExecuteSynchronously with TaskScheduler.Default means parsing and the task's
                // completion do not return to a captured synchronization context.
                return response.ContinueWith<ChatExitResponses>(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Throwing t.Exception inside the continuation wraps this
                        // AggregateException in another one for whoever awaits the result.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    
                    // A cancelled call passes the IsFaulted check and throws here when t.Result is
                    // read. The response is disposed when this block ends, so bodies are read
                    // inside it.
                    using (var webServiceResponse = t.Result)
                    {
                        // StatusCode is always set, even for codes the switch does not handle.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
                            
            // There is no case for 204. A successful exit has no body to parse, and the switch
            // simply returns with only StatusCode set.
            case 400:
                var responseBody400 = webServiceResponse.ReadResponseAsString();
                // If the body is null, Response400 stays null and the final return is reached.
                // PerformIfResponseIs400 would then pass null to its handler.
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
                        
                        
                        
                        // This is reached for 204, for unlisted codes, and for listed codes whose
                        // body read as null.
                        return responses;
                        
                    }
                    
                    
                    
                    
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);


            }
            catch (Exception)
            {
                // This rethrows unchanged and does not affect behaviour.
                throw;
            }
            
        }
    
        /// <summary>
        /// Container for parameters for ChatExit
        /// </summary>
        public class ChatExitRequestParameters
        {
            // This source and all other source within this file is generated from a template.
            // Modification to this source may result in unwanted behaviors.
            
            // QUERY STRING PARAMETERS
            


            // HEADER PARAMETERS
            


            // URL PARAMETERS
            

            /// <summary>
            /// Participant ID from a start response identifying this participant.
            /// </summary>
            public string ParticipantId { get; set; }
            

            // REQUEST MODIFIERS
            


            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                
                // Only null is rejected. An empty string passes and produces the path
                // /icws/web-chat/exit/ with an empty final segment.
                var participantId = this.ParticipantId;
                if (participantId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'participantId' was missing or of the wrong type.", "participantId");
                }
                		

                // EscapeDataString keeps the ID inside a single path segment. For example, "a/b c"
                // becomes "a%2Fb%20c", so characters such as '/' cannot add extra segments.
                string path = string.Format(CultureInfo.InvariantCulture, @"/icws/web-chat/exit/{0}", Uri.EscapeDataString(participantId));
                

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
                // A new, empty dictionary is built on every call.
                var headerParameters = new Dictionary<string, object>();
                
                
                
                
                
                
                return headerParameters;
            }    
        }
        
        /// <summary>
        /// Container for Responses for ChatExit
        /// </summary>
        public class ChatExitResponses
        {
            // This source and all other source within this file is generated from a template.
            // Modification to this source may result in unwanted behaviors.

            /// <summary>
            /// Performs the specified action if the response object is a 204 response.
            /// </summary>
            /// <param name="handler">An action to handle a response object of this type and status code.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                // A null handler is ignored silently. The same applies to every Perform method in
                // this class.
                if (handler == null)
                {
                    return;
                }
                
                // 204 has no response object, so this handler takes no argument and only the
                // status code is checked.
                if (this.StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }
                
                handler();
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
                
                // This checks only the status code. If the 400 body was null, the handler receives
                // null.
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
            /// Success means 200 to 299 inclusive. For example, 204 is success and 410 is not.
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
                
                // Any code outside 200 to 299 counts as failure, including 1xx and 3xx codes, not
                // only 400 to 599.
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
                
                 
                // The listed codes fall through to one return, so the handler runs only for codes
                // without a dedicated PerformIfResponseIs method. Keep this list in step with
                // those methods.
                switch (this.StatusCode)
                {
                    case HttpStatusCode.NoContent:
                                        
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
