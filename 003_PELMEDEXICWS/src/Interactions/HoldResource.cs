/*
 * Places one interaction on hold by POSTing a caller-supplied HoldParametersDataContract,
 * serialized to JSON, and wraps the reply in a HoldResponses object. HoldRequestParameters turns
 * the session's sessionId and the caller's InteractionId into the request URI. It forwards the
 * CSRF token and Cookie session values as headers when they exist. After the utility's
 * asynchronous call finishes, a continuation stores the status code and, for 400, 401, 403, 404,
 * 410 and 500, an ErrorDataContract parsed from the body. Callers then pick a branch with the
 * PerformIf and PerformOn methods, which compare StatusCode before calling their handler.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Runtime;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Keeps no per-call state of its own; each Hold call builds a fresh HoldResponses, so the
	/// instance can be reused for many requests.
	/// </summary>
	public class HoldResource :
		PELMEDEX.WebServices.Core.IResource
	{
		private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// The utility is kept as passed in and is first used when Hold builds the URI.
		/// </summary>
		public HoldResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Argument checks, URI building and header collection happen before any task exists, so
		/// their exceptions are thrown directly to the caller; only the network call and reply
		/// parsing report through the returned task.
		/// </summary>
		public global::System.Threading.Tasks.Task<HoldResource.HoldResponses> Hold(HoldResource.HoldRequestParameters requestParameters, HoldParametersDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			// Unlike a bodiless POST, hold needs the body, so a null request is refused before any
			// work is done.
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}


			int statusCode = -1;
			
			try
			{
				var responses = new HoldResource.HoldResponses();

				// A missing sessionId or InteractionId stops here with ArgumentException, before
				// the request body is serialized or sent.
				global::System.Uri target = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The body is serialized at this point, so later changes to request do not affect
				// what is sent.
				global::System.Threading.Tasks.Task<PELMEDEX.WebServices.Core.IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(
					target, 
					"POST", 
					request.SerializeToJson(), 
					headers);

				// With ExecuteSynchronously the mapping runs on the thread that finishes the call,
				// and TaskScheduler.Default avoids running it on a scheduler captured from the
				// caller.
				return responseTask.ContinueWith((t) =>
				{
					// Throwing the AggregateException faults the returned task with the original
					// error. A canceled call is not faulted, but reading t.Result below then
					// throws, so the task faults too.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					// The response is disposed at the end of this block, which is why every body
					// is read and parsed inside it.
					using (var response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						// The integer code drives the switch, e.g. HttpStatusCode.Forbidden is 403
						// and reaches that case, while 200 matches no case and goes straight to
						// the final return.
						statusCode = (int)response.StatusCode;
						switch(statusCode)
						{
							case 404:
								{
									var responseString = response.ReadResponseAsString();
									// A null body breaks out of the case, leaving Response404
									// null, so PerformIfResponseIs404 would pass null to its
									// handler.
									if (responseString != null)
									{
										var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										responses.Response404 = data;
										return responses;
									}
									break;
								}
							case 403:
								{
									var responseString = response.ReadResponseAsString();
									if (responseString != null)
									{
										var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										responses.Response403 = data;
										return responses;
									}
									break;
								}
							case 400:
								{
									var responseString = response.ReadResponseAsString();
									if (responseString != null)
									{
										var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										responses.Response400 = data;
										return responses;
									}
									break;
								}
							case 401:
								{
									// The header is captured first, so a 401 without a body still
									// carries WWW_Authenticate.
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var responseString = response.ReadResponseAsString();
									if (responseString != null)
									{
										var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										responses.Response401 = data;
										return responses;
									}
									break;
								}
							case 410:
								{
									var responseString = response.ReadResponseAsString();
									if (responseString != null)
									{
										var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										responses.Response410 = data;
										return responses;
									}
									break;
								}
							case 500:
								{
									var responseString = response.ReadResponseAsString();
									if (responseString != null)
									{
										var data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										responses.Response500 = data;
										return responses;
									}
									break;
								}
						}

						// Return the response even if we couldn't find a 
						// matching status code. The StatusCode property can be
						// inspected downstream and appropriate actions taken.
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		public class HoldRequestParameters
		{
			/// <summary>
			/// The interaction ID of the interaction to hold
			/// </summary>
			public string InteractionId { get; set; }

			/// <summary>
			/// Only null values fail; a sessionId stored as something other than a string becomes
			/// null through the as cast and is reported as missing.
			/// </summary>
			internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;

				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				string interactionId = InteractionId;

				if (interactionId == null)
				{
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				}


				// EscapeDataString encodes each value, so an InteractionId containing a slash,
				// such as x/y, becomes x%2Fy and cannot alter the route.
				string resourcePath = string.Format(
				CultureInfo.InvariantCulture,
				"/icws/{0}/interactions/{1}/hold",
				Uri.EscapeDataString(sessionId),
				Uri.EscapeDataString(interactionId));

				string queryString = GetQueryString();

				return webServiceUtility.CreateUri(resourcePath, queryString);
			}

			/// <summary>
			/// Hold sends no query parameters; CreateUri always receives an empty query string.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var result = new Dictionary<string, object>();


				// Each header is copied only if the session holds it as a string; absent values
				// are omitted rather than sent blank.
				var ExistingHeaderValue_0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (ExistingHeaderValue_0 != null)
				{
					result["PELMEDEX-ICWS-CSRF-Token"] = ExistingHeaderValue_0;
				}


				var ExistingHeaderValue_1 = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (ExistingHeaderValue_1 != null)
				{
					result["Cookie"] = ExistingHeaderValue_1;
				}

				return result;
			}
		}

		/// <summary>
		/// Populated by the Hold continuation; at most one error field is set, matching StatusCode.
		/// </summary>
		public class HoldResponses
		{
			/// <summary>
			/// Only assigned for a 401 reply; stays null otherwise.
			/// </summary>
			public String WWW_Authenticate { get; internal set; }

			/// <summary>
			/// The request has been completed.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				// A null handler or a different status makes each PerformIf method return quietly,
				// so calling every one of them runs at most one handler.
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				handler();
			}

			/// <summary>
			/// The requested resource could not be found.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// The requested resource could not be found.
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.NotFound)
				{
					return;
				}

				handler(this.Response404);
			}

			/// <summary>
			/// Access to the resource has been denied.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// Access to the resource has been denied.
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.Forbidden)
				{
					return;
				}

				handler(this.Response403);
			}

			/// <summary>
			/// The request is invalid.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// The request is invalid.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}

				handler(this.Response400);
			}

			/// <summary>
			/// The requested interaction has been locked by another user.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// The requested interaction has been locked by another user.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}

				handler(this.Response401);
			}

			/// <summary>
			/// Requested resource is no longer available.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Requested resource is no longer available.
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.Gone)
				{
					return;
				}

				handler(this.Response410);
			}

			/// <summary>
			/// Error processing request.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Error processing request.
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(this.Response500);
			}

			/// <summary>
			/// Success means a code from 200 through 299, e.g. 200 and 204 count and 301 does not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int code = (int) statusCode;
				return code >= 200 && code < 300;
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Fires for any non-2xx code, even one that also has a PerformIf method, so a 500 can
			/// reach both this handler and PerformIfResponseIs500.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Codes with a dedicated PerformIf method are skipped; any other code, such as 409
				// or 503, is passed to the handler.
				switch (this.StatusCode)
				{
					case HttpStatusCode.OK:
					case HttpStatusCode.NotFound:
					case HttpStatusCode.Forbidden:
					case HttpStatusCode.BadRequest:
					case HttpStatusCode.Unauthorized:
					case HttpStatusCode.Gone:
					case HttpStatusCode.InternalServerError:
						{
							break;
						}
					default:
						{
							handler(this.StatusCode);
							break;
						}
				}
			}

			/// <summary>
			/// Hold assigns this from the reply before the returned task completes; the Perform
			/// methods read it each time they are called.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
	}
}
