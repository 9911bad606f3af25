using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.VoicePrompts.Outofoffice
{
	/// <summary>
	/// Provides the ability to call the CancelOutOfOffice method of the VoicePrompts.Outofoffice resource of the ICWS web service.
	/// </summary>
	public class CancelResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Initializes a new instance of the <see cref="CancelResource" /> class.
		/// </summary>
		/// <param name="webServiceUtility">The web service utility.</param>
		public CancelResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Cancels the currently playing Out of Office voice prompt, if any, and removes the active Out of Office based call control.
		/// </summary>
		/// <param name="requestParameters">Parameters for the CancelOutOfOffice method.</param>
		/// <returns>The .NET Task object.</returns>
		public Task<CancelOutOfOfficeResponses> CancelOutOfOffice(CancelOutOfOfficeRequestParameters requestParameters)
		{
			// A null parameter object fails at once, before any request is built or sent.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			// Set only inside the continuation; the value -1 stands until a response arrives and
			// is never read back in this method.
			var statusCode = -1;
			try
			{
				var responses = new CancelOutOfOfficeResponses();
				// GetUri throws when the session holds no string "sessionId", so a missing session
				// fails here, synchronously, rather than inside the returned task.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The body is null: this cancel is a POST that carries everything it needs in the
				// session path and headers.
				var resultsTask = _WebServiceUtility.CallAsync(uri, "POST", null, headerParameters);
				// ExecuteSynchronously on the default scheduler keeps the continuation off any
				// captured synchronization context, so awaiting callers on a UI thread cannot
				// deadlock through it.
				return resultsTask.ContinueWith(
					t =>
					{
						// A faulted call is rethrown as its AggregateException, which faults the
						// returned task; cancellation is not checked here, so reading t.Result on
						// a cancelled call throws instead.
						if (t.IsFaulted)
						{
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}

						// The response is disposed once the status and any error body have been
						// copied out, so nothing may keep a reference to it past this block.
						using (var response = t.Result)
						{
							// The status is stored before the switch so every code, documented or
							// not, reaches the Perform handlers.
							responses.StatusCode = response.StatusCode;
							statusCode = (int) response.StatusCode;
							switch (statusCode)
							{
								// For each documented error code a null body leaves the matching
								// Response property null; the handler for that code still runs and
								// receives null.
								case 400:
									var response400Body = response.ReadResponseAsString();
									if (response400Body != null)
									{
										var response400 = ErrorDataContract.CreateFromJson(response400Body);
										responses.Response400 = response400;
										return responses;
									}
									break;

								case 401:
									// The challenge header is captured before the body so it is
									// kept even when the body is null.
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
									var response401Body = response.ReadResponseAsString();
									if (response401Body != null)
									{
										var response401 = ErrorDataContract.CreateFromJson(response401Body);
										responses.Response401 = response401;
										return responses;
									}
									break;

								case 410:
									var response410Body = response.ReadResponseAsString();
									if (response410Body != null)
									{
										var response410 = ErrorDataContract.CreateFromJson(response410Body);
										responses.Response410 = response410;
										return responses;
									}
									break;

								case 500:
									var response500Body = response.ReadResponseAsString();
									if (response500Body != null)
									{
										var response500 = ErrorDataContract.CreateFromJson(response500Body);
										responses.Response500 = response500;
										return responses;
									}
									break;

							}
						}

						return responses;
					}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				// Rethrows unchanged, so synchronous failures from building the URI or headers
				// reach the caller as ordinary exceptions, not as a faulted task.
				throw;
			}
		}

		/// <summary>
		/// Parameters for the CancelOutOfOffice method.
		/// </summary>
		public class CancelOutOfOfficeRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				// The session id is escaped as one path segment, so a value containing "/" or "?"
				// cannot change the route.
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/voice-prompts/outofoffice/cancel", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Headers are added only when the session holds them as strings; a missing CSRF token
			/// or cookie is simply omitted rather than sent empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var result = new Dictionary<string, object>();

				var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iNINICWSCSRFToken != null)
				{
					result["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
				}
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					result["Cookie"] = cookie;
				}

				return result;
			}
		}

		/// <summary>
		/// Responses for the CancelOutOfOffice method.
		/// </summary>
		public class CancelOutOfOfficeResponses
		{
			/// <summary>
			/// Gets the value for the 'WWW-Authenticate' header, if any was returned in the response.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Performs a handler if the response status code was '204'.
			/// </summary>
			/// <param name="handler">The action to take if the response status code is '204'.</param>
			public void PerformIfResponseIs204(Action handler)
			{
				// Every Perform method ignores a null handler and runs at most one call, so
				// several may be chained on one response.
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.NoContent)
				{
					return;
				}

				handler();
			}


			/// <summary>
			/// Gets the value of the response returned for a 400 response.
			/// </summary>
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Performs a handler if the response status code was '400' and passes in the response payload object returned as a result.
			/// </summary>
			/// <param name="handler">The action to take if the response status code is '400'.</param>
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


			/// <summary>
			/// Gets the value of the response returned for a 401 response.
			/// </summary>
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Performs a handler if the response status code was '401' and passes in the response payload object returned as a result.
			/// </summary>
			/// <param name="handler">The action to take if the response status code is '401'.</param>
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


			/// <summary>
			/// Gets the value of the response returned for a 410 response.
			/// </summary>
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Performs a handler if the response status code was '410' and passes in the response payload object returned as a result.
			/// </summary>
			/// <param name="handler">The action to take if the response status code is '410'.</param>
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
			/// Gets the value of the response returned for a 500 response.
			/// </summary>
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Performs a handler if the response status code was '500' and passes in the response payload object returned as a result.
			/// </summary>
			/// <param name="handler">The action to take if the response status code is '500'.</param>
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


			/// <summary>
			/// Only 2xx counts as success; 1xx and 3xx fall to PerformOnFailureResponse.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeInt = (int) statusCode;
				return (statusCodeInt >= 200) && (statusCodeInt < 300);
			}

			/// <summary>
			/// Performs a handler if the response status code was a success code.
			/// </summary>
			/// <param name="handler">The handler to be executed.</param>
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
			/// Performs a handler if the response status code was a failure code.
			/// </summary>
			/// <param name="handler">The handler to be executed.</param>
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
			/// Performs a handler if the response status code was undocumented.
			/// </summary>
			/// <param name="handler">The handler to be executed.</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This list must match the switch and the PerformIfResponseIs methods; adding a
				// code in one place without the others makes PerformDefault also fire for it.
				var isDocumentedStatusCode =
					StatusCode == HttpStatusCode.NoContent ||
					StatusCode == HttpStatusCode.BadRequest ||
					StatusCode == HttpStatusCode.Unauthorized ||
					StatusCode == HttpStatusCode.Gone ||
					StatusCode == HttpStatusCode.InternalServerError;

				if (isDocumentedStatusCode)
				{
					return;
				}

				handler(StatusCode);
			}


			/// <summary>
			/// Gets the HTTP status code of the response.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
