/*
 * Wraps five REST operations on the server's Salesforce CTI configuration collection as
 * task-returning methods: list, create, get by id, delete and update. Each operation asks its
 * request-parameters class for a URI and a header dictionary, both built from session values held
 * by the shared IWebServiceUtility, and hands them with the HTTP verb and any JSON body to
 * CallAsync. A continuation records the HTTP status on a per-operation responses object,
 * deserializes the body into a typed property for each status it lists, and disposes the raw
 * result. Callers then choose outcomes through the responses object's PerformIfResponseIs,
 * PerformOnSuccessResponse, PerformOnFailureResponse and PerformDefault methods instead of reading
 * the internal payload properties.
 */
using System;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Integrations
{
    /// <summary>
    /// Keeps no per-call state in fields. Each operation creates its own parameters-derived URI,
    /// headers and responses object, and its continuation closes over that responses object, so
    /// separate calls on one instance do not share results.
    /// </summary>
    public class SalesforceCtiConfigurationsResource : IResource
    {
        /// <summary>
        /// The single dependency. It supplies the session parameters (sessionId, CSRF token,
        /// cookie), turns a path and a query string into a Uri, and performs the HTTP call. Every
        /// operation reads from it in GetUri before any request is sent.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Stores the utility as given with no null check, so a null here is first noticed when an
        /// operation asks it for the sessionId.
        /// </summary>
        public SalesforceCtiConfigurationsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Get all Salesforce CTI Integration Configurations for the current user.
        /// </summary>
        public Task<GetSalesforceCTIConfigurationsResponses> GetSalesforceCTIConfigurations(GetSalesforceCTIConfigurationsRequestParameters requestParameters)
        {
            // Validate required arguments
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }


            // Captured by the continuation and overwritten there with the numeric status before
            // the switch reads it. The initial -1 is never read.
            var statusCode = -1;

            // The catch only rethrows, so an ArgumentException from GetUri (for example a missing
            // sessionId) propagates synchronously out of this method instead of faulting the
            // returned task.
            try
            {
                // Created before the call and captured by the continuation, which sets StatusCode
                // and at most one ResponseNNN property, then returns this object as the task's
                // result.
                var responses = new GetSalesforceCTIConfigurationsResponses();

                // URL
                var uri = requestParameters.GetUri(_WebServiceUtility);

                // Headers
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Make the REST call
                var response = _WebServiceUtility.CallAsync(uri, "GET", null, headerParams);

                // No OnlyOnRanToCompletion flag is given, so the continuation also runs for
                // faulted and canceled calls, which is why it checks IsFaulted first. Rethrowing
                // t.Exception faults the returned task with an AggregateException that nests the
                // call's own AggregateException, and awaiting it surfaces that inner one.
                // ExecuteSynchronously asks for inline execution on the completing thread,
                // TaskScheduler.Default keeps it off TaskScheduler.Current, and
                // CancellationToken.None means it cannot be skipped.
                return response.ContinueWith(
                    t =>
                    {
                        // Throw an exception for unsuccessful REST calls.
                        if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");

                        // Successful request, populate responses object with data
                        var result = t.Result;

                        // The try/finally disposes the raw result however the block exits: an
                        // early return from a case, falling out of the switch, or an exception
                        // from deserialization. Every body read sits inside the try and so happens
                        // before disposal.
                        try
                        {

                            // The status is recorded before any body is read. A status with no
                            // case below, or a case whose body comes back null, still yields a
                            // responses object that the Perform methods can route on.
                            responses.StatusCode = result.StatusCode;
                            // Cast to int so the switch can use literal numbers. For example,
                            // HttpStatusCode.OK becomes 200 and selects the first case.
                            statusCode = (int)result.StatusCode;
                            // Each listed case reads the body and, if it is non-null, deserializes
                            // it and returns. A null body breaks out instead, and so does any
                            // unlisted status (403 or 404 for this call), leaving only StatusCode
                            // and any header already copied.
                            switch (statusCode)
                            {
                                // Only the success case copies Content-Range, and it does so
                                // before reading the body, so the header is kept even when the
                                // body read returns null.
                                case 200:
                                    responses.Content_Range = result.GetHeader("Content-Range");

                                    {
                                        // Must run here, before the finally disposes the result. A
                                        // null return skips deserialization and reaches the final
                                        // return with Response200 left null.
                                        var readResult = result.ReadResponseAsString();
                                        if (readResult == null) break;
                                        // Parses the collection contract. If it throws, the
                                        // finally still disposes the result and the exception
                                        // faults the returned task.
                                        var deserializedObject = SalesforceCTIConfigurationsDataContract.CreateFromJson(readResult);
                                        responses.Response200 = deserializedObject;
                                        return responses;
                                    }
								// 400, 401, 410 and 500 all deserialize into ErrorDataContract but
								// are stored in separate properties, so each PerformIfResponseIs
								// method hands over only the payload for its own status.
								case 400:
									{
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response400 = deserializedObject;
                                        return responses;
									}
                                // 401 is the only error case that copies a header.
                                // WWW-Authenticate is stored before the body read, so it survives
                                // a null body.
                                case 401:
                                    responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");

                                    {
                                        var readResult = result.ReadResponseAsString();
                                        if (readResult == null) break;
                                        var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
                                        responses.Response401 = deserializedObject;
                                        return responses;
                                    }
								// Same error handling as 400. Case order is irrelevant because
								// labels are matched by value.
								case 500:
									{
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response500 = deserializedObject;
                                        return responses;
									}
                                // 410 is handled like the other errors. PerformDefault lists it as
                                // known, so it never reaches a default handler.
                                case 410:
                                    {
                                        var readResult = result.ReadResponseAsString();
                                        if (readResult == null) break;
                                        var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
                                        responses.Response410 = deserializedObject;
                                        return responses;
                                    }
							}

                            // Reached when a body read returned null or the status had no case.
                            // Every ResponseNNN property is then null, but
                            // PerformOnFailureResponse or PerformDefault can still act on
                            // StatusCode.
                            return responses;
                        }
                        finally
                        {
                            // The empty using block calls Dispose on the result as the finally
                            // runs. That happens after every return above, so nothing may touch
                            // the result afterwards.
                            using (result)
                            {

                            }
                        }
                    }, CancellationToken.None, TaskContinuationOptions.
                    ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrow keeps the original stack. Only failures raised before ContinueWith
                // returns reach this point; failures of the call itself arrive through the
                // returned task.
                throw;
            }

        }
        #region Operation parameter classes

        /// <summary>
        /// Inputs for the list call. Range travels as a request header, while Select, Where,
        /// OrderBy and RightsFilter become query-string fields, each sent only when non-null.
        /// </summary>
        public class GetSalesforceCTIConfigurationsRequestParameters
        {
            /// <summary>
            /// Optional rows to return; defaults to 0-49
            /// For example, use '0-4' to return the first 5 results
            /// </summary>
            public RangeParameter Range { get; set; }
            /// <summary>
            /// Optional field that can be used to select specific fields within a collection to be returned.
            /// For example, a query of '?select=id,field1' would return only 'id' and 'field1' properties
            /// within each item in the collection as demonstrated here:
            /// {
            /// "collection": [
            /// {
            /// "id": "88a36bf8-64b2-4cb3-9b6d-bfc863b9b5ab",
            /// "field1": "value1"
            /// },
            /// 'field2' would be omitted since it is not specified in the 'select' query
            /// property list.
            /// {
            /// "id": "f5340565-10ef-4dc4-bb39-d07a094a6d93",
            /// "field1": "value2"
            /// }
            /// ],
            /// "count": 2,
            /// "total": 2
            /// }
            /// </summary>
            public string Select { get; set; }
            /// <summary>
            /// Optional field that can be used to filter the result set.
            /// For example, a query of '?where=name=Bob' would only return Salesforce CTI integration configurations
            /// with the 'name' property equal to '=Bob'.
            /// </summary>
            public string Where { get; set; }
            /// <summary>
            /// Optional field that can be used to determine how to sort the result set.
            /// See the result set paging and sorting documentation
            /// for information on formatting the orderBy clause.
            /// </summary>
            public string OrderBy { get; set; }
            /// <summary>
            /// Optional string that identifies additional, optional filters to apply on top of the filtering
            /// already done to determine what the user can 'see'.
            /// Returns only objects which the user making the request has all of the rights specified.
            /// A combination of values can be specified to judge all of various specified rights using
            /// the logical and operator.
            /// For example: ?rightsFilter=cic.configuration.salesforceCTI.details.view,anotherright.subright.view
            /// would return salesforce cti integration configurations that the current user had both the
            /// rights specified at minimum to allow viewing.
            /// </summary>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Builds the collection URI. The session id comes from the utility, not from this
            /// object, and a missing one throws ArgumentException before any request is made.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                Object sessionIdAsObject = webServiceUtility.GetSessionParameter("sessionId");
                // The as-cast turns any non-string value into null, so a session id stored under
                // another type is rejected just like an absent one.
                String sessionId = sessionIdAsObject as String;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // The session id is escaped as a single path segment. For sessionId "abc" the path
                // is /icws/abc/configuration/salesforce-cti-configurations. Invariant culture
                // keeps the formatting independent of the thread's culture.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/salesforce-cti-configurations", Uri.EscapeDataString(sessionId));

                var queryString = GetQueryString();

                // The query string reaches CreateUri without a leading '?' or '&'. It is empty
                // when no field is set.
                return webServiceUtility.CreateUri(path, queryString);
            }

            /// <summary>
            /// Joins the non-null query fields as name=value pairs separated by '&amp;', escaping
            /// each value. It returns String.Empty when none is set.
            /// </summary>
            private String GetQueryString()
            {
                var queryParams = new StringBuilder();

                // Each field is prefixed with '&' and escaped with Uri.EscapeDataString. An empty
                // but non-null value still emits its name; for example Select = "" adds
                // "&select=".
                if (this.Select != null)                    queryParams.AppendFormat("&select={0}", Uri.EscapeDataString(this.Select));
                if (this.Where != null)                     queryParams.AppendFormat("&where={0}", Uri.EscapeDataString(this.Where));
                if (this.OrderBy != null)                   queryParams.AppendFormat("&orderBy={0}", Uri.EscapeDataString(this.OrderBy));
                if (this.RightsFilter != null)              queryParams.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(this.RightsFilter));

                // Guards the trim below, because ToString(1, -1) on an empty builder would throw
                // ArgumentOutOfRangeException.
                if (queryParams.Length <= 0)
                    return String.Empty;

                // Drops the '&' in front of the first field. Example: Select = "id" and OrderBy =
                // "name" build "&select=id&orderBy=name" (23 chars), and the method returns the 22
                // chars from index 1, "select=id&orderBy=name".
                return queryParams.ToString(1, queryParams.Length - 1);
            }

            /// <summary>
            /// Builds a new dictionary on each call, holding the session-derived headers plus the
            /// optional Range.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string,object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParams = new global::System.Collections.Generic.Dictionary<string,object>();

                // Both values are optional. Each header is added only when its session value
                // exists and is a string; otherwise it is omitted rather than sent empty.
                Object csrfTokenAsObject  = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                Object cookieAsObject     = webServiceUtility.GetSessionParameter("Cookie");

                String csrfToken          = csrfTokenAsObject as String;
                String cookie             = cookieAsObject as String;


                // The header keys equal the session parameter names, so the stored CSRF token and
                // cookie are forwarded unchanged.
                if (csrfToken != null)                          headerParams["PELMEDEX-ICWS-CSRF-Token"]        = csrfToken;
				
				if (cookie != null)                             headerParams["Cookie"]                      = cookie;
                // Range is stored as the RangeParameter object itself, not as a string. Because
                // the dictionary holds object values, no formatting happens here.
                if (this.Range != null)                         headerParams["Range"]                       = this.Range;

                return headerParams;
            }
        }
        #endregion

        #region Individual status code handling classes

        /// <summary>
        /// Result of the list call. The continuation sets StatusCode before reading any body. At
        /// most one of Response200, 400, 401, 410 and 500 is filled, and only when its status
        /// matched and the body was non-null.
        /// </summary>
        public class GetSalesforceCTIConfigurationsResponses
        {
            /// <summary>
            /// Filled only for a 200 response, and null if the server sent no such header.
            /// </summary>
            public String Content_Range { get; internal set; }
            /// <summary>
            /// Filled only for a 401 response. It is set even when that response's body was null.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Internal, so callers reach the payload only through PerformIfResponseIs200, which
            /// checks the status first.
            /// </summary>
            internal SalesforceCTIConfigurationsDataContract Response200 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 200 - OK.
            /// </summary>
            public void PerformIfResponseIs200(Action<SalesforceCTIConfigurationsDataContract> handler)
            {
                // A null handler is ignored rather than rejected, so callers can supply handlers
                // only for the outcomes they care about.
                if (handler == null)
                    return;

                // Compares StatusCode, not whether Response200 is set. A 200 whose body read
                // returned null still calls the handler, with null.
                if (StatusCode != HttpStatusCode.OK)
                    return;

                handler(Response200);
            }
            /// <summary>
            /// Error payload for a 400. It stays null for every other status and when the 400 body
            /// was null.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 400 - Error Occurred.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                // May pass null if the 400 body could not be read.
                handler(Response400);
            }
            /// <summary>
            /// Error payload for a 500, filled under the same rule as the 400 payload.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 500 - Internal Server Error.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }
           /// <summary>
           /// Error payload for a 401. The challenge header is kept separately in WWW_Authenticate.
           /// </summary>
           internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 401 - Unauthorized.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }
            /// <summary>
            /// Error payload for a 410.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 410 - Gone.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }
            /// <summary>
            /// Treats exactly 200 through 299 as success. For example, 204 returns true, while 300
            /// and 0 (StatusCode's default before it is set) return false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int sc = (int)statusCode;
                return (sc >= 200 && sc < 300);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is successful.
            /// A success response is any response status code between 200 and 300.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Success and failure are exact complements, so for any StatusCode exactly one of
                // this method and PerformOnFailureResponse calls its handler.
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is a failure response.
            /// A failure response is any response status code that not between 200 and 300.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Fires for every status outside 200 to 299, including ones with a dedicated
                // PerformIfResponseIs method. A 400 therefore calls both that method's handler and
                // this one.
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the service returns a response that is not
            /// explicitly specified here.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // The known set mirrors the switch cases of the list call: 200, 400, 401, 410 and
                // 500. For example, a 403 matches none, so the handler runs, while a 400 is known
                // and skips it even though PerformOnFailureResponse fires for it.
                bool isKnownResponse = false;
                if (StatusCode == HttpStatusCode.OK)                         isKnownResponse = true;
                if (StatusCode == HttpStatusCode.BadRequest)                 isKnownResponse = true;
                if (StatusCode == HttpStatusCode.InternalServerError)        isKnownResponse = true;
                if (StatusCode == HttpStatusCode.Unauthorized)				isKnownResponse = true;
                if (StatusCode == HttpStatusCode.Gone)						 isKnownResponse = true;

                if (!isKnownResponse)
                    handler(StatusCode);
            }

            /// <summary>
            /// Unlike the header properties, this has a public setter. Its default value 0 counts
            /// as both a failure and an unknown status.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion

        /// <summary>
        /// Create a Salesforce CTI Integration Configuration resource.
        /// </summary>
        public Task<CreateSalesforceCTIConfigurationResponses> CreateSalesforceCTIConfiguration(CreateSalesforceCTIConfigurationRequestParameters requestParameters, SalesforceCTIConfigurationDataContract request)
        {
            // Validate required arguments
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            // The body is required as well, and both checks run before the try, so either null
            // throws ArgumentNullException at once.
            if (request == null) { throw new ArgumentNullException("request"); }


            // Overwritten in the continuation before the switch reads it, as in the other
            // operations.
            var statusCode = -1;

            // The catch only rethrows. It also covers request.SerializeToJson(), which runs before
            // CallAsync, so a failure there surfaces directly rather than through the task.
            try
            {
                // Captured by the continuation, which fills it with the create outcome.
                var responses = new CreateSalesforceCTIConfigurationResponses();

                // URL
                var uri = requestParameters.GetUri(_WebServiceUtility);

                // Headers
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Make the REST call
                var response = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParams);

                // The continuation works as in the list call: a fault is rethrown, and otherwise
                // the status decides which payload to deserialize before the result is disposed.
                return response.ContinueWith(
                    t =>
                    {
                        // Throw an exception for unsuccessful REST calls.
                        if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");

                        // Successful request, populate responses object with data
                        var result = t.Result;

                        // Ensures the result is disposed after the body has been read or the
                        // switch has been left.
                        try
                        {

                            responses.StatusCode = result.StatusCode;
                            statusCode = (int)result.StatusCode;
                            // Create expects 201, not 200. A 200 has no case here and leaves only
                            // StatusCode set. The error cases add 403 to the list call's 400, 401,
                            // 410 and 500.
                            switch (statusCode)
                            {
                                // The created response deserializes into
                                // UpdateOperationResultDataContract, the same contract that update
                                // returns for its 200, not into a configuration contract.
                                case 201:

                                    {
                                        // A null body leaves Response201 null, but
                                        // PerformIfResponseIs201 still calls its handler because
                                        // it checks only the status.
                                        var readResult = result.ReadResponseAsString();
                                        if (readResult == null) break;
                                        var deserializedObject = UpdateOperationResultDataContract.CreateFromJson(readResult);
                                        responses.Response201 = deserializedObject;
                                        return responses;
                                    }
								case 400:
									{
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response400 = deserializedObject;
                                        return responses;
									}
								// 403 is handled by create, get by id, delete and update, but not
								// by the list call.
								case 403:
									{
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response403 = deserializedObject;
                                        return responses;
									}
								case 500:
									{
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response500 = deserializedObject;
                                        return responses;
									}
                                case 401:
                                    // Copied before the body read, so a 401 with a null body still
                                    // carries its challenge header.
                                    responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");

                                    {
                                        var readResult = result.ReadResponseAsString();
                                        if (readResult == null) break;
                                        var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
                                        responses.Response401 = deserializedObject;
                                        return responses;
                                    }
                                case 410:
                                    {
                                        var readResult = result.ReadResponseAsString();
                                        if (readResult == null) break;
                                        var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
                                        responses.Response410 = deserializedObject;
                                        return responses;
                                    }
							}

                            // Also reached for a 200 or any other unlisted status, with every
                            // payload property null.
                            return responses;
                        }
                        finally
                        {
                            // Disposes the result after the switch is done with it.
                            using (result)
                            {

                            }
                        }
                    }, CancellationToken.None, TaskContinuationOptions.
                    ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Keeps the original stack for synchronous failures of the create call.
                throw;
            }

        }
        #region Operation parameter classes

        /// <summary>
        /// Create takes no URI or query inputs beyond the session. Everything about the new
        /// configuration travels in the body argument.
        /// </summary>
        public class CreateSalesforceCTIConfigurationRequestParameters
        {

            /// <summary>
            /// Uses the same collection path as the list call. Only the POST verb distinguishes
            /// create from the list call.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                Object sessionIdAsObject = webServiceUtility.GetSessionParameter("sessionId");
                String sessionId = sessionIdAsObject as String;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // Escapes the session id as one path segment, exactly as the list call does.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/salesforce-cti-configurations", Uri.EscapeDataString(sessionId));

                var queryString = GetQueryString();

                return webServiceUtility.CreateUri(path, queryString);
            }

            /// <summary>
            /// No field feeds this builder, so it stays empty and the method returns String.Empty
            /// on every call.
            /// </summary>
            private String GetQueryString()
            {
                var queryParams = new StringBuilder();


                if (queryParams.Length <= 0)
                    return String.Empty;

                return queryParams.ToString(1, queryParams.Length - 1);
            }

            /// <summary>
            /// Forwards the CSRF token and the cookie as the list call does, but without a Range
            /// header.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string,object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParams = new global::System.Collections.Generic.Dictionary<string,object>();

                // Each value is added only when it is present and is a string.
                Object csrfTokenAsObject  = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                Object cookieAsObject     = webServiceUtility.GetSessionParameter("Cookie");

                String csrfToken          = csrfTokenAsObject as String;
                String cookie             = cookieAsObject as String;


                if (csrfToken != null)                          headerParams["PELMEDEX-ICWS-CSRF-Token"]        = csrfToken;
				
				if (cookie != null)                             headerParams["Cookie"]                      = cookie;
                return headerParams;
            }
        }
        #endregion

        #region Individual status code handling classes

        /// <summary>
        /// Result of the create call. At most one of Response201, 400, 401, 403, 410 and 500 is
        /// filled, matching the status that came back.
        /// </summary>
        public class CreateSalesforceCTIConfigurationResponses
        {
            /// <summary>
            /// Filled only for a 401.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Internal, so callers reach the payload only through PerformIfResponseIs201.
            /// </summary>
            internal UpdateOperationResultDataContract Response201 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 201 - Created.
            /// </summary>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                    return;

                // Only 201 Created passes. A 200 from the server skips this handler.
                if (StatusCode != HttpStatusCode.Created)
                    return;

                // Passes the operation-result contract, or null when the 201 body could not be
                // read.
                handler(Response201);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 400 - Error Occurred.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }
            /// <summary>
            /// Error payload for a 403. The list call's responses type has no counterpart for it.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 403 - Forbidden.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                // Null if the 403 body was unreadable.
                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 500 - Internal Server Error.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }
           internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 401 - Unauthorized.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 410 - Gone.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }
            /// <summary>
            /// The range 200 through 299 includes 201, so a successful create also triggers
            /// PerformOnSuccessResponse.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int sc = (int)statusCode;
                return (sc >= 200 && sc < 300);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is successful.
            /// A success response is any response status code between 200 and 300.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is a failure response.
            /// A failure response is any response status code that not between 200 and 300.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Fires for 400, 401, 403, 410 and 500 alongside their dedicated handlers, and for
                // any other status outside 200 to 299.
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the service returns a response that is not
            /// explicitly specified here.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // The known set is 201, 400, 401, 403, 410 and 500. A 200 is unknown here, so it
                // calls this handler while PerformOnSuccessResponse also fires for it.
                bool isKnownResponse = false;
                if (StatusCode == HttpStatusCode.Created)                    isKnownResponse = true;
                if (StatusCode == HttpStatusCode.BadRequest)                 isKnownResponse = true;
                if (StatusCode == HttpStatusCode.Forbidden)                  isKnownResponse = true;
                if (StatusCode == HttpStatusCode.InternalServerError)        isKnownResponse = true;
                if (StatusCode == HttpStatusCode.Unauthorized)				isKnownResponse = true;
                if (StatusCode == HttpStatusCode.Gone)						 isKnownResponse = true;

                if (!isKnownResponse)
                    handler(StatusCode);
            }

            /// <summary>
            /// Set by the continuation before any body is read.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion

        /// <summary>
        /// Get a Salesforce CTI Integration Configuration by id.
        /// </summary>
        public Task<GetSalesforceCTIConfigurationResponses> GetSalesforceCTIConfiguration(GetSalesforceCTIConfigurationRequestParameters requestParameters)
        {
            // Validate required arguments
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }


            // Overwritten in the continuation with the numeric status of the get call.
            var statusCode = -1;

            // A null Id throws ArgumentException out of GetUri here, synchronously, before any
            // request is sent.
            try
            {
                // Holds the single-item outcome for the continuation to fill.
                var responses = new GetSalesforceCTIConfigurationResponses();

                // URL
                var uri = requestParameters.GetUri(_WebServiceUtility);

                // Headers
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Make the REST call
                var response = _WebServiceUtility.CallAsync(uri, "GET", null, headerParams);

                // Besides faults, a canceled call also reaches this continuation. IsFaulted is
                // false then, so reading t.Result throws an AggregateException, which faults the
                // returned task.
                return response.ContinueWith(
                    t =>
                    {
                        // Throw an exception for unsuccessful REST calls.
                        if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");

                        // Successful request, populate responses object with data
                        var result = t.Result;

                        // The result is disposed in the finally below after whichever case ran.
                        try
                        {

                            responses.StatusCode = result.StatusCode;
                            statusCode = (int)result.StatusCode;
                            // Get by id adds 404 to the error cases that create handles. Any
                            // status not listed, such as 201 or 204, falls out with only
                            // StatusCode set.
                            switch (statusCode)
                            {
                                // The success case copies no header, unlike the list call's
                                // Content-Range.
                                case 200:

                                    {
                                        var readResult = result.ReadResponseAsString();
                                        if (readResult == null) break;
                                        // Deserializes a single configuration contract rather than
                                        // the collection contract the list call uses.
                                        var deserializedObject = SalesforceCTIConfigurationDataContract.CreateFromJson(readResult);
                                        responses.Response200 = deserializedObject;
                                        return responses;
                                    }
								case 400:
									{
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response400 = deserializedObject;
                                        return responses;
									}
								case 403:
									{
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response403 = deserializedObject;
                                        return responses;
									}
								// 404 is first handled here and is also handled by delete and
								// update, where a missing id is likely to be reported this way.
								case 404:
									{
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response404 = deserializedObject;
                                        return responses;
									}
								case 500:
									{
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response500 = deserializedObject;
                                        return responses;
									}
                                case 401:
                                    // Copied before the body is read, as in every 401 case.
                                    responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");

                                    {
                                        var readResult = result.ReadResponseAsString();
                                        if (readResult == null) break;
                                        var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
                                        responses.Response401 = deserializedObject;
                                        return responses;
                                    }
                                case 410:
                                    {
                                        var readResult = result.ReadResponseAsString();
                                        if (readResult == null) break;
                                        var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
                                        responses.Response410 = deserializedObject;
                                        return responses;
                                    }
							}

                            // Reached for unlisted statuses or null bodies, with every payload
                            // property still null.
                            return responses;
                        }
                        finally
                        {
                            // Disposes the raw result after the switch has finished reading it.
                            using (result)
                            {

                            }
                        }
                    }, CancellationToken.None, TaskContinuationOptions.
                    ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows synchronous failures from the get call unchanged.
                throw;
            }

        }
        #region Operation parameter classes

        /// <summary>
        /// Inputs for fetching one configuration. Id is required and goes into the path, while
        /// Select and RightsFilter are optional query fields.
        /// </summary>
        public class GetSalesforceCTIConfigurationRequestParameters
        {
            /// <summary>
            /// A GUID associated with a CTI integration configuration.
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// Optional field that can be used to select specific fields within a collection to be returned.
            /// For example, a query of '?select=id,field1' would return only 'id' and 'field1' properties
            /// within each item in the collection as demonstrated here:
            /// {
            /// "collection": [
            /// {
            /// "id": "88a36bf8-64b2-4cb3-9b6d-bfc863b9b5ab",
            /// "field1": "value1"
            /// },
            /// 'field2' would be omitted since it is not specified in the 'select' query
            /// property list.
            /// {
            /// "id": "f5340565-10ef-4dc4-bb39-d07a094a6d93",
            /// "field1": "value2"
            /// }
            /// ],
            /// "count": 2,
            /// "total": 2
            /// }
            /// </summary>
            public string Select { get; set; }
            /// <summary>
            /// Optional string that identifies additional, optional filters to apply on top of the filtering
            /// already done to determine what the user can 'see'.
            /// Returns only objects which the user making the request has all of the rights specified.
            /// A combination of values can be specified to judge all of various specified rights using
            /// the logical and operator.
            /// For example: ?rightsFilter=cic.configuration.salesforceCTI.details.view,anotherright.subright.view
            /// would return salesforce cti integration configurations that the current user had both the
            /// rights specified at minimum to allow viewing.
            /// </summary>
            public string RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A missing or non-string session id throws before Id is examined.
                Object sessionIdAsObject = webServiceUtility.GetSessionParameter("sessionId");
                String sessionId = sessionIdAsObject as String;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // Only null is rejected. An empty Id passes and produces a path that ends with
                // "salesforce-cti-configurations/".
                var Id = this.Id;
                if (Id == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                // Each piece is escaped as its own segment. For sessionId "abc" and Id "a/b" the
                // path is /icws/abc/configuration/salesforce-cti-configurations/a%2Fb, so a slash
                // cannot add a level.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/salesforce-cti-configurations/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(Id));

                var queryString = GetQueryString();

                return webServiceUtility.CreateUri(path, queryString);
            }

            private String GetQueryString()
            {
                var queryParams = new StringBuilder();

                // Only Select and RightsFilter apply to a single item. The list call's Where and
                // OrderBy have no counterpart here.
                if (this.Select != null)                    queryParams.AppendFormat("&select={0}", Uri.EscapeDataString(this.Select));
                if (this.RightsFilter != null)              queryParams.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(this.RightsFilter));

                if (queryParams.Length <= 0)
                    return String.Empty;

                // Example: with only RightsFilter = "view", the builder holds "&rightsFilter=view"
                // and the method returns "rightsFilter=view".
                return queryParams.ToString(1, queryParams.Length - 1);
            }

            /// <summary>
            /// Adds the CSRF token and cookie when present, with no Range header.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string,object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParams = new global::System.Collections.Generic.Dictionary<string,object>();

                // Read fresh from the session on every call, so a changed token is picked up by
                // the next request.
                Object csrfTokenAsObject  = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                Object cookieAsObject     = webServiceUtility.GetSessionParameter("Cookie");

                String csrfToken          = csrfTokenAsObject as String;
                String cookie             = cookieAsObject as String;


                if (csrfToken != null)                          headerParams["PELMEDEX-ICWS-CSRF-Token"]        = csrfToken;
				
				if (cookie != null)                             headerParams["Cookie"]                      = cookie;
                return headerParams;
            }
        }
        #endregion

        #region Individual status code handling classes

        /// <summary>
        /// Result of get by id. At most one of Response200, 400, 401, 403, 404, 410 and 500 is
        /// filled.
        /// </summary>
        public class GetSalesforceCTIConfigurationResponses
        {
            public String WWW_Authenticate { get; internal set; }
            /// <summary>
            /// A single configuration, filled only for a 200 with a readable body.
            /// </summary>
            internal SalesforceCTIConfigurationDataContract Response200 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 200 - OK.
            /// </summary>
            public void PerformIfResponseIs200(Action<SalesforceCTIConfigurationDataContract> handler)
            {
                if (handler == null)
                    return;

                // Compares the status only, so a 200 with an unreadable body calls the handler
                // with null.
                if (StatusCode != HttpStatusCode.OK)
                    return;

                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 400 - Error Occurred.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 403 - Forbidden.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }
            /// <summary>
            /// Error payload for a 404, the status expected when the id matches nothing.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 404 - Not Found.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                // Null if the 404 body was unreadable.
                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 500 - Internal Server Error.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }
           internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 401 - Unauthorized.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 410 - Gone.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }
            /// <summary>
            /// Counts 200 through 299 as success, so 200 is success and 404 is failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int sc = (int)statusCode;
                return (sc >= 200 && sc < 300);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is successful.
            /// A success response is any response status code between 200 and 300.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Fires only for a 2xx status, even for codes such as 204 that have no dedicated
                // handler here.
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is a failure response.
            /// A failure response is any response status code that not between 200 and 300.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the service returns a response that is not
            /// explicitly specified here.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // The known set is 200, 400, 401, 403, 404, 410 and 500. For example, a 409 is
                // unknown and calls the handler, while a 404 is known and skips it.
                bool isKnownResponse = false;
                if (StatusCode == HttpStatusCode.OK)                         isKnownResponse = true;
                if (StatusCode == HttpStatusCode.BadRequest)                 isKnownResponse = true;
                if (StatusCode == HttpStatusCode.Forbidden)                  isKnownResponse = true;
                if (StatusCode == HttpStatusCode.NotFound)                   isKnownResponse = true;
                if (StatusCode == HttpStatusCode.InternalServerError)        isKnownResponse = true;
                if (StatusCode == HttpStatusCode.Unauthorized)				isKnownResponse = true;
                if (StatusCode == HttpStatusCode.Gone)						 isKnownResponse = true;

                if (!isKnownResponse)
                    handler(StatusCode);
            }

            /// <summary>
            /// Set once by the continuation from the call's status.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion

        /// <summary>
        /// Delete a Salesforce CTI Integration Configuration by id.
        /// </summary>
        public Task<DeleteSalesforceCTIConfigurationResponses> DeleteSalesforceCTIConfiguration(DeleteSalesforceCTIConfigurationRequestParameters requestParameters)
        {
            // Validate required arguments
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }


            // Holds the numeric status once the continuation has run.
            var statusCode = -1;

            // Covers GetUri's checks for the session id and Id, which throw synchronously.
            try
            {
                // Captured by the continuation. For a successful delete it ends up with only
                // StatusCode set.
                var responses = new DeleteSalesforceCTIConfigurationResponses();

                // URL
                var uri = requestParameters.GetUri(_WebServiceUtility);

                // Headers
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Make the REST call
                var response = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParams);

                // DELETE sends a null body. The continuation otherwise works like the other
                // operations.
                return response.ContinueWith(
                    t =>
                    {
                        // Throw an exception for unsuccessful REST calls.
                        if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");

                        // Successful request, populate responses object with data
                        var result = t.Result;

                        // Disposes the result even on a 204, after the switch has fallen through.
                        try
                        {

                            responses.StatusCode = result.StatusCode;
                            statusCode = (int)result.StatusCode;
                            // 204 No Content has no case, since there is no body to deserialize. A
                            // successful delete therefore leaves the switch and reaches the final
                            // return with every payload null.
                            switch (statusCode)
                            {
                                // 403 is the first case here, but case order has no effect because
                                // labels are matched by value.
                                case 403:
                                    {
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response403 = deserializedObject;
                                        return responses;
									}
                                // Payload for a delete whose id matched nothing.
                                case 404:
                                    {
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response404 = deserializedObject;
                                        return responses;
									}
                                case 500:
                                    {
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response500 = deserializedObject;
                                        return responses;
									}
                                // Same handling as the other errors, and stored in Response400.
                                case 400:
                                    {
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response400 = deserializedObject;
                                        return responses;
									}
                                case 401:
                                    // Copied before the body read, so it is kept even when the 401
                                    // body was null.
                                    responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");

                                    {
                                        var readResult = result.ReadResponseAsString();
                                        if (readResult == null) break;
                                        var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
                                        responses.Response401 = deserializedObject;
                                        return responses;
                                    }
                                case 410:
                                    {
                                        var readResult = result.ReadResponseAsString();
                                        if (readResult == null) break;
                                        var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
                                        responses.Response410 = deserializedObject;
                                        return responses;
                                    }
							}

                            // The normal exit for a successful delete, and for any other unlisted
                            // status or null body.
                            return responses;
                        }
                        finally
                        {
                            // Disposes the raw result once the responses object has been filled.
                            using (result)
                            {

                            }
                        }
                    }, CancellationToken.None, TaskContinuationOptions.
                    ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows synchronous failures of the delete call unchanged.
                throw;
            }

        }
        #region Operation parameter classes

        /// <summary>
        /// Inputs for delete. Only the required Id, which becomes the last path segment.
        /// </summary>
        public class DeleteSalesforceCTIConfigurationRequestParameters
        {
            /// <summary>
            /// A GUID associated with a CTI integration configuration.
            /// </summary>
            public string Id { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                Object sessionIdAsObject = webServiceUtility.GetSessionParameter("sessionId");
                String sessionId = sessionIdAsObject as String;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // Only null is rejected. An empty Id leaves the path ending in
                // "salesforce-cti-configurations/", so the DELETE targets the collection path with
                // a trailing slash.
                var Id = this.Id;
                if (Id == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                // For Id "x y" the segment becomes "x%20y".
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/salesforce-cti-configurations/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(Id));

                var queryString = GetQueryString();

                return webServiceUtility.CreateUri(path, queryString);
            }

            /// <summary>
            /// No field feeds this builder, so it returns String.Empty on every call.
            /// </summary>
            private String GetQueryString()
            {
                var queryParams = new StringBuilder();


                if (queryParams.Length <= 0)
                    return String.Empty;

                return queryParams.ToString(1, queryParams.Length - 1);
            }

            /// <summary>
            /// Forwards the CSRF token and the cookie, each only when it is present as a string.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string,object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParams = new global::System.Collections.Generic.Dictionary<string,object>();

                Object csrfTokenAsObject  = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                Object cookieAsObject     = webServiceUtility.GetSessionParameter("Cookie");

                String csrfToken          = csrfTokenAsObject as String;
                String cookie             = cookieAsObject as String;


                // Added under the same name it has in the session.
                if (csrfToken != null)                          headerParams["PELMEDEX-ICWS-CSRF-Token"]        = csrfToken;
				
				if (cookie != null)                             headerParams["Cookie"]                      = cookie;
                return headerParams;
            }
        }
        #endregion

        #region Individual status code handling classes

        /// <summary>
        /// Result of delete. No payload property exists for success, so PerformIfResponseIs204
        /// takes a parameterless Action, while each error status keeps its own ErrorDataContract.
        /// </summary>
        public class DeleteSalesforceCTIConfigurationResponses
        {
            /// <summary>
            /// Filled only for a 401.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 204 - No Content.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                    return;

                // Only 204 passes. A 200 or 202 would skip this handler, though
                // PerformOnSuccessResponse would still fire.
                if (StatusCode != HttpStatusCode.NoContent)
                    return;

                // Nothing is passed, since the continuation never reads a 204 body.
                handler();
            }
            /// <summary>
            /// Error payload for a 403 on delete.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 403 - Forbidden.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }
            /// <summary>
            /// Error payload for a 404, stored only when that body was readable.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 404 - Not Found.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 500 - Internal Server Error.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 400 - Error Occurred.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }
           /// <summary>
           /// Error payload for a 401. The challenge header is kept in WWW_Authenticate.
           /// </summary>
           internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 401 - Unauthorized.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 410 - Gone.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }
            /// <summary>
            /// Counts 200 through 299 as success, so 204 is success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int sc = (int)statusCode;
                return (sc >= 200 && sc < 300);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is successful.
            /// A success response is any response status code between 200 and 300.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Also fires for a 204, alongside PerformIfResponseIs204.
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is a failure response.
            /// A failure response is any response status code that not between 200 and 300.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Fires for every status outside 200 to 299, including all six error statuses with
                // dedicated handlers.
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the service returns a response that is not
            /// explicitly specified here.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // The known set is 204, 400, 401, 403, 404, 410 and 500. It lists 204 although the
                // switch has no case for it. A 200 is unknown here and calls the handler.
                bool isKnownResponse = false;
                if (StatusCode == HttpStatusCode.NoContent)                  isKnownResponse = true;
                if (StatusCode == HttpStatusCode.Forbidden)                  isKnownResponse = true;
                if (StatusCode == HttpStatusCode.NotFound)                   isKnownResponse = true;
                if (StatusCode == HttpStatusCode.InternalServerError)        isKnownResponse = true;
                if (StatusCode == HttpStatusCode.BadRequest)                 isKnownResponse = true;
                if (StatusCode == HttpStatusCode.Unauthorized)				isKnownResponse = true;
                if (StatusCode == HttpStatusCode.Gone)						 isKnownResponse = true;

                if (!isKnownResponse)
                    handler(StatusCode);
            }

            /// <summary>
            /// Set by the continuation before the switch runs.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion

        /// <summary>
        /// Update a Salesforce CTI Integration Configuration by id.
        /// </summary>
        public Task<UpdateSalesforceCTIConfigurationResponses> UpdateSalesforceCTIConfiguration(UpdateSalesforceCTIConfigurationRequestParameters requestParameters, SalesforceCTIConfigurationDataContract request)
        {
            // Validate required arguments
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            // Update requires a body as well as parameters. Either null throws before the try.
            if (request == null) { throw new ArgumentNullException("request"); }


            // Written by the continuation before the switch uses it.
            var statusCode = -1;

            // The catch only rethrows. It covers GetUri's checks and request.SerializeToJson(), so
            // their failures surface directly.
            try
            {
                // Captured by the continuation and returned as the task's result.
                var responses = new UpdateSalesforceCTIConfigurationResponses();

                // URL
                var uri = requestParameters.GetUri(_WebServiceUtility);

                // Headers
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Make the REST call
                var response = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParams);

                // PUT sends the serialized configuration. The continuation maps statuses like the
                // other operations.
                return response.ContinueWith(
                    t =>
                    {
                        // Throw an exception for unsuccessful REST calls.
                        if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");

                        // Successful request, populate responses object with data
                        var result = t.Result;

                        // Disposes the result after the body has been read or the switch has been
                        // left.
                        try
                        {

                            responses.StatusCode = result.StatusCode;
                            statusCode = (int)result.StatusCode;
                            // Update handles the same status set as get by id: 200, 400, 401, 403,
                            // 404, 410 and 500. Unlisted codes such as 204 fall out with only
                            // StatusCode set.
                            switch (statusCode)
                            {
                                // Success here is 200, not create's 201.
                                case 200:

                                    {
                                        var readResult = result.ReadResponseAsString();
                                        if (readResult == null) break;
                                        // Deserializes UpdateOperationResultDataContract, the same
                                        // contract that create stores for its 201.
                                        var deserializedObject = UpdateOperationResultDataContract.CreateFromJson(readResult);
                                        responses.Response200 = deserializedObject;
                                        return responses;
                                    }
								case 400:
									{
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response400 = deserializedObject;
                                        return responses;
									}
								case 403:
									{
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response403 = deserializedObject;
                                        return responses;
									}
								// Payload for an update whose id matched nothing.
								case 404:
									{
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response404 = deserializedObject;
                                        return responses;
									}
								case 500:
									{
										var readResult = result.ReadResponseAsString();
										if (readResult == null) break;
										var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
										responses.Response500 = deserializedObject;
                                        return responses;
									}
                                case 401:
                                    // Copied before the body read, as in every 401 case.
                                    responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");

                                    {
                                        var readResult = result.ReadResponseAsString();
                                        if (readResult == null) break;
                                        var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
                                        responses.Response401 = deserializedObject;
                                        return responses;
                                    }
                                case 410:
                                    {
                                        var readResult = result.ReadResponseAsString();
                                        if (readResult == null) break;
                                        var deserializedObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(readResult);
                                        responses.Response410 = deserializedObject;
                                        return responses;
                                    }
							}

                            // Reached for unlisted statuses or null bodies, with every payload
                            // property still null.
                            return responses;
                        }
                        finally
                        {
                            // Disposes the raw result after the switch has finished reading it.
                            using (result)
                            {

                            }
                        }
                    }, CancellationToken.None, TaskContinuationOptions.
                    ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows synchronous failures of the update call unchanged.
                throw;
            }

        }
        #region Operation parameter classes

        /// <summary>
        /// Inputs for update. Only the required Id, which selects the configuration in the path,
        /// while the new values travel in the body argument.
        /// </summary>
        public class UpdateSalesforceCTIConfigurationRequestParameters
        {
            /// <summary>
            /// A GUID associated with a CTI integration configuration.
            /// </summary>
            public string Id { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                Object sessionIdAsObject = webServiceUtility.GetSessionParameter("sessionId");
                String sessionId = sessionIdAsObject as String;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // Only null is rejected. An empty Id produces a path ending in
                // "salesforce-cti-configurations/".
                var Id = this.Id;
                if (Id == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                // Builds the same item path as get by id and delete. The PUT verb alone marks the
                // call as an update.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/salesforce-cti-configurations/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(Id));

                var queryString = GetQueryString();

                return webServiceUtility.CreateUri(path, queryString);
            }

            /// <summary>
            /// No field feeds this builder, so it returns String.Empty on every call.
            /// </summary>
            private String GetQueryString()
            {
                var queryParams = new StringBuilder();


                if (queryParams.Length <= 0)
                    return String.Empty;

                return queryParams.ToString(1, queryParams.Length - 1);
            }

            /// <summary>
            /// Forwards the CSRF token and the cookie when the session holds them as strings.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string,object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParams = new global::System.Collections.Generic.Dictionary<string,object>();

                // Read fresh on each call, so the headers follow the current session values.
                Object csrfTokenAsObject  = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                Object cookieAsObject     = webServiceUtility.GetSessionParameter("Cookie");

                String csrfToken          = csrfTokenAsObject as String;
                String cookie             = cookieAsObject as String;


                if (csrfToken != null)                          headerParams["PELMEDEX-ICWS-CSRF-Token"]        = csrfToken;
				
				if (cookie != null)                             headerParams["Cookie"]                      = cookie;
                return headerParams;
            }
        }
        #endregion

        #region Individual status code handling classes

        /// <summary>
        /// Result of update. At most one of Response200, 400, 401, 403, 404, 410 and 500 is filled,
        /// under the same rules as get by id.
        /// </summary>
        public class UpdateSalesforceCTIConfigurationResponses
        {
            public String WWW_Authenticate { get; internal set; }
            /// <summary>
            /// The operation-result contract, filled only for a 200 with a readable body.
            /// </summary>
            internal UpdateOperationResultDataContract Response200 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 200 - OK.
            /// </summary>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                    return;

                // Only 200 passes. A 201 or 204 from the server skips this handler.
                if (StatusCode != HttpStatusCode.OK)
                    return;

                // Passes null when the 200 body could not be read.
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 400 - Error Occurred.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 403 - Forbidden.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }
            /// <summary>
            /// Error payload for a 404 on update.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 404 - Not Found.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 500 - Internal Server Error.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }
           internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 401 - Unauthorized.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is 410 - Gone.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }
            /// <summary>
            /// Counts 200 through 299 as success, so 200 is success and 404 is failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int sc = (int)statusCode;
                return (sc >= 200 && sc < 300);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is successful.
            /// A success response is any response status code between 200 and 300.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Fires for a 200 and for any other 2xx status, including ones with no dedicated
                // handler.
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the response is a failure response.
            /// A failure response is any response status code that not between 200 and 300.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Fires for each error status alongside its dedicated handler, and for any
                // unlisted status outside 200 to 299.
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified <see cref="Action" /> when the service returns a response that is not
            /// explicitly specified here.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // The known set is 200, 400, 401, 403, 404, 410 and 500. For example, a 204 is
                // unknown and calls this handler, while PerformOnSuccessResponse also fires for
                // it.
                bool isKnownResponse = false;
                if (StatusCode == HttpStatusCode.OK)                         isKnownResponse = true;
                if (StatusCode == HttpStatusCode.BadRequest)                 isKnownResponse = true;
                if (StatusCode == HttpStatusCode.Forbidden)                  isKnownResponse = true;
                if (StatusCode == HttpStatusCode.NotFound)                   isKnownResponse = true;
                if (StatusCode == HttpStatusCode.InternalServerError)        isKnownResponse = true;
                if (StatusCode == HttpStatusCode.Unauthorized)				isKnownResponse = true;
                if (StatusCode == HttpStatusCode.Gone)						 isKnownResponse = true;

                if (!isKnownResponse)
                    handler(StatusCode);
            }

            /// <summary>
            /// Set by the continuation from the call's status. It stays at the default 0 only on a
            /// responses object the caller built directly.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion
    }
}
