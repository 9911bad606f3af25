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
    /// Download the file.
    /// <br /><br />
    /// Required Permissions: [Web Chat - Application]
    /// </remarks>
    public class FileResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="FileResource" /> class
        /// </summary>
        /// <param name="webServiceUtility">Web service utility</param>
        public FileResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Download the file.
        /// </summary>
        /// <param name="requestParameters">Parameters used to build url, headers and query</param>
        /// <returns>Responses which contains an asynchronous task to get a response with status code</returns>
        public Task<ChatGetFileResponses> ChatGetFile(ChatGetFileRequestParameters requestParameters)
        {
            // The argument check throws on the calling thread before any task exists.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            const string method = "GET";
            var statusCode = -1;

            try
            {
                var responses = new ChatGetFileResponses();
                // GetUri throws ArgumentException synchronously if any of the three path values is
                // null.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // A GET is sent with no body.
                string requestBodyAsString = null;

                var response = _WebServiceUtility.CallAsync(uri, method, requestBodyAsString, headers);
                // CancellationToken.None makes sure the continuation always runs.
                // ExecuteSynchronously runs it on the thread that completed the call.
                return response.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrowing faults the returned task with the antecedent's
                        // AggregateException nested inside another one. A cancelled call makes
                        // t.Result throw below, so the returned task faults instead of being
                        // cancelled.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block exits. The switch reads only error
                    // bodies; a 200 body is never read or passed on from here.
                    using (var webServiceResponse = t.Result)
                    {
                        // StatusCode is set first, so codes the switch does not list are still
                        // reported.
                        responses.StatusCode = webServiceResponse.StatusCode;

                        statusCode = (int)webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
                            case 400:
                                var rawResponse400 = webServiceResponse.ReadResponseAsString();
                                // If the body is null, this falls through to the final return, and
                                // the 400 handler later receives null.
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
        public class ChatGetFileRequestParameters
        {
            /// <summary>Gets or sets the value of the participant ID path parameter</summary>
            public string ParticipantId { get; set; }

            /// <summary>Gets or sets the value of the file GUID path parameter</summary>
            public string FileGuid { get; set; }

            /// <summary>Gets or sets the value of the file name path parameter</summary>
            public string FileName { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // All three path values are required, and null is rejected in this order. An empty
                // string passes and leaves an empty path segment.
                if (ParticipantId == null) throw new ArgumentException("Value for required parameter 'participantId' was missing or of the wrong type.", "participantId");
                if (FileGuid == null) throw new ArgumentException("Value for required parameter 'fileGuid' was missing or of the wrong type.", "fileGuid");
                if (FileName == null) throw new ArgumentException("Value for required parameter 'fileName' was missing or of the wrong type.", "fileName");

                // Each value is escaped on its own, so a slash inside any value cannot add a path
                // segment. For example, a file name "x/y.txt" becomes "x%2Fy.txt".
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/web-chat/file/{0}/{1}/{2}", Uri.EscapeDataString(ParticipantId), Uri.EscapeDataString(FileGuid), Uri.EscapeDataString(FileName));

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
        public class ChatGetFileResponses
        {
            /// <summary>
            /// Perform handler based on the response being 200
            /// </summary>
            /// <param name="handler">Action to perform</param>
            public void PerformIfResponseIs200(Action handler)
            {
                // A null handler is ignored. The same rule holds for every Perform method in this
                // class.
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;

                // This handler receives no content, because this class stores no 200 body.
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
            /// The range is 200 to 299 inclusive. For example, 206 counts as success and 304 counts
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

                // These checks must match the documented codes. A 206 response runs both this
                // handler and the success handler.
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
