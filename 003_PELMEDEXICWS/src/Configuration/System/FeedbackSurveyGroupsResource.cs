/*
 * Wraps two read-only GET calls for feedback survey groups, one for the collection and one for a
 * single group by id, both sent through a shared IWebServiceUtility. Each public method first asks
 * its nested request-parameter class to build the URI and a header dictionary from session values,
 * then calls CallAsync. A continuation maps the HTTP status code onto a nested responses object
 * and parses the JSON body into the slot for that code. Callers read the result through the
 * Perform methods, which dispatch on StatusCode. A missing argument or session id throws before
 * any request is sent, while call failures surface through the returned task.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.System
{
	/// <summary>
	/// Allows access to Feedback Survey Groups
	/// </summary>
	public class FeedbackSurveyGroupsResource : IResource
	{
	     /// <summary>
         /// Constructor
         /// </summary>
	     public FeedbackSurveyGroupsResource(IWebServiceUtility webServiceUtility)
         {
             // Both operations use this one utility for session lookups, URI building and the HTTP
             // call. It is not null-checked here, so a null would fail on the first request
             // instead.
             _WebServiceUtility = webServiceUtility;
         }
		
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Gets Feedback Survey Groups
		/// </summary>
		public Task<GetFeedbackSurveyGroupsResponses> GetFeedbackSurveyGroups(GetFeedbackSurveyGroupsRequestParameters requestParameters)
		{
			// The check runs before any task exists, so the caller gets the exception directly and
			// not through a faulted task.
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");
			
			// The responses object is created outside the continuation and captured by it; the
			// continuation fills it in and returns it as the task result.
			var responses = new GetFeedbackSurveyGroupsResponses();
			// With a single URI template this is fixed at 0, so the outer switch below always
			// takes case 0.
			const int _mostSpecificUriTemplate = 0;
			// Stays -1 until the continuation stores the real numeric code; the lambda captures
			// and assigns it.
			int statusCode = -1;
			try
			{
				// GetUri throws ArgumentException when the session holds no string sessionId.
				// Because this runs before CallAsync, the exception reaches the caller
				// synchronously.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// A GET request carries no body, hence the null content argument.
				var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
				// ExecuteSynchronously on TaskScheduler.Default lets the mapping run on the thread
				// that completes the call where possible, without capturing a synchronization
				// context.
				return task.ContinueWith(t =>
				{
					// Rethrowing the AggregateException inside the continuation faults the
					// returned task, which nests the original exception one level deeper.
					if (t.IsFaulted)
						throw t.Exception ?? new Exception("Unable to execute web service call");
					// Disposing ends the response after the body has been read and parsed, so
					// every branch must read the body before leaving this block.
					using(var webServiceResponse = t.Result)
					{
						// Set before any branching, so an unlisted code such as 416 still yields
						// an object with the right StatusCode and all data slots left null.
						responses.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int)webServiceResponse.StatusCode;
						
						switch(_mostSpecificUriTemplate)
						{
						case 0:
							switch(statusCode)
							{
							
							case 200:
								// The Content-Range header is read before the body, so it is kept
								// even when the body turns out to be null.
								responses.Content_Range = webServiceResponse.GetHeader("Content-Range");
								
								{
									var responseString = webServiceResponse.ReadResponseAsString();
									
									// A null body skips the parse, breaks out and returns
									// responses with Response200 still null, and
									// PerformIfResponseIs200 would then pass null to its handler.
									if(responseString != null)
									{
										var data = FeedbackSurveyGroupsDataContract.CreateFromJson(responseString);
										responses.Response200 = data;
										return responses;
									}
								}
								break;
							case 400:
								{
									var responseString = webServiceResponse.ReadResponseAsString();
									
									if(responseString != null)
									{
										// Every error status parses into the same
										// ErrorDataContract type, but each one is stored in its
										// own slot so that only the matching Perform method sees
										// it.
										var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										responses.Response400 = data;
										return responses;
									}
								}
								break;
							case 500:
								{
									var responseString = webServiceResponse.ReadResponseAsString();
									
									if(responseString != null)
									{
										var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										responses.Response500 = data;
										return responses;
									}
								}
								break;
							
							case 401:
								// Only the 401 branch captures the authentication-scheme header,
								// and it does so before reading the body.
								responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
								
								{
									var responseString = webServiceResponse.ReadResponseAsString();
									
									if(responseString != null)
									{
										var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										responses.Response401 = data;
										return responses;
									}
								}
								break;
							case 410:
								{
									var responseString = webServiceResponse.ReadResponseAsString();
									
									if(responseString != null)
									{
										var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										responses.Response410 = data;
										return responses;
									}
								}
								break;
							}
							break;
						}
						// Reached for status codes with no case and for listed codes whose body
						// was null.
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				// A bare throw rethrows the synchronous exceptions from GetUri or
				// GetHeaderParameters with their original stack trace.
				throw;
			}
		}

		/// <summary>
		/// Request Parameters for GetFeedbackSurveyGroups
		/// </summary>
		public class GetFeedbackSurveyGroupsRequestParameters
		{
		
			/// <summary>
			/// Range is sent as a header and not in the query string; see GetHeaderParameters.
			/// </summary>
			public RangeParameter Range { get; set; }

			/// <summary>
			/// Select, Where, OrderBy and RightsFilter each become a query parameter only when
			/// non-null; an empty string still adds the name with an empty value, such as
			/// "select=".
			/// </summary>
			public string Select { get; set; }

			public string Where { get; set; }

			public string OrderBy { get; set; }

			public string RightsFilter { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session id is taken from the utility's session state and not from these
				// properties, and it must be stored as a string or the request is refused.
				var sessionId_fromSessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
				if(sessionId_fromSessionParameter == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
			
				// Escaping the session id keeps reserved characters in it from changing the path;
				// invariant culture keeps the formatting independent of the thread locale.
				var uri = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/feedback-survey-groups", Uri.EscapeDataString(sessionId_fromSessionParameter));
				// The query string may be empty when no optional parameter is set; how the path
				// and query are joined is left to CreateUri.
				return webServiceUtility.CreateUri(uri, GetQueryString());
			}
			
			/// <summary>
			/// Every parameter is appended with a leading "&amp;". For example, Select "name" and
			/// OrderBy "id" give "&amp;select=name&amp;orderBy=id", which the trim below turns into
			/// "select=name&amp;orderBy=id".
			/// </summary>
			private string GetQueryString()
			{
				var queryString = new StringBuilder();
			
				var selectParameter = Select;
				if(selectParameter != null)
				{
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(selectParameter));
				}

				var whereParameter = Where;
				if(whereParameter != null)
				{
					queryString.AppendFormat("&where={0}", Uri.EscapeDataString(whereParameter));
				}

				var orderByParameter = OrderBy;
				if(orderByParameter != null)
				{
					queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByParameter));
				}

				var rightsFilterParameter = RightsFilter;
				if(rightsFilterParameter != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterParameter));
				}

				// Drops the first character, the leading "&" of the first appended parameter; with
				// nothing appended an empty string is returned.
				if(queryString.Length > 0) return queryString.ToString(1, queryString.Length - 1);
				return string.Empty;
			}
					
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var result = new Dictionary<string, object>();
				
				// The token and the cookie are both optional and are simply left out of the
				// headers when the session lacks them as strings.
				var PELMEDEX_ICWS_CSRF_Token_fromSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (PELMEDEX_ICWS_CSRF_Token_fromSessionParameter != null)
				{
					result["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token_fromSessionParameter;
				}

				var Cookie_fromSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (Cookie_fromSessionParameter != null)
				{
					result["Cookie"] = Cookie_fromSessionParameter;
				}
				
				var range = Range;
				if (range != null)
				{
					// The RangeParameter object itself is stored rather than a formatted string,
					// so turning it into a header value is left to CallAsync.
					result["Range"] = range;
				}

				return result;
			}
		}

		

		/// <summary>
		/// Responses for GetFeedbackSurveyGroups
		/// </summary>
		public class GetFeedbackSurveyGroupsResponses
		{
			/// <summary>
			/// StatusCode of response message
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }

			/// <summary>
			/// The format of the header value will be n-m/x where 
			/// n is the first record retrieved (zero-based), 
			/// m is the last record retrieved, and 
			/// x is the total count of records (starting from 0) 
			/// available in the collection.  
			/// If x is unknown, it may be represented by an asterisk. 
			/// If no records are retrieved, then the header will be in the 
			/// format * / x and the status code for the response will be 
			/// 416 Requested Range Not Satisfiable.
			/// </summary>
			public string Content_Range { get; internal set; }

			/// <summary>
			/// Specifies the allowed authentication scheme(s) if authorization fails.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			
			/// <summary>
			/// Filled only by the 200 branch of the continuation, and null for any other status or
			/// for an empty body.
			/// </summary>
			internal FeedbackSurveyGroupsDataContract Response200 { get; set; }
			
			/// <summary>
			/// PerformIfResponseIs200.
			/// </summary>
			public void PerformIfResponseIs200(Action<FeedbackSurveyGroupsDataContract> handler)
			{
				// A null handler is ignored, and the handler runs only when StatusCode is exactly
				// 200, so at most one of the code-specific Perform methods fires per response.
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.OK) return;
				handler(Response200);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			
			/// <summary>
			/// PerformIfResponseIs400.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
				handler(Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			
			/// <summary>
			/// PerformIfResponseIs500.
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			
			/// <summary>
			/// PerformIfResponseIs401.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			
			/// <summary>
			/// PerformIfResponseIs410.
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
				handler(Response410);
			}

			/// <summary>
			/// Success is the whole 2xx range, so 204 counts as success while 304 or 416 counts as
			/// failure.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var s = (int)statusCode;
				return s >= 200 && s < 300;
			}

			/// <summary>
			/// PerformOnSuccessResponse.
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
			/// PerformOnFailureResponse.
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
			/// PerformDefault.
			/// </summary>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				// The handler runs only for codes that have no dedicated Perform method. A 416
				// reply, for example, reaches PerformDefault and PerformOnFailureResponse, and no
				// PerformIfResponseIs method.
				if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone) return;
				handler(StatusCode);
			}
		}
		
		/// <summary>
		/// Gets a Feedback Survey Group. This method returns a copy of a Feedback Survey Group. To get a list of Feedback Survey Groups, call the GET feedback-survey-groups method.
		/// </summary>
		public Task<GetFeedbackSurveyGroupResponses> GetFeedbackSurveyGroup(GetFeedbackSurveyGroupRequestParameters requestParameters)
		{
			// Follows the same synchronous-validation and continuation pattern as
			// GetFeedbackSurveyGroups, but sends no Range header and adds cases for 403 and 404.
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");
			
			// Captured by the continuation below and returned as the task result once filled.
			var responses = new GetFeedbackSurveyGroupResponses();
			int statusCode = -1;
			try
			{
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// Any exception from GetUri, such as a missing sessionId or Id, is raised before
				// this call, so no request is sent.
				var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
				return task.ContinueWith(t =>
				{
					// As in the collection call, a faulted call rethrows its AggregateException so
					// the returned task faults.
					if (t.IsFaulted)
						throw t.Exception ?? new Exception("Unable to execute web service call");
					using(var webServiceResponse = t.Result)
					{
						// Stored first, so unlisted codes still come back with their status and
						// empty data slots.
						responses.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int)webServiceResponse.StatusCode;
						
						// A single template means the status code is switched on directly, with no
						// outer template switch.
						switch(statusCode)
						{
						
						case 200:
							{
								var responseString = webServiceResponse.ReadResponseAsString();
								
								if(responseString != null)
								{
									var data = FeedbackSurveyGroupDataContract.CreateFromJson(responseString);
									responses.Response200 = data;
									// A null body instead falls through to the final return with
									// Response200 still null.
									return responses;
								}
							}
							break;
						case 400:
							{
								var responseString = webServiceResponse.ReadResponseAsString();
								
								if(responseString != null)
								{
									var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
									responses.Response400 = data;
									return responses;
								}
							}
							break;
						case 403:
							{
								var responseString = webServiceResponse.ReadResponseAsString();
								
								if(responseString != null)
								{
									var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
									responses.Response403 = data;
									return responses;
								}
							}
							break;
						case 404:
							{
								var responseString = webServiceResponse.ReadResponseAsString();
								
								if(responseString != null)
								{
									var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
									responses.Response404 = data;
									return responses;
								}
							}
							break;
						case 500:
							{
								var responseString = webServiceResponse.ReadResponseAsString();
								
								if(responseString != null)
								{
									var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
									responses.Response500 = data;
									return responses;
								}
							}
							break;
						
						case 401:
							// As in the collection call, the authentication-scheme header is
							// captured only for 401.
							responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
							
							{
								var responseString = webServiceResponse.ReadResponseAsString();
								
								if(responseString != null)
								{
									var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
									responses.Response401 = data;
									return responses;
								}
							}
							break;
						case 410:
							{
								var responseString = webServiceResponse.ReadResponseAsString();
								
								if(responseString != null)
								{
									var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
									responses.Response410 = data;
									return responses;
								}
							}
							break;
						}
						// Reached for unlisted codes and for listed codes with a null body.
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				// A bare throw keeps the original stack trace of the synchronous validation
				// errors.
				throw;
			}
		}

		/// <summary>
		/// Request Parameters for GetFeedbackSurveyGroup
		/// </summary>
		public class GetFeedbackSurveyGroupRequestParameters
		{
		
			/// <summary>
			/// The ID of the Feedback Survey Group.
			/// </summary>
			public string Id { get; set; }

			/// <summary>
			/// List of comma-separated FeedbackSurveyGroupDataContract keys to include in the result.
			/// </summary>
			public string Select { get; set; }

			/// <summary>
			/// FeedbackSurveyRightsFilterDataContract members to filter in the result by rights as query filter criteria for this method.
			/// </summary>
			public string RightsFilter { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId_fromSessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
				if(sessionId_fromSessionParameter == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				// Id is required and placed in the path. Escaping turns an Id such as "a/b" into
				// the single segment "a%2Fb".
				var id = Id;
				if(id == null)
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
			
				var uri = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/feedback-survey-groups/{1}", Uri.EscapeDataString(sessionId_fromSessionParameter), Uri.EscapeDataString(id));
				return webServiceUtility.CreateUri(uri, GetQueryString());
			}
			
			/// <summary>
			/// Builds the query the same way as the collection request: each parameter gets a
			/// leading "&amp;", and the first one is trimmed off at the end.
			/// </summary>
			private string GetQueryString()
			{
				var queryString = new StringBuilder();
			
				var selectParameter = Select;
				if(selectParameter != null)
				{
					queryString.AppendFormat("&select={0}", Uri.EscapeDataString(selectParameter));
				}

				var rightsFilterParameter = RightsFilter;
				if(rightsFilterParameter != null)
				{
					queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterParameter));
				}

				if(queryString.Length > 0) return queryString.ToString(1, queryString.Length - 1);
				return string.Empty;
			}
					
			/// <summary>
			/// Only the CSRF token and the cookie are forwarded here, because a single group takes
			/// no Range header.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var result = new Dictionary<string, object>();
				
				var PELMEDEX_ICWS_CSRF_Token_fromSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (PELMEDEX_ICWS_CSRF_Token_fromSessionParameter != null)
				{
					result["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token_fromSessionParameter;
				}

				var Cookie_fromSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (Cookie_fromSessionParameter != null)
				{
					result["Cookie"] = Cookie_fromSessionParameter;
				}
				
				return result;
			}
		}

		

		/// <summary>
		/// Responses for GetFeedbackSurveyGroup
		/// </summary>
		public class GetFeedbackSurveyGroupResponses
		{
			/// <summary>
			/// StatusCode of response message
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }

			/// <summary>
			/// Indicates the authentication scheme that should be used to access the requested entity.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			
			/// <summary>
			/// Null unless the reply was 200 with a non-null body.
			/// </summary>
			internal FeedbackSurveyGroupDataContract Response200 { get; set; }
			
			/// <summary>
			/// PerformIfResponseIs200.
			/// </summary>
			public void PerformIfResponseIs200(Action<FeedbackSurveyGroupDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.OK) return;
				handler(Response200);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			
			/// <summary>
			/// PerformIfResponseIs400.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
				handler(Response400);
			}

			/// <summary>
			/// Filled only for 403 replies that carried a body.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			
			/// <summary>
			/// PerformIfResponseIs403.
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) return;
				handler(Response403);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			
			/// <summary>
			/// PerformIfResponseIs404.
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.NotFound) return;
				handler(Response404);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			
			/// <summary>
			/// PerformIfResponseIs500.
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			
			/// <summary>
			/// PerformIfResponseIs401.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			
			/// <summary>
			/// PerformIfResponseIs410.
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
				handler(Response410);
			}

			/// <summary>
			/// A 2xx range check identical to the one in the collection responses.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var s = (int)statusCode;
				return s >= 200 && s < 300;
			}

			/// <summary>
			/// PerformOnSuccessResponse.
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
			/// PerformOnFailureResponse.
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
			/// PerformDefault.
			/// </summary>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				// The handler runs only for codes outside the seven that have their own Perform
				// method here.
				if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone) return;
				handler(StatusCode);
			}
		}
	}
}
