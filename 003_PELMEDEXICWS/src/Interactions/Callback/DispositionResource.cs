/*
 * Sends a callback disposition as an HTTP PUT and sorts the reply by status code.
 * CallbackDisposition gets the URI from CallbackDispositionRequestParameters, built from the
 * session's sessionId and the InteractionId, along with header values taken from session
 * parameters. It then sends the serialized DispositionParametersDataContract through the
 * IWebServiceUtility. A continuation fills a CallbackDispositionResponses with the status code
 * and, for 400, 401, 403, 404, 410 and 500, a parsed error body. Callers then branch with the
 * PerformIf and PerformOn methods, each of which runs its handler only when the stored status code
 * matches.
 */
using System;
using System.Net;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Interactions.Callback
{
	public class DispositionResource : IResource
	{
		readonly IWebServiceUtility _WebServiceUtility;

		public DispositionResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Disposes a PreferredCallbackTime interaction.
		/// </summary>
		public Task<CallbackDispositionResponses> CallbackDisposition(CallbackDispositionRequestParameters requestParameters, DispositionParametersDataContract request)
		{
			// Both arguments are checked before any work, so a null throws directly to the caller
			// rather than through the returned task.
			if(requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			if(request == null)
			{
				throw new ArgumentNullException("request");
			}
			
			// Captured by the continuation. It holds only the int form of the status, which the
			// switch uses.
			int statusCode = -1;
			
			try
			{		
				var responses = new CallbackDispositionResponses();
				// GetUri throws ArgumentException here, before any request goes out, when
				// sessionId or InteractionId is missing.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var eTagValues = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), eTagValues);
				
				// The returned task completes with the filled responses object.
				// ExecuteSynchronously lets the continuation run on the thread that finished the
				// call where possible, and TaskScheduler.Default keeps it off any scheduler the
				// caller had current.
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// Throwing inside the continuation faults the returned task, so callers
						// see the failure when they await it or read its result.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					
					// The response is disposed once the status and any body have been copied into
					// responses.
					using(var response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						
						switch(statusCode)
						{
							case 400:
								{
									// If the body is null, nothing is parsed and break leads to
									// the final return. Response400 then stays null, so
									// PerformIfResponseIs400 passes null to its handler.
									var body = response.ReadResponseAsString();
									
									if(body != null)
									{
										var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
										responses.Response400 = response400;
										return responses;
									}
									
									break;
								}
							case 404:
								{
									var body = response.ReadResponseAsString();
									
									if(body != null)
									{
										var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
										responses.Response404 = response404;
										return responses;
									}
									
									break;
								}
							case 403:
								{
									var body = response.ReadResponseAsString();
									
									if(body != null)
									{
										var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
										responses.Response403 = response403;
										return responses;
									}
									
									break;
								}
							case 401:
								{
									// The WWW-Authenticate header is stored before the body is
									// read, so it is kept even when the 401 has no body.
									var headerValue = response.GetHeader("WWW-Authenticate");
									responses.WWW_Authenticate = headerValue;

									var body = response.ReadResponseAsString();
									
									if(body != null)
									{
										var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
										responses.Response401 = response401;
										return responses;
									}
									
									break;
								}
							case 410:
								{
									var body = response.ReadResponseAsString();
									
									if(body != null)
									{
										var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
										responses.Response410 = response410;
										return responses;
									}
									
									break;
								}
							case 500:
								{
									var body = response.ReadResponseAsString();
									
									if(body != null)
									{
										var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
										responses.Response500 = response500;
										return responses;
									}
									
									break;
								}
						}
					}

					// Reached for 204, for any code outside the switch, and for a handled code
					// whose body was null. In those cases only StatusCode is set, plus the header
					// for 401.
					return responses;
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

			}
			catch (Exception)
			{
				throw;
			}	
		}
		
		public class CallbackDispositionRequestParameters
		{
			public string InteractionId { get; set; }
			
			/// <summary>
			/// Example: session id "s1" and InteractionId "42" give the path
			/// /icws/s1/interactions/42/callback/disposition. Both values pass through
			/// Uri.EscapeDataString, so an id such as "a/b" becomes "a%2Fb" and stays one path
			/// segment.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Because of the "as string" test, a session value of another type is treated the
				// same as a missing one.
				var sessionIdString = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionIdString == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				var interactionIdString = InteractionId;
				if (interactionIdString == null)
				{
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				}
				
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/callback/disposition", Uri.EscapeDataString(sessionIdString), Uri.EscapeDataString(interactionIdString));
				var queryString = GetQueryString();
				return webServiceUtility.CreateUri(path, queryString);
			}
			
			/// <summary>
			/// This call has no query parameters, so the query string is always empty.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}
			
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				// Each header is added only when its session parameter is a string. With neither
				// present, an empty dictionary is sent.
				var headers = new Dictionary<string, object>();
				
				var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}

				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headers["Cookie"] = cookie;
				}
				
				return headers;
			}
		}
		
		/// <summary>
		/// Holds one call's outcome. StatusCode stays at its default of zero until the continuation
		/// assigns it.
		/// </summary>
		public class CallbackDispositionResponses
		{
			public string WWW_Authenticate { get; internal set; }

			public void PerformIfResponseIs204(Action handler)
			{
				// A null handler is ignored rather than throwing, and every PerformIf method here
				// follows the same pattern.
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.NoContent) return;

				handler();
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.BadRequest) return;

				handler(Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.NotFound) return;

				handler(Response404);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Forbidden) return;

				handler(Response403);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Unauthorized) return;

				handler(Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Gone) return;

				handler(Response410);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.InternalServerError) return;

				handler(Response500);
			}

			/// <summary>
			/// Counts 200 to 299 as success: 204 passes, while 401 or 404 do not.
			/// PerformOnSuccessResponse and PerformOnFailureResponse split every code between them,
			/// so exactly one of them runs for a non-null handler.
			/// </summary>
			bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeAsInt = (int) statusCode;
				return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
			}
			
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}			
			
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Runs only for codes that have no PerformIf method of their own, for example 200 or
			/// 409, and so acts as the fallback beside the seven specific handlers.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (StatusCode == HttpStatusCode.NoContent ||
					StatusCode == HttpStatusCode.BadRequest ||
					StatusCode == HttpStatusCode.NotFound ||
					StatusCode == HttpStatusCode.Forbidden ||
					StatusCode == HttpStatusCode.Unauthorized ||
					StatusCode == HttpStatusCode.Gone ||
					StatusCode == HttpStatusCode.InternalServerError) return;
					
				handler(StatusCode);
			}

			public HttpStatusCode StatusCode { get; set; }
		}		
	}
}
