using System;
using System.Net;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System.Globalization;
using PELMEDEX.WebServices.Core;
using Common = PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Messaging
{
    public class HeartbeatResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="HeartbeatResource"/> class.
        /// </summary>
        /// <param name="webServiceUtility">The <see cref="IWebServiceUtility"/> instance to use for web service calls.</param>
        public HeartbeatResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Posts an empty keep-alive; success is 204, which carries no body, so there is no 204
        /// case in the switch.
        /// </summary>
        public Task<SendHeartbeatResponses> SendHeartbeat(SendHeartbeatRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Captured by the continuation to choose the switch case.
            int statusCode = -1;

            try
            {
                var responses = new SendHeartbeatResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A POST with no body, but still sent with the CSRF token when the session has
                // one.
                var task = _WebServiceUtility.CallAsync(uri, "POST", null, headers);

                // The continuation always runs; a faulted call faults the returned task.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The reply is disposed at the end of this block.
                    using (IWebServiceResponse response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // A 204 reply falls through here, leaving only StatusCode set, and is
                        // routed by PerformIfResponseIs204.
                        switch (statusCode)
                        {
                            case 400:
                                                
                                var content400 = response.ReadResponseAsString();
                                if (content400 != null)
                                {
                                    var model400 = Common.ErrorDataContract.CreateFromJson( content400 );
                                    responses.Response400 = model400;
                                    return responses;
                                }
                                break;
                                                
                                            
                            case 401:
                                // This must get set BEFORE reading the response stream or
                                // else UnauthorizedAccessException will be thrown
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                
                                var content401 = response.ReadResponseAsString();
                                if (content401 != null)
                                {
                                    var model401 = Common.ErrorDataContract.CreateFromJson( content401 );
                                    responses.Response401 = model401;
                                    return responses;
                                }
                                break;
                                                
                                            
                            case 410:
                                                
                                var content410 = response.ReadResponseAsString();
                                if (content410 != null)
                                {
                                    var model410 = Common.ErrorDataContract.CreateFromJson( content410 );
                                    responses.Response410 = model410;
                                    return responses;
                                }
                                break;
                                                
                                            
                            case 500:
                                                
                                var content500 = response.ReadResponseAsString();
                                if (content500 != null)
                                {
                                    var model500 = Common.ErrorDataContract.CreateFromJson( content500 );
                                    responses.Response500 = model500;
                                    return responses;
                                }
                                break;
                                                
                            
                        }

                        // Reached for 204, unlisted codes and null error bodies.
                        return responses;
                    }
                },
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default
                    );
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parameters for the 'SendHeartbeat' method.
        /// </summary>
        public class SendHeartbeatRequestParameters
        {
            /// <summary>
            /// Builds /icws/{sessionId}/messaging/heartbeat; a missing session id throws
            /// ArgumentException.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/heartbeat", Uri.EscapeDataString(sessionIdValue));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Headers are added only when the session holds string values for them.
                IDictionary<string, object> headerParams = new Dictionary<string, object>();
                var pelmedex_ICWS_CSRF_TokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_TokenValue != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_TokenValue;
                }
                                
                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headerParams["Cookie"] = cookieValue;
                }

                return headerParams;
            }
        }

        /// <summary>
        /// Responses for the 'SendHeartbeat' method. Only one property in every group will contain a value.
        /// </summary>
        public class SendHeartbeatResponses
        {
            
            /// <summary>
            /// Gets the value of the optional WWW-Authenticate header field.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// The handler takes no argument because a 204 reply has no body; a null handler is
            /// ignored.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }
            
            internal Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<Common.ErrorDataContract> handler)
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
            
            /// <summary>
            /// The client did not supply valid authentication.  See http://www.w3.org/Protocols/rfc2616/rfc2616-sec10.html#sec10.4.2 for details.
            /// </summary>
            internal Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// The client did not supply valid authentication.  See http://www.w3.org/Protocols/rfc2616/rfc2616-sec10.html#sec10.4.2 for details.
            /// </summary>
            public void PerformIfResponseIs401(Action<Common.ErrorDataContract> handler)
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
            
            internal Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<Common.ErrorDataContract> handler)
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
            
            internal Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<Common.ErrorDataContract> handler)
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
            /// Indicates whether or not the response corresponds to a success status code.
            /// </summary>
            /// <param name="statusCode">The status code to check.</param>
            /// <returns>True if the status code is successful, False otherwise.</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // 204 is in range, so PerformOnSuccessResponse also fires for a 204 reply.
                int code = ((int)statusCode);
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Peforms the provided action when the method responded with a success status code.
            /// </summary>
            /// <param name="handler">The action to execute.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // There is a success status code
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Peforms the provided action when the method responded with a failure status code.
            /// </summary>
            /// <param name="handler">The action to execute.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // There is NOT a success status code
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs an action for status codes that were not handled by other methods in this class.
            /// </summary>
            /// <param name="handler">The action to execute.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // The status code was unhandled
                if (!(StatusCode == HttpStatusCode.NoContent
|| StatusCode == HttpStatusCode.BadRequest
|| StatusCode == HttpStatusCode.Unauthorized
|| StatusCode == HttpStatusCode.Gone
|| StatusCode == HttpStatusCode.InternalServerError))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Gets the client-side <see cref="HttpStatusCode"/> representing the server-side HTTP status code
            /// that was returned in the response. Use this property to determine which property of this class contains the response data.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

    }
}
