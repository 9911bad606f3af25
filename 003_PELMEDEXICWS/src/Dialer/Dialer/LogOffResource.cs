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
	/// Posts a log-off request to the dialer and turns the HTTP result into a LogOffResponses
	/// object.
	/// </summary>
	public class LogOffResource : IResource
	{
	
		private readonly IWebServiceUtility _WebServiceUtility;
		
		public LogOffResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
		/// <summary>
		/// Both arguments must be non-null; failures in the web call surface as a faulted task.
		/// </summary>
		public Task<LogOffResponses> LogOff(LogOffRequestParameters requestParameters, LogOffParametersDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

			// Written inside the continuation only; the value returned does not depend on it.
			int statusCode = -1;
			
			try
			{
				LogOffResponses responses = new LogOffResponses();
				// Throws synchronously when the session has no string sessionId, before the
				// request is sent.
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, @"POST", request.SerializeToJson(), headers);
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// The continuation rethrows the task's AggregateException, so callers see
						// the error nested inside it.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					
					IWebServiceResponse response = t.Result;
					// Disposed after the switch; anything read from the body must happen inside
					// this block.
					using (response)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							case 403: // Switchover is required
								{
									string responseJson = response.ReadResponseAsString();
									// If there is no body, only the status code is set and the
									// payload stays null.
									if (responseJson == null) return responses;
									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseJson);
									responses.Response403 = responseEntity;
									return responses;
								}
							case 400: // Bad Request.
								{
									string responseJson = response.ReadResponseAsString();
									if (responseJson == null) return responses;
									PELMEDEX.ICWS.Common.ErrorDataContract responseEntity = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseJson);
									responses.Response400 = responseEntity;
									return responses;
								}
							case 401: // Authentication is required
								{
									// Stored before the body is read, so the header is kept even
									// when the body is null.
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
								// 200 and unhandled codes return the status code alone.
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
		/// The URI and headers come from the session store through the utility.
		/// </summary>
		public class LogOffRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string result_sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as string;
				if (result_sessionId == null)
				{
					throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
				}

				// Escaping keeps the session id from adding extra path segments; the invariant
				// culture makes the path independent of locale.
				string path = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/dialer/log-off", Uri.EscapeDataString(result_sessionId));
				
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
		
			private string GetQueryString()
			{
				return string.Empty;
			}
			
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> result = new Dictionary<string, object>();
				
				
				// Each header is added only when the session holds a string value for it.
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
		/// Holds the status code plus at most one error payload matching that code.
		/// </summary>
		public class LogOffResponses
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
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Forbidden) return;
				// The handler may receive null when the error response had no body.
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
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.BadRequest) return;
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
				// Example: 200 and 299 count as success, 300 does not.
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
			/// Runs only when the status code has no dedicated PerformIfResponseIs method.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (StatusCode == HttpStatusCode.OK) return;
				if (StatusCode == HttpStatusCode.Forbidden) return;
				if (StatusCode == HttpStatusCode.BadRequest) return;
				if (StatusCode == HttpStatusCode.Unauthorized) return;
				if (StatusCode == HttpStatusCode.Gone) return;
				if (StatusCode == HttpStatusCode.InternalServerError) return;
				handler(StatusCode);
			}
			
		}
	}
}
