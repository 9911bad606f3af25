using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.PhoneNumbers
{
	/// <summary>
	/// Resource operations for the QueryDetails resource.
	/// </summary>
	public class QueryDetailsResource : IResource
	{
		readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Creates a new QueryDetails resource using the given web service utility.
		/// </summary>
		public QueryDetailsResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Operation QueryPhoneNumberDetails.
		/// </summary>
		public Task<QueryPhoneNumberDetailsResponses> QueryPhoneNumberDetails(QueryPhoneNumberDetailsRequestParameters requestParameters, PhoneNumberDetailsQueryDataContract request)
		{
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");
			if (ReferenceEquals(request, null))
				throw new ArgumentNullException("request");

			var responses = new QueryPhoneNumberDetailsResponses();

			// Starts at -1 so it cannot match any case until the real status is copied in from the
			// response.
			int statusCode = -1;
			
			var requestUri = requestParameters.GetUri(_WebServiceUtility);
			var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
			// The body is serialized now, on the caller's thread, before the asynchronous call
			// starts.
			var webServiceTask = _WebServiceUtility.CallAsync(requestUri, "POST", request.SerializeToJson(), requestHeaders);

			return webServiceTask.ContinueWith(webServiceTaskResult =>
				{
					// Rethrows the whole AggregateException from the call so callers see the
					// original failure through the returned task.
					if (webServiceTaskResult.IsFaulted)
						throw webServiceTaskResult.Exception ?? new Exception("Unable to execute web service call");

					var webServiceResponse = webServiceTaskResult.Result;
					// The response is disposed when the continuation ends, so bodies and headers
					// must be read inside this block.
					using (webServiceResponse)
					{
						// StatusCode is stored before any body is read, so the PerformIfResponseIs
						// handlers select by status even when the body is null.
						responses.StatusCode = webServiceResponse.StatusCode;

						statusCode = (int)webServiceResponse.StatusCode;

						switch (statusCode)
						{
							case (int)HttpStatusCode.OK:
								{
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var responseTemp = PhoneNumberDetailsDataContract.CreateFromJson(responseString);
										
										responses.Response200 = responseTemp;

										return responses;
									}
									// A null body leaves the matching Response property null but
									// still returns the facade through the final return.
									break;
								}
							case (int)HttpStatusCode.BadRequest:
								{
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var responseTemp = ErrorDataContract.CreateFromJson(responseString);
										
										responses.Response400 = responseTemp;

										return responses;
									}
									break;
								}
							case (int)HttpStatusCode.Unauthorized:
								{
									// The challenge header is captured before the body so it is
									// kept even when the body is null.
									responses.WWW_Authenticate = webServiceResponse.GetHeader(@"WWW-Authenticate");

									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var responseTemp = ErrorDataContract.CreateFromJson(responseString);
										
										responses.Response401 = responseTemp;

										return responses;
									}
									break;
								}
							case (int)HttpStatusCode.Gone:
								{
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var responseTemp = ErrorDataContract.CreateFromJson(responseString);
										
										responses.Response410 = responseTemp;

										return responses;
									}
									break;
								}
							case (int)HttpStatusCode.InternalServerError:
								{
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var responseTemp = ErrorDataContract.CreateFromJson(responseString);
										
										responses.Response500 = responseTemp;

										return responses;
									}
									break;
								}
						}

						// Statuses outside the five known cases return with only StatusCode set;
						// PerformDefault handles them.
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
		}

		/// <summary>
		/// Request parameters for the QueryPhoneNumberDetails operation.
		/// </summary>
		// JsonGen:OmitConstructor
		public class QueryPhoneNumberDetailsRequestParameters
		{
			/// <summary>
			/// Returns the URI for the request.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session ID must be a string stored on the utility; any other type is treated
				// as missing.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
				if (sessionId == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				// The session ID is escaped because it forms a path segment.
				var uriPath = String.Format(CultureInfo.InvariantCulture, @"/icws/{0}/phone-numbers/query-details", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(uriPath, GetQueryString());
			}

			string GetQueryString()
			{
				return "";
			}

			/// <summary>
			/// Returns the headers to send as part of the request.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				// Headers are added only when the session holds them as strings; absent ones are
				// simply not sent.
				var headers = new Dictionary<string, object>();
				var headerObj0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
				if (headerObj0 != null)
					headers["PELMEDEX-ICWS-CSRF-Token"] = headerObj0;
				var headerObj1 = webServiceUtility.GetSessionParameter("Cookie") as String;
				if (headerObj1 != null)
					headers["Cookie"] = headerObj1;
				return headers;
			}
		}

		/// <summary>
		/// Response facade for the QueryPhoneNumberDetails operation.
		/// </summary>
		public class QueryPhoneNumberDetailsResponses
		{
			#region Header Parameters
			/// <summary>
			/// Will indicate the authentication method that should be used to access the resource if the response code is 401.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			#endregion

			#region 200
			/// <summary>
			/// The backed 200 response.
			/// </summary>
			internal PhoneNumberDetailsDataContract Response200 { get; set; }

			/// <summary>
			/// The query was executed successfully.
			/// </summary>
			public void PerformIfResponseIs200(Action<PhoneNumberDetailsDataContract> handler)
			{
				// A null handler is ignored rather than treated as an error.
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.OK)
					return;

				// The handler may receive null if the 200 body was empty.
				handler(Response200);
			}
			#endregion
			
			#region 400
			/// <summary>
			/// The backed 400 response.
			/// </summary>
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// The query was unsuccessful. The message contains the details of the error.
			/// </summary>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.BadRequest)
					return;

				handler(Response400);
			}
			#endregion
			
			#region 401
			/// <summary>
			/// The backed 401 response.
			/// </summary>
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Access is unauthorized.
			/// </summary>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Unauthorized)
					return;

				handler(Response401);
			}
			#endregion
			
			#region 410
			/// <summary>
			/// The backed 410 response.
			/// </summary>
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Session has been ended.
			/// </summary>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.Gone)
					return;

				handler(Response410);
			}
			#endregion
			
			#region 500
			/// <summary>
			/// The backed 500 response.
			/// </summary>
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Operation failed to complete successfully (likely a 404 or something unexpected within back end. See the response body for more information). 
			/// </summary>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (StatusCode != HttpStatusCode.InternalServerError)
					return;

				handler(Response500);
			}
			#endregion
			

	
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeValue = (int)statusCode;
				const int successRangeStart = 200, successRangeEnd = 300;
				// Success is 200 through 299 inclusive; 300 is the first failure value.
				return statusCodeValue >= successRangeStart && statusCodeValue < successRangeEnd;
			}

			/// <summary>
			/// Performs an operation on success (2xx).
			/// </summary>
			/// <param name="handler">The operation to perform if the response is a success.</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				
				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Performs an operation on failure (not 2xx).
			/// </summary>
			/// <param name="handler">The operation to perform if the response is a failure.</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				
				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Performs an operation if it does not conform to a known response.
			/// </summary>
			/// <param name="handler">The operation to perform if the response is unrecognized.</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				
				// Must list exactly the statuses the call switch decodes, so a handler runs only
				// for replies no other PerformIfResponseIs method covers.
				switch (StatusCode)
				{
					case HttpStatusCode.OK:
					case HttpStatusCode.BadRequest:
					case HttpStatusCode.Unauthorized:
					case HttpStatusCode.Gone:
					case HttpStatusCode.InternalServerError:
						break;
					default:
						handler(StatusCode);
						break;
				}
			}

			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
