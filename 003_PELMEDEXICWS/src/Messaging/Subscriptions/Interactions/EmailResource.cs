/*
 * Sends PUT and DELETE requests to an interaction's email-subscription path in the current session
 * and reports each outcome through status-code callbacks. Each request-parameters class builds the
 * URI from the session's sessionId and its own InteractionId, and gathers the CSRF-token and
 * Cookie headers from session state. EmailResource passes both to IWebServiceUtility.CallAsync. A
 * continuation then copies the HTTP status into a responses object and, for six error codes,
 * parses the body into an ErrorDataContract. Callers read the result through the PerformIf,
 * PerformOn and PerformDefault methods, and each runs its handler only when the stored status
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Interactions
{
	/// <summary>
	/// Holds no per-call state beyond the injected utility. Each operation builds its own URI,
	/// headers and responses object, so one instance can issue repeated requests.
	/// </summary>
	public class EmailResource : IResource
	{
		/// <summary>
		/// Supplies session parameters, URI construction and the HTTP transport used by both
		/// operations.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		public EmailResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Errors surface in two ways. A null argument, a missing sessionId or a null InteractionId
		/// throws synchronously, before any request is sent. A failure of the call itself instead
		/// faults the returned task.
		/// </summary>
		public Task<UpdateEmailSubscriptionResponses> UpdateEmailSubscription(UpdateEmailSubscriptionRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			// Assigned inside the continuation as the integer form of the status, so the switch
			// can match plain numbers.
			int statusCode = -1;

			// The catch only rethrows with a bare throw, so exceptions from GetUri and
			// GetHeaderParameters reach the caller with their original stack trace.
			try
			{
				var responses = new UpdateEmailSubscriptionResponses();

				// Build the URL
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The request has no body; the URI alone names the interaction, and the headers
				// carry the CSRF token and cookie when the session holds them.
				Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "PUT", null, headers);
				// ExecuteSynchronously lets the continuation run on the thread that completes the
				// call, and TaskScheduler.Default keeps it off any ambient scheduler.
				// CancellationToken.None means the continuation itself cannot be canceled.
				return task.ContinueWith(t =>
					{
						// Throwing here faults the returned task, so an awaiting caller sees an
						// AggregateException wrapping the original failure. A canceled call passes
						// this check, and reading t.Result then throws, which also faults the
						// returned task.
						if (t.IsFaulted)
						{
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}

						IWebServiceResponse webServiceResponse = t.Result;
						// The response is disposed when control leaves this block, so the body
						// must be read and parsed inside it.
						using (webServiceResponse)
						{
							// Stored before the switch so that StatusCode is set on every return
							// path, including codes the switch does not list.
							responses.StatusCode = webServiceResponse.StatusCode;

							statusCode = (int)webServiceResponse.StatusCode;
							// Only 400, 401, 403, 404, 410 and 500 get a parsed body. Any other
							// status, 200 included, returns with just StatusCode set.
							switch (statusCode)
							{
								case 400:
									{
										string webResponse = webServiceResponse.ReadResponseAsString();
										// On a null body the break skips parsing and falls through
										// to the final return, so Response400 stays null and a 400
										// handler can receive null.
										if (webResponse == null) break;
										var errorDataContract = ErrorDataContract.CreateFromJson(webResponse);
										responses.Response400 = errorDataContract;
										return responses;
									}
								case 404:
									{
										string webResponse = webServiceResponse.ReadResponseAsString();
										if (webResponse == null) break;
										var errorDataContract = ErrorDataContract.CreateFromJson(webResponse);
										responses.Response404 = errorDataContract;
										return responses;
									}
								case 403:
									{
										string webResponse = webServiceResponse.ReadResponseAsString();
										if (webResponse == null) break;
										var errorDataContract = ErrorDataContract.CreateFromJson(webResponse);
										responses.Response403 = errorDataContract;
										return responses;
									}
								case 401:
									{
										// The challenge header is read before the body check, so
										// it is kept even when the body is null and Response401
										// stays null.
										responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

										string webResponse = webServiceResponse.ReadResponseAsString();
										if (webResponse == null) break;
										var errorDataContract = ErrorDataContract.CreateFromJson(webResponse);
										responses.Response401 = errorDataContract;
										return responses;
									}
								case 410:
									{
										string webResponse = webServiceResponse.ReadResponseAsString();
										if (webResponse == null) break;
										var errorDataContract = ErrorDataContract.CreateFromJson(webResponse);
										responses.Response410 = errorDataContract;
										return responses;
									}
								case 500:
									{
										string webResponse = webServiceResponse.ReadResponseAsString();
										if (webResponse == null) break;
										var errorDataContract = ErrorDataContract.CreateFromJson(webResponse);
										responses.Response500 = errorDataContract;
										return responses;
									}
							}

							// Also reached after a break on a null body. In that case only
							// StatusCode is filled, plus WWW_Authenticate for 401.
							return responses;
						}
					}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Follows the same flow as UpdateEmailSubscription and handles the same six error codes.
		/// It differs in the HTTP verb and the result type.
		/// </summary>
		public Task<DeleteEmailSubscriptionResponses> DeleteEmailSubscription(DeleteEmailSubscriptionRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;

			try
			{
				var responses = new DeleteEmailSubscriptionResponses();

				// Build the URL
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// Sends no body. The result type treats 204 No Content as its expected success.
				Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headers);
				return task.ContinueWith(t =>
					{
						if (t.IsFaulted)
						{
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}

						IWebServiceResponse webServiceResponse = t.Result;
						using (webServiceResponse)
						{
							responses.StatusCode = webServiceResponse.StatusCode;

							statusCode = (int)webServiceResponse.StatusCode;
							switch (statusCode)
							{
								case 404:
									{
										string webResponse = webServiceResponse.ReadResponseAsString();
										if (webResponse == null) break;
										var errorDataContract = ErrorDataContract.CreateFromJson(webResponse);
										responses.Response404 = errorDataContract;
										return responses;
									}
								case 403:
									{
										string webResponse = webServiceResponse.ReadResponseAsString();
										if (webResponse == null) break;
										var errorDataContract = ErrorDataContract.CreateFromJson(webResponse);
										responses.Response403 = errorDataContract;
										return responses;
									}
								case 400:
									{
										string webResponse = webServiceResponse.ReadResponseAsString();
										if (webResponse == null) break;
										var errorDataContract = ErrorDataContract.CreateFromJson(webResponse);
										responses.Response400 = errorDataContract;
										return responses;
									}
								case 401:
									{
										// As in the update path, the header is captured before the
										// body check, so a 401 with a null body still exposes the
										// challenge.
										responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

										string webResponse = webServiceResponse.ReadResponseAsString();
										if (webResponse == null) break;
										var errorDataContract = ErrorDataContract.CreateFromJson(webResponse);
										responses.Response401 = errorDataContract;
										return responses;
									}
								case 410:
									{
										string webResponse = webServiceResponse.ReadResponseAsString();
										if (webResponse == null) break;
										var errorDataContract = ErrorDataContract.CreateFromJson(webResponse);
										responses.Response410 = errorDataContract;
										return responses;
									}
								case 500:
									{
										string webResponse = webServiceResponse.ReadResponseAsString();
										if (webResponse == null) break;
										var errorDataContract = ErrorDataContract.CreateFromJson(webResponse);
										responses.Response500 = errorDataContract;
										return responses;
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
		/// <summary>
		/// Input for UpdateEmailSubscription. InteractionId must be non-null before the call, or
		/// GetUri throws synchronously.
		/// </summary>
		public class UpdateEmailSubscriptionRequestParameters
		{
			/// <summary>
			/// Gets or sets the InteractionId parameter.
			/// </summary>
			public string InteractionId { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The as-cast turns a stored value of any non-string type into null, so a wrong
				// type is reported the same way as a missing one.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var interactionId = InteractionId;
				if (interactionId == null)
				{
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				}

				// Both values are percent-escaped so that characters such as '/' stay inside their
				// own segment. For example, sessionId "a/b" and InteractionId "42" give
				// /icws/a%2Fb/messaging/subscriptions/interactions/42/email. InvariantCulture
				// keeps the formatting independent of the thread culture.
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interactions/{1}/email", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			/// <summary>
			/// No query parameters apply to this call, so CreateUri receives an empty query string.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Each header is added only when the session holds a string for it. A session with
			/// neither value yields an empty dictionary, never null entries.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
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
		/// Result of UpdateEmailSubscription. Its handlers are independent, so one status can
		/// trigger several. For example, a 400 runs PerformIfResponseIs400 and
		/// PerformOnFailureResponse, but not PerformOnSuccessResponse or PerformDefault.
		/// </summary>
		public class UpdateEmailSubscriptionResponses
		{
			/// <summary>
			/// Gets the www_authenticate response header.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Takes no argument because no body is stored for a 200 response.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				handler();
			}

			/// <summary>
			/// Set only when the status was 400 and the body was non-null; otherwise null.
			/// </summary>
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Every PerformIf method follows this pattern. A null handler or a non-matching status
			/// does nothing; otherwise the handler runs with the stored contract, which may be
			/// null.
			/// </summary>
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

			internal ErrorDataContract Response404 { get; set; }

			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.NotFound)
				{
					return;
				}

				handler(Response404);
			}

			internal ErrorDataContract Response403 { get; set; }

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

			internal ErrorDataContract Response401 { get; set; }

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

			internal ErrorDataContract Response500 { get; set; }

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
			/// Success is the half-open range 200 to 299. So 204 counts as success, while 199 and
			/// 300 do not.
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
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Together with PerformOnSuccessResponse this splits all statuses, so given two
			/// non-null handlers exactly one of them runs.
			/// </summary>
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
			/// Catches statuses that no PerformIf method on this class covers. A 204 from this PUT,
			/// for example, reaches the handler here.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// These seven codes match the seven PerformIf methods above. Adding a PerformIf
				// method without adding its code here would make that status trigger both
				// handlers.
				if (StatusCode == HttpStatusCode.OK
					|| StatusCode == HttpStatusCode.BadRequest
					|| StatusCode == HttpStatusCode.NotFound
					|| StatusCode == HttpStatusCode.Forbidden
					|| StatusCode == HttpStatusCode.Unauthorized
					|| StatusCode == HttpStatusCode.Gone
					|| StatusCode == HttpStatusCode.InternalServerError
					)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// Gets the raw status code of the HTTP response.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
		/// <summary>
		/// Input for DeleteEmailSubscription. It builds the same path, escaping and headers as the
		/// update parameters; only the HTTP verb chosen by the caller differs.
		/// </summary>
		public class DeleteEmailSubscriptionRequestParameters
		{
			/// <summary>
			/// Gets or sets the InteractionId parameter.
			/// </summary>
			public string InteractionId { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var interactionId = InteractionId;
				if (interactionId == null)
				{
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				}

				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interactions/{1}/email", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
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
		/// Result of DeleteEmailSubscription. It differs from the update result in treating 204 No
		/// Content, not 200, as its known success.
		/// </summary>
		public class DeleteEmailSubscriptionResponses
		{
			/// <summary>
			/// Gets the www_authenticate response header.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Takes no argument; a 204 response carries no body to parse.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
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
			/// Null unless the status was 404 and a non-null body was parsed.
			/// </summary>
			internal ErrorDataContract Response404 { get; set; }

			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.NotFound)
				{
					return;
				}

				handler(Response404);
			}

			internal ErrorDataContract Response403 { get; set; }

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

			internal ErrorDataContract Response400 { get; set; }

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

			internal ErrorDataContract Response401 { get; set; }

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

			internal ErrorDataContract Response500 { get; set; }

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
			/// Same 2xx test as the update result, so a 200 counts as success here even though
			/// PerformIfResponseIs204 ignores it.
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
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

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
			/// Because 200 is absent from the list below, a 200 reply reaches this handler as well
			/// as PerformOnSuccessResponse.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode == HttpStatusCode.NoContent
					|| StatusCode == HttpStatusCode.NotFound
					|| StatusCode == HttpStatusCode.Forbidden
					|| StatusCode == HttpStatusCode.BadRequest
					|| StatusCode == HttpStatusCode.Unauthorized
					|| StatusCode == HttpStatusCode.Gone
					|| StatusCode == HttpStatusCode.InternalServerError
					)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// Gets the raw status code of the HTTP response.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
