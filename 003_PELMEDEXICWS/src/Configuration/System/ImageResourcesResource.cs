/*
 * Wraps three HTTP calls on the image-resources configuration endpoint: a filtered list GET, a
 * single-item GET by id and a DELETE by id, each exposed as a task-returning method. Each call
 * pairs a request-parameter class with a response class. The parameter class turns caller values,
 * plus session values read from the injected IWebServiceUtility, into a URI and a header
 * dictionary; the response class records the status code and any deserialized JSON body. The
 * resource method builds the URI and headers synchronously and starts CallAsync. A continuation
 * then reads the body for the status codes that call knows and returns the filled response object.
 * Callers pick a branch through the PerformIfResponseIsNNN, success, failure and default methods,
 * each of which runs its handler only when the stored status code matches.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Holds no per-call state: each of the three methods builds its own URI, headers and response
    /// object, and the only field is the utility passed in at construction.
    /// </summary>
    public class ImageResourcesResource : IResource
    {
        /// <summary>
        /// Used for every session-parameter lookup, URI construction and HTTP call; it is not
        /// null-checked here, so a null given to the constructor first shows up as a
        /// NullReferenceException inside GetUri on the first request.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Keeps the utility as given; nothing else is prepared, so any of the three calls can be
		/// made straight after construction.
		/// </summary>
		public ImageResourcesResource(IWebServiceUtility webServiceUtility)
		{
		    _WebServiceUtility = webServiceUtility;
		}

		 /// <summary>
		 /// Inputs for the list call: Range goes out as a request header, the four string
		 /// properties become query parameters, and the session id comes from the utility rather
		 /// than from this object; any property left null is omitted.
		 /// </summary>
		 public class GetImageResourcesRequestParameters
         {
            /// <summary>
            /// Put into the header dictionary as the RangeParameter object itself under the key
            /// "Range", not turned into text here; null means no Range header.
            /// </summary>
            public RangeParameter Range { get; set; }

            /// <summary>
            /// Sent as the select query parameter after percent-encoding; null omits it, while an
            /// empty string still sends "select=" with no value.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Sent as the where query parameter, escaped so that characters such as &amp; or =
            /// inside an expression stay part of the value.
            /// </summary>
            public string Where { get; set; }

            /// <summary>
            /// Sent as the orderBy query parameter; the name in the query keeps this camel-case
            /// spelling.
            /// </summary>
            public string OrderBy { get; set; }

            /// <summary>
            /// Sent as the rightsFilter query parameter, last in the query order.
            /// </summary>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Builds the request URI; the session id is required and escaped into the path, so a
            /// missing one stops the call before any network request. The attribute silences the
            /// analyzer about the unchecked utility argument, which the resource method supplies
            /// from its field.
            /// </summary>
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "Reviewed. validated in caller.")]
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
				// The as cast turns a value of any other type into null, so a non-string session
				// id is rejected the same way as a null one.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
	            if (sessionId == null)
	            {
		            // Thrown synchronously from the resource method before any task exists, so the
		            // caller gets it at the call site instead of from the returned task.
		            throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
	            }

                // Escaping keeps characters such as / or ? in the session id from changing the
                // path; for example "a/b" becomes "a%2Fb", giving
                // /icws/a%2Fb/configuration/image-resources. InvariantCulture keeps the formatting
                // independent of the thread culture.
                var path = String.Format(CultureInfo.InvariantCulture,
                    "/icws/{0}/configuration/image-resources", Uri.EscapeDataString(sessionId));

                // The query string may be empty; how it is joined to the path is left to
                // CreateUri.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Builds the query from the non-null filter properties in a fixed order (select,
            /// where, orderBy, rightsFilter), each prefixed with &amp; and with its value
            /// percent-encoded.
            /// </summary>
            private string GetQueryString()
            {
                // Every appended pair starts with &, so a non-empty buffer always begins with one
                // extra separator, which the final step strips.
                var queryString = new StringBuilder();
                
                var favoritesPropertySelect = this.Select;
                
                // Only null is tested; escaping turns a value like "a=b&c" into "a%3Db%26c", so it
                // cannot split into extra parameters.
                if (favoritesPropertySelect != null) 
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(favoritesPropertySelect));
				
                var favoritesPropertyWhere = this.Where;
                
                if (favoritesPropertyWhere != null) 
                    queryString.AppendFormat("&where={0}", Uri.EscapeDataString(favoritesPropertyWhere));
				
                var favoritesPropertyOrderBy = this.OrderBy;
                
                if (favoritesPropertyOrderBy != null) 
                    queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(favoritesPropertyOrderBy));
				
                var favoritesPropertyRightsFilter = this.RightsFilter;
                
                if (favoritesPropertyRightsFilter != null) 
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(favoritesPropertyRightsFilter));
				
                // Drops the leading &: Select "id" and OrderBy "name" build
                // "&select=id&orderBy=name", returned as "select=id&orderBy=name". With nothing
                // set, the buffer is empty and string.Empty is returned, so ToString(1, -1) is
                // never reached.
                return (queryString.Length > 0) ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }
            /// <summary>
            /// Collects the per-request headers: the CSRF token and cookie when the session holds
            /// them as strings, plus Range for this call; absent values are left out rather than
            /// sent empty.
            /// </summary>
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "Reviewed. validated in caller.")]
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
		        // Values are typed object because Range is added as its RangeParameter instance,
		        // while the other two are strings.
		        IDictionary<string, object> headers = new Dictionary<string, object>();
                
				// Read on every call rather than cached, so the header reflects whatever the
				// utility holds at the moment the request is built.
				var csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfTokenValue != null)
					headers["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;
					
				// Same pattern as the token: a missing or non-string cookie is dropped without
				// error, unlike sessionId, which throws.
				var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieValue != null)
					headers["Cookie"] = cookieValue;
					
				var rangeValue = Range;
				
				// Range is the only caller-supplied header; when it is null the request carries
				// just the session headers.
				if (rangeValue != null)
					headers["Range"] = rangeValue;
					
				return headers;
			}
		}

		/// <summary>
		/// Result holder for the list call. The resource method fills StatusCode, the matching
		/// ResponseNNN body, and Content_Range for a 200 or WWW_Authenticate for a 401. Callers
		/// reach the bodies through the Perform methods, since those properties are internal.
		/// </summary>
		public class GetImageResourcesResponses
        {
			/// <summary>
			/// Set only for a 200, from the Content-Range header; null for every other status.
			/// </summary>
			public string Content_Range { get; internal set; }
			/// <summary>
			/// Set only for a 401, from the WWW-Authenticate header, and set before the body is
			/// read, so it is present even when the body is null.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Filled only when the status is 200 and the body text was not null; otherwise it
            /// stays null.
            /// </summary>
            internal ImageResourcesDataContract Response200 { get; set; }
            /// <summary>
            /// Runs the handler only for status 200, passing Response200, which can still be null
            /// if the body came back null; a null handler is ignored rather than rejected.
            /// </summary>
            public void PerformIfResponseIs200(Action<ImageResourcesDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.OK) { return; }

                handler(Response200);
            }

            /// <summary>
            /// Each error body below is filled only for its own status code, because the resource
            /// method switches on a single status, so at most one ResponseNNN property is non-null
            /// after a call.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Matches 400 exactly; other 4xx codes never reach this handler.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }

                handler(Response400);
            }

            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Matches 500 only; other 5xx codes such as 503 fall to PerformDefault and
            /// PerformOnFailureResponse.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }

                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Matches 401; the header value for this case is in WWW_Authenticate, not in the body
            /// passed here.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Matches 410 (Gone) only.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }

                handler(Response410);
            }

            /// <summary>
            /// Treats the whole 2xx range as success: 200 and 206 pass, while 199, 304 and 400 do
            /// not. Because the test is numeric, it also covers statuses that have no dedicated
            /// handler.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Runs alongside the specific handlers, not instead of them: a 200 fires both this and
            /// PerformIfResponseIs200 if both are called. The handler gets the status code, not the
            /// body.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Exact complement of the success test, so for any status, non-null handlers fire in
            /// exactly one of the two methods; 3xx and unlisted codes land here.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Catch-all for statuses without a dedicated method: the five listed codes return
            /// early, so a 204 or 404 from this call reaches the handler. The list must match the
            /// PerformIfResponseIsNNN methods and the switch in GetImageResources, or a code would
            /// be handled twice or not at all.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) 
                {
                    return;
                }

                handler(StatusCode);
            }

			/// <summary>
			/// Set by the resource method as soon as the response arrives, before the body is read;
			/// it holds 0 until then. The public setter lets a caller change which Perform methods
			/// fire.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
        }

		 /// <summary>
		 /// Inputs for the single-item GET: Id goes into the path and is required, while Select and
		 /// RightsFilter become optional query parameters; no Range header is sent for this call.
		 /// </summary>
		 public class GetImageResourceRequestParameters
         {
            /// <summary>
            /// Required, since null makes GetUri throw; it is percent-encoded as a single path
            /// segment, so an id containing / stays inside that segment.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            /// Sent as the select query parameter; null omits it.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Sent as the rightsFilter query parameter; null omits it.
            /// </summary>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Same session-id check as the list call, then a check for Id; both run before
            /// CallAsync, so neither failure sends a request.
            /// </summary>
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "Reviewed. validated in caller.")]
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
	            if (sessionId == null)
	            {
		            throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
	            }

                var idValue = this.Id;
                
                // Only null is rejected; an empty Id passes and produces a path ending in a
                // trailing slash.
                if (idValue == null)
                {
		            throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                
                // Session id "s1" and Id "logo 1" give
                // /icws/s1/configuration/image-resources/logo%201.
                var path = String.Format(CultureInfo.InvariantCulture,
                    "/icws/{0}/configuration/image-resources/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(idValue));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Same scheme as the list version but with only select then rightsFilter; values "a"
            /// and "b" give "select=a&amp;rightsFilter=b".
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                
                var favoritesPropertySelect = this.Select;
                
                if (favoritesPropertySelect != null) 
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(favoritesPropertySelect));
				
                var favoritesPropertyRightsFilter = this.RightsFilter;
                
                if (favoritesPropertyRightsFilter != null) 
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(favoritesPropertyRightsFilter));
				
                // Strips the leading &, or returns string.Empty when neither property is set.
                return (queryString.Length > 0) ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }
            /// <summary>
            /// Only the CSRF token and cookie headers; this call has no Range.
            /// </summary>
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "Reviewed. validated in caller.")]
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
		        IDictionary<string, object> headers = new Dictionary<string, object>();
                
				var csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfTokenValue != null)
					headers["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;
					
				var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieValue != null)
					headers["Cookie"] = cookieValue;
					
				return headers;
			}
		}

		/// <summary>
		/// Result holder for the single-item GET. It adds 403 and 404 bodies to the list call's set
		/// and has no Content_Range.
		/// </summary>
		public class GetImageResourceResponses
        {
			/// <summary>
			/// Set only for a 401, from the WWW-Authenticate header.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Uses the single-item ImageResourceDataContract, unlike the list call's
            /// ImageResourcesDataContract; null unless the status is 200 and a body was read.
            /// </summary>
            internal ImageResourceDataContract Response200 { get; set; }
            public void PerformIfResponseIs200(Action<ImageResourceDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.OK) { return; }

                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }

                handler(Response400);
            }

            /// <summary>
            /// Filled from an ErrorDataContract body only for a 403.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Forbidden) { return; }

                handler(Response403);
            }

            /// <summary>
            /// Filled from an ErrorDataContract body only for a 404.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.NotFound) { return; }

                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }

                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }

                handler(Response410);
            }

            /// <summary>
            /// Same 2xx rule as the list holder: 200 to 299 counts as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                // Seven codes have dedicated handlers here, so a 204 or 409 from this call is what
                // reaches the default handler.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) 
                {
                    return;
                }

                handler(StatusCode);
            }

			public HttpStatusCode StatusCode { get; set; }
        }

		 /// <summary>
		 /// Inputs for the DELETE: only Id, required and placed in the path exactly as for the
		 /// single-item GET, so both calls address the same URI and differ only in HTTP method.
		 /// </summary>
		 public class DeleteImageResourceRequestParameters
         {
            public string Id { get; set; }

            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "Reviewed. validated in caller.")]
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
	            if (sessionId == null)
	            {
		            throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
	            }

                var idValue = this.Id;
                
                // As in the single-item GET, only null is rejected, and the exception is thrown
                // before any request is made.
                if (idValue == null)
                {
		            throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                
                var path = String.Format(CultureInfo.InvariantCulture,
                    "/icws/{0}/configuration/image-resources/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(idValue));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Always empty, so CreateUri receives string.Empty and the URI carries no query.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            /// <summary>
            /// Only the CSRF token and cookie headers, as for the single-item GET.
            /// </summary>
            [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", Justification = "Reviewed. validated in caller.")]
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
		        IDictionary<string, object> headers = new Dictionary<string, object>();
                
				var csrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfTokenValue != null)
					headers["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenValue;
					
				var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieValue != null)
					headers["Cookie"] = cookieValue;
					
				return headers;
			}
		}

		/// <summary>
		/// Result holder for the DELETE: success is a 204 with no body object, and error bodies
		/// exist for 400, 401, 403, 404, 410 and 500.
		/// </summary>
		public class DeleteImageResourceResponses
        {
			public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Takes a parameterless Action because the resource method reads no body for a 204, so
            /// there is nothing to pass.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.NoContent) { return; }

                handler();
            }

            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Forbidden) { return; }

                handler(Response403);
            }

            internal ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.NotFound) { return; }

                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }

                handler(Response500);
            }

            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }

                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }

                handler(Response410);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// 204 is in the list here and 200 is not, so a 200 from the delete call reaches the
            /// default handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) 
                {
                    return;
                }

                handler(StatusCode);
            }

			public HttpStatusCode StatusCode { get; set; }
        }

	    /// <summary>
	    /// Starts the list request. Argument checks and URI and header building run synchronously
	    /// and throw directly; the HTTP call and body handling run in a continuation whose result
	    /// is the filled GetImageResourcesResponses.
	    /// </summary>
	    public Task<GetImageResourcesResponses> GetImageResources(GetImageResourcesRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Captured by the continuation, which stores the integer status here for its switch;
            // -1 is only its value before a response arrives.
            var statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills and
                // returns this same object.
                var responses = new GetImageResourcesResponses();
                var webServiceUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET with a null body and the headers built above.
                var webServiceTask = _WebServiceUtility.CallAsync(webServiceUri, "GET", null, headerParameters);
                
                // CancellationToken.None means the continuation cannot be cancelled.
                // ExecuteSynchronously lets it run inline on the thread that completes the call.
                // TaskScheduler.Default keeps it off any ambient scheduler, so body reading and
                // JSON parsing happen on that thread.
                return webServiceTask.ContinueWith(t =>
                {
                     // A failed call is rethrown inside the continuation, so the returned task
                     // ends faulted too; a canceled call is not IsFaulted and instead throws when
                     // t.Result is read.
                     if (t.IsFaulted)
                     {
                         throw t.Exception ?? new Exception("Unable to execute web service call");
                     }
                     
                     var webServiceResponse = t.Result;
                     // Disposes the response when the block is left, including when CreateFromJson
                     // throws; all headers and the body are read inside the block first.
                     using (webServiceResponse)
                     {
                        // Recorded before the switch, so an unlisted status or a null body still
                        // leaves a usable StatusCode for the Perform methods.
                        responses.StatusCode = webServiceResponse.StatusCode;
                                 
                        statusCode = (int)webServiceResponse.StatusCode;
                        
                        // Only codes with a matching ResponseNNN property are parsed; any other
                        // status, such as 204 or 404 for this call, skips the switch and returns
                        // with just StatusCode set.
                        switch (statusCode)
                       {
                           case 200:
                               
                                    // Read before the body, and only in the 200 case.
                                    responses.Content_Range = webServiceResponse.GetHeader("Content-Range");
                                   
                                var response200 = webServiceResponse.ReadResponseAsString();
                                // With a null body, break leads to the shared return below with
                                // Response200 still null, so PerformIfResponseIs200 still fires
                                // but passes null.
                                if (response200 != null)
                                {
                                    // An exception from parsing escapes the continuation and ends
                                    // the returned task faulted instead of producing a response
                                    // object.
                                    var response200Deserialized = ImageResourcesDataContract.CreateFromJson(response200);
                                     responses.Response200 = response200Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 400:
                               
                                var response400 = webServiceResponse.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var response400Deserialized = ErrorDataContract.CreateFromJson(response400);
                                     responses.Response400 = response400Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 500:
                               
                                var response500 = webServiceResponse.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var response500Deserialized = ErrorDataContract.CreateFromJson(response500);
                                     responses.Response500 = response500Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 401:
                               
                                    // Read before the body, so the header is kept even when the
                                    // body is null.
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                   
                                var response401 = webServiceResponse.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var response401Deserialized = ErrorDataContract.CreateFromJson(response401);
                                     responses.Response401 = response401Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 410:
                               
                                var response410 = webServiceResponse.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var response410Deserialized = ErrorDataContract.CreateFromJson(response410);
                                     responses.Response410 = response410Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
						}
						                     
                        // Reached for unlisted codes and for listed codes whose body text was
                        // null.
                        return responses;
                     }
                    
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows unchanged with its stack trace; only exceptions from GetUri,
                // GetHeaderParameters or starting CallAsync pass through here, while those inside
                // the continuation surface only through the task.
                throw;
            }
        }

	    /// <summary>
	    /// Same flow as the list call, but with a switch over 200, 400, 403, 404, 500, 401 and 410
	    /// and no Content-Range header.
	    /// </summary>
	    public Task<GetImageResourceResponses> GetImageResource(GetImageResourceRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {
                var responses = new GetImageResourceResponses();
                var webServiceUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var webServiceTask = _WebServiceUtility.CallAsync(webServiceUri, "GET", null, headerParameters);
                
                return webServiceTask.ContinueWith(t =>
                {
                     if (t.IsFaulted)
                     {
                         throw t.Exception ?? new Exception("Unable to execute web service call");
                     }
                     
                     var webServiceResponse = t.Result;
                     using (webServiceResponse)
                     {
                        responses.StatusCode = webServiceResponse.StatusCode;
                                 
                        statusCode = (int)webServiceResponse.StatusCode;
                        
                        switch (statusCode)
                       {
                           case 200:
                               
                                var response200 = webServiceResponse.ReadResponseAsString();
                                if (response200 != null)
                                {
                                    // Parses into the single-item contract; a null body leaves
                                    // Response200 null and falls through to the shared return.
                                    var response200Deserialized = ImageResourceDataContract.CreateFromJson(response200);
                                     responses.Response200 = response200Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 400:
                               
                                var response400 = webServiceResponse.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var response400Deserialized = ErrorDataContract.CreateFromJson(response400);
                                     responses.Response400 = response400Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 403:
                               
                                var response403 = webServiceResponse.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    var response403Deserialized = ErrorDataContract.CreateFromJson(response403);
                                     responses.Response403 = response403Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 404:
                               
                                var response404 = webServiceResponse.ReadResponseAsString();
                                if (response404 != null)
                                {
                                    var response404Deserialized = ErrorDataContract.CreateFromJson(response404);
                                     responses.Response404 = response404Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 500:
                               
                                var response500 = webServiceResponse.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var response500Deserialized = ErrorDataContract.CreateFromJson(response500);
                                     responses.Response500 = response500Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 401:
                               
                                    // Captured before the body, as in the list call.
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                   
                                var response401 = webServiceResponse.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var response401Deserialized = ErrorDataContract.CreateFromJson(response401);
                                     responses.Response401 = response401Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 410:
                               
                                var response410 = webServiceResponse.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var response410Deserialized = ErrorDataContract.CreateFromJson(response410);
                                     responses.Response410 = response410Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
						}
						                     
                        // Reached for unlisted codes such as 204 and for known codes whose body
                        // was null.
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
	    /// Same flow with DELETE. 204 is not in the switch, so a successful delete returns with
	    /// only StatusCode set, which is all PerformIfResponseIs204 checks.
	    /// </summary>
	    public Task<DeleteImageResourceResponses> DeleteImageResource(DeleteImageResourceRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {
                var responses = new DeleteImageResourceResponses();
                var webServiceUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE with a null body; headers as built by the delete parameters.
                var webServiceTask = _WebServiceUtility.CallAsync(webServiceUri, "DELETE", null, headerParameters);
                
                return webServiceTask.ContinueWith(t =>
                {
                     if (t.IsFaulted)
                     {
                         throw t.Exception ?? new Exception("Unable to execute web service call");
                     }
                     
                     var webServiceResponse = t.Result;
                     using (webServiceResponse)
                     {
                        responses.StatusCode = webServiceResponse.StatusCode;
                                 
                        statusCode = (int)webServiceResponse.StatusCode;
                        
                        // There is no 200 or 204 case: a success status never has its body read
                        // here.
                        switch (statusCode)
                       {
                           case 403:
                               
                                var response403 = webServiceResponse.ReadResponseAsString();
                                if (response403 != null)
                                {
                                    var response403Deserialized = ErrorDataContract.CreateFromJson(response403);
                                     responses.Response403 = response403Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 404:
                               
                                var response404 = webServiceResponse.ReadResponseAsString();
                                if (response404 != null)
                                {
                                    var response404Deserialized = ErrorDataContract.CreateFromJson(response404);
                                     responses.Response404 = response404Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 500:
                               
                                var response500 = webServiceResponse.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var response500Deserialized = ErrorDataContract.CreateFromJson(response500);
                                     responses.Response500 = response500Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 400:
                               
                                var response400 = webServiceResponse.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var response400Deserialized = ErrorDataContract.CreateFromJson(response400);
                                     responses.Response400 = response400Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 401:
                               
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                   
                                var response401 = webServiceResponse.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var response401Deserialized = ErrorDataContract.CreateFromJson(response401);
                                     responses.Response401 = response401Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
                           case 410:
                               
                                var response410 = webServiceResponse.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var response410Deserialized = ErrorDataContract.CreateFromJson(response410);
                                     responses.Response410 = response410Deserialized;
                                    
                                    return responses;
                                }
                                                       break;
						}
						                     
                        // Final return for 204, other unlisted codes, and listed codes whose body
                        // text was null.
                        return responses;
                     }
                    
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
