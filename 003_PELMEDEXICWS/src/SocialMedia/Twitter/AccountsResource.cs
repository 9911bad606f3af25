/*
 * Issues a GET for the current session's social media account list and wraps the HTTP result in an
 * object that callers inspect by status code. GetTwitterAccounts builds the request URI and
 * headers from session parameters held by the shared web service utility, starts the asynchronous
 * call, and in a continuation parses the body into the property that matches the status. Callers
 * then hand handlers to the responses object, which runs them for one named status, for the
 * success or failure range, or for any status outside the named ones.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using System.Globalization;

using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.SocialMedia.Twitter
{
	public class AccountsResource: IResource
	{
		/// <summary>
		/// Only shared state of the resource; each call builds its own request and response objects
		/// from it.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		public AccountsResource(
			IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Returns a task whose result carries the status code; if the underlying call faults, the
		/// continuation rethrows and the returned task faults too.
		/// </summary>
		public Task<GetTwitterAccountsResponses> GetTwitterAccounts(GetTwitterAccountsRequestParameters requestParameters)
		{
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");
			int statusCode = -1;
			try 
			{
				var responses = new GetTwitterAccountsResponses();
				// GetUri throws ArgumentException here, before any network call, when the session
				// holds no string sessionId, so that error comes from this method directly rather
				// than from the task.
				var requestUri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(requestUri, "GET", null, headerParameters);
				// ExecuteSynchronously runs the parsing on the thread that completes the call, and
				// TaskScheduler.Default keeps it off any captured synchronization context.
				return task.ContinueWith(t => 
				{						
					if (t.IsFaulted)
						throw t.Exception ?? new Exception("Unable to execute web service call");
					// The using block disposes the response on every path, including the early
					// returns inside the switch.
					using (var response = t.Result)
					{							
						// Status is stored before the switch, so an unlisted code such as 302, or
						// a listed code with a null body, still leaves a status the Perform
						// methods can route on.
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							case 200:					
							{					
								var content = response.ReadResponseAsString();
								// A null body breaks out to the final return with the status set
								// but Response200 left null.
								if (content != null)
								{

									var response200 = TwitterAccountsResponseDataContract.CreateFromJson(content);
									responses.Response200 = response200;
									return responses;
								}
							}
								break;
							case 403:					
							{					
								var content = response.ReadResponseAsString();
								if (content != null)
								{
									var response403 = ErrorDataContract.CreateFromJson(content);
									responses.Response403 = response403;
									return responses;
								}
							}
								break;
							case 404:					
							{					
								var content = response.ReadResponseAsString();
								if (content != null)
								{
									var response404 = ErrorDataContract.CreateFromJson(content);
									responses.Response404 = response404;
									return responses;
								}
							}
								break;
							case 400:					
							{					
								var content = response.ReadResponseAsString();
								if (content != null)
								{
									var response400 = ErrorDataContract.CreateFromJson(content);
									responses.Response400 = response400;
									return responses;
								}
							}
								break;
							case 401:					
							{		
								// The header is read before the body, so WWW_Authenticate is
								// filled even when the 401 body is null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var content = response.ReadResponseAsString();
								if (content != null)
								{
									var response401 = ErrorDataContract.CreateFromJson(content);
									responses.Response401 = response401;
									return responses;
								}
							}
								break;
							case 410:					
							{					
								var content = response.ReadResponseAsString();
								if (content != null)
								{
									var response410 = ErrorDataContract.CreateFromJson(content);
									responses.Response410 = response410;
									return responses;
								}
							}
								break;
							case 500:					
							{					
								var content = response.ReadResponseAsString();
								if (content != null)
								{
									var response500 = ErrorDataContract.CreateFromJson(content);
									responses.Response500 = response500;
									return responses;
								}
							}
								break;
						}
						// Reached for unlisted status codes and for listed ones whose body was
						// null.
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch(Exception)
			{
				throw;
			}
		}

		public class GetTwitterAccountsRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				// The session id is escaped as a path segment, so "a b" gives
				// "/icws/a%20b/social-media/twitter/accounts".
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/social-media/twitter/accounts", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(path, this.GetQueryString());
			}

			/// <summary>
			/// This request has no query parameters, so an empty string is passed to CreateUri.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Each header is added only when the session holds a string value for it; a missing
			/// value is left out rather than sent empty.
			/// </summary>
			internal IDictionary<string,object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				var header_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (header_PELMEDEX_ICWS_CSRF_Token != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = header_PELMEDEX_ICWS_CSRF_Token;
				}
				var headerCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (headerCookie != null)
				{
					headerParameters["Cookie"] = headerCookie;
				}
				return headerParameters;
			}
		}

		public class GetTwitterAccountsResponses
		{
			public string WWW_Authenticate { get; internal set; }

			internal TwitterAccountsResponseDataContract Response200 { get; set; }

			/// <summary>
			/// The handler may receive null when the 200 body could not be read, since status and
			/// payload are set separately.
			/// </summary>
			public void PerformIfResponseIs200(Action<TwitterAccountsResponseDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.OK) 
					return;
				handler(Response200);
			}

			internal ErrorDataContract Response403 { get; set; }

			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.Forbidden) 
					return;
				handler(Response403);
			}

			internal ErrorDataContract Response404 { get; set; }

			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.NotFound) 
					return;
				handler(Response404);
			}

			internal ErrorDataContract Response400 { get; set; }

			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.BadRequest) 
					return;
				handler(Response400);
			}

			internal ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.Unauthorized) 
					return;
				handler(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.Gone) 
					return;
				handler(Response410);
			}

			internal ErrorDataContract Response500 { get; set; }

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
					return;
				if (StatusCode != HttpStatusCode.InternalServerError) 
					return;
				handler(Response500);
			}

			/// <summary>
			/// Range 200 to 299 inclusive; 204 counts as success although no Response property is
			/// filled for it.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeValue = (int)statusCode;
				return statusCodeValue >= 200 && statusCodeValue < 300;
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Runs for every status outside 200 to 299, including the named error codes that have
			/// their own handlers, so both may fire.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			
			/// <summary>
			/// Runs only for codes outside the seven that have a PerformIfResponseIs method, for
			/// example 302 or 503.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
					return;
				if (StatusCode == HttpStatusCode.OK || 
					StatusCode == HttpStatusCode.Forbidden || 
					StatusCode == HttpStatusCode.NotFound || 
					StatusCode == HttpStatusCode.BadRequest || 
					StatusCode == HttpStatusCode.Unauthorized || 
					StatusCode == HttpStatusCode.Gone || 
					StatusCode == HttpStatusCode.InternalServerError)
					return;
				handler(StatusCode);
			}

			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
