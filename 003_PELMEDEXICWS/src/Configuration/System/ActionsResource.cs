/*
 * Wraps an HTTP resource for configuration actions: listing them, creating one, and reading,
 * deleting or replacing one by id, each as an asynchronous call through the injected
 * IWebServiceUtility. Each operation asks its nested request-parameter class for the URI and for
 * the header dictionary. The URI is built from the session id, an optional id in the path and
 * optional query options; the headers are the CSRF token, the cookie and, for listing, a Range.
 * The operation then starts the call, and a synchronous continuation copies the status code into a
 * new response object and deserializes the body for the status codes its switch lists. Callers
 * dispatch on the outcome through that object's PerformIfResponseIsNNN, PerformOnSuccessResponse,
 * PerformOnFailureResponse and PerformDefault methods, which compare StatusCode and hand over the
 * stored contract. Apart from the utility, no state is kept from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Holds no per-call state of its own: every operation creates a fresh response object,
    /// captures it in its continuation and returns it as the task result, so nothing from one call
    /// carries into the next.
    /// </summary>
    public class ActionsResource : IResource
    {
        /// <summary>
        /// The operations and the nested request classes depend on this utility for session
        /// lookups, URI building and the HTTP call itself. The session must already hold a string
        /// sessionId before any operation is called, because every GetUri requires it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given and later handed to each request object's GetUri and
        /// GetHeaderParameters, as well as being used for CallAsync.
        /// </summary>
        public ActionsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        #region Operations

        /// <summary>
        /// Lists actions with GET. The optional Range, select, where, orderBy and rightsFilter
        /// values come from the parameters. Once the call completes, the task's result carries the
        /// status code, and Response200 and Content_Range are filled only for a 200.
        /// </summary>
        public Task<GetActionsResponses> GetActions(GetActionsRequestParameters requestParameters)
        {
            // Thrown synchronously, before any task exists, so callers see it from the call itself
            // rather than from awaiting the returned task.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            // Created before the call and captured by the continuation, which fills it in and
            // returns it as the task's result.
            var responses = new GetActionsResponses();
            // GetUri runs now, on the calling thread. A missing or non-string sessionId session
            // parameter throws ArgumentException here, again before a task is returned.
            var uri = requestParameters.GetUri(_WebServiceUtility);
            // Header values are read from the session at this moment. A token or cookie stored
            // after this line does not reach this request.
            var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

            // GET sends no body, hence null. ExecuteSynchronously lets the continuation run on the
            // thread that completes the call where possible, TaskScheduler.Default keeps it off
            // any ambient scheduler, and CancellationToken.None means the continuation itself
            // cannot be cancelled.
            return _WebServiceUtility.CallAsync(uri, "GET", null, headers).ContinueWith(t =>
            {
                // Throwing inside the continuation faults the returned task, and the thrown
                // AggregateException becomes an inner exception of the new one, so the original
                // error sits one level deeper. The fallback exception only applies if Exception
                // were null.
                if (t.IsFaulted)
                    throw t.Exception ?? new Exception("Unable to execute web service call");

                // The response is disposed as soon as the continuation leaves this block. Handlers
                // later receive only the strings and deserialized contracts copied out of it,
                // never the response object itself.
                using (var response = t.Result)
                {
                    // Set before the switch, so status codes the switch does not list still reach
                    // PerformDefault, PerformOnSuccessResponse and PerformOnFailureResponse.
                    responses.StatusCode = response.StatusCode;
                    string content;

                    // Matching on the numeric value lets any code arrive. A code without a case,
                    // such as 403 or 404 for this operation, leaves every ResponseNNN property
                    // null and only StatusCode set.
                    switch ((int)response.StatusCode)
                    {
                        // Only a 200 keeps the Content-Range header, the response counterpart of
                        // the Range header that GetHeaderParameters may send.
                        case 200:
                            responses.Content_Range = response.GetHeader("Content-Range");
                            content = response.ReadResponseAsString();
                            // A null body skips deserialization, so Response200 stays null, and
                            // PerformIfResponseIs200 then passes null to its handler.
                            if (content != null)
                                responses.Response200 = ActionsDataContract.CreateFromJson(content);
                            break;
                        // The 400, 401, 410 and 500 bodies all deserialize into the same
                        // ErrorDataContract type; only the property they land in differs.
                        case 400:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response400 = ErrorDataContract.CreateFromJson(content);
                            break;
                        // For a 401 the WWW-Authenticate header is kept next to the error body, so
                        // callers can inspect the authentication challenge as well as the error.
                        case 401:
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response401 = ErrorDataContract.CreateFromJson(content);
                            break;
                        // A 410 is treated like a 400: the body only, with no extra header.
                        case 410:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response410 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 500:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response500 = ErrorDataContract.CreateFromJson(content);
                            break;
                    }

                    // The object created before the call, now filled in, becomes the task's
                    // result.
                    return responses;
                }
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        /// <summary>
        /// Creates an action with POST, sending the contract as JSON. Success is 201 with an
        /// UpdateOperationResultDataContract rather than an ActionDataContract. The 400, 401, 403,
        /// 410 and 500 responses are parsed as ErrorDataContract.
        /// </summary>
        public Task<CreateActionResponses> CreateAction(CreateActionRequestParameters requestParameters, ActionDataContract request)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            // Both arguments are checked first, so neither URI building nor serialization runs
            // when either is null.
            if (request == null)
                throw new ArgumentNullException("request");

            // As in GetActions, this object is filled by the continuation and is the task's
            // result.
            var responses = new CreateActionResponses();
            var uri = requestParameters.GetUri(_WebServiceUtility);
            var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

            // SerializeToJson runs on the calling thread before CallAsync, so a serialization
            // error comes out of CreateAction itself rather than out of the returned task.
            return _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers).ContinueWith(t =>
            {
                if (t.IsFaulted)
                    throw t.Exception ?? new Exception("Unable to execute web service call");

                using (var response = t.Result)
                {
                    responses.StatusCode = response.StatusCode;
                    string content;

                    // The case order differs from the other operations but changes nothing, since
                    // each case matches exactly one status code.
                    switch ((int)response.StatusCode)
                    {
                        // 201 is the only success code parsed here. A 200 would fall past the
                        // switch and leave Response201 null, and it would reach PerformDefault and
                        // PerformOnSuccessResponse rather than PerformIfResponseIs201.
                        case 201:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response201 = UpdateOperationResultDataContract.CreateFromJson(content);
                            break;
                        case 400:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response400 = ErrorDataContract.CreateFromJson(content);
                            break;
                        // 403 is parsed for create but not for listing. A 403 from GetActions
                        // reaches only PerformDefault and PerformOnFailureResponse, while here it
                        // also reaches PerformIfResponseIs403.
                        case 403:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response403 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 500:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response500 = ErrorDataContract.CreateFromJson(content);
                            break;
                        // Here too the WWW-Authenticate header is stored only for a 401.
                        case 401:
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response401 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 410:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response410 = ErrorDataContract.CreateFromJson(content);
                            break;
                    }

                    return responses;
                }
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        /// <summary>
        /// Reads one action by id with GET. Success is 200 with an ActionDataContract. On top of
        /// the error codes CreateAction parses, a 404 is parsed too, so an unknown id can be
        /// handled through PerformIfResponseIs404.
        /// </summary>
        public Task<GetActionResponses> GetAction(GetActionRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            var responses = new GetActionResponses();
            // This GetUri also requires Id. A null Id throws ArgumentException on the calling
            // thread, like a missing sessionId.
            var uri = requestParameters.GetUri(_WebServiceUtility);
            var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

            return _WebServiceUtility.CallAsync(uri, "GET", null, headers).ContinueWith(t =>
            {
                if (t.IsFaulted)
                    throw t.Exception ?? new Exception("Unable to execute web service call");

                using (var response = t.Result)
                {
                    responses.StatusCode = response.StatusCode;
                    string content;

                    // Seven codes are parsed here: 200, 400, 401, 403, 404, 410 and 500. Any other
                    // code leaves only StatusCode set.
                    switch ((int)response.StatusCode)
                    {
                        // Unlike GetActions, no Content-Range header is kept for this single-item
                        // read.
                        case 200:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response200 = ActionDataContract.CreateFromJson(content);
                            break;
                        case 400:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response400 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 403:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response403 = ErrorDataContract.CreateFromJson(content);
                            break;
                        // The 404 body is parsed like the other errors, into Response404.
                        case 404:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response404 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 500:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response500 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 401:
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response401 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 410:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response410 = ErrorDataContract.CreateFromJson(content);
                            break;
                    }

                    return responses;
                }
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        /// <summary>
        /// Deletes an action by id with DELETE and no body. The switch has no case for 204, so on
        /// that code nothing is read. Only StatusCode is set, and PerformIfResponseIs204 takes a
        /// handler without arguments.
        /// </summary>
        public Task<DeleteActionResponses> DeleteAction(DeleteActionRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            var responses = new DeleteActionResponses();
            var uri = requestParameters.GetUri(_WebServiceUtility);
            var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

            // The null body matches the GET calls; the id travels only in the path built by
            // DeleteActionRequestParameters.GetUri.
            return _WebServiceUtility.CallAsync(uri, "DELETE", null, headers).ContinueWith(t =>
            {
                if (t.IsFaulted)
                    throw t.Exception ?? new Exception("Unable to execute web service call");

                using (var response = t.Result)
                {
                    responses.StatusCode = response.StatusCode;
                    string content;

                    // Only error codes are listed. Any 2xx leaves every ResponseNNN property null
                    // and is seen through StatusCode alone.
                    switch ((int)response.StatusCode)
                    {
                        case 403:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response403 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 404:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response404 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 500:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response500 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 400:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response400 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 401:
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response401 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 410:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response410 = ErrorDataContract.CreateFromJson(content);
                            break;
                    }

                    return responses;
                }
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        /// <summary>
        /// Replaces an action by id with PUT, sending the full contract as JSON. Success is 200
        /// with an UpdateOperationResultDataContract, the same result type CreateAction gets with a
        /// 201.
        /// </summary>
        public Task<UpdateActionResponses> UpdateAction(UpdateActionRequestParameters requestParameters, ActionDataContract request)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            if (request == null)
                throw new ArgumentNullException("request");

            var responses = new UpdateActionResponses();
            var uri = requestParameters.GetUri(_WebServiceUtility);
            var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

            // As in CreateAction, the body is serialized before the call starts, so a
            // serialization error is thrown synchronously.
            return _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers).ContinueWith(t =>
            {
                if (t.IsFaulted)
                    throw t.Exception ?? new Exception("Unable to execute web service call");

                using (var response = t.Result)
                {
                    responses.StatusCode = response.StatusCode;
                    string content;

                    switch ((int)response.StatusCode)
                    {
                        // Response200 here is an UpdateOperationResultDataContract, not the
                        // ActionDataContract that GetAction returns for a 200. The two
                        // PerformIfResponseIs200 methods therefore take handlers of different
                        // types.
                        case 200:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response200 = UpdateOperationResultDataContract.CreateFromJson(content);
                            break;
                        case 400:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response400 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 403:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response403 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 404:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response404 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 500:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response500 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 401:
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response401 = ErrorDataContract.CreateFromJson(content);
                            break;
                        case 410:
                            content = response.ReadResponseAsString();
                            if (content != null)
                                responses.Response410 = ErrorDataContract.CreateFromJson(content);
                            break;
                    }

                    return responses;
                }
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        #endregion

        #region Request [Get]

        /// <summary>
        /// Query options for listing. GetUri and GetHeaderParameters are internal, so only this
        /// assembly turns the options into a request; callers just set the properties and pass the
        /// object to GetActions.
        /// </summary>
        public class GetActionsRequestParameters
        {
            /// <summary>
            /// Sent as a header, not in the query string. The dictionary holds the RangeParameter
            /// object itself, not a string.
            /// </summary>
            public RangeParameter Range { get; set; }
            /// <summary>
            /// Select, Where, OrderBy and RightsFilter are added to the query string as select,
            /// where, orderBy and rightsFilter, each percent-escaped. A null value leaves its
            /// parameter out.
            /// </summary>
            public string Select { get; set; }
            public string Where { get; set; }
            public string OrderBy { get; set; }
            public string RightsFilter { get; set; }

            /// <summary>
            /// Builds the list URI from the escaped session id and the query string. The base
            /// address, and how path and query are joined, are left to CreateUri.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as-cast turns a value of any other type into null, so a session id stored as
                // a non-string is reported the same way as a missing one.
                var p_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string
                    ?? throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // Escaping keeps the session id inside one path segment: an id "a/b" becomes
                // "a%2Fb". InvariantCulture keeps the current culture out of the formatting.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/actions",
                    Uri.EscapeDataString(p_sessionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Each option that is set is appended with a leading '&amp;', and the first character
            /// is cut at the end. Example: Select "name" and OrderBy "id desc" build
            /// "&amp;select=name&amp;orderBy=id%20desc", which is returned as
            /// "select=name&amp;orderBy=id%20desc".
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                if (Select != null)
                {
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

                // With nothing appended the result is String.Empty. ToString(1, Length - 1) is
                // reached only when at least one "&name=" entry was written, so its length
                // argument is never negative.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
            }

            /// <summary>
            /// Builds a new dictionary on each call from the current session parameters and this
            /// object's Range. Absent values are left out rather than sent as empty headers.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                // Only a string value is forwarded. If the session holds no token yet, the request
                // goes out without this header.
                var p_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (p_PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = p_PELMEDEX_ICWS_CSRF_Token;
                }

                // The stored cookie string is forwarded as one Cookie header, exactly as the
                // session holds it.
                var p_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (p_Cookie != null)
                {
                    headers["Cookie"] = p_Cookie;
                }
                // Range comes from this object, unlike the two headers above, which come from the
                // session.
                var p_Range = Range;
                if (p_Range != null)
                {
                    headers["Range"] = p_Range;
                }

                return headers;
            }
        }
        #endregion

        #region Responses [Get]

        /// <summary>
        /// Result of GetActions. The operation sets StatusCode once the call completes, and its
        /// switch fills at most one ResponseNNN property: the one for that code, and only when the
        /// body was not null.
        /// </summary>
        public class GetActionsResponses
        {
            /// <summary>
            /// Filled only for a 200; for every other code it stays null.
            /// </summary>
            public string Content_Range { get; internal set; }
            /// <summary>
            /// Filled only for a 401; for every other code it stays null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            #region 200 [OK]
            /// <summary>
            /// Internal, so outside the assembly the body is reachable only through
            /// PerformIfResponseIs200.
            /// </summary>
            internal ActionsDataContract Response200 { get; set; }

            /// <summary>
            /// Calls the handler only when StatusCode is exactly 200 and ignores a null handler
            /// instead of throwing. The handler can still receive null if the 200 response had no
            /// body.
            /// </summary>
            public void PerformIfResponseIs200(Action<ActionsDataContract> handler)
            {
                if (handler == null)
                    return;

                // An exact match, not a range: a 204 or 206 does not pass this check, although
                // PerformOnSuccessResponse accepts both.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                    return;

                handler(Response200);

            }
            #endregion

            #region 400 [BadRequest]
            /// <summary>
            /// Set only for a 400 with a body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Hands the parsed error to the handler only when the code is 400.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                    return;

                handler(Response400);

            }
            #endregion

            #region 500 [InternalServerError]
            /// <summary>
            /// Set only for a 500 with a body.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);

            }
            #endregion

            #region 401 [Unauthorized]
            /// <summary>
            /// The error body of a 401; the challenge header sits separately in WWW_Authenticate.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);

            }
            #endregion

            #region 410 [Gone]
            /// <summary>
            /// Set only for a 410 with a body.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                    return;

                handler(Response410);

            }
            #endregion

            /// <summary>
            /// Treats the whole 2xx range as success: 200 and 204 give true, 199 and 300 give
            /// false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                return (int)statusCode >= 200 && (int)statusCode < 300;
            }

            /// <summary>
            /// Runs for any 2xx, whether or not a specific PerformIfResponseIs method also matches,
            /// so both can fire for the same response.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// The complement of PerformOnSuccessResponse: for any status code, exactly one of the
            /// two calls a non-null handler.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires only for codes that have no PerformIfResponseIs method in this class. A 403 or
            /// 404 from listing reaches this handler; a 400 does not, even though a 400 also
            /// reaches PerformOnFailureResponse.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // The codes listed must stay in step with the operation's switch and with this
                // class's PerformIfResponseIs methods; otherwise a code would get a specific
                // handler and also fall through to the default.
                if (StatusCode != global::System.Net.HttpStatusCode.OK
                    && StatusCode != global::System.Net.HttpStatusCode.BadRequest
                    && StatusCode != global::System.Net.HttpStatusCode.InternalServerError
                    && StatusCode != global::System.Net.HttpStatusCode.Unauthorized
                    && StatusCode != global::System.Net.HttpStatusCode.Gone
                    )
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// The setter is public, so a caller can assign it and thereby change which Perform
            /// methods fire. GetActions sets it from the HTTP response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        #endregion

        #region Request [Post]

        /// <summary>
        /// Create takes no query options. Only the session id in the path and the session-based
        /// headers go into the request.
        /// </summary>
        public class CreateActionRequestParameters
        {

            /// <summary>
            /// The same path as listing, so create and list differ only in the HTTP method and the
            /// body.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var p_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string
                    ?? throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/actions",
                    Uri.EscapeDataString(p_sessionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Nothing is appended, so this always returns String.Empty. It keeps the same shape as
            /// the other request classes.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
            }

            /// <summary>
            /// Unlike listing, no Range header is added here.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                var p_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (p_PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = p_PELMEDEX_ICWS_CSRF_Token;
                }

                var p_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (p_Cookie != null)
                {
                    headers["Cookie"] = p_Cookie;
                }

                return headers;
            }
        }
        #endregion

        #region Responses [Post]

        /// <summary>
        /// Result of CreateAction. Its success code is 201 and it has no Content_Range.
        /// </summary>
        public class CreateActionResponses
        {
            /// <summary>
            /// Filled only for a 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            #region 201 [Created]
            /// <summary>
            /// Filled only for a 201 with a non-null body. It holds the operation result, not the
            /// created action.
            /// </summary>
            internal UpdateOperationResultDataContract Response201 { get; set; }

            /// <summary>
            /// Fires only for 201 Created. A 200 from this endpoint would not reach it.
            /// </summary>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Created)
                    return;

                handler(Response201);

            }
            #endregion

            #region 400 [BadRequest]
            /// <summary>
            /// Set only for a 400 with a body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                    return;

                handler(Response400);

            }
            #endregion

            #region 403 [Forbidden]
            /// <summary>
            /// Present here but absent from GetActionsResponses, matching the 403 case in
            /// CreateAction's switch.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Hands the parsed error to the handler only when the code is 403.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                    return;

                handler(Response403);

            }
            #endregion

            #region 500 [InternalServerError]
            /// <summary>
            /// Set only for a 500 with a body.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);

            }
            #endregion

            #region 401 [Unauthorized]
            /// <summary>
            /// Set only for a 401 with a body.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);

            }
            #endregion

            #region 410 [Gone]
            /// <summary>
            /// Set only for a 410 with a body.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                    return;

                handler(Response410);

            }
            #endregion

            /// <summary>
            /// The same 2xx test as the other response classes: here 201 gives true.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                return (int)statusCode >= 200 && (int)statusCode < 300;
            }

            /// <summary>
            /// For a 201 this runs as well as PerformIfResponseIs201, if both handlers are given.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Runs for any code outside 200–299, including codes this class also handles
            /// specifically, such as 400.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires for any code other than 201, 400, 403, 401, 410 and 500. For example, a 200 or
            /// a 404 lands here.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // This list mirrors the cases in CreateAction's switch, so every code with a
                // parsed body is excluded.
                if (StatusCode != global::System.Net.HttpStatusCode.Created
                    && StatusCode != global::System.Net.HttpStatusCode.BadRequest
                    && StatusCode != global::System.Net.HttpStatusCode.Forbidden
                    && StatusCode != global::System.Net.HttpStatusCode.InternalServerError
                    && StatusCode != global::System.Net.HttpStatusCode.Unauthorized
                    && StatusCode != global::System.Net.HttpStatusCode.Gone
                    )
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Set by CreateAction from the HTTP response; the setter is public, so callers can
            /// also assign it.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        #endregion

        #region Request [Get]

        /// <summary>
        /// Identifies one action. Id is required and goes into the path; Select and RightsFilter
        /// are optional query options.
        /// </summary>
        public class GetActionRequestParameters
        {
            /// <summary>
            /// Required: GetUri throws ArgumentException when it is null.
            /// </summary>
            public string Id { get; set; }
            public string Select { get; set; }
            public string RightsFilter { get; set; }

            /// <summary>
            /// Builds the URI for one action: the list path with the escaped id added as a final
            /// segment.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var p_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string
                    ?? throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // Checked after sessionId, so when both are missing the exception names sessionId.
                var p_id = Id ?? throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

                // Example: session "s1" and Id "a b" give a path ending in
                // "/s1/configuration/actions/a%20b". Escaping keeps an id containing '/' inside
                // one segment.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/actions/{1}",
                    Uri.EscapeDataString(p_sessionId),
                    Uri.EscapeDataString(p_id)
                    );

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Only select and rightsFilter are supported here. With only RightsFilter "x" set, the
            /// result is "rightsFilter=x", since the leading '&amp;' of the first entry is cut.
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

                // With neither option set, this returns String.Empty.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
            }

            /// <summary>
            /// The same two session headers as create; no Range header for a single item.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                var p_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (p_PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = p_PELMEDEX_ICWS_CSRF_Token;
                }

                var p_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (p_Cookie != null)
                {
                    headers["Cookie"] = p_Cookie;
                }

                return headers;
            }
        }
        #endregion

        #region Responses [Get]

        /// <summary>
        /// Result of GetAction. It adds a 404 handler that the listing result lacks, and has no
        /// Content_Range.
        /// </summary>
        public class GetActionResponses
        {
            /// <summary>
            /// Filled only for a 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            #region 200 [OK]
            /// <summary>
            /// Typed as ActionDataContract, the single-item contract, unlike the
            /// ActionsDataContract in GetActionsResponses.
            /// </summary>
            internal ActionDataContract Response200 { get; set; }

            /// <summary>
            /// Fires only for 200. The handler receives null if the 200 response had no body.
            /// </summary>
            public void PerformIfResponseIs200(Action<ActionDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                    return;

                handler(Response200);

            }
            #endregion

            #region 400 [BadRequest]
            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                    return;

                handler(Response400);

            }
            #endregion

            #region 403 [Forbidden]
            /// <summary>
            /// Set only for a 403 with a body.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                    return;

                handler(Response403);

            }
            #endregion

            #region 404 [NotFound]
            /// <summary>
            /// Lets callers tell an unknown id apart from other failures.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Hands the parsed error to the handler only when the code is 404.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                    return;

                handler(Response404);

            }
            #endregion

            #region 500 [InternalServerError]
            /// <summary>
            /// Set only for a 500 with a body.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);

            }
            #endregion

            #region 401 [Unauthorized]
            /// <summary>
            /// Set only for a 401 with a body.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);

            }
            #endregion

            #region 410 [Gone]
            /// <summary>
            /// Set only for a 410 with a body.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                    return;

                handler(Response410);

            }
            #endregion

            /// <summary>
            /// The same 2xx test as the other response classes.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                return (int)statusCode >= 200 && (int)statusCode < 300;
            }

            /// <summary>
            /// For a 200 this runs as well as PerformIfResponseIs200, if both handlers are given.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Runs for every code outside 200–299, including 404.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Seven codes are excluded here; a 201, 204 or 409 would reach this handler.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.OK
                    && StatusCode != global::System.Net.HttpStatusCode.BadRequest
                    && StatusCode != global::System.Net.HttpStatusCode.Forbidden
                    && StatusCode != global::System.Net.HttpStatusCode.NotFound
                    && StatusCode != global::System.Net.HttpStatusCode.InternalServerError
                    && StatusCode != global::System.Net.HttpStatusCode.Unauthorized
                    && StatusCode != global::System.Net.HttpStatusCode.Gone
                    )
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Set by GetAction from the HTTP response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        #endregion

        #region Request [Delete]

        /// <summary>
        /// Only Id, which is required and goes into the path; delete takes no query options.
        /// </summary>
        public class DeleteActionRequestParameters
        {
            /// <summary>
            /// Required: GetUri throws ArgumentException when it is null.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Builds the same single-item path as GetActionRequestParameters, so read and delete
            /// differ only in the HTTP method.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var p_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string
                    ?? throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // Checked after sessionId, so with both missing the exception names sessionId.
                var p_id = Id ?? throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/actions/{1}",
                    Uri.EscapeDataString(p_sessionId),
                    Uri.EscapeDataString(p_id)
                    );

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Nothing is appended, so this always returns String.Empty.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
            }

            /// <summary>
            /// The session-based token and cookie only; no Range header.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                var p_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (p_PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = p_PELMEDEX_ICWS_CSRF_Token;
                }

                var p_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (p_Cookie != null)
                {
                    headers["Cookie"] = p_Cookie;
                }

                return headers;
            }
        }
        #endregion

        #region Responses [Delete]

        /// <summary>
        /// Result of DeleteAction. There is no ResponseNNN property for 204, since no body is read
        /// for that code.
        /// </summary>
        public class DeleteActionResponses
        {
            /// <summary>
            /// Filled only for a 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            #region 403 [Forbidden]
            /// <summary>
            /// Set only for a 403 with a body.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                    return;

                handler(Response403);

            }
            #endregion

            #region 404 [NotFound]
            /// <summary>
            /// Set only for a 404 with a body.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                    return;

                handler(Response404);

            }
            #endregion

            #region 500 [InternalServerError]
            /// <summary>
            /// Set only for a 500 with a body.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);

            }
            #endregion

            #region 400 [BadRequest]
            /// <summary>
            /// Set only for a 400 with a body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                    return;

                handler(Response400);

            }
            #endregion

            #region 401 [Unauthorized]
            /// <summary>
            /// Set only for a 401 with a body.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);

            }
            #endregion

            #region 410 [Gone]
            /// <summary>
            /// Set only for a 410 with a body.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                    return;

                handler(Response410);

            }
            #endregion

            #region 204 [NoContent]
            /// <summary>
            /// The handler takes no arguments, because a 204 stores nothing. It fires only for an
            /// exact 204; a 200 from this endpoint does not reach it.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                    return;

                handler();

            }
            #endregion

            /// <summary>
            /// The same 2xx test; both 200 and 204 count as success here.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                return (int)statusCode >= 200 && (int)statusCode < 300;
            }

            /// <summary>
            /// For a 204 this runs as well as PerformIfResponseIs204, if both handlers are given.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Runs for every code outside 200–299.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// NoContent is excluded although the operation's switch has no case for it, because
            /// PerformIfResponseIs204 covers it. A 200 or a 202 reaches this handler.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.NoContent
                    && StatusCode != global::System.Net.HttpStatusCode.Forbidden
                    && StatusCode != global::System.Net.HttpStatusCode.NotFound
                    && StatusCode != global::System.Net.HttpStatusCode.InternalServerError
                    && StatusCode != global::System.Net.HttpStatusCode.BadRequest
                    && StatusCode != global::System.Net.HttpStatusCode.Unauthorized
                    && StatusCode != global::System.Net.HttpStatusCode.Gone
                    )
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Set by DeleteAction from the HTTP response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        #endregion

        #region Request [Put]

        /// <summary>
        /// Only Id, which is required and goes into the path; the action itself travels as the body
        /// passed to UpdateAction.
        /// </summary>
        public class UpdateActionRequestParameters
        {
            /// <summary>
            /// Required: GetUri throws ArgumentException when it is null.
            /// </summary>
            public string Id { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var p_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string
                    ?? throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // Checked after sessionId, so with both missing the exception names sessionId.
                var p_id = Id ?? throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/actions/{1}",
                    Uri.EscapeDataString(p_sessionId),
                    Uri.EscapeDataString(p_id)
                    );

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Nothing is appended, so this always returns String.Empty.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
            }

            /// <summary>
            /// The session-based token and cookie only, as for create and delete.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                var p_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (p_PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = p_PELMEDEX_ICWS_CSRF_Token;
                }

                var p_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (p_Cookie != null)
                {
                    headers["Cookie"] = p_Cookie;
                }

                return headers;
            }
        }
        #endregion

        #region Responses [Put]

        /// <summary>
        /// Result of UpdateAction. It parses the same error codes as GetActionResponses but returns
        /// an operation result for a 200.
        /// </summary>
        public class UpdateActionResponses
        {
            /// <summary>
            /// Filled only for a 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            #region 200 [OK]
            /// <summary>
            /// Set only for a 200 with a body.
            /// </summary>
            internal UpdateOperationResultDataContract Response200 { get; set; }

            /// <summary>
            /// Fires only for 200. A 201 or 204 from this endpoint would reach PerformDefault
            /// instead.
            /// </summary>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                    return;

                handler(Response200);

            }
            #endregion

            #region 400 [BadRequest]
            /// <summary>
            /// Set only for a 400 with a body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                    return;

                handler(Response400);

            }
            #endregion

            #region 403 [Forbidden]
            /// <summary>
            /// Set only for a 403 with a body.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                    return;

                handler(Response403);

            }
            #endregion

            #region 404 [NotFound]
            /// <summary>
            /// Set only for a 404 with a body.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                    return;

                handler(Response404);

            }
            #endregion

            #region 500 [InternalServerError]
            /// <summary>
            /// Set only for a 500 with a body.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);

            }
            #endregion

            #region 401 [Unauthorized]
            /// <summary>
            /// Set only for a 401 with a body.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);

            }
            #endregion

            #region 410 [Gone]
            /// <summary>
            /// Set only for a 410 with a body.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                    return;

                handler(Response410);

            }
            #endregion

            /// <summary>
            /// The same 2xx test as the other response classes.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                return (int)statusCode >= 200 && (int)statusCode < 300;
            }

            /// <summary>
            /// For a 200 this runs as well as PerformIfResponseIs200, if both handlers are given.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Runs for every code outside 200–299.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires for any code other than the seven that UpdateAction's switch parses.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Kept in step with the cases in UpdateAction's switch, so a parsed error never
                // also reaches the default handler.
                if (StatusCode != global::System.Net.HttpStatusCode.OK
                    && StatusCode != global::System.Net.HttpStatusCode.BadRequest
                    && StatusCode != global::System.Net.HttpStatusCode.Forbidden
                    && StatusCode != global::System.Net.HttpStatusCode.NotFound
                    && StatusCode != global::System.Net.HttpStatusCode.InternalServerError
                    && StatusCode != global::System.Net.HttpStatusCode.Unauthorized
                    && StatusCode != global::System.Net.HttpStatusCode.Gone
                    )
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Set by UpdateAction from the HTTP response; the setter is public, so callers can
            /// also assign it.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        #endregion
    }
}
