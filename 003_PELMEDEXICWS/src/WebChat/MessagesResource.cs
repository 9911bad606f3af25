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
    /// Get all messages since the last call, up to 100. If the client has closed the chat the state of the chat is also returned.
    /// <br /><br />
    /// Required Permissions: [Web Chat - Application]
    /// </remarks>
    public class MessagesResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="MessagesResource" /> class
        /// </summary>
        /// <param name="webServiceUtility">Web service utility</param>
        public MessagesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Get all messages since the last call, up to 100. If the client has closed the chat the state of the chat is also returned.
        /// </summary>
        /// <param name="requestParameters">Parameters used to build url, headers and query</param>
        /// <returns>Responses which contains an asynchronous task to get a response with status code</returns>
        public Task<ChatGetMessagesResponses> ChatGetMessages(ChatGetMessagesRequestParameters requestParameters)
        {
            // The argument check throws on the calling thread before any task exists.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            const string method = "GET";
            var statusCode = -1;

            try
            {
                var responses = new ChatGetMessagesResponses();
                // GetUri throws ArgumentException synchronously for a null participant ID.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                string requestBodyAsString = null;

                var response = _WebServiceUtility.CallAsync(uri, method, requestBodyAsString, headers);
                // CancellationToken.None makes sure the continuation always runs.
                // ExecuteSynchronously avoids an extra scheduling hop.
                return response.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrowing faults the returned task with a nested AggregateException. A
                        // cancelled call makes t.Result throw below, so the returned task faults
                        // instead of being cancelled.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The body has to be read and parsed before the response is disposed at the
                    // end of this block.
                    using (var webServiceResponse = t.Result)
                    {
                        // StatusCode is set before the switch, so codes the switch does not list
                        // are still reported.
                        responses.StatusCode = webServiceResponse.StatusCode;

                        statusCode = (int)webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                var rawResponse200 = webServiceResponse.ReadResponseAsString();
                                // If a 200 response has a null body, Response200 stays null and
                                // the 200 handler receives null.
                                if (rawResponse200 != null)
                                {
                                    var typedResponse200 = ChatGetMessagesResponseDataContract.CreateFromJson(rawResponse200);
                                    responses.Response200 = typedResponse200;

                                    return responses;
                                }
                                break;
                            case 400:
                                // The error cases follow the same rule as 200: a null body leaves
                                // the typed response null.
                                var rawResponse400 = webServiceResponse.ReadResponseAsString();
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

                        // This is reached for codes the switch does not list and for documented
                        // codes with a null body.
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
        public class ChatGetMessagesRequestParameters
        {
            /// <summary>Gets or sets the value of the participant ID path parameter</summary>
            public string ParticipantId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A null ID is rejected here. An empty string passes and leaves a trailing slash
                // on the path.
                if (ParticipantId == null) throw new ArgumentException("Value for required parameter 'participantId' was missing or of the wrong type.", "participantId");

                // Escaping keeps the ID a single path segment. For example, "a/b" becomes "a%2Fb".
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/web-chat/messages/{0}", Uri.EscapeDataString(ParticipantId));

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
        public class ChatGetMessagesResponses
        {
            internal ChatGetMessagesResponseDataContract Response200 { get; set; }
            /// <summary>
            /// Perform handler based on the response being 200
            /// </summary>
            /// <param name="handler">Action to perform</param>
            public void PerformIfResponseIs200(Action<ChatGetMessagesResponseDataContract> handler)
            {
                // A null handler is ignored. The same rule holds for every Perform method in this
                // class.
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;

                // Response200 can be null when the 200 response had no body, and the handler must
                // allow for that.
                handler(Response200);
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
            /// The range is 200 to 299 inclusive. For example, 200 counts as success and 301 counts
            /// as failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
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
                // This is the exact complement of the success check. A fresh instance has
                // StatusCode 0, so it counts as failure.
                if (!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }

            /// <summary>
            /// Perform handler if the response has a status code that is not documented
            /// </summary>
            /// <param name="handler">Action to perform</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                // These checks must match the switch in ChatGetMessages. A 204 response runs both
                // this handler and the success handler.
                if (StatusCode == HttpStatusCode.OK) return;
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
