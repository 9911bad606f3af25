#pragma warning disable 1591

namespace PELMEDEX.ICWS.VoicePrompts.Name
{
    /// <summary>
    /// Manages the preview of the voice prompt during recording
    /// </summary>
    public partial class CommitResource : global::PELMEDEX.WebServices.Core.IResource
    {
        private readonly global::PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the CommitResource class.
        /// </summary>
        /// <param name="webServiceUtility">Utility for performing web service calls</param>
        public CommitResource(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <param name="requestParameters">Container for the request parameters</param>
        public global::System.Threading.Tasks.Task<CommitNameResponses> CommitName(CommitNameRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            // A fresh response container per call. The continuation fills it through the closure,
            // so it must not be shared between calls.
            var responses = new CommitNameResponses();
            int statusCode = -1;
            // Anything thrown before the task is created surfaces synchronously from CommitName,
            // not through the returned task. That includes the missing-sessionId ArgumentException
            // from GetUri. Callers must handle both paths.
            try
            {

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "POST", null, headerParameters);
                // ExecuteSynchronously with TaskScheduler.Default runs the mapping on the thread
                // that completed the call and never posts back to a captured synchronization
                // context. The mapping blocks on ReadResponseAsString, so keep it short.
                return webServiceResponseTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted call task always carries an exception, so this rethrows the
                        // call's AggregateException and the continuation task faults with it
                        // wrapped again. Callers awaiting the result see the outer
                        // AggregateException, not the original network error.
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    // If the call task was cancelled, reading t.Result throws an
                    // AggregateException around a TaskCanceledException, which faults this
                    // continuation. The using block disposes the response once the body has been
                    // read, so every case must finish reading before it leaves the block.
                    using (var response = t.Result)
                    {
                        // StatusCode is set before any body parsing, so the PerformIf and
                        // PerformOn helpers work even when no error body is read. A 204, or any
                        // code not listed below, returns with only StatusCode set.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch(statusCode)
                        {
                        case 400:
                            // BadRequest returned when there is an error in the request.  The server will return a JSON body containing the error details.
                            {
                                // If the body is null the case breaks out and the same container
                                // is returned with Response400 left null. PerformIfResponseIs400
                                // then hands null to its handler.
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                    responses.Response400 = responseDataContract;
                                    return responses;
                                }
                            }
                            break;
                        case 401:
                            // Unauthorized returned if there is no session that matches the given id or if the session is inactive.  The header is always present in this response.  The session will become inactive after an hour of inactivity.
                            {
                                // The header is stored before the body is read, so
                                // WWW_Authenticate is available even when the body turns out to be
                                // null and Response401 stays null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                    responses.Response401 = responseDataContract;
                                    return responses;
                                }
                            }
                            break;
                        case 410:
                            // Gone returned if the session's endpoint is no longer on the server or the station has been logged off by another session.  The server will return a JSON body containing the error details.  The client should assume all responses to commands for this session to be 410.  An example scenario would be another session calling terminate  before this session was able to make its next request.
                            {
                                // A null body leaves Response410 null. The status code alone still
                                // marks the session as gone for every later command.
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                    responses.Response410 = responseDataContract;
                                    return responses;
                                }
                            }
                            break;
                        case 500:
                            // InternalServerError returned if an unexpected error occurred. The server will return a JSON body containing the error details.
                            {
                                // A null body leaves Response500 null. The caller still sees 500
                                // through StatusCode.
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                    responses.Response500 = responseDataContract;
                                    return responses;
                                }
                            }
                            break;
                        }
                        // Reached for 204, for unlisted codes such as 404, and for any listed code
                        // whose body was null.
                        return responses;
                    }

                    }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
            	throw;
            }
        }

        /// <summary>
        /// Container for the request parameters accepted by CommitResource.
        /// </summary>
        public partial class CommitNameRequestParameters
        {
            internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // The session id comes from the utility's session state, not from the request
                // parameters. A missing value or a non-string value both fail here, synchronously.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // EscapeDataString keeps the id inside one path segment. For example, "a/b c"
                // becomes "a%2Fb%20c", giving "/icws/a%2Fb%20c/voice-prompts/name/commit".
                var uriString = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/name/commit", global::System.Uri.EscapeDataString(sessionId));

                // The commit request takes no query parameters, so CreateUri always receives an
                // empty query string.
                var queryString = GetQueryString();
                    
                return webServiceUtility.CreateUri(uriString, queryString);
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // Both headers are optional. A missing or non-string CSRF token or cookie is left
                // out silently rather than failing the request, so the server decides whether to
                // reject it.
                global::System.Collections.Generic.IDictionary<string, object> values = new global::System.Collections.Generic.Dictionary<string, object>();
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    values["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    values["Cookie"] = cookie;
                }
                return values;
            }
        }

        /// <summary>
        /// Container for the responses from CommitResource.
        /// </summary>
        public partial class CommitNameResponses
        {
            /// <summary>
            /// POST /icws/{sessionId}/voice-prompts/name/commit
            /// Commits the current name to the server.  Name must have been recorded first. A new RecordingResource must be created to commit a new name.
            /// </summary>
            /// <summary><para>The name was successfully recorded</para>
            /// <para>Used internally.</para>
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Performs the specified action when the server returns NoContent.
            /// </summary>
            public void PerformIfResponseIs204(global::System.Action handler)
            {
                // A null handler is ignored rather than rejected, which holds for every PerformIf
                // and PerformOn helper here.
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified action when the server returns BadRequest.  The server will return a JSON body containing the error details.
            /// </summary>
            /// <param name="handler">The action to perform if response 400 was the response from the server.  Response400 contains the body of the response</param>
            public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                // Response400 may be null here when the server sent no body.
                handler(Response400);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified action when the server returns Unauthorized.  The header is always present in this response.  The session will become inactive after an hour of inactivity.
            /// </summary>
            /// <param name="handler">The action to perform if response 401 was the response from the server.  Response401 contains the body of the response</param>
            public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                // Response401 may be null here when the server sent no body. WWW_Authenticate is
                // filled either way.
                handler(Response401);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified action when the server returns Gone.  The server will return a JSON body containing the error details.  The client should assume all responses to commands for this session to be 410.  An example scenario would be another session calling terminate  before this session was able to make its next request.
            /// </summary>
            /// <param name="handler">The action to perform if response 410 was the response from the server.  Response410 contains the body of the response</param>
            public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                // Response410 may be null here when the server sent no body.
                handler(Response410);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified action when the server returns InternalServerError.  The server will return a JSON body containing the error details.
            /// </summary>
            /// <param name="handler">The action to perform if response 500 was the response from the server.  Response500 contains the body of the response</param>
            public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                // Response500 may be null here when the server sent no body.
                handler(Response500);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                // Only 2xx counts as success. For example, 204 and 200 pass, while 199, 300 and 0
                // do not. The value 0 is what StatusCode holds if it was never set.
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Performs the specified action when the server returns a response that is not considered an error.
            /// </summary>
            /// <param name="handler">The action to perform if the response was successful.</param>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // These helpers are independent. A 204 fires PerformIfResponseIs204 and this
                // handler both, so a caller registering both runs two actions.
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified action when the server returns a response that is considered an error.
            /// </summary>
            /// <param name="handler">The action to perform if an error occurs</param>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Every non-2xx code counts as failure, including codes with no dedicated handler,
                // such as 404.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified action when the server returns a response that has not been handled by another registration.
            /// </summary>
            /// <param name="handler">The action to perform if the response was not otherwise handled.</param>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Only the five codes with their own PerformIf helpers are excluded. For example,
                // 200 or 404 reaches the handler, and 200 also fires PerformOnSuccessResponse.
                if (this.StatusCode == global::System.Net.HttpStatusCode.NoContent || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(this.StatusCode);
            }

            /// <summary>
            /// The status code of the response returned by the server.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }

    /// <summary>
    /// Manages the preview of the voice prompt during recording
    /// </summary>
    public partial class PreviewResource : global::PELMEDEX.WebServices.Core.IResource
    {
        private readonly global::PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the PreviewResource class.
        /// </summary>
        /// <param name="webServiceUtility">Utility for performing web service calls</param>
        public PreviewResource(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <param name="requestParameters">Container for the request parameters</param>
        public global::System.Threading.Tasks.Task<PreviewNameResponses> PreviewName(PreviewNameRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            // One container per call, filled by the continuation through the closure.
            var responses = new PreviewNameResponses();
            int statusCode = -1;
            // Exceptions raised before the task exists, such as a missing sessionId, are thrown
            // synchronously from PreviewName and do not come through the returned task.
            try
            {

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "POST", null, headerParameters);
                // The mapping runs on the completing thread on the default scheduler and does not
                // return to a captured synchronization context.
                return webServiceResponseTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted call task always carries an exception, so this rethrows the
                        // call's AggregateException and the continuation task faults with it
                        // wrapped again.
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    // A cancelled call task makes t.Result throw, faulting this continuation. The
                    // response is disposed once the block exits, so every body must be read inside
                    // it.
                    using (var response = t.Result)
                    {
                        // Set first so the status helpers work even when no error body is parsed.
                        // A 204 or any unlisted code returns with only this set.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch(statusCode)
                        {
                        case 400:
                            // BadRequest returned when there is an error in the request.  The server will return a JSON body containing the error details.
                            {
                                // A null body breaks out and the container is returned with
                                // Response400 null.
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                    responses.Response400 = responseDataContract;
                                    return responses;
                                }
                            }
                            break;
                        case 401:
                            // Unauthorized returned if there is no session that matches the given id or if the session is inactive.  The header is always present in this response.  The session will become inactive after an hour of inactivity.
                            {
                                // Stored before the body read, so it is kept even if Response401
                                // ends up null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                    responses.Response401 = responseDataContract;
                                    return responses;
                                }
                            }
                            break;
                        case 410:
                            // Gone returned if the session's endpoint is no longer on the server or the station has been logged off by another session.  The server will return a JSON body containing the error details.  The client should assume all responses to commands for this session to be 410.  An example scenario would be another session calling terminate  before this session was able to make its next request.
                            {
                                // A null body leaves Response410 null. The status code alone still
                                // marks the session as gone.
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                    responses.Response410 = responseDataContract;
                                    return responses;
                                }
                            }
                            break;
                        case 500:
                            // InternalServerError returned if an unexpected error occurred. The server will return a JSON body containing the error details.
                            {
                                // A null body leaves Response500 null.
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                    responses.Response500 = responseDataContract;
                                    return responses;
                                }
                            }
                            break;
                        }
                        // Reached for 204, for unlisted codes, and for listed codes whose body was
                        // null.
                        return responses;
                    }

                    }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
            	throw;
            }
        }

        /// <summary>
        /// Container for the request parameters accepted by PreviewResource.
        /// </summary>
        public partial class PreviewNameRequestParameters
        {
            internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // A missing or non-string session id fails synchronously, before any request is
                // sent.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Escaping keeps the id in one path segment. For example, "a/b" becomes "a%2Fb".
                var uriString = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/name/preview", global::System.Uri.EscapeDataString(sessionId));

                var queryString = GetQueryString();
                    
                return webServiceUtility.CreateUri(uriString, queryString);
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // The CSRF token and cookie are each added only when present as strings. A missing
                // one is omitted, not reported.
                global::System.Collections.Generic.IDictionary<string, object> values = new global::System.Collections.Generic.Dictionary<string, object>();
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    values["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    values["Cookie"] = cookie;
                }
                return values;
            }
        }

        /// <summary>
        /// Container for the responses from PreviewResource.
        /// </summary>
        public partial class PreviewNameResponses
        {
            /// <summary>
            /// POST /icws/{sessionId}/voice-prompts/name/preview
            /// Plays back the recorded name.  </summary>
            /// <summary><para>The name was successfully played</para>
            /// <para>Used internally.</para>
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Performs the specified action when the server returns NoContent.
            /// </summary>
            public void PerformIfResponseIs204(global::System.Action handler)
            {
                // A null handler is ignored, as in every helper below.
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified action when the server returns BadRequest.  The server will return a JSON body containing the error details.
            /// </summary>
            /// <param name="handler">The action to perform if response 400 was the response from the server.  Response400 contains the body of the response</param>
            public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                // Response400 may be null when no body was returned.
                handler(Response400);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified action when the server returns Unauthorized.  The header is always present in this response.  The session will become inactive after an hour of inactivity.
            /// </summary>
            /// <param name="handler">The action to perform if response 401 was the response from the server.  Response401 contains the body of the response</param>
            public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                // Response401 may be null when no body was returned.
                handler(Response401);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified action when the server returns Gone.  The server will return a JSON body containing the error details.  The client should assume all responses to commands for this session to be 410.  An example scenario would be another session calling terminate  before this session was able to make its next request.
            /// </summary>
            /// <param name="handler">The action to perform if response 410 was the response from the server.  Response410 contains the body of the response</param>
            public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                // Response410 may be null when no body was returned.
                handler(Response410);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified action when the server returns InternalServerError.  The server will return a JSON body containing the error details.
            /// </summary>
            /// <param name="handler">The action to perform if response 500 was the response from the server.  Response500 contains the body of the response</param>
            public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                // Response500 may be null when no body was returned.
                handler(Response500);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                // Only 200 through 299 count as success. For example, 300 and an unset 0 do not.
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Performs the specified action when the server returns a response that is not considered an error.
            /// </summary>
            /// <param name="handler">The action to perform if the response was successful.</param>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This can fire alongside PerformIfResponseIs204 for the same 204 response.
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified action when the server returns a response that is considered an error.
            /// </summary>
            /// <param name="handler">The action to perform if an error occurs</param>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Any non-2xx code counts, including ones with no dedicated helper.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified action when the server returns a response that has not been handled by another registration.
            /// </summary>
            /// <param name="handler">The action to perform if the response was not otherwise handled.</param>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Only the five codes with their own helpers are skipped. For example, 200 and 404
                // both reach the handler.
                if (this.StatusCode == global::System.Net.HttpStatusCode.NoContent || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(this.StatusCode);
            }

            /// <summary>
            /// The status code of the response returned by the server.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }

    /// <summary>
    /// Manages the preview of the voice prompt during recording
    /// </summary>
    public partial class ClearResource : global::PELMEDEX.WebServices.Core.IResource
    {
        private readonly global::PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the ClearResource class.
        /// </summary>
        /// <param name="webServiceUtility">Utility for performing web service calls</param>
        public ClearResource(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <param name="requestParameters">Container for the request parameters</param>
        public global::System.Threading.Tasks.Task<ClearNameResponses> ClearName(ClearNameRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            // One container per call, filled by the continuation through the closure.
            var responses = new ClearNameResponses();
            int statusCode = -1;
            // A missing sessionId or other failure before the call is thrown synchronously from
            // ClearName, not through the returned task.
            try
            {

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "POST", null, headerParameters);
                // Runs on the completing thread on the default scheduler, never on a captured
                // synchronization context.
                return webServiceResponseTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrows the call's AggregateException, which ends up wrapped again by
                        // the continuation task.
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    // A cancelled call task makes t.Result throw. The response is disposed when
                    // the block exits, so reads must happen inside it.
                    using (var response = t.Result)
                    {
                        // Set first so the status helpers work with no parsed body. A 204 or
                        // unlisted code returns with only this set.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch(statusCode)
                        {
                        case 400:
                            // BadRequest returned when there is an error in the request.  The server will return a JSON body containing the error details.
                            {
                                // A null body breaks out, leaving Response400 null.
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                    responses.Response400 = responseDataContract;
                                    return responses;
                                }
                            }
                            break;
                        case 401:
                            // Unauthorized returned if there is no session that matches the given id or if the session is inactive.  The header is always present in this response.  The session will become inactive after an hour of inactivity.
                            {
                                // Stored before the body read, so it is kept even if Response401
                                // stays null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                    responses.Response401 = responseDataContract;
                                    return responses;
                                }
                            }
                            break;
                        case 410:
                            // Gone returned if the session's endpoint is no longer on the server or the station has been logged off by another session.  The server will return a JSON body containing the error details.  The client should assume all responses to commands for this session to be 410.  An example scenario would be another session calling terminate  before this session was able to make its next request.
                            {
                                // A null body leaves Response410 null, but the status still marks
                                // the session as gone.
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                    responses.Response410 = responseDataContract;
                                    return responses;
                                }
                            }
                            break;
                        case 500:
                            // InternalServerError returned if an unexpected error occurred. The server will return a JSON body containing the error details.
                            {
                                // A null body leaves Response500 null.
                                var body = response.ReadResponseAsString();
                                if (body != null)
                                {
                                    var responseDataContract = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                    responses.Response500 = responseDataContract;
                                    return responses;
                                }
                            }
                            break;
                        }
                        // Reached for 204, for unlisted codes, and for listed codes with a null
                        // body.
                        return responses;
                    }

                    }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
            	throw;
            }
        }

        /// <summary>
        /// Container for the request parameters accepted by ClearResource.
        /// </summary>
        public partial class ClearNameRequestParameters
        {
            internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // A missing or non-string session id fails here, synchronously.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Escaping keeps the id in one path segment. For example, "a b" becomes "a%20b".
                var uriString = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/name/clear", global::System.Uri.EscapeDataString(sessionId));

                var queryString = GetQueryString();
                    
                return webServiceUtility.CreateUri(uriString, queryString);
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // Absent or non-string header values are skipped rather than reported.
                global::System.Collections.Generic.IDictionary<string, object> values = new global::System.Collections.Generic.Dictionary<string, object>();
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    values["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    values["Cookie"] = cookie;
                }
                return values;
            }
        }

        /// <summary>
        /// Container for the responses from ClearResource.
        /// </summary>
        public partial class ClearNameResponses
        {
            /// <summary>
            /// POST /icws/{sessionId}/voice-prompts/name/clear
            /// Cancels the previous recording.  </summary>
            /// <summary><para>The recording has been cleared.</para>
            /// <para>Used internally.</para>
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Performs the specified action when the server returns NoContent.
            /// </summary>
            public void PerformIfResponseIs204(global::System.Action handler)
            {
                // A null handler is ignored, as in every helper below.
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified action when the server returns BadRequest.  The server will return a JSON body containing the error details.
            /// </summary>
            /// <param name="handler">The action to perform if response 400 was the response from the server.  Response400 contains the body of the response</param>
            public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                // Response400 may be null when no body was returned.
                handler(Response400);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified action when the server returns Unauthorized.  The header is always present in this response.  The session will become inactive after an hour of inactivity.
            /// </summary>
            /// <param name="handler">The action to perform if response 401 was the response from the server.  Response401 contains the body of the response</param>
            public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                // Response401 may be null when no body was returned.
                handler(Response401);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified action when the server returns Gone.  The server will return a JSON body containing the error details.  The client should assume all responses to commands for this session to be 410.  An example scenario would be another session calling terminate  before this session was able to make its next request.
            /// </summary>
            /// <param name="handler">The action to perform if response 410 was the response from the server.  Response410 contains the body of the response</param>
            public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                // Response410 may be null when no body was returned.
                handler(Response410);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified action when the server returns InternalServerError.  The server will return a JSON body containing the error details.
            /// </summary>
            /// <param name="handler">The action to perform if response 500 was the response from the server.  Response500 contains the body of the response</param>
            public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                // Response500 may be null when no body was returned.
                handler(Response500);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                // Only 200 through 299 count as success, so 204 passes and 300 or an unset 0 do
                // not.
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Performs the specified action when the server returns a response that is not considered an error.
            /// </summary>
            /// <param name="handler">The action to perform if the response was successful.</param>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This can fire together with PerformIfResponseIs204 for the same response.
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified action when the server returns a response that is considered an error.
            /// </summary>
            /// <param name="handler">The action to perform if an error occurs</param>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Any non-2xx code counts, including ones with no dedicated helper.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified action when the server returns a response that has not been handled by another registration.
            /// </summary>
            /// <param name="handler">The action to perform if the response was not otherwise handled.</param>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Only the five codes with dedicated helpers are skipped. For example, 200 and 404
                // reach the handler.
                if (this.StatusCode == global::System.Net.HttpStatusCode.NoContent || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(this.StatusCode);
            }

            /// <summary>
            /// The status code of the response returned by the server.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}

#pragma warning restore 1591
