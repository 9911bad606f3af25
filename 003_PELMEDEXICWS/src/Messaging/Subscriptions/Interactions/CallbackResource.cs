/*
 * Sends PUT and DELETE requests for the callback of a single interaction and turns each HTTP reply
 * into a typed result object. Each public method asks its parameter class for the URI and headers,
 * both built from session values held by the shared IWebServiceUtility. It then starts the call
 * and attaches a continuation that records the status code and, for listed error codes, parses the
 * body into an ErrorDataContract. Callers inspect the result through the PerformIfResponseIs,
 * success, failure and default methods, each running its handler only for the statuses it covers.
 */
#pragma warning disable CS1591

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Interactions
{
	using PELMEDEX.ICWS.Common;
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Globalization;
	using global::System.Net;
	using global::System.Threading;
	using global::System.Threading.Tasks;
	using PELMEDEX.WebServices.Core;

	/// <summary>
	/// Used to manage callback requests for an individual interaction.
	/// </summary>
	public class CallbackResource : IResource
	{
		/// <summary>
		/// Shared by both request methods. Every URI, header set and HTTP call goes through it, and
		/// the session id, CSRF token and cookie are read from it on each call rather than cached
		/// here.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Takes the utility that supplies session values and performs the HTTP calls; nothing is
		/// sent until a request method runs.
		/// </summary>
		public CallbackResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		/// <summary>
		/// Sends a request to change the details of a callback request.
		/// </summary>
		public Task<UpdateCallbackSubscriptionResponses> UpdateCallbackSubscription(UpdateCallbackSubscriptionRequestParameters requestParameters)
		{
			// Thrown at call time, not through the returned task, so callers must guard the call
			// itself as well as the await.
			if (requestParameters == null) throw new ArgumentNullException("requestParameters");

			// Captured by the continuation below, which overwrites -1 with the numeric status
			// before the switch; the int cases let plain numbers such as 410 be matched.
			var statusCode = -1;

			// The catch only rethrows. An ArgumentException from GetUri (missing session id or
			// interaction id), or any failure while building headers or starting the call, leaves
			// this method directly instead of faulting the task.
			try
			{
				// Created once per call and filled in by the continuation; it is the only object
				// the returned task yields.
				var responses = new UpdateCallbackSubscriptionResponses();
				var requestUri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// PUT with a null body, so the request carries only the URI and headers. The URI
				// built here is the same one the delete call uses.
				var responseTask = _WebServiceUtility.CallAsync(requestUri, "PUT", null, headers);

				// ExecuteSynchronously lets the mapping run on the thread that completed the call.
				// TaskScheduler.Default keeps it off any ambient scheduler, such as a UI context.
				return responseTask.ContinueWith(
					t =>
					{
						if (t.IsFaulted)
						{
							// Throwing inside the continuation faults the returned task, so
							// awaiting callers see the transport error as an exception rather than
							// as a result with a status code.
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}

						// Reading Result here does not block, since the antecedent has already
						// finished; a cancelled antecedent still throws at this point.
						var response = t.Result;

						// All body and header reads must stay inside this block. The response is
						// disposed when it ends, before any caller handler runs.
						using(response)
						{
							// StatusCode is set for every reply, listed or not, so PerformDefault
							// and the success and failure helpers work even when no body was
							// parsed.
							responses.StatusCode = response.StatusCode;
							statusCode = (int)response.StatusCode;

							// Only 400, 401, 403, 404, 410 and 500 get a parsed body; any other
							// code, including 200, returns with just StatusCode set. Example: a
							// 409 reply yields a result whose PerformDefault handler runs with
							// Conflict.
							switch (statusCode)
							{

								case 400:
									{
										var obj = response.ReadResponseAsString();
										// A null body falls through to break and leaves
										// Response400 null, so the 400 handler is later called
										// with null.
										if (obj != null)
										{
											var responseText = ErrorDataContract.CreateFromJson(obj);
											responses.Response400 = responseText;
											return responses;
										}
										break;
									}
								case 404:
									{
										var obj = response.ReadResponseAsString();
										if (obj != null)
										{
											var responseText = ErrorDataContract.CreateFromJson(obj);
											responses.Response404 = responseText;
											return responses;
										}
										break;
									}
								case 403:
									{
										var obj = response.ReadResponseAsString();
										if (obj != null)
										{
											var responseText = ErrorDataContract.CreateFromJson(obj);
											responses.Response403 = responseText;
											return responses;
										}
										break;
									}
								// The WWW-Authenticate header is captured before the body is read.
								// GetHeader already returns a string, so it is taken as is and is
								// null when the header is missing.
								case 401:
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
									{
										var obj = response.ReadResponseAsString();
										if (obj != null)
										{
											var responseText = ErrorDataContract.CreateFromJson(obj);
											responses.Response401 = responseText;
											return responses;
										}
										break;
									}
								case 410:
									{
										var obj = response.ReadResponseAsString();
										if (obj != null)
										{
											var responseText = ErrorDataContract.CreateFromJson(obj);
											responses.Response410 = responseText;
											return responses;
										}
										break;
									}
								case 500:
									{
										var obj = response.ReadResponseAsString();
										if (obj != null)
										{
											var responseText = ErrorDataContract.CreateFromJson(obj);
											responses.Response500 = responseText;
											return responses;
										}
										break;
									}
							}

							// Reached for unlisted codes and for listed codes whose body read
							// returned null.
							return responses;
						}
					},
					CancellationToken.None,
					TaskContinuationOptions.ExecuteSynchronously,
					TaskScheduler.Default
				);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Cancel a previously scheduled callback request.
		/// </summary>
		public Task<DeleteCallbackSubscriptionResponses> DeleteCallbackSubscription(DeleteCallbackSubscriptionRequestParameters requestParameters)
		{
			// Same contract as the update call: null parameters fail before any request is made.
			if (requestParameters == null) throw new ArgumentNullException("requestParameters");

			var statusCode = -1;

			try
			{
				var responses = new DeleteCallbackSubscriptionResponses();
				var requestUri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// DELETE with no body. The 204 success reply, like any unlisted code, skips every
				// case of the switch below.
				var responseTask = _WebServiceUtility.CallAsync(requestUri, "DELETE", null, headers);

				return responseTask.ContinueWith(
					t =>
					{
						if (t.IsFaulted)
						{
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}

						var response = t.Result;

						using(response)
						{
							responses.StatusCode = response.StatusCode;
							statusCode = (int)response.StatusCode;

							switch (statusCode)
							{

								case 400:
									{
										var obj = response.ReadResponseAsString();
										if (obj != null)
										{
											var responseText = ErrorDataContract.CreateFromJson(obj);
											responses.Response400 = responseText;
											return responses;
										}
										break;
									}
								case 404:
									{
										var obj = response.ReadResponseAsString();
										if (obj != null)
										{
											var responseText = ErrorDataContract.CreateFromJson(obj);
											responses.Response404 = responseText;
											return responses;
										}
										break;
									}
								case 403:
									{
										var obj = response.ReadResponseAsString();
										if (obj != null)
										{
											var responseText = ErrorDataContract.CreateFromJson(obj);
											responses.Response403 = responseText;
											return responses;
										}
										break;
									}
								// The WWW-Authenticate header is captured before the body is read.
								// GetHeader already returns a string, so it is taken as is.
								case 401:
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
									{
										var obj = response.ReadResponseAsString();
										if (obj != null)
										{
											var responseText = ErrorDataContract.CreateFromJson(obj);
											responses.Response401 = responseText;
											return responses;
										}
										break;
									}
								case 410:
									{
										var obj = response.ReadResponseAsString();
										if (obj != null)
										{
											var responseText = ErrorDataContract.CreateFromJson(obj);
											responses.Response410 = responseText;
											return responses;
										}
										break;
									}
								case 500:
									{
										var obj = response.ReadResponseAsString();
										if (obj != null)
										{
											var responseText = ErrorDataContract.CreateFromJson(obj);
											responses.Response500 = responseText;
											return responses;
										}
										break;
									}
							}

							return responses;
						}
					},
					CancellationToken.None,
					TaskContinuationOptions.ExecuteSynchronously,
					TaskScheduler.Default
				);
			}
			catch(Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Carries the one value the caller supplies; the session id comes from the utility, not
		/// from this object.
		/// </summary>
		public class UpdateCallbackSubscriptionRequestParameters
		{
			public string InteractionId
			{
				get;
				set;
			}

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session value must be a string. A missing entry and one of another type both
				// give null through 'as' and raise the same ArgumentException.
				var __targetSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;

				if (__targetSessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var __targetInteractionId = this.InteractionId;

				// Only null is rejected here.
				if (__targetInteractionId == null)
				{
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				}
				// Both values are escaped, so a reserved character cannot split the path. Example:
				// session 'S1' and interaction id 'a/b' give
				// /icws/S1/messaging/subscriptions/interactions/a%2Fb/callback.
				var __path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interactions/{1}/callback", global::System.Uri.EscapeDataString(__targetSessionId), global::System.Uri.EscapeDataString(__targetInteractionId));
				// The utility joins the relative path and the query string into a full URI.
				return webServiceUtility.CreateUri(__path, GetQueryString());
			}

			/// <summary>
			/// This endpoint takes no query parameters, so the string is always empty.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				// Each header is added only when its session value is a non-null string, so the
				// dictionary can hold two, one or no entries.
				var __headerParameters = new Dictionary<string, object>();
				var __PELMEDEX_ICWS_CSRF_TokenSessionValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (__PELMEDEX_ICWS_CSRF_TokenSessionValue != null)
				{
					__headerParameters["PELMEDEX-ICWS-CSRF-Token"] = __PELMEDEX_ICWS_CSRF_TokenSessionValue;
				}
				var __CookieSessionValue = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (__CookieSessionValue != null)
				{
					__headerParameters["Cookie"] = __CookieSessionValue;
				}
				return __headerParameters;
			}
		}

		/// <summary>
		/// Holds the outcome of one update call. The Perform methods let callers branch on the
		/// status without switching on it themselves.
		/// </summary>
		public class UpdateCallbackSubscriptionResponses 
		{
			/// <summary>
			/// Filled only for 401 replies; stays null for every other status and when the header
			/// is absent.
			/// </summary>
			public string WWW_Authenticate
			{
				get;
				internal set;
			}

			/// <summary>
			/// Every Perform method ignores a null handler, so callers can chain them and pass only
			/// the ones they need.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.OK)
				{
					return;
				}
				handler.Invoke();
			}

			/// <summary>
			/// The continuation fills these payload properties. Each stays null unless its status
			/// matched and a body was read.
			/// </summary>
			internal ErrorDataContract Response400
			{
				get;
				set;
			}

			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
				// The handler may receive null if the 400 reply had no readable body.
				handler.Invoke(this.Response400);
			}

			internal ErrorDataContract Response404
			{
				get;
				set;
			}

			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.NotFound)
				{
					return;
				}
				handler.Invoke(this.Response404);
			}

			internal ErrorDataContract Response403
			{
				get;
				set;
			}

			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.Forbidden)
				{
					return;
				}
				handler.Invoke(this.Response403);
			}

			internal ErrorDataContract Response401
			{
				get;
				set;
			}

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler.Invoke(this.Response401);
			}

			internal ErrorDataContract Response410
			{
				get;
				set;
			}

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
				handler.Invoke(this.Response410);
			}

			internal ErrorDataContract Response500
			{
				get;
				set;
			}

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler.Invoke(this.Response500);
			}

			/// <summary>
			/// Treats 200 through 299 as success: 204 counts, while 300 and 304 do not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var code = (int)statusCode;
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
					handler.Invoke(this.StatusCode);
				}
			}

			/// <summary>
			/// Complements PerformOnSuccessResponse: for any status, exactly one of the two runs
			/// its handler.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler.Invoke(this.StatusCode);
				}
			}

			/// <summary>
			/// Runs only for codes without a dedicated method. On this update result a 204 reply
			/// reaches both this handler and PerformOnSuccessResponse, since NoContent is not in
			/// the list.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode == HttpStatusCode.OK
					||this.StatusCode == HttpStatusCode.BadRequest
					||this.StatusCode == HttpStatusCode.NotFound
					||this.StatusCode == HttpStatusCode.Forbidden
					||this.StatusCode == HttpStatusCode.Unauthorized
					||this.StatusCode == HttpStatusCode.Gone
					||this.StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler.Invoke(this.StatusCode);
			}

			/// <summary>
			/// Has a public setter, unlike the payload properties, so callers can change the value
			/// that every Perform method tests.
			/// </summary>
			public HttpStatusCode StatusCode
			{
				get;
				set;
			}
		}

		/// <summary>
		/// Builds exactly the same path and headers as the update parameters; the two requests
		/// differ only in HTTP method.
		/// </summary>
		public class DeleteCallbackSubscriptionRequestParameters
		{
			public string InteractionId
			{
				get;
				set;
			}

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var __targetSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;

				if (__targetSessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var __targetInteractionId = this.InteractionId;

				if (__targetInteractionId == null)
				{
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				}
				var __path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interactions/{1}/callback", global::System.Uri.EscapeDataString(__targetSessionId), global::System.Uri.EscapeDataString(__targetInteractionId));
				return webServiceUtility.CreateUri(__path, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var __headerParameters = new Dictionary<string, object>();
				var __PELMEDEX_ICWS_CSRF_TokenSessionValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (__PELMEDEX_ICWS_CSRF_TokenSessionValue != null)
				{
					__headerParameters["PELMEDEX-ICWS-CSRF-Token"] = __PELMEDEX_ICWS_CSRF_TokenSessionValue;
				}
				var __CookieSessionValue = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (__CookieSessionValue != null)
				{
					__headerParameters["Cookie"] = __CookieSessionValue;
				}
				return __headerParameters;
			}
		}

		/// <summary>
		/// Mirrors the update result, except that its dedicated success status is 204 rather than
		/// 200.
		/// </summary>
		public class DeleteCallbackSubscriptionResponses 
		{
			public string WWW_Authenticate
			{
				get;
				internal set;
			}

			/// <summary>
			/// A 200 reply to a delete does not trigger this handler; it reaches
			/// PerformOnSuccessResponse and PerformDefault instead.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.NoContent)
				{
					return;
				}
				handler.Invoke();
			}

			internal ErrorDataContract Response400
			{
				get;
				set;
			}

			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
				handler.Invoke(this.Response400);
			}

			internal ErrorDataContract Response404
			{
				get;
				set;
			}

			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.NotFound)
				{
					return;
				}
				handler.Invoke(this.Response404);
			}

			internal ErrorDataContract Response403
			{
				get;
				set;
			}

			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.Forbidden)
				{
					return;
				}
				handler.Invoke(this.Response403);
			}

			internal ErrorDataContract Response401
			{
				get;
				set;
			}

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler.Invoke(this.Response401);
			}

			internal ErrorDataContract Response410
			{
				get;
				set;
			}

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
				handler.Invoke(this.Response410);
			}

			internal ErrorDataContract Response500
			{
				get;
				set;
			}

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler.Invoke(this.Response500);
			}

			/// <summary>
			/// Uses the same 200 to 299 range as the update result, so a 204 delete counts as
			/// success.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var code = (int)statusCode;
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
					handler.Invoke(this.StatusCode);
				}
			}

			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler.Invoke(this.StatusCode);
				}
			}

			/// <summary>
			/// Excludes NoContent rather than OK, so the set of codes that reach this handler
			/// differs from the update result's.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode == HttpStatusCode.NoContent
					||this.StatusCode == HttpStatusCode.BadRequest
					||this.StatusCode == HttpStatusCode.NotFound
					||this.StatusCode == HttpStatusCode.Forbidden
					||this.StatusCode == HttpStatusCode.Unauthorized
					||this.StatusCode == HttpStatusCode.Gone
					||this.StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler.Invoke(this.StatusCode);
			}

			public HttpStatusCode StatusCode
			{
				get;
				set;
			}
		}
	}
}
