/*
 * Wraps the users configuration endpoint of a session-scoped REST API, letting callers list,
 * create, fetch, delete and update user records over GET, POST, GET, DELETE and PUT. Each
 * operation pairs a request-parameters class with a responses class. The request-parameters class
 * turns its own properties, plus the sessionId, CSRF token and cookie stored in the session, into
 * a URI and a header dictionary. The operation method builds these, hands them to the shared
 * IWebServiceUtility, and in a continuation copies the status, selected headers and parsed JSON
 * body into the responses object before the HTTP response is disposed. Callers then branch on the
 * result through the Perform methods, because the payload properties are internal.
 */
namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using global::System.Text;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;
	using global::System.Net;
    using PELMEDEX.WebServices.Core;
	

	public partial class UsersResource : IResource
    {
        /// <summary>
        /// The only state a UsersResource holds. All five operations share it to read session
        /// parameters, to create URIs and to issue the HTTP call, so one resource instance is bound
        /// to whatever session that utility carries.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Stores the utility exactly as given. A null value is first dereferenced inside GetUri
        /// when an operation runs, not here.
        /// </summary>
        public UsersResource (IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
		/// <summary>
		/// Inputs for listing users. Every property is optional: null leaves a query parameter or
		/// header out entirely. An empty string is not null and is still sent, for example as
		/// "where=" with no value.
		/// </summary>
		public class GetUsersRequestParameters
    {
        
		
        /// <summary>
        /// Sent as the Range header rather than in the query string. The header dictionary holds
        /// the RangeParameter object itself, not a string.
        /// </summary>
        public RangeParameter Range {get; set;}

        /// <summary>
        /// Passed raw and escaped at build time with Uri.EscapeDataString. A caller who pre-encodes
        /// a value gets it encoded twice, so "a%20b" goes out as "a%2520b".
        /// </summary>
        public string Select {get; set;}

        /// <summary>
        /// Where, OrderBy, RightsFilter, ActualValues and InheritedValues follow the same rule as
        /// Select: null omits the parameter, and anything else is escaped and appended in the fixed
        /// order GetQueryString uses.
        /// </summary>
        public string Where {get; set;}

        public string OrderBy {get; set;}

        public string RightsFilter {get; set;}

        public string ActualValues {get; set;}

        public string InheritedValues {get; set;}

        /// <summary>
        /// Builds the absolute request URI from the session id and the query string. It runs
        /// synchronously inside GetUsers before any network call, so its ArgumentException reaches
        /// the caller directly rather than through the returned task.
        /// </summary>
        internal Uri GetUri (IWebServiceUtility webServiceUtility)
        {
            // The "as string" cast means a session value of any other type is treated exactly like
            // a missing one.
            var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
            if (sessionId == null)
            {
                // Thrown before the header dictionary is built, so a missing session stops the
                // operation before anything is sent.
                throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            }
            
            // The session id is escaped as a single path segment, so a value such as "ab/c"
            // becomes "/icws/ab%2Fc/configuration/users" and cannot add a path level.
            var relativePath = string.Format(
                CultureInfo.InvariantCulture, 
                "/icws/{0}/configuration/users", 
                Uri.EscapeDataString(sessionId));

            // The query string is handed over without a leading '?' and may be empty when no
            // optional parameter is set.
            return webServiceUtility.CreateUri(relativePath, GetQueryString());
        }
        /// <summary>
        /// Prefixes every present parameter with '&amp;' and then drops the first character. For
        /// example, with Select "a b" and OrderBy "x" set, the builder holds
        /// "&amp;select=a%20b&amp;orderBy=x" and the method returns "select=a%20b&amp;orderBy=x".
        /// </summary>
        private string GetQueryString ()
        {
            var queryString = new StringBuilder();
			if (Select != null)
                queryString.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
			if (Where != null)
                queryString.AppendFormat("&where={0}", Uri.EscapeDataString(Where));
			if (OrderBy != null)
                queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));
			if (RightsFilter != null)
                queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
			if (ActualValues != null)
                queryString.AppendFormat("&actualValues={0}", Uri.EscapeDataString(ActualValues));
			if (InheritedValues != null)
                queryString.AppendFormat("&inheritedValues={0}", Uri.EscapeDataString(InheritedValues));

            // The empty check is required: on an empty builder, ToString(1, Length - 1) would be
            // ToString(1, -1), which throws ArgumentOutOfRangeException. With it, no set
            // parameters yields string.Empty.
            return queryString.Length == 0
                ? string.Empty
                : queryString.ToString(1, queryString.Length - 1);
        }

        /// <summary>
        /// Collects headers into a new dictionary on each call. Session-level values come first,
        /// then the per-request Range. Keys with no value are left out rather than sent empty.
        /// </summary>
        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
        {
            var headers = new Dictionary<string, object>();
            // The CSRF token is copied from the session only when it is stored as a string. A
            // missing token, or one of another type, silently omits the PELMEDEX-ICWS-CSRF-Token
            // header instead of failing.
            var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
            if (iNINICWSCSRFToken != null)
            {
                headers["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
            }
            // The session cookie follows the same rule: it is forwarded only when stored as a
            // string, and is otherwise left out without an error.
            var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
            if (cookie != null)
            {
                headers["Cookie"] = cookie;
            }

			// Range is the only request-specific header for this operation. A null Range leaves
			// the header out, so the server applies its own default range.
			if (this.Range != null)
            {
                headers["Range"] = this.Range;
            }

            // The caller receives a fresh dictionary each time, so changing it does not affect
            // later calls.
            return headers;
        }
    }
    }
}
namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using global::System.Text;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;
	using global::System.Net;
    using PELMEDEX.WebServices.Core;
	

	public partial class UsersResource : IResource
    {
        /// <summary>
        /// Holds the outcome of one GetUsers call. StatusCode says which of the typed payloads, if
        /// any, was filled, and each Perform method gates its handler on that status.
        /// </summary>
        public class GetUsersResponses
        {
        
			/// <summary>
			/// Read from the Content-Range response header only when the status is 200. For any
			/// other status it stays null.
			/// </summary>
			public string Content_Range {get; internal set;}

        	/// <summary>
        	/// Read from the WWW-Authenticate response header only on a 401 response, before the
        	/// body is parsed.
        	/// </summary>
        	public string WWW_Authenticate {get; internal set;}

            /// <summary>
            /// Holds the parsed body of a 200 response. It stays null when the status is anything
            /// else, or when the 200 body came back null.
            /// </summary>
            internal UsersDataContract Response200 {get; set;}

            /// <summary>
            /// Runs the handler only when StatusCode is exactly OK, and passes Response200. That
            /// argument can still be null if the server sent no body. A null handler is ignored, so
            /// callers may pass only the branches they care about.
            /// </summary>
            public void PerformIfResponseIs200 (Action<UsersDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.OK) return;
         
                handler(Response200);
            }
        
            /// <summary>
            /// The 400, 500, 401 and 410 payloads share one ErrorDataContract type, so only the
            /// status, not the payload type, tells the error cases apart.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {get; set;}

            /// <summary>
            /// Same gating as the 200 branch, keyed on BadRequest. Each Perform method checks the
            /// status on its own, so calling several of them in a row is safe and at most the
            /// matching one runs.
            /// </summary>
            public void PerformIfResponseIs400 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.BadRequest) return;
         
                handler(Response400);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {get; set;}

            /// <summary>
            /// Runs only for InternalServerError, with the parsed error body or null.
            /// </summary>
            public void PerformIfResponseIs500 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.InternalServerError) return;
         
                handler(Response500);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {get; set;}

            /// <summary>
            /// Runs only for Unauthorized. WWW_Authenticate is filled for this status as well, so a
            /// 401 handler can read the challenge header alongside the error body.
            /// </summary>
            public void PerformIfResponseIs401 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Unauthorized) return;
         
                handler(Response401);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {get; set;}

            /// <summary>
            /// Runs only for Gone, with the parsed error body or null.
            /// </summary>
            public void PerformIfResponseIs410 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Gone) return;
         
                handler(Response410);
            }

        /// <summary>
        /// Treats the half-open range 200 to 299 as success. For example, 204 gives true, while 302
        /// and 0 give false.
        /// </summary>
        private bool IsSuccessStatusCode (HttpStatusCode statusCode)
        {
            var statusCodeAsInt = (int)statusCode;
            return statusCodeAsInt >= 200 && 
                statusCodeAsInt < 300;
        }    

        /// <summary>
        /// This is independent of the per-status methods. A 200 response runs this handler and
        /// PerformIfResponseIs200 if both are called.
        /// </summary>
        public void PerformOnSuccessResponse (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            if (IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }    

        /// <summary>
        /// Covers every status outside 200 to 299, including 1xx and 3xx codes as well as 4xx and
        /// 5xx errors.
        /// </summary>
        public void PerformOnFailureResponse (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            if (!IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }

        /// <summary>
        /// Runs the handler only for statuses that have no dedicated PerformIfResponseIs method
        /// here. For example, a 403 or 404 from the list call lands here, as does a 204.
        /// </summary>
        public void PerformDefault (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            // This list must match the set of PerformIfResponseIs methods. If a status is added to
            // one and not the other, that status would run two handlers or none.
            if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
            {
                return;
            }

            handler(StatusCode);
        }

        /// <summary>
        /// Has a public setter and starts at 0 on a new instance. Zero matches no typed branch, so
        /// PerformDefault and PerformOnFailureResponse would fire. GetUsers sets it from the
        /// response before returning the object.
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }
        }

		/// <summary>
		/// Validates its input, builds the URI and headers synchronously, starts the GET, and
		/// returns a task that yields the filled responses object. Argument and session errors
		/// throw from this method itself, while transport and parse errors fault the returned task.
		/// </summary>
		public Task<GetUsersResponses> GetUsers(GetUsersRequestParameters requestParameters)
        {
            // The null check runs before GetUri, so a missing parameters object is reported by
            // name instead of as a NullReferenceException.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Captured by the continuation and overwritten there with the numeric status. Its
            // initial -1 is never read.
            var statusCode = -1;

            // The catch rethrows with a bare throw, which keeps the original stack trace.
            // Exceptions from GetUri, GetHeaderParameters or CallAsync therefore surface
            // synchronously to the caller, unchanged.
            try
            {
                // Created before the call and filled only inside the continuation. Each call gets
                // its own instance, so concurrent calls do not share result state.
                var responses = new GetUsersResponses();
                // GetUri runs first, so a missing sessionId throws before the session headers are
                // read.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                // A GET sends no body, so null is passed as the payload.
                var task = this._WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
            // ExecuteSynchronously lets the mapping run on the thread that completes the call.
            // TaskScheduler.Default keeps it off any ambient scheduler, such as a UI one.
            // CancellationToken.None ensures the continuation is always scheduled.
            return task.ContinueWith<GetUsersResponses>(t => {
            // Throwing the call's AggregateException inside the continuation faults the returned
            // task. Callers therefore see the original error nested one level deeper, inside a
            // second AggregateException.
            if (t.IsFaulted)
            {
                throw t.Exception ?? new Exception("Unable to execute web service call");
            }

            // A canceled call is not faulted, so it passes the check above. Reading Result then
            // throws, which faults the returned task as well.
            var response = t.Result;
            // The response is disposed when this block exits. Every header and body read must
            // therefore happen inside the switch, not later through the responses object.
            using(response)
            {
				// The status is stored before the switch. A status with no case, or a case whose
				// body is null, still returns an object whose StatusCode drives the Perform
				// methods.
				responses.StatusCode = response.StatusCode;

                statusCode = (int)response.StatusCode;
                // Only the listed codes read the body. Any other status skips to the final return
                // without touching the body, leaving every payload null.
                switch(statusCode)
                {
                    case 200:
                        // The Content-Range header is read only on this path, so it is present
                        // only for a 200 result.
                        responses.Content_Range = response.GetHeader("Content-Range");
                        var content200 = response.ReadResponseAsString();
                        // A null body breaks out of the switch instead of parsing, so the result
                        // carries status 200 with a null Response200.
                        if (content200 != null)
						{
							// Any exception CreateFromJson throws for malformed JSON propagates
							// out of the continuation and faults the returned task.
							var returnValue200 = UsersDataContract.CreateFromJson(content200);
                            responses.Response200 = returnValue200;
                            return responses;
						}
                        break;
                    
					// Error statuses follow the same pattern: read the body, parse it into
					// ErrorDataContract if present, and store it in the property matching the
					// status.
					case 400:
                        var content400 = response.ReadResponseAsString();
                        if (content400 != null)
						{
							var returnValue400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content400);
                            responses.Response400 = returnValue400;
                            return responses;
						}
                        break;
                    
					case 500:
                        var content500 = response.ReadResponseAsString();
                        if (content500 != null)
						{
							var returnValue500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content500);
                            responses.Response500 = returnValue500;
                            return responses;
						}
                        break;
                    
					case 401:
                        // The challenge header is captured before the body is read, so it is kept
                        // even when the 401 body is null.
                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                        var content401 = response.ReadResponseAsString();
                        if (content401 != null)
						{
							var returnValue401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content401);
                            responses.Response401 = returnValue401;
                            return responses;
						}
                        break;

                    case 410:
                        var content410 = response.ReadResponseAsString();
                        if (content410 != null)
						{
							var returnValue410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content410);
                            responses.Response410 = returnValue410;
                            return responses;
						}
                        break;
                }

                // This is reached for unlisted statuses and for listed statuses with a null body.
                // In both cases the object is returned with only StatusCode and any headers
                // already set.
                return responses;
            }
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
				
                throw;
            }
        }

	}
}
namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using global::System.Text;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;
	using global::System.Net;
    using PELMEDEX.WebServices.Core;
	

	public partial class UsersResource : IResource
    {
        /// <summary>
        /// Inputs for creating a user. The request has no query parameters. The only per-request
        /// value is the optional transaction header, while the user itself is passed separately to
        /// CreateUser.
        /// </summary>
        public class CreateUserRequestParameters
    {
        
		
        /// <summary>
        /// Sent as the PELMEDEX-ICWS-Transaction-Id header when set; a null value omits the header.
        /// </summary>
        public string PELMEDEX_ICWS_Transaction_Id {get; set;}

        /// <summary>
        /// Produces the same collection path as the list call. Only the POST method and the body
        /// distinguish creation from listing.
        /// </summary>
        internal Uri GetUri (IWebServiceUtility webServiceUtility)
        {
            // As in the list call, a non-string or missing session value throws ArgumentException
            // synchronously from CreateUser.
            var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
            if (sessionId == null)
            {
                throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            }
            
            var relativePath = string.Format(
                CultureInfo.InvariantCulture, 
                "/icws/{0}/configuration/users", 
                Uri.EscapeDataString(sessionId));

            return webServiceUtility.CreateUri(relativePath, GetQueryString());
        }
        /// <summary>
        /// The builder is never appended to, so the method always returns string.Empty through the
        /// empty branch of the check.
        /// </summary>
        private string GetQueryString ()
        {
            var queryString = new StringBuilder();
            return queryString.Length == 0
                ? string.Empty
                : queryString.ToString(1, queryString.Length - 1);
        }

        /// <summary>
        /// Adds the session's CSRF token and cookie when present, then the transaction header.
        /// </summary>
        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
        {
            var headers = new Dictionary<string, object>();
            var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
            if (iNINICWSCSRFToken != null)
            {
                headers["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
            }
            var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
            if (cookie != null)
            {
                headers["Cookie"] = cookie;
            }

			// Added after the session headers. Its key differs from theirs, so the order does not
			// change the result.
			if (this.PELMEDEX_ICWS_Transaction_Id != null)
            {
                headers["PELMEDEX-ICWS-Transaction-Id"] = this.PELMEDEX_ICWS_Transaction_Id;
            }

            return headers;
        }
    }
    }
}
namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using global::System.Text;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;
	using global::System.Net;
    using PELMEDEX.WebServices.Core;
	

	public partial class UsersResource : IResource
    {
        /// <summary>
        /// Holds the outcome of one CreateUser call. Success is 201 Created rather than 200, and
        /// 403 is an expected error. There is no Content_Range, since no range is requested.
        /// </summary>
        public class CreateUserResponses
        {
        
        	/// <summary>
        	/// Filled only on a 401 response, from the WWW-Authenticate header.
        	/// </summary>
        	public string WWW_Authenticate {get; internal set;}

            /// <summary>
            /// Holds the parsed 201 body, the same result type the update call returns on 200. It
            /// is null for other statuses or an empty body.
            /// </summary>
            internal UpdateOperationResultDataContract Response201 {get; set;}

            /// <summary>
            /// Runs only for Created. A 200 reply to a create does not reach this method; it goes
            /// to PerformDefault instead.
            /// </summary>
            public void PerformIfResponseIs201 (Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Created) return;
         
                handler(Response201);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {get; set;}

            public void PerformIfResponseIs400 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.BadRequest) return;
         
                handler(Response400);
            }
        
            /// <summary>
            /// Holds the error body of a 403 Forbidden reply, which the list call does not model.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 {get; set;}

            /// <summary>
            /// Runs only for Forbidden, with the parsed error body or null.
            /// </summary>
            public void PerformIfResponseIs403 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Forbidden) return;
         
                handler(Response403);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {get; set;}

            public void PerformIfResponseIs500 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.InternalServerError) return;
         
                handler(Response500);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {get; set;}

            public void PerformIfResponseIs401 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Unauthorized) return;
         
                handler(Response401);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {get; set;}

            public void PerformIfResponseIs410 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Gone) return;
         
                handler(Response410);
            }

        /// <summary>
        /// Same 200 to 299 range as in the other responses classes. Here 201 counts as success and
        /// a 409 would count as failure.
        /// </summary>
        private bool IsSuccessStatusCode (HttpStatusCode statusCode)
        {
            var statusCodeAsInt = (int)statusCode;
            return statusCodeAsInt >= 200 && 
                statusCodeAsInt < 300;
        }    

        public void PerformOnSuccessResponse (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            if (IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }    

        public void PerformOnFailureResponse (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            if (!IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }

        /// <summary>
        /// Fires for any status outside the six modeled ones. For example, a 200 or 409 from the
        /// create call reaches this handler, while 201 and 403 do not.
        /// </summary>
        public void PerformDefault (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            if (StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
            {
                return;
            }

            handler(StatusCode);
        }

        /// <summary>
        /// Set by CreateUser from the response. It stays 0 only on an instance a caller creates
        /// directly.
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }
        }

		/// <summary>
		/// Requires both the parameters and the user body. The user is serialized to JSON before
		/// the call starts, so serialization errors throw directly to the caller rather than
		/// faulting the task.
		/// </summary>
		public Task<CreateUserResponses> CreateUser(CreateUserRequestParameters requestParameters, UserDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // Checked after requestParameters, so when both are null the exception names
            // requestParameters.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;

            try
            {
                var responses = new CreateUserResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                // The POST carries the serialized user, along with the same session headers and
                // the optional transaction header.
                var task = this._WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
            // Mapping mirrors GetUsers: a faulted call rethrows, the status is stored first, and
            // listed codes parse their bodies before the response is disposed.
            return task.ContinueWith<CreateUserResponses>(t => {
            if (t.IsFaulted)
            {
                throw t.Exception ?? new Exception("Unable to execute web service call");
            }

            var response = t.Result;
            using(response)
            {
				responses.StatusCode = response.StatusCode;

                statusCode = (int)response.StatusCode;
                switch(statusCode)
                {
                    // The 201 body parses into UpdateOperationResultDataContract. A null body
                    // leaves Response201 null but keeps StatusCode at 201.
                    case 201:
                        var content201 = response.ReadResponseAsString();
                        if (content201 != null)
						{
							var returnValue201 = UpdateOperationResultDataContract.CreateFromJson(content201);
                            responses.Response201 = returnValue201;
                            return responses;
						}
                        break;
                    
					case 400:
                        var content400 = response.ReadResponseAsString();
                        if (content400 != null)
						{
							var returnValue400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content400);
                            responses.Response400 = returnValue400;
                            return responses;
						}
                        break;
                    
					// This case matches the 403 branch added to CreateUserResponses. Without it, a
					// Forbidden body would never be parsed.
					case 403:
                        var content403 = response.ReadResponseAsString();
                        if (content403 != null)
						{
							var returnValue403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content403);
                            responses.Response403 = returnValue403;
                            return responses;
						}
                        break;
                    
					case 500:
                        var content500 = response.ReadResponseAsString();
                        if (content500 != null)
						{
							var returnValue500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content500);
                            responses.Response500 = returnValue500;
                            return responses;
						}
                        break;
                    
					case 401:
                        // As elsewhere, the challenge header is captured on 401 before the body.
                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                        var content401 = response.ReadResponseAsString();
                        if (content401 != null)
						{
							var returnValue401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content401);
                            responses.Response401 = returnValue401;
                            return responses;
						}
                        break;

                    case 410:
                        var content410 = response.ReadResponseAsString();
                        if (content410 != null)
						{
							var returnValue410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content410);
                            responses.Response410 = returnValue410;
                            return responses;
						}
                        break;
                }

                // Returns the filled object for unlisted statuses and for empty bodies alike.
                return responses;
            }
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
				
                throw;
            }
        }

	}
}
namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using global::System.Text;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;
	using global::System.Net;
    using PELMEDEX.WebServices.Core;
	

	public partial class UsersResource : IResource
    {
        /// <summary>
        /// Inputs for fetching one user. Id is required because it forms the last path segment. The
        /// remaining properties become optional query parameters.
        /// </summary>
        public class GetUserRequestParameters
    {
        
		
        /// <summary>
        /// Placed into the path, not the query string. GetUri throws ArgumentException when it is
        /// null, but an empty string passes the check and yields a path ending in "users/".
        /// </summary>
        public string Id {get; set;}

        public string Select {get; set;}

        public string RightsFilter {get; set;}

        public string ActualValues {get; set;}

        public string InheritedValues {get; set;}

        /// <summary>
        /// Sent as the singlePropertyInheritedFrom query parameter when non-null. It follows the
        /// same escaping rule as the other optional parameters.
        /// </summary>
        public string SinglePropertyInheritedFrom {get; set;}

        /// <summary>
        /// Checks sessionId before Id, so when both are missing the exception names sessionId.
        /// </summary>
        internal Uri GetUri (IWebServiceUtility webServiceUtility)
        {
            var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
            if (sessionId == null)
            {
                throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            }
            
			// Copied to a local so the check and the formatting use the same value.
			var id = this.Id;
            if (id == null)
            {
                throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
            }
            
            // Both segments are escaped separately. For example, session "s1" and id "a b/c" give
            // "/icws/s1/configuration/users/a%20b%2Fc".
            var relativePath = string.Format(
                CultureInfo.InvariantCulture, 
                "/icws/{0}/configuration/users/{1}", 
                Uri.EscapeDataString(sessionId), 
                Uri.EscapeDataString(id));

            return webServiceUtility.CreateUri(relativePath, GetQueryString());
        }
        /// <summary>
        /// Appends in a fixed order of select, rightsFilter, actualValues, inheritedValues and
        /// singlePropertyInheritedFrom, then strips the leading '&amp;'. With only RightsFilter "x"
        /// set, the result is "rightsFilter=x".
        /// </summary>
        private string GetQueryString ()
        {
            var queryString = new StringBuilder();
			if (Select != null)
                queryString.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
			if (RightsFilter != null)
                queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
			if (ActualValues != null)
                queryString.AppendFormat("&actualValues={0}", Uri.EscapeDataString(ActualValues));
			if (InheritedValues != null)
                queryString.AppendFormat("&inheritedValues={0}", Uri.EscapeDataString(InheritedValues));
			if (SinglePropertyInheritedFrom != null)
                queryString.AppendFormat("&singlePropertyInheritedFrom={0}", Uri.EscapeDataString(SinglePropertyInheritedFrom));

            return queryString.Length == 0
                ? string.Empty
                : queryString.ToString(1, queryString.Length - 1);
        }

        /// <summary>
        /// Sends only the session's CSRF token and cookie. This operation has no Range or
        /// transaction header.
        /// </summary>
        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
        {
            var headers = new Dictionary<string, object>();
            var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
            if (iNINICWSCSRFToken != null)
            {
                headers["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
            }
            var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
            if (cookie != null)
            {
                headers["Cookie"] = cookie;
            }

            return headers;
        }
    }
    }
}
namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using global::System.Text;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;
	using global::System.Net;
    using PELMEDEX.WebServices.Core;
	

	public partial class UsersResource : IResource
    {
        /// <summary>
        /// Holds the outcome of one GetUser call. Success carries a single UserDataContract, and
        /// 403 and 404 are modeled as errors alongside 400, 500, 401 and 410.
        /// </summary>
        public class GetUserResponses
        {
        
        	public string WWW_Authenticate {get; internal set;}

            /// <summary>
            /// Null unless the status is 200 and a body was returned.
            /// </summary>
            internal UserDataContract Response200 {get; set;}

            /// <summary>
            /// Runs only for OK, passing the parsed user or null.
            /// </summary>
            public void PerformIfResponseIs200 (Action<UserDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.OK) return;
         
                handler(Response200);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {get; set;}

            public void PerformIfResponseIs400 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.BadRequest) return;
         
                handler(Response400);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 {get; set;}

            public void PerformIfResponseIs403 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Forbidden) return;
         
                handler(Response403);
            }
        
            /// <summary>
            /// Holds the error body of a 404 reply, for example when no user matches the requested
            /// Id.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 {get; set;}

            /// <summary>
            /// Runs only for NotFound, with the parsed error body or null.
            /// </summary>
            public void PerformIfResponseIs404 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.NotFound) return;
         
                handler(Response404);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {get; set;}

            public void PerformIfResponseIs500 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.InternalServerError) return;
         
                handler(Response500);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {get; set;}

            public void PerformIfResponseIs401 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Unauthorized) return;
         
                handler(Response401);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {get; set;}

            public void PerformIfResponseIs410 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Gone) return;
         
                handler(Response410);
            }

        /// <summary>
        /// Same 200 to 299 range as in the other responses classes.
        /// </summary>
        private bool IsSuccessStatusCode (HttpStatusCode statusCode)
        {
            var statusCodeAsInt = (int)statusCode;
            return statusCodeAsInt >= 200 && 
                statusCodeAsInt < 300;
        }    

        public void PerformOnSuccessResponse (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            if (IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }    

        public void PerformOnFailureResponse (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            if (!IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }

        /// <summary>
        /// Skips the seven modeled statuses. For example, a 204 or a 409 from this call runs the
        /// default handler.
        /// </summary>
        public void PerformDefault (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
            {
                return;
            }

            handler(StatusCode);
        }

        public HttpStatusCode StatusCode { get; set; }
        }

		/// <summary>
		/// Same flow as GetUsers, but the Id path segment is validated and escaped first. The reply
		/// body parses as a single user rather than a users collection.
		/// </summary>
		public Task<GetUserResponses> GetUser(GetUserRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new GetUserResponses();
                // GetUri throws for a missing sessionId or Id here, before any network work, and
                // the catch passes the exception on unchanged.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                // A GET carries no body. Unlike the list call, no Content-Range header is captured
                // afterward.
                var task = this._WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
            return task.ContinueWith<GetUserResponses>(t => {
            if (t.IsFaulted)
            {
                throw t.Exception ?? new Exception("Unable to execute web service call");
            }

            var response = t.Result;
            using(response)
            {
				responses.StatusCode = response.StatusCode;

                statusCode = (int)response.StatusCode;
                // Seven statuses have cases. Anything else returns with only StatusCode set.
                switch(statusCode)
                {
                    case 200:
                        var content200 = response.ReadResponseAsString();
                        if (content200 != null)
						{
							var returnValue200 = UserDataContract.CreateFromJson(content200);
                            responses.Response200 = returnValue200;
                            return responses;
						}
                        break;
                    
					case 400:
                        var content400 = response.ReadResponseAsString();
                        if (content400 != null)
						{
							var returnValue400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content400);
                            responses.Response400 = returnValue400;
                            return responses;
						}
                        break;
                    
					case 403:
                        var content403 = response.ReadResponseAsString();
                        if (content403 != null)
						{
							var returnValue403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content403);
                            responses.Response403 = returnValue403;
                            return responses;
						}
                        break;
                    
					// Parses the 404 body into Response404 and returns straight away.
					case 404:
                        var content404 = response.ReadResponseAsString();
                        if (content404 != null)
						{
							var returnValue404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content404);
                            responses.Response404 = returnValue404;
                            return responses;
						}
                        break;
                    
					case 500:
                        var content500 = response.ReadResponseAsString();
                        if (content500 != null)
						{
							var returnValue500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content500);
                            responses.Response500 = returnValue500;
                            return responses;
						}
                        break;
                    
					case 401:
                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                        var content401 = response.ReadResponseAsString();
                        if (content401 != null)
						{
							var returnValue401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content401);
                            responses.Response401 = returnValue401;
                            return responses;
						}
                        break;

                    case 410:
                        var content410 = response.ReadResponseAsString();
                        if (content410 != null)
						{
							var returnValue410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content410);
                            responses.Response410 = returnValue410;
                            return responses;
						}
                        break;
                }

                // Reached for unlisted statuses or a null body on a listed one.
                return responses;
            }
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
				
                throw;
            }
        }

	}
}
namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using global::System.Text;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;
	using global::System.Net;
    using PELMEDEX.WebServices.Core;
	

	public partial class UsersResource : IResource
    {
        /// <summary>
        /// Inputs for deleting one user: the required Id path segment plus the optional transaction
        /// header. There is no query string.
        /// </summary>
        public class DeleteUserRequestParameters
    {
        
		
        public string Id {get; set;}

        /// <summary>
        /// Sent as the PELMEDEX-ICWS-Transaction-Id header when non-null.
        /// </summary>
        public string PELMEDEX_ICWS_Transaction_Id {get; set;}

        /// <summary>
        /// Same path construction and validation order as GetUser: sessionId first, then Id.
        /// </summary>
        internal Uri GetUri (IWebServiceUtility webServiceUtility)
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
            
            var relativePath = string.Format(
                CultureInfo.InvariantCulture, 
                "/icws/{0}/configuration/users/{1}", 
                Uri.EscapeDataString(sessionId), 
                Uri.EscapeDataString(id));

            return webServiceUtility.CreateUri(relativePath, GetQueryString());
        }
        /// <summary>
        /// The builder is never appended to, so this always returns string.Empty.
        /// </summary>
        private string GetQueryString ()
        {
            var queryString = new StringBuilder();
            return queryString.Length == 0
                ? string.Empty
                : queryString.ToString(1, queryString.Length - 1);
        }

        /// <summary>
        /// Session CSRF token and cookie first, then the optional transaction header. Null values
        /// are left out.
        /// </summary>
        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
        {
            var headers = new Dictionary<string, object>();
            var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
            if (iNINICWSCSRFToken != null)
            {
                headers["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
            }
            var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
            if (cookie != null)
            {
                headers["Cookie"] = cookie;
            }

			if (this.PELMEDEX_ICWS_Transaction_Id != null)
            {
                headers["PELMEDEX-ICWS-Transaction-Id"] = this.PELMEDEX_ICWS_Transaction_Id;
            }

            return headers;
        }
    }
    }
}
namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using global::System.Text;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;
	using global::System.Net;
    using PELMEDEX.WebServices.Core;
	

	public partial class UsersResource : IResource
    {
        /// <summary>
        /// Holds the outcome of one DeleteUser call. Success is 204 No Content, which has no
        /// payload property. Errors use the same ErrorDataContract pattern as the other calls.
        /// </summary>
        public class DeleteUserResponses
        {
        
        	/// <summary>
        	/// Filled only for a 401 reply.
        	/// </summary>
        	public string WWW_Authenticate {get; internal set;}

            /// <summary>
            /// Takes a parameterless handler because a 204 carries nothing to pass. It runs only
            /// when StatusCode is exactly NoContent.
            /// </summary>
            public void PerformIfResponseIs204 (Action handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.NoContent) return;
         
                handler();
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 {get; set;}

            public void PerformIfResponseIs403 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Forbidden) return;
         
                handler(Response403);
            }
        
            /// <summary>
            /// Holds the error body of a 404 reply, such as when the Id names no user.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 {get; set;}

            public void PerformIfResponseIs404 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.NotFound) return;
         
                handler(Response404);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {get; set;}

            public void PerformIfResponseIs500 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.InternalServerError) return;
         
                handler(Response500);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {get; set;}

            public void PerformIfResponseIs400 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.BadRequest) return;
         
                handler(Response400);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {get; set;}

            public void PerformIfResponseIs401 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Unauthorized) return;
         
                handler(Response401);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {get; set;}

            public void PerformIfResponseIs410 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Gone) return;
         
                handler(Response410);
            }

        /// <summary>
        /// Same 200 to 299 range. For a delete, both 200 and 204 count as success here, although
        /// only 204 has a dedicated method.
        /// </summary>
        private bool IsSuccessStatusCode (HttpStatusCode statusCode)
        {
            var statusCodeAsInt = (int)statusCode;
            return statusCodeAsInt >= 200 && 
                statusCodeAsInt < 300;
        }    

        public void PerformOnSuccessResponse (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            if (IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }    

        public void PerformOnFailureResponse (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            if (!IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }

        /// <summary>
        /// The list includes NoContent, so a 204 does not run the default handler. A 200 reply to a
        /// delete does run it.
        /// </summary>
        public void PerformDefault (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
            {
                return;
            }

            handler(StatusCode);
        }

        /// <summary>
        /// Set by DeleteUser from the response.
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }
        }

		/// <summary>
		/// Validates the parameters, builds the URI and headers synchronously, and sends a DELETE
		/// with no body. The continuation maps only error statuses to parsed bodies.
		/// </summary>
		public Task<DeleteUserResponses> DeleteUser(DeleteUserRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new DeleteUserResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                // DELETE sends no payload, so null is passed as the body, as in the GET calls.
                var task = this._WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
            return task.ContinueWith<DeleteUserResponses>(t => {
            if (t.IsFaulted)
            {
                throw t.Exception ?? new Exception("Unable to execute web service call");
            }

            var response = t.Result;
            using(response)
            {
				responses.StatusCode = response.StatusCode;

                statusCode = (int)response.StatusCode;
                // There is no 204 case, so a successful delete never reads the body. StatusCode
                // alone makes PerformIfResponseIs204 fire.
                switch(statusCode)
                {
					// Error cases store the parsed body under the matching status property and
					// return at once. A null body falls through with only the status set.
					case 403:
                        var content403 = response.ReadResponseAsString();
                        if (content403 != null)
						{
							var returnValue403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content403);
                            responses.Response403 = returnValue403;
                            return responses;
						}
                        break;
                    
					case 404:
                        var content404 = response.ReadResponseAsString();
                        if (content404 != null)
						{
							var returnValue404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content404);
                            responses.Response404 = returnValue404;
                            return responses;
						}
                        break;
                    
					case 500:
                        var content500 = response.ReadResponseAsString();
                        if (content500 != null)
						{
							var returnValue500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content500);
                            responses.Response500 = returnValue500;
                            return responses;
						}
                        break;
                    
					case 400:
                        var content400 = response.ReadResponseAsString();
                        if (content400 != null)
						{
							var returnValue400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content400);
                            responses.Response400 = returnValue400;
                            return responses;
						}
                        break;
                    
					case 401:
                        // Captures the challenge header on 401 before reading the body.
                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                        var content401 = response.ReadResponseAsString();
                        if (content401 != null)
						{
							var returnValue401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content401);
                            responses.Response401 = returnValue401;
                            return responses;
						}
                        break;

                    case 410:
                        var content410 = response.ReadResponseAsString();
                        if (content410 != null)
						{
							var returnValue410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content410);
                            responses.Response410 = returnValue410;
                            return responses;
						}
                        break;
                }

                // This covers 204 and every other unlisted status: the object returns with
                // StatusCode set and no payload.
                return responses;
            }
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
				
                throw;
            }
        }

	}
}
namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using global::System.Text;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;
	using global::System.Net;
    using PELMEDEX.WebServices.Core;
	

	public partial class UsersResource : IResource
    {
        /// <summary>
        /// Inputs for updating one user: the required Id path segment and the optional transaction
        /// header. The new user data is passed separately to UpdateUser.
        /// </summary>
        public class UpdateUserRequestParameters
    {
        
		
        /// <summary>
        /// Forms the final path segment. Null throws ArgumentException in GetUri, while an empty
        /// string still passes.
        /// </summary>
        public string Id {get; set;}

        public string PELMEDEX_ICWS_Transaction_Id {get; set;}

        /// <summary>
        /// Same path and validation order as GetUser and DeleteUser. Only the PUT method tells the
        /// update apart.
        /// </summary>
        internal Uri GetUri (IWebServiceUtility webServiceUtility)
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
            
            var relativePath = string.Format(
                CultureInfo.InvariantCulture, 
                "/icws/{0}/configuration/users/{1}", 
                Uri.EscapeDataString(sessionId), 
                Uri.EscapeDataString(id));

            return webServiceUtility.CreateUri(relativePath, GetQueryString());
        }
        /// <summary>
        /// The builder is never appended to, so the update URI has no query string.
        /// </summary>
        private string GetQueryString ()
        {
            var queryString = new StringBuilder();
            return queryString.Length == 0
                ? string.Empty
                : queryString.ToString(1, queryString.Length - 1);
        }

        /// <summary>
        /// Same header set as the delete: session CSRF token, cookie, and the optional transaction
        /// id.
        /// </summary>
        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
        {
            var headers = new Dictionary<string, object>();
            var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
            if (iNINICWSCSRFToken != null)
            {
                headers["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
            }
            var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
            if (cookie != null)
            {
                headers["Cookie"] = cookie;
            }

			if (this.PELMEDEX_ICWS_Transaction_Id != null)
            {
                headers["PELMEDEX-ICWS-Transaction-Id"] = this.PELMEDEX_ICWS_Transaction_Id;
            }

            return headers;
        }
    }
    }
}
namespace PELMEDEX.ICWS.Configuration.People
{
    using global::System;
    using global::System.Text;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;
	using global::System.Net;
    using PELMEDEX.WebServices.Core;
	

	public partial class UsersResource : IResource
    {
        /// <summary>
        /// Holds the outcome of one UpdateUser call. Success is 200 with the same result type
        /// CreateUser returns on 201. Error statuses match those of GetUser.
        /// </summary>
        public class UpdateUserResponses
        {
        
        	public string WWW_Authenticate {get; internal set;}

            /// <summary>
            /// Null unless the status is 200 and a body came back.
            /// </summary>
            internal UpdateOperationResultDataContract Response200 {get; set;}

            /// <summary>
            /// Runs only for OK. A 204 reply to an update does not reach it and goes to
            /// PerformDefault instead.
            /// </summary>
            public void PerformIfResponseIs200 (Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.OK) return;
         
                handler(Response200);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {get; set;}

            public void PerformIfResponseIs400 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.BadRequest) return;
         
                handler(Response400);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 {get; set;}

            public void PerformIfResponseIs403 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Forbidden) return;
         
                handler(Response403);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 {get; set;}

            public void PerformIfResponseIs404 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.NotFound) return;
         
                handler(Response404);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {get; set;}

            public void PerformIfResponseIs500 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.InternalServerError) return;
         
                handler(Response500);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {get; set;}

            public void PerformIfResponseIs401 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Unauthorized) return;
         
                handler(Response401);
            }
        
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {get; set;}

            public void PerformIfResponseIs410 (Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Gone) return;
         
                handler(Response410);
            }

        /// <summary>
        /// Same 200 to 299 range as in the other responses classes.
        /// </summary>
        private bool IsSuccessStatusCode (HttpStatusCode statusCode)
        {
            var statusCodeAsInt = (int)statusCode;
            return statusCodeAsInt >= 200 && 
                statusCodeAsInt < 300;
        }    

        public void PerformOnSuccessResponse (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            if (IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }    

        public void PerformOnFailureResponse (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            if (!IsSuccessStatusCode(StatusCode))
            {
                handler(StatusCode);
            }
        }

        /// <summary>
        /// Skips the seven modeled statuses. A 201 or 204 reply to an update runs the default
        /// handler.
        /// </summary>
        public void PerformDefault (Action<HttpStatusCode> handler)
        {
            if (handler == null) return;

            if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
            {
                return;
            }

            handler(StatusCode);
        }

        public HttpStatusCode StatusCode { get; set; }
        }

		/// <summary>
		/// Requires both arguments. It serializes the user before sending, so serialization errors
		/// reach the caller directly, and sends a PUT to the user's path.
		/// </summary>
		public Task<UpdateUserResponses> UpdateUser(UpdateUserRequestParameters requestParameters, UserDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;

            try
            {
                var responses = new UpdateUserResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                // The PUT carries the full serialized user along with the session headers and the
                // optional transaction header.
                var task = this._WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
            return task.ContinueWith<UpdateUserResponses>(t => {
            if (t.IsFaulted)
            {
                throw t.Exception ?? new Exception("Unable to execute web service call");
            }

            var response = t.Result;
            using(response)
            {
				responses.StatusCode = response.StatusCode;

                statusCode = (int)response.StatusCode;
                // Maps seven statuses to parsed bodies. Other statuses return with only StatusCode
                // set.
                switch(statusCode)
                {
                    case 200:
                        var content200 = response.ReadResponseAsString();
                        if (content200 != null)
						{
							// The 200 body parses into UpdateOperationResultDataContract, not into
							// a user.
							var returnValue200 = UpdateOperationResultDataContract.CreateFromJson(content200);
                            responses.Response200 = returnValue200;
                            return responses;
						}
                        break;
                    
					case 400:
                        var content400 = response.ReadResponseAsString();
                        if (content400 != null)
						{
							var returnValue400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content400);
                            responses.Response400 = returnValue400;
                            return responses;
						}
                        break;
                    
					case 403:
                        var content403 = response.ReadResponseAsString();
                        if (content403 != null)
						{
							var returnValue403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content403);
                            responses.Response403 = returnValue403;
                            return responses;
						}
                        break;
                    
					case 404:
                        var content404 = response.ReadResponseAsString();
                        if (content404 != null)
						{
							var returnValue404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content404);
                            responses.Response404 = returnValue404;
                            return responses;
						}
                        break;
                    
					case 500:
                        var content500 = response.ReadResponseAsString();
                        if (content500 != null)
						{
							var returnValue500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content500);
                            responses.Response500 = returnValue500;
                            return responses;
						}
                        break;
                    
					case 401:
                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                        var content401 = response.ReadResponseAsString();
                        if (content401 != null)
						{
							var returnValue401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content401);
                            responses.Response401 = returnValue401;
                            return responses;
						}
                        break;

                    case 410:
                        var content410 = response.ReadResponseAsString();
                        if (content410 != null)
						{
							var returnValue410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content410);
                            responses.Response410 = returnValue410;
                            return responses;
						}
                        break;
                }

                // Reached for unlisted statuses or a null body on a listed one, after the status
                // has already been stored.
                return responses;
            }
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
				
                throw;
            }
        }

	}
}
