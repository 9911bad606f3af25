/*
 * Wraps five HTTP operations on a session-scoped schedules collection: list, create, read, delete
 * and update. Each public method takes a nested request-parameter class and returns a task of a
 * nested responses class. The parameter class builds the URI from the session id held by the
 * shared IWebServiceUtility plus any query values, and builds the headers from stored session
 * values. A synchronous continuation then switches on the reply's status code, parses the JSON
 * body into the matching data contract and stores it by status. Callers dispatch on the result
 * through the responses class, whose handler methods test only StatusCode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration.People;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Holds no state of its own beyond the injected utility, and keeps no copy of the session id,
    /// CSRF token or cookie. Every operation asks the utility for those values again when it builds
    /// its request.
    /// </summary>
    public class SchedulesResource :
        PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Shared by all five operations for session lookups, URI creation and the HTTP call
        /// itself. The constructor stores it without a null check, so a null utility only fails
        /// when an operation first uses it.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        public SchedulesResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Get a list of schedules.
        /// </summary>
        /// <remarks>This request returns a collection of schedules that are present on the server. Each item in the collection has the following properties:
        /// Id, Name, Description, Categories, TimeZoneId, IsCurrentlyInEffect, and StartTime. They can be requested using the select parameter.
        /// The Id property for a schedule is equal to its associated configuration object ID.
        /// To find the details of a specific schedule, use the GetSchedule method.
        /// Availability: This ICWS feature is available from IC 4.0 SU 7. You must include the PELMEDEX-ICWS-CSRF-Token HTTP header in your request.
        /// Required Permission: View access for the requester on the specified configuration objects.</remarks>
        public global::System.Threading.Tasks.Task<SchedulesResource.GetSchedulesResponses> GetSchedules(SchedulesResource.GetSchedulesRequestParameters requestParameters)
        {
            // Checked before any work, so a null argument throws synchronously from this method
            // rather than faulting the returned task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            // Receives the numeric form of the reply status inside the continuation, which
            // captures this local and switches on it.
            int statusCode = -1;
            // URI and header building run inside this block. Their exceptions, such as a missing
            // session id, reach the caller synchronously; the catch passes them on unchanged.
            try
            {
                // Created before the call and captured by the continuation, which fills it and
                // hands it back as the task result. Callers never see it before StatusCode has
                // been assigned.
                var responses = new SchedulesResource.GetSchedulesResponses();

                // Throws ArgumentException here, before any request goes out, when the session
                // holds no string under the session-id key.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // A GET carries no body, so null is passed as content. The task yields an
                // IWebServiceResponse that the continuation below reads and disposes.
                var __task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                // ExecuteSynchronously lets the parsing run on the thread that completes the call.
                // Passing TaskScheduler.Default keeps the continuation off any ambient scheduler,
                // such as a UI context. CancellationToken.None means the continuation itself can
                // never be canceled.
                return __task.ContinueWith(t =>
                {
                    // A transport failure is rethrown from inside the continuation. This faults
                    // the returned task, so awaiting it throws the call's AggregateException,
                    // whose inner exceptions hold the original error.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // A canceled call is not faulted, so it passes the check above. Reading Result
                    // then throws an AggregateException that wraps the cancellation, and this also
                    // faults the returned task.
                    IWebServiceResponse response = t.Result;
                    string responseString;
                    // Headers and body must be read inside this block. Every return below exits
                    // it, which disposes the response, so the returned object holds only copied
                    // strings and parsed contracts.
                    using (response)
                    {
                        // Set before the switch so that the success, failure and default handlers
                        // work even for codes with no case below.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // The order of the cases does not matter. A code with no case, such as 404
                        // here, reads no body and falls through to the final return with only
                        // StatusCode set.
                        switch (statusCode)
                        {
                            // On 200 the Content-Range header is captured before the body is read.
                            // It is the only status for which this operation keeps that header.
                            case 200:
                            {
                                responses.Content_Range = response.GetHeader("Content-Range");
                                responseString = response.ReadResponseAsString();
                                // When the body is null the case breaks instead of returning, so
                                // Response200 stays null. PerformIfResponseIs200 would then pass
                                // null to its handler.
                                if (responseString != null)
                                {
                                    // Any exception from parsing faults the returned task instead
                                    // of producing a responses object.
                                    var responseObject = SchedulesDataContract.CreateFromJson(responseString);
                                    responses.Response200 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            // Error statuses all parse the body into the shared error contract and
                            // store it in the field named for the status.
                            case 400:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response400 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // Only the 401 case reads the authentication-challenge header, so
                                // WWW_Authenticate stays null for every other status.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response401 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response500 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response410 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // Reached for statuses with no case and for listed statuses whose body was
                        // null. In both cases StatusCode is set and the handlers can still branch
                        // on it.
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
        /// Holds the optional query values and range for the list operation. Every string property
        /// is sent only when it is non-null, so leaving one null omits it from the request
        /// entirely.
        /// </summary>
        public class GetSchedulesRequestParameters
        {

            /// <summary>
            /// Not part of the query string. GetHeaderParameters passes this object itself as the
            /// Range header value, leaving its formatting to the utility.
            /// </summary>
            public PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }

            /// <summary>
            /// Selects the properties in the response. This include wildcard. Examples: 'emailAddress', '*', 'edge.*'.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Filters a collection of configuration objects using property value comparisons. For more information, please see ICWS Query Language and Query Functions .
            /// </summary>
            public string Where { get; set; }

            /// <summary>
            /// Orders a collection of configuration objects by one or more property values. Examples: 'userName', 'userName DESC', 'firstName, lastName DESC'.
            /// </summary>
            public string OrderBy { get; set; }

            /// <summary>
            /// When present only objects that exist in both the configuration and the rights system, or neither, are returned. Servers will use the 'View Permission' to determine if the client has access to the rights system for this feature, in the current release this is true for all users. Examples: 'true', 'false', '0', '1'.
            /// </summary>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Builds the request URI. Only the session id is required, and its absence throws
            /// ArgumentException, which the operation lets reach its caller synchronously.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // The session value is read with 'as string', so a stored value of any other type
                // counts as missing and triggers the exception below.
                var partialUri = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (partialUri == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.","sessionId");
                // The session id is escaped as a single path segment. For example, a value
                // containing '/' is sent as %2F and cannot add an extra path level.
                // InvariantCulture keeps the formatting independent of the current locale.
                string localPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/schedules", Uri.EscapeDataString(partialUri));
                return webServiceUtility.CreateUri(localPath, GetQueryString());
            }

            /// <summary>
            /// Builds the query without a leading separator. Each present value is appended as
            /// '&amp;name=escaped', and the first character is then dropped. For example, Select
            /// 'name' and OrderBy 'name DESC' give '&amp;select=name&amp;orderBy=name%20DESC',
            /// which is returned as 'select=name&amp;orderBy=name%20DESC'.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                // Only null is tested, so a value set to any string, however short, still produces
                // its parameter.
                if (Select != null)
                {
                    // EscapeDataString encodes spaces, commas and other reserved characters. This
                    // keeps a value's own '&' or '=' from splitting into extra parameters.
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                }
                if (Where != null)
                {
                    queryString.AppendFormat("&where={0}", Uri.EscapeDataString(Where));
                }
                if (OrderBy != null)
                {
                    queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));
                }
                if (RightsFilter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                }
                // The Length check returns string.Empty when no parameter was set. Without it,
                // ToString(1, -1) would throw ArgumentOutOfRangeException on an empty builder.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Builds a fresh dictionary on each call. Only entries whose source is present are
            /// added, so the utility receives just the headers that apply.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string,object>();

                // The CSRF token is copied from the session only when it is stored as a string;
                // otherwise the header is simply left out.
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                // The cookie follows the same rule: it is forwarded only when the session holds it
                // as a string.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    parameters["Cookie"] = cookie;
                }

                // The range object is stored as-is rather than as text, which is why the
                // dictionary values are typed as object.
                PELMEDEX.WebServices.Core.RangeParameter range = Range;
                if (range != null)
                {
                    parameters["Range"] = range;
                }

                return parameters;
            }
        }

        /// <summary>
        /// Result of the list operation. StatusCode decides which handlers run; the Response fields
        /// are internal, so callers reach them only through the matching handler method.
        /// </summary>
        public class GetSchedulesResponses
        {
            /// <summary>
            /// Filled only when the reply status is 200; for every other status it stays null.
            /// </summary>
            public string Content_Range { get; internal set; }

            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Set only when a 200 reply has a body. It remains null on a 200 reply with no body.
            /// </summary>
            internal SchedulesDataContract Response200 { get; set; }


            /// <summary>
            /// Each handler method checks only StatusCode, not whether its field was filled. A null
            /// handler is ignored, and several handler methods may be called on the same object.
            /// </summary>
            public void PerformIfResponseIs200(Action<SchedulesDataContract> handler)
            {
                if (handler == null) return;
                // The comparison uses the enum value OK, which is 200, matching the switch case
                // that fills Response200.
                if (StatusCode != global::System.Net.HttpStatusCode.OK) return;
                handler.Invoke(Response200);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }


            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                handler.Invoke(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }


            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler.Invoke(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }


            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler.Invoke(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }


            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler.Invoke(Response410);
            }

            /// <summary>
            /// Treats the whole 2xx range as success. For example, 204 gives true and 304 gives
            /// false; the range is half-open, so 300 itself counts as a failure.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
                {
                    int statusCodeNum = (int)statusCode;
                    bool isSuccess = (statusCodeNum >= 200) && (statusCodeNum < 300);
                    return isSuccess;
                }

                /// <summary>
                /// May fire together with PerformIfResponseIs200 for the same reply, because the
                /// two checks are independent.
                /// </summary>
                public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    if (IsSuccessStatusCode(StatusCode)) handler.Invoke(StatusCode);
                }

                /// <summary>
                /// Fires for every status outside 200–299, including codes that have a dedicated
                /// handler such as 400 or 401.
                /// </summary>
                public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    if (!IsSuccessStatusCode(StatusCode)) handler.Invoke(StatusCode);
                }

                /// <summary>
                /// Fires only for statuses that no dedicated handler covers. For this operation a
                /// 404 or 403 reply reaches this handler, while 200, 400, 401, 410 and 500 do not.
                /// </summary>
                public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    // The excluded set must match the dedicated handler methods of this class. A
                    // status added to one but not the other would be handled twice or not at all.
                    if (StatusCode == global::System.Net.HttpStatusCode.OK ||
                        StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                        StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
                        StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                        StatusCode == global::System.Net.HttpStatusCode.Gone) return;
                    handler.Invoke(StatusCode);
                }

                /// <summary>
                /// Set by the operation from the reply before the object is returned. The setter is
                /// public, so assigning it afterwards changes which handlers fire.
                /// </summary>
                public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Add a new schedule.
        /// </summary>
        /// <remarks>This request adds a new schedule to the server.
        /// Availability: This ICWS feature is available from IC 4.0 SU 7. You must include the PELMEDEX-ICWS-CSRF-Token HTTP header in your request.
        /// Required Permission: Schedules permission for the requester.</remarks>
        public global::System.Threading.Tasks.Task<SchedulesResource.CreateScheduleResponses> CreateSchedule(SchedulesResource.CreateScheduleRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.People.ScheduleDataContract request)
        {
            // Both the parameters and the body contract are required and are checked synchronously
            // before any request is built.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");
            int statusCode = -1;
            try
            {
                // The same capture pattern as the list operation: filled by the continuation and
                // returned as its result.
                var responses = new SchedulesResource.CreateScheduleResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The contract is serialized to JSON before the call starts and sent as the POST
                // body. Any exception during serialization propagates synchronously to the caller.
                var __task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
                return __task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    IWebServiceResponse response = t.Result;
                    string responseString;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            // Success for this operation is 201, and its body is parsed into the
                            // update-result contract rather than a schedule.
                            case 201:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = UpdateOperationResultDataContract.CreateFromJson(responseString);
                                    responses.Response201 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 400:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response400 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            // 403 is handled here but not by the list operation, so each responses
                            // class lists its own set of covered statuses.
                            case 403:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response403 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response500 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // As elsewhere, the challenge header is captured only on 401 and
                                // before the body is read.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response401 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response410 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // Any status without a case, such as 200 or 404, returns with only
                        // StatusCode set and every Response field null.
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
        /// Takes no caller-supplied values. The URI comes only from the session id, and the headers
        /// come only from session values.
        /// </summary>
        public class CreateScheduleRequestParameters
        {

            /// <summary>
            /// Targets the same collection path as the list operation; the HTTP method in the
            /// caller is what makes it a creation.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var partialUri = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (partialUri == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.","sessionId");
                string localPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/schedules", Uri.EscapeDataString(partialUri));
                return webServiceUtility.CreateUri(localPath, GetQueryString());
            }

            /// <summary>
            /// No parameters are ever appended, so this always returns string.Empty and the URI
            /// carries no query.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Unlike the list parameters there is no Range property, so at most the CSRF token and
            /// cookie headers are produced.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string,object>();

                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    parameters["Cookie"] = cookie;
                }

                return parameters;
            }
        }

        /// <summary>
        /// Result of the create operation. Its covered statuses are 201, 400, 401, 403, 410 and
        /// 500.
        /// </summary>
        public class CreateScheduleResponses
        {

            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Set only when a 201 reply has a body; it is the only success payload this class can
            /// hold.
            /// </summary>
            internal PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract Response201 { get; set; }


            /// <summary>
            /// Compares against Created, which is 201, so a 200 reply would not reach this handler
            /// but would reach PerformDefault.
            /// </summary>
            public void PerformIfResponseIs201(Action<PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Created) return;
                handler.Invoke(Response201);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }


            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                handler.Invoke(Response400);
            }

            /// <summary>
            /// Filled only on a 403 reply with a body. The list operation has no counterpart to
            /// this field.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }


            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;
                handler.Invoke(Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }


            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler.Invoke(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }


            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler.Invoke(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }


            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler.Invoke(Response410);
            }

            /// <summary>
            /// The same 2xx range test as the other responses classes. A 201 reply counts as
            /// success, so PerformOnSuccessResponse and PerformIfResponseIs201 both fire for it.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
                {
                    int statusCodeNum = (int)statusCode;
                    bool isSuccess = (statusCodeNum >= 200) && (statusCodeNum < 300);
                    return isSuccess;
                }

                public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    if (IsSuccessStatusCode(StatusCode)) handler.Invoke(StatusCode);
                }

                public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    if (!IsSuccessStatusCode(StatusCode)) handler.Invoke(StatusCode);
                }

                public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    // The excluded statuses mirror the six dedicated handlers of this class. A 404
                    // reply, for example, passes through to the default handler.
                    if (StatusCode == global::System.Net.HttpStatusCode.Created ||
                        StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                        StatusCode == global::System.Net.HttpStatusCode.Forbidden ||
                        StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
                        StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                        StatusCode == global::System.Net.HttpStatusCode.Gone) return;
                    handler.Invoke(StatusCode);
                }

                /// <summary>
                /// Assigned once by the create operation's continuation before the task completes.
                /// </summary>
                public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Get the details of a schedule.
        /// </summary>
        /// <remarks>This request gets the details of a schedule.
        /// The Id property for a schedule is equal to its associated configuration object ID.
        /// Availability: This ICWS feature is available from IC 4.0 SU 7. You must include the PELMEDEX-ICWS-CSRF-Token HTTP header in your request.
        /// Required Permission: View access for the requester on the specified configuration objects.</remarks>
        public global::System.Threading.Tasks.Task<SchedulesResource.GetScheduleResponses> GetSchedule(SchedulesResource.GetScheduleRequestParameters requestParameters)
        {
            // Only the parameters object is required here; the schedule Id inside it is checked
            // later, in GetUri.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            int statusCode = -1;
            try
            {
                var responses = new SchedulesResource.GetScheduleResponses();

                // Throws ArgumentException for either a missing session id or a null Id,
                // synchronously and before the call.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Like the list operation, a GET sends no body, so the content argument is null.
                var __task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                return __task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    IWebServiceResponse response = t.Result;
                    string responseString;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            // Unlike the list operation, no Content-Range header is read on
                            // success; only the body is parsed.
                            case 200:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    // The single schedule is parsed into the per-schedule
                                    // contract, not the collection contract used by the list
                                    // operation.
                                    var responseObject = ScheduleDataContract.CreateFromJson(responseString);
                                    responses.Response200 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 400:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response400 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response401 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 403:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response403 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            // 404 gets its own field here, which the list operation lacks.
                            case 404:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response404 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response410 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            // The 500 case comes last here, but case order has no effect on which
                            // branch runs.
                            case 500:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response500 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // Reached for unlisted statuses and for listed ones whose body was null;
                        // in both cases every Response field stays null.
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
        /// Addresses one schedule by Id, with optional property selection and rights filtering.
        /// There is no Where, OrderBy or Range.
        /// </summary>
        public class GetScheduleRequestParameters
        {
            /// <summary>
            /// ID of the config object ('Schedule'). Examples: '9fdfe262-8dcf-425c-9f80-c004f8dddf03', 'vq'.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Selects the properties in the response. This include wildcard. Examples: 'emailAddress', '*', 'edge.*'.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// When present only objects that exist in both the configuration and the rights system, or neither, are returned. Servers will use the 'View Permission' to determine if the client has access to the rights system for this feature, in the current release this is true for all users. Examples: 'true', 'false', '0', '1'.
            /// </summary>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Requires both the session id and Id; either missing value throws ArgumentException
            /// with the parameter name in the message.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var partialUri = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (partialUri == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.","sessionId");
                // Copied to a local so that the null check and the escaping use the same value.
                string id = Id;
                // Only null is rejected; any other string is accepted as-is and escaped below.
                if (id == null) throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.","id");
                // Both segments are escaped separately. For example, the Id 'day/night' becomes
                // 'day%2Fnight', so it stays one path segment under the schedules path.
                string localPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/schedules/{1}", Uri.EscapeDataString(partialUri), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(localPath, GetQueryString());
            }

            /// <summary>
            /// Works the same way as the list version, but with only two possible parameters. For
            /// example, Select 'name' alone yields 'select=name' after the leading '&amp;' is
            /// dropped.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                if (Select != null)
                {
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                }
                if (RightsFilter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                }
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Produces at most the CSRF token and cookie headers, each only when stored in the
            /// session as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string,object>();

                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    parameters["Cookie"] = cookie;
                }

                return parameters;
            }
        }

        /// <summary>
        /// Result of the single-schedule read. It covers seven statuses: 200, 400, 401, 403, 404,
        /// 410 and 500.
        /// </summary>
        public class GetScheduleResponses
        {

            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Holds the parsed schedule only after a 200 reply that has a body.
            /// </summary>
            internal ScheduleDataContract Response200 { get; set; }


            public void PerformIfResponseIs200(Action<ScheduleDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.OK) return;
                handler.Invoke(Response200);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }


            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                handler.Invoke(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }


            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;
                handler.Invoke(Response403);
            }

            /// <summary>
            /// Filled on 404, which tells a missing schedule apart from the other error statuses.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }


            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound) return;
                handler.Invoke(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }


            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler.Invoke(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }


            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler.Invoke(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }


            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler.Invoke(Response410);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
                {
                    int statusCodeNum = (int)statusCode;
                    bool isSuccess = (statusCodeNum >= 200) && (statusCodeNum < 300);
                    return isSuccess;
                }

                public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    if (IsSuccessStatusCode(StatusCode)) handler.Invoke(StatusCode);
                }

                public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    if (!IsSuccessStatusCode(StatusCode)) handler.Invoke(StatusCode);
                }

                public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    // With all seven covered statuses excluded, the default handler fires only for
                    // codes such as 201 or 204 that this operation does not expect.
                    if (StatusCode == global::System.Net.HttpStatusCode.OK ||
                        StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                        StatusCode == global::System.Net.HttpStatusCode.Forbidden ||
                        StatusCode == global::System.Net.HttpStatusCode.NotFound ||
                        StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
                        StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                        StatusCode == global::System.Net.HttpStatusCode.Gone) return;
                    handler.Invoke(StatusCode);
                }

                /// <summary>
                /// Set by the read operation's continuation before the result is handed back.
                /// </summary>
                public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Delete a schedule.
        /// </summary>
        /// <remarks>This request deletes a schedule.
        /// Availability: This ICWS feature is available from IC 4.0 SU 7. You must include the PELMEDEX-ICWS-CSRF-Token HTTP header in your request.
        /// Required Permission: Schedules permission for the requester.</remarks>
        public global::System.Threading.Tasks.Task<SchedulesResource.DeleteScheduleResponses> DeleteSchedule(SchedulesResource.DeleteScheduleRequestParameters requestParameters)
        {
            // Requires the parameters object; the Id inside it is validated by GetUri.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            int statusCode = -1;
            try
            {
                var responses = new SchedulesResource.DeleteScheduleResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // DELETE sends no body, so the content argument is null.
                var __task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                return __task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    IWebServiceResponse response = t.Result;
                    string responseString;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // There is no 204 case, so a successful delete skips the switch, reads no
                        // body and returns with only StatusCode set.
                        switch (statusCode)
                        {
                            // Each error status here parses the error contract exactly as the
                            // other operations do.
                            case 403:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response403 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 404:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response404 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response500 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 400:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response400 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // The challenge header is captured on 401, matching the other four
                                // operations.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response401 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response410 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // This is the normal exit for a successful delete as well as for any
                        // unlisted status.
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
        /// Carries only the schedule Id, which becomes the last path segment.
        /// </summary>
        public class DeleteScheduleRequestParameters
        {
            /// <summary>
            /// ID of the config object ('Schedule'). Examples: '9fdfe262-8dcf-425c-9f80-c004f8dddf03', 'vq'.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Throws ArgumentException for a missing session id or a null Id before any request is
            /// sent.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var partialUri = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (partialUri == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.","sessionId");
                string id = Id;
                if (id == null) throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.","id");
                // The Id is escaped in the same way as for the read operation, so a delete and a
                // read of one Id hit the same path.
                string localPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/schedules/{1}", Uri.EscapeDataString(partialUri), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(localPath, GetQueryString());
            }

            /// <summary>
            /// No parameters are ever appended, so the query is always empty.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Forwards the CSRF token and cookie only when each is stored in the session as a
            /// string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string,object>();

                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    parameters["Cookie"] = cookie;
                }

                return parameters;
            }
        }

        /// <summary>
        /// Result of the delete. Success carries no payload, so there is no Response204 field, only
        /// a parameterless handler.
        /// </summary>
        public class DeleteScheduleResponses
        {

            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Takes a parameterless Action because a 204 reply has no body to pass on.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;
                // Compares against NoContent, which is 204. A 200 reply would skip this handler
                // and reach PerformDefault instead.
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent) return;
                handler.Invoke();
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }


            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;
                handler.Invoke(Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }


            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound) return;
                handler.Invoke(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }


            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler.Invoke(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }


            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                handler.Invoke(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }


            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler.Invoke(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }


            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler.Invoke(Response410);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
                {
                    int statusCodeNum = (int)statusCode;
                    bool isSuccess = (statusCodeNum >= 200) && (statusCodeNum < 300);
                    return isSuccess;
                }

                public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    if (IsSuccessStatusCode(StatusCode)) handler.Invoke(StatusCode);
                }

                public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    if (!IsSuccessStatusCode(StatusCode)) handler.Invoke(StatusCode);
                }

                public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    // NoContent is excluded together with the six error statuses, so a successful
                    // delete never triggers the default handler.
                    if (StatusCode == global::System.Net.HttpStatusCode.NoContent ||
                        StatusCode == global::System.Net.HttpStatusCode.Forbidden ||
                        StatusCode == global::System.Net.HttpStatusCode.NotFound ||
                        StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
                        StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                        StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                        StatusCode == global::System.Net.HttpStatusCode.Gone) return;
                    handler.Invoke(StatusCode);
                }

                /// <summary>
                /// Assigned by the delete operation's continuation; for 204 it is the only value
                /// set.
                /// </summary>
                public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Update a schedule.
        /// </summary>
        /// <remarks>This request updates a schedule.
        /// All properties are expected even if only one is being edited.
        /// Availability: This ICWS feature is available from IC 4.0 SU 7. You must include the PELMEDEX-ICWS-CSRF-Token HTTP header in your request.
        /// Required Permission: Update access for the requester on the specified configuration object.</remarks>
        public global::System.Threading.Tasks.Task<SchedulesResource.UpdateScheduleResponses> UpdateSchedule(SchedulesResource.UpdateScheduleRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.People.ScheduleDataContract request)
        {
            // Both the parameters and the full schedule contract are required; the Id inside the
            // parameters is checked later in GetUri.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");
            int statusCode = -1;
            try
            {
                var responses = new SchedulesResource.UpdateScheduleResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The schedule is serialized to JSON and sent as the PUT body to the per-schedule
                // path built from Id.
                var __task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                return __task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    IWebServiceResponse response = t.Result;
                    string responseString;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            // Success for an update is 200, unlike the 201 used by creation.
                            case 200:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    // The body is parsed into the same update-result contract that
                                    // creation returns on 201.
                                    var responseObject = UpdateOperationResultDataContract.CreateFromJson(responseString);
                                    responses.Response200 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 400:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response400 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 403:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response403 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 404:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response404 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response500 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response401 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    var responseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                    responses.Response410 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // Any status without a case returns here with only StatusCode set.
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
        /// Carries only the schedule Id; the new values travel in the request body, not in this
        /// object.
        /// </summary>
        public class UpdateScheduleRequestParameters
        {
            /// <summary>
            /// ID of the config object ('Schedule'). Examples: '9fdfe262-8dcf-425c-9f80-c004f8dddf03', 'vq'.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Uses the same per-schedule path and the same null checks as the read and delete
            /// parameters.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var partialUri = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (partialUri == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.","sessionId");
                string id = Id;
                if (id == null) throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.","id");
                // The session id and Id are escaped separately, so reserved characters in either
                // cannot change the path structure.
                string localPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/schedules/{1}", Uri.EscapeDataString(partialUri), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(localPath, GetQueryString());
            }

            /// <summary>
            /// Always returns string.Empty because no query parameters are defined for updates.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Only the CSRF token and cookie headers can appear, each only when the session holds
            /// it as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string,object>();

                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    parameters["Cookie"] = cookie;
                }

                return parameters;
            }
        }

        /// <summary>
        /// Result of the update. It covers the same seven statuses as the read result, but its 200
        /// payload is the update-result contract.
        /// </summary>
        public class UpdateScheduleResponses
        {

            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Filled only after a 200 reply with a body; it stays null on any other status.
            /// </summary>
            internal PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract Response200 { get; set; }


            /// <summary>
            /// Compares against OK, which is 200, matching the only success case the update
            /// continuation handles.
            /// </summary>
            public void PerformIfResponseIs200(Action<PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.OK) return;
                handler.Invoke(Response200);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }


            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                handler.Invoke(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }


            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;
                handler.Invoke(Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }


            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound) return;
                handler.Invoke(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }


            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler.Invoke(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }


            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler.Invoke(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }


            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler.Invoke(Response410);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
                {
                    int statusCodeNum = (int)statusCode;
                    bool isSuccess = (statusCodeNum >= 200) && (statusCodeNum < 300);
                    return isSuccess;
                }

                public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    if (IsSuccessStatusCode(StatusCode)) handler.Invoke(StatusCode);
                }

                public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    if (!IsSuccessStatusCode(StatusCode)) handler.Invoke(StatusCode);
                }

                public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
                {
                    if (handler == null) return;
                    // Excludes exactly the seven statuses that have dedicated handlers, so a 201
                    // or 204 reply to an update goes to the default handler.
                    if (StatusCode == global::System.Net.HttpStatusCode.OK ||
                        StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                        StatusCode == global::System.Net.HttpStatusCode.Forbidden ||
                        StatusCode == global::System.Net.HttpStatusCode.NotFound ||
                        StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
                        StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                        StatusCode == global::System.Net.HttpStatusCode.Gone) return;
                    handler.Invoke(StatusCode);
                }

                /// <summary>
                /// Assigned by the update operation's continuation before the task completes.
                /// </summary>
                public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
