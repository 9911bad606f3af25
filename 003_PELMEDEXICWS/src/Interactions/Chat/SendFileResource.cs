/*
 * Sends a chat file for one interaction as a POST to the ICWS send-file path and turns the HTTP
 * reply into a typed result object. A caller fills ChatSendFileRequestParameters with the
 * interaction id, then calls ChatSendFile with it and a SendFileRequestDataContract. The method
 * builds the URI and headers from those parameters plus session values read from the shared
 * IWebServiceUtility, sends the request as JSON, and handles the reply in a task continuation. The
 * continuation records the status code, parses a JSON body into the matching slot for 200, 400,
 * 401, 403, 404, 410 and 500, and disposes the reply. Callers then act on the result through the
 * PerformIfResponseIs, PerformOnSuccess/FailureResponse and PerformDefault methods.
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
    /// Holds only the injected utility; each call builds its own URI, headers and result object, so
    /// an instance keeps no per-request state.
    /// </summary>
    public class SendFileResource : IResource
    {
        /// <summary>
        /// Supplies the session values (session id, CSRF token, cookie), URI creation and the HTTP
        /// call itself, and is shared by every request made through this resource.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public SendFileResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Per-call inputs. Only InteractionId is set by the caller; the session id and headers are
        /// read from the utility when the request is built.
        /// </summary>
        public class ChatSendFileRequestParameters
        {
            public string InteractionId { get; set; }
            
            /// <summary>
            /// Builds the endpoint /icws/{sessionId}/interactions/{interactionId}/chat/send-file.
            /// Both values are escaped with Uri.EscapeDataString, so an id such as "a/b" becomes
            /// "a%2Fb" and stays one path segment instead of adding a level to the path.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
            
                // The as-cast also yields null for a non-string value, so a wrongly typed session
                // id is reported the same way as a missing one.
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
            
                var interactionIdValue = InteractionId;
            
                if (interactionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                }
            
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/chat/send-file", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(interactionIdValue));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// This endpoint takes no query parameters, so CreateUri always receives an empty query
            /// string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Collects the optional CSRF token and Cookie headers from session values. Each header
            /// is added only when its value is stored as a string; otherwise it is left out. If
            /// neither is present, an empty dictionary is returned.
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
        /// Result of one call. StatusCode is set whenever a reply arrives, and at most one
        /// ResponseNNN slot is filled, the one matching that code. A slot stays null if the reply
        /// body read as null, so handlers must accept a null argument.
        /// </summary>
        public class ChatSendFileResponses
        {
            /// <summary>
            /// Filled only for a 401 reply, from the WWW-Authenticate header, whether or not a body
            /// is present; it is null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            internal SendFileResponseDataContract Response200 { get; set; }

            /// <summary>
            /// Passes the parsed body to the handler only when the status is exactly 200; a null
            /// handler or any other status does nothing. The 400, 404, 403, 401, 410 and 500
            /// methods below follow the same pattern for their own codes.
            /// </summary>
            public void PerformIfResponseIs200(Action<SendFileResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }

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
            /// Treats the 2xx range as success: 200 and 204 pass, while 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Runs for any 2xx status, including codes without a dedicated handler such as 201,
            /// and can fire together with PerformIfResponseIs200.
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
            /// Runs for every non-2xx status, so a 404 reaches both this and PerformIfResponseIs404
            /// if the caller invokes both.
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
            /// Covers the statuses the typed handlers miss: the handler runs only when the code is
            /// none of 200, 400, 401, 403, 404, 410 or 500. For example, a 502 or 201 reaches it,
            /// but a 404 does not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == global::System.Net.HttpStatusCode.OK || 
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
            /// Written from the reply inside ChatSendFile; the dispatch methods only read it.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Argument checks, URI building and header collection run synchronously. A null argument,
        /// a missing session id or a null interaction id therefore throws straight to the caller
        /// rather than producing a faulted task. Only the HTTP call and reply handling happen in
        /// the continuation.
        /// </summary>
        public Task<ChatSendFileResponses> ChatSendFile(ChatSendFileRequestParameters requestParameters, SendFileRequestDataContract request)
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
                        
                // Created before the call and captured by the continuation, which fills it and
                // returns it as the task's result.
                var responses = new ChatSendFileResponses();
            
                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var responseTask = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // call where possible. TaskScheduler.Default keeps it off any ambient scheduler,
                // and CancellationToken.None means the continuation itself cannot be cancelled.
                return responseTask.ContinueWith<ChatSendFileResponses>(t =>
                {
                    if (t.IsFaulted)
                    {
                        // If we're faulted, we can't access the Result property, and instead need to throw the exception ourself
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // A cancelled call passes the fault check above, so reading Result here would
                    // throw, and the returned task would fault with that exception.
                    var response = t.Result;
            
                    // The reply is disposed when control leaves this block, including through the
                    // early returns in each case, so the body must be read and parsed inside it.
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Each listed status reads the body as a string and parses it with the
                        // matching contract's CreateFromJson. A null body breaks out of the switch
                        // instead, leaving that slot null while still returning the result with
                        // StatusCode set.
                        switch(statusCode)
                        {
                            case 200:
                                var content200 = response.ReadResponseAsString();
                                if (content200 != null)
                                {
                                    var result200 = SendFileResponseDataContract.CreateFromJson(content200);
                                    responses.Response200 = result200;
                                    return responses;
                                }
                                    
                                break;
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
                                // The header is read before the body, so it is kept even when the
                                // body is absent.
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
                            // Any unlisted status, such as 201 or 502, returns without reading the
                            // body and with only StatusCode set; callers see it through
                            // PerformDefault or the success/failure handlers.
                            default: 
                                return responses;
                        }
                    }

                    // Reached only when a listed case found a null body.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so the caller sees the same exception as
                // without the try block.
                throw;
            }
        }
    }
}
