namespace PELMEDEX.ICWS.Configuration.System
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Linq;
	using global::System.Text;
	using global::System.Threading;
	using global::System.Threading.Tasks;
	using global::System.Net;
	using global::System.Globalization;

	using PELMEDEX.WebServices.Core;
	using DC = PELMEDEX.ICWS.Common;

	///
	/// Manage configured feedback surveys.
	///
	public class FeedbackSurveysResource : IResource
	{
		/// <summary>
		/// Every URI, header set and call for both operations goes through this utility, including
		/// the session values.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		///
		/// Initializes a new instance of the <see cref="FeedbackSurveysResource" /> class.
		///
		/// <param name="webServiceUtility">Utility class for instantiating URIs, headers, and content bodies.</param>
		public FeedbackSurveysResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
		///
		/// Request the client's configured feedback surveys. (Need configuration:feedbackSurveys:read.)
		///
		/// <param name="requestParameters">The object containing all of the possible query string and header parameters for this request.</param>
		/// <returns><see cref="GetFeedbackSurveysResponses" /></returns>
		public Task<GetFeedbackSurveysResponses> GetFeedbackSurveys(GetFeedbackSurveysRequestParameters requestParameters)
		{
			// A null argument throws at once on the caller's thread rather than faulting the
			// returned task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			Int32 statusCode = -1;

			try
			{
				GetFeedbackSurveysResponses responses = new GetFeedbackSurveysResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

				var taskResponse = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

				// The continuation runs on the default scheduler, not on the caller's
				// synchronization context. ExecuteSynchronously lets it run inline on the thread
				// that completed the call. Because the token is CancellationToken.None, this
				// continuation is always scheduled once the call task finishes.
				return taskResponse.ContinueWith<GetFeedbackSurveysResponses>(t =>
				{
					if (t.IsFaulted)
					{
						// Rethrowing the AggregateException faults the returned task with it, so
						// callers see the transport error nested inside another
						// AggregateException.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					IWebServiceResponse response = t.Result;
					// The response is disposed when this block exits, so headers and body must be
					// read here, before any return.
					using (response)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (Int32)(response.StatusCode);
						switch (statusCode)
						{
							case 200:
							{
								// Content-Range is captured only for 200 responses. It stays null
								// for every other status.
								responses.Content_Range = response.GetHeader("Content-Range");
								var responseContent = response.ReadResponseAsString();
								// A null body leaves the matching payload property null. The
								// switch then falls through to the final return with only the
								// status code and headers set.
								if (responseContent != null)
								{
									var responseData = FeedbackSurveysDataContract.CreateFromJson(responseContent);
									responses.Response200 = responseData;
									return responses;
								}
								break;
							}
							case 400:
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseData = DC.ErrorDataContract.CreateFromJson(responseContent);
									responses.Response400 = responseData;
									return responses;
								}
								break;
							}
							case 401:
							{
								// The authentication header is read before the body so it is kept
								// even when the body is null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseData = DC.ErrorDataContract.CreateFromJson(responseContent);
									responses.Response401 = responseData;
									return responses;
								}
								break;
							}
							case 500:
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseData = DC.ErrorDataContract.CreateFromJson(responseContent);
									responses.Response500 = responseData;
									return responses;
								}
								break;
							}
							case 410:
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseData = DC.ErrorDataContract.CreateFromJson(responseContent);
									responses.Response410 = responseData;
									return responses;
								}
								break;
							}
						}
						
						// Status codes with no case here return an object holding only StatusCode.
						// PerformDefault, PerformOnSuccessResponse and PerformOnFailureResponse
						// are the only handlers that act on them.
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		///
		/// Request a specified configured feedback survey. (Need configuration:feedbackSurveys:read.)
		///
		/// <param name="requestParameters">The object containing all of the possible query string and header parameters for this request.</param>
		/// <returns><see cref="GetFeedbackSurveyResponses" /></returns>
		public Task<GetFeedbackSurveyResponses> GetFeedbackSurvey(GetFeedbackSurveyRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			Int32 statusCode = -1;

			try
			{
				GetFeedbackSurveyResponses responses = new GetFeedbackSurveyResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

				var taskResponse = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

				// The same scheduling as the list request applies: default scheduler, inline
				// continuation, no cancellation token.
				return taskResponse.ContinueWith<GetFeedbackSurveyResponses>(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					IWebServiceResponse response = t.Result;
					using (response)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (Int32)(response.StatusCode);
						switch (statusCode)
						{
							case 200:
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseData = FeedbackSurveyDataContract.CreateFromJson(responseContent);
									responses.Response200 = responseData;
									return responses;
								}
								break;
							}
							case 400:
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseData = DC.ErrorDataContract.CreateFromJson(responseContent);
									responses.Response400 = responseData;
									return responses;
								}
								break;
							}
							case 403:
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseData = DC.ErrorDataContract.CreateFromJson(responseContent);
									responses.Response403 = responseData;
									return responses;
								}
								break;
							}
							case 404:
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseData = DC.ErrorDataContract.CreateFromJson(responseContent);
									responses.Response404 = responseData;
									return responses;
								}
								break;
							}
							case 500:
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseData = DC.ErrorDataContract.CreateFromJson(responseContent);
									responses.Response500 = responseData;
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
									var responseData = DC.ErrorDataContract.CreateFromJson(responseContent);
									responses.Response401 = responseData;
									return responses;
								}
								break;
							}
							case 410:
							{
								var responseContent = response.ReadResponseAsString();
								if (responseContent != null)
								{
									var responseData = DC.ErrorDataContract.CreateFromJson(responseContent);
									responses.Response410 = responseData;
									return responses;
								}
								break;
							}
						}
						
						// Status codes with no case here return an object holding only StatusCode.
						// Only PerformDefault and the success/failure handlers react to them.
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
		/// A structure to help organize the parameters to the GetFeedbackSurveys method.
		/// </summary>
		public class GetFeedbackSurveysRequestParameters
		{
			/// <summary>
			/// Description: Paging range. Uses HTTP standard header.
			/// Required: false
			/// </summary>
			public RangeParameter Range { get; set; }
			/// <summary>
			/// Description: Properties to expand in the results.
			/// Required: false
			/// </summary>
			public String Select { get; set; }
			/// <summary>
			/// Description: Criteria for filtering results.
			/// Required: false
			/// </summary>
			public String Where { get; set; }
			/// <summary>
			/// Description: Properties by which to order the results.
			/// Required: false
			/// </summary>
			public String OrderBy { get; set; }
			/// <summary>
			/// Description: Filter results to what the authenticated user is authorized to perform.
			/// Required: false
			/// </summary>
			public String RightsFilter { get; set; }
			
			/// <summary>
			/// Gets the URI to the PELMEDEX.ICWS.Configuration.System.FeedbackSurveysResource.GetFeedbackSurveys web service operation.
			/// </summary>
			///
			/// <param name="webServiceUtility">Utility class for creating URIs, headers, and content bodies.</param>
			/// <returns>A System.Uri object.</returns>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// A missing or non-string session ID throws synchronously from the request method.
				// It is not reported through the task.
				String _sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
				if (_sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				// The session ID is escaped so it always stays a single path segment.
				var relativeUri = String.Format(CultureInfo.InvariantCulture,"/icws/{0}/configuration/feedback-surveys", Uri.EscapeDataString(_sessionId));
				
				var queryString = this.GetQueryString();
				
				return webServiceUtility.CreateUri(relativeUri, queryString);
			}
			
			private String GetQueryString()
			{
				StringBuilder queryStringBuilder = new StringBuilder();
				{
					var Select = this.Select;
					if (Select != null)
					{
						queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
					}
				}
				{
					var Where = this.Where;
					if (Where != null)
					{
						queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(Where));
					}
				}
				{
					var OrderBy = this.OrderBy;
					if (OrderBy != null)
					{
						queryStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));
					}
				}
				{
					var RightsFilter = this.RightsFilter;
					if (RightsFilter != null)
					{
						queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
					}
				}
				
				// Each parameter is appended with a leading '&', so the first character is dropped
				// here. For example, Select "a" and Where "b" build "&select=a&where=b", which
				// becomes "select=a&where=b". When no parameter is set, the result is the empty
				// string.
				if (queryStringBuilder.Length > 0)
					return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
				return String.Empty;
			}
			
			/// <summary>
			/// Gets the parameters that will be passed as header parameters to the PELMEDEX.ICWS.Configuration.System.FeedbackSurveysResource.GetFeedbackSurveys web service request.
			/// </summary>
			/// <param name="webServiceUtility">Utility class for creating URIs, headers, and content bodies.</param>
			/// <returns>A System.Collections.Generic.IDictionary of strings mapped to objects that contain the header parameters to be used in the web service request.</returns>
			internal IDictionary<String, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<String, object> headerParameters = new Dictionary<String, object>();
				
				// The CSRF token and the cookie are each sent only when the session holds a string
				// value for them. Otherwise that header is omitted.
				var pelmedexCsrfTokenParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
				if (pelmedexCsrfTokenParameter != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedexCsrfTokenParameter;
				}
				{
					var cookieHeaderParameter = webServiceUtility.GetSessionParameter("Cookie") as String;
					if (cookieHeaderParameter != null)
					{
						headerParameters["Cookie"] = cookieHeaderParameter;
					}
				}
				
				{
					var rangeHeaderParameter = this.Range;
					if (rangeHeaderParameter != null)
					{
						// The Range object is passed through unformatted. Turning it into the
						// header text is left to the utility.
						headerParameters["Range"] = rangeHeaderParameter;
					}
				}
				
				return headerParameters;
			}
		}
		
		/// <summary>
		/// This type holds the result of GetFeedbackSurveys. StatusCode is always set, and at most
		/// one ResponseNNN payload is filled, the one matching that code.
		/// </summary>
		public class GetFeedbackSurveysResponses
		{
			/// <summary>
			/// Description: Paging range. Uses HTTP standard header.
			/// </summary>
			public String Content_Range { get; internal set; }
			/// <summary>
			/// Description: Describes the authentication scheme required to access this resource.
			/// </summary>
			public String WWW_Authenticate { get; internal set; }
			




			/// <summary>
			/// The success payload
			/// HTTP Error Response Code: GetFeedbackSurveys.OK
			/// </summary>
			internal FeedbackSurveysDataContract Response200 { get; set; }
			
			/// <summary>
			/// The handler runs only for status 200 and receives null when the body was empty. A
			/// null handler is ignored.
			/// </summary>
			public void PerformIfResponseIs200(Action<FeedbackSurveysDataContract> handler)
			{
				if (handler == null)
					return;
				
				if (this.StatusCode != HttpStatusCode.OK)
					return;
				
				handler(this.Response200);
			}
			

			/// <summary>
			/// Bad Request
			/// HTTP Error Response Code: GetFeedbackSurveys.BadRequest
			/// </summary>
			internal DC.ErrorDataContract Response400 { get; set; }
			
			/// <summary>
			/// Like every PerformIfResponseIsNNN, this handler fires on the status code alone, so
			/// the payload it receives may be null.
			/// </summary>
			public void PerformIfResponseIs400(Action<DC.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				
				if (this.StatusCode != HttpStatusCode.BadRequest)
					return;
				
				handler(this.Response400);
			}
			

			/// <summary>
			/// An Internal Server Error
			/// HTTP Error Response Code: GetFeedbackSurveys.InternalServerError
			/// </summary>
			internal DC.ErrorDataContract Response500 { get; set; }
			
			public void PerformIfResponseIs500(Action<DC.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				
				if (this.StatusCode != HttpStatusCode.InternalServerError)
					return;
				
				handler(this.Response500);
			}
			

			/// <summary>
			/// Unauthorized
			/// HTTP Error Response Code: GetFeedbackSurveys.Unauthorized
			/// </summary>
			internal DC.ErrorDataContract Response401 { get; set; }
			
			public void PerformIfResponseIs401(Action<DC.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				
				if (this.StatusCode != HttpStatusCode.Unauthorized)
					return;
				
				handler(this.Response401);
			}
			

			/// <summary>
			/// Updates are no longer supported
			/// HTTP Error Response Code: GetFeedbackSurveys.Gone
			/// </summary>
			internal DC.ErrorDataContract Response410 { get; set; }
			
			public void PerformIfResponseIs410(Action<DC.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				
				if (this.StatusCode != HttpStatusCode.Gone)
					return;
				
				handler(this.Response410);
			}
			

			/// <summary>
			/// Any 2xx code counts as success. For example, 204 is a success and 301 is a failure.
			/// </summary>
			private Boolean IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var intStatusCode = (Int32)statusCode;
				return (intStatusCode >= 200) && (intStatusCode < 300);
			}

			/// <summary>
			/// This handler may fire together with PerformIfResponseIs200, since both match a 200
			/// status.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// This handler also fires for 400, 401, 410 and 500, alongside their specific
			/// handlers.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// This handler runs only for codes that have no PerformIfResponseIsNNN method on this
			/// type. The list here must match the cases in the switch above.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if ((this.StatusCode == HttpStatusCode.OK) ||
				    (this.StatusCode == HttpStatusCode.BadRequest) ||
				    (this.StatusCode == HttpStatusCode.InternalServerError) ||
				    (this.StatusCode == HttpStatusCode.Unauthorized) ||
				    (this.StatusCode == HttpStatusCode.Gone))
					return;
				
				handler(StatusCode);
			}
			
			/// <summary>
			/// This property is set first, for every response, even when the body cannot be read as
			/// a payload.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
		
		/// <summary>
		/// A structure to help organize the parameters to the GetFeedbackSurvey method.
		/// </summary>
		public class GetFeedbackSurveyRequestParameters
		{
			/// <summary>
			/// Description: The ID of the feedback survey.
			/// Required: true
			/// </summary>
			public String Id { get; set; }
			/// <summary>
			/// Description: Properties to expand in the results.
			/// Required: false
			/// </summary>
			public String Select { get; set; }
			/// <summary>
			/// Description: Filter results to what the authenticated user is authorized to perform.
			/// Required: false
			/// </summary>
			public String RightsFilter { get; set; }
			
			/// <summary>
			/// Gets the URI to the PELMEDEX.ICWS.Configuration.System.FeedbackSurveysResource.GetFeedbackSurvey web service operation.
			/// </summary>
			///
			/// <param name="webServiceUtility">Utility class for creating URIs, headers, and content bodies.</param>
			/// <returns>A System.Uri object.</returns>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				String _sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
				if (_sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// Id is required for the single-survey path. A null value throws before any
				// request is sent.
				String _id = this.Id;
				if (_id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}
				
				// Both segments are escaped so an ID such as "a/b" becomes "a%2Fb" and cannot
				// alter the path.
				var relativeUri = String.Format(CultureInfo.InvariantCulture,"/icws/{0}/configuration/feedback-surveys/{1}", Uri.EscapeDataString(_sessionId), Uri.EscapeDataString(_id));
				
				var queryString = this.GetQueryString();
				
				return webServiceUtility.CreateUri(relativeUri, queryString);
			}
			
			private String GetQueryString()
			{
				StringBuilder queryStringBuilder = new StringBuilder();
				{
					var Select = this.Select;
					if (Select != null)
					{
						queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
					}
				}
				{
					var RightsFilter = this.RightsFilter;
					if (RightsFilter != null)
					{
						queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
					}
				}
				
				// Drops the leading '&' left by the first appended parameter. For example,
				// "&select=x&rightsFilter=y" becomes "select=x&rightsFilter=y".
				if (queryStringBuilder.Length > 0)
					return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
				return String.Empty;
			}
			
			/// <summary>
			/// Gets the parameters that will be passed as header parameters to the PELMEDEX.ICWS.Configuration.System.FeedbackSurveysResource.GetFeedbackSurvey web service request.
			/// </summary>
			/// <param name="webServiceUtility">Utility class for creating URIs, headers, and content bodies.</param>
			/// <returns>A System.Collections.Generic.IDictionary of strings mapped to objects that contain the header parameters to be used in the web service request.</returns>
			internal IDictionary<String, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<String, object> headerParameters = new Dictionary<String, object>();
				
				var pelmedexCsrfTokenParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
				if (pelmedexCsrfTokenParameter != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = pelmedexCsrfTokenParameter;
				}
				{
					var cookieHeaderParameter = webServiceUtility.GetSessionParameter("Cookie") as String;
					if (cookieHeaderParameter != null)
					{
						headerParameters["Cookie"] = cookieHeaderParameter;
					}
				}
				
				return headerParameters;
			}
		}
		
		/// <summary>
		/// This type holds the result of GetFeedbackSurvey. StatusCode is always set, and at most
		/// one ResponseNNN payload is filled, the one matching that code.
		/// </summary>
		public class GetFeedbackSurveyResponses
		{
			/// <summary>
			/// Description: Describes the authentication scheme required to access this resource.
			/// </summary>
			public String WWW_Authenticate { get; internal set; }
			




			/// <summary>
			/// The success payload
			/// HTTP Error Response Code: GetFeedbackSurvey.OK
			/// </summary>
			internal FeedbackSurveyDataContract Response200 { get; set; }
			
			/// <summary>
			/// The handler runs only for status 200 and receives null when the body was empty. A
			/// null handler is ignored.
			/// </summary>
			public void PerformIfResponseIs200(Action<FeedbackSurveyDataContract> handler)
			{
				if (handler == null)
					return;
				
				if (this.StatusCode != HttpStatusCode.OK)
					return;
				
				handler(this.Response200);
			}
			

			/// <summary>
			/// The session is not authenticated.
			/// HTTP Error Response Code: GetFeedbackSurvey.BadRequest
			/// </summary>
			internal DC.ErrorDataContract Response400 { get; set; }
			
			public void PerformIfResponseIs400(Action<DC.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				
				if (this.StatusCode != HttpStatusCode.BadRequest)
					return;
				
				handler(this.Response400);
			}
			

			/// <summary>
			/// The user does not have rights to the object.
			/// HTTP Error Response Code: GetFeedbackSurvey.Forbidden
			/// </summary>
			internal DC.ErrorDataContract Response403 { get; set; }
			
			public void PerformIfResponseIs403(Action<DC.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				
				if (this.StatusCode != HttpStatusCode.Forbidden)
					return;
				
				handler(this.Response403);
			}
			

			/// <summary>
			/// The requested object could not be found.
			/// HTTP Error Response Code: GetFeedbackSurvey.NotFound
			/// </summary>
			internal DC.ErrorDataContract Response404 { get; set; }
			
			public void PerformIfResponseIs404(Action<DC.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				
				if (this.StatusCode != HttpStatusCode.NotFound)
					return;
				
				handler(this.Response404);
			}
			

			/// <summary>
			/// An Internal Server Error
			/// HTTP Error Response Code: GetFeedbackSurvey.InternalServerError
			/// </summary>
			internal DC.ErrorDataContract Response500 { get; set; }
			
			public void PerformIfResponseIs500(Action<DC.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				
				if (this.StatusCode != HttpStatusCode.InternalServerError)
					return;
				
				handler(this.Response500);
			}
			

			/// <summary>
			/// Unauthorized
			/// HTTP Error Response Code: GetFeedbackSurvey.Unauthorized
			/// </summary>
			internal DC.ErrorDataContract Response401 { get; set; }
			
			public void PerformIfResponseIs401(Action<DC.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				
				if (this.StatusCode != HttpStatusCode.Unauthorized)
					return;
				
				handler(this.Response401);
			}
			

			/// <summary>
			/// Updates are no longer supported
			/// HTTP Error Response Code: GetFeedbackSurvey.Gone
			/// </summary>
			internal DC.ErrorDataContract Response410 { get; set; }
			
			public void PerformIfResponseIs410(Action<DC.ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				
				if (this.StatusCode != HttpStatusCode.Gone)
					return;
				
				handler(this.Response410);
			}
			

			/// <summary>
			/// Only the range 200 to 299 counts as success. For example, 299 is a success and 300
			/// is a failure.
			/// </summary>
			private Boolean IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var intStatusCode = (Int32)statusCode;
				return (intStatusCode >= 200) && (intStatusCode < 300);
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(StatusCode);
				}
			}

			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// This handler runs only for codes without a specific handler. The list must stay in
			/// step with the switch in GetFeedbackSurvey.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if ((this.StatusCode == HttpStatusCode.OK) ||
				    (this.StatusCode == HttpStatusCode.BadRequest) ||
				    (this.StatusCode == HttpStatusCode.Forbidden) ||
				    (this.StatusCode == HttpStatusCode.NotFound) ||
				    (this.StatusCode == HttpStatusCode.InternalServerError) ||
				    (this.StatusCode == HttpStatusCode.Unauthorized) ||
				    (this.StatusCode == HttpStatusCode.Gone))
					return;
				
				handler(StatusCode);
			}
			
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
