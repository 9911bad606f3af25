using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.WebChat
{
    /// <summary>
    /// Provides functionality for encapsulating resource IO operations
    /// </summary>
    /// <remarks>
    /// Send a message through a web chat. Messages should also be sent if no message is given but the alertToTypingOnly flag is true.
    /// <br /><br />
    /// Required Permissions: [Web Chat - Application]
    /// </remarks>
    public class SendMessageResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="SendMessageResource" /> class
        /// </summary>
        /// <param name="webServiceUtility">Web service utility</param>
        public SendMessageResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Send a message through a web chat. Messages should also be sent if no message is given but the alertToTypingOnly flag is true.
        /// </summary>
        /// <param name="requestParameters">Parameters used to build url, headers and query</param>
        /// <param name="request">Create chat message post body request data contract</param>
        /// <returns>Responses which contains an asynchronous task to get a response with status code</returns>
        public Task<ChatSendMessageResponses> ChatSendMessage(ChatSendMessageRequestParameters requestParameters, ChatSendMessageRequestDataContract request)
        {
            // Both argument checks throw on the calling thread before any task exists, so the
            // caller sees them directly rather than through the returned task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");

            const string method = "POST";
            var statusCode = -1;

            // GetUri can throw ArgumentException here. That also happens synchronously, before any
            // request is sent.
            try
            {
                // The instance is created before the call so the continuation can fill it in. Each
                // call to ChatSendMessage gets its own instance.
                var responses = new ChatSendMessageResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The body is serialized only after the URI has been validated, so a missing
                // participant ID fails without any serialization work.
                var requestBodyAsString = request.SerializeToJson();

                var response = _WebServiceUtility.CallAsync(uri, method, requestBodyAsString, headers);
                // CancellationToken.None makes sure the continuation always runs, whatever state
                // the call ends in. ExecuteSynchronously runs it on the thread that completed the
                // call, with no extra scheduling.
                return response.ContinueWith(t =>
                {
                    // Rethrowing the antecedent's AggregateException faults the returned task, so
                    // the caller receives an AggregateException nested inside another one. A
                    // cancelled call is not caught here; t.Result below then throws, and the
                    // returned task faults instead of being cancelled.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block exits, so the body must be read and
                    // parsed inside it.
                    using (var webServiceResponse = t.Result)
                    {
                        // StatusCode is set before the switch. Codes the switch does not list
                        // still reach the PerformIf and PerformDefault methods.
                        responses.StatusCode = webServiceResponse.StatusCode;

                        statusCode = (int)webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
                            case 400:
                                var rawResponse400 = webServiceResponse.ReadResponseAsString();
                                // If the body is null, this falls through to the final return.
                                // Response400 stays null and the 400 handler receives null.
                                if (rawResponse400 != null)
                                {
                                    var typedResponse400 = ErrorDataContract.CreateFromJson(rawResponse400);
                                    responses.Response400 = typedResponse400;

                                    return responses;
                                }
                                break;
                            case 410:
                                var rawResponse410 = webServiceResponse.ReadResponseAsString();
                                if (rawResponse410 != null)
                                {
                                    var typedResponse410 = ErrorDataContract.CreateFromJson(rawResponse410);
                                    responses.Response410 = typedResponse410;

                                    return responses;
                                }
                                break;
                            case 500:
                                var rawResponse500 = webServiceResponse.ReadResponseAsString();
                                if (rawResponse500 != null)
                                {
                                    var typedResponse500 = ErrorDataContract.CreateFromJson(rawResponse500);
                                    responses.Response500 = typedResponse500;

                                    return responses;
                                }
                                break;
                        }

                        // This is reached for 204, for codes the switch does not list, and for
                        // documented error codes whose body was null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Path and query parameters for web service call
        /// </summary>
        public class ChatSendMessageRequestParameters
        {
            /// <summary>Gets or sets the value of the participant ID path parameter</summary>
            public string ParticipantId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A null ID is rejected here with the parameter name. An empty string passes, and
                // the path then ends in a trailing slash.
                if (ParticipantId == null) throw new ArgumentException("Value for required parameter 'participantId' was missing or of the wrong type.", "participantId");

                // EscapeDataString percent-encodes reserved characters, so the ID always stays a
                // single path segment. For example, "a/b" becomes "a%2Fb".
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/web-chat/send-message/{0}", Uri.EscapeDataString(ParticipantId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                return headers;
            }
        }

        /// <summary>
        /// Wrapper around web service response
        /// </summary>
        public class ChatSendMessageResponses
        {
            /// <summary>
            /// Perform handler based on the response being 204
            /// </summary>
            /// <param name="handler">Action to perform</param>
            public void PerformIfResponseIs204(Action handler)
            {
                // A null handler is ignored rather than treated as an error. The same rule holds
                // for every Perform method in this class.
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NoContent) return;

                handler();
            }

            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Perform handler based on the response being 400
            /// </summary>
            /// <param name="handler">Action to perform</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;

                // The handler can receive null when the 400 response had no body.
                handler(Response400);
            }

            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Perform handler based on the response being 410
            /// </summary>
            /// <param name="handler">Action to perform</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;

                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Perform handler based on the response being 500
            /// </summary>
            /// <param name="handler">Action to perform</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }
            /// <summary>
            /// The range is 200 to 299 inclusive. For example, 204 counts as success and 300 counts
            /// as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
                // A fresh instance has StatusCode 0, which falls outside the range, so it counts
                // as failure.
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

            /// <summary>
            /// Perform handler on the response being successful
            /// </summary>
            /// <param name="handler">Action to perform</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }

            /// <summary>
            /// Perform handler on the response being a failure
            /// </summary>
            /// <param name="handler">Action to perform</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }

            /// <summary>
            /// Perform handler if the response has a status code that is not documented
            /// </summary>
            /// <param name="handler">Action to perform</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                // These four checks must match the documented codes. An undocumented code such as
                // 201 runs both this handler and the success handler.
                if (StatusCode == HttpStatusCode.NoContent) return;
                if (StatusCode == HttpStatusCode.BadRequest) return;
                if (StatusCode == HttpStatusCode.Gone) return;
                if (StatusCode == HttpStatusCode.InternalServerError) return;

                handler(StatusCode);
            }

            /// <summary>
            /// Status code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

    }
}
