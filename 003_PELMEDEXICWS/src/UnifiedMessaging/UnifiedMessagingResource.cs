/*
 * Builds and sends PUT and DELETE requests for a single unified message, then turns the HTTP reply
 * into a response object that the caller can branch on. Each public method checks its arguments
 * and asks its nested request-parameter class for the URI and the headers. The URI uses the
 * session id from the shared utility's session state plus the caller's message id; the headers
 * carry the CSRF token and cookie when the session holds them. The method then hands the request
 * to CallAsync and maps the status code in a continuation. Bodies of 400, 401, 410 and 500 replies
 * become ErrorDataContract objects, and a 401 also records its WWW-Authenticate header. Session
 * parameters must already be stored in the utility before either method is called.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.UnifiedMessaging
{
    /// <summary>
    /// Defines a resource towards unified messaging.
    /// </summary>
    public class UnifiedMessagingResource : IResource
    {
        /// <summary>
        /// Shared by UpdateMessage and DeleteMessage and passed into their request-parameter
        /// classes. It supplies session values, builds the absolute URI and performs the HTTP call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="UnifiedMessagingResource" /> class.
        /// </summary>
        /// <param name="webServiceUtility">The web service utility.</param>
        public UnifiedMessagingResource(IWebServiceUtility webServiceUtility)
        {
            // Stored as given; both request methods use it on their very first step.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Request parameters for method UpdateMessage.
        /// </summary>
        public class UpdateMessageRequestParameters
        {
            /// <summary>
            /// Gets or sets UnifiedMessageId.
            /// </summary>
            public string UnifiedMessageId
            {
                get;
                set;
            }

            /// <summary>
            /// Builds the path from two escaped segments. For example, session id "abc 1" and
            /// message id "m/2" give "/icws/abc%201/unified-messaging/m%2F2", which is then handed
            /// to CreateUri with the query string.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast means a session value of any other type is treated the same
                // as a missing one, and both throw.
                var _sessionIdPathNameValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (_sessionIdPathNameValue == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // Only null is rejected. An empty id passes and yields a path that ends in
                // "unified-messaging/".
                var _unifiedMessageIdPathNameValue = UnifiedMessageId;
                if (_unifiedMessageIdPathNameValue == null)
                    throw new ArgumentException("Value for required parameter 'unifiedMessageId' was missing or of the wrong type.", "unifiedMessageId");

                // EscapeDataString also encodes "/" and "?", so an id containing them cannot add
                // path segments or start a query. InvariantCulture keeps the formatting
                // independent of the thread culture.
                var relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/unified-messaging/{1}", Uri.EscapeDataString(_sessionIdPathNameValue), Uri.EscapeDataString(_unifiedMessageIdPathNameValue));
                // For this operation the query part is always empty.
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            /// <summary>
            /// This operation has no query parameters, so the result is constant.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// A new dictionary is built on every call. A header is added only when its session
            /// value exists and is a string; otherwise it is left out rather than sent empty, so
            /// the result can be an empty dictionary.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                // The session key and the header name are the same string, so whatever is stored
                // under that key is sent verbatim.
                var _csrfTokenHeaderValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (_csrfTokenHeaderValue != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = _csrfTokenHeaderValue;

                // The cookie is read from session state on each request rather than cached, so
                // later changes to the session take effect on the next call.
                var cookieHeaderValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieHeaderValue != null)
                    headerParameters["Cookie"] = cookieHeaderValue;

                return headerParameters;
            }
        }

        /// <summary>
        /// Contains possible response objects for method UpdateMessage.
        /// </summary>
        public class UpdateMessageResponses
        {
            /// <summary>
            /// Gets or sets WWW_Authenticate.
            /// </summary>
            public string WWW_Authenticate
            {
                // Filled only by the 401 branch of UpdateMessage; for every other status it stays
                // null.
                get;
                internal set;
            }

            /// <summary>
            /// Performs action when response code matches 204.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                // A null handler is ignored quietly instead of throwing, and the same applies to
                // every Perform method below.
                if (handler == null)
                    return;
                // This is an exact match, so a 200 or other 2xx reply does not run this handler;
                // use PerformOnSuccessResponse for those.
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                    return;

                handler.Invoke();
            }

            /// <summary>
            /// Set only when a 400 reply had a non-null body; otherwise it stays null and the
            /// handler receives null.
            /// </summary>
            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            /// Performs action when response code matches 400.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                    return;

                // The handler can receive null when the 400 reply carried no body.
                handler.Invoke(Response400);
            }

            /// <summary>
            /// Filled from the body of a 401 reply. Whether it is set does not depend on whether
            /// the WWW-Authenticate header was present.
            /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            /// Performs action when response code matches 401.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                    return;

                // The challenge header is not passed here; read WWW_Authenticate separately.
                handler.Invoke(Response401);
            }

            internal ErrorDataContract Response410
            {
                get;
                set;
            }

            /// <summary>
            /// Performs action when response code matches 410.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                    return;

                // A 410 reply without a body calls this handler with null.
                handler.Invoke(Response410);
            }

            internal ErrorDataContract Response500
            {
                get;
                set;
            }

            /// <summary>
            /// Performs action when response code matches 500.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                    return;

                // If the 500 body could not be read as a string, the handler still runs but
                // receives null.
                handler.Invoke(Response500);
            }

            /// <summary>
            /// The range is half-open, [200, 300). For example, 204 gives true, 299 gives true, 300
            /// gives false and 199 gives false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                return (((int)statusCode >= 200) && ((int)statusCode < 300));
            }

            /// <summary>
            /// Performs the specified action when response code is within the range of successful response codes.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                // Several handlers can fire for one reply. A 204 runs both this and
                // PerformIfResponseIs204.
                if (IsSuccessStatusCode(StatusCode))
                    handler.Invoke(StatusCode);
            }

            /// <summary>
            /// Performs the specified action when the response code is outside the range of successful response codes.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                // Covers 1xx, 3xx, 4xx and 5xx, including the four error codes that also have
                // their own handlers.
                if (!IsSuccessStatusCode(StatusCode))
                    handler.Invoke(StatusCode);
            }

            /// <summary>
            /// Performs the specified action when response code does not match any other known response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                // Only the five codes this operation names are excluded. A 200 or 404 reaches the
                // handler, so a 200 triggers both this and PerformOnSuccessResponse.
                if (handler == null)
                    return;
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent)
                    return;
                        if (StatusCode == global::System.Net.HttpStatusCode.BadRequest)
                    return;
                        if (StatusCode == global::System.Net.HttpStatusCode.Unauthorized)
                    return;
                        if (StatusCode == global::System.Net.HttpStatusCode.Gone)
                    return;
                        if (StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                    return;

                handler.Invoke(StatusCode);
            }

            /// <summary>
            /// Gets or sets StatusCode.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode
            {
                // Set by the continuation in UpdateMessage. Until then it holds the enum default
                // of 0, which counts as a failure in the checks above.
                get;
                set;
            }
        }

        /// <summary>
        /// Update a voice mail.
        /// </summary>
        public Task<UpdateMessageResponses> UpdateMessage(UpdateMessageRequestParameters requestParameters, UnifiedMessageUpdateRequestDataContract request)
        {
            // Both argument checks throw directly from the call, before any task exists.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");
            // Holds the integer form of the reply's status for the switch; the value -1 is only
            // seen before the reply arrives.
            var statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns it as the task's result.
                var responses = new UpdateMessageResponses();
                // A missing sessionId or UnifiedMessageId throws ArgumentException here. Because
                // this method is not async, the exception leaves UpdateMessage directly instead of
                // faulting the returned task.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is serialized to JSON before the request starts. ExecuteSynchronously
                // runs the mapping on the thread that completes the call, TaskScheduler.Default
                // avoids picking up a caller's scheduler, and CancellationToken.None means the
                // continuation is never skipped.
                return _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters).ContinueWith(t =>
                {
                    // Throwing inside the continuation faults the returned task, so transport
                    // errors reach the caller wrapped once more in an AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // A cancelled call is not caught by the check above. Reading Result here then
                    // throws, which also faults the returned task.
                    var response = t.Result;
                    // The response is disposed when the mapping finishes, so its body and headers
                    // must be read inside this block.
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Codes without a case, such as 204, 200 or 404, only record StatusCode
                        // and fall through to the common return.
                        switch (statusCode)
                        {
                            case 400:
                                {
                                    // The body is read synchronously as a string. A null body
                                    // leaves Response400 unset and breaks out to the common
                                    // return.
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        // If the body is not valid error JSON and parsing throws,
                                        // the returned task faults instead of completing with a
                                        // status.
                                        var responseObject = ErrorDataContract.CreateFromJson(content);
                                        responses.Response400 = responseObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // The challenge header is captured before the body is read, so it
                                // is recorded even when the 401 body is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(content);
                                        responses.Response401 = responseObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    // Same pattern as the 400 branch, storing the parsed body in
                                    // Response410.
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(content);
                                        responses.Response410 = responseObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    // A 500 body is parsed the same way, and a null body leaves
                                    // Response500 unset.
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(content);
                                        responses.Response500 = responseObject;
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // Common exit for unlisted codes and for error replies whose body was
                        // null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch
            {
                // Rethrowing with a bare throw keeps the original stack trace of the synchronous
                // argument errors from GetUri.
                throw;
            }
        }

        /// <summary>
        /// Request parameters for method DeleteMessage.
        /// </summary>
        public class DeleteMessageRequestParameters
        {
            /// <summary>
            /// Gets or sets UnifiedMessageId.
            /// </summary>
            public string UnifiedMessageId
            {
                get;
                set;
            }

            /// <summary>
            /// Builds exactly the same path as the update request. Only the HTTP verb chosen in
            /// DeleteMessage tells the two operations apart.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A session value that is absent or not a string throws ArgumentException before
                // any request is made.
                var _sessionIdPathNameValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (_sessionIdPathNameValue == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                var _unifiedMessageIdPathNameValue = UnifiedMessageId;
                if (_unifiedMessageIdPathNameValue == null)
                    throw new ArgumentException("Value for required parameter 'unifiedMessageId' was missing or of the wrong type.", "unifiedMessageId");

                // Both segments are escaped, as in the update request, so reserved characters stay
                // inside their own segment.
                var relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/unified-messaging/{1}", Uri.EscapeDataString(_sessionIdPathNameValue), Uri.EscapeDataString(_unifiedMessageIdPathNameValue));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Each header is included only when the session holds a string for it; missing values
            /// leave the dictionary smaller.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var _csrfTokenHeaderValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (_csrfTokenHeaderValue != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = _csrfTokenHeaderValue;

                var cookieHeaderValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieHeaderValue != null)
                    headerParameters["Cookie"] = cookieHeaderValue;

                return headerParameters;
            }
        }

        /// <summary>
        /// Contains possible response objects for method DeleteMessage.
        /// </summary>
        public class DeleteMessageResponses
        {
            /// <summary>
            /// Gets or sets WWW_Authenticate.
            /// </summary>
            public string WWW_Authenticate
            {
                // Filled only in the 401 branch of DeleteMessage.
                get;
                internal set;
            }

            /// <summary>
            /// Performs action when response code matches 204.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                    return;
                // A successful delete is recognized here only when the status is exactly 204.
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                    return;

                handler.Invoke();
            }

            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            /// Performs action when response code matches 400.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                    return;

                // Receives null when the 400 reply had no body.
                handler.Invoke(Response400);
            }

            internal ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            /// Performs action when response code matches 401.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                    return;

                handler.Invoke(Response401);
            }

            internal ErrorDataContract Response410
            {
                get;
                set;
            }

            /// <summary>
            /// Performs action when response code matches 410.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                    return;

                handler.Invoke(Response410);
            }

            internal ErrorDataContract Response500
            {
                get;
                set;
            }

            /// <summary>
            /// Performs action when response code matches 500.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                    return;

                handler.Invoke(Response500);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                // For example, 204 gives true and 410 gives false.
                return (((int)statusCode >= 200) && ((int)statusCode < 300));
            }

            /// <summary>
            /// Performs the specified action when response code is within the range of successful response codes.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                    handler.Invoke(StatusCode);
            }

            /// <summary>
            /// Performs the specified action when the response code is outside the range of successful response codes.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler.Invoke(StatusCode);
            }

            /// <summary>
            /// Performs the specified action when response code does not match any other known response code.
            /// </summary>
            /// <param name="handler">The handler.</param>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                // A 200 reply is not among the excluded codes, so it reaches this handler as well
                // as PerformOnSuccessResponse.
                if (handler == null)
                    return;
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent)
                    return;
                        if (StatusCode == global::System.Net.HttpStatusCode.BadRequest)
                    return;
                        if (StatusCode == global::System.Net.HttpStatusCode.Unauthorized)
                    return;
                        if (StatusCode == global::System.Net.HttpStatusCode.Gone)
                    return;
                        if (StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                    return;

                handler.Invoke(StatusCode);
            }

            /// <summary>
            /// Gets or sets StatusCode.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Delete a voice mail.
        /// </summary>
        public Task<DeleteMessageResponses> DeleteMessage(DeleteMessageRequestParameters requestParameters)
        {
            // Checked synchronously. This operation takes no request body, so there is no second
            // argument to check.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            var statusCode = -1;
            try
            {
                var responses = new DeleteMessageResponses();
                // GetUri throws synchronously when the session id or message id is missing, as in
                // UpdateMessage.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request is sent with a null body. The continuation options match
                // UpdateMessage, so mapping runs synchronously on the default scheduler.
                return _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters).ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted call makes the returned task fault, with the error wrapped
                        // again.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    var response = t.Result;
                    using (response)
                    {
                        // StatusCode is recorded for every reply before the switch, so the Perform
                        // methods work even for codes with no case below.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 400:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(content);
                                        responses.Response400 = responseObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 401:
                                // The header is stored before the body is read, so it survives a
                                // 401 reply with no body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(content);
                                        responses.Response401 = responseObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 410:
                                {
                                    var content = response.ReadResponseAsString();
                                    if (content != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(content);
                                        responses.Response410 = responseObject;
                                        return responses;
                                    }
                                }
                                break;
                            case 500:
                                {
                                    var content = response.ReadResponseAsString();
                                    // A body that fails to parse as error JSON faults the returned
                                    // task.
                                    if (content != null)
                                    {
                                        var responseObject = ErrorDataContract.CreateFromJson(content);
                                        responses.Response500 = responseObject;
                                        return responses;
                                    }
                                }
                                break;
                        }
                        // Reached for 204, other unlisted codes and error replies with a null
                        // body; only StatusCode, and possibly WWW_Authenticate, are set.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch
            {
                throw;
            }
        }
    }
}
