using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.ClientButtons
{
    /// <summary>
    /// Handler action resource.
    /// </summary>
    public class HandlerActionResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;
        

        /// <summary>
        /// Constructor using an IWebServiceUtility.
        /// </summary>
        /// <param name="webServiceUtility">Service utility to use to make web service calls. Not null.</param>
        public HandlerActionResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        #region Operations

        /// <summary>
        /// HTTP POST. The web service executes/triggers the user's client-side action associated with the client button.
        /// </summary>
        /// <param name="requestParameters">Optional parameters to pass as part of the request.</param>
        /// <param name="request">ClientButtonHandlerRequest Not null.</param>
        /// <returns>Management class that enables callers to select and control behavior appropriate to the particular response. Not null.</returns>
        public Task<PutClientButtonHandlerActionResponses> PutClientButtonHandlerAction(PutClientButtonHandlerActionRequestParameters requestParameters, ClientButtonHandlerRequestDataContract request)
        {
            // Both arguments are checked before any I/O, so a null throws at once rather than from
            // inside the returned task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");
            // Starts at -1 until a response arrives; the continuation assigns it but nothing after
            // that reads it.
            int statusCode = -1;
            try
            {
                var responses = new PutClientButtonHandlerActionResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The body is serialized now, on the calling thread, so changes made to the
                // request after this call are not sent.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);
                // ExecuteSynchronously on the default scheduler runs the mapping right after the
                // call finishes, without capturing a UI synchronization context.
                return task.ContinueWith<PutClientButtonHandlerActionResponses>(t =>
                {
                    // A faulted call rethrows its AggregateException, so the returned task faults
                    // and never yields a responses object.
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

                    IWebServiceResponse response = t.Result;
                    // The response is disposed once its body and headers are read; the returned
                    // object keeps only copies of that data.
                    using (response)
                    {
                        // The status is recorded before the switch, so codes with no case (204,
                        // 403 and any others) still come back with StatusCode set and no body
                        // read.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            // 400
                            case 400:
                            {
                                // A null body breaks out with ResponseN left null, so a 400
                                // handler can receive null.
                                string responseBody = response.ReadResponseAsString();
                                if (responseBody != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract value = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBody);
                                    responses.Response400 = value;
                                    return responses;
                                }
                                break;
                            }

                            // 401
                            case 401:
                            {
                                // The header is read before the body so it is captured even when
                                // the body turns out to be null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                string responseBody = response.ReadResponseAsString();
                                if (responseBody != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract value = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBody);
                                    responses.Response401 = value;
                                    return responses;
                                }
                                break;
                            }

                            // 410
                            case 410:
                            {
                                string responseBody = response.ReadResponseAsString();
                                if (responseBody != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract value = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBody);
                                    responses.Response410 = value;
                                    return responses;
                                }
                                break;
                            }

                            // 500
                            case 500:
                            {
                                string responseBody = response.ReadResponseAsString();
                                if (responseBody != null)
                                {
                                    PELMEDEX.ICWS.Common.ErrorDataContract value = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBody);
                                    responses.Response500 = value;
                                    return responses;
                                }
                                break;
                            }
                        }
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Parameters for PutClientButtonHandlerActionRequest.
        /// </summary>
        public class PutClientButtonHandlerActionRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                // The session must already hold a string sessionId; a missing value or one of
                // another type throws here before any request is sent.
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // The session ID is escaped because it becomes a path segment, for example
                // "/icws/abc/client-buttons/handler-action".
                string relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/client-buttons/handler-action", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Headers are added only when the session holds a string value, so a missing CSRF
                // token or cookie is simply left out.
                var headers = new Dictionary<string, object>();
                var CSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (CSRFToken != null) headers["PELMEDEX-ICWS-CSRF-Token"] = CSRFToken;
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) headers["Cookie"] = cookie;
                return headers;
            }
        }

        
        /// <summary>
        /// Describes the responses that HandlerActionResource can receive from PutClientButtonHandlerAction.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Call any combination of PerformIfResponseIs&lt;status code&gt; and either PerformIfResponseIs&lt;failure|success&gt; or PerformDefault to extract response data when you are pass lambda expressions as handlers.
        /// </para>
        /// <para>
        /// Call PerformOn&lt;Success|Failure&gt;Response with a switch statement if you prefer making a single lambda that switches on the strongly typed status code.
        /// </para>
        /// </remarks>
        public class PutClientButtonHandlerActionResponses
        {
            /// <summary>
            /// Returns the value of the WWW-Authenticate header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// No Content
            /// </summary>
            /// <param name="handler">Method to execute if the status code was 204. Can be null.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent) return;
                handler();
            }

            /// <summary>
            /// Forbidden
            /// </summary>
            /// <param name="handler">Method to execute if the status code was 403. Can be null.</param>
            public void PerformIfResponseIs403(Action handler)
            {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;
                handler();
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Bad Request - ICWS server validation of value %1 of parameter '%2' failed: %3
            /// </summary>
            /// <param name="handler">Method to execute if the status code was 400. Can be null.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                // Response400 can be null when the server sent no body.
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Unauthorized - The SessionId specified in the websocket request is invalid.
            /// </summary>
            /// <param name="handler">Method to execute if the status code was 401. Can be null.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Gone - The session has expired.
            /// </summary>
            /// <param name="handler">Method to execute if the status code was 410. Can be null.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler(Response410);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Internal Server Error - A problem occurred performing the action.
            /// </summary>
            /// <param name="handler">Method to execute if the status code was 500. Can be null.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// Any 2xx code counts as success, not only 204.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return (code >= 200 && code < 300);
            }

            /// <summary>
            /// Performs the specified handler if the response status code indicates success.
            /// </summary>
            /// <param name="handler">Method to execute. Can be null. Will be passed the status code of the response.</param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(this.StatusCode)) handler(this.StatusCode);
            }

            /// <summary>
            /// Performs the specified handler if the response status code indicates failure.
            /// </summary>
            /// <param name="handler">Method to execute. Can be null. Will be passed the status code of the response.</param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(this.StatusCode)) handler(this.StatusCode);
            }

            /// <summary>
            /// Performs the specified handler if the response body has not already been read as part of the response management.
            /// </summary>
            /// <param name="handler">Method to execute. Can be null. Will be passed the status code of the response.</param>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                // Each status code listed below already has a PerformIfResponseIs method; the
                // default handler runs only for other codes, such as 200 or 404.
                if (handler == null) return;
                switch (this.StatusCode)
                {
                    case global::System.Net.HttpStatusCode.NoContent:
                    case global::System.Net.HttpStatusCode.Forbidden:
                    case global::System.Net.HttpStatusCode.BadRequest:
                    case global::System.Net.HttpStatusCode.Unauthorized:
                    case global::System.Net.HttpStatusCode.Gone:
                    case global::System.Net.HttpStatusCode.InternalServerError:
                        break;
                    default:
                        handler(this.StatusCode);
                        break;
                }
            }

            /// <summary>
            /// Returns the HTTP status code for the response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        #endregion
    }
}
