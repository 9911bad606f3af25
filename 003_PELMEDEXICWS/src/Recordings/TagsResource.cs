/*
 * Wraps three HTTP operations on a recording's tag list: reading it with GET, adding tags with
 * PUT, and deleting with DELETE. Each public method takes a request-parameter object that builds
 * the session-scoped URI and the optional CSRF-token and cookie headers from values held by the
 * shared web service utility. The method then issues the call and attaches a continuation that
 * turns the HTTP response into a matching response-wrapper object. That continuation records the
 * status code and, for known error codes, deserializes the body. Callers inspect the result
 * through PerformIfResponseIsNNN, success, failure and default callbacks, each keyed off the
 * stored status code.
 */
namespace PELMEDEX.ICWS.Recordings
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Linq;
    using global::System.Net;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.WebServices.Core;

    /// <summary>Resource for /recordings/:id/tags</summary>
    public class TagsResource : IResource
    {
        /// <summary>
        /// Shared by every request on this resource. It supplies session parameters, builds URIs
        /// and performs the asynchronous HTTP call, so the session must be set up on it before any
        /// method here is used.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>Constructor.</summary>
        /// <param name="webServiceUtility">Web service utility.</param>
        public TagsResource(IWebServiceUtility webServiceUtility)
        {
            // Stored as given and passed into every request-parameter helper and every CallAsync
            // call made by the three operations.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>Get tags from a recording</summary>
        /// <param name="requestParameters">Request parameters.</param>
        /// <returns>Response wrapper.</returns>
        public Task<GetTagsResponses> GetTags(GetTagsRequestParameters requestParameters)
        {
            // Thrown synchronously, before any task exists, so a null argument never appears as a
            // faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Captured by the continuation. It stays -1 until a response arrives and then holds
            // the integer form of the HTTP status used by the switch.
            int statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation lambda, which fills it
                // in and returns this same instance as the task's result.
                GetTagsResponses responses = new GetTagsResponses();

                // GetUri throws ArgumentException when the session id or RecordingId is missing.
                // Because this runs before CallAsync, that exception escapes this method directly
                // rather than through the returned task.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                // Headers are optional: an absent CSRF token or cookie just leaves that entry out
                // of the dictionary.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET carries no body, hence the null payload; the recording id travels only in
                // the path.
                Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(
                    uri,
                    "GET",
                    null,
                    headerParameters);

                // The continuation runs whatever the antecedent's outcome. It is not cancellable
                // through CancellationToken.None, and it uses ExecuteSynchronously on the default
                // scheduler, so it usually runs on the thread that completed the HTTP call instead
                // of the caller's synchronization context.
                return responseTask.ContinueWith(
                    t =>
                    {
                        // A faulted call is rethrown inside the continuation, which makes the
                        // returned task fault with an AggregateException wrapping the original
                        // AggregateException. The fallback exception covers a faulted task whose
                        // Exception is null.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // Reading Result here is only reached when the call did not fault; a
                        // cancelled call would surface as an exception from this property.
                        var response = t.Result;
                        // The response is disposed when the block exits. For that reason every
                        // body read and deserialization happens inside it, and only the
                        // already-built data contracts outlive it.
                        using (response)
                        {
                            // Set before any body is read, so even when deserialization is skipped
                            // the wrapper's Perform methods still dispatch on the real status.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;
                            // Status codes not listed here, for example 404, skip every body read
                            // and reach the final return with only StatusCode set; PerformDefault
                            // is the hook for those.
                            switch (statusCode)
                            {
                                // The only case that yields tag data: the JSON body is turned into
                                // a TagListDataContract.
                                case 200:
                                    string response200 = response.ReadResponseAsString();
                                    // A null body breaks out instead of returning. Response200
                                    // then stays null, yet StatusCode is 200, so a
                                    // PerformIfResponseIs200 handler is still invoked and receives
                                    // null.
                                    if (response200 != null)
                                    {
                                        var deserializedResponse = TagListDataContract.CreateFromJson(response200);
                                        responses.Response200 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                                // The error cases all parse their body into the shared error
                                // contract and store it in the property named after the code.
                                case 403:
                                    string response403 = response.ReadResponseAsString();
                                    if (response403 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
                                        responses.Response403 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                                case 400:
                                    string response400 = response.ReadResponseAsString();
                                    if (response400 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                        responses.Response400 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                                case 401:
                                    // The authentication challenge header is captured before the
                                    // body is read, so it is kept even when the 401 body is null.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string response401 = response.ReadResponseAsString();
                                    if (response401 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                        responses.Response401 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                                case 410:
                                    string response410 = response.ReadResponseAsString();
                                    if (response410 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                        responses.Response410 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                                case 500:
                                    string response500 = response.ReadResponseAsString();
                                    if (response500 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                        responses.Response500 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                            }

                            // Reached for unlisted codes and for listed codes whose body came back
                            // null; either way the wrapper carries the status code.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Only exceptions raised while building the request or starting the call arrive
                // here. `throw;` passes them on unchanged, with the original stack trace.
                throw;
            }
        }

        /// <summary>Add tags to a recording</summary>
        /// <param name="requestParameters">Request parameters.</param>
        /// <param name="request">Request body.</param>
        /// <returns>Response wrapper.</returns>
        public Task<AddTagsResponses> AddTags(AddTagsRequestParameters requestParameters, TagListDataContract request)
        {
            // Both arguments are checked up front, synchronously, before any URI or header work.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // A null body is rejected here because the request body is serialized before the call
            // is made.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            int statusCode = -1;
            try
            {
                AddTagsResponses responses = new AddTagsResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The tag list is serialized to JSON before CallAsync runs, so a serialization
                // error is thrown synchronously from AddTags instead of faulting the task.
                Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(
                    uri,
                    "PUT",
                    request.SerializeToJson(),
                    headerParameters);

                return responseTask.ContinueWith(
                    t =>
                    {
                        // Same fault handling as GetTags: the returned task faults with the call's
                        // exception wrapped again.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        var response = t.Result;
                        using (response)
                        {
                            // StatusCode is the only field PerformIfResponseIs204 reads, so a 204
                            // needs nothing more than this assignment.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;
                            // There is no 204 case because that response has no body; it falls
                            // through to the final return with just the status set.
                            switch (statusCode)
                            {
                                case 403:
                                    string response403 = response.ReadResponseAsString();
                                    if (response403 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
                                        responses.Response403 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                                case 400:
                                    string response400 = response.ReadResponseAsString();
                                    if (response400 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                        responses.Response400 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                                case 401:
                                    // Stored even if the 401 body turns out to be null.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string response401 = response.ReadResponseAsString();
                                    if (response401 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                        responses.Response401 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                                case 410:
                                    string response410 = response.ReadResponseAsString();
                                    if (response410 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                        responses.Response410 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                                case 500:
                                    string response500 = response.ReadResponseAsString();
                                    if (response500 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                        responses.Response500 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                            }

                            // Covers 204, unlisted codes and any listed code whose body was null.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Delete tags from a recording</summary>
        /// <param name="requestParameters">Request parameters.</param>
        /// <returns>Response wrapper.</returns>
        public Task<DeleteTagsResponses> DeleteTags(DeleteTagsRequestParameters requestParameters)
        {
            // Checked before the URI is built, so this error and any missing-parameter error
            // surface as synchronous exceptions.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                DeleteTagsResponses responses = new DeleteTagsResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // DELETE sends no body; which tag to remove is carried only in the query string
                // built from DeleteTagsRequestParameters.Tag.
                Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(
                    uri,
                    "DELETE",
                    null,
                    headerParameters);

                return responseTask.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Faults propagate through the returned task exactly as in the other
                            // two operations.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        var response = t.Result;
                        using (response)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;
                            // The same codes as AddTags are handled; a 204 success has no case and
                            // is recognised by StatusCode alone.
                            switch (statusCode)
                            {
                                case 403:
                                    string response403 = response.ReadResponseAsString();
                                    if (response403 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403);
                                        responses.Response403 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                                case 400:
                                    string response400 = response.ReadResponseAsString();
                                    if (response400 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                        responses.Response400 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                                case 401:
                                    // Header captured first so callers can read the challenge even
                                    // without an error body.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string response401 = response.ReadResponseAsString();
                                    if (response401 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                        responses.Response401 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                                case 410:
                                    string response410 = response.ReadResponseAsString();
                                    if (response410 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                        responses.Response410 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                                case 500:
                                    string response500 = response.ReadResponseAsString();
                                    if (response500 != null)
                                    {
                                        var deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                        responses.Response500 = deserializedResponse;
                                        return responses;
                                    }

                                    break;
                            }

                            // Final return for 204, unlisted codes and null-bodied errors.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>Request parameters for GetTags.</summary>
        public class GetTagsRequestParameters
        {
            /// <summary>Recording Id</summary>
            public string RecordingId { get; set; }

            /// <summary>
            /// Builds the absolute request URI for GetTags; GetTags calls it before the header
            /// helper, so this is where missing required values are detected.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The `as string` cast means a session value stored under another type counts as
                // missing and raises the same exception as an absent one.
                var sessionIdParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Only null is rejected; an empty RecordingId passes and produces an empty path
                // segment.
                var recordingIdParameter = RecordingId;
                if (recordingIdParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'recordingId' was missing or of the wrong type.", "recordingId");
                }

                // Each segment is escaped on its own. For example, a session id of "a b" and a
                // recording id of "r/1" give "a%20b" and "r%2F1", so a slash in an id cannot add a
                // path level.
                string uriFormat = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/recordings/{1}/tags", Uri.EscapeDataString(sessionIdParameter), Uri.EscapeDataString(recordingIdParameter));
                // The utility combines the relative path with the query string; for GetTags that
                // string is always empty.
                return webServiceUtility.CreateUri(uriFormat, GetQueryString());
            }

            private string GetQueryString()
            {
                // GetTags takes no query options.
                return string.Empty;
            }

            /// <summary>
            /// Returns a fresh dictionary on every call, so callers may change it without affecting
            /// later requests.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // The CSRF token is optional: it is added only when the session holds it as a
                // string, and a missing token raises no error here.
                var cSRFtokenParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFtokenParameter != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRFtokenParameter;
                }

                // The cookie is forwarded the same way, only when present as a string.
                var cookieParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieParameter != null)
                {
                    headerParameters["Cookie"] = cookieParameter;
                }

                return headerParameters;
            }
        }

        /// <summary>Response wrapper for GetTags.</summary>
        public class GetTagsResponses
        {
            /// <summary>Provides the "WWW-Authenticate" HTTP response header.</summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Internal so it is only reachable through PerformIfResponseIs200, which guards it
            /// with the status check.
            /// </summary>
            internal TagListDataContract Response200 { get; set; }

            /// <summary>Perform a 200 (OK) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs200(Action<TagListDataContract> handler)
            {
                // A null handler is ignored rather than rejected, so callers can pass handlers
                // conditionally.
                if (handler == null)
                {
                    return;
                }

                // Dispatch depends only on StatusCode, not on whether Response200 was filled, so a
                // 200 with a null body still reaches the handler.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>Perform a 403 (Forbidden) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }

                // Receives whatever the continuation stored; this is null if the 403 body was
                // null.
                handler(Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>Perform a 400 (Bad Request) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>Perform a 401 (Unauthorized) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                // WWW_Authenticate is set alongside this contract for 401, so a handler here can
                // read the challenge from the wrapper as well.
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>Perform a 410 (Gone) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>Perform a 500 (Internal Server Error) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // The enum is compared numerically as a 2xx range check. For example, 200 and 204
                // give true, while 199, 300 and 404 give false.
                int statusCodeNum = (int) statusCode;
                return statusCodeNum >= 200 && statusCodeNum < 300;
            }

            /// <summary>Perform handler on any success response.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Runs for any 2xx, alongside any status-specific handler the caller also invokes;
                // these checks are independent and never exclusive.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>Perform handler on any failure response.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Everything outside 2xx counts as failure here, including 1xx and 3xx codes.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>Perform handler on any response with an unknown status code.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // The excluded codes mirror the status-specific handlers above. For example, 404
                // reaches the handler and 403 does not, so a caller who wires every specific
                // handler plus this one covers each code exactly once.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>Response HTTP status code.</summary>
            /// <remarks>Publicly accessible to simplify custom handling in unknown responses.</remarks>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>Request parameters for AddTags.</summary>
        public class AddTagsRequestParameters
        {
            /// <summary>Recording Id</summary>
            public string RecordingId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var recordingIdParameter = RecordingId;
                if (recordingIdParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'recordingId' was missing or of the wrong type.", "recordingId");
                }

                string uriFormat = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/recordings/{1}/tags", Uri.EscapeDataString(sessionIdParameter), Uri.EscapeDataString(recordingIdParameter));
                return webServiceUtility.CreateUri(uriFormat, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var cSRFtokenParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFtokenParameter != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRFtokenParameter;
                }

                var cookieParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieParameter != null)
                {
                    headerParameters["Cookie"] = cookieParameter;
                }

                return headerParameters;
            }
        }

        /// <summary>Response wrapper for AddTags.</summary>
        public class AddTagsResponses
        {
            /// <summary>Provides the "WWW-Authenticate" HTTP response header.</summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>Perform a 204 (No Content) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                // AddTags has no response body on success, so this handler takes no argument.
                if (handler == null)
                {
                    return;
                }

                // 204 is recognised from the status alone; nothing was deserialized for it.
                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>Perform a 403 (Forbidden) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }

                // The continuation stores this only when a 403 body was present; otherwise the
                // handler gets null.
                handler(Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>Perform a 400 (Bad Request) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>Perform a 401 (Unauthorized) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                // The matching WWW_Authenticate value is available on the wrapper while this
                // handler runs.
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>Perform a 410 (Gone) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>Perform a 500 (Internal Server Error) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeNum = (int) statusCode;
                // The same 2xx range test as the other wrappers: a 204 from AddTags counts as
                // success.
                return statusCodeNum >= 200 && statusCodeNum < 300;
            }

            /// <summary>Perform handler on any success response.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    // Also fires for 2xx codes other than 204, such as 200, which have no specific
                    // handler in this wrapper.
                    handler(StatusCode);
                }
            }

            /// <summary>Perform handler on any failure response.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    // Every non-2xx code lands here, whether or not it also has a specific
                    // handler.
                    handler(StatusCode);
                }
            }

            /// <summary>Perform handler on any response with an unknown status code.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // 204 replaces 200 in this list, so a 200 reply to AddTags goes to the default
                // handler as well as to the success handler.
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>Response HTTP status code.</summary>
            /// <remarks>Publicly accessible to simplify custom handling in unknown responses.</remarks>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>Request parameters for DeleteTags.</summary>
        public class DeleteTagsRequestParameters
        {
            /// <summary>Recording Id</summary>
            public string RecordingId { get; set; }

            /// <summary>Tag</summary>
            public string Tag { get; set; }

            /// <summary>
            /// Builds the same tags path as the other two operations; the tag to delete is added
            /// separately through GetQueryString.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdParameter == null)
                {
                    // Thrown from DeleteTags itself, because this runs before the HTTP call
                    // starts.
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var recordingIdParameter = RecordingId;
                if (recordingIdParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'recordingId' was missing or of the wrong type.", "recordingId");
                }

                // Path segments are escaped exactly as for GetTags and AddTags, so all three
                // operations target one resource URI.
                string uriFormat = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/recordings/{1}/tags", Uri.EscapeDataString(sessionIdParameter), Uri.EscapeDataString(recordingIdParameter));
                return webServiceUtility.CreateUri(uriFormat, GetQueryString());
            }

            private string GetQueryString()
            {
                // Each present parameter is appended with a leading '&', and that first character
                // is stripped at the end.
                StringBuilder queryStringBuilder = new StringBuilder();

                var tagParameter = Tag;
                // A null Tag leaves the query empty. An empty string is not null, so it still
                // produces "tag=" with no value.
                if (tagParameter != null)
                {
                    // The tag value is escaped. For example, "x y" becomes "&tag=x%20y" in the
                    // builder.
                    queryStringBuilder.AppendFormat("&tag={0}", Uri.EscapeDataString(tagParameter));
                }

                // Drops the leading '&'. Continuing the example, "&tag=x%20y" has length 11 and
                // ToString(1, 10) gives "tag=x%20y"; an empty builder gives an empty string, so no
                // query is added to the URI.
                return queryStringBuilder.Length > 0
                    ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1)
                    : string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // Optional, as in the other request classes; no exception when the token is
                // absent.
                var cSRFtokenParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFtokenParameter != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRFtokenParameter;
                }

                var cookieParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                // Added only when the session holds the cookie as a string.
                if (cookieParameter != null)
                {
                    headerParameters["Cookie"] = cookieParameter;
                }

                return headerParameters;
            }
        }

        /// <summary>Response wrapper for DeleteTags.</summary>
        public class DeleteTagsResponses
        {
            /// <summary>Provides the "WWW-Authenticate" HTTP response header.</summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>Perform a 204 (No Content) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                // Ignored when null, like every Perform method in these wrappers.
                if (handler == null)
                {
                    return;
                }

                // A successful DELETE is recognised by status alone, since nothing is read from a
                // 204 body.
                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>Perform a 403 (Forbidden) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>Perform a 400 (Bad Request) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>Perform a 401 (Unauthorized) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                // For a 401 the challenge header was already stored on the wrapper before this
                // contract was parsed.
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>Perform a 410 (Gone) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>Perform a 500 (Internal Server Error) response handler.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeNum = (int) statusCode;
                // Numeric 2xx test: 204 is true, 410 is false.
                return statusCodeNum >= 200 && statusCodeNum < 300;
            }

            /// <summary>Perform handler on any success response.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    // Fires for any 2xx, including codes with no dedicated handler here.
                    handler(StatusCode);
                }
            }

            /// <summary>Perform handler on any failure response.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    // Runs for every non-2xx status, including 400, 401, 403, 410 and 500, which
                    // also have their own handlers.
                    handler(StatusCode);
                }
            }

            /// <summary>Perform handler on any response with an unknown status code.</summary>
            /// <param name="handler">Response handler.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Same excluded set as AddTags; any other status, for example 200 or 404, is
                // passed to the handler.
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>Response HTTP status code.</summary>
            /// <remarks>Publicly accessible to simplify custom handling in unknown responses.</remarks>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
