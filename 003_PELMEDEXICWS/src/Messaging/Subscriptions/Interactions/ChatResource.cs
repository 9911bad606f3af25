/*
 * Sends PUT and DELETE requests to one per-session, per-interaction chat subscription URI and
 * turns each HTTP response into a typed result object. Each operation has a nested parameters
 * class that builds the URI and the header set from session values held by the shared
 * IWebServiceUtility. The operation method sends the request and, in a continuation, records the
 * status code and parses an error body for the statuses it knows. The caller awaits the returned
 * task, then calls the PerformIf… and Perform… methods on the result to dispatch on the status
 * code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Interactions
{
	/// <summary>
	/// Holds no state of its own beyond the utility, so each call reads the current session values
	/// (session id, CSRF token, cookie) at the moment it is made.
	/// </summary>
	public class ChatResource : IResource
	{
		/// <summary>
		/// Supplies session parameters, URI construction and the HTTP transport to both operations.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <param name="webServiceUtility">An IWebServiceUtility containing the ICWS session parameters.</param>
		public ChatResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		#region UpdateChatSubscription

		/// <summary>
		/// Only InteractionId is set by the caller; the session id and headers come from the
		/// utility when the request is built.
		/// </summary>
		public class UpdateChatSubscriptionRequestParameters
		{
			/// <summary>
			/// Required: GetUri throws ArgumentException if this is still null when the request is
			/// sent.
			/// </summary>
			public string? InteractionId { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The "as string" cast makes a missing value and a non-string value look the same,
				// and either one ends in the ArgumentException below.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId is null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", nameof(sessionId));
				}

				var interactionId = InteractionId;
				if (interactionId is null)
				{
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", nameof(interactionId));
				}

				// Both segments are escaped so reserved characters cannot change the path; for
				// example, session "abc" and interaction "1 2" give
				// "/icws/abc/messaging/subscriptions/interactions/1%202/chat".
				var resourceUri = string.Format((IFormatProvider)CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interactions/{1}/chat",
					Uri.EscapeDataString(sessionId),
					Uri.EscapeDataString(interactionId));
				
				// The query string is empty, so the URI is just the utility's base combined with
				// the resource path.
				return webServiceUtility.CreateUri(resourceUri, GetQueryString());
			}

			/// <summary>
			/// This operation has no query parameters, so the result is always empty.
			/// </summary>
			private string GetQueryString()
			{
				#pragma warning disable CC0021 // Use nameof
				return string.Empty;
				#pragma warning restore CC0021
			}

			/// <summary>
			/// Headers are optional: a session value that is absent or not a string is left out
			/// rather than sent empty, so the dictionary may have zero, one or two entries.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken is not null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}

				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie is not null)
				{
					headerParameters["Cookie"] = cookie;
				}

				return headerParameters;
			}
		}

		/// <summary>
		/// Update chat subscription
		/// </summary>
		public Task<UpdateChatSubscriptionResponses> UpdateChatSubscription(UpdateChatSubscriptionRequestParameters requestParameters)
		{
			// This check throws synchronously, before any task exists, so the caller sees it at
			// the call site rather than when awaiting.
			if (requestParameters is null)
			{
				throw new ArgumentNullException(nameof(requestParameters));
			}

			// Captured by the continuation and overwritten with the real code before the switch;
			// -1 is never read.
			int statusCode = -1;
			
			// GetUri and GetHeaderParameters run here, outside the task, so a missing session id
			// or interaction id is thrown to the caller directly and no request is sent.
			try
			{
				var responses = new UpdateChatSubscriptionResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// No request body is sent, only the headers gathered above.
				var task = _WebServiceUtility.CallAsync(uri, "PUT", default, headerParameters);
				// ExecuteSynchronously on the default scheduler runs the parsing on the thread
				// that finished the call. CancellationToken.None means the continuation always
				// runs, whatever state the call task ends in.
				return task.ContinueWith(t =>
				{
					// Rethrowing the antecedent's AggregateException faults the returned task with
					// it. A cancelled call is not faulted, so it reaches t.Result below, which
					// throws instead.
					if (t.IsFaulted)
					{
						var ex = t.Exception;
						throw ex ?? new Exception("Unable to execute web service call");
					}

					// The response is disposed when the lambda returns, so every header and body
					// value needed later is copied into the result object before then.
					using var response = t.Result;

					// Set before the switch so every path, including default, carries the status
					// code that the Perform… methods test.
					responses.StatusCode = response.StatusCode;
					statusCode = (int)response.StatusCode;

					// Only the listed error codes get a parsed body. 200 and any unlisted code go
					// to default with no body read.
					switch (statusCode)
					{
						case 400:
						{
							var responseText = response.ReadResponseAsString();
							// A null body falls to default, leaving Response400 null, so the 400
							// handler is still called but receives null.
							if (responseText is null) goto default;

							var responseObject = Common.ErrorDataContract.CreateFromJson(responseText);
							responses.Response400 = responseObject;
							return responses;
						}
						case 404:
						{
							var responseText = response.ReadResponseAsString();
							if (responseText is null) goto default;

							var responseObject = Common.ErrorDataContract.CreateFromJson(responseText);
							responses.Response404 = responseObject;
							return responses;
						}
						case 403:
						{
							var responseText = response.ReadResponseAsString();
							if (responseText is null) goto default;

							var responseObject = Common.ErrorDataContract.CreateFromJson(responseText);
							responses.Response403 = responseObject;
							return responses;
						}
						case 401:
						{
							// Read before the body so the challenge header is kept even when the
							// body is null and control jumps to default.
							responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

							var responseText = response.ReadResponseAsString();
							if (responseText is null) goto default;

							var responseObject = Common.ErrorDataContract.CreateFromJson(responseText);
							responses.Response401 = responseObject;
							return responses;
						}
						case 410:
						{
							var responseText = response.ReadResponseAsString();
							if (responseText is null) goto default;

							var responseObject = Common.ErrorDataContract.CreateFromJson(responseText);
							responses.Response410 = responseObject;
							return responses;
						}
						case 500:
						{
							var responseText = response.ReadResponseAsString();
							if (responseText is null) goto default;

							var responseObject = Common.ErrorDataContract.CreateFromJson(responseText);
							responses.Response500 = responseObject;
							return responses;
						}
						// Returns a result that holds only the status code, plus WWW_Authenticate
						// when the code was 401.
						default:
						{
							return responses;
						}
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Filled once by the continuation and then read by the caller. Every PerformIf method
		/// ignores a null handler and runs only when StatusCode matches, so the caller can call
		/// them all in turn and at most one of them fires.
		/// </summary>
		public class UpdateChatSubscriptionResponses
		{			
			/// <summary>
			/// When the HTTP status code is 401 (Unauthorized), this will be the value of the WWW-Authenticate response header.
			/// </summary>
			public string? WWW_Authenticate { get; internal set; }

			/// <summary>
			/// A 200 carries no body here, so the handler takes no arguments.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if (StatusCode != HttpStatusCode.OK)
				{
					return; // Wrong status code, not invoking handler
				}

				// Invoke handler with a deserialized EMPTY RESPONSE BODY
				handler.Invoke();
			}

			/// <summary>
			/// Set only by the continuation for a 400 response with a non-null body; null
			/// otherwise.
			/// </summary>
			internal Common.ErrorDataContract? Response400 { get; set; }
			
			public void PerformIfResponseIs400(Action<Common.ErrorDataContract?> handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if (StatusCode != HttpStatusCode.BadRequest)
				{
					return; // Wrong status code, not invoking handler
				}

				// Invoke handler with a deserialized "Error" response body
				handler.Invoke(Response400);
			}

			internal Common.ErrorDataContract? Response404 { get; set; }
			
			public void PerformIfResponseIs404(Action<Common.ErrorDataContract?> handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if (StatusCode != HttpStatusCode.NotFound)
				{
					return; // Wrong status code, not invoking handler
				}

				// Invoke handler with a deserialized "Error" response body
				handler.Invoke(Response404);
			}

			internal Common.ErrorDataContract? Response403 { get; set; }
			
			public void PerformIfResponseIs403(Action<Common.ErrorDataContract?> handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if (StatusCode != HttpStatusCode.Forbidden)
				{
					return; // Wrong status code, not invoking handler
				}

				// Invoke handler with a deserialized "Error" response body
				handler.Invoke(Response403);
			}

			internal Common.ErrorDataContract? Response401 { get; set; }
			
			public void PerformIfResponseIs401(Action<Common.ErrorDataContract?> handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if (StatusCode != HttpStatusCode.Unauthorized)
				{
					return; // Wrong status code, not invoking handler
				}

				// Invoke handler with a deserialized "Error" response body
				handler.Invoke(Response401);
			}

			internal Common.ErrorDataContract? Response410 { get; set; }
			
			public void PerformIfResponseIs410(Action<Common.ErrorDataContract?> handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if (StatusCode != HttpStatusCode.Gone)
				{
					return; // Wrong status code, not invoking handler
				}

				// Invoke handler with a deserialized "Error" response body
				handler.Invoke(Response410);
			}

			internal Common.ErrorDataContract? Response500 { get; set; }
			
			public void PerformIfResponseIs500(Action<Common.ErrorDataContract?> handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if (StatusCode != HttpStatusCode.InternalServerError)
				{
					return; // Wrong status code, not invoking handler
				}

				// Invoke handler with a deserialized "Error" response body
				handler.Invoke(Response500);
			}

			/// <summary>
			/// Inclusive range: 204 counts as success, while 199 and 300 do not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				return ((int)statusCode >= 200) && ((int)statusCode <= 299);
			}

			/// <summary>
			/// Complements PerformOnFailureResponse: for any status code exactly one of the two
			/// runs a non-null handler.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (IsSuccessStatusCode(StatusCode))
				{
					handler.Invoke(StatusCode);
				}
			}

			/// <summary>
			/// Also runs when StatusCode is still 0, which is the enum's default before the
			/// continuation sets it.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!IsSuccessStatusCode(StatusCode))
				{
					handler.Invoke(StatusCode);
				}
			}

			/// <summary>
			/// A catch-all for codes with no dedicated handler. For example, 409 invokes it, while
			/// 400 and 200 return without calling it. A 204 on this PUT also reaches it, and
			/// PerformOnSuccessResponse runs as well.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if ((StatusCode == HttpStatusCode.OK)
					|| (StatusCode == HttpStatusCode.BadRequest)
					|| (StatusCode == HttpStatusCode.NotFound)
					|| (StatusCode == HttpStatusCode.Forbidden)
					|| (StatusCode == HttpStatusCode.Unauthorized)
					|| (StatusCode == HttpStatusCode.Gone)
					|| (StatusCode == HttpStatusCode.InternalServerError)
					)
				{
					return; // This condition is already covered by another handler
				}

				handler.Invoke(StatusCode);
			}

			/// <summary>
			/// Publicly settable, so the Perform… methods test whatever value is stored last, not
			/// only the one the response supplied.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		#endregion

		#region DeleteChatSubscription

		/// <summary>
		/// Builds the same URI and headers as the update parameters; the two operations differ only
		/// in HTTP verb and expected success code.
		/// </summary>
		public class DeleteChatSubscriptionRequestParameters
		{
			public string? InteractionId { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId is null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", nameof(sessionId));
				}

				var interactionId = InteractionId;
				if (interactionId is null)
				{
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", nameof(interactionId));
				}

				var resourceUri = string.Format((IFormatProvider)CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interactions/{1}/chat",
					Uri.EscapeDataString(sessionId),
					Uri.EscapeDataString(interactionId));
				
				return webServiceUtility.CreateUri(resourceUri, GetQueryString());
			}

			private string GetQueryString()
			{
				#pragma warning disable CC0021 // Use nameof
				return string.Empty;
				#pragma warning restore CC0021
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken is not null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}

				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie is not null)
				{
					headerParameters["Cookie"] = cookie;
				}

				return headerParameters;
			}
		}

		/// <summary>
		/// Stop chat subscription
		/// </summary>
		public Task<DeleteChatSubscriptionResponses> DeleteChatSubscription(DeleteChatSubscriptionRequestParameters requestParameters)
		{
			// Throws synchronously, like the update method, before any request is built.
			if (requestParameters is null)
			{
				throw new ArgumentNullException(nameof(requestParameters));
			}

			int statusCode = -1;
			
			try
			{
				// Building the URI here can throw ArgumentException straight to the caller, with
				// no request sent.
				var responses = new DeleteChatSubscriptionResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// Same URI as the PUT; the DELETE verb stops the subscription that the PUT creates
				// or changes.
				var task = _WebServiceUtility.CallAsync(uri, "DELETE", default, headerParameters);
				return task.ContinueWith(t =>
				{
					// A faulted call faults the returned task with the original
					// AggregateException; a cancelled call throws from t.Result instead.
					if (t.IsFaulted)
					{
						var ex = t.Exception;
						throw ex ?? new Exception("Unable to execute web service call");
					}

					// Disposed at the end of the lambda, after the status code and any body have
					// been copied out.
					using var response = t.Result;

					responses.StatusCode = response.StatusCode;
					statusCode = (int)response.StatusCode;

					// Same dispatch as the update method. 204 is not listed, so it takes the
					// default path and no body is read.
					switch (statusCode)
					{
						case 400:
						{
							var responseText = response.ReadResponseAsString();
							if (responseText is null) goto default;

							var responseObject = Common.ErrorDataContract.CreateFromJson(responseText);
							responses.Response400 = responseObject;
							return responses;
						}
						case 404:
						{
							var responseText = response.ReadResponseAsString();
							if (responseText is null) goto default;

							var responseObject = Common.ErrorDataContract.CreateFromJson(responseText);
							responses.Response404 = responseObject;
							return responses;
						}
						case 403:
						{
							var responseText = response.ReadResponseAsString();
							if (responseText is null) goto default;

							var responseObject = Common.ErrorDataContract.CreateFromJson(responseText);
							responses.Response403 = responseObject;
							return responses;
						}
						case 401:
						{
							// Captured before the body check so it survives a null body.
							responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

							var responseText = response.ReadResponseAsString();
							if (responseText is null) goto default;

							var responseObject = Common.ErrorDataContract.CreateFromJson(responseText);
							responses.Response401 = responseObject;
							return responses;
						}
						case 410:
						{
							var responseText = response.ReadResponseAsString();
							if (responseText is null) goto default;

							var responseObject = Common.ErrorDataContract.CreateFromJson(responseText);
							responses.Response410 = responseObject;
							return responses;
						}
						case 500:
						{
							var responseText = response.ReadResponseAsString();
							if (responseText is null) goto default;

							var responseObject = Common.ErrorDataContract.CreateFromJson(responseText);
							responses.Response500 = responseObject;
							return responses;
						}
						default:
						{
							return responses;
						}
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Mirrors the update results, except that the success code with its own handler is 204
		/// rather than 200.
		/// </summary>
		public class DeleteChatSubscriptionResponses
		{						
			/// <summary>
			/// When the HTTP status code is 401 (Unauthorized), this will be the value of the WWW-Authenticate response header.
			/// </summary>
			public string? WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Runs only for 204 No Content, and the handler takes no arguments because there is no
			/// body to pass.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if (StatusCode != HttpStatusCode.NoContent)
				{
					return; // Wrong status code, not invoking handler
				}

				// Invoke handler with a deserialized EMPTY RESPONSE BODY
				handler.Invoke();
			}

			/// <summary>
			/// Null unless a 400 arrived with a body; the 400 handler still runs with null when the
			/// body was missing.
			/// </summary>
			internal Common.ErrorDataContract? Response400 { get; set; }
			
			public void PerformIfResponseIs400(Action<Common.ErrorDataContract?> handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if (StatusCode != HttpStatusCode.BadRequest)
				{
					return; // Wrong status code, not invoking handler
				}

				// Invoke handler with a deserialized "Error" response body
				handler.Invoke(Response400);
			}

			internal Common.ErrorDataContract? Response404 { get; set; }
			
			public void PerformIfResponseIs404(Action<Common.ErrorDataContract?> handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if (StatusCode != HttpStatusCode.NotFound)
				{
					return; // Wrong status code, not invoking handler
				}

				// Invoke handler with a deserialized "Error" response body
				handler.Invoke(Response404);
			}

			internal Common.ErrorDataContract? Response403 { get; set; }
			
			public void PerformIfResponseIs403(Action<Common.ErrorDataContract?> handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if (StatusCode != HttpStatusCode.Forbidden)
				{
					return; // Wrong status code, not invoking handler
				}

				// Invoke handler with a deserialized "Error" response body
				handler.Invoke(Response403);
			}

			internal Common.ErrorDataContract? Response401 { get; set; }
			
			public void PerformIfResponseIs401(Action<Common.ErrorDataContract?> handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if (StatusCode != HttpStatusCode.Unauthorized)
				{
					return; // Wrong status code, not invoking handler
				}

				// Invoke handler with a deserialized "Error" response body
				handler.Invoke(Response401);
			}

			internal Common.ErrorDataContract? Response410 { get; set; }
			
			public void PerformIfResponseIs410(Action<Common.ErrorDataContract?> handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if (StatusCode != HttpStatusCode.Gone)
				{
					return; // Wrong status code, not invoking handler
				}

				// Invoke handler with a deserialized "Error" response body
				handler.Invoke(Response410);
			}

			internal Common.ErrorDataContract? Response500 { get; set; }
			
			public void PerformIfResponseIs500(Action<Common.ErrorDataContract?> handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if (StatusCode != HttpStatusCode.InternalServerError)
				{
					return; // Wrong status code, not invoking handler
				}

				// Invoke handler with a deserialized "Error" response body
				handler.Invoke(Response500);
			}

			/// <summary>
			/// Same inclusive range 200–299 as the update results, so a 200 to this DELETE counts
			/// as success even without its own handler.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				return ((int)statusCode >= 200) && ((int)statusCode <= 299);
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (IsSuccessStatusCode(StatusCode))
				{
					handler.Invoke(StatusCode);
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
					handler.Invoke(StatusCode);
				}
			}

			/// <summary>
			/// For example, a 200 reply to this DELETE is not in the list, so this handler runs,
			/// and PerformOnSuccessResponse runs as well.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return; // No handler assigned, do nothing
				}

				if ((StatusCode == HttpStatusCode.NoContent)
					|| (StatusCode == HttpStatusCode.BadRequest)
					|| (StatusCode == HttpStatusCode.NotFound)
					|| (StatusCode == HttpStatusCode.Forbidden)
					|| (StatusCode == HttpStatusCode.Unauthorized)
					|| (StatusCode == HttpStatusCode.Gone)
					|| (StatusCode == HttpStatusCode.InternalServerError)
					)
				{
					return; // This condition is already covered by another handler
				}

				handler.Invoke(StatusCode);
			}

			/// <summary>
			/// Starts at 0 until the continuation copies the response code in.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		#endregion
	}
}
