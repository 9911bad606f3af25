/*
 * Wraps two conference endpoints of the web service as asynchronous calls. CreateConference posts
 * a new conference, and AddInteractionToParty puts interactions into an existing one. Each call
 * asks its nested RequestParameters object for the URI, built from the session's sessionId and,
 * for the second call, ConferenceId. It also takes the CSRF-token and Cookie headers from there,
 * then sends the JSON body through the shared IWebServiceUtility. A continuation copies the status
 * code, selected headers and any parsed body into a nested Responses object, which callers query
 * through handlers that fire only when the stored status code matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;




namespace PELMEDEX.ICWS.Interactions
{
    /// <summary>
    /// Resource client for the conference endpoints. Its only instance state is the readonly
    /// utility, and each call builds its own Responses object, so calls on one instance share no
    /// result state.
    /// </summary>
    public class ConferencesResource : IResource
    {

        /// <summary>
        /// Supplies session parameters, builds URIs and performs the HTTP call; every request
        /// method and its parameter object use this same instance.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        public ConferencesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }


        #region CreateConference Async method

        /// <summary>
        /// Create a conference
        /// </summary>
        /// <param name="requestParameters" cref="CreateConferenceRequestParameters">CreateConferenceRequestParameters containing path and query parameters</param>
        /// <param name="request" cref="CreateConferenceParametersDataContract"></param>
        public Task<ConferencesResource.CreateConferenceResponses> CreateConference(ConferencesResource.CreateConferenceRequestParameters requestParameters, CreateConferenceParametersDataContract request)
        {
            // Both argument checks run before any task exists, so a null argument throws
            // ArgumentNullException directly to the caller instead of producing a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // Casting to object makes this a reference comparison, so any == operator the data
            // contract type might overload plays no part in the null check.
            if ((object)request == null)
            {
                throw new ArgumentNullException("request");
            }
            // Starts at -1 and is set inside the continuation to the numeric response status,
            // which the switch then uses; the lambda captures it rather than receiving it as an
            // argument.
            int statusCode = -1;
            // Exceptions thrown while building the URI or headers, or thrown synchronously by
            // CallAsync, reach the catch below and are rethrown unchanged; failures of the HTTP
            // call itself surface later through the returned task.
            try
            {
                // Created up front and captured by the continuation, which fills it in and hands
                // it back as the task's result.
                ConferencesResource.CreateConferenceResponses responses = new ConferencesResource.CreateConferenceResponses();

                // Throws ArgumentException when the session holds no string sessionId, in which
                // case no request is sent.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The body is serialized to JSON here, on the caller's thread, before the HTTP
                // call is started.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), requestHeaders);
                // ExecuteSynchronously runs the continuation on the thread that completes the HTTP
                // task. TaskScheduler.Default keeps it from running on whatever scheduler is
                // current for the caller, and CancellationToken.None means the continuation itself
                // cannot be cancelled.
                return task.ContinueWith(t =>
                {
                    // Rethrowing the antecedent's AggregateException makes the returned task fault
                    // as well, with that AggregateException nested inside the one the task
                    // reports.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // If the HTTP task was cancelled rather than faulted, reading Result throws
                    // here and the returned task faults in the same way.
                    IWebServiceResponse response = t.Result;
                    // The response is disposed when this block ends, so its headers and body must
                    // be read inside it; no case keeps a reference to the response itself.
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // Each listed code parses its body into the matching ResponseXXX property.
                        // When ReadResponseAsString returns null, break skips the parse and
                        // control reaches the final return, so the handler for that code later
                        // receives null. Example: a 403 with no body yields StatusCode Forbidden
                        // and Response403 null.
                        switch (statusCode)
                        {
                            case 201:
                                {

                                    // Read before the body so the Location value is kept even when
                                    // the body is null and the case breaks out early.
                                    responses.Location = response.GetHeader("Location");
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    // Only a 201 is parsed as a conference creation result; every
                                    // other listed code carries an ErrorDataContract.
                                    PELMEDEX.ICWS.Interactions.ConferenceCreationResultDataContract data = PELMEDEX.ICWS.Interactions.ConferenceCreationResultDataContract.CreateFromJson(jsonString);
                                    responses.Response201 = data;

                                    return responses;

                                }
                            case 403:
                                {
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response403 = data;

                                    return responses;

                                }
                            case 400:
                                {
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response400 = data;

                                    return responses;

                                }
                            case 401:
                                {
                                    // Captured before the body for the same reason as Location on
                                    // 201, so the authentication challenge survives an empty body.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response401 = data;

                                    return responses;

                                }
                            case 410:
                                {
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response410 = data;

                                    return responses;

                                }
                            case 500:
                                {
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response500 = data;

                                    return responses;

                                }
                        }

                        // Reached for codes the switch does not list, such as 200 or 404, and
                        // after any null body; then only StatusCode, plus any header captured
                        // before the break, is set.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // throw; rethrows without resetting the stack trace.
                throw;
            }
        }
        #endregion

        #region AddInteractionToParty Async method

        /// <summary>
        /// Add interactions to a conference
        /// </summary>
        /// <param name="requestParameters" cref="AddInteractionToPartyRequestParameters">AddInteractionToPartyRequestParameters containing path and query parameters</param>
        /// <param name="request" cref="AddPartiesParametersDataContract"></param>
        public Task<ConferencesResource.AddInteractionToPartyResponses> AddInteractionToParty(ConferencesResource.AddInteractionToPartyRequestParameters requestParameters, AddPartiesParametersDataContract request)
        {
            // Same synchronous null checks as CreateConference; a null argument never yields a
            // task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if ((object)request == null)
            {
                throw new ArgumentNullException("request");
            }
            int statusCode = -1;
            try
            {
                ConferencesResource.AddInteractionToPartyResponses responses = new ConferencesResource.AddInteractionToPartyResponses();

                // This URI also needs ConferenceId, and GetUri throws ArgumentException when
                // either it or sessionId is missing.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Sent with PUT to the conference's own URI, whereas creation POSTs to the
                // collection URI.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), requestHeaders);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    IWebServiceResponse response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // The success code 200 has no case here. It carries no body to parse and
                        // is returned by the final statement with only StatusCode set, which
                        // PerformIfResponseIs200 then checks. A null body on a listed code
                        // likewise leaves its ResponseXXX null.
                        switch (statusCode)
                        {
                            case 404:
                                {
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response404 = data;

                                    return responses;

                                }
                            case 400:
                                {
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response400 = data;

                                    return responses;

                                }
                            case 401:
                                {
                                    // As in CreateConference, the challenge header is stored
                                    // before the body is read.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response401 = data;

                                    return responses;

                                }
                            case 410:
                                {
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response410 = data;

                                    return responses;

                                }
                            case 500:
                                {
                                    string jsonString = response.ReadResponseAsString();
                                    if (jsonString == null)
                                        break;
                                    global::PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
                                    responses.Response500 = data;

                                    return responses;

                                }
                        }

                        // Covers 200, any code without a case such as 403 or 201, and the
                        // null-body breaks.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion


        #region CreateConference Requests

        /// <summary>
        /// Create a conference
        /// </summary>
        public class CreateConferenceRequestParameters
        {


            /// <summary>
            /// Builds the collection URI for the session. Example: sessionId "abc" gives the
            /// relative path /icws/abc/interactions/conferences and an empty query, both handed to
            /// CreateUri.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Session values are stored as objects; the as-cast turns a non-string value into
                // null, which is treated the same as an absent one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // EscapeDataString keeps the id within one path segment, so a sessionId of "a/b"
                // becomes a%2Fb. InvariantCulture keeps the formatting independent of the thread's
                // culture.
                var relativeUrlTemplate = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/conferences", Uri.EscapeDataString(sessionId));
                var query = GetQueryString();
                return webServiceUtility.CreateUri(relativeUrlTemplate, query);
            }

            /// <summary>
            /// This endpoint takes no query parameters, so the query is always empty.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Each header is added only when the session holds it as a string; a missing or
            /// non-string value leaves that header out rather than throwing.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> dictionary = new Dictionary<string, object>();

                var icwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfToken != null)
                {
                    dictionary["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfToken;
                }

                // The Cookie header is forwarded as the raw string kept in the same session
                // parameter store.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    dictionary["Cookie"] = cookie;
                }

                return dictionary;
            }
        }


        /// <summary>
        /// Result of CreateConference. The continuation sets StatusCode and the matching internal
        /// ResponseXXX, which callers read only through the Perform methods. Callers may call as
        /// many of these as they like, since each checks StatusCode independently and several can
        /// fire for one response: a 201 fires both PerformIfResponseIs201 and
        /// PerformOnSuccessResponse.
        /// </summary>
        public class CreateConferenceResponses
        {
            /// <summary>
            /// Triggers the specified handler if a response with a status code of Created is received from the web service
            /// </summary>
            /// <param name="handler">Async handler to be triggered (must not be null)</param>
            public void PerformIfResponseIs201(Action<PELMEDEX.ICWS.Interactions.ConferenceCreationResultDataContract> handler)
            {
                // A null handler is ignored: the method returns without throwing.
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Created)
                {
                    return;
                }

                // Response201 is null if the 201 response had no body, so the handler must accept
                // null.
                handler(Response201);
            }

            /// <summary>
            /// Triggers the specified handler if a response with a status code of Forbidden is received from the web service
            /// </summary>
            public void PerformIfResponseIs403(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            /// <summary>
            /// Triggers the specified handler if a response with a status code of BadRequest is received from the web service
            /// </summary>
            public void PerformIfResponseIs400(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Triggers the specified handler if a response with a status code of Unauthorized is received from the web service
            /// </summary>
            public void PerformIfResponseIs401(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            /// <summary>
            /// Triggers the specified handler if a response with a status code of Gone is received from the web service
            /// </summary>
            public void PerformIfResponseIs410(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Triggers the specified handler if a response with a status code of InternalServerError is received from the web service
            /// </summary>
            public void PerformIfResponseIs500(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Treats 200 through 299 as success: 201 and 204 pass, 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Triggers the specified handler if a response with a success status code is received from the web service
            /// </summary>
            /// <param name="handler">Async handler to be triggered (must not be null)</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Passes the actual code, so one handler can tell 200 from 201.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }


            /// <summary>
            /// Triggers the specified handler if a response with a failure status code is received from the web service
            /// </summary>
            /// <param name="handler">Async handler to be triggered (must not be null)</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Everything outside 200..299 counts as failure, including 1xx and 3xx codes, not
                // only 4xx and 5xx.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }


            /// <summary>
            /// Triggers the specified handler if a response with an unhandled status code is received from the web service
            /// </summary>
            /// <param name="handler">Async handler to be triggered (must not be null)</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list must match the codes that have a PerformIfResponseIs method; a code
                // left out here would fire both its specific handler and the default one. Example:
                // 409 is not listed, so PerformDefault fires with Conflict.
                if (StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// The status code associated with the response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// Location
            /// </summary>
            public String Location { get; internal set; }

            /// <summary>
            /// WWW-Authenticate
            /// </summary>
            public String WWW_Authenticate { get; internal set; }


            /// <summary>
            /// Internal, so outside code sees the parsed body only through PerformIfResponseIs201;
            /// the continuation sets it after parsing.
            /// </summary>
            internal PELMEDEX.ICWS.Interactions.ConferenceCreationResultDataContract Response201 { get; set; }


            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }


            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }


            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }


            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }


            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

        }

        #endregion

        #region AddInteractionToParty Requests

        /// <summary>
        /// Add interactions to a conference
        /// </summary>
        public class AddInteractionToPartyRequestParameters
        {
            /// <summary>
            /// conferenceId parameter
            /// </summary>
            public string ConferenceId { get; set; }

            /// <summary>
            /// Example: sessionId "abc" and ConferenceId "c 1" give
            /// /icws/abc/interactions/conferences/c%201. sessionId is checked first, so when both
            /// are missing the exception names sessionId.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // ConferenceId is read once, so the null check and the formatting use the same
                // value.
                var conferenceId = ConferenceId;
                if (conferenceId == null)
                {
                    throw new ArgumentException("Value for required parameter 'conferenceId' was missing or of the wrong type.", "conferenceId");
                }

                var relativeUrlTemplate = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/conferences/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(conferenceId));
                var query = GetQueryString();
                return webServiceUtility.CreateUri(relativeUrlTemplate, query);
            }

            /// <summary>
            /// No query parameters for this endpoint either.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Header handling is identical to the creation request: the CSRF token and Cookie are
            /// each included only when present as strings.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> dictionary = new Dictionary<string, object>();

                var icwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfToken != null)
                {
                    dictionary["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    dictionary["Cookie"] = cookie;
                }

                return dictionary;
            }
        }


        /// <summary>
        /// Result of AddInteractionToParty, filled by its continuation and read through the Perform
        /// methods below; 200 is the only success code with its own handler.
        /// </summary>
        public class AddInteractionToPartyResponses
        {


            /// <summary>
            /// Triggers the specified handler if a response with a status code of OK is received from the web service
            /// </summary>
            /// <param name="handler">Async handler to be triggered (must not be null)</param>
            public void PerformIfResponseIs200(Action handler)
            {
                // The 200 handler takes no argument, matching the continuation, which parses no
                // body for 200.
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler();
            }

            /// <summary>
            /// Triggers the specified handler if a response with a status code of NotFound is received from the web service
            /// </summary>
            public void PerformIfResponseIs404(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                // Null when the 404 came with no body.
                handler(Response404);
            }

            /// <summary>
            /// Triggers the specified handler if a response with a status code of BadRequest is received from the web service
            /// </summary>
            public void PerformIfResponseIs400(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Triggers the specified handler if a response with a status code of Unauthorized is received from the web service
            /// </summary>
            public void PerformIfResponseIs401(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            /// <summary>
            /// Triggers the specified handler if a response with a status code of Gone is received from the web service
            /// </summary>
            public void PerformIfResponseIs410(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Triggers the specified handler if a response with a status code of InternalServerError is received from the web service
            /// </summary>
            public void PerformIfResponseIs500(Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Triggers the specified handler if a response with a success status code is received from the web service
            /// </summary>
            /// <param name="handler">Async handler to be triggered (must not be null)</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }


            /// <summary>
            /// Triggers the specified handler if a response with a failure status code is received from the web service
            /// </summary>
            /// <param name="handler">Async handler to be triggered (must not be null)</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }


            /// <summary>
            /// Triggers the specified handler if a response with an unhandled status code is received from the web service
            /// </summary>
            /// <param name="handler">Async handler to be triggered (must not be null)</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // OK is listed even though the continuation has no case for it, because
                // PerformIfResponseIs200 handles it; this list follows the Perform methods, not
                // the switch.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// The status code associated with the response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// WWW-Authenticate
            /// </summary>
            public String WWW_Authenticate { get; internal set; }


            /// <summary>
            /// Error bodies are exposed only through the matching PerformIfResponseIs handler.
            /// </summary>
            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }


            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }


            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }


            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }


            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

        }

        #endregion
    }
}
