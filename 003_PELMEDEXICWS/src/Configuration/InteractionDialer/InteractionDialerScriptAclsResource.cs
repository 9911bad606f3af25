/*
 * Wraps two GET calls against a configuration collection of interaction-dialer script ACLs on the
 * web service: one lists the collection and one fetches a single entry by id. Each call has three
 * parts. A request-parameter object builds the session-scoped URI, the query string and the
 * headers. The caller's IWebServiceUtility sends the request. A continuation reads the HTTP
 * status, parses any JSON body into a data contract and stores it in a per-status slot of a
 * responses object. Callers then pass handlers to the responses object's Perform methods, and each
 * handler runs only when the stored status code matches.
 */
using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Globalization;
using System.Threading.Tasks;
using System.Collections.Generic;

using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.InteractionDialer
{
    /// <summary>
    /// Holds no state of its own apart from the injected utility, so one instance can serve any
    /// number of calls; each call builds its own request parameters and its own responses object.
    /// </summary>
    public class InteractionDialerScriptAclsResource : IResource
    {
        /// <summary>
        /// Every request uses this utility: it supplies session values (session id, CSRF token,
        /// cookie), builds URIs and performs the HTTP call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Stores the utility as given; nothing is checked or contacted until a request method
        /// runs.
        /// </summary>
        public InteractionDialerScriptAclsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Lists the collection. Argument problems surface synchronously: a null argument or a
        /// missing session id throws before any task exists, so the caller sees those exceptions
        /// directly rather than through the returned task.
        /// </summary>
        public Task<GetInteractionDialerScriptAclsResponses> GetInteractionDialerScriptAcls(GetInteractionDialerScriptAclsRequestParameters requestParameters)
        {
            // Checked before any URI or header work so no request is sent for a null argument.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Local to this call and captured by the continuation, which sets it from the response
            // before the switch reads it; the initial -1 is never reached by the switch.
            var statusCode = -1;
            try
            {
                // Created before the call so the continuation can fill it in and return the same
                // instance as the task result.
                var responses = new GetInteractionDialerScriptAclsResponses();
                // Can throw ArgumentException when the session has no string "sessionId"; at this
                // point that exception propagates from this method itself.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET with no body; headers hold only the session-derived values and any Range the
                // caller set.
                var apiCallTask = _WebServiceUtility.CallAsync(requestUri, "GET", null, headerParameters);
                // ExecuteSynchronously lets the parsing run on the thread that completed the call
                // where possible. TaskScheduler.Default keeps the continuation off whatever
                // scheduler is current at the call site, such as a UI context.
                // CancellationToken.None means the continuation cannot be skipped by cancellation.
                return apiCallTask.ContinueWith(t =>
                {
                    // A faulted call rethrows its AggregateException, so the returned task faults
                    // as well instead of yielding a half-filled responses object.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // If the call was cancelled rather than faulted, reading Result throws an
                    // AggregateException here, and that also faults the returned task.
                    var response = t.Result;
                    // Disposes the response once headers and body have been read; everything
                    // needed is copied into the responses object inside this block.
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        // The numeric value drives the switch; the enum value kept on responses
                        // drives the Perform methods later.
                        statusCode = (int) response.StatusCode;

                        switch (statusCode)
                        {
                            // Content-Range is captured only on a 200, since that is the only
                            // status where the list body comes back; for other statuses
                            // Content_Range stays null.
                            case 200:
                            {
                                responses.Content_Range = response.GetHeader("Content-Range");
                                var json = response.ReadResponseAsString();
                                // A null body falls through to break, and the method still returns
                                // responses with StatusCode 200 and a null Response200, so a 200
                                // handler then receives null.
                                if (json != null)
                                {
                                    var dataDataContract = InteractionDialerScriptAclsDataContract.CreateFromJson(json);
                                    responses.Response200 = dataDataContract;
                                    return responses;
                                }
                            }
                                break;
                            // Each error status parses the body as the shared error contract into
                            // its own slot. A null body leaves that slot null, and the status code
                            // is still recorded.
                            case 400:
                            {
                                var json = response.ReadResponseAsString();
                                if (json != null)
                                {
                                    var dataDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                    responses.Response400 = dataDataContract;
                                    return responses;
                                }
                            }
                                break;
                            // On 401 the WWW-Authenticate header is copied before the body is
                            // read, so it is available even when the body is empty.
                            case 401:
                            {
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var json = response.ReadResponseAsString();
                                if (json != null)
                                {
                                    var dataDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                    responses.Response401 = dataDataContract;
                                    return responses;
                                }
                            }
                                break;
                            case 500:
                            {
                                var json = response.ReadResponseAsString();
                                if (json != null)
                                {
                                    var dataDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                    responses.Response500 = dataDataContract;
                                    return responses;
                                }
                            }
                                break;
                            case 410:
                            {
                                var json = response.ReadResponseAsString();
                                if (json != null)
                                {
                                    var dataDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                    responses.Response410 = dataDataContract;
                                    return responses;
                                }
                            }
                                break;
                        }
                        // Reached for any status without a case (for example 403, 404 or 204) and
                        // for a listed status whose body was null. Only StatusCode, and perhaps a
                        // header, is set; PerformDefault covers the unlisted statuses.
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
        /// Caller-settable options for the list call. All of them are optional; null means the
        /// option is left out of the query or headers.
        /// </summary>
        public class GetInteractionDialerScriptAclsRequestParameters
        {
            /// <summary>
            /// Sent as a "Range" header object rather than in the query string; a 200 reply's
            /// Content-Range is exposed on the responses object.
            /// </summary>
            public RangeParameter Range { get; set; }
            public string Select { get; set; }
            public string Where { get; set; }
            public string OrderBy { get; set; }
            public string RightsFilter { get; set; }

            /// <summary>
            /// Builds the path from the session id and leaves the query string to GetQueryString;
            /// the host and base address come from CreateUri.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast treats a non-string session value the same as a missing
                // one, so both raise the ArgumentException below.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The session id is percent-escaped as one path segment. For example, a value
                // "a/b" becomes "a%2Fb", giving
                // "/icws/a%2Fb/configuration/interaction-dialer-script-acls".
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-script-acls",
                                        Uri.EscapeDataString(sessionId));
                // An empty query string is passed through when no options are set.
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            /// <summary>
            /// Each set option is appended as "&amp;name=value" in a fixed order: select, where,
            /// orderBy, rightsFilter. Values are escaped, so a where of "x eq 1" becomes
            /// "x%20eq%201". An empty-string option is not null, so it still appears as "name=".
            /// </summary>
            private string GetQueryString()
            {
                var queryBuilder = new StringBuilder();
                var select = Select;
                if (select != null)
                {
                    queryBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }
                var where = Where;
                if (where != null)
                {
                    queryBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(where));
                }
                var orderBy = OrderBy;
                if (orderBy != null)
                {
                    queryBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
                }
                var rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    queryBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }
                if (queryBuilder.Length > 0)
                {
                    // Drops the leading '&' of the first pair. With Select "name" and OrderBy
                    // "id", the builder holds "&select=name&orderBy=id" and the result is
                    // "select=name&orderBy=id".
                    return queryBuilder.ToString(1, queryBuilder.Length - 1);
                }
                // Returned when no option was set, so CreateUri receives an empty query instead of
                // a lone '&'.
                return string.Empty;
            }

            /// <summary>
            /// A fresh dictionary per call; a header is added only when its value is present, and
            /// session values that are not strings are left out as if absent.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                // The CSRF token and cookie come from the session on each call, not from this
                // object, so they follow any change to the session between calls.
                var CSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (CSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = CSRFToken;
                }
                var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
                    headerParameters["Cookie"] = Cookie;
                }
                var range = Range;
                if (range != null)
                {
                    // The RangeParameter object itself is stored, not a string; how it is written
                    // out as a header is left to the utility's CallAsync.
                    headerParameters["Range"] = range;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Result of the list call. StatusCode is always set when the task succeeds, at most one
        /// ResponseNNN slot is filled, and the Perform methods let callers react by status without
        /// reading the internal slots.
        /// </summary>
        public class GetInteractionDialerScriptAclsResponses
        {
            /// <summary>
            /// Raw Content-Range header from a 200 reply; null for any other status or when the
            /// header was absent.
            /// </summary>
            public string Content_Range { get; internal set; }
            /// <summary>
            /// Raw WWW-Authenticate header from a 401 reply; null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Internal so callers reach the parsed body only through PerformIfResponseIs200, which
            /// checks the status first.
            /// </summary>
            internal InteractionDialerScriptAclsDataContract Response200 { get; set; }

            /// <summary>
            /// Initiate an action if the response is "200 OK"
            /// </summary>
            /// <param name="handler">Lambda to process the response data</param>
            public void PerformIfResponseIs200(Action<InteractionDialerScriptAclsDataContract> handler)
            {
                // A null handler is ignored silently rather than throwing; every Perform method on
                // this type follows the same rule.
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                // May pass null when the 200 reply had no body, so handlers should accept a null
                // argument.
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Initiate an action if the response is "400 Bad Request"
            /// </summary>
            /// <param name="handler">Lambda to process the response data</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Initiate an action if the response is "500 Internal Server Error"
            /// </summary>
            /// <param name="handler">Lambda to process the response data</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Initiate an action if the response is "401 Unauthorized"
            /// </summary>
            /// <param name="handler">Lambda to process the response data</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Initiate an action if the response is "410 Gone"
            /// </summary>
            /// <param name="handler">Lambda to process the response data</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Treats 200 through 299 as success. For example, 204 counts as success, while 304 and
            /// 0 (an unset status) do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeValue = (int) statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            /// <summary>
            /// Initiate an action if the response has a success (2xx) status code.
            /// </summary>
            /// <param name="handler">Lambda to process the response status code</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                // Independent of the per-status methods: on a 200 both this and
                // PerformIfResponseIs200 run their handlers if the caller uses both.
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
            /// Initiate an action if the response does not have a success (2xx) status code.
            /// </summary>
            /// <param name="handler">Lambda to process the response status code</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Covers every non-2xx status, including those with their own
                // PerformIfResponseIsNNN method, so a 401 fires both that method and this one.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Initiate an action if the response does not match an explicit response (except for 200, 400, 500, 401, 410).
            /// </summary>
            /// <param name="handler">Lambda to process the response status code</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // On this list call, 403 and 404 have no dedicated slot, so they reach the handler
                // here along with any other status not in this set.
                if (
                    ((StatusCode == global::System.Net.HttpStatusCode.OK)
                     || (StatusCode == global::System.Net.HttpStatusCode.BadRequest)
                     || (StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                     || (StatusCode == global::System.Net.HttpStatusCode.Unauthorized)
                     || (StatusCode == global::System.Net.HttpStatusCode.Gone)))
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Publicly settable, and the Perform methods read it each time, so changing it after
            /// the call changes which handlers fire.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Fetches one entry by id. It follows the list call's flow with a different URI, no Range
        /// header, and two more explicit statuses (403 and 404). Argument errors, including a null
        /// Id, are thrown synchronously before the request is sent.
        /// </summary>
        public Task<GetInteractionDialerScriptAclResponses> GetInteractionDialerScriptAcl(GetInteractionDialerScriptAclRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {
                var responses = new GetInteractionDialerScriptAclResponses();
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var apiCallTask = _WebServiceUtility.CallAsync(requestUri, "GET", null, headerParameters);
                // Same continuation options as the list call: synchronous where possible, default
                // scheduler, no cancellation of the continuation itself.
                return apiCallTask.ContinueWith(t =>
                {
                    // A faulted call faults the returned task with the original
                    // AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    var response = t.Result;
                    // All reads from the response happen inside this block, before it is disposed.
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;

                        switch (statusCode)
                        {
                            // No Content-Range is read here; the single-item responses type has no
                            // property for it.
                            case 200:
                            {
                                var json = response.ReadResponseAsString();
                                if (json != null)
                                {
                                    var dataDataContract = InteractionDialerScriptAclDataContract.CreateFromJson(json);
                                    responses.Response200 = dataDataContract;
                                    return responses;
                                }
                            }
                                break;
                            case 400:
                            {
                                var json = response.ReadResponseAsString();
                                if (json != null)
                                {
                                    var dataDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                    responses.Response400 = dataDataContract;
                                    return responses;
                                }
                            }
                                break;
                            // 403 and 404 get their own slots on this call, unlike the list call,
                            // where they fall to the default path.
                            case 403:
                            {
                                var json = response.ReadResponseAsString();
                                if (json != null)
                                {
                                    var dataDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                    responses.Response403 = dataDataContract;
                                    return responses;
                                }
                            }
                                break;
                            case 404:
                            {
                                var json = response.ReadResponseAsString();
                                if (json != null)
                                {
                                    var dataDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                    responses.Response404 = dataDataContract;
                                    return responses;
                                }
                            }
                                break;
                            case 500:
                            {
                                var json = response.ReadResponseAsString();
                                if (json != null)
                                {
                                    var dataDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                    responses.Response500 = dataDataContract;
                                    return responses;
                                }
                            }
                                break;
                            case 401:
                            {
                                // WWW-Authenticate is copied even when the 401 body is empty.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var json = response.ReadResponseAsString();
                                if (json != null)
                                {
                                    var dataDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                    responses.Response401 = dataDataContract;
                                    return responses;
                                }
                            }
                                break;
                            case 410:
                            {
                                var json = response.ReadResponseAsString();
                                if (json != null)
                                {
                                    var dataDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                    responses.Response410 = dataDataContract;
                                    return responses;
                                }
                            }
                                break;
                        }
                        // Unlisted statuses, and listed ones with a null body, return with only
                        // StatusCode and possibly WWW_Authenticate set.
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
        /// Options for the single-item call: Id is required, and the others are optional query
        /// values.
        /// </summary>
        public class GetInteractionDialerScriptAclRequestParameters
        {
            /// <summary>
            /// Placed in the path rather than in the query; a null value raises ArgumentException
            /// from GetUri.
            /// </summary>
            public string Id { get; set; }
            public string Select { get; set; }
            public string RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A missing or non-string session id fails before the Id is checked, so that error
                // is reported first.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                // Both segments are escaped separately. For example, session "s1" and id "a b"
                // give "/icws/s1/configuration/interaction-dialer-script-acls/a%20b".
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-script-acls/{1}",
                                        Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            /// <summary>
            /// Same build-then-trim-first-'&amp;' scheme as the list query, limited to select and
            /// rightsFilter in that order; with only RightsFilter "r" the result is
            /// "rightsFilter=r".
            /// </summary>
            private string GetQueryString()
            {
                var queryBuilder = new StringBuilder();
                var select = Select;
                if (select != null)
                {
                    queryBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }
                var rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    queryBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }
                if (queryBuilder.Length > 0)
                {
                    return queryBuilder.ToString(1, queryBuilder.Length - 1);
                }
                return string.Empty;
            }

            /// <summary>
            /// Only the session-derived CSRF token and cookie are sent; this call has no Range
            /// option.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var CSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (CSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = CSRFToken;
                }
                var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
                    headerParameters["Cookie"] = Cookie;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Result of the single-item call. It has the same shape as the list responses, without
        /// Content_Range and with extra 403 and 404 slots.
        /// </summary>
        public class GetInteractionDialerScriptAclResponses
        {
            public string WWW_Authenticate { get; internal set; }

            internal InteractionDialerScriptAclDataContract Response200 { get; set; }

            /// <summary>
            /// Initiate an action if the response is "200 OK"
            /// </summary>
            /// <param name="handler">Lambda to process the response data</param>
            public void PerformIfResponseIs200(Action<InteractionDialerScriptAclDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                // Receives null when a 200 reply had no body.
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Initiate an action if the response is "400 Bad Request"
            /// </summary>
            /// <param name="handler">Lambda to process the response data</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Initiate an action if the response is "403 Forbidden"
            /// </summary>
            /// <param name="handler">Lambda to process the response data</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }
                // The 403 slot is filled only when the status is 403 and a body was present.
                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Initiate an action if the response is "404 Not Found"
            /// </summary>
            /// <param name="handler">Lambda to process the response data</param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                // The 404 slot follows the same rule: it is filled only on a 404 with a body.
                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Initiate an action if the response is "500 Internal Server Error"
            /// </summary>
            /// <param name="handler">Lambda to process the response data</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Initiate an action if the response is "401 Unauthorized"
            /// </summary>
            /// <param name="handler">Lambda to process the response data</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Initiate an action if the response is "410 Gone"
            /// </summary>
            /// <param name="handler">Lambda to process the response data</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Same 200–299 range as the list responses; 0 from an unset StatusCode counts as
            /// failure.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeValue = (int) statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            /// <summary>
            /// Initiate an action if the response has a success (2xx) status code.
            /// </summary>
            /// <param name="handler">Lambda to process the response status code</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Fires for any 2xx status, including 2xx codes other than 200 that have no
                // dedicated slot.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Initiate an action if the response does not have a success (2xx) status code.
            /// </summary>
            /// <param name="handler">Lambda to process the response status code</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Fires for every non-2xx status alongside any matching per-status method.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Initiate an action if the response does not match an explicit response (except for 200, 400, 403, 404, 500, 401, 410).
            /// </summary>
            /// <param name="handler">Lambda to process the response status code</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The excluded set here has seven statuses, against five on the list call, so 403
                // and 404 never reach this handler on the single-item call.
                if (
                    ((StatusCode == global::System.Net.HttpStatusCode.OK)
                     || (StatusCode == global::System.Net.HttpStatusCode.BadRequest)
                     || (StatusCode == global::System.Net.HttpStatusCode.Forbidden)
                     || (StatusCode == global::System.Net.HttpStatusCode.NotFound)
                     || (StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                     || (StatusCode == global::System.Net.HttpStatusCode.Unauthorized)
                     || (StatusCode == global::System.Net.HttpStatusCode.Gone)))
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Read on every Perform call, so the handlers that fire always match its current
            /// value.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
