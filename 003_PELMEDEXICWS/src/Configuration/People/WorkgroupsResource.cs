/*
 * Wraps five workgroup configuration calls (list, create, get one, delete and update) as tasks
 * that share one IWebServiceUtility. Each public method asks its nested request-parameters class
 * for a URI under /icws/{sessionId}/configuration/workgroups and for a header dictionary. That
 * dictionary mixes session values with fields the caller set. The method then passes the HTTP
 * method, URI, optional JSON body and headers to CallAsync. A continuation records the HTTP
 * status, parses the body into a data contract chosen by that status, and returns a responses
 * object. Callers pass handlers to that object's Perform methods, which run only when the stored
 * status matches; the session must hold a string sessionId before any call, or building the URI
 * throws.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    #region Workgroups Resource

    /// <summary>
    /// Holds no state besides the injected utility. Each call creates its own responses object and
    /// captures it in its own continuation, so results from separate calls are kept apart from each
    /// other.
    /// </summary>
    public class WorkgroupsResource : IResource
    {
        /// <summary>
        /// Used by every method here: it supplies the session values (sessionId, CSRF token,
        /// cookie), builds the final URI from a path and a query string, and performs the HTTP
        /// call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored without a null check, so a null value shows up as a
        /// NullReferenceException on the first method call, when the request parameters ask it for
        /// the session id.
        /// </summary>
        public WorkgroupsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

		#region GetWorkgroups Method
		
		/// <summary>
		/// Lists workgroups with a GET that has no body. The returned task completes with a
		/// GetWorkgroupsResponses whose StatusCode is set; one of Response200, 400, 401, 410 or 500
		/// is also filled when the status matches and the body string is non-null. A Range on the
		/// parameters goes out as a header, and on a 200 the server's Content-Range header is kept.
		/// </summary>
		public Task<GetWorkgroupsResponses> GetWorkgroups(GetWorkgroupsRequestParameters requestParameters)
        {
            // A null argument throws here, synchronously, before any URI or header work and before
            // any request is sent.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Captured by the continuation and overwritten with the numeric status before the
            // switch runs; -1 is only its value until a response arrives.
            var statusCode = -1;

            // Anything thrown while building the URI or headers, or by CallAsync before it returns
            // a task, leaves this method synchronously through the rethrow below. Failures of the
            // HTTP call after that point surface through the returned task instead.
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns it as the task result.
                var responses = new GetWorkgroupsResponses();

                // Throws ArgumentException if the session has no string sessionId, so in that case
                // no request is sent and no task is returned.
                var pathAndQuery = requestParameters.GetUri(_WebServiceUtility);
                // Built after the URI, so a missing sessionId is reported before any session
                // header lookups take place.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // A GET carries no body, so null is passed as the content.
                var task = _WebServiceUtility.CallAsync(pathAndQuery, "GET", null, headerParameters);

                // The continuation runs when CallAsync's task ends. ExecuteSynchronously lets it
                // run on the completing thread where possible, TaskScheduler.Default keeps it off
                // any scheduler the caller had captured, and CancellationToken.None means it
                // always runs.
                return task.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Throwing the antecedent's AggregateException faults the returned
                            // task, so a caller awaiting it sees the first failure nested inside
                            // another AggregateException. The fallback exception only applies if
                            // Exception were null.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // If the antecedent was canceled rather than faulted, reading Result
                        // throws an AggregateException here, which also faults the returned task.
                        // The response is disposed when this block ends, so headers and the body
                        // must be read inside it.
                        using (var response = t.Result)
                        {
                            // Stored before any parsing, so the Perform methods can dispatch even
                            // when the body is missing or the status has no case below.
                            responses.StatusCode = response.StatusCode;

                            statusCode = (int)response.StatusCode;

                            // Statuses without a case, such as 403 or 404 for this call, skip the
                            // switch and reach the final return with only StatusCode set.
                            switch (statusCode)
                            {
                                case 200 :
                                {
                                        // Content-Range is captured only on a 200 and before the
                                        // body is read; for every other status this property stays
                                        // null.
                                        responses.Content_Range = response.GetHeader("Content-Range");
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    // A null body skips parsing and breaks out, leaving
                                    // Response200 null; PerformIfResponseIs200 would then pass
                                    // null to its handler while StatusCode still reads 200.
                                    if (contentAsString != null)
                                    {
                                        // Parsing happens inside the continuation, so any
                                        // exception from CreateFromJson faults the returned task
                                        // rather than reaching the caller directly.
                                        var content = WorkgroupsDataContract.CreateFromJson(contentAsString);
                                        responses.Response200 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                // The 400, 401, 410 and 500 bodies are all parsed as the common
                                // ErrorDataContract but kept in separate properties, so a handler
                                // registered for one status never receives another status's error.
                                case 400 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response400 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 500 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response500 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 401 :
                                {
                                        // The 401 case also reads WWW-Authenticate, so callers can
                                        // inspect the challenge the server sent alongside the
                                        // error body.
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response401 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 410 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response410 = content;
                                        return responses;
                                    }
                                    break;
                                }
                            }

                            // Reached after a null-body break or for any unlisted status; the
                            // responses object is returned in every non-throwing path, never null.
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows with the original stack and adds no handling, so synchronous failures
                // reach the caller unchanged.
                throw;
            }
        }
        #region GetWorkgroups Request Parameters

        /// <summary>
        /// Every property is optional for the list call. A null value is left out of the query or
        /// headers entirely, while an empty string is still sent, for example as "select=".
        /// </summary>
        public class GetWorkgroupsRequestParameters
        {
			/// <summary>
			/// Sent as the Range header rather than in the query string; the object itself is
			/// handed to the utility, which decides how it is written.
			/// </summary>
			public RangeParameter Range { get; set; }
            /// <summary>
            /// Each string property maps to a query parameter of the same name. Values are
            /// percent-escaped when the query is built, so callers pass them unescaped.
            /// </summary>
            public string Select { get; set; }
            public string Where { get; set; }
            public string OrderBy { get; set; }
            public string RightsFilter { get; set; }
            public string ActualValues { get; set; }
            public string InheritedValues { get; set; }

            /// <summary>
            /// Combines the escaped session path with the query string through CreateUri. Example:
            /// sessionId "a b" with Select "name" gives the path
            /// /icws/a%20b/configuration/workgroups and the query select=name.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as-cast turns a non-string session value into null, so a value of the wrong
                // type is reported the same way as a missing one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // InvariantCulture keeps the formatting independent of the current culture, and
                // escaping the session id stops characters such as / or ? from changing the path.
                var pathAndQuery = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/workgroups", Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(pathAndQuery, GetQueryString());
            }

            /// <summary>
            /// Appends each non-null option as &amp;name=value in a fixed order: select, where,
            /// orderBy, rightsFilter, actualValues, inheritedValues. The order of properties set by
            /// the caller does not matter.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

				var select = this.Select;
				if (select != null)
                {
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }
				
				var where = this.Where;
				if (where != null)
                {
                    queryString.AppendFormat("&where={0}", Uri.EscapeDataString(where));
                }
				
				var orderBy = this.OrderBy;
				if (orderBy != null)
                {
                    queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
                }
				
				var rightsFilter = this.RightsFilter;
				if (rightsFilter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }
				
				var actualValues = this.ActualValues;
				if (actualValues != null)
                {
                    queryString.AppendFormat("&actualValues={0}", Uri.EscapeDataString(actualValues));
                }
				
				var inheritedValues = this.InheritedValues;
				if (inheritedValues != null)
                {
                    queryString.AppendFormat("&inheritedValues={0}", Uri.EscapeDataString(inheritedValues));
                }
				

                // Drops the leading ampersand of the first pair. Example: Select "id" and OrderBy
                // "name" build "&select=id&orderBy=name", returned as "select=id&orderBy=name";
                // with no options set the builder is empty and the empty string is returned.
                if (queryString.Length > 0)
                {
                    return queryString.ToString(1, queryString.Length - 1);
                }

                return string.Empty;
            }

            /// <summary>
            /// Builds a fresh dictionary on each call from two session values and the Range
            /// property. Entries whose source is null, or for session values not a string, are left
            /// out, so the dictionary can be empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // The CSRF token and cookie are read from the session, not from the caller, so
                // every request made with the same session values carries the same two headers.
                var pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_Token != null)
                {
            			headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
                }
					
                var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
            			headerParameters["Cookie"] = Cookie;
                }

				// The local shadows the property name. The RangeParameter object, not a string, is
				// stored, which is why the dictionary values are typed object.
				var Range = this.Range;
                if (Range != null)
                {
                        headerParameters["Range"] = Range;
                }
                    
				return headerParameters;
            }
        }
        #endregion

        #region GetWorkgroups Responses

        /// <summary>
        /// Result of one GetWorkgroups call. Parsed bodies are internal and reachable only through
        /// the Perform methods. Several of those can fire for one response: a 200 triggers both
        /// PerformIfResponseIs200 and PerformOnSuccessResponse.
        /// </summary>
        public class GetWorkgroupsResponses
        {
            /// <summary>
            /// Set only when the status was 200; for every other status it stays null.
            /// </summary>
            public string Content_Range { get; internal set; }
        /// <summary>
        /// Set only when the status was 401; for every other status it stays null.
        /// </summary>
        public string WWW_Authenticate { get; internal set; }
    

            internal WorkgroupsDataContract Response200 { get; set; }
            /// <summary>
            /// Null handlers are ignored. The test is on StatusCode, not on Response200, so the
            /// handler can receive null when a 200 came without a body.
            /// </summary>
            public void PerformIfResponseIs200(Action<WorkgroupsDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Same pattern as the 200 handler: the handler receives the parsed error or null,
            /// depending only on whether the 400 response had a body.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                // Passes the parsed error body; the challenge header is read separately through
                // WWW_Authenticate.
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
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
            /// A range test on the numeric value. Example: 204 gives true, while 199 and 300 give
            /// false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                return (int)statusCode >= 200 && (int)statusCode < 300;
            }

            /// <summary>
            /// Fires for any 2xx status, including ones with no dedicated Perform method here, such
            /// as 204.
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
            /// Fires for every status outside 200–299, including 1xx and 3xx as well as the listed
            /// error codes, and can run alongside the matching PerformIfResponseIsNNN handler.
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
            /// Fires only for statuses that have no dedicated PerformIfResponseIsNNN method here.
            /// This list must match those methods and the switch in GetWorkgroups. Example: 404
            /// reaches the handler, 401 does not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }
            /// <summary>
            /// Set by the continuation before any parsing; every Perform method reads this value at
            /// the moment it is called.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion

		#endregion
		#region CreateWorkgroup Method
		
		/// <summary>
		/// Creates a workgroup with a POST whose body is the serialized contract. Success is 201,
		/// parsed as an UpdateOperationResultDataContract; 400, 401, 403, 410 and 500 bodies are
		/// parsed as errors. There is no query string, and an optional transaction id goes out as a
		/// header.
		/// </summary>
		public Task<CreateWorkgroupResponses> CreateWorkgroup(CreateWorkgroupRequestParameters requestParameters, WorkgroupDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // The body is required here, unlike the GET calls; a null contract throws before any
            // URI is built or anything is serialized.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;

            try
            {
                var responses = new CreateWorkgroupResponses();

                var pathAndQuery = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // SerializeToJson runs synchronously before CallAsync, so a serialization failure
                // throws to the caller through the rethrow rather than faulting the task.
                var task = _WebServiceUtility.CallAsync(pathAndQuery, "POST", request.SerializeToJson(), headerParameters);

                return task.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Same fault propagation as the other calls: the returned task ends
                            // faulted and carries the original exception nested.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        using (var response = t.Result)
                        {
                            // Recorded first, so a 200 or any other unexpected status is still
                            // visible to PerformOnSuccessResponse and PerformDefault.
                            responses.StatusCode = response.StatusCode;

                            statusCode = (int)response.StatusCode;

                            switch (statusCode)
                            {
                                // 201 is the success case matched here. A 200 or another 2xx would
                                // leave Response201 null, while PerformOnSuccessResponse would
                                // still fire.
                                case 201 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = UpdateOperationResultDataContract.CreateFromJson(contentAsString);
                                        responses.Response201 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 400 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response400 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                // 403 is parsed for create, although the list call has no case for
                                // it.
                                case 403 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response403 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 500 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response500 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 401 :
                                {
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response401 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 410 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response410 = content;
                                        return responses;
                                    }
                                    break;
                                }
                            }

                            // Reached after a null-body break or for any unlisted status, with
                            // only StatusCode and possibly nothing else filled in.
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #region CreateWorkgroup Request Parameters

        /// <summary>
        /// Carries only the optional transaction id. The target is the collection path itself, so
        /// no id is needed.
        /// </summary>
        public class CreateWorkgroupRequestParameters
        {
			public string PELMEDEX_ICWS_Transaction_Id { get; set; }

            /// <summary>
            /// Builds the same collection path as the list call; the two differ in the HTTP method,
            /// not in the URI.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var pathAndQuery = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/workgroups", Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(pathAndQuery, GetQueryString());
            }

            /// <summary>
            /// Always empty, so CreateUri receives no query options for this call.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_Token != null)
                {
            			headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
                }
					
                var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
            			headerParameters["Cookie"] = Cookie;
                }

				// Added only when the caller set it. The header name uses hyphens while the
				// property name uses underscores.
				var PELMEDEX_ICWS_Transaction_Id = this.PELMEDEX_ICWS_Transaction_Id;
                if (PELMEDEX_ICWS_Transaction_Id != null)
                {
					headerParameters["PELMEDEX-ICWS-Transaction-Id"] = PELMEDEX_ICWS_Transaction_Id;
                }
                
				return headerParameters;
            }
        }
        #endregion

        #region CreateWorkgroup Responses

        /// <summary>
        /// Same dispatch pattern as the list responses, keyed on 201 for success and with an extra
        /// 403 handler. There is no Content_Range on this type.
        /// </summary>
        public class CreateWorkgroupResponses
        {
        /// <summary>
        /// Set only when the status was 401.
        /// </summary>
        public string WWW_Authenticate { get; internal set; }
    

            internal UpdateOperationResultDataContract Response201 { get; set; }
            /// <summary>
            /// Runs only for 201 Created. The handler receives the parsed operation result, or null
            /// if the 201 came without a body.
            /// </summary>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Created)
                {
                    return;
                }

                handler(Response201);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Runs only for 403 Forbidden and passes the parsed error, or null if there was no
            /// body.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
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
    		
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                return (int)statusCode >= 200 && (int)statusCode < 300;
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
            /// Excludes the six statuses that have dedicated handlers. Example: a 200 or a 404 from
            /// a create reaches this handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion

		#endregion
		#region GetWorkgroup Method
		
		/// <summary>
		/// Reads one workgroup by id with a GET. A 200 body is parsed as WorkgroupDataContract, the
		/// same type CreateWorkgroup and UpdateWorkgroup send. The 400, 401, 403, 404, 410 and 500
		/// bodies are parsed as errors.
		/// </summary>
		public Task<GetWorkgroupResponses> GetWorkgroup(GetWorkgroupRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                // A fresh responses object for this call only, captured by the continuation below.
                var responses = new GetWorkgroupResponses();

                // Throws for a missing sessionId or a missing Id before any request is sent.
                var pathAndQuery = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(pathAndQuery, "GET", null, headerParameters);

                return task.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        using (var response = t.Result)
                        {
                            responses.StatusCode = response.StatusCode;

                            statusCode = (int)response.StatusCode;

                            // Unlike the list call, 403 and 404 have cases here, so their bodies
                            // are kept as errors.
                            switch (statusCode)
                            {
                                case 200 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        // The same contract type that the create and update calls
                                        // serialize, so a fetched workgroup can be edited and
                                        // passed back to UpdateWorkgroup.
                                        var content = WorkgroupDataContract.CreateFromJson(contentAsString);
                                        responses.Response200 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 400 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response400 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 403 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response403 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 404 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response404 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 500 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response500 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 401 :
                                {
                                        // The challenge header is read only in this branch, before
                                        // the body.
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response401 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 410 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response410 = content;
                                        return responses;
                                    }
                                    break;
                                }
                            }

                            // Reached for statuses with no case or when the matched body was null.
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #region GetWorkgroup Request Parameters

        /// <summary>
        /// Id is required and goes into the path. The rest are optional query options. No Range
        /// header or transaction id is sent for this call.
        /// </summary>
        public class GetWorkgroupRequestParameters
        {
			public string Id { get; set; }
            public string Select { get; set; }
            public string RightsFilter { get; set; }
            public string ActualValues { get; set; }
            public string InheritedValues { get; set; }
            public string SinglePropertyInheritedFrom { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

				// Checked after sessionId, so when both are missing the sessionId error is the one
				// reported.
				var id = this.Id;
				if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
				
	
                // Escaping the id keeps a value containing / from adding path segments. Example:
                // sessionId "s1" and id "Sales/East" give
                // /icws/s1/configuration/workgroups/Sales%2FEast.
                var pathAndQuery = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/workgroups/{1}", Uri.EscapeDataString(sessionId),Uri.EscapeDataString(id));

                return webServiceUtility.CreateUri(pathAndQuery, GetQueryString());
            }

            /// <summary>
            /// Order is select, rightsFilter, actualValues, inheritedValues,
            /// singlePropertyInheritedFrom. The where and orderBy options of the list call are not
            /// offered for a single item.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

				var select = this.Select;
				if (select != null)
                {
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }
				
				var rightsFilter = this.RightsFilter;
				if (rightsFilter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }
				
				var actualValues = this.ActualValues;
				if (actualValues != null)
                {
                    queryString.AppendFormat("&actualValues={0}", Uri.EscapeDataString(actualValues));
                }
				
				var inheritedValues = this.InheritedValues;
				if (inheritedValues != null)
                {
                    queryString.AppendFormat("&inheritedValues={0}", Uri.EscapeDataString(inheritedValues));
                }
				
				var singlePropertyInheritedFrom = this.SinglePropertyInheritedFrom;
				if (singlePropertyInheritedFrom != null)
                {
                    queryString.AppendFormat("&singlePropertyInheritedFrom={0}", Uri.EscapeDataString(singlePropertyInheritedFrom));
                }
				

                // Example: only SinglePropertyInheritedFrom "x" set builds
                // "&singlePropertyInheritedFrom=x" and returns it without the leading ampersand.
                if (queryString.Length > 0)
                {
                    return queryString.ToString(1, queryString.Length - 1);
                }

                return string.Empty;
            }

            /// <summary>
            /// Only the session CSRF token and cookie are sent, since this call has no header
            /// properties of its own.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_Token != null)
                {
            			headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
                }
					
                var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
            			headerParameters["Cookie"] = Cookie;
                }

                
				return headerParameters;
            }
        }
        #endregion

        #region GetWorkgroup Responses

        /// <summary>
        /// Result of one GetWorkgroup call, with handlers for 200, 400, 401, 403, 404, 410 and 500
        /// plus the generic success, failure and default handlers.
        /// </summary>
        public class GetWorkgroupResponses
        {
        public string WWW_Authenticate { get; internal set; }
    

            internal WorkgroupDataContract Response200 { get; set; }
            /// <summary>
            /// The handler gets the parsed workgroup, or null if the 200 response had no body.
            /// </summary>
            public void PerformIfResponseIs200(Action<WorkgroupDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Runs only for 404 Not Found, which the list call does not dispatch.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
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
    		
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                return (int)statusCode >= 200 && (int)statusCode < 300;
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
            /// Excludes the seven statuses with dedicated handlers. A 204 or a 409, for example,
            /// would reach this handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion

		#endregion
		#region DeleteWorkgroup Method
		
		/// <summary>
		/// Deletes one workgroup by id with a DELETE that has no body. The switch has no 204 case,
		/// so a 204 skips it and is returned with only StatusCode set, which is all
		/// PerformIfResponseIs204 checks.
		/// </summary>
		public Task<DeleteWorkgroupResponses> DeleteWorkgroup(DeleteWorkgroupRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new DeleteWorkgroupResponses();

                var pathAndQuery = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The utility receives null content, as for the GET calls.
                var task = _WebServiceUtility.CallAsync(pathAndQuery, "DELETE", null, headerParameters);

                return task.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        using (var response = t.Result)
                        {
                            responses.StatusCode = response.StatusCode;

                            statusCode = (int)response.StatusCode;

                            // The cases are in a different order than in the other calls. Since
                            // each label is distinct, that order has no effect on which branch
                            // runs.
                            switch (statusCode)
                            {
                                case 403 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response403 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 404 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response404 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 500 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response500 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 400 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response400 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 401 :
                                {
                                        // Read only in this branch, so WWW_Authenticate stays null
                                        // for every other status.
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response401 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 410 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response410 = content;
                                        return responses;
                                    }
                                    break;
                                }
                            }

                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #region DeleteWorkgroup Request Parameters

        /// <summary>
        /// Id is required for the path. The transaction id is optional and, when set, becomes a
        /// header.
        /// </summary>
        public class DeleteWorkgroupRequestParameters
        {
			public string Id { get; set; }
			public string PELMEDEX_ICWS_Transaction_Id { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

				var id = this.Id;
				if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
				
	
                var pathAndQuery = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/workgroups/{1}", Uri.EscapeDataString(sessionId),Uri.EscapeDataString(id));

                return webServiceUtility.CreateUri(pathAndQuery, GetQueryString());
            }

            /// <summary>
            /// Always empty; the delete call takes no query options.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_Token != null)
                {
            			headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
                }
					
                var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
            			headerParameters["Cookie"] = Cookie;
                }

				// Omitted from the headers when null, so a delete without it sends only the
				// session-derived headers.
				var PELMEDEX_ICWS_Transaction_Id = this.PELMEDEX_ICWS_Transaction_Id;
                if (PELMEDEX_ICWS_Transaction_Id != null)
                {
					headerParameters["PELMEDEX-ICWS-Transaction-Id"] = PELMEDEX_ICWS_Transaction_Id;
                }
                
				return headerParameters;
            }
        }
        #endregion

        #region DeleteWorkgroup Responses

        /// <summary>
        /// There is no success payload property; 204 is signalled through a parameterless handler
        /// instead.
        /// </summary>
        public class DeleteWorkgroupResponses
        {
        public string WWW_Authenticate { get; internal set; }
    
                /// <summary>
                /// Runs only when the status is exactly 204 No Content. A delete answered with 200
                /// would not trigger it but would trigger PerformOnSuccessResponse and
                /// PerformDefault.
                /// </summary>
                public void PerformIfResponseIs204(Action handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    if (StatusCode != HttpStatusCode.NoContent)
                    {
                        return;
                    }

                    handler();
                }
        
      

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Runs only for 404 and passes the parsed error, or null when there was no body.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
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
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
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
    		
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                return (int)statusCode >= 200 && (int)statusCode < 300;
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
            /// Among success codes only 204 is excluded, so a 200 or 202 from a delete reaches this
            /// handler as well as PerformOnSuccessResponse.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion

		#endregion
		#region UpdateWorkgroup Method
		
		/// <summary>
		/// Replaces a workgroup with a PUT whose body is the serialized contract. Success is 200
		/// with an UpdateOperationResultDataContract, unlike CreateWorkgroup's 201. The 400, 401,
		/// 403, 404, 410 and 500 bodies are parsed as errors.
		/// </summary>
		public Task<UpdateWorkgroupResponses> UpdateWorkgroup(UpdateWorkgroupRequestParameters requestParameters, WorkgroupDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Both arguments are required, and each null throws its own ArgumentNullException
            // before the URI is built.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;

            try
            {
                var responses = new UpdateWorkgroupResponses();

                var pathAndQuery = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The id goes in the URI and the content in the body, so the target is named by Id
                // on the parameters, whatever the serialized contract holds.
                var task = _WebServiceUtility.CallAsync(pathAndQuery, "PUT", request.SerializeToJson(), headerParameters);

                return task.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        using (var response = t.Result)
                        {
                            responses.StatusCode = response.StatusCode;

                            statusCode = (int)response.StatusCode;

                            switch (statusCode)
                            {
                                // 200 is the success case matched for update. A 201 or 204 would
                                // leave Response200 null while PerformOnSuccessResponse still
                                // fires.
                                case 200 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = UpdateOperationResultDataContract.CreateFromJson(contentAsString);
                                        responses.Response200 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 400 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response400 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 403 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response403 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 404 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response404 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 500 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response500 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 401 :
                                {
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response401 = content;
                                        return responses;
                                    }
                                    break;
                                }
                                case 410 :
                                {
                                        
                                    var contentAsString = response.ReadResponseAsString();
                                    if (contentAsString != null)
                                    {
                                        var content = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(contentAsString);
                                        responses.Response410 = content;
                                        return responses;
                                    }
                                    break;
                                }
                            }

                            // Reached for unlisted statuses or after a null body.
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #region UpdateWorkgroup Request Parameters

        /// <summary>
        /// Id and the optional transaction id, as for delete; the workgroup data itself is passed
        /// separately to UpdateWorkgroup.
        /// </summary>
        public class UpdateWorkgroupRequestParameters
        {
			public string Id { get; set; }
			public string PELMEDEX_ICWS_Transaction_Id { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

				var id = this.Id;
				if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
				
	
                // Same item path as the get and delete calls, built with the same escaping.
                var pathAndQuery = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/workgroups/{1}", Uri.EscapeDataString(sessionId),Uri.EscapeDataString(id));

                return webServiceUtility.CreateUri(pathAndQuery, GetQueryString());
            }

            /// <summary>
            /// Always empty; update takes no query options.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_Token != null)
                {
            			headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
                }
					
                var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
            			headerParameters["Cookie"] = Cookie;
                }

				var PELMEDEX_ICWS_Transaction_Id = this.PELMEDEX_ICWS_Transaction_Id;
                if (PELMEDEX_ICWS_Transaction_Id != null)
                {
					headerParameters["PELMEDEX-ICWS-Transaction-Id"] = PELMEDEX_ICWS_Transaction_Id;
                }
                
				return headerParameters;
            }
        }
        #endregion

        #region UpdateWorkgroup Responses

        /// <summary>
        /// Result of one UpdateWorkgroup call. It mirrors GetWorkgroupResponses except that the 200
        /// payload is an operation result instead of a workgroup.
        /// </summary>
        public class UpdateWorkgroupResponses
        {
        public string WWW_Authenticate { get; internal set; }
    

            internal UpdateOperationResultDataContract Response200 { get; set; }
            /// <summary>
            /// The handler receives the parsed operation result, or null if the 200 response had no
            /// body.
            /// </summary>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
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
    		
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                return (int)statusCode >= 200 && (int)statusCode < 300;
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

            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Excludes the seven statuses with dedicated handlers. A 201 or 204 from an update
                // reaches this handler as well as PerformOnSuccessResponse.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }
            /// <summary>
            /// Holds the value recorded from the HTTP response; default(HttpStatusCode), which is
            /// 0, until the continuation sets it.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion

		#endregion
    }
    #endregion
}
