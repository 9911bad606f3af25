/*
 * Wraps two GET endpoints of a session-scoped configuration API: one lists historical report
 * definitions and the other fetches one definition by id. Each call builds its URI from the
 * "sessionId" session parameter plus optional query options, and copies the CSRF token and cookie
 * session parameters into headers. The request goes out through the injected IWebServiceUtility. A
 * continuation then maps the HTTP status onto a typed response object that holds the JSON body
 * parsed for that status. Callers inspect the result through PerformIf… methods, which run a
 * handler only when the status matches, so the session parameters must be set on the utility
 * before any call.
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

namespace PELMEDEX.ICWS.Configuration.Reporting
{
	
	/// <summary>
	/// Stateless apart from the injected utility, which supplies session parameters, builds URIs
	/// and performs the HTTP call for both operations.
	/// </summary>
	public class HistoricalReportsResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		public HistoricalReportsResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
		/// <summary>
		/// getHistoricalReports description, Gets current version of available historical report definitions
		/// </summary>
		/// <op>GET /historical-reports</op>
		public Task<GetHistoricalReportsResponses> GetHistoricalReports(GetHistoricalReportsRequestParameters requestParameters)
		{
			// Argument checks and URI building run before any task exists. A null argument or a
			// missing sessionId is therefore thrown straight from this method rather than as a
			// faulted task.
			if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
			int statusCode = -1;
			try
			{
				// Created before the call and captured by the continuation, which fills in the
				// status, headers and parsed body.
				var responses = new GetHistoricalReportsResponses();
				// Throws ArgumentException when "sessionId" is absent or not a string, so no
				// request is sent.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// A GET carries no body, hence the null content argument.
				var call = _WebServiceUtility.CallAsync(uri, "GET", null, headerParams);
				// ExecuteSynchronously lets the mapping run on the thread that completes the call,
				// and TaskScheduler.Default avoids capturing the caller's context. No cancellation
				// token is passed, so the mapping cannot be cancelled on its own.
				return call.ContinueWith(t =>
				{
					// Rethrowing faults the returned task, so callers awaiting it see the
					// transport error instead of a response object.
					if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }
					var result = t.Result;
					// The raw result is disposed once the body and headers are read. Only the
					// parsed contract and header strings outlive this block.
					using(result)
					{
						responses.StatusCode = result.StatusCode;
						statusCode = (int) result.StatusCode;
						// Only the listed statuses get a parsed body. Any other code, for example
						// 403 or 404 here, falls to default with just StatusCode set.
						switch(statusCode)
						{
							case 200:
								// Content-Range is read only on 200, before the body. It pairs
								// with the Range header sent when Range is set.
								responses.Content_Range = result.GetHeader("Content-Range");
								
								string response200Content = result.ReadResponseAsString();
								// A null body returns early with Response200 left null.
								// PerformIfResponseIs200 still invokes its handler, passing null.
								if (response200Content == null) { return responses; }
								var response200 = HistoricalReportsDataContract.CreateFromJson(response200Content);
								responses.Response200 = response200;
								return responses;
							case 400:
								
								string response400Content = result.ReadResponseAsString();
								if (response400Content == null) { return responses; }
								var response400 = ErrorDataContract.CreateFromJson(response400Content);
								responses.Response400 = response400;
								return responses;
							case 401:
								// The WWW-Authenticate challenge header is captured only for 401
								// responses.
								responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
								
								string response401Content = result.ReadResponseAsString();
								if (response401Content == null) { return responses; }
								var response401 = ErrorDataContract.CreateFromJson(response401Content);
								responses.Response401 = response401;
								return responses;
							case 500:
								
								string response500Content = result.ReadResponseAsString();
								if (response500Content == null) { return responses; }
								var response500 = ErrorDataContract.CreateFromJson(response500Content);
								responses.Response500 = response500;
								return responses;
							case 410:
								
								string response410Content = result.ReadResponseAsString();
								if (response410Content == null) { return responses; }
								var response410 = ErrorDataContract.CreateFromJson(response410Content);
								responses.Response410 = response410;
								return responses;
							// Unlisted statuses return with no content parsed, and callers can
							// catch them with PerformDefault.
							default:
								return responses;
						}
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch(Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Inputs for the list call. Range travels as a header, while the four string options
		/// become query parameters.
		/// </summary>
		public class GetHistoricalReportsRequestParameters
		{
			/// <summary>
			/// Sent as the header object itself when non-null. Its serialization is left to the web
			/// service utility.
			/// </summary>
			public RangeParameter Range { get; set; }
			
			
			/// <summary>
			/// The fields to return, comma separated. Use "*" (default) to return all fields.
			/// </summary>
			public string Select { get; set; }
			
			
			/// <summary>
			/// Filter query operators and functions using RQL and Lucene query syntax
			/// </summary>
			public string Where { get; set; }
			
			
			/// <summary>
			/// Sort order SQL, e.g. 'property1 ASC/DESC, property2 ASC/DESC'
			/// </summary>
			public string OrderBy { get; set; }
			
			
			/// <summary>
			/// The rights filter to use when querying the collection.
			/// </summary>
			public string RightsFilter { get; set; }
			
			
			/// <summary>
			/// The escaped session id becomes the path segment before the configuration route. For
			/// example, "a/b" is inserted as "a%2Fb", so it stays one segment.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId_SessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId_SessionParameter == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var sessionId_Param = Uri.EscapeDataString(sessionId_SessionParameter);

				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/historical-reports", sessionId_Param);
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			/// <summary>
			/// Each non-null option is escaped and appended with a leading '&amp;' in the fixed
			/// order select, where, orderBy, rightsFilter. For example, Select="id,name" and
			/// OrderBy="name ASC" build "&amp;select=id%2Cname&amp;orderBy=name%20ASC". An empty
			/// string is still sent, as "select=".
			/// </summary>
			private string GetQueryString()
			{
				var sb = new StringBuilder();
				
				var select = Select;
				if (select != null)
				{
					sb.AppendFormat("&select={0}", Uri.EscapeDataString(select));
				}
				
				var where = Where;
				if (where != null)
				{
					sb.AppendFormat("&where={0}", Uri.EscapeDataString(where));
				}
				
				var orderBy = OrderBy;
				if (orderBy != null)
				{
					sb.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
				}
				
				var rightsFilter = RightsFilter;
				if (rightsFilter != null)
				{
					sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
				}
				
				// Drops the first '&', giving "select=id%2Cname&orderBy=name%20ASC" for the
				// example above. With no options set it yields an empty string.
				return sb.Length > 0 ? sb.ToString(1, sb.Length - 1) : string.Empty;
			}

			/// <summary>
			/// Each header is added only when its session parameter exists as a string. A value of
			/// another type is skipped by the 'as' cast instead of causing an error.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				var cSRF_Token_SessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (cSRF_Token_SessionParameter != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRF_Token_SessionParameter;
				}
				var cookie_SessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie_SessionParameter != null)
				{
					headerParameters["Cookie"] = cookie_SessionParameter;
				}
				var range = Range;
				if(range != null)
				{
					headerParameters["Range"] = range;
				}
				
				return headerParameters;
			}
		}
		/// <summary>
		/// Result of one list call. At most one ResponseNNN property is filled, chosen by
		/// StatusCode, and every handler dispatch keys off StatusCode rather than on whether a body
		/// was parsed.
		/// </summary>
		public class GetHistoricalReportsResponses
		{
			
			/// <summary>
			/// Set only for 200 responses. It stays null otherwise, including when the server omits
			/// the header.
			/// </summary>
			public string Content_Range { get; internal set; }
			
			/// <summary>
			/// Set only for 401 responses.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			
			
			/// <summary>
			/// Request succeeded.
			/// </summary>
			internal HistoricalReportsDataContract Response200 { get; set; }
			/// <summary>
			/// The handler runs on status alone, so it may receive null when the 200 body was
			/// missing.
			/// </summary>
			public void PerformIfResponseIs200(Action<HistoricalReportsDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.OK) { return; }
				handler(Response200);
			}
			
			
			/// <summary>
			/// Invalid request.
			/// </summary>
			internal ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.BadRequest) { return; }
				handler(Response400);
			}
			
			
			/// <summary>
			/// An unexpected error occurred
			/// </summary>
			internal ErrorDataContract Response500 { get; set; }
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.InternalServerError) { return; }
				handler(Response500);
			}
			
			
			/// <summary>
			/// Operation requires an authenticated session
			/// </summary>
			internal ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.Unauthorized) { return; }
				handler(Response401);
			}
			
			
			/// <summary>
			/// Session Timeout
			/// </summary>
			internal ErrorDataContract Response410 { get; set; }
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.Gone) { return; }
				handler(Response410);
			}
			
			/// <summary>
			/// Treats 200 to 299 as success: 204 counts as success, while 304 or 101 count as
			/// failure.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var intStatusCode = (int) statusCode;
				return intStatusCode >= 200 && intStatusCode < 300;
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
			}

			/// <summary>
			/// Covers every non-2xx status, including the ones that also have a specific PerformIf…
			/// handler, so both may fire for one response.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
			}

			/// <summary>
			/// Fires only for statuses the list mapping does not parse. The excluded set mirrors
			/// the switch cases, so adding a case there needs the same status added here.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) { return; }

				handler(StatusCode);
			}

			/// <summary>
			/// Remains at the enum default of 0 until the continuation assigns the received status.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }


		}
		
		/// <summary>
		/// getHistoricalReport description
		/// </summary>
		/// <op>GET /historical-reports/{id}?select&rightsFilter</op>
		public Task<GetHistoricalReportResponses> GetHistoricalReport(GetHistoricalReportRequestParameters requestParameters)
		{
			// As with the list call, these synchronous checks throw directly before any task is
			// created.
			if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
			int statusCode = -1;
			try
			{
				var responses = new GetHistoricalReportResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				// Only the CSRF token and cookie headers are sent, because this operation takes no
				// Range.
				var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var call = _WebServiceUtility.CallAsync(uri, "GET", null, headerParams);
				return call.ContinueWith(t =>
				{
					if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }
					var result = t.Result;
					using(result)
					{
						responses.StatusCode = result.StatusCode;
						statusCode = (int) result.StatusCode;
						// Beyond the statuses parsed for the list call, this mapping also parses
						// 403 and 404 bodies.
						switch(statusCode)
						{
							case 200:
								string response200Content = result.ReadResponseAsString();
								if (response200Content == null) { return responses; }
								// The 200 body is a single report definition, parsed into a
								// different contract from the list operation's.
								var response200 = HistoricalReportDataContract.CreateFromJson(response200Content);
								responses.Response200 = response200;
								return responses;
							case 400:
								
								string response400Content = result.ReadResponseAsString();
								if (response400Content == null) { return responses; }
								var response400 = ErrorDataContract.CreateFromJson(response400Content);
								responses.Response400 = response400;
								return responses;
							case 401:
								// As in the list call, the challenge header is captured only on
								// 401.
								responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
								
								string response401Content = result.ReadResponseAsString();
								if (response401Content == null) { return responses; }
								var response401 = ErrorDataContract.CreateFromJson(response401Content);
								responses.Response401 = response401;
								return responses;
							case 403:
								
								string response403Content = result.ReadResponseAsString();
								if (response403Content == null) { return responses; }
								var response403 = ErrorDataContract.CreateFromJson(response403Content);
								responses.Response403 = response403;
								return responses;
							case 404:
								
								string response404Content = result.ReadResponseAsString();
								if (response404Content == null) { return responses; }
								var response404 = ErrorDataContract.CreateFromJson(response404Content);
								responses.Response404 = response404;
								return responses;
							case 410:
								
								string response410Content = result.ReadResponseAsString();
								if (response410Content == null) { return responses; }
								var response410 = ErrorDataContract.CreateFromJson(response410Content);
								responses.Response410 = response410;
								return responses;
							case 500:
								
								string response500Content = result.ReadResponseAsString();
								if (response500Content == null) { return responses; }
								var response500 = ErrorDataContract.CreateFromJson(response500Content);
								responses.Response500 = response500;
								return responses;
							default:
								// Any status not listed above returns with only StatusCode set.
								return responses;
						}
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch(Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Inputs for the single-report call. Id is required, and Select and RightsFilter are
		/// optional query parameters.
		/// </summary>
		public class GetHistoricalReportRequestParameters
		{
			public string Id { get; set; }
			
			
			/// <summary>
			/// The fields to return, comma separated. Use "*" (default) to return all fields.
			/// </summary>
			public string Select { get; set; }
			
			
			/// <summary>
			/// The rights filter to use when querying the collection.
			/// </summary>
			public string RightsFilter { get; set; }
			
			
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId_SessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId_SessionParameter == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var sessionId_Param = Uri.EscapeDataString(sessionId_SessionParameter);

				var id = Id;
				// A null Id throws before any request. An empty Id is not rejected and leaves the
				// path ending in a slash.
				if (id == null) { throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id"); }
				// The id is escaped so characters such as '/' or '?' stay inside its own path
				// segment.
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/historical-reports/{1}", sessionId_Param, Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			/// <summary>
			/// Builds the query the same way as the list call, but only select and rightsFilter are
			/// supported.
			/// </summary>
			private string GetQueryString()
			{
				var sb = new StringBuilder();
				
				var select = Select;
				if (select != null)
				{
					sb.AppendFormat("&select={0}", Uri.EscapeDataString(select));
				}
				
				var rightsFilter = RightsFilter;
				if (rightsFilter != null)
				{
					sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
				}
				
				// Strips the leading '&' from the first appended option.
				return sb.Length > 0 ? sb.ToString(1, sb.Length - 1) : string.Empty;
			}

			/// <summary>
			/// Same session-derived headers as the list call, without any Range entry.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				var cSRF_Token_SessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (cSRF_Token_SessionParameter != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRF_Token_SessionParameter;
				}
				var cookie_SessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie_SessionParameter != null)
				{
					headerParameters["Cookie"] = cookie_SessionParameter;
				}
				
				return headerParameters;
			}
		}
		/// <summary>
		/// Result of one single-report call. Like the list result, exactly one status-specific body
		/// property is filled at most.
		/// </summary>
		public class GetHistoricalReportResponses
		{
			
			public string WWW_Authenticate { get; internal set; }
			
			
			/// <summary>
			/// Request succeeded.
			/// </summary>
			internal HistoricalReportDataContract Response200 { get; set; }
			/// <summary>
			/// Runs on a 200 status even if no body was parsed, passing null in that case.
			/// </summary>
			public void PerformIfResponseIs200(Action<HistoricalReportDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.OK) { return; }
				handler(Response200);
			}
			
			
			/// <summary>
			/// Invalid request.
			/// </summary>
			internal ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.BadRequest) { return; }
				handler(Response400);
			}
			
			
			/// <summary>
			/// Operation requires permissions.
			/// </summary>
			internal ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Specific to this operation: the list call never parses a 403 body.
			/// </summary>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.Forbidden) { return; }
				handler(Response403);
			}
			
			
			/// <summary>
			/// Not Found.
			/// </summary>
			internal ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Also specific to this operation. A 404 from the list call lands in that response's
			/// PerformDefault instead.
			/// </summary>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.NotFound) { return; }
				handler(Response404);
			}
			
			
			/// <summary>
			/// An unexpected error occurred
			/// </summary>
			internal ErrorDataContract Response500 { get; set; }
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.InternalServerError) { return; }
				handler(Response500);
			}
			
			
			/// <summary>
			/// Operation requires an authenticated session
			/// </summary>
			internal ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.Unauthorized) { return; }
				handler(Response401);
			}
			
			
			/// <summary>
			/// Session Timeout
			/// </summary>
			internal ErrorDataContract Response410 { get; set; }
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (StatusCode != HttpStatusCode.Gone) { return; }
				handler(Response410);
			}
			
			/// <summary>
			/// Same 2xx rule as the list response: values from 200 through 299 inclusive count as
			/// success.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var intStatusCode = (int) statusCode;
				return intStatusCode >= 200 && intStatusCode < 300;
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
			/// The excluded statuses match this operation's switch cases, including 403 and 404.
			/// Any other code, such as 409 or 503, reaches the handler.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) { return; }

				handler(StatusCode);
			}

			/// <summary>
			/// Zero until the continuation copies in the received status.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }


		}
	}
}
