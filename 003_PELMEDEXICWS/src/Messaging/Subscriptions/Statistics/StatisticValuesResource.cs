using System;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Net;
using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Statistics;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Statistics
{
	/// <summary>
	/// Wraps the statistic-values subscription endpoint of one session. PUT replaces the
	/// subscription list and DELETE clears it. Both calls take the session id, CSRF token and
	/// cookie from the web service utility's session parameters, not from their arguments.
	/// </summary>
	public class StatisticValuesResource: IResource
	{
		// The utility used to make the web service calls.
		private readonly IWebServiceUtility _WebServiceUtility;

		/**
		 * Constructor of the resource.
		 * @param[in]	webServiceUtility	The service utility used to make the web service calls.
		 */
		public StatisticValuesResource(IWebServiceUtility webServiceUtility)
		{
			// Stored without a null check. A null utility only fails later, on the first call to
			// GetUri.
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Create or update the current list of statistic value subscriptions on this ICWS session. Use to update what statistics event blocks with values for statistics should be sent.
		/// Request parameters:
		/// 
		/// statistic-value-subscription-data:  required.
		///   * comment: A collection of StatisticValueSubscription objects containing the statistic names and sessions for which statistics are requested.
		/// .
		///
		/// Supported response codes:
		///   200: OK
		///   400: Bad Request
		///   401: Unauthorized
		///   410: Gone
		///   500: Internal Server Error
		///     
		///
		/// </summary>
		///
		/// <param name="requestParameters"> 
		///        Parameters used to create the request for UpdateStatisticValueSubscription
		/// </param>
		/// 
		/// <returns> The web service response. </returns>
		///
		public Task<UpdateStatisticValueSubscriptionResponses> UpdateStatisticValueSubscription(UpdateStatisticValueSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Statistics.StatisticValueSubscriptionDataContract request)
		{
			// Check that requestParameters is not null.
			if(requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			
			// Check that request is not null.
			if(request == null)
			{
				throw new ArgumentNullException("request");
			}

			// Status code for the response.
			int statusCode = -1;

			try
			{
				UpdateStatisticValueSubscriptionResponses updateStatisticValueSubscriptionResponses = new UpdateStatisticValueSubscriptionResponses();
				// GetUri, GetHeaderParameters and SerializeToJson run before any task exists. A
				// missing sessionId therefore throws ArgumentException straight to the caller
				// instead of producing a faulted task.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);

				return task
					.ContinueWith(
						t =>
						{
							if(t.IsFaulted)
							{
								// t.Exception is an AggregateException. Throwing it inside the
								// continuation faults the returned task with a second
								// AggregateException around it. Callers unwrapping the error must
								// allow for that nesting.
								throw t.Exception ?? new Exception("Unable to execute web service call");
							}
							else
							{
								// If the call task was canceled rather than faulted, IsFaulted is
								// false and reading Result throws an AggregateException holding a
								// TaskCanceledException.
								var webResponse = t.Result;
								// The response is disposed when this block ends. The body and the
								// WWW-Authenticate header must be read inside it, and the
								// responses object keeps only copies of them.
								using(webResponse)
								{
									// StatusCode is set before the switch, so every outcome
									// carries it, including 200 and codes the switch does not
									// list.
									updateStatisticValueSubscriptionResponses.StatusCode = webResponse.StatusCode;
									statusCode = (int) webResponse.StatusCode;
								
									switch(statusCode)
									{
										case 400:
										{
											var jsonResponseString = webResponse.ReadResponseAsString();
											// With a null body the error property stays null and
											// control reaches the same return below. A matching
											// PerformIfResponseIs handler is still invoked, with
											// null.
											if (jsonResponseString != null)
											{
												PELMEDEX.ICWS.Common.ErrorDataContract deserialized = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponseString);
												updateStatisticValueSubscriptionResponses.Response400 = deserialized;
												return updateStatisticValueSubscriptionResponses;
											}
											break;
										}
										
										case 401:
										{
											// The header is taken before the body is read, and
											// only for 401.
											updateStatisticValueSubscriptionResponses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
											var jsonResponseString = webResponse.ReadResponseAsString();
											if (jsonResponseString != null)
											{
												PELMEDEX.ICWS.Common.ErrorDataContract deserialized = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponseString);
												updateStatisticValueSubscriptionResponses.Response401 = deserialized;
												return updateStatisticValueSubscriptionResponses;
											}
											break;
										}
										
										case 410:
										{
											var jsonResponseString = webResponse.ReadResponseAsString();
											if (jsonResponseString != null)
											{
												PELMEDEX.ICWS.Common.ErrorDataContract deserialized = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponseString);
												updateStatisticValueSubscriptionResponses.Response410 = deserialized;
												return updateStatisticValueSubscriptionResponses;
											}
											break;
										}
										
										case 500:
										{
											var jsonResponseString = webResponse.ReadResponseAsString();
											if (jsonResponseString != null)
											{
												PELMEDEX.ICWS.Common.ErrorDataContract deserialized = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponseString);
												updateStatisticValueSubscriptionResponses.Response500 = deserialized;
												return updateStatisticValueSubscriptionResponses;
											}
											break;
										}
										
									}
									
									// A 200, or any code with no case, returns with only
									// StatusCode set and every error property null.
									return updateStatisticValueSubscriptionResponses;
								}
							}
						},
						CancellationToken.None,
						TaskContinuationOptions.ExecuteSynchronously,
						TaskScheduler.Default);
			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Holds no values of its own. The URI and headers come entirely from the session
		/// parameters at call time.
		/// </summary>
		public class UpdateStatisticValueSubscriptionRequestParameters
		{
			
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionIdParameterValue = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionIdParameterValue == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				// The session id is escaped as one path segment, so "a/b" becomes "a%2Fb" and
				// cannot add path levels. InvariantCulture keeps the format independent of the
				// thread's culture.
				var uriFormat = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/statistics/statistic-values",
					Uri.EscapeDataString(sessionIdParameterValue));
			
				
				// Generates the uri from the format, and sets query string from properties marked to be parameters.
				return webServiceUtility.CreateUri(
					uriFormat,
					GetQueryString());
			}
			
			// Returns the query string composed of properties marked as parameters.
			private string GetQueryString()
			{
				// This endpoint takes no query parameters, so the query string is always empty.
				return String.Empty;
			}
			
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var requestHeaders = new Dictionary<string, object>();
				// Each header is added only when its session parameter exists as a string. A value
				// of another type is dropped silently.
				var csrftokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if(csrftokenValue != null)
				{
					requestHeaders["PELMEDEX-ICWS-CSRF-Token"] = csrftokenValue;
				}
				var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
				if(cookieValue != null)
				{
					requestHeaders["Cookie"] = cookieValue;
				}
				return requestHeaders;
			}
		}
		
		/// <summary>
		/// Result of the PUT. Each PerformIf method runs its handler only for its own code. The
		/// success, failure and default methods overlap with them, so one response can fire several
		/// handlers.
		/// </summary>
		public class UpdateStatisticValueSubscriptionResponses
		{
			///
			/// Headers.
			/// 
			public string WWW_Authenticate
			{
				get;
				internal set;
			}			
		
			///
        	/// Response is 200
        	///
        	public void PerformIfResponseIs200(Action handler)
        	{
				// If we do not have a handler, then there is nothing to do.
				if(handler == null)
				{
					return;
				}
				
				// If the response status code is not 200 then we are done.
				if(StatusCode != HttpStatusCode.OK)
				{
					return;
				}
				
				// Invoke the handler.
				handler();
			}        
			/// <summary>
			/// Set only when the status is 400 and the body was not null.
			/// </summary>
			internal ErrorDataContract Response400
			{
				get;
				set;
			}
			
			///
        	/// Response is 400
        	///
        	public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
        	{
				// If we do not have a handler, then there is nothing to do.
				if(handler == null)
				{
					return;
				}
				
				// If the response status code is not 400 then we are done.
				if(StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
				
				// Invoke the handler.
				handler(Response400);
			}
			internal ErrorDataContract Response401
			{
				get;
				set;
			}
			
			///
        	/// Response is 401
        	///
        	public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
        	{
				// If we do not have a handler, then there is nothing to do.
				if(handler == null)
				{
					return;
				}
				
				// If the response status code is not 401 then we are done.
				if(StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
				
				// Invoke the handler.
				handler(Response401);
			}
			internal ErrorDataContract Response410
			{
				get;
				set;
			}
			
			///
        	/// Response is 410
        	///
        	public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
        	{
				// If we do not have a handler, then there is nothing to do.
				if(handler == null)
				{
					return;
				}
				
				// If the response status code is not 410 then we are done.
				if(StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
				
				// Invoke the handler.
				handler(Response410);
			}
			internal ErrorDataContract Response500
			{
				get;
				set;
			}
			
			///
        	/// Response is 500
        	///
        	public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
        	{
				// If we do not have a handler, then there is nothing to do.
				if(handler == null)
				{
					return;
				}
				
				// If the response status code is not 500 then we are done.
				if(StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
				
				// Invoke the handler.
				handler(Response500);
			}

		    ///
			/// Determine whether the HTTP status code is a 2xx.
			///
			bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeValue = (int) statusCode;
				// The range is half-open: 200 and 299 count as success, 300 does not.
				return statusCodeValue >= 200 && statusCodeValue < 300;
			}

			///
			/// Response is 2xx.
			///
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				// If no handler then no work to do.
				if(handler == null)
				{
					return;
				}

				// Invoke the handler if the status code is a 2xx.
				if(IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			///
			/// Response is not 2xx.
			///
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				// If no handler then no work to do.
				if(handler == null)
				{
					return;
				}

				// Invoke the handler if the status code is not a 2xx.
				if(!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			///
			/// Default.
			///
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				// If no handler then no work to do.
				if(handler == null)
				{
					return;
				}

				// If the previous handlers have been invoked then done.
				var isPrevHandled =
					StatusCode == HttpStatusCode.OK || 
					StatusCode == HttpStatusCode.BadRequest || 
					StatusCode == HttpStatusCode.Unauthorized || 
					StatusCode == HttpStatusCode.Gone || 
					StatusCode == HttpStatusCode.InternalServerError;

				// Invoke the handler.
				if(!isPrevHandled)
				{
					handler(StatusCode);
				}
			}

		    public HttpStatusCode StatusCode
		    {
			    get;
			    set;
		    }
		}	
		/// <summary>
		/// Clear the current list of statistic subscriptions on this ICWS session. Use to clear what statistics event blocks with values for statistics should be sent.
		///
		/// Supported response codes:
		///   204: No Content
		///   400: Bad Request
		///   401: Unauthorized
		///   410: Gone
		///   500: Internal Server Error
		///     
		///
		/// </summary>
		///
		/// <param name="requestParameters"> 
		///        Parameters used to create the request for DeleteStatisticValueSubscription
		/// </param>
		/// 
		/// <returns> The web service response. </returns>
		///
		public Task<DeleteStatisticValueSubscriptionResponses> DeleteStatisticValueSubscription(DeleteStatisticValueSubscriptionRequestParameters requestParameters)
		{
			// Check that requestParameters is not null.
			if(requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			

			// Status code for the response.
			int statusCode = -1;

			try
			{
				DeleteStatisticValueSubscriptionResponses deleteStatisticValueSubscriptionResponses = new DeleteStatisticValueSubscriptionResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// DELETE sends no body.
				var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headers);

				return task
					.ContinueWith(
						t =>
						{
							if(t.IsFaulted)
							{
								throw t.Exception ?? new Exception("Unable to execute web service call");
							}
							else
							{
								var webResponse = t.Result;
								using(webResponse)
								{
									deleteStatisticValueSubscriptionResponses.StatusCode = webResponse.StatusCode;
									statusCode = (int) webResponse.StatusCode;
								
									switch(statusCode)
									{
										case 400:
										{
											var jsonResponseString = webResponse.ReadResponseAsString();
											if (jsonResponseString != null)
											{
												PELMEDEX.ICWS.Common.ErrorDataContract deserialized = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponseString);
												deleteStatisticValueSubscriptionResponses.Response400 = deserialized;
												return deleteStatisticValueSubscriptionResponses;
											}
											break;
										}
										
										case 401:
										{
											deleteStatisticValueSubscriptionResponses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
											var jsonResponseString = webResponse.ReadResponseAsString();
											if (jsonResponseString != null)
											{
												PELMEDEX.ICWS.Common.ErrorDataContract deserialized = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponseString);
												deleteStatisticValueSubscriptionResponses.Response401 = deserialized;
												return deleteStatisticValueSubscriptionResponses;
											}
											break;
										}
										
										case 410:
										{
											var jsonResponseString = webResponse.ReadResponseAsString();
											if (jsonResponseString != null)
											{
												PELMEDEX.ICWS.Common.ErrorDataContract deserialized = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponseString);
												deleteStatisticValueSubscriptionResponses.Response410 = deserialized;
												return deleteStatisticValueSubscriptionResponses;
											}
											break;
										}
										
										case 500:
										{
											var jsonResponseString = webResponse.ReadResponseAsString();
											if (jsonResponseString != null)
											{
												PELMEDEX.ICWS.Common.ErrorDataContract deserialized = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponseString);
												deleteStatisticValueSubscriptionResponses.Response500 = deserialized;
												return deleteStatisticValueSubscriptionResponses;
											}
											break;
										}
										
									}
									
									return deleteStatisticValueSubscriptionResponses;
								}
							}
						},
						CancellationToken.None,
						TaskContinuationOptions.ExecuteSynchronously,
						TaskScheduler.Default);
			}
			catch(Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Same URI and headers as the PUT parameters. The two methods differ only in verb and
		/// body.
		/// </summary>
		public class DeleteStatisticValueSubscriptionRequestParameters
		{
			
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionIdParameterValue = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionIdParameterValue == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				var uriFormat = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/statistics/statistic-values",
					Uri.EscapeDataString(sessionIdParameterValue));
			
				
				// Generates the uri from the format, and sets query string from properties marked to be parameters.
				return webServiceUtility.CreateUri(
					uriFormat,
					GetQueryString());
			}
			
			// Returns the query string composed of properties marked as parameters.
			private string GetQueryString()
			{
				return String.Empty;
			}
			
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var requestHeaders = new Dictionary<string, object>();
				var csrftokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if(csrftokenValue != null)
				{
					requestHeaders["PELMEDEX-ICWS-CSRF-Token"] = csrftokenValue;
				}
				var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
				if(cookieValue != null)
				{
					requestHeaders["Cookie"] = cookieValue;
				}
				return requestHeaders;
			}
		}
		
		/// <summary>
		/// Result of the DELETE. Success here is 204, not 200, so PerformDefault treats a 200 as
		/// unhandled.
		/// </summary>
		public class DeleteStatisticValueSubscriptionResponses
		{
			///
			/// Headers.
			/// 
			public string WWW_Authenticate
			{
				get;
				internal set;
			}			
		
			///
        	/// Response is 204
        	///
        	public void PerformIfResponseIs204(Action handler)
        	{
				// If we do not have a handler, then there is nothing to do.
				if(handler == null)
				{
					return;
				}
				
				// If the response status code is not 204 then we are done.
				if(StatusCode != HttpStatusCode.NoContent)
				{
					return;
				}
				
				// Invoke the handler.
				handler();
			}        
			internal ErrorDataContract Response400
			{
				get;
				set;
			}
			
			///
        	/// Response is 400
        	///
        	public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
        	{
				// If we do not have a handler, then there is nothing to do.
				if(handler == null)
				{
					return;
				}
				
				// If the response status code is not 400 then we are done.
				if(StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
				
				// Invoke the handler.
				handler(Response400);
			}
			internal ErrorDataContract Response401
			{
				get;
				set;
			}
			
			///
        	/// Response is 401
        	///
        	public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
        	{
				// If we do not have a handler, then there is nothing to do.
				if(handler == null)
				{
					return;
				}
				
				// If the response status code is not 401 then we are done.
				if(StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
				
				// Invoke the handler.
				handler(Response401);
			}
			internal ErrorDataContract Response410
			{
				get;
				set;
			}
			
			///
        	/// Response is 410
        	///
        	public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
        	{
				// If we do not have a handler, then there is nothing to do.
				if(handler == null)
				{
					return;
				}
				
				// If the response status code is not 410 then we are done.
				if(StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
				
				// Invoke the handler.
				handler(Response410);
			}
			internal ErrorDataContract Response500
			{
				get;
				set;
			}
			
			///
        	/// Response is 500
        	///
        	public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
        	{
				// If we do not have a handler, then there is nothing to do.
				if(handler == null)
				{
					return;
				}
				
				// If the response status code is not 500 then we are done.
				if(StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
				
				// Invoke the handler.
				handler(Response500);
			}

		    ///
			/// Determine whether the HTTP status code is a 2xx.
			///
			bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeValue = (int) statusCode;
				return statusCodeValue >= 200 && statusCodeValue < 300;
			}

			///
			/// Response is 2xx.
			///
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				// If no handler then no work to do.
				if(handler == null)
				{
					return;
				}

				// Invoke the handler if the status code is a 2xx.
				if(IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			///
			/// Response is not 2xx.
			///
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				// If no handler then no work to do.
				if(handler == null)
				{
					return;
				}

				// Invoke the handler if the status code is not a 2xx.
				if(!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			///
			/// Default.
			///
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				// If no handler then no work to do.
				if(handler == null)
				{
					return;
				}

				// If the previous handlers have been invoked then done.
				var isPrevHandled =
					StatusCode == HttpStatusCode.NoContent || 
					StatusCode == HttpStatusCode.BadRequest || 
					StatusCode == HttpStatusCode.Unauthorized || 
					StatusCode == HttpStatusCode.Gone || 
					StatusCode == HttpStatusCode.InternalServerError;

				// Invoke the handler.
				if(!isPrevHandled)
				{
					handler(StatusCode);
				}
			}

		    public HttpStatusCode StatusCode
		    {
			    get;
			    set;
		    }
		}	
	}
}
