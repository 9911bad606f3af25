using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System.Mail
{
	/// <summary>
	/// Client for the list of searchable mail providers. It reads the session id, security token
	/// and cookie at call time and follows the same rules as the IMAP server client.
	/// </summary>
	public class SearchableProvidersResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		public SearchableProvidersResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		public class SearchableProvidersRequestParameters
		{

			#region Path Parameters

			#endregion Path Parameters

			#region Query String Parameters

			#endregion Query String Parameters

			#region Header Parameters

			#endregion Header Parameters

			#region Private Methods

			/// <summary>
			/// Builds the request address from the session id held by the web service utility. A
			/// missing id or one that is not a string throws before any request.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{

				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				// The session id is escaped so it stays one path segment.
				var relativePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/mail/searchable-providers", Uri.EscapeDataString(sessionId));

				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			}

			private string GetQueryString()
			{
				// This endpoint takes no query parameters.
				return string.Empty;
			}

			/// <summary>
			/// Adds the security token and cookie only when the session holds them as strings.
			/// Anything else is left out.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{

				var requestHeaders = new Dictionary<string, object>();
				var iCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iCSRFToken != null)
				{
					requestHeaders["PELMEDEX-ICWS-CSRF-Token"] = iCSRFToken;
				}

				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					requestHeaders["Cookie"] = cookie;
				}

				return requestHeaders;
			}
			#endregion Private Methods
		}

		/// <summary>
		/// Result of one call: the status code plus at most one parsed body. A handler runs only
		/// when its status matches, and its argument can be null if the body was absent.
		/// </summary>
		public class SearchableProvidersResponses
		{
			/// <summary>
			/// Filled only for a 401 response.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			internal SearchableProvidersResultDataContract Response200 { get; set; }

			/// <summary>
			/// An action to call when the status returned is 200
			/// </summary>
			/// <param name="handler">The action to perform when the response status is 200</param>
			public void PerformIfResponseIs200(Action<SearchableProvidersResultDataContract> handler)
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

			/// <summary>
			/// An action to call when the status returned is 400
			/// </summary>
			/// <param name="handler">The action to perform when the response status is 400</param>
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

			/// <summary>
			/// An action to call when the status returned is 403
			/// </summary>
			/// <param name="handler">The action to perform when the response status is 403</param>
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
            
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// An action to call when the status returned is 500
			/// </summary>
			/// <param name="handler">The action to perform when the response status is 500</param>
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

			/// <summary>
			/// An action to call when the status returned is 401
			/// </summary>
			/// <param name="handler">The action to perform when the response status is 401</param>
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

			/// <summary>
			/// An action to call when the status returned is 410
			/// </summary>
			/// <param name="handler">The action to perform when the response status is 410</param>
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
			/// Treats the whole 200 to 299 range as success, not just 200.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var code = (int)statusCode;
				return (code >= 200 && code < 300);
			}

			/// <summary>
			/// An action to call when the status returned is in the 2xx range
			/// </summary>
			/// <param name="handler">The action to perform when the response status is in the 2xx range</param>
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
			/// An action to call when the response status is not in the 2xx range
			/// </summary>
			/// <param name="handler">The action to perform when the response status is not in the 2xx range</param>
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
			/// An action to call when the response status does not match any of the defined responses
			/// </summary>
			/// <param name="handler">The action to perform when the response status does not match any of the defined responses</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Must list the same statuses the switch in SearchableProviders handles, or a
				// status could trigger both its own handler and this default one.
				if (StatusCode == HttpStatusCode.OK
				    || StatusCode == HttpStatusCode.BadRequest
				    || StatusCode == HttpStatusCode.Forbidden
				    || StatusCode == HttpStatusCode.InternalServerError
				    || StatusCode == HttpStatusCode.Unauthorized
				    || StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Gets a list of searchable email providers.
		/// </summary>
		/// <param name="requestParameters">The parameter data structure with all parameters to this method.</param>
		/// <returns>
		/// A SearchableProvidersResponses data structure representing all possible responses.  See SearchableProvidersResponses for a detailed list
		/// of possible responses.
		/// </returns>
		public Task<SearchableProvidersResource.SearchableProvidersResponses> SearchableProviders(SearchableProvidersResource.SearchableProvidersRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			// Stays -1 if no response is ever received.
			var statusCode = -1;
			try
			{

				// Create response
				var responses = new SearchableProvidersResource.SearchableProvidersResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

				var taskWebRequest = _WebServiceUtility.CallAsync(uri,  "GET",  null, requestHeaders);
			
				// The continuation cannot be cancelled and runs inline on the thread that
				// completes the call, on the default scheduler.
				return taskWebRequest.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// A failed call re-throws its AggregateException, so the returned task
						// faults with that exception nested inside another one.
						throw ((Exception)t.Exception ?? new Exception("Unable to execute web service call"));
					}
				
					// The response is disposed on every exit path, after its body and headers have
					// been read.
					using (t.Result)
					{
						responses.StatusCode = t.Result.StatusCode;
						statusCode = (int)t.Result.StatusCode;
						// For an unlisted status, or a null body, the result carries only
						// StatusCode.
						switch (statusCode)
						{
							case 200:
							{
								var response200Json = t.Result.ReadResponseAsString();
								if (response200Json != null)
								{
									var response200 = SearchableProvidersResultDataContract.CreateFromJson(response200Json);
									responses.Response200 = response200;
									return responses;
								}
								break;
							}
							case 400:
							{
								var response400Json = t.Result.ReadResponseAsString();
								if (response400Json != null)
								{
									var response400 = ErrorDataContract.CreateFromJson(response400Json);
									responses.Response400 = response400;
									return responses;
								}
								break;
							}
							case 403:
							{
								var response403Json = t.Result.ReadResponseAsString();
								if (response403Json != null)
								{
									var response403 = ErrorDataContract.CreateFromJson(response403Json);
									responses.Response403 = response403;
									return responses;
								}
								break;
							}
							case 500:
							{
								var response500Json = t.Result.ReadResponseAsString();
								if (response500Json != null)
								{
									var response500 = ErrorDataContract.CreateFromJson(response500Json);
									responses.Response500 = response500;
									return responses;
								}
								break;
							}
							case 401:
							{
								// Read before the body so the challenge is kept even when there is
								// no body.
								responses.WWW_Authenticate = t.Result.GetHeader("WWW-Authenticate");
								var response401Json = t.Result.ReadResponseAsString();
								if (response401Json != null)
								{
									var response401 = ErrorDataContract.CreateFromJson(response401Json);
									responses.Response401 = response401;
									return responses;
								}
								break;
							}
							case 410:
							{
								var response410Json = t.Result.ReadResponseAsString();
								if (response410Json != null)
								{
									var response410 = ErrorDataContract.CreateFromJson(response410Json);
									responses.Response410 = response410;
									return responses;
								}
								break;
							}
						}
					
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

			}
			catch (Exception)
			{
				throw;
			}
		
		}
	}
}
