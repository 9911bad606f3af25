/*
 * Wraps two GET calls to a session-scoped selection-rules resource: one lists rules, the other
 * fetches a single rule by id. Each call builds its URI and headers from a request-parameter
 * object, sends them through IWebServiceUtility.CallAsync, and then reads the status code in a
 * continuation. For each known status, the continuation parses the body into that status's slot on
 * a responses object. Callers then pick the outcome through the PerformIfResponseIsNNN,
 * PerformOnSuccessResponse, PerformOnFailureResponse and PerformDefault methods. The session id,
 * CSRF token and cookie are read from the utility's session parameters on every call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware
{
	public class SelectionRulesResource : IResource
	{
		/// <summary>
		/// Every URI, session parameter and HTTP call goes through this utility, so both request
		/// methods depend on its session state.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;
		
		public SelectionRulesResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
		public Task<GetSelectionRulesResponses> GetSelectionRules(GetSelectionRulesRequestParameters requestParameters)
		{
			// A null argument throws at once to the caller instead of faulting the returned task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			
			int statusCode = -1;
			try
			{
				var responses = new GetSelectionRulesResponses();
				
				// GetUri throws ArgumentException before any request is sent if the "sessionId"
				// session parameter is missing or is not a string; the catch below rethrows it
				// synchronously.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// A GET carries no body, so null is passed as the content argument.
				var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);				
				// ExecuteSynchronously lets the parsing run on the thread that completed the call
				// when possible, and CancellationToken.None means this continuation cannot be
				// cancelled separately from the call.
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// Throwing the AggregateException inside the continuation faults the
						// returned task, so its Exception holds the original AggregateException
						// nested inside a new one. A cancelled call task is not faulted; it passes
						// this check, and t.Result then throws.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					
					// The response is disposed as soon as the body has been read, so nothing may
					// use it after the continuation returns.
					using (var response = t.Result)
					{
						// StatusCode is recorded before the switch, so the Perform methods can
						// dispatch even for codes the switch does not parse.
						responses.StatusCode = response.StatusCode;
						
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							case 200:
							{
								// Content-Range is kept only on 200; for a ranged request it
								// describes which part of the list came back.
								responses.Content_Range = response.GetHeader("Content-Range");
								
								var responseContent = response.ReadResponseAsString();
								// A null body breaks out to the final return with Response200 left
								// null. PerformIfResponseIs200 then still calls its handler,
								// passing null.
								if (responseContent != null)
								{
									var responseDataContract = SelectionRulesDataContract.CreateFromJson(responseContent);
									responses.Response200 = responseDataContract;
									return responses;
								}
								break;
							}
							case 400:
							{
																
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);															
									responses.Response400 = responseDataContract;
									return responses;
								}
								break;
							}
							case 500:
							{
																
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);															
									responses.Response500 = responseDataContract;
									return responses;
								}
								break;
							}
							
							// On 401 the WWW-Authenticate header is also kept, so the caller can
							// see how the server asks for authentication.
							case 401:
							{
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);															
									responses.Response401 = responseDataContract;
									return responses;
								}
								break;
							}
							case 410:
							{
																
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);															
									responses.Response410 = responseDataContract;
									return responses;
								}
								break;
							}
							
						}
					}
					
					// Reached for unlisted status codes and for null bodies; only StatusCode, plus
					// any header already read, is set.
					return responses;
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				// A bare throw keeps the original stack trace for errors raised while building the
				// URI, headers or call task.
				throw;
			}
		}
		/// <summary>
		/// Same flow as GetSelectionRules, but for one rule addressed by id. No Content-Range is
		/// read, and 403 and 404 bodies are also parsed as error contracts.
		/// </summary>
		public Task<GetSelectionRuleResponses> GetSelectionRule(GetSelectionRuleRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			
			int statusCode = -1;
			try
			{
				var responses = new GetSelectionRuleResponses();
				
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);				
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
							case 200:
							{
								
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseDataContract = SelectionRuleDataContract.CreateFromJson(responseContent);
									responses.Response200 = responseDataContract;
									return responses;
								}
								break;
							}
							case 400:
							{
																
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);															
									responses.Response400 = responseDataContract;
									return responses;
								}
								break;
							}
							case 403:
							{
																
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									// 403 and 404 are parsed only by this single-rule call; for
									// the list call those codes reach PerformDefault instead.
									var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);															
									responses.Response403 = responseDataContract;
									return responses;
								}
								break;
							}
							case 404:
							{
																
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);															
									responses.Response404 = responseDataContract;
									return responses;
								}
								break;
							}
							case 500:
							{
																
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);															
									responses.Response500 = responseDataContract;
									return responses;
								}
								break;
							}
							
							case 401:
							{
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);															
									responses.Response401 = responseDataContract;
									return responses;
								}
								break;
							}
							case 410:
							{
																
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);															
									responses.Response410 = responseDataContract;
									return responses;
								}
								break;
							}
							
						}
					}
					
					return responses;
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Holds the list call's inputs. Select, Where, OrderBy and RightsFilter become
		/// query-string entries, while Range is sent as a header.
		/// </summary>
		public class GetSelectionRulesRequestParameters
		{
			/// <summary>
			/// Range is not put in the query string; GetHeaderParameters passes it through as the
			/// "Range" header value.
			/// </summary>
			public RangeParameter Range {get; set;}
			
			public string Select {get; set;}
			
			public string Where {get; set;}
			
			public string OrderBy {get; set;}
			
			public string RightsFilter {get; set;}
					
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				// The session id is escaped as a data string, so characters such as '/' cannot add
				// extra path segments.
				var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/selection-rules", Uri.EscapeDataString(sessionId));
				// The query string is passed without a leading separator and may be empty when no
				// filter is set.
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			private string GetQueryString()
			{
				// Each present parameter is appended with a leading '&', and the first character
				// is dropped at the end. For example, Select="id" and OrderBy="name" give
				// "&select=id&orderBy=name", which is returned as "select=id&orderBy=name". An
				// empty but non-null value still emits its key, as in "where=".
				var sb = new StringBuilder();
				if (Select != null)
				{
					sb.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
				}
				if (Where != null)
				{
					sb.AppendFormat("&where={0}", Uri.EscapeDataString(Where));
				}
				if (OrderBy != null)
				{
					sb.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));
				}
				if (RightsFilter != null)
				{
					sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
				}
				if (sb.Length > 0)
				{
					// Skips the leading '&' of the first entry; this is safe only because every
					// entry begins with '&'.
					return sb.ToString(1, sb.Length - 1);
				}
				return string.Empty;
			}
			
			/// <summary>
			/// Missing CSRF token or cookie session values are left out rather than raising an
			/// error; only sessionId is enforced, in GetUri.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				
				string pelmedex_icws_csrf_token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (pelmedex_icws_csrf_token != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_icws_csrf_token;
				}
				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}
				RangeParameter range = Range;
				// The RangeParameter object itself is stored, not a string, so turning it into
				// header text is up to the utility.
				if(range != null) headerParameters["Range"] = range;
				
				return headerParameters;
			}
		}
		
		/// <summary>
		/// After a call, only the slot that matches the received status is filled; the others stay
		/// null.
		/// </summary>
		public class GetSelectionRulesResponses
		{
			/// <summary>
			/// Set only on a 200 response, and only while the response carried a Content-Range
			/// header.
			/// </summary>
			public string Content_Range {get; internal set;}
			
			
			public string WWW_Authenticate {get; internal set;}
			
			/// <summary>
			/// Internal, so callers can read the parsed body only through PerformIfResponseIs200.
			/// </summary>
			internal SelectionRulesDataContract Response200 {get; set;}
			/// <summary>
			/// The handler runs whenever StatusCode is 200, even if the body was null and
			/// Response200 was never set. A null handler is ignored.
			/// </summary>
			public void PerformIfResponseIs200(Action<SelectionRulesDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				var statusCode = this.StatusCode;
				if (statusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				
				handler(Response200);
			}
			        
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {get; set;}
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				var statusCode = this.StatusCode;
				if (statusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				
				handler(Response400);
			}
			        
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {get; set;}
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				var statusCode = this.StatusCode;
				if (statusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				
				handler(Response500);
			}
			        
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {get; set;}
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				var statusCode = this.StatusCode;
				if (statusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				
				handler(Response401);
			}
			        
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {get; set;}
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				var statusCode = this.StatusCode;
				if (statusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				
				handler(Response410);
			}
						
			/// <summary>
			/// Treats the whole 2xx range as success. For example, 204 counts as success even
			/// though no body for it is parsed.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int statusCodeInt = (int)statusCode;
				return (statusCodeInt >= 200 && statusCodeInt < 300);
			}
			
			/// <summary>
			/// Exactly one of PerformOnSuccessResponse and PerformOnFailureResponse runs its
			/// handler for any status code, so callers may register both.
			/// </summary>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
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
			
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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
			/// Runs the handler only for status codes that have no PerformIfResponseIsNNN method
			/// here. For example, 404 on the list call goes to the default handler, while 400 does
			/// not.
			/// </summary>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				switch(StatusCode)
				{
					case global::System.Net.HttpStatusCode.OK:
					case global::System.Net.HttpStatusCode.BadRequest:
					
					case global::System.Net.HttpStatusCode.InternalServerError:
					
					case global::System.Net.HttpStatusCode.Unauthorized:
					
					case global::System.Net.HttpStatusCode.Gone:
					
						break;
					default:
						handler(StatusCode);
						break;
				}
			}

			/// <summary>
			/// The setter is public, so callers that change StatusCode also change which Perform
			/// method fires.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode {get; set;}
		}
		/// <summary>
		/// Holds the single-rule call's inputs. Id is required in the path, and Select and
		/// RightsFilter are optional query entries.
		/// </summary>
		public class GetSelectionRuleRequestParameters
		{
			public string Id {get; set;}
			
			public string Select {get; set;}
			
			public string RightsFilter {get; set;}
					
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				string id = Id;
				// Id is checked after sessionId, so when both are missing the exception names
				// sessionId.
				if (id == null) throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				// Both values are escaped; an Id of "a/b" becomes "a%2Fb" and stays one path
				// segment.
				var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/selection-rules/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			/// <summary>
			/// Uses the same leading-'&amp;' trimming as the list call. With only RightsFilter="x",
			/// the "&amp;rightsFilter=x" it builds is returned as "rightsFilter=x".
			/// </summary>
			private string GetQueryString()
			{
				var sb = new StringBuilder();
				if (Select != null)
				{
					sb.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
				}
				if (RightsFilter != null)
				{
					sb.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
				}
				if (sb.Length > 0)
				{
					return sb.ToString(1, sb.Length - 1);
				}
				return string.Empty;
			}
			
			/// <summary>
			/// Builds the same CSRF and cookie headers as the list call, but no Range header,
			/// because a single rule is not paged.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				
				string pelmedex_icws_csrf_token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (pelmedex_icws_csrf_token != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_icws_csrf_token;
				}
				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headerParameters["Cookie"] = cookie;
				}
				
				return headerParameters;
			}
		}
		
		/// <summary>
		/// Has the same dispatch rules as GetSelectionRulesResponses, plus 403 and 404 slots and no
		/// Content-Range.
		/// </summary>
		public class GetSelectionRuleResponses
		{
			
			public string WWW_Authenticate {get; internal set;}
			
			internal SelectionRuleDataContract Response200 {get; set;}
			/// <summary>
			/// If the 200 body was null, the handler receives null.
			/// </summary>
			public void PerformIfResponseIs200(Action<SelectionRuleDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				var statusCode = this.StatusCode;
				if (statusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				
				handler(Response200);
			}
			        
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {get; set;}
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				var statusCode = this.StatusCode;
				if (statusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				
				handler(Response400);
			}
			        
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 {get; set;}
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				var statusCode = this.StatusCode;
				if (statusCode != global::System.Net.HttpStatusCode.Forbidden)
				{
					return;
				}
				
				handler(Response403);
			}
			        
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 {get; set;}
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				var statusCode = this.StatusCode;
				if (statusCode != global::System.Net.HttpStatusCode.NotFound)
				{
					return;
				}
				
				handler(Response404);
			}
			        
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {get; set;}
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				var statusCode = this.StatusCode;
				if (statusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				
				handler(Response500);
			}
			        
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {get; set;}
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				var statusCode = this.StatusCode;
				if (statusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				
				handler(Response401);
			}
			        
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {get; set;}
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				var statusCode = this.StatusCode;
				if (statusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				
				handler(Response410);
			}
						
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int statusCodeInt = (int)statusCode;
				return (statusCodeInt >= 200 && statusCodeInt < 300);
			}
			
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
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
			
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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
			/// Any status outside the seven listed codes goes to the default handler. For example,
			/// 409 would fire it, while 404 would not.
			/// </summary>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				switch(StatusCode)
				{
					case global::System.Net.HttpStatusCode.OK:
					case global::System.Net.HttpStatusCode.BadRequest:
					case global::System.Net.HttpStatusCode.Forbidden:
					case global::System.Net.HttpStatusCode.NotFound:
					case global::System.Net.HttpStatusCode.InternalServerError:
					case global::System.Net.HttpStatusCode.Unauthorized:
					case global::System.Net.HttpStatusCode.Gone:
					
						break;
					default:
						handler(StatusCode);
						break;
				}
			}

			public global::System.Net.HttpStatusCode StatusCode {get; set;}
		}
	}
}
