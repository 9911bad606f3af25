/*
 * Covers two uses of the session's messaging/messages endpoint. GetMessages performs a GET and
 * parses the reply. GetEventSourceUri only builds the address, with an optional heartbeat query,
 * for a caller that opens the stream itself. GetMessages follows the same flow as the other
 * resource calls: the nested parameters class reads the session id, CSRF token and cookie from the
 * shared IWebServiceUtility, CallAsync sends the request, and a continuation fills a
 * GetMessagesResponses object according to the HTTP status. A 200 body becomes a list of message
 * contracts and each listed error status becomes the shared error contract, which callers reach
 * through the Perform methods.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System.Text;
using System.Globalization;
using PELMEDEX.WebServices.Core;
using Common = PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Messaging
{
    /// <summary>
    /// Holds no state besides the utility; each call builds its URI and headers afresh from the
    /// session values present at that moment.
    /// </summary>
    public class MessagesResource : IResource
    {
        /// <summary>
        /// Supplies session values, URI building and the HTTP transport for both public methods.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="MessagesResource"/> class.
        /// </summary>
        /// <param name="webServiceUtility">The <see cref="IWebServiceUtility"/> instance to use for web service calls.</param>
        public MessagesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns a task whose result records the HTTP status and at most one parsed body; only a
        /// failed or canceled request faults it. A null parameter object throws here, before any
        /// request.
        /// </summary>
        public Task<GetMessagesResponses> GetMessages(GetMessagesRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Assigned inside the continuation from the response and used as the switch key; -1
            // only marks that no response has arrived yet.
            int statusCode = -1;

            try
            {
                // Created before the request and captured by the continuation, which fills and
                // returns it.
                var responses = new GetMessagesResponses();

                // A missing or non-string session id makes this throw ArgumentException
                // synchronously, so no request goes out.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Headers come from the session: the CSRF token and cookie when present, nothing
                // otherwise.
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET sends no body.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // call, TaskScheduler.Default keeps it off any captured synchronization context,
                // and CancellationToken.None means it always runs.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Faults the returned task with the call's AggregateException nested in
                        // another one. A canceled call is not IsFaulted and instead throws at
                        // t.Result below.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed on leaving this block, so the status, header and
                    // body are all read inside it.
                    using (IWebServiceResponse response = t.Result)
                    {
                        // Recorded first, so the status is kept even when no body is parsed.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // A listed code with a non-null body stores its model and returns at once.
                        // A null body, or an unlisted code such as 404, falls through and returns
                        // the object with only StatusCode set, plus the header for 401.
                        switch (statusCode)
                        {
                                            
                            case 200:
                                                
                                var content200 = response.ReadResponseAsString();
                                if (content200 != null)
                                {
                                    // The body is parsed as a list, and each element is converted
                                    // to a MessageDataContract by ConvertFromJson through
                                    // ToObject.
                                    var model200 = JsonConverters.CreateListFromJson<MessageDataContract>( content200 , o => JsonConverters.ToObject( o, MessageDataContract.ConvertFromJson ) );
                                    responses.Response200 = model200;
                                    return responses;
                                }
                                break;
                                                
                                            
                            case 400:
                                                
                                var content400 = response.ReadResponseAsString();
                                if (content400 != null)
                                {
                                    // All error statuses use the same shared error contract; only
                                    // the property that holds it differs.
                                    var model400 = Common.ErrorDataContract.CreateFromJson( content400 );
                                    responses.Response400 = model400;
                                    return responses;
                                }
                                break;
                                                
                                            
                            case 401:
                                // This must get set BEFORE reading the response stream or
                                // else UnauthorizedAccessException will be thrown
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                
                                // The header was captured above, so it is kept even if this body
                                // is null.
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

                        // Reached for unlisted statuses and for listed ones whose body read
                        // returned null.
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
        /// Makes no request and returns only the address; the caller opens the connection. It
        /// targets the same path as GetMessages and differs only in the optional heartbeat query. A
        /// missing session id throws ArgumentException here.
        /// </summary>
        public Uri GetEventSourceUri(EventSourceRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            return requestParameters.GetUri(_WebServiceUtility);
        }

        /// <summary>
        /// Parameters for the 'GetMessages' method.
        /// </summary>
        public class GetMessagesRequestParameters
        {
            /// <summary>
            /// Rejects a session id that is missing or not a string. The id is percent-escaped, so
            /// a/b becomes a%2Fb and stays one path segment.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // Invariant culture keeps the formatted path independent of the machine's locale.
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/messages", Uri.EscapeDataString(sessionIdValue));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                // GetMessages takes no query parameters, so the query passed to CreateUri is
                // empty.
                return string.Empty;
            }

            /// <summary>
            /// A new dictionary per call; the token and cookie headers are added only when the
            /// session holds them as strings, so a missing value is omitted rather than sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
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
        /// Responses for the 'GetMessages' method. Only one property in every group will contain a value.
        /// </summary>
        public class GetMessagesResponses
        {
            
            /// <summary>
            /// Gets the value of the optional WWW-Authenticate header field.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Set only when a 200 reply has a body; otherwise null, and that null is what the 200
            /// handler receives.
            /// </summary>
            internal List<MessageDataContract> Response200 { get; set; }

            /// <summary>
            /// Runs the handler only for exactly 200 OK, passing the parsed list. A null handler is
            /// ignored, as in every Perform method of this class.
            /// </summary>
            public void PerformIfResponseIs200(Action<List<MessageDataContract>> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }
            
            /// <summary>
            /// Filled only for a 400 reply with a body.
            /// </summary>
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
            
            /// <summary>
            /// Filled only for a 500 reply with a body; null for every other outcome.
            /// </summary>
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
                int code = ((int)statusCode);
                // Example: 200 or 204 fall inside [200, 300) and count as success; 410, or an
                // unset StatusCode of 0, do not.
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
                    // This also fires when StatusCode was never assigned, because its default 0 is
                    // outside the success range.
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
                if (!(StatusCode == HttpStatusCode.OK
|| StatusCode == HttpStatusCode.BadRequest
|| StatusCode == HttpStatusCode.Unauthorized
|| StatusCode == HttpStatusCode.Gone
|| StatusCode == HttpStatusCode.InternalServerError))
                {
                    // Example: a 404 reply reaches this handler; so does 204, which also satisfies
                    // PerformOnSuccessResponse, because only 200 is listed among the success
                    // cases.
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Gets the client-side <see cref="HttpStatusCode"/> representing the server-side HTTP status code
            /// that was returned in the response. Use this property to determine which property of this class contains the response data.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Parameters for the 'GetEventSourceUri' method.
        /// </summary>
        public class EventSourceRequestParameters
        {
            /// <summary>
            /// Whether or not you desire messages for health check. Defaults to true.
            /// </summary>
            public string Heartbeat { get; set; }
            
            /// <summary>
            /// Same session-id check and path as the GetMessages parameters; only the query string
            /// differs.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/messages", Uri.EscapeDataString(sessionIdValue));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();
                // Heartbeat is a string and is sent escaped, exactly as given. When it is null the
                // parameter is left out entirely.
                var heartbeatValue = Heartbeat ;
                if (heartbeatValue != null)
                {
                    // Each parameter is appended with a leading '&'. Example: Heartbeat "true"
                    // gives "&heartbeat=true", and the trim below returns "heartbeat=true". An
                    // empty string still yields "heartbeat=".
                    queryStringBuilder.AppendFormat("&heartbeat={0}", Uri.EscapeDataString(heartbeatValue));
                }
                
                // Trim leading '&'
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Unlike the GetMessages headers, only the session cookie is copied here; no CSRF
            /// token header is added.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();
                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headerParams["Cookie"] = cookieValue;
                }

                return headerParams;
            }
        }

    }
}
