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
	/// Client for the IMAP server list of the current session. Each call reads the session id,
	/// security token and cookie from the web service utility at call time, so a session must be
	/// set up before calling.
	/// </summary>
	public class ImapServersResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		public ImapServersResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		public class ImapServersRequestParameters
		{

			#region Path Parameters

			#endregion Path Parameters

			#region Query String Parameters

			#endregion Query String Parameters

			#region Header Parameters

			#endregion Header Parameters

			#region Private Methods

			/// <summary>
			/// Builds the request address from the session id kept by the web service utility, not
			/// from this object, which has no path parameters.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{

				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				// The "as string" cast turns a missing value and a value of another type alike
				// into null, so both raise the same ArgumentException before any request is sent.
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				// The session id is escaped as a single path segment, so a "/" or "?" inside it
				// cannot change the route.
				var relativePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/mail/imap-servers", Uri.EscapeDataString(sessionId));

				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			}

			private string GetQueryString()
			{
				// This endpoint takes no query parameters, so an empty query string is always
				// passed on.
				return string.Empty;
			}

			/// <summary>
			/// Only headers that are present in the session are sent. A missing token or cookie is
			/// left out rather than sent empty.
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
		/// Holds the status code and at most one parsed body for a single call. The
		/// PerformIfResponseIs methods run their handler only when the status matches.
		/// </summary>
		public class ImapServersResponses
		{
			/// <summary>
			/// Set only on a 401 response, from the header of the same name. It stays null for
			/// every other status.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			internal ImapServersResultDataContract Response200 { get; set; }

			/// <summary>
			/// An action to call when the status returned is 200
			/// </summary>
			/// <param name="handler">The action to perform when the response status is 200</param>
			public void PerformIfResponseIs200(Action<ImapServersResultDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}
            
				// The handler can receive null: on a 200 with no body readable as a string,
				// Response200 is never set.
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
			/// Any 2xx counts as success, including codes such as 204 that have no handler of their
			/// own.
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

				// Keep this list in step with the switch in ImapServers. A status added there but
				// not here would reach both its own handler and the default handler.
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
		/// Gets imap servers.
		/// </summary>
		/// <param name="requestParameters">The parameter data structure with all parameters to this method.</param>
		/// <returns>
		/// A ImapServersResponses data structure representing all possible responses.  See ImapServersResponses for a detailed list
		/// of possible responses.
		/// </returns>
		public Task<ImapServersResource.ImapServersResponses> ImapServers(ImapServersResource.ImapServersRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			// Stays -1 only if the request fails before any response is read.
			var statusCode = -1;
			try
			{

				// Create response
				var responses = new ImapServersResource.ImapServersResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

				var taskWebRequest = _WebServiceUtility.CallAsync(uri,  "GET",  null, requestHeaders);
			
				// The continuation runs synchronously on the default scheduler and cannot be
				// cancelled, so the parsing below happens on whatever thread completes the web
				// call.
				return taskWebRequest.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// Throwing here faults the returned task. The caller then sees an
						// AggregateException that wraps the original AggregateException.
						throw ((Exception)t.Exception ?? new Exception("Unable to execute web service call"));
					}
				
					// Disposes the response once the body is read, on every path out of the
					// switch, including returns from inside it.
					using (t.Result)
					{
						responses.StatusCode = t.Result.StatusCode;
						statusCode = (int)t.Result.StatusCode;
						// For any status not listed, and for a listed status whose body reads as
						// null, the caller gets only StatusCode, with every Response property left
						// null.
						switch (statusCode)
						{
							case 200:
							{
								var response200Json = t.Result.ReadResponseAsString();
								if (response200Json != null)
								{
									var response200 = ImapServersResultDataContract.CreateFromJson(response200Json);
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
								// The header is read before the body so that it is kept even when
								// the body is null.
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
