/*
 * Sends a disconnect request for one interaction as an HTTP POST with no body and turns the reply
 * into a DisconnectResponses object. DisconnectRequestParameters builds the target URI from the
 * session's sessionId and the caller's InteractionId. It also copies the CSRF token and Cookie
 * session values into the request headers. The call goes through the injected web service utility.
 * A continuation then records the status code and, for 400, 401, 403, 404, 410 and 500, parses the
 * body as an ErrorDataContract. Callers dispatch on the result through the PerformIf and PerformOn
 * methods, each of which checks StatusCode before invoking its handler.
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
	/// Holds no mutable state besides the injected utility, so one instance can issue many
	/// disconnect calls, each producing its own DisconnectResponses.
	/// </summary>
	public class DisconnectResource :
		PELMEDEX.WebServices.Core.IResource
	{
		private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// The utility is stored as given; nothing is read from it until Disconnect runs.
		/// </summary>
		public DisconnectResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Validation and URI and header building run synchronously, so a null argument or a
		/// missing sessionId or InteractionId throws from this call itself rather than faulting the
		/// returned task; only transport and response handling surface through the task.
		/// </summary>
		public global::System.Threading.Tasks.Task<DisconnectResource.DisconnectResponses> Disconnect(DisconnectResource.DisconnectRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;
			
			try
			{
				var responses = new DisconnectResource.DisconnectResponses();

				// GetUri must succeed before any request goes out, so its ArgumentException means
				// the server is never contacted.
				global::System.Uri target = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The null body argument makes this a bodiless POST; the headers dictionary holds
				// at most the CSRF token and Cookie entries.
				global::System.Threading.Tasks.Task<PELMEDEX.WebServices.Core.IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(
					target, 
					"POST", 
					null, 
					headers);

				// ExecuteSynchronously lets the mapping run on the thread that completes the call,
				// and TaskScheduler.Default keeps it off any scheduler captured from the caller,
				// such as a UI context.
				return responseTask.ContinueWith((t) =>
				{
					// Rethrowing the AggregateException faults the returned task with the
					// transport error. A canceled call is not faulted, so it reaches t.Result
					// below, which throws and faults the task as well.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					// The response is disposed when this block ends, so the body must be read
					// inside it; the returned object keeps only parsed data and the status code.
					using (var response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						// The switch compares the integer form, so HttpStatusCode.Gone becomes 410
						// and lands in that case, while 200 and any unlisted code skip every case.
						statusCode = (int)response.StatusCode;
						switch(statusCode)
						{
							case 404:
								{
									var responseString = response.ReadResponseAsString();
									// With no body the case breaks out, and the shared return
									// below hands back responses with Response404 still null, so a
									// 404 handler then receives null.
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
									// The challenge header is kept before the body is read, so it
									// is set even when the body is null and the case falls through
									// to the final return.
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
		public class DisconnectRequestParameters
		{
			/// <summary>
			/// The interaction ID of the interaction to disconnect
			/// </summary>
			public string InteractionId { get; set; }

			/// <summary>
			/// Only null is rejected: a sessionId stored as a non-string value reads as null
			/// through the as cast and fails the same way as a missing one.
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


				// Both segments are percent-encoded, so an InteractionId such as a/b becomes a%2Fb
				// and stays one path segment instead of adding a level to the route.
				string resourcePath = string.Format(
				CultureInfo.InvariantCulture,
				"/icws/{0}/interactions/{1}/disconnect",
				Uri.EscapeDataString(sessionId),
				Uri.EscapeDataString(interactionId));

				string queryString = GetQueryString();

				return webServiceUtility.CreateUri(resourcePath, queryString);
			}

			/// <summary>
			/// Disconnect takes no query parameters, so CreateUri always receives an empty query
			/// string.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var result = new Dictionary<string, object>();


				// A header is added only when its session value exists as a string; otherwise it
				// is left out of the request instead of being sent empty.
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
		/// Filled in by the Disconnect continuation; only the error field matching StatusCode can
		/// be set, and the others stay null.
		/// </summary>
		public class DisconnectResponses
		{
			/// <summary>
			/// Set only when the reply is 401; null for every other status.
			/// </summary>
			public String WWW_Authenticate { get; internal set; }

			/// <summary>
			/// The request has been completed.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				// Each PerformIf method ignores a null handler and a non-matching status, so
				// callers can call all of them in a row and at most one of those handlers runs.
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
			/// Treats the whole 2xx range as success, e.g. 204 returns true while 302 and 404
			/// return false.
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
			/// Runs for every non-2xx code, including those with their own PerformIf method, so a
			/// 404 can trigger both this handler and PerformIfResponseIs404.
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

				// The listed codes have dedicated PerformIf methods and are skipped; anything
				// else, such as 409, reaches the handler with its code.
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
			/// Disconnect sets this from the reply before the returned task completes, and every
			/// Perform method reads it at the moment it is called.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
	}
}
