/*
 * Wraps three REST calls on a session's locations configuration: listing locations, creating one,
 * and fetching one by id. Each call follows the same path. A request-parameters object builds the
 * URI from the session id held by the shared IWebServiceUtility, adds any optional query values,
 * and gathers the CSRF token, cookie and range as headers. The utility then sends the request, and
 * a continuation maps the HTTP status onto a typed responses object. Callers choose an outcome by
 * calling that object's Perform methods, which run a handler only when the stored status matches.
 * The session id must be set on the utility before any call, because URI building throws without
 * it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
    /// <summary>
    /// Keeps no state other than the injected utility. Each call creates its own parameters and
    /// responses objects, so nothing from one call is carried into the next.
    /// </summary>
    public class LocationsResource : IResource
    {
        /// <summary>
        /// Provides the session parameters, URI creation and the HTTP call for every request method
        /// here. It is assigned once in the constructor and never replaced.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given, with no null check. A null value shows up only later, as
        /// a NullReferenceException when a request method first asks it for a session parameter.
        /// </summary>
        public LocationsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Optional inputs for the list call. Any property left null is left out of the request
        /// entirely. An empty string is still sent, as a key with an empty value.
        /// </summary>
        public class GetLocationsRequestParameters
        {
            /// <summary>
            /// Placed in the Range header as the object itself, not as text. How it turns into a
            /// header value is left to the utility.
            /// </summary>
            public RangeParameter Range { get; set; }
            public string Select { get; set; }
            public string Where { get; set; }
            public string OrderBy { get; set; }
            public string RightsFilter { get; set; }

            /// <summary>
            /// Throws ArgumentException when the session has no string 'sessionId'. This happens
            /// before any task exists, so the error reaches the caller of GetLocations directly and
            /// not through the returned task.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The session id is percent-escaped before it goes into the path, so a value
                // containing '/' cannot add path segments. Only the path is built here; the query
                // text is passed to CreateUri separately.
                string url = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/locations", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(url, GetQueryString());
            }

            /// <summary>
            /// Appends each present value, escaped, with a leading '&amp;', then cuts off the first
            /// '&amp;'. For example, Select "id" and OrderBy "name" give
            /// "&amp;select=id&amp;orderBy=name", which is returned as
            /// "select=id&amp;orderBy=name". Keys always appear in the order select, where,
            /// orderBy, rightsFilter.
            /// </summary>
            private string GetQueryString()
            {
                StringBuilder qs = new StringBuilder();
                string selectValue = Select;
                if (selectValue != null)
                {
                    qs.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
                }
                string whereValue = Where;
                if (whereValue != null)
                {
                    qs.AppendFormat("&where={0}", Uri.EscapeDataString(whereValue));
                }
                string orderByValue = OrderBy;
                if (orderByValue != null)
                {
                    qs.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByValue));
                }
                string rightsFilterValue = RightsFilter;
                if (rightsFilterValue != null)
                {
                    qs.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
                }
                // The length check is needed because ToString(1, Length - 1) on an empty builder
                // would ask for a negative length and throw. With no values set, the result is an
                // empty string.
                if (qs.Length > 0)
                {
                    return qs.ToString(1, qs.Length - 1);
                }
                else
                {
                    return string.Empty;
                }
            }

            /// <summary>
            /// The CSRF token and cookie are copied from the session only when they are strings. A
            /// missing or non-string value just leaves that header out instead of failing. Keys are
            /// assigned by indexer, so each header appears at most once.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();
                string csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenValue != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;
                }
                string cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headerParams["Cookie"] = cookieValue;
                }
                RangeParameter rangeValue = Range;
                if (rangeValue != null)
                {
                    headerParams["Range"] = rangeValue;
                }
                return headerParams;
            }
        }

        /// <summary>
        /// Holds the result of one list call. StatusCode decides which Response property was
        /// filled, and the others stay null. The payload properties are internal, so outside code
        /// reaches them only through the matching PerformIfResponseIs method.
        /// </summary>
        public class GetLocationsResponses
        {
            /// <summary>
            /// Set only for a 200 reply, from the Content-Range header. It stays null for every
            /// other status.
            /// </summary>
            public string Content_Range { get; internal set; }
            /// <summary>
            /// Set only for a 401 reply, from the WWW-Authenticate header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            internal LocationsDataContract Response200 { get; set; }

            /// <summary>
            /// Runs the handler only for status 200. The value passed can still be null when the
            /// reply had no body, because the body is parsed only after content was actually read.
            /// </summary>
            public void PerformIfResponseIs200(Action<LocationsDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler(Response200);
            }

            /// <summary>
            /// Filled only from a 400 reply that carried a body. The same holds for the 500, 401
            /// and 410 properties below, each with its own status.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }

            /// <summary>
            /// Treats 200 through 299 as success. For example, 204 counts, while 199 and 300 do
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusAsInt = (int)statusCode;
                return statusAsInt >= 200 && statusAsInt < 300;
            }

            /// <summary>
            /// Fires for any 2xx status, including ones with no parsed payload such as 204. The
            /// handler receives only the status.
            /// </summary>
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
            /// Fires for every status outside 200 to 299, including the listed error codes. It can
            /// therefore run alongside PerformIfResponseIs400 and the others for the same response.
            /// </summary>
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
            /// Runs the handler only for statuses that have no dedicated PerformIfResponseIs
            /// method. For example, 404 or 204 reach the handler, while 200 or 410 do not. A 204
            /// would also trigger PerformOnSuccessResponse.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                switch (StatusCode)
                {
                    case global::System.Net.HttpStatusCode.OK:
                    case global::System.Net.HttpStatusCode.BadRequest:
                    case global::System.Net.HttpStatusCode.InternalServerError:
                    case global::System.Net.HttpStatusCode.Unauthorized:
                    case global::System.Net.HttpStatusCode.Gone:
                        return;
                    default:
                        handler(StatusCode);
                        return;
                }
            }

            /// <summary>
            /// Written by the continuation from the reply. Every Perform method decides from this
            /// value alone, not from which payload property happens to be set.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Argument and session errors (null requestParameters, missing session id) throw before
        /// any request is sent. Once CallAsync has started, failures come back through the returned
        /// task instead.
        /// </summary>
        public Task<GetLocationsResponses> GetLocations(GetLocationsRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // Holds the reply's status as an int, because the switch below uses numeric literals
            // as its cases.
            int statusCode = -1;
            try
            {
                GetLocationsResponses responses = new GetLocationsResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET carries no body, so null is passed as the content.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                // ExecuteSynchronously lets the mapping run on the thread that completed the HTTP
                // task when possible. TaskScheduler.Default keeps it off whatever scheduler is
                // current for the caller.
                return task.ContinueWith(t =>
                {
                    // A faulted call is rethrown from inside the continuation. The returned task
                    // therefore faults with an AggregateException that wraps the original
                    // AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // The response is disposed when the switch finishes. Each body is read and
                    // parsed before that, so the returned objects do not depend on the response.
                    using (IWebServiceResponse response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Each known status reads the body and parses it into the matching
                        // property. When ReadResponseAsString gives null, the break skips parsing
                        // and falls through to the final return, leaving that property null with
                        // StatusCode still set.
                        switch (statusCode)
                        {
                            case 200:
                                // The header is captured before the body is read, so it is kept
                                // even when the body turns out to be null.
                                responses.Content_Range = response.GetHeader("Content-Range");
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    // The list payload is parsed as a LocationsDataContract. Any
                                    // exception from parsing faults the returned task.
                                    responses.Response200 = global::PELMEDEX.ICWS.Configuration.Hardware.LocationsDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 400:
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response400 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 500:
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response500 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 401:
                                // As with Content-Range for 200, the authentication challenge is
                                // stored before the body check, so it survives an empty 401 body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response401 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 410:
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response410 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                        }
                        // Reached for statuses without a case, such as 404, and for listed
                        // statuses whose body was null. In both cases only StatusCode and any
                        // captured header are set.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so synchronous failures such as the missing session id keep
                // their original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Has no settable inputs. The URI depends only on the session id, and the headers only on
        /// the session's CSRF token and cookie. Unlike the list parameters, no Range header is ever
        /// added.
        /// </summary>
        public class CreateLocationRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string url = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/locations", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(url, GetQueryString());
            }

            /// <summary>
            /// No query parameters exist for creation, so the builder stays empty and this returns
            /// an empty string every time.
            /// </summary>
            private string GetQueryString()
            {
                StringBuilder qs = new StringBuilder();
                if (qs.Length > 0)
                {
                    return qs.ToString(1, qs.Length - 1);
                }
                else
                {
                    return string.Empty;
                }
            }

            /// <summary>
            /// Same header rules as the list call: each session value is sent only when it is a
            /// string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();
                string csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenValue != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;
                }
                string cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headerParams["Cookie"] = cookieValue;
                }
                return headerParams;
            }
        }

        /// <summary>
        /// Maps a create reply the same way as the list responses, but with 201 as the success
        /// payload and an extra 403 case. It keeps no Content-Range header.
        /// </summary>
        public class CreateLocationResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Holds the update result parsed from a 201 body. A 200 reply is not treated as this
            /// payload, so this property stays null for it.
            /// </summary>
            internal UpdateOperationResultDataContract Response201 { get; set; }

            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Created)
                {
                    return;
                }
                handler(Response201);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }

            /// <summary>
            /// Filled only from a 403 reply with a body. The list call has no such case, so this
            /// property exists only for creation and single-item fetch.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }
                handler(Response403);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }

            /// <summary>
            /// Same 200 to 299 rule as in the list responses, so a 200 reply to a create counts as
            /// success here even though PerformIfResponseIs201 ignores it.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusAsInt = (int)statusCode;
                return statusAsInt >= 200 && statusAsInt < 300;
            }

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
            /// The statuses skipped here match the cases handled in CreateLocation. For example, a
            /// 200 reply reaches this handler, and so does PerformOnSuccessResponse.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                switch (StatusCode)
                {
                    case global::System.Net.HttpStatusCode.Created:
                    case global::System.Net.HttpStatusCode.BadRequest:
                    case global::System.Net.HttpStatusCode.Forbidden:
                    case global::System.Net.HttpStatusCode.InternalServerError:
                    case global::System.Net.HttpStatusCode.Unauthorized:
                    case global::System.Net.HttpStatusCode.Gone:
                        return;
                    default:
                        handler(StatusCode);
                        return;
                }
            }

            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Both arguments are checked first. The location is serialized to JSON before CallAsync,
        /// so any exception from SerializeToJson is thrown to the caller directly and not through
        /// the task.
        /// </summary>
        public Task<CreateLocationResponses> CreateLocation(CreateLocationRequestParameters requestParameters, LocationDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            int statusCode = -1;
            try
            {
                CreateLocationResponses responses = new CreateLocationResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // POST with the serialized location as the body, using the same headers as the
                // other calls.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    using (IWebServiceResponse response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Same pattern as GetLocations, with 201 in place of 200 and an extra 403
                        // case. Only 401 reads a header.
                        switch (statusCode)
                        {
                            case 201:
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response201 = global::PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 400:
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response400 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 403:
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response403 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 500:
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response500 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 401:
                                // The challenge header is stored even when the 401 body is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response401 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 410:
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response410 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                        }
                        // Returned for statuses without a case and for listed ones whose body was
                        // null.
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
        /// Id is required and goes into the path. Select and RightsFilter are optional query
        /// values.
        /// </summary>
        public class GetLocationRequestParameters
        {
            public string Id { get; set; }
            public string Select { get; set; }
            public string RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Checked after the session id, so when both are missing the sessionId error is
                // the one reported.
                string id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                // Both values are percent-escaped. An id such as "a/b" becomes "a%2Fb" and stays a
                // single path segment.
                string url = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/locations/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(url, GetQueryString());
            }

            /// <summary>
            /// Same scheme as the list query, but only select followed by rightsFilter. For
            /// example, RightsFilter "view" alone gives "rightsFilter=view".
            /// </summary>
            private string GetQueryString()
            {
                StringBuilder qs = new StringBuilder();
                string selectValue = Select;
                if (selectValue != null)
                {
                    qs.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
                }
                string rightsFilterValue = RightsFilter;
                if (rightsFilterValue != null)
                {
                    qs.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
                }
                if (qs.Length > 0)
                {
                    return qs.ToString(1, qs.Length - 1);
                }
                else
                {
                    return string.Empty;
                }
            }

            /// <summary>
            /// Only the CSRF token and cookie are sent; there is no Range header for a single-item
            /// fetch.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();
                string csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenValue != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;
                }
                string cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headerParams["Cookie"] = cookieValue;
                }
                return headerParams;
            }
        }

        /// <summary>
        /// Adds a 404 case to the set the other calls use. The 200 payload is a single location
        /// rather than a collection, and no Content-Range header is kept.
        /// </summary>
        public class GetLocationResponses
        {
            public string WWW_Authenticate { get; internal set; }
            internal LocationDataContract Response200 { get; set; }

            public void PerformIfResponseIs200(Action<LocationDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }

            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }
                handler(Response403);
            }

            /// <summary>
            /// Filled from a 404 reply with a body, which is how an unknown id comes back.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }

            /// <summary>
            /// Same 200 to 299 success rule as the other responses classes.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusAsInt = (int)statusCode;
                return statusAsInt >= 200 && statusAsInt < 300;
            }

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
            /// Skips exactly the seven statuses handled in GetLocation. A 201 or 204, for example,
            /// reaches the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                switch (StatusCode)
                {
                    case global::System.Net.HttpStatusCode.OK:
                    case global::System.Net.HttpStatusCode.BadRequest:
                    case global::System.Net.HttpStatusCode.Forbidden:
                    case global::System.Net.HttpStatusCode.NotFound:
                    case global::System.Net.HttpStatusCode.InternalServerError:
                    case global::System.Net.HttpStatusCode.Unauthorized:
                    case global::System.Net.HttpStatusCode.Gone:
                        return;
                    default:
                        handler(StatusCode);
                        return;
                }
            }

            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// A null Id raises ArgumentException from GetUri before any request is made. A location
        /// that does not exist comes back as status 404, with Response404 set only when the body
        /// was present.
        /// </summary>
        public Task<GetLocationResponses> GetLocation(GetLocationRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            try
            {
                GetLocationResponses responses = new GetLocationResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET with no body, like the list call.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    using (IWebServiceResponse response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Same read-then-parse pattern as the other calls, with 200 parsed as a
                        // single LocationDataContract. A null body on any case falls through to
                        // the final return.
                        switch (statusCode)
                        {
                            case 200:
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response200 = global::PELMEDEX.ICWS.Configuration.Hardware.LocationDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 400:
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response400 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 403:
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response403 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 404:
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response404 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 500:
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response500 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 401:
                                // Stored before the body check, so the challenge survives an empty
                                // 401 body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response401 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                            case 410:
                                {
                                    string content = response.ReadResponseAsString();
                                    if (content == null)
                                    {
                                        break;
                                    }
                                    responses.Response410 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content);
                                    return responses;
                                }
                        }
                        // Returned for statuses without a case and for listed ones whose body was
                        // null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows unchanged, so the missing-id or missing-session errors reach the caller
                // as thrown.
                throw;
            }
        }
    }
}
