/*
 * Builds, sends and decodes two GET requests for attendant operator profile configuration: one for
 * the whole list and one for a single profile by id. Each request-parameters class reads the
 * session id, CSRF token and cookie from the injected IWebServiceUtility. It turns them and its
 * own optional values into a URI and a header dictionary. The resource method sends these through
 * CallAsync, and a continuation copies the status code into a responses object, parsing a JSON
 * body into the property for that status. Callers then inspect the result through the
 * PerformIfResponseIs / PerformOnSuccess / PerformOnFailure / PerformDefault methods, which act
 * only when the stored StatusCode matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

using PELMEDEX.ICWS.Configuration.System;
using PELMEDEX.ICWS.Configuration;

#pragma warning disable 1591

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// Holds no state beyond the injected utility, which both request methods use for session
	/// values, URI building and the HTTP call itself.
	/// </summary>
	public class AttendantOperatorProfilesResource : IResource
	{
		readonly IWebServiceUtility _WebServiceUtility;

		public AttendantOperatorProfilesResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility; 
		}
		
		/// <summary>
		/// Options for the list request; every property is optional, and only the session id, read
		/// from the utility rather than from this object, is required.
		/// </summary>
		public class GetAttendantOperatorProfilesRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionIdObj = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionIdObj == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
				var sessionId = sessionIdObj;
				
				// Escaping keeps the session id inside one path segment; for example a value "a/b"
				// becomes "a%2Fb" instead of adding a path level.
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/attendant-operator-profiles", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			/// <summary>
			/// Appends each non-null option as "&amp;name=value" and then drops the first
			/// ampersand. For example, Select="id" and OrderBy="name" give
			/// "&amp;select=id&amp;orderBy=name", which becomes "select=id&amp;orderBy=name". An
			/// empty string is not skipped and yields "select=".
			/// </summary>
			string GetQueryString()
			{
				StringBuilder queryString = new StringBuilder();
				var select = Select;
				if (select != null)
				{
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
				
				// The length check matters because ToString(1, -1) on an empty builder would
				// throw; with no options set the query string is empty.
				return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
			}
			
			/// <summary>
			/// The CSRF token and cookie are added only when the session holds them as strings, so
			/// a missing value is left out rather than sent empty. Range is stored as its
			/// RangeParameter object, which is why the dictionary is object-valued.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				
				var yinICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (yinICWSCSRFToken != null)
				{
				
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = yinICWSCSRFToken;
				}
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
				
					headerParameters["Cookie"] = cookie;
				}
				var range = Range;
				if (range != null)
				{
				
					headerParameters["Range"] = range;
				}
				
				return headerParameters;
			}
			/// <summary>
			/// When set, it is sent as the Range header; a 200 reply then reports the served slice
			/// through Content_Range.
			/// </summary>
			public RangeParameter Range { get; set; }
			
			public string Select { get; set; }
			public string Where { get; set; }
			public string OrderBy { get; set; }
			public string RightsFilter { get; set; }
		}
		
		/// <summary>
		/// Only the ResponseNNN property that matches StatusCode is ever filled; all others stay
		/// null.
		/// </summary>
		public class GetAttendantOperatorProfilesResponses
		{
			/// <summary>
			/// Filled only for a 200 reply; null for every other status or when the server sends no
			/// such header.
			/// </summary>
			public string Content_Range { get; internal set; }
			public string WWW_Authenticate { get; internal set; }
			internal AttendantOperatorProfilesDataContract Response200 { get; set; }
			
			/// <summary>
			/// Does nothing when the handler is null or the status differs. Response200 can still
			/// be null here if the 200 reply had no readable body.
			/// </summary>
			public void PerformIfResponseIs200(Action<AttendantOperatorProfilesDataContract> handler)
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
			/// Treats 200 through 299 inclusive as success, so 204 counts and 300 does not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int val = (int)statusCode;
				return (val >= 200 && val < 300);
			}
			
			/// <summary>
			/// For a non-null handler, exactly one of this method and PerformOnFailureResponse runs
			/// for any given status.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
			}
			
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
			}
			
			/// <summary>
			/// Runs the handler only for statuses without a dedicated method here. For example, a
			/// 403 or 404 reaches the handler, while 400 does not.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }

				if (StatusCode == HttpStatusCode.OK) { return; }
				if (StatusCode == HttpStatusCode.BadRequest) { return; }
				if (StatusCode == HttpStatusCode.InternalServerError) { return; }
				if (StatusCode == HttpStatusCode.Unauthorized) { return; }
				if (StatusCode == HttpStatusCode.Gone) { return; }

				handler(StatusCode);
			}
			
			public HttpStatusCode StatusCode { get; set; }
		}
		/// <summary>
		/// Missing sessionId or null parameters throw synchronously, before any network call,
		/// because GetUri runs before CallAsync. Transport failures instead surface through the
		/// returned task.
		/// </summary>
		public Task<GetAttendantOperatorProfilesResponses> GetAttendantOperatorProfiles(GetAttendantOperatorProfilesRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			// Captured by the continuation and set there to the integer status that the switch
			// branches on.
			var statusCode = -1;
			try
			{
				var responses = new GetAttendantOperatorProfilesResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				// GET with no request body; the URI and headers are built entirely from the
				// parameter object and session values.
				var response = _WebServiceUtility.CallAsync(uri, "GET", null,  headerParameters);

				// The continuation runs inline where possible on the default scheduler and cannot
				// be cancelled. It is the only place the HTTP response is consumed.
				return response.ContinueWith(t =>
				{
					// Throwing the faulted task's AggregateException makes the returned task fault
					// with that exception nested inside another AggregateException. A cancelled
					// call task is not caught here; reading t.Result then throws instead.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					// The response is disposed when this block ends, so headers and body must be
					// read inside it.
					using (var httpWebResponse = t.Result)
					{
						responses.StatusCode = httpWebResponse.StatusCode;
						statusCode = (int)httpWebResponse.StatusCode;
						
						        		// For each listed status the body is read and parsed into
						        		// the matching property. If the body is null, break leads
						        		// to the final return with that property left null. Any
						        		// unlisted status returns with only StatusCode set, and
						        		// the body is never read.
						        		switch (statusCode)
        		{
        			// The Content-Range header is read before the body, so it is recorded even
        			// when the body turns out to be null.
        			case 200:
        			{
        				var value = httpWebResponse.GetHeader("Content-Range");
        				responses.Content_Range = value;
        			}
        			var responseText200 = httpWebResponse.ReadResponseAsString();
					if (responseText200 != null)
					{
						var response200 = AttendantOperatorProfilesDataContract.CreateFromJson(responseText200);
						responses.Response200 = response200;
						return responses;
					}
        			break;
        			case 400:
        			{
        			}
        			var responseText400 = httpWebResponse.ReadResponseAsString();
					if (responseText400 != null)
					{
						var response400 = ErrorDataContract.CreateFromJson(responseText400);
						responses.Response400 = response400;
						return responses;
					}
        			break;
        			case 500:
        			{
        			}
        			var responseText500 = httpWebResponse.ReadResponseAsString();
					if (responseText500 != null)
					{
						var response500 = ErrorDataContract.CreateFromJson(responseText500);
						responses.Response500 = response500;
						return responses;
					}
        			break;
        			// WWW-Authenticate is kept for the caller, since a 401 reply carries the
        			// challenge in that header.
        			case 401:
        			{
        				var value = httpWebResponse.GetHeader("WWW-Authenticate");
        				responses.WWW_Authenticate = value;
        			}
        			var responseText401 = httpWebResponse.ReadResponseAsString();
					if (responseText401 != null)
					{
						var response401 = ErrorDataContract.CreateFromJson(responseText401);
						responses.Response401 = response401;
						return responses;
					}
        			break;
        			case 410:
        			{
        			}
        			var responseText410 = httpWebResponse.ReadResponseAsString();
					if (responseText410 != null)
					{
						var response410 = ErrorDataContract.CreateFromJson(responseText410);
						responses.Response410 = response410;
						return responses;
					}
        			break;
        		}
        		// Reached for statuses the switch does not list and for listed ones whose body was
        		// null.
        		return responses;
        		
					}

				}
						, CancellationToken.None, 
							TaskContinuationOptions.ExecuteSynchronously,
							TaskScheduler.Default);
			}
			catch(Exception)
			{
				// Rethrows unchanged, so argument errors from GetUri reach the caller directly
				// rather than through the task.
				throw;
			}
			
		}

		/// <summary>
		/// Options for the single-profile request: Id is required, and only select and rightsFilter
		/// are supported as query options, with no Range header.
		/// </summary>
		public class GetAttendantOperatorProfileRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionIdObj = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionIdObj == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
				var sessionId = sessionIdObj;
				
				var idObj = Id;
				// Only null is rejected. An empty Id passes and produces a path ending in
				// "attendant-operator-profiles/".
				if (idObj == null) { throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id"); }
				var id = idObj;
				
				// Both values are escaped separately; for example an id "x y" becomes "x%20y" in
				// its own path segment.
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/attendant-operator-profiles/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			/// <summary>
			/// Uses the same "&amp;name=value" building and leading-ampersand trimming as the list
			/// request, limited to select and rightsFilter.
			/// </summary>
			string GetQueryString()
			{
				StringBuilder queryString = new StringBuilder();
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
				
				return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
			}
			
			/// <summary>
			/// Sends only the session-held CSRF token and cookie, each omitted when absent.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				
				var yinICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (yinICWSCSRFToken != null)
				{
				
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = yinICWSCSRFToken;
				}
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
				
					headerParameters["Cookie"] = cookie;
				}
				
				return headerParameters;
			}
			public string Id { get; set; }
			
			public string Select { get; set; }
			public string RightsFilter { get; set; }
		}
		
		/// <summary>
		/// Unlike the list responses, this adds dedicated 403 and 404 results and has no
		/// Content_Range.
		/// </summary>
		public class GetAttendantOperatorProfileResponses
		{
			public string WWW_Authenticate { get; internal set; }
			internal AttendantOperatorProfileDataContract Response200 { get; set; }
			
			public void PerformIfResponseIs200(Action<AttendantOperatorProfileDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.OK) { return; }
				// Response200 holds a single-profile contract, parsed from the body of a 200
				// reply.
				handler(Response200);
			}
			internal ErrorDataContract Response400 { get; set; }
			
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.BadRequest) { return; }
				handler(Response400);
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
				int val = (int)statusCode;
				return (val >= 200 && val < 300);
			}
			
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
			}
			
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
			}
			
			/// <summary>
			/// Seven statuses have dedicated handlers here, so the default handler runs only for
			/// the remaining ones, such as 204 or 409.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }

				if (StatusCode == HttpStatusCode.OK) { return; }
				if (StatusCode == HttpStatusCode.BadRequest) { return; }
				if (StatusCode == HttpStatusCode.Forbidden) { return; }
				if (StatusCode == HttpStatusCode.NotFound) { return; }
				if (StatusCode == HttpStatusCode.InternalServerError) { return; }
				if (StatusCode == HttpStatusCode.Unauthorized) { return; }
				if (StatusCode == HttpStatusCode.Gone) { return; }

				handler(StatusCode);
			}
			
			public HttpStatusCode StatusCode { get; set; }
		}
		/// <summary>
		/// Follows the same flow as the list method: validate, build the URI and headers, call,
		/// then decode the reply in a continuation.
		/// </summary>
		public Task<GetAttendantOperatorProfileResponses> GetAttendantOperatorProfile(GetAttendantOperatorProfileRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			var statusCode = -1;
			try
			{
				var responses = new GetAttendantOperatorProfileResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				var response = _WebServiceUtility.CallAsync(uri, "GET", null,  headerParameters);

				return response.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// Faults propagate as a nested AggregateException, the same way as in the
						// list request.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					using (var httpWebResponse = t.Result)
					{
						responses.StatusCode = httpWebResponse.StatusCode;
						statusCode = (int)httpWebResponse.StatusCode;
						
						        		// Handles 200, 400, 403, 404, 500, 401 and 410. A null
						        		// body leaves the matching property null, and any other
						        		// status returns with only StatusCode set.
						        		switch (statusCode)
        		{
        			// A 200 reply here reads no headers; only the body is parsed.
        			case 200:
        			{
        			}
        			var responseText200 = httpWebResponse.ReadResponseAsString();
					if (responseText200 != null)
					{
						var response200 = AttendantOperatorProfileDataContract.CreateFromJson(responseText200);
						responses.Response200 = response200;
						return responses;
					}
        			break;
        			case 400:
        			{
        			}
        			var responseText400 = httpWebResponse.ReadResponseAsString();
					if (responseText400 != null)
					{
						var response400 = ErrorDataContract.CreateFromJson(responseText400);
						responses.Response400 = response400;
						return responses;
					}
        			break;
        			case 403:
        			{
        			}
        			var responseText403 = httpWebResponse.ReadResponseAsString();
					if (responseText403 != null)
					{
						var response403 = ErrorDataContract.CreateFromJson(responseText403);
						responses.Response403 = response403;
						return responses;
					}
        			break;
        			case 404:
        			{
        			}
        			var responseText404 = httpWebResponse.ReadResponseAsString();
					if (responseText404 != null)
					{
						var response404 = ErrorDataContract.CreateFromJson(responseText404);
						responses.Response404 = response404;
						return responses;
					}
        			break;
        			case 500:
        			{
        			}
        			var responseText500 = httpWebResponse.ReadResponseAsString();
					if (responseText500 != null)
					{
						var response500 = ErrorDataContract.CreateFromJson(responseText500);
						responses.Response500 = response500;
						return responses;
					}
        			break;
        			case 401:
        			{
        				// Kept so the caller can see the authentication challenge that came with
        				// the 401.
        				var value = httpWebResponse.GetHeader("WWW-Authenticate");
        				responses.WWW_Authenticate = value;
        			}
        			var responseText401 = httpWebResponse.ReadResponseAsString();
					if (responseText401 != null)
					{
						var response401 = ErrorDataContract.CreateFromJson(responseText401);
						responses.Response401 = response401;
						return responses;
					}
        			break;
        			case 410:
        			{
        			}
        			var responseText410 = httpWebResponse.ReadResponseAsString();
					if (responseText410 != null)
					{
						var response410 = ErrorDataContract.CreateFromJson(responseText410);
						responses.Response410 = response410;
						return responses;
					}
        			break;
        		}
        		// Reached for unlisted statuses and for listed ones whose body was null.
        		return responses;
        		
					}

				}
						, CancellationToken.None, 
							TaskContinuationOptions.ExecuteSynchronously,
							TaskScheduler.Default);
			}
			catch(Exception)
			{
				throw;
			}
			
		}
	}
}
#pragma warning restore 1591
