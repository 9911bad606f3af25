namespace PELMEDEX.ICWS.Status
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Net;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.WebServices.Core;
    using PELMEDEX.ICWS.Common;

    /// <summary>
    /// Retrieve possible statuses.
    /// </summary>
    public class StatusMessagesResource : IResource
    {
        /// <summary>
        /// Enumerates all possible responses from GetStatusMessages
        /// </summary>
        public class GetStatusMessagesResponses
        {
            /// <summary>
            /// Filled only for a 401 response, from the WWW-Authenticate header; it stays null for
            /// every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// The response object for when the operation returns a status code of OK (200).
            /// </summary>
            internal StatusMessagesDataContract Response200 { get; set; }

            /// <summary>
            /// Performs the handler if the response is 200 (OK).
            /// </summary>
            /// <param name="handler">A <see cref="DefaultHandler"/>.</param>
            public void PerformIfResponseIs200(Action<StatusMessagesDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.OK)
                    return;

                // The handler runs even if Response200 is null, which happens when the server sent
                // no body.
                handler(Response200);
            }

            /// <summary>
            /// The response object for when the operation returns a status code of Bad Request (400).
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the handler if the response is 400 (Bad Request).
            /// </summary>
            /// <param name="handler">A <see cref="DefaultHandler"/>.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }

            /// <summary>
            /// The response object for when the operation returns a status code of Unauthorized (401).
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the handler if the response is 401 (Unauthorized).
            /// </summary>
            /// <param name="handler">A <see cref="DefaultHandler"/>.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }

            /// <summary>
            /// The response object for when the operation returns a status code of Gone (410).
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the handler if the response is 410 (Gone).
            /// </summary>
            /// <param name="handler">A <see cref="DefaultHandler"/>.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }

            /// <summary>
            /// The response object for when the operation returns a status code of Internal Server Error (500).
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the handler if the response is 500 (Internal Server Error).
            /// </summary>
            /// <param name="handler">A <see cref="DefaultHandler"/>.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }

            /// <summary>
            /// Treats 200 through 299 as success; for example 204 counts as success and 304 does
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intValue = (Int32)statusCode;
                return intValue >= 200 && intValue < 300;
            }

            /// <summary>
            /// Performs the handler if the response is a success code (HTTP 2xx).
            /// </summary>
            /// <param name="handler">An <see cref="DefaultHandler"/>.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Performs the handler if the response was not a success code (not HTTP 2xx).
            /// </summary>
            /// <param name="handler">An <see cref="DefaultHandler"/>.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                // Any non-2xx code, including the 400, 401, 410 and 500 cases that also have their
                // own handlers, reaches this handler.
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Performs the handler if no response was specified for the status code.
            /// </summary>
            /// <param name="handler">An <see cref="DefaultHandler"/>.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Only codes without their own PerformIfResponseIsNNN method reach the handler;
                // this case list must match the typed handlers above.
                switch (StatusCode)
                {
                    case HttpStatusCode.OK:
                    case HttpStatusCode.BadRequest:
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.Gone:
                    case HttpStatusCode.InternalServerError:
                    {
                        return;
                    }
                    default:
                    {
                        handler(StatusCode);
                        return;
                    }
                }
            }

            /// <summary>
            /// Represents the status code returned by the server.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        private readonly IWebServiceUtility _WebServiceUtility;
        /// <summary>
        /// Constructs an instance of <see cref="StatusMessagesResource"/>.
        /// </summary>
        /// <param name="webServiceUtility">The <see cref="IWebServiceUtility"/> which encapsulates HTTP calls to the hosting web service.</param>
        public StatusMessagesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Contains all the available query parameters as well as methods to generate the path and query string for GetStatusMessages.
        /// </summary>
        public class GetStatusMessagesRequestParameters
        {
            #region Path Parameters
            #endregion

            #region Query Parameters
            #endregion

            /// <summary>
            /// Throws before any request is sent when the session has no "sessionId" string, for
            /// example before login or when it is stored as another type.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var pathbuilder_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (pathbuilder_sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // The session id is escaped so reserved characters cannot change the path;
                // InvariantCulture keeps the format independent of the thread culture.
                var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/status/status-messages", Uri.EscapeDataString(pathbuilder_sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                // Each header is sent only when the session holds a string for it; a missing or
                // non-string value drops the header instead of sending it empty.
                var header = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (header != null)
                    headers["PELMEDEX-ICWS-CSRF-Token"] = header;

                header = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (header != null)
                    headers["Cookie"] = header;

                return headers;
            }
        }

        /// <summary>
        /// Returns a description of the user's semi-persistent statuses and the well-known statuses
        /// such as Available and Unavailable.
        /// </summary>
        /// <param name="requestParameters">The <see cref="GetStatusMessagesRequestParameters"/> object containing all the parameters (path, query and header) used to make the request.</param>
        /// <returns>A <see cref="GetStatusMessagesResponses" />.</returns>
        public Task<GetStatusMessagesResponses> GetStatusMessages(GetStatusMessagesRequestParameters requestParameters)
        {
            // Checked eagerly, so a null argument throws to the caller synchronously instead of
            // producing a faulted task.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            int statusCode = -1;
            try
            {
                var responses = new GetStatusMessagesResponses();

                // GetUri can throw here, synchronously, when the session id is missing; no request
                // is made in that case.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                // ExecuteSynchronously with TaskScheduler.Default runs the mapping on the
                // completing thread, away from any caller synchronization context.
                return task.ContinueWith(t =>
                {
                    // t.Exception is an AggregateException, so the returned task faults with that
                    // exception nested inside another AggregateException.
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    // The response is disposed once the body has been read, so every branch must
                    // finish reading before leaving the block.
                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        // Switching on the int form lets codes that have no named HttpStatusCode
                        // member still fall through to the default return.
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                            {
                                var content = response.ReadResponseAsString();
                                if (content != null)
                                {
                                    var result = StatusMessagesDataContract.CreateFromJson(content);
                                    responses.Response200 = result;
                                    return responses;
                                }
                                // With no body the typed ResponseNNN stays null, but StatusCode is
                                // already set, so the matching PerformIfResponseIsNNN still runs
                                // with null.
                                break;
                            }
                            case 400:
                            {
                                var content = response.ReadResponseAsString();
                                if (content != null)
                                {
                                    var result = ErrorDataContract.CreateFromJson(content);
                                    responses.Response400 = result;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // The challenge header is read before the body, so it is kept even
                                // when the 401 has no body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var content = response.ReadResponseAsString();
                                if (content != null)
                                {
                                    var result = ErrorDataContract.CreateFromJson(content);
                                    responses.Response401 = result;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var content = response.ReadResponseAsString();
                                if (content != null)
                                {
                                    var result = ErrorDataContract.CreateFromJson(content);
                                    responses.Response410 = result;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var content = response.ReadResponseAsString();
                                if (content != null)
                                {
                                    var result = ErrorDataContract.CreateFromJson(content);
                                    responses.Response500 = result;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // Reached for unlisted codes and bodiless listed ones; only StatusCode
                        // (and WWW_Authenticate on 401) is filled then.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Works with user status messages
    /// </summary>
    public class StatusMessagesUserAccessResource : IResource
    {
        /// <summary>
        /// Enumerates all possible responses from GetStatusMessagesUserAccessList
        /// </summary>
        public class GetStatusMessagesUserAccessListResponses
        {
            /// <summary>
            /// Filled only for a 401 response, from the WWW-Authenticate header; it stays null for
            /// every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// The response object for when the operation returns a status code of OK (200).
            /// </summary>
            internal StatusMessagesUserAccessDataContract Response200 { get; set; }

            /// <summary>
            /// Performs the handler if the response is 200 (OK).
            /// </summary>
            /// <param name="handler">A <see cref="DefaultHandler"/>.</param>
            public void PerformIfResponseIs200(Action<StatusMessagesUserAccessDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.OK)
                    return;

                // The handler runs even if Response200 is null, which happens when the server sent
                // no body.
                handler(Response200);
            }

            /// <summary>
            /// The response object for when the operation returns a status code of Not Found (404).
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Performs the handler if the response is 404 (Not Found).
            /// </summary>
            /// <param name="handler">A <see cref="DefaultHandler"/>.</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }

            /// <summary>
            /// The response object for when the operation returns a status code of Bad Request (400).
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the handler if the response is 400 (Bad Request).
            /// </summary>
            /// <param name="handler">A <see cref="DefaultHandler"/>.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }

            /// <summary>
            /// The response object for when the operation returns a status code of Unauthorized (401).
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the handler if the response is 401 (Unauthorized).
            /// </summary>
            /// <param name="handler">A <see cref="DefaultHandler"/>.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }

            /// <summary>
            /// The response object for when the operation returns a status code of Gone (410).
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the handler if the response is 410 (Gone).
            /// </summary>
            /// <param name="handler">A <see cref="DefaultHandler"/>.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }

            /// <summary>
            /// The response object for when the operation returns a status code of Internal Server Error (500).
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the handler if the response is 500 (Internal Server Error).
            /// </summary>
            /// <param name="handler">A <see cref="DefaultHandler"/>.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }

            /// <summary>
            /// Treats 200 through 299 as success; for example 204 counts as success and 304 does
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intValue = (Int32)statusCode;
                return intValue >= 200 && intValue < 300;
            }

            /// <summary>
            /// Performs the handler if the response is a success code (HTTP 2xx).
            /// </summary>
            /// <param name="handler">An <see cref="DefaultHandler"/>.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Performs the handler if the response was not a success code (not HTTP 2xx).
            /// </summary>
            /// <param name="handler">An <see cref="DefaultHandler"/>.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Performs the handler if no response was specified for the status code.
            /// </summary>
            /// <param name="handler">An <see cref="DefaultHandler"/>.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Only codes without their own PerformIfResponseIsNNN method reach the handler;
                // this list includes 404, which this endpoint maps and the status-messages
                // endpoint does not.
                switch (StatusCode)
                {
                    case HttpStatusCode.OK:
                    case HttpStatusCode.NotFound:
                    case HttpStatusCode.BadRequest:
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.Gone:
                    case HttpStatusCode.InternalServerError:
                    {
                        return;
                    }
                    default:
                    {
                        handler(StatusCode);
                        return;
                    }
                }
            }

            /// <summary>
            /// Represents the status code returned by the server.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        private readonly IWebServiceUtility _WebServiceUtility;
        /// <summary>
        /// Constructs an instance of <see cref="StatusMessagesUserAccessResource"/>.
        /// </summary>
        /// <param name="webServiceUtility">The <see cref="IWebServiceUtility"/> which encapsulates HTTP calls to the hosting web service.</param>
        public StatusMessagesUserAccessResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Contains all the available query parameters as well as methods to generate the path and query string for GetStatusMessagesUserAccessList.
        /// </summary>
        public class GetStatusMessagesUserAccessListRequestParameters
        {
            #region Path Parameters
            /// <summary>
            /// User id of the pool or user to access.
            /// </summary>
            public string UserId { get; set; }

            #endregion

            #region Query Parameters
            #endregion

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var pathbuilder_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (pathbuilder_sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // UserId is the only caller-supplied path value; null throws before the request,
                // while an empty string passes and yields an empty final segment.
                var pathbuilder_userId = UserId;
                if (pathbuilder_userId == null)
                    throw new ArgumentException("Value for required parameter 'userId' was missing or of the wrong type.", "userId");

                // Both segments are escaped, so a user id containing "/" or "?" stays a single
                // path segment.
                var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/status/status-messages-user-access/{1}", Uri.EscapeDataString(pathbuilder_sessionId), Uri.EscapeDataString(pathbuilder_userId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                // Each header is sent only when the session holds a string for it; a missing or
                // non-string value drops the header instead of sending it empty.
                var header = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (header != null)
                    headers["PELMEDEX-ICWS-CSRF-Token"] = header;

                header = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (header != null)
                    headers["Cookie"] = header;

                return headers;
            }
        }

        /// <summary>
        /// Returns settings for accessing status-messages.
        /// </summary>
        /// <param name="requestParameters">The <see cref="GetStatusMessagesUserAccessListRequestParameters"/> object containing all the parameters (path, query and header) used to make the request.</param>
        /// <returns>A <see cref="GetStatusMessagesUserAccessListResponses" />.</returns>
        public Task<GetStatusMessagesUserAccessListResponses> GetStatusMessagesUserAccessList(GetStatusMessagesUserAccessListRequestParameters requestParameters)
        {
            // Checked eagerly, so a null argument throws to the caller synchronously instead of
            // producing a faulted task.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            int statusCode = -1;
            try
            {
                var responses = new GetStatusMessagesUserAccessListResponses();

                // GetUri can throw here, synchronously, when the session id or UserId is missing;
                // no request is made in that case.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                // ExecuteSynchronously with TaskScheduler.Default runs the mapping on the
                // completing thread, away from any caller synchronization context.
                return task.ContinueWith(t =>
                {
                    // t.Exception is an AggregateException, so the returned task faults with that
                    // exception nested inside another AggregateException.
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    // The response is disposed once the body has been read, so every branch must
                    // finish reading before leaving the block.
                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                            {
                                var content = response.ReadResponseAsString();
                                if (content != null)
                                {
                                    var result = StatusMessagesUserAccessDataContract.CreateFromJson(content);
                                    responses.Response200 = result;
                                    return responses;
                                }
                                // With no body Response200 stays null, but StatusCode is already
                                // set, so PerformIfResponseIs200 still runs with null.
                                break;
                            }
                            case 404:
                            {
                                var content = response.ReadResponseAsString();
                                if (content != null)
                                {
                                    var result = ErrorDataContract.CreateFromJson(content);
                                    responses.Response404 = result;
                                    return responses;
                                }
                                break;
                            }
                            case 400:
                            {
                                var content = response.ReadResponseAsString();
                                if (content != null)
                                {
                                    var result = ErrorDataContract.CreateFromJson(content);
                                    responses.Response400 = result;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // The challenge header is read before the body, so it is kept even
                                // when the 401 has no body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var content = response.ReadResponseAsString();
                                if (content != null)
                                {
                                    var result = ErrorDataContract.CreateFromJson(content);
                                    responses.Response401 = result;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var content = response.ReadResponseAsString();
                                if (content != null)
                                {
                                    var result = ErrorDataContract.CreateFromJson(content);
                                    responses.Response410 = result;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var content = response.ReadResponseAsString();
                                if (content != null)
                                {
                                    var result = ErrorDataContract.CreateFromJson(content);
                                    responses.Response500 = result;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // Reached for unlisted codes and bodiless listed ones; only StatusCode
                        // (and WWW_Authenticate on 401) is filled then.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
