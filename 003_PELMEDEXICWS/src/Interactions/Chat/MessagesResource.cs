using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Interactions.Chat
{
    /// <summary>
    /// Provides access to the Messages resource.
    /// </summary>
    public class MessagesResource : IResource
    {
        /// <summary>
        /// Supplies the session values (session ID, CSRF token, cookie), builds URIs and makes the
        /// HTTP calls.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Create a new messages resource to make ICWS 'messages' requests with.
        /// </summary>
        /// <param name="webServiceUtility">The web service utility to make ICWS 'messages' resource requests with.</param>
        public MessagesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Handles a chat message sent from a participant
        /// and returns the same chat message salted with a timestamp.
        /// </summary>
        /// <param name="requestParameters">The chat send message request parameters holding request data.</param>
        /// <param name="request">The request data for chat send message.</param>
        public Task<ChatSendMessageResponses> ChatSendMessage(ChatSendMessageRequestParameters requestParameters, ChatSendTextParametersDataContract request)
        {
            // Both arguments are checked before any network work, so a null argument throws right
            // away instead of surfacing as a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            // Set only so that the continuation can switch on the numeric status code.
            int statusCode = -1;

            try
            {
                var responses = new ChatSendMessageResponses();

                // Throws ArgumentException here, before any call is made, if the session ID or
                // InteractionId is missing.
                Uri requestUri = requestParameters.GetUri(_WebServiceUtility);

                IDictionary<string, object> requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The request body is the text message serialized as JSON and sent with POST.
                Task<IWebServiceResponse> resultTask = _WebServiceUtility.CallAsync(requestUri, "POST", request.SerializeToJson(), requestHeaders);

                return resultTask.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Rethrows the AggregateException, so callers see a faulted task that
                            // wraps it.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // The response is disposed after its body has been read for the matching
                        // status code.
                        using (IWebServiceResponse response = t.Result)
                        {
                            // StatusCode is always recorded, so the PerformIf and PerformOn
                            // methods work even for codes without a case below.
                            responses.StatusCode = response.StatusCode;

                            string responseContent;

                            statusCode = (int)response.StatusCode;

                            // Only these error codes have their body parsed; 200 and any other
                            // code return without reading the body.
                            switch (statusCode)
                            {
                                case 400:
                                    responseContent = response.ReadResponseAsString();

                                    // An empty or missing body leaves that Response property null,
                                    // and its handler then receives null.
                                    if (responseContent != null)
                                    {
                                        var responseData = ErrorDataContract.CreateFromJson(responseContent);
                                        responses.Response400 = responseData;
                                    }

                                    return responses;
                                case 404:
                                    responseContent = response.ReadResponseAsString();

                                    if (responseContent != null)
                                    {
                                        var responseData = ErrorDataContract.CreateFromJson(responseContent);
                                        responses.Response404 = responseData;
                                    }

                                    return responses;
                                case 403:
                                    responseContent = response.ReadResponseAsString();

                                    if (responseContent != null)
                                    {
                                        var responseData = ErrorDataContract.CreateFromJson(responseContent);
                                        responses.Response403 = responseData;
                                    }

                                    return responses;
                                case 401:
                                    // Only the 401 case captures the WWW-Authenticate header; for
                                    // every other code it stays null.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    responseContent = response.ReadResponseAsString();

                                    if (responseContent != null)
                                    {
                                        var responseData = ErrorDataContract.CreateFromJson(responseContent);
                                        responses.Response401 = responseData;
                                    }

                                    return responses;
                                case 410:
                                    responseContent = response.ReadResponseAsString();

                                    if (responseContent != null)
                                    {
                                        var responseData = ErrorDataContract.CreateFromJson(responseContent);
                                        responses.Response410 = responseData;
                                    }

                                    return responses;
                                case 500:
                                    responseContent = response.ReadResponseAsString();

                                    if (responseContent != null)
                                    {
                                        var responseData = ErrorDataContract.CreateFromJson(responseContent);
                                        responses.Response500 = responseData;
                                    }

                                    return responses;
                                default:
                                    return responses;
                            }
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default
                );
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Holds the data required to make a 'chat send message' request.
        /// </summary>
        public class ChatSendMessageRequestParameters
        {
            /// <summary>
            /// A unique value generated by Interaction Center that identifies the response item.
            /// </summary>
            public string InteractionId { get; set; }

            /// <summary>
            /// Both the session ID and the interaction ID are required and are URI-escaped into the
            /// path.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter \u0027sessionId\u0027 was missing or of the wrong type.", "sessionId");

                var interactionId = InteractionId;
                if (interactionId == null)
                    throw new ArgumentException("Value for required parameter \u0027interactionId\u0027 was missing or of the wrong type.", "interactionId");

                var relativeUri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/chat/messages", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            /// <summary>
            /// This request sends no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// The CSRF token and cookie are added only when the session holds them as strings; any
            /// other type is skipped.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();

                var headerParam0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");

                var headerParam0Str = headerParam0 as string;
                if (headerParam0Str != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = headerParam0Str;
                }

                var headerParam1 = webServiceUtility.GetSessionParameter("Cookie");

                var headerParam1Str = headerParam1 as string;
                if (headerParam1Str != null)
                {
                    headerParams["Cookie"] = headerParam1Str;
                }

                return headerParams;
            }
        }

        /// <summary>
        /// Represents the possible response data from the service request.
        /// </summary>
        public class ChatSendMessageResponses
        {
            /// <summary>
            /// This header is present in the HTTP response if the status code is 401 (Unauthorized). The header contains a value specifying the authentication protocol required.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Successfully sent the chat message.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Exactly 200 only; other 2xx codes fall through to PerformOnSuccessResponse.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler();
            }

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// The request data is invalid.
            /// </summary>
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

            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// The item was not found.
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

            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Not allowed to send messages for that conversation.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// The session is not authenticated.
            /// </summary>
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

            /// <summary>
            /// The interaction has terminated and messages can no longer be sent or received.
            /// </summary>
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

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// You are not in an active conversation.
            /// </summary>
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
            /// Any code from 200 to 299 counts as success, for example 204.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeNumber = (int)statusCode;
                return (statusCodeNumber >= 200) && (statusCodeNumber < 300);
            }

            /// <summary>
            /// Performs the supplied handler if the response status code is considered as successful.
            /// </summary>
            /// <param name="handler">Code to be executed if response is considered as successfully.</param>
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
            /// Performs the supplied handler if the response status code is considered as a failure.
            /// </summary>
            /// <param name="handler">Code to be executed if response is not considered to be successful.</param>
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
            /// Performs the supplied handler if the response status code is not used by any other "PerformIfXXX" or "PerformOnXXX" method.
            /// </summary>
            /// <param name="handler">Code to be executed as a fallback response handler.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // PerformDefault skips every code that has its own PerformIf method; a 201, for
                // example, would still reach the handler.
                if (StatusCode == HttpStatusCode.OK
                    || StatusCode == HttpStatusCode.BadRequest
                    || StatusCode == HttpStatusCode.NotFound
                    || StatusCode == HttpStatusCode.Forbidden
                    || StatusCode == HttpStatusCode.Unauthorized
                    || StatusCode == HttpStatusCode.Gone
                    || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Contains the actual status code that is received from the execution of the request.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
