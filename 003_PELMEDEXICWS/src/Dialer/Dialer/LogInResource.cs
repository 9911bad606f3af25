using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Dialer;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer.Dialer
{
	
	/// <summary>
	/// Posts a log-in request to the dialer and turns the HTTP result into a LogInResponses object.
	/// </summary>
	public class LogInResource : IResource
	{
	
		private readonly IWebServiceUtility _WebServiceUtility;
		
		public LogInResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
		/// <summary>
		/// Both arguments are required; the returned task faults if the web call fails.
		/// </summary>
		public Task<LogInResponses> LogIn(LogInRequestParameters requestParameters, LogInParametersDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

			// Set inside the continuation after the method has returned, so it never affects the
			// returned value.
			int statusCode = -1;
			
			try
			{
				LogInResponses responses = new LogInResponses();
				// Throws at once, before any call is made, when the session has no string
				// sessionId.
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, @"POST", request.SerializeToJson(), headers);
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// Rethrows the AggregateException, so the returned task faults with the
						// call's error nested inside.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					
					IWebServiceResponse response = t.Result;
					// The response is disposed on every branch, so error bodies must be read
					// inside this block.
					using (response)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							case 400: // Method called with invalid parameters.
								{
									string responseJson = response.ReadResponseAsString();
									// An error status with no body still returns the status code,
									// and its error payload stays null.
									if (responseJson == null) return responses;
									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseJson);
									responses.Response400 = responseEntity;
									return responses;
								}
							case 403: // Switchover is required
								{
									string responseJson = response.ReadResponseAsString();
									if (responseJson == null) return responses;
									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseJson);
									responses.Response403 = responseEntity;
									return responses;
								}
							case 401: // Authentication is required
								{
									// The challenge header is kept before the body is read, so it
									// is kept even when the body is null.
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
									string responseJson = response.ReadResponseAsString();
									if (responseJson == null) return responses;
									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseJson);
									responses.Response401 = responseEntity;
									return responses;
								}
							case 410: // The dialer service does not support the requested ICWS version.
								{
									string responseJson = response.ReadResponseAsString();
									if (responseJson == null) return responses;
									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseJson);
									responses.Response410 = responseEntity;
									return responses;
								}
							case 500: // An unexpected error occurred.
								{
									string responseJson = response.ReadResponseAsString();
									if (responseJson == null) return responses;
									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseJson);
									responses.Response500 = responseEntity;
									return responses;
								}
							default:
								// 200 and any status without a case return only the status code.
								return responses; // Webservice completed but nothing to return
						}
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Builds the endpoint and headers from values held in the session, not from fields of this
		/// object.
		/// </summary>
		public class LogInRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string result_sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as string;
				if (result_sessionId == null)
				{
					throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
				}

				// The session id is escaped because it becomes a path segment; the invariant
				// culture keeps the formatting the same in every locale.
				string path = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/dialer/log-in", Uri.EscapeDataString(result_sessionId));
				
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
		
			private string GetQueryString()
			{
				return string.Empty;
			}
			
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> result = new Dictionary<string, object>();
				
				
				// The CSRF token and cookie are sent only when the session holds them as strings;
				// a missing value is simply left out.
				string result_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as string;
				if (result_PELMEDEX_ICWS_CSRF_Token != null)
				{
					result[@"PELMEDEX-ICWS-CSRF-Token"] = result_PELMEDEX_ICWS_CSRF_Token;
				}
				
				string result_Cookie = webServiceUtility.GetSessionParameter(@"Cookie") as string;
				if (result_Cookie != null)
				{
					result[@"Cookie"] = result_Cookie;
				}
				
				
				return result;
			}
		}
		
		/// <summary>
		/// Holds the status code and the error payload that goes with it; at most one ResponseNNN
		/// is filled in.
		/// </summary>
		public class LogInResponses
		{
			/// <summary>
			/// Gets or sets the status code of the response.
			/// </summary>
			
			public HttpStatusCode StatusCode
			{
				get;
				set;
			}
			
			/// <summary>
			/// Perform some action, specific to a specific type of response. Use the success code implied in the name of this method.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.OK) return;
				handler();
			}
			
			/// <summary>
			/// Perform some action, specific to a specific type of response. Use the local payload property for the response.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.BadRequest) return;
				// The handler can receive null if the server sent no body.
				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
			{
				get;
				set;
			}
			
			/// <summary>
			/// Perform some action, specific to a specific type of response. Use the local payload property for the response.
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Forbidden) return;
				handler(Response403);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403
			{
				get;
				set;
			}
			
			/// <summary>
			/// Perform some action, specific to a specific type of response. Use the local payload property for the response.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
			{
				get;
				set;
			}
			
			public string WWW_Authenticate
			{
				get;
				internal set;
			}
			
			/// <summary>
			/// Perform some action, specific to a specific type of response. Use the local payload property for the response.
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Gone) return;
				handler(Response410);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
			{
				get;
				set;
			}
			
			/// <summary>
			/// Perform some action, specific to a specific type of response. Use the local payload property for the response.
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
			{
				get;
				set;
			}
			
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int statusCodeValue = (int)statusCode;
				// Example: 204 counts as success, while 199 and 300 do not.
				return statusCodeValue >= 200 && statusCodeValue <= 299;
			}
			
			/// <summary>
			/// Perform some action if the status code is 2xx.
			/// </summary>
			/// <param name="handler">The Action to run</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}
			
			/// <summary>
			/// Perform some action if the status code is not 2xx.
			/// </summary>
			/// <param name="handler">The Action to run</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}
			
			/// <summary>
			/// Runs only for status codes with no dedicated PerformIfResponseIs method, e.g. 404 or
			/// 201.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (StatusCode == HttpStatusCode.OK) return;
				if (StatusCode == HttpStatusCode.BadRequest) return;
				if (StatusCode == HttpStatusCode.Forbidden) return;
				if (StatusCode == HttpStatusCode.Unauthorized) return;
				if (StatusCode == HttpStatusCode.Gone) return;
				if (StatusCode == HttpStatusCode.InternalServerError) return;
				handler(StatusCode);
			}
			
		}
	}
}
