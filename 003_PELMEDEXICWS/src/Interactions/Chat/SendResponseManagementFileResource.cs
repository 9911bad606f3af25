/*
 * Asks the ICWS server to send a response-management file into one chat interaction by POSTing a
 * JSON parameter contract to the send-response-management-file path, and wraps the HTTP reply in a
 * typed result. ChatSendFileFromResponseManagement takes
 * ChatSendFileFromResponseManagementRequestParameters carrying the interaction id. It combines
 * that id with the session id, CSRF token and cookie read from the shared IWebServiceUtility, then
 * issues the call. Its continuation stores the status, parses JSON error bodies for 400, 401, 403,
 * 404, 410 and 500, and disposes the reply. A 204 reply carries no parsed body; callers detect it
 * through PerformIfResponseIs204 or the broader dispatch methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Chat
{
    /// <summary>
    /// Keeps no state apart from the injected utility; every call creates a fresh URI, header set
    /// and result object.
    /// </summary>
    public class SendResponseManagementFileResource : IResource
    {
        /// <summary>
        /// Provides session values, URI construction and the HTTP call for every request made
        /// through this resource.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public SendResponseManagementFileResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// The caller supplies only InteractionId. Everything else the request needs comes from
        /// session values at call time, so those must be in place before
        /// ChatSendFileFromResponseManagement runs.
        /// </summary>
        public class ChatSendFileFromResponseManagementRequestParameters
        {
            public string InteractionId { get; set; }
            
            /// <summary>
            /// Builds
            /// /icws/{sessionId}/interactions/{interactionId}/chat/send-response-management-file.
            /// It throws ArgumentException when "sessionId" is absent or not a string, or when
            /// InteractionId is null.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
            
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
            
                var interactionIdValue = InteractionId;
            
                if (interactionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                }
            
                // EscapeDataString escapes reserved characters in both values; for example, a
                // space or '?' becomes %20 or %3F, which keeps each value inside its own path
                // segment.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/chat/send-response-management-file", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(interactionIdValue));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// This endpoint has no query parameters, so an empty string is passed to CreateUri.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Adds the CSRF token and Cookie headers only when each is stored as a string session
            /// value. Absent values are omitted rather than sent empty, so the dictionary holds
            /// zero, one or two entries.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
            
                var pelmedexIcwsCsrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
            
                if (pelmedexIcwsCsrfTokenValue != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = pelmedexIcwsCsrfTokenValue;
                }
            
                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
            
                if (cookieValue != null)
                {
                    headers["Cookie"] = cookieValue;
                }

                return headers;
            }
        }

        /// <summary>
        /// Result of one call. There is no body slot for success: a 204 leaves only StatusCode set.
        /// Each error slot is filled only for its own status, and only when that reply had a
        /// non-null body.
        /// </summary>
        public class ChatSendFileFromResponseManagementResponses
        {
            /// <summary>
            /// Set only on a 401 reply, from the WWW-Authenticate header; null for any other
            /// status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Takes a parameterless handler because a 204 reply has no parsed body. The handler
            /// runs only when StatusCode is exactly NoContent, so a 200 does not trigger it.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Passes the parsed error body only for status 400, and the argument can be null when
            /// the reply had no body. The 404, 403, 401, 410 and 500 methods below work the same
            /// way for their own codes.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }

            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(Response404);
            }

            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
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
                
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }

            /// <summary>
            /// 2xx counts as success: 204 and 200 qualify, while 304 and 400 do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Fires for any 2xx status, so codes such as 200 or 202, which have no dedicated
            /// handler here, still reach the caller through it.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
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
            /// Fires for each status outside 2xx, possibly together with the matching
            /// PerformIfResponseIsNNN.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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
            /// Used only for statuses without a dedicated PerformIfResponseIs method. 204, 400,
            /// 401, 403, 404, 410 and 500 are skipped, so a 200 or 503 invokes the handler.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == global::System.Net.HttpStatusCode.NoContent || 
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest || 
                    StatusCode == global::System.Net.HttpStatusCode.NotFound || 
                    StatusCode == global::System.Net.HttpStatusCode.Forbidden || 
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized || 
                    StatusCode == global::System.Net.HttpStatusCode.Gone || 
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Written once by the continuation from the reply and read by every dispatch method.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Argument checks, URI construction and header collection throw synchronously to the
        /// caller. Only the network call and reply parsing are deferred to the returned task.
        /// </summary>
        public Task<ChatSendFileFromResponseManagementResponses> ChatSendFileFromResponseManagement(ChatSendFileFromResponseManagementRequestParameters requestParameters, ChatSendResponseManagementFileParametersDataContract request)
        {
            int statusCode = -1;

            try
            {
                if (requestParameters == null)
                {
                    throw new ArgumentNullException("requestParameters");
                }
                
                if (request == null)
                {
                    throw new ArgumentNullException("request");
                }
                        
                // Captured by the continuation, which fills it from the reply and returns it as
                // the task result.
                var responses = new ChatSendFileFromResponseManagementResponses();
            
                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var responseTask = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
                // The continuation runs on the completing call's thread where possible, on the
                // default scheduler, and without a cancellation token. Because no only-on-success
                // option is set, it runs however the call ends.
                return responseTask.ContinueWith<ChatSendFileFromResponseManagementResponses>(t =>
                {
                    if (t.IsFaulted)
                    {
                        // If we're faulted, we can't access the Result property, and instead need to throw the exception ourself
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // A cancelled call is not caught by the fault check above, so reading Result
                    // here would throw and fault the returned task.
                    var response = t.Result;
            
                    // The reply is disposed on leaving this block, including through the early
                    // returns inside the switch, so all reading must happen here.
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // There is no case 204: a No Content reply falls to default and returns
                        // with just StatusCode, which is all PerformIfResponseIs204 needs. Each
                        // error case parses the body with ErrorDataContract.CreateFromJson; a null
                        // body breaks out and leaves that slot null.
                        switch(statusCode)
                        {
                            case 400:
                                var content400 = response.ReadResponseAsString();
                                if (content400 != null)
                                {
                                    var result400 = ErrorDataContract.CreateFromJson(content400);
                                    responses.Response400 = result400;
                                    return responses;
                                }
                                    
                                break;
                            case 404:
                                var content404 = response.ReadResponseAsString();
                                if (content404 != null)
                                {
                                    var result404 = ErrorDataContract.CreateFromJson(content404);
                                    responses.Response404 = result404;
                                    return responses;
                                }
                                    
                                break;
                            case 403:
                                var content403 = response.ReadResponseAsString();
                                if (content403 != null)
                                {
                                    var result403 = ErrorDataContract.CreateFromJson(content403);
                                    responses.Response403 = result403;
                                    return responses;
                                }
                                    
                                break;
                            case 401:
                                // The challenge header is captured first, so it is kept even when
                                // the 401 body is missing.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    
                                var content401 = response.ReadResponseAsString();
                                if (content401 != null)
                                {
                                    var result401 = ErrorDataContract.CreateFromJson(content401);
                                    responses.Response401 = result401;
                                    return responses;
                                }
                                    
                                break;
                            case 410:
                                var content410 = response.ReadResponseAsString();
                                if (content410 != null)
                                {
                                    var result410 = ErrorDataContract.CreateFromJson(content410);
                                    responses.Response410 = result410;
                                    return responses;
                                }
                                    
                                break;
                            case 500:
                                var content500 = response.ReadResponseAsString();
                                if (content500 != null)
                                {
                                    var result500 = ErrorDataContract.CreateFromJson(content500);
                                    responses.Response500 = result500;
                                    return responses;
                                }
                                    
                                break;
                            // Handles 204 and every other unlisted code, such as 200 or 502,
                            // without reading the body.
                            default: 
                                return responses;
                        }
                    }

                    // Reached only when an error case found no body; the result still carries the
                    // status code.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so the try block does not change what
                // the caller sees.
                throw;
            }
        }
    }
}
