/*
 * Wraps two GET calls to a configuration web service: one lists interaction process automation
 * processes and one fetches a single process by id. Each call method asks a nested
 * request-parameters object for the URI and the headers. That object reads the session id, CSRF
 * token and cookie from the shared IWebServiceUtility. The method then sends the request through
 * CallAsync and, in a continuation, maps the HTTP status and JSON body onto a nested responses
 * object. Callers branch on that result through the PerformIfResponseIs, PerformOnSuccessResponse,
 * PerformOnFailureResponse and PerformDefault methods.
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

namespace PELMEDEX.ICWS.Configuration.System
{
	public class InteractionProcessAutomationProcessesResource : IResource
	{
		/// <summary>
		/// Shared by both calls: it supplies session parameters, builds the final URI and sends the
		/// request.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		public InteractionProcessAutomationProcessesResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Argument and session-id errors are thrown synchronously to the caller, because GetUri
		/// runs before any task exists. Transport failures and JSON parse errors surface through
		/// the returned task instead.
		/// </summary>
		public Task<GetInteractionProcessAutomationProcessesResponses> GetInteractionProcessAutomationProcesses(GetInteractionProcessAutomationProcessesRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			// Captured by the continuation and overwritten with the numeric response status before
			// the switch reads it.
			var statusCode = -1;

			try
			{
				var responses = new GetInteractionProcessAutomationProcessesResponses();

				// The URI and headers are built before CallAsync, so a missing session id fails
				// without sending anything.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

				// ExecuteSynchronously lets the mapping run on the thread that completes the call
				// where possible. CancellationToken.None means the mapping step itself cannot be
				// cancelled.
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// Rethrowing makes the returned task fault with the call's
						// AggregateException. A cancelled call is not faulted, so reading t.Result
						// below throws instead.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					var response = t.Result;

					try
					{
						// The status is stored before the switch. Codes without a case, such as
						// 404 here, still return a responses object carrying the code, and
						// PerformDefault can then act on it.
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;

						switch(statusCode)
						{
							case 200:
								// Content-Range is read before the body, so it is kept even when
								// the body is null. It reports the slice returned for a Range
								// request header.
								responses.Content_Range = response.GetHeader(@"Content-Range");
								{
									var entityString = response.ReadResponseAsString();
									// A null body falls through to break, and the result carries
									// the status with Response200 still null.
									// PerformIfResponseIs200 would then hand null to its handler.
									if (entityString != null)
									{
										var entity = InteractionProcessAutomationProcessesDataContract.CreateFromJson(entityString);
										responses.Response200 = entity;
										return responses;
									}
								}
								break;
							case 400:
								{
									var entityString = response.ReadResponseAsString();
									if (entityString != null)
									{
										var entity = ErrorDataContract.CreateFromJson(entityString);
										responses.Response400 = entity;
										return responses;
									}
								}
								break;
							case 401:
								responses.WWW_Authenticate = response.GetHeader(@"WWW-Authenticate");
								{
									var entityString = response.ReadResponseAsString();
									if (entityString != null)
									{
										var entity = ErrorDataContract.CreateFromJson(entityString);
										responses.Response401 = entity;
										return responses;
									}
								}
								break;
							case 410:
								{
									var entityString = response.ReadResponseAsString();
									if (entityString != null)
									{
										var entity = ErrorDataContract.CreateFromJson(entityString);
										responses.Response410 = entity;
										return responses;
									}
								}
								break;
							case 500:
								{
									var entityString = response.ReadResponseAsString();
									if (entityString != null)
									{
										var entity = ErrorDataContract.CreateFromJson(entityString);
										responses.Response500 = entity;
										return responses;
									}
								}
								break;
						}
						
						// Reached for unlisted status codes and for listed codes whose body was
						// null.
						return responses;
					}
					finally
					{
						// The response is disposed on every path, including when CreateFromJson
						// throws.
						if (response != null)
						{
							response.Dispose();
						}
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch(Exception)
			{
				// Rethrows unchanged, so synchronous failures such as a missing session id reach
				// the caller directly.
				throw;
			}
		}
		
		/// <summary>
		/// Same flow as the list call, with added cases for 403 and 404 and no Content-Range
		/// header.
		/// </summary>
		public Task<GetInteractionProcessAutomationProcessResponses> GetInteractionProcessAutomationProcess(GetInteractionProcessAutomationProcessRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			var statusCode = -1;

			try
			{
				var responses = new GetInteractionProcessAutomationProcessResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					var response = t.Result;

					try
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;

						switch(statusCode)
						{
							case 200:
								{
									var entityString = response.ReadResponseAsString();
									if (entityString != null)
									{
										var entity = InteractionProcessAutomationProcessDataContract.CreateFromJson(entityString);
										responses.Response200 = entity;
										return responses;
									}
								}
								break;
							case 400:
								{
									var entityString = response.ReadResponseAsString();
									if (entityString != null)
									{
										var entity = ErrorDataContract.CreateFromJson(entityString);
										responses.Response400 = entity;
										return responses;
									}
								}
								break;
							case 403:
								{
									var entityString = response.ReadResponseAsString();
									if (entityString != null)
									{
										var entity = ErrorDataContract.CreateFromJson(entityString);
										responses.Response403 = entity;
										return responses;
									}
								}
								break;
							case 404:
								{
									var entityString = response.ReadResponseAsString();
									if (entityString != null)
									{
										var entity = ErrorDataContract.CreateFromJson(entityString);
										responses.Response404 = entity;
										return responses;
									}
								}
								break;
							case 500:
								{
									var entityString = response.ReadResponseAsString();
									if (entityString != null)
									{
										var entity = ErrorDataContract.CreateFromJson(entityString);
										responses.Response500 = entity;
										return responses;
									}
								}
								break;
							// As in the list call, WWW-Authenticate is captured before the body,
							// so it survives a missing body.
							case 401:
								responses.WWW_Authenticate = response.GetHeader(@"WWW-Authenticate");
								{
									var entityString = response.ReadResponseAsString();
									if (entityString != null)
									{
										var entity = ErrorDataContract.CreateFromJson(entityString);
										responses.Response401 = entity;
										return responses;
									}
								}
								break;
							case 410:
								{
									var entityString = response.ReadResponseAsString();
									if (entityString != null)
									{
										var entity = ErrorDataContract.CreateFromJson(entityString);
										responses.Response410 = entity;
										return responses;
									}
								}
								break;
						}
						
						return responses;
					}
					finally
					{
						if (response != null)
						{
							response.Dispose();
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
		/// Inputs for the list call. Each property left null is omitted from the request entirely.
		/// </summary>
		public class GetInteractionProcessAutomationProcessesRequestParameters
		{
			/// <summary>
			/// Sent as a Range header rather than in the query string; the object is passed through
			/// unchanged in the header dictionary.
			/// </summary>
			public RangeParameter Range { get; set; }
			public string Select { get; set; }
			public string Where { get; set; }
			public string OrderBy { get; set; }
			public string RightsFilter { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
				}
				
				// Escaping keeps reserved characters in the session id from altering the path; for
				// example, a/b becomes a%2Fb.
				var relativePath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/configuration/interaction-process-automation-processes", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			}
			
			/// <summary>
			/// Every set parameter is appended with a leading ampersand, and the first character is
			/// dropped at the end. For example, Select=name with OrderBy=id builds
			/// "&amp;select=name&amp;orderBy=id" and returns "select=name&amp;orderBy=id". With
			/// nothing set, it returns an empty string.
			/// </summary>
			private string GetQueryString()
			{
				var queryString = new StringBuilder();
				
				
				var selectValue = Select;
				if (selectValue != null)
				{
					queryString.AppendFormat(@"&select={0}", Uri.EscapeDataString(selectValue));
				}

				var whereValue = Where;
				if (whereValue != null)
				{
					queryString.AppendFormat(@"&where={0}", Uri.EscapeDataString(whereValue));
				}

				var orderByValue = OrderBy;
				if (orderByValue != null)
				{
					queryString.AppendFormat(@"&orderBy={0}", Uri.EscapeDataString(orderByValue));
				}

				var rightsFilterValue = RightsFilter;
				if (rightsFilterValue != null)
				{
					queryString.AppendFormat(@"&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
				}

				// The length check keeps ToString(1, ...) from running on an empty builder.
				if (queryString.Length > 0)
				{
					return queryString.ToString(1, queryString.Length - 1);
				}

				return string.Empty;
			}
			
			/// <summary>
			/// The CSRF token and cookie come from the session. Each is added only when it is
			/// stored as a string, because the as cast turns any other type into null and skips it.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				
				var ININCSRFToken = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as string;
				if (ININCSRFToken != null)
				{
					headerParameters[@"PELMEDEX-ICWS-CSRF-Token"] = ININCSRFToken;
				}

				var cookie = webServiceUtility.GetSessionParameter(@"Cookie") as string;
				if (cookie != null)
				{
					headerParameters[@"Cookie"] = cookie;
				}

				var rangeValue = Range;
				if (rangeValue != null)
				{
					headerParameters[@"Range"] = rangeValue;
				}
				
				return headerParameters;
			}
		}
		
		/// <summary>
		/// Only the entity property matching StatusCode is ever set; the others stay null.
		/// </summary>
		public class GetInteractionProcessAutomationProcessesResponses
		{
			public string Content_Range { get; internal set; }
			public string WWW_Authenticate { get; internal set; }

			internal InteractionProcessAutomationProcessesDataContract Response200 { get; set; }

			/// <summary>
			/// A null handler is ignored. A handler may receive null when a 200 response had no
			/// body.
			/// </summary>
			public void PerformIfResponseIs200(Action<InteractionProcessAutomationProcessesDataContract> handler)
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

			internal ErrorDataContract Response400 { get; set; }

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

			internal ErrorDataContract Response500 { get; set; }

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

			internal ErrorDataContract Response401 { get; set; }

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

			internal ErrorDataContract Response410 { get; set; }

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
			/// Success means 200 through 299 inclusive; for example, 204 counts and 304 does not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeValue = (int) statusCode;
				return statusCodeValue >= 200 && statusCodeValue < 300;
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

			/// <summary>
			/// The complement of the success range, so 1xx and 3xx codes also count as failures
			/// here.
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
			/// Fires only for codes without a dedicated PerformIfResponseIs method. For example,
			/// 404 or 403 from the list call reaches the handler, while 200 or 401 does not.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This list must match the switch cases in
				// GetInteractionProcessAutomationProcesses, or a code would be handled twice or
				// not at all.
				if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}
			
			/// <summary>
			/// Written by the continuation before any entity is parsed; it is the only field every
			/// Perform method consults.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
		
		/// <summary>
		/// Inputs for the single-process call. Id is required and becomes a path segment.
		/// </summary>
		public class GetInteractionProcessAutomationProcessRequestParameters
		{
			public string Id { get; set; }
			public string Select { get; set; }
			public string RightsFilter { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
				}

				var id = Id;
				// A missing id is rejected here, before the request is sent, in the same
				// synchronous way as a missing session id.
				if (id == null)
				{
					throw new ArgumentException(@"Value for required parameter 'id' was missing or of the wrong type.", @"id");
				}
				
				// Both the session id and the id are escaped, so an id containing a slash stays
				// one segment instead of adding path levels.
				var relativePath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/configuration/interaction-process-automation-processes/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			}
			
			/// <summary>
			/// Uses the same leading-ampersand trimming as the list request; for example,
			/// RightsFilter=x alone yields "rightsFilter=x".
			/// </summary>
			private string GetQueryString()
			{
				var queryString = new StringBuilder();
				
				
				var selectValue = Select;
				if (selectValue != null)
				{
					queryString.AppendFormat(@"&select={0}", Uri.EscapeDataString(selectValue));
				}

				var rightsFilterValue = RightsFilter;
				if (rightsFilterValue != null)
				{
					queryString.AppendFormat(@"&rightsFilter={0}", Uri.EscapeDataString(rightsFilterValue));
				}

				if (queryString.Length > 0)
				{
					return queryString.ToString(1, queryString.Length - 1);
				}

				return string.Empty;
			}
			
			/// <summary>
			/// Same session headers as the list call, without a Range header, since a single
			/// process is not paged.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				
				var ININCSRFToken = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as string;
				if (ININCSRFToken != null)
				{
					headerParameters[@"PELMEDEX-ICWS-CSRF-Token"] = ININCSRFToken;
				}

				var cookie = webServiceUtility.GetSessionParameter(@"Cookie") as string;
				if (cookie != null)
				{
					headerParameters[@"Cookie"] = cookie;
				}

				return headerParameters;
			}
		}
		
		/// <summary>
		/// Mirrors the list responses class, adding 403 and 404 entities and dropping
		/// Content-Range.
		/// </summary>
		public class GetInteractionProcessAutomationProcessResponses
		{
			public string WWW_Authenticate { get; internal set; }

			internal InteractionProcessAutomationProcessDataContract Response200 { get; set; }

			public void PerformIfResponseIs200(Action<InteractionProcessAutomationProcessDataContract> handler)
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

			internal ErrorDataContract Response400 { get; set; }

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

			internal ErrorDataContract Response403 { get; set; }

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

			internal ErrorDataContract Response404 { get; set; }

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

			internal ErrorDataContract Response500 { get; set; }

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

			internal ErrorDataContract Response401 { get; set; }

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

			internal ErrorDataContract Response410 { get; set; }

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
				var statusCodeValue = (int) statusCode;
				return statusCodeValue >= 200 && statusCodeValue < 300;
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

				// These seven codes must stay in step with the switch in
				// GetInteractionProcessAutomationProcess.
				if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}
			
			/// <summary>
			/// Set by the continuation before the switch, so it is valid even when no entity was
			/// parsed.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
