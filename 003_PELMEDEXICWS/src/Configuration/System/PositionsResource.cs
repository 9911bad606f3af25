/*
 * Wraps the position configuration endpoints of a session-scoped web service in five asynchronous
 * operations: list, create, fetch one, delete and update. Each operation asks its nested
 * request-parameters object for a URI and a header dictionary. Both come from session values held
 * by the injected web-service utility plus the caller's own properties, and the same utility then
 * sends the HTTP call. A continuation copies the returned status code into the operation's nested
 * responses object and parses the JSON body into a data contract for each status that operation
 * recognizes. Callers read the outcome through the Perform methods, which run a handler only when
 * the stored status code fits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Holds no per-call state besides the utility. Each operation creates a fresh responses
    /// object, so concurrent calls do not share results.
    /// </summary>
    public class PositionsResource : IResource
    {
        /// <summary>
        /// Supplies session parameters (session id, CSRF token, cookie), builds absolute URIs from
        /// path and query, and performs the HTTP exchange for all five operations.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given; every operation and every request-parameters object goes
        /// through this one instance.
        /// </summary>
        public PositionsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Lists positions with a GET. Argument checks and URI and header building run
        /// synchronously, so their exceptions are thrown by this call itself rather than through
        /// the returned task. Only HTTP results arrive via the task.
        /// </summary>
        public Task<GetPositionsResponses> GetPositions(GetPositionsRequestParameters requestParameters)
        {
            // The null check comes before any session lookup, so a missing argument is reported
            // even when the session lacks an id.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            // Declared outside the lambda and captured by it; the continuation overwrites it with
            // the integer form of the response code so the switch can use numeric case labels.
            var statusCode = -1;

            try
            {
                // Created before the call and filled in by the continuation; this single instance
                // is what the returned task yields.
                var responses = new GetPositionsResponses();

                // Throws ArgumentException when the session holds no string session id, before any
                // network traffic happens.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Sends no body for GET. ExecuteSynchronously lets the continuation run on the
                // thread that completes the call when possible. TaskScheduler.Default keeps it off
                // any ambient custom or UI scheduler. CancellationToken.None means the
                // continuation cannot be cancelled on its own.
                return _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters).ContinueWith(t =>
                {
                    // Throwing the AggregateException from the continuation faults the returned
                    // task. A caller that awaits it therefore receives that AggregateException,
                    // with the transport error nested inside it.
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

                    // A cancelled call task is not faulted, so it passes the check above. Reading
                    // Result then throws, which also faults the returned task.
                    var response = t.Result;
                    // The response is disposed when the block exits, so both the body and the
                    // headers must be read inside it. The data contracts are built here, before
                    // disposal.
                    using (response)
                    {
                        // The status is copied first, so even codes without a case, or bodies that
                        // turn out null, leave a responses object whose Perform methods can
                        // dispatch on the code.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        switch (statusCode)
                        {
                            // Success keeps the Content-Range header before the body is read, so a
                            // paged listing reports its range even if the body is missing.
                            case 200:
                                responses.Content_Range = response.GetHeader("Content-Range");
                                var json = response.ReadResponseAsString();
                                // A null body leaves Response200 unset. The method still returns
                                // responses with StatusCode 200, and PerformIfResponseIs200 then
                                // passes null to its handler.
                                if (json == null) break;
                                var responseDataContract = PositionsDataContract.CreateFromJson(json);
                                responses.Response200 = responseDataContract;
                                return responses;
                            // The error statuses all parse the body into ErrorDataContract and
                            // differ only in which property they fill; 403 and 404 have no case
                            // here.
                            case 400:
                                var json400 = response.ReadResponseAsString();
                                if (json400 == null) break;
                                var response400DataContract = ErrorDataContract.CreateFromJson(json400);
                                responses.Response400 = response400DataContract;
                                return responses;
                            case 401:
                                // The challenge header is captured before the body check, so it is
                                // available even when the 401 body is empty.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var json401 = response.ReadResponseAsString();
                                if (json401 == null) break;
                                var response401DataContract = ErrorDataContract.CreateFromJson(json401);
                                responses.Response401 = response401DataContract;
                                return responses;
                            case 500:
                                var json500 = response.ReadResponseAsString();
                                if (json500 == null) break;
                                var response500DataContract = ErrorDataContract.CreateFromJson(json500);
                                responses.Response500 = response500DataContract;
                                return responses;
                            case 410:
                                var json410 = response.ReadResponseAsString();
                                if (json410 == null) break;
                                var response410DataContract = ErrorDataContract.CreateFromJson(json410);
                                responses.Response410 = response410DataContract;
                                return responses;
                        }

                        // Reached for any status without a case, for example 404 or 302, and for
                        // recognized statuses whose body was null. Only StatusCode (and any header
                        // already read) is set, so PerformDefault or PerformOnFailureResponse are
                        // how callers see these.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Only exceptions thrown before the task is returned (argument, session-id or URI
                // errors) reach this point. Faults inside the continuation travel through the
                // returned task instead.
                throw;
            }
        }

        /// <summary>
        /// Creates a position with a POST whose body is the serialized request contract. The flow
        /// otherwise matches GetPositions: synchronous validation, one HTTP call, status-based
        /// parsing into CreatePositionResponses.
        /// </summary>
        public Task<CreatePositionResponses> CreatePosition(CreatePositionRequestParameters requestParameters,
            PositionDataContract request)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            // The body contract is checked here because SerializeToJson is called on it
            // synchronously when the call is issued.
            if (request == null) throw new ArgumentNullException("request");

            var statusCode = -1;

            try
            {
                var responses = new CreatePositionResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Serialization happens before CallAsync starts, so a serialization exception is
                // thrown synchronously, not through the task.
                return _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters).ContinueWith(t =>
                {
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

                    var response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        switch (statusCode)
                        {
                            // Creation success is 201, and its body is parsed as
                            // UpdateOperationResultDataContract, the same contract UpdatePosition
                            // uses for its 200.
                            case 201:
                                var responseDataContract = response.ReadResponseAsString();
                                if (responseDataContract != null)
                                {
                                    var responseNa = UpdateOperationResultDataContract.CreateFromJson(responseDataContract);
                                    responses.Response201 = responseNa;
                                    return responses;
                                }
                                // Leaving the switch on a null body falls through to the shared
                                // return below, with Response201 left null.
                                break;
                            case 400:
                                var response400DataContract = response.ReadResponseAsString();
                                if (response400DataContract != null)
                                {
                                    var response400Na = ErrorDataContract.CreateFromJson(response400DataContract);
                                    responses.Response400 = response400Na;
                                    return responses;
                                }
                                break;
                            // Unlike GetPositions, create recognizes 403 and stores its error body
                            // in Response403.
                            case 403:
                                var response403DataContract = response.ReadResponseAsString();
                                if (response403DataContract != null)
                                {
                                    var response403Na = ErrorDataContract.CreateFromJson(response403DataContract);
                                    responses.Response403 = response403Na;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500DataContract = response.ReadResponseAsString();
                                if (response500DataContract != null)
                                {
                                    var response500Na = ErrorDataContract.CreateFromJson(response500DataContract);
                                    responses.Response500 = response500Na;
                                    return responses;
                                }
                                break;
                            // As in the list operation, WWW-Authenticate is stored before the body
                            // is checked, so it survives a null body.
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401DataContract = response.ReadResponseAsString();
                                if (response401DataContract != null)
                                {
                                    var response401Na = ErrorDataContract.CreateFromJson(response401DataContract);
                                    responses.Response401 = response401Na;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410DataContract = response.ReadResponseAsString();
                                if (response410DataContract != null)
                                {
                                    var response410Na = ErrorDataContract.CreateFromJson(response410DataContract);
                                    responses.Response410 = response410Na;
                                    return responses;
                                }
                                break;
                        }

                        // Statuses without a case (404, 409 and the like) come back with only
                        // StatusCode set.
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
        /// Fetches a single position by Id with a GET. Of the operations here it recognizes the
        /// most statuses: 200, 400, 403, 404, 500, 401 and 410.
        /// </summary>
        public Task<GetPositionResponses> GetPosition(GetPositionRequestParameters requestParameters)
        {
            // Only the parameters object is checked here; a null Id is detected later, inside
            // GetUri.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            var statusCode = -1;

            try
            {
                var responses = new GetPositionResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Uses the same session CSRF token and cookie as the other operations; this
                // request type adds no headers of its own.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // No body is sent. A cancelled or faulted call surfaces through the returned task
                // exactly as in GetPositions.
                return _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters).ContinueWith(t =>
                {
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

                    var response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        switch (statusCode)
                        {
                            // A single position is parsed as PositionDataContract, the same
                            // contract type that CreatePosition and UpdatePosition send as their
                            // body.
                            case 200:
                                var responseDataContract = response.ReadResponseAsString();
                                if (responseDataContract != null)
                                {
                                    var responseNa = PositionDataContract.CreateFromJson(responseDataContract);
                                    responses.Response200 = responseNa;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400DataContract = response.ReadResponseAsString();
                                if (response400DataContract != null)
                                {
                                    var response400Na = ErrorDataContract.CreateFromJson(response400DataContract);
                                    responses.Response400 = response400Na;
                                    return responses;
                                }
                                break;
                            case 403:
                                var response403DataContract = response.ReadResponseAsString();
                                if (response403DataContract != null)
                                {
                                    var response403Na = ErrorDataContract.CreateFromJson(response403DataContract);
                                    responses.Response403 = response403Na;
                                    return responses;
                                }
                                break;
                            // A missing id yields 404 with an error body stored in Response404;
                            // callers handle it with PerformIfResponseIs404.
                            case 404:
                                var response404DataContract = response.ReadResponseAsString();
                                if (response404DataContract != null)
                                {
                                    var response404Na = ErrorDataContract.CreateFromJson(response404DataContract);
                                    responses.Response404 = response404Na;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500DataContract = response.ReadResponseAsString();
                                if (response500DataContract != null)
                                {
                                    var response500Na = ErrorDataContract.CreateFromJson(response500DataContract);
                                    responses.Response500 = response500Na;
                                    return responses;
                                }
                                break;
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401DataContract = response.ReadResponseAsString();
                                if (response401DataContract != null)
                                {
                                    var response401Na = ErrorDataContract.CreateFromJson(response401DataContract);
                                    responses.Response401 = response401Na;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410DataContract = response.ReadResponseAsString();
                                if (response410DataContract != null)
                                {
                                    var response410Na = ErrorDataContract.CreateFromJson(response410DataContract);
                                    responses.Response410 = response410Na;
                                    return responses;
                                }
                                break;
                        }

                        // Any status not matched above, or a matched one with a null body, returns
                        // responses carrying just the code.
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
        /// Deletes a position by Id. Success is expected as 204 No Content, and no success body is
        /// parsed.
        /// </summary>
        public Task<DeletePositionResponses> DeletePosition(DeletePositionRequestParameters requestParameters)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            var statusCode = -1;

            try
            {
                var responses = new DeletePositionResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // DELETE sends no body, so no serialization or second argument check is needed.
                return _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters).ContinueWith(t =>
                {
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

                    var response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // There is no case for 204; a successful delete takes the shared return
                        // below with only StatusCode set, which is all PerformIfResponseIs204
                        // needs.
                        switch (statusCode)
                        {
                            case 403:
                                var response403DataContract = response.ReadResponseAsString();
                                // For each error status, a null body breaks out and leaves the
                                // matching error property null while the status code is kept.
                                if (response403DataContract == null) break;
                                var response403Na = ErrorDataContract.CreateFromJson(response403DataContract);
                                responses.Response403 = response403Na;
                                return responses;
                            case 404:
                                var response404DataContract = response.ReadResponseAsString();
                                if (response404DataContract == null) break;
                                var response404Na = ErrorDataContract.CreateFromJson(response404DataContract);
                                responses.Response404 = response404Na;
                                return responses;
                            case 500:
                                var response500DataContract = response.ReadResponseAsString();
                                if (response500DataContract == null) break;
                                var response500Na = ErrorDataContract.CreateFromJson(response500DataContract);
                                responses.Response500 = response500Na;
                                return responses;
                            case 400:
                                var response400DataContract = response.ReadResponseAsString();
                                if (response400DataContract == null) break;
                                var response400Na = ErrorDataContract.CreateFromJson(response400DataContract);
                                responses.Response400 = response400Na;
                                return responses;
                            case 401:
                                // The authentication challenge header is read here the same way as
                                // in the other four operations.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401DataContract = response.ReadResponseAsString();
                                if (response401DataContract == null) break;
                                var response401Na = ErrorDataContract.CreateFromJson(response401DataContract);
                                responses.Response401 = response401Na;
                                return responses;
                            case 410:
                                var response410DataContract = response.ReadResponseAsString();
                                if (response410DataContract == null) break;
                                var response410Na = ErrorDataContract.CreateFromJson(response410DataContract);
                                responses.Response410 = response410Na;
                                return responses;
                        }

                        // Also the normal exit for a 204 success, since no body is read for it.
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
        /// Replaces the position named by the parameters' Id with a PUT of the serialized contract.
        /// A 200 result is parsed as UpdateOperationResultDataContract.
        /// </summary>
        public Task<UpdatePositionResponses> UpdatePosition(UpdatePositionRequestParameters requestParameters,
            PositionDataContract request)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            // Checked before SerializeToJson is called on it while the call is issued.
            if (request == null) throw new ArgumentNullException("request");

            var statusCode = -1;

            try
            {
                var responses = new UpdatePositionResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The target id travels in the URI path while the new state travels in the JSON
                // body. Serialization happens synchronously before the call starts.
                return _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters).ContinueWith(t =>
                {
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

                    var response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        switch (statusCode)
                        {
                            // Update success is 200, not the 201 that create uses, so
                            // PerformIfResponseIs200 is the matching handler.
                            case 200:
                                var responseDataContract = response.ReadResponseAsString();
                                if (responseDataContract != null)
                                {
                                    var responseNa = UpdateOperationResultDataContract.CreateFromJson(responseDataContract);
                                    responses.Response200 = responseNa;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400DataContract = response.ReadResponseAsString();
                                if (response400DataContract != null)
                                {
                                    var response400Na = ErrorDataContract.CreateFromJson(response400DataContract);
                                    responses.Response400 = response400Na;
                                    return responses;
                                }
                                break;
                            case 403:
                                var response403DataContract = response.ReadResponseAsString();
                                if (response403DataContract != null)
                                {
                                    var response403Na = ErrorDataContract.CreateFromJson(response403DataContract);
                                    responses.Response403 = response403Na;
                                    return responses;
                                }
                                break;
                            // An id that does not exist comes back as 404 with its error body in
                            // Response404.
                            case 404:
                                var response404DataContract = response.ReadResponseAsString();
                                if (response404DataContract != null)
                                {
                                    var response404Na = ErrorDataContract.CreateFromJson(response404DataContract);
                                    responses.Response404 = response404Na;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500DataContract = response.ReadResponseAsString();
                                if (response500DataContract != null)
                                {
                                    var response500Na = ErrorDataContract.CreateFromJson(response500DataContract);
                                    responses.Response500 = response500Na;
                                    return responses;
                                }
                                break;
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var response401DataContract = response.ReadResponseAsString();
                                if (response401DataContract != null)
                                {
                                    var response401Na = ErrorDataContract.CreateFromJson(response401DataContract);
                                    responses.Response401 = response401Na;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410DataContract = response.ReadResponseAsString();
                                if (response410DataContract != null)
                                {
                                    var response410Na = ErrorDataContract.CreateFromJson(response410DataContract);
                                    responses.Response410 = response410Na;
                                    return responses;
                                }
                                break;
                        }

                        // Statuses with no case here, or a null body, return with only the code
                        // and any header already read.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        #region Nested Classes

        /// <summary>
        /// Carries the caller's paging, projection, filter, sort and rights options for the list
        /// call, and turns them into a URI and headers. The session id itself is never a property;
        /// it is always read from the utility.
        /// </summary>
        public class GetPositionsRequestParameters
        {
            /// <summary>
            /// Sent as the Range header, not in the query string; a null value leaves the header
            /// out.
            /// </summary>
            public RangeParameter Range { get; set; }

            /// <summary>
            /// Select, Where, OrderBy and RightsFilter each become a query parameter only when
            /// non-null. An empty string still produces the parameter with an empty value, such as
            /// "select=".
            /// </summary>
            public string Select { get; set; }

            public string Where { get; set; }

            public string OrderBy { get; set; }

            public string RightsFilter { get; set; }

            /// <summary>
            /// Session id first, then path, then query. A session id that is absent or not a string
            /// stops the build with ArgumentException before anything else is formatted.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as-cast turns a missing parameter and a non-string value alike into null, so
                // both hit the same exception.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // The session id is escaped, so a value such as "abc/1" becomes the single path
                // segment "abc%2F1" instead of adding a path level. InvariantCulture keeps
                // formatting independent of the current culture.
                var path = string.Format(CultureInfo.InvariantCulture,
                    "/icws/{0}/configuration/positions",
                    Uri.EscapeDataString(sessionId));

                // Joining the base address with path and query is left to the utility; this class
                // only supplies the relative path and the query string without a leading "?".
                return webServiceUtility.CreateUri(path, this.GetQueryString());
            }

            /// <summary>
            /// Every present option is appended with a leading "&amp;", and the first character is
            /// dropped at the end. The parameter order is fixed: select, where, orderBy,
            /// rightsFilter.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new global::System.Text.StringBuilder();

                var select = Select;
                if (select != null)
                {
                    // Values are escaped with Uri.EscapeDataString, so a space becomes %20 and an
                    // "&" becomes %26, and a filter value cannot break the query into extra
                    // parameters.
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }

                var where = Where;
                if (where != null)
                {
                    queryString.AppendFormat("&where={0}", Uri.EscapeDataString(where));
                }

                var orderBy = OrderBy;
                if (orderBy != null)
                {
                    queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
                }

                var rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }

                // Removes the leading "&". With Select "id" and OrderBy "name" the builder holds
                // "&select=id&orderBy=name", and the result is "select=id&orderBy=name". With no
                // options set the length is 0 and the empty string is returned.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Builds a fresh dictionary on each call, so headers from one request never leak into
            /// another. Keys are added only for values that are present.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                // The CSRF token is copied from the session only when it is stored as a string;
                // otherwise the header is omitted and nothing is thrown.
                var headerParameter0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerParameter0 != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerParameter0;
                }
                // The session cookie is passed as a raw header value in the same way, and left out
                // when absent or not a string.
                var headerParameter1 = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerParameter1 != null)
                {
                    headerParameters["Cookie"] = headerParameter1;
                }

                var headerParameter2 = Range;
                if (headerParameter2 != null)
                {
                    // The RangeParameter object is stored as-is, not converted to a string; how it
                    // is written into the request is up to CallAsync.
                    headerParameters["Range"] = headerParameter2;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Result of a list call. It stores the status code, the two headers the call reads, and
        /// one parsed body per recognized status, and offers handler methods keyed on the code.
        /// </summary>
        public class GetPositionsResponses
        {
            /// <summary>
            /// Set only on a 200 response; it stays null for every other status.
            /// </summary>
            public string Content_Range { get; internal set; }

            /// <summary>
            /// Filled only when the status is 401. The header value is kept even when that response
            /// had no body.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Internal, so code outside the assembly reaches the parsed list only through
            /// PerformIfResponseIs200.
            /// </summary>
            internal PositionsDataContract Response200 { get; set; }

            /// <summary>
            /// Calls the handler only for an exact 200. The argument can be null when the 200 body
            /// was empty, so handlers should allow for that.
            /// </summary>
            public void PerformIfResponseIs200(Action<PositionsDataContract> handler)
            {
                if (handler == null) return;

                // Compares against the stored StatusCode, not against whether Response200 is set,
                // so a null body still triggers the handler.
                if (StatusCode != global::System.Net.HttpStatusCode.OK) return;

                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;

                handler(Response400);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;

                handler(Response410);
            }

            /// <summary>
            /// The range is 200 to 299 inclusive: 204 counts as success, 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

            /// <summary>
            /// Fires for any 2xx code, independently of PerformIfResponseIs200. For a 200, calling
            /// both runs both handlers.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// The complement of the success check. It also fires for 3xx codes, and for 0 when
            /// StatusCode was never set, because 0 falls outside 200 to 299.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Catches exactly the codes without a dedicated Perform method here. For example, a
            /// 404 or 403 from the list call reaches this handler, while 200, 400, 500, 401 and 410
            /// do not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                // This list must match the PerformIfResponseIs methods of this class. If a status
                // case is added to GetPositions without being added here, that status will fire
                // both handlers.
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                    return;

                handler(StatusCode);
            }

            /// <summary>
            /// Publicly settable and defaults to 0 until the continuation assigns it. All Perform
            /// methods read it at call time, so changing it changes which handlers run.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// The create call needs only session data; it has no caller-settable properties, and the
        /// target is always the collection path.
        /// </summary>
        public class CreatePositionRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                var path = string.Format(CultureInfo.InvariantCulture,
                    "/icws/{0}/configuration/positions",
                    Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(path, this.GetQueryString());
            }

            /// <summary>
            /// Always empty, so CreateUri receives no query.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Copies the same two session headers as the other request types. The POST body is not
            /// part of this dictionary.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var headerParameter0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerParameter0 != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerParameter0;
                }
                var headerParameter1 = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerParameter1 != null)
                {
                    headerParameters["Cookie"] = headerParameter1;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Result of a create call. Beyond the status code it keeps the challenge header, the 201
        /// operation result and one error body per recognized error status.
        /// </summary>
        public class CreatePositionResponses
        {
            public string WWW_Authenticate { get; internal set; }

            internal UpdateOperationResultDataContract Response201 { get; set; }

            /// <summary>
            /// Fires only for 201 Created; a 200 from the server would instead reach
            /// PerformOnSuccessResponse and PerformDefault.
            /// </summary>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Created) return;

                handler(Response201);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;

                handler(Response400);
            }

            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;

                handler(Response403);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;

                handler(Response410);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                // The codes excluded from the default handler are exactly the six statuses that
                // CreatePosition parses.
                if (StatusCode == global::System.Net.HttpStatusCode.Created || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                    return;

                handler(StatusCode);
            }

            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Identifies one position by Id and optionally narrows the returned fields and the rights
        /// filter. Id is required, and its absence is reported only when the URI is built.
        /// </summary>
        public class GetPositionRequestParameters
        {
            /// <summary>
            /// Placed in the URI path after escaping, so characters such as "/" or "?" in it cannot
            /// change the path or start a query.
            /// </summary>
            public string Id { get; set; }

            public string Select { get; set; }

            public string RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // Id is checked after the session id, so when both are missing the exception names
                // sessionId.
                var id = Id;
                if (id == null)
                    throw new ArgumentException(
                        "Value for required parameter 'id' was missing or of the wrong type.", "id");

                // Builds the item path with two escaped segments. Session "s1" and Id "a b" give
                // the segments "s1" and "a%20b".
                var path = string.Format(CultureInfo.InvariantCulture,
                    "/icws/{0}/configuration/positions/{1}",
                    Uri.EscapeDataString(sessionId),
                    Uri.EscapeDataString(id));

                return webServiceUtility.CreateUri(path, this.GetQueryString());
            }

            private string GetQueryString()
            {
                var queryString = new global::System.Text.StringBuilder();

                var select = Select;
                if (select != null)
                {
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }

                var rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }

                // Strips the leading "&" in the same way as the list query. Select "name" alone
                // gives "select=name".
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var headerParameter0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerParameter0 != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerParameter0;
                }
                var headerParameter1 = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerParameter1 != null)
                {
                    headerParameters["Cookie"] = headerParameter1;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Result of a single-position fetch. It holds one parsed body per recognized status and
        /// the challenge header; Response200 is a PositionDataContract rather than a list.
        /// </summary>
        public class GetPositionResponses
        {
            public string WWW_Authenticate { get; internal set; }

            internal PositionDataContract Response200 { get; set; }

            public void PerformIfResponseIs200(Action<PositionDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.OK) return;

                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;

                handler(Response400);
            }

            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;

                handler(Response403);
            }

            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.NotFound) return;

                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;

                handler(Response410);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                // Seven statuses are excluded here, matching the seven cases in GetPosition, so
                // PerformDefault only fires for unexpected codes such as 302 or 409.
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                    return;

                handler(StatusCode);
            }

            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Only the target Id and session data are needed to delete; no query options exist for
        /// this call.
        /// </summary>
        public class DeletePositionRequestParameters
        {
            public string Id { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // A null Id throws ArgumentException, and because GetUri runs synchronously,
                // DeletePosition throws before any request is sent.
                var id = Id;
                if (id == null)
                    throw new ArgumentException(
                        "Value for required parameter 'id' was missing or of the wrong type.", "id");

                var path = string.Format(CultureInfo.InvariantCulture,
                    "/icws/{0}/configuration/positions/{1}",
                    Uri.EscapeDataString(sessionId),
                    Uri.EscapeDataString(id));

                return webServiceUtility.CreateUri(path, this.GetQueryString());
            }

            private string GetQueryString()
            {
                // Always empty; the delete request carries no query.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var headerParameter0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerParameter0 != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerParameter0;
                }
                var headerParameter1 = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerParameter1 != null)
                {
                    headerParameters["Cookie"] = headerParameter1;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Result of a delete. Success carries no body, so there is no success property, only the
        /// status-based handler.
        /// </summary>
        public class DeletePositionResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Takes a handler without arguments because a 204 has no content to pass on. It fires
            /// on the stored code alone.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.NoContent) return;

                handler();
            }

            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;

                handler(Response403);
            }

            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.NotFound) return;

                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;

                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;

                handler(Response410);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                // NoContent is included in this exclusion list, so a successful delete never
                // reaches PerformDefault; a 200 success would reach it.
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                    return;

                handler(StatusCode);
            }

            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Names the position to overwrite. The replacement data is passed separately to
        /// UpdatePosition as the request body.
        /// </summary>
        public class UpdatePositionRequestParameters
        {
            public string Id { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // Required just as for fetch and delete; a null Id throws before the PUT is
                // issued.
                var id = Id;
                if (id == null)
                    throw new ArgumentException(
                        "Value for required parameter 'id' was missing or of the wrong type.", "id");

                var path = string.Format(CultureInfo.InvariantCulture,
                    "/icws/{0}/configuration/positions/{1}",
                    Uri.EscapeDataString(sessionId),
                    Uri.EscapeDataString(id));

                return webServiceUtility.CreateUri(path, this.GetQueryString());
            }

            private string GetQueryString()
            {
                // The update request carries no query parameters.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var headerParameter0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerParameter0 != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerParameter0;
                }
                var headerParameter1 = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerParameter1 != null)
                {
                    headerParameters["Cookie"] = headerParameter1;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Result of an update call. Its success body is the same operation-result contract that
        /// create returns, but it is keyed on 200 instead of 201.
        /// </summary>
        public class UpdatePositionResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Left null when the 200 response had no body; PerformIfResponseIs200 passes that null
            /// through.
            /// </summary>
            internal UpdateOperationResultDataContract Response200 { get; set; }

            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.OK) return;

                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;

                handler(Response400);
            }

            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;

                handler(Response403);
            }

            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.NotFound) return;

                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;

                handler(Response410);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;

                // Matches the seven statuses UpdatePosition parses. A 201 or 204 from the server
                // would count as success but would still fall through to this default handler.
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                    return;

                handler(StatusCode);
            }

            /// <summary>
            /// Written once by the update continuation before any body is parsed, and read by every
            /// Perform method.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        #endregion Nested Classes
    }
}
