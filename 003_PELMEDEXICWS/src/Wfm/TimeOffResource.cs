/*
 * Creates and edits time-off requests through a session-scoped web service. AddTimeOffRequest
 * sends a POST and UpdateTimeOffRequestById sends a PUT, each with the request contract serialized
 * to JSON. Each method asks its nested parameters class for the URI and headers. That class reads
 * the session id, CSRF token and cookie from the shared IWebServiceUtility. The method then calls
 * CallAsync, and a continuation maps the HTTP status and body into a responses object. Callers
 * then branch through the PerformIfResponseIs…, PerformOnSuccessResponse, PerformOnFailureResponse
 * and PerformDefault methods, all of which test the stored StatusCode.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Wfm
{
    /// <summary>
    /// Every request goes through the single utility given to the constructor, so session values,
    /// URI building and transport come from one place per instance.
    /// </summary>
    public class TimeOffResource : IResource
    {
        /// <summary>
        /// Passed into the parameter classes on each call, since they hold no reference to it
        /// themselves.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given and first used when a request method builds its URI.
        /// </summary>
        public TimeOffResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// This resource add a time off request.
        /// </summary>
        public Task<AddTimeOffRequestResponses> AddTimeOffRequest(AddTimeOffRequestRequestParameters requestParameters, TimeOffRequestDataContract request)
        {
            // These checks run before any task exists, so a null argument throws
            // ArgumentNullException straight to the caller instead of producing a faulted task.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            if (request == null)
                throw new ArgumentNullException("request");

            // Captured by the continuation, which assigns the numeric code of the response before
            // switching on it.
            int statusCode = -1;
            // Only exceptions raised while setting up the call reach this catch, and it rethrows
            // them unchanged. For example, GetUri throws ArgumentException when the session has no
            // string "sessionId". Failures of the call itself arrive later, inside the
            // continuation.
            try
            {
                // Created up front and captured by the continuation, which fills it and returns it
                // as the task's result whatever the status.
                var responses = new AddTimeOffRequestResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The task's result is a disposable response object. The JSON body is produced
                // here, synchronously, before the call starts.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);

                // The continuation runs with no cancellation token on the default scheduler,
                // synchronously where possible. If the call faulted, it rethrows t.Exception, an
                // AggregateException, so the returned task faults with that exception wrapped
                // again. If the call was canceled, reading t.Result throws instead.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    // The response is disposed when this block ends, so its body and headers must
                    // be read inside it.
                    using(var response = t.Result)
                    {
						// Set before the switch so that every outcome, including codes the switch
						// does not list, can be tested by the Perform methods.
						responses.StatusCode = response.StatusCode;

						statusCode = (int)response.StatusCode;
						// For each listed code the body is read and, if not null, parsed into that
						// code's slot. A null body breaks out to the final return with the slot
						// left null. For example, a 400 with no body leaves StatusCode at
						// BadRequest and Response400 null, so PerformIfResponseIs400 calls its
						// handler with null.
						switch(statusCode)
						{
						    // Only 201 parses its body as a TimeOffRequestDataContract, the stored
						    // request. Every other listed code parses an ErrorDataContract.
						    case 201:
						        {
						            var datastring = response.ReadResponseAsString();
						            if (datastring != null)
						            {
						                var data = TimeOffRequestDataContract.CreateFromJson(datastring);
						                responses.Response201 = data;

						                return responses;
						            }
						        }
						        break;
						    case 400:
						        {
						            var datastring = response.ReadResponseAsString();
						            if (datastring != null)
						            {
						                var data = ErrorDataContract.CreateFromJson(datastring);
						                responses.Response400 = data;

						                return responses;
						            }
						        }
						        break;
						    case 403:
						        {
						            var datastring = response.ReadResponseAsString();
						            if (datastring != null)
						            {
						                var data = ErrorDataContract.CreateFromJson(datastring);
						                responses.Response403 = data;

						                return responses;
						            }
						        }
						        break;
						    // The WWW-Authenticate header is captured before the body is read, so
						    // it is kept even when the body is null.
						    case 401:
						        {
						            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

						            var datastring = response.ReadResponseAsString();
						            if (datastring != null)
						            {
						                var data = ErrorDataContract.CreateFromJson(datastring);
						                responses.Response401 = data;

						                return responses;
						            }
						        }
						        break;
						    case 409:
						        {
						            var datastring = response.ReadResponseAsString();
						            if (datastring != null)
						            {
						                var data = ErrorDataContract.CreateFromJson(datastring);
						                responses.Response409 = data;

						                return responses;
						            }
						        }
						        break;
						    case 410:
						        {
						            var datastring = response.ReadResponseAsString();
						            if (datastring != null)
						            {
						                var data = ErrorDataContract.CreateFromJson(datastring);
						                responses.Response410 = data;

						                return responses;
						            }
						        }
						        break;
						    case 500:
						        {
						            var datastring = response.ReadResponseAsString();
						            if (datastring != null)
						            {
						                var data = ErrorDataContract.CreateFromJson(datastring);
						                responses.Response500 = data;

						                return responses;
						            }
						        }
						        break;

						    // Any other code, such as 200 or 404 here, reads no body and fills no
						    // slot. Only StatusCode tells the caller what happened, and
						    // PerformDefault handles it.
						    default: break;
						}
					}

					// Reached for unlisted codes and for listed codes whose body was null.
					return responses;

				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception e)
            {
            	throw;
            }
        }

        /// <summary>
        /// This resource allows edits to time off requests.
        /// </summary>
        public Task<UpdateTimeOffRequestByIdResponses> UpdateTimeOffRequestById(UpdateTimeOffRequestByIdRequestParameters requestParameters, TimeOffRequestDataContract request)
        {
            // As in AddTimeOffRequest, null arguments throw synchronously before any task is
            // created.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            if (request == null)
                throw new ArgumentNullException("request");

            int statusCode = -1;
            // Rethrows setup failures unchanged. GetUri also throws ArgumentException here when
            // TimeOffRequestId is null.
            try
            {
                var responses = new UpdateTimeOffRequestByIdResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // PUTs the full serialized contract to the id-specific path built by
                // UpdateTimeOffRequestByIdRequestParameters.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);

                // The continuation has the same fault handling as in AddTimeOffRequest.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    using(var response = t.Result)
                    {
						responses.StatusCode = response.StatusCode;

						statusCode = (int)response.StatusCode;
						// No success code is listed. A 200, or any other 2xx, reaches default
						// without reading the body, which is why PerformIfResponseIs200 passes no
						// data. A 404 gets its own case here, unlike the add call.
						switch(statusCode)
						{
						    case 400:
						        {
						            var datastring = response.ReadResponseAsString();
						            if (datastring != null)
						            {
						                var data = ErrorDataContract.CreateFromJson(datastring);
						                responses.Response400 = data;

						                return responses;
						            }
						        }
						        break;
						    case 403:
						        {
						            var datastring = response.ReadResponseAsString();
						            if (datastring != null)
						            {
						                var data = ErrorDataContract.CreateFromJson(datastring);
						                responses.Response403 = data;

						                return responses;
						            }
						        }
						        break;
						    case 404:
						        {
						            var datastring = response.ReadResponseAsString();
						            if (datastring != null)
						            {
						                var data = ErrorDataContract.CreateFromJson(datastring);
						                responses.Response404 = data;

						                return responses;
						            }
						        }
						        break;
						    case 409:
						        {
						            var datastring = response.ReadResponseAsString();
						            if (datastring != null)
						            {
						                var data = ErrorDataContract.CreateFromJson(datastring);
						                responses.Response409 = data;

						                return responses;
						            }
						        }
						        break;
						    case 401:
						        {
						            // The header is saved before the body is read, so it survives
						            // a 401 with no body.
						            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

						            var datastring = response.ReadResponseAsString();
						            if (datastring != null)
						            {
						                var data = ErrorDataContract.CreateFromJson(datastring);
						                responses.Response401 = data;

						                return responses;
						            }
						        }
						        break;
						    case 410:
						        {
						            var datastring = response.ReadResponseAsString();
						            if (datastring != null)
						            {
						                var data = ErrorDataContract.CreateFromJson(datastring);
						                responses.Response410 = data;

						                return responses;
						            }
						        }
						        break;
						    case 500:
						        {
						            var datastring = response.ReadResponseAsString();
						            if (datastring != null)
						            {
						                var data = ErrorDataContract.CreateFromJson(datastring);
						                responses.Response500 = data;

						                return responses;
						            }
						        }
						        break;

						    default: break;
						}
					}

					// Reached for unlisted codes, including success, and for listed codes with a
					// null body.
					return responses;

				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception e)
            {
            	throw;
            }
        }

        /// <summary>
        /// Has no public inputs. Every value in the URI and headers comes from the utility's
        /// session parameters.
        /// </summary>
        public class AddTimeOffRequestRequestParameters
        {

            /// <summary>
            /// Throws ArgumentException when the session value is missing or not a string, stopping
            /// the call before any network traffic.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId_raw = webServiceUtility.GetSessionParameter("sessionId");
                var sessionId = sessionId_raw as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // The session id is escaped as a single path segment. For example, "a b" gives
                // "/icws/a%20b/wfm/time-off", and a "/" inside the id becomes %2F instead of
                // adding a segment.
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/wfm/time-off", Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Returns no query parameters, so the URI is the path alone as combined by CreateUri.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Each header is added only when its session value is a string. Missing or non-string
            /// values are skipped silently, unlike sessionId, which throws.
            /// </summary>
            internal IDictionary<string,object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                object csrftoken_raw = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                var csrftoken = csrftoken_raw as string;
                if (csrftoken != null)
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrftoken;

                object icwsSessionCookie_raw = webServiceUtility.GetSessionParameter("Cookie");
                var icwsSessionCookie = icwsSessionCookie_raw as string;
                if (icwsSessionCookie != null)
                    headers["Cookie"] = icwsSessionCookie;

                return headers;
            }
        }

        /// <summary>
        /// Holds one slot per documented status code, and StatusCode decides which slot a handler
        /// sees. Only the slot for the received code can be filled; all others stay null.
        /// </summary>
        public class AddTimeOffRequestResponses
        {
            public string WWW_Authenticate { get; internal set; }

            internal TimeOffRequestDataContract Response201 { get; set; }
            /// <summary>
            /// Runs the handler only when the status is 201, and ignores a null handler. The
            /// argument can still be null when the 201 body was null.
            /// </summary>
            public void PerformIfResponseIs201(Action<TimeOffRequestDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Created)
                    return;

                handler(Response201);
            }
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// The same pattern holds for each error code below: the handler runs only on an exact
            /// status match and receives that code's slot, which may be null.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }
            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }
            internal ErrorDataContract Response409 { get; set; }
            public void PerformIfResponseIs409(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Conflict)
                    return;

                handler(Response409);
            }
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// The WWW_Authenticate property is filled only for a 401, so read it alongside this
            /// handler.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }

            /// <summary>
            /// Success means 200 through 299 inclusive. For example, 201 and 204 count as success,
            /// while 199 and 409 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int status = (int)statusCode;
                return status >= 200 && status < 300;
            }
            /// <summary>
            /// Success and failure are exact complements, so for any status, one and only one of
            /// these two handlers runs when both are non-null.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                 if (handler == null)
                    return;

                 if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                 if (handler == null)
                    return;

                 if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            /// <summary>
            /// Runs the handler only for codes with no PerformIfResponseIs method. For example, a
            /// 404 or a 200 from the add call runs it, while a 201 does not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode == HttpStatusCode.Created ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Forbidden ||
                    StatusCode == HttpStatusCode.Conflict ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone ||
                    StatusCode == HttpStatusCode.InternalServerError)
                    return;

                 handler(StatusCode);
            }

            /// <summary>
            /// Set by the continuation. If never set, it holds enum value 0: IsSuccessStatusCode
            /// then returns false, so the failure handler runs, and PerformDefault runs too.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// TimeOffRequestId must be set before the call because GetUri reads it synchronously.
        /// </summary>
        public class UpdateTimeOffRequestByIdRequestParameters
        {
            /// <summary>
            /// Escaped as one path segment, so reserved characters in the id cannot change the
            /// route.
            /// </summary>
            public string TimeOffRequestId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId_raw = webServiceUtility.GetSessionParameter("sessionId");
                var sessionId = sessionId_raw as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // Only null is rejected here. Any other string, escaped, becomes the last path
                // segment.
                var timeOffRequestId_local = TimeOffRequestId;
                if (timeOffRequestId_local == null)
                    throw new ArgumentException("Value for required parameter 'timeOffRequestId' was missing or of the wrong type.", "timeOffRequestId");

                // For example, session "s1" and id "42" give "/icws/s1/wfm/time-off/42".
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/wfm/time-off/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(timeOffRequestId_local));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Builds the same optional CSRF-token and Cookie headers as the add parameters, each
            /// skipped when missing or not a string.
            /// </summary>
            internal IDictionary<string,object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                object csrftoken_raw = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                var csrftoken = csrftoken_raw as string;
                if (csrftoken != null)
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrftoken;

                object icwsSessionCookie_raw = webServiceUtility.GetSessionParameter("Cookie");
                var icwsSessionCookie = icwsSessionCookie_raw as string;
                if (icwsSessionCookie != null)
                    headers["Cookie"] = icwsSessionCookie;

                return headers;
            }
        }

        /// <summary>
        /// Unlike AddTimeOffRequestResponses, this class has no success body slot and adds a 404
        /// slot.
        /// </summary>
        public class UpdateTimeOffRequestByIdResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Takes no argument because a 200 body is never read by UpdateTimeOffRequestById.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.OK)
                    return;

                handler();
            }
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }
            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// The 404 slot is filled by the update continuation, which the add call lacks.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }
            internal ErrorDataContract Response409 { get; set; }
            public void PerformIfResponseIs409(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Conflict)
                    return;

                handler(Response409);
            }
            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }

            /// <summary>
            /// Same inclusive 200–299 range as in AddTimeOffRequestResponses, so 200 counts as
            /// success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int status = (int)statusCode;
                return status >= 200 && status < 300;
            }
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                 if (handler == null)
                    return;

                 if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                 if (handler == null)
                    return;

                 if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
            /// <summary>
            /// Runs only for codes outside the eight listed. A 204, for example, runs this handler
            /// and the success handler, while a 200 runs only the success handler and
            /// PerformIfResponseIs200.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Forbidden ||
                    StatusCode == HttpStatusCode.NotFound ||
                    StatusCode == HttpStatusCode.Conflict ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone ||
                    StatusCode == HttpStatusCode.InternalServerError)
                    return;

                 handler(StatusCode);
            }

            /// <summary>
            /// Written by the update continuation before its switch, so every status, listed or
            /// not, is recorded.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

    }
}
