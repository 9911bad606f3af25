/*
 * Sends PUT and DELETE requests for the direct-message subscription of one interaction, on a path
 * scoped to the current session, and wraps each reply in a typed result object. Each public call
 * asks its request-parameter object for the URI and headers. Both are built from the interaction
 * id plus session values kept by the shared web service utility. The call is then sent through
 * CallAsync. A task continuation records the status code and, for 400, 401, 403, 404, 410 and 500,
 * parses the error body into the matching property of a responses object. Callers then branch on
 * that object through its Perform methods, each of which runs a handler only when the stored
 * status fits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Interactions
{
	/*
	/// <summary>
	///The DirectMessageResource provides the API interface that allows you to
	///change the inbox assignments for direct messages, add to a list of inboxes,
	///and unsubscribe based on your role and permissions.
	/// </summary>
	*/
	public class DirectMessageResource : IResource
	{
		/// <summary>
		/// Shared by both calls: it supplies the session id, CSRF token and cookie values, builds
		/// the full URI and performs the HTTP request. The constructor does not check it, so a null
		/// utility fails only when GetUri first calls GetSessionParameter.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		/*
		/// <summary>
		/// Initializes a new instance of the <see cref="DirectMessageResource" /> class.
		/// </summary>
		/// <param name="webServiceUtility">The web service utility to make service calls with.</param>
		*/
		public DirectMessageResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/*
		/// <summary>
		/// The update the subscription for a direct message.
		/// </summary>
		/// <param name="requestParameters">The request parameters.</param>
		/// <returns>Task&lt;UpdateDirectMessageSubscriptionResponses&gt;.</returns>
		*/
		public Task<UpdateDirectMessageSubscriptionResponses> UpdateDirectMessageSubscription(UpdateDirectMessageSubscriptionRequestParameters requestParameters)
		{
			// Null parameters are rejected before any session lookup or network traffic takes
			// place.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			// Holds the integer form of the status so the switch in the continuation can pick a
			// case; it keeps -1 only if no response is ever read.
			int statusCode = -1;
			// The catch rethrows unchanged. Errors from GetUri or GetHeaderParameters, such as a
			// missing session id, therefore reach the caller directly from this method, not
			// through the returned task.
			try
			{
				// Created before the call so the continuation fills in and returns this same
				// instance.
				var response = new UpdateDirectMessageSubscriptionResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The PUT carries no body; its headers hold only the CSRF token and cookie, and
				// only when the session has them.
				Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(uri, "PUT", null, headerParameters);

				// With CancellationToken.None the continuation always runs once the call ends.
				// ExecuteSynchronously lets it run on the completing thread where possible.
				// TaskScheduler.Default keeps it off whatever TaskScheduler.Current would
				// otherwise be used.
				return responseTask.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// Throwing here makes the returned task fault with an AggregateException
						// that wraps the call's own AggregateException. A canceled call is not
						// faulted and instead throws when t.Result is read below.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					// The using disposes the web response after the status, headers and body have
					// been copied into the result, so nothing may read it once the continuation
					// returns.
					using(IWebServiceResponse webServiceResponse = t.Result)
					{
						// The status is stored for every code, even those with no case below, so
						// PerformDefault and the success and failure helpers can still act on it.
						response.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int) webServiceResponse.StatusCode;
						// Only error codes have their body read; 200 has no case. A 404 with a
						// body sets Response404 and returns early. A 404 with a null body breaks
						// out, leaves Response404 null, and still returns the same object with
						// StatusCode 404.
						switch (statusCode)
						{
							case 400:
							{
								var responseAsString = webServiceResponse.ReadResponseAsString();
								if (responseAsString != null)
								{
									ErrorDataContract responseContent = ErrorDataContract.CreateFromJson(responseAsString);
									response.Response400 = responseContent;
									return response;
								}
								break;
							}

							case 404:
							{
								var responseAsString = webServiceResponse.ReadResponseAsString();
								if (responseAsString != null)
								{
									ErrorDataContract responseContent = ErrorDataContract.CreateFromJson(responseAsString);
									response.Response404 = responseContent;
									return response;
								}
								break;
							}

							case 403:
							{
								var responseAsString = webServiceResponse.ReadResponseAsString();
								if (responseAsString != null)
								{
									ErrorDataContract responseContent = ErrorDataContract.CreateFromJson(responseAsString);
									response.Response403 = responseContent;
									return response;
								}
								break;
							}

							// This case also keeps the WWW-Authenticate header, read before the
							// body so it survives even when the body is null.
							case 401:
							{
								response.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
								var responseAsString = webServiceResponse.ReadResponseAsString();
								if (responseAsString != null)
								{
									ErrorDataContract responseContent = ErrorDataContract.CreateFromJson(responseAsString);
									response.Response401 = responseContent;
									return response;
								}
								break;
							}

							case 410:
							{
								var responseAsString = webServiceResponse.ReadResponseAsString();
								if (responseAsString != null)
								{
									ErrorDataContract responseContent = ErrorDataContract.CreateFromJson(responseAsString);
									response.Response410 = responseContent;
									return response;
								}
								break;
							}

							case 500:
							{
								var responseAsString = webServiceResponse.ReadResponseAsString();
								if (responseAsString != null)
								{
									ErrorDataContract responseContent = ErrorDataContract.CreateFromJson(responseAsString);
									response.Response500 = responseContent;
									return response;
								}
								break;
							}
						}
						// Reached for 200, for any unlisted code such as 302, and for listed codes
						// whose body was null.
						return response;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/*
		/// <summary>
		/// The delete the subscription for a direct message.
		/// </summary>
		/// <param name="requestParameters">The request parameters.</param>
		/// <returns>Task&lt;DeleteDirectMessageSubscriptionResponses&gt;.</returns>
		*/
		public Task<DeleteDirectMessageSubscriptionResponses> DeleteDirectMessageSubscription(DeleteDirectMessageSubscriptionRequestParameters requestParameters)
		{
			// Same null guard as the update call, raised before any session lookup.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;
			try
			{
				var response = new DeleteDirectMessageSubscriptionResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// Uses the same path as the PUT, so the two calls differ only in verb and in their
				// expected success status, 204 here.
				Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

				// Same continuation shape as UpdateDirectMessageSubscription; a change to status
				// handling must be made in both places to keep their results consistent.
				return responseTask.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					using(IWebServiceResponse webServiceResponse = t.Result)
					{
						response.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int) webServiceResponse.StatusCode;
						switch (statusCode)
						{
							case 400:
							{
								var responseAsString = webServiceResponse.ReadResponseAsString();
								if (responseAsString != null)
								{
									ErrorDataContract responseContent = ErrorDataContract.CreateFromJson(responseAsString);
									response.Response400 = responseContent;
									return response;
								}
								break;
							}

							case 404:
							{
								var responseAsString = webServiceResponse.ReadResponseAsString();
								if (responseAsString != null)
								{
									ErrorDataContract responseContent = ErrorDataContract.CreateFromJson(responseAsString);
									response.Response404 = responseContent;
									return response;
								}
								break;
							}

							case 403:
							{
								var responseAsString = webServiceResponse.ReadResponseAsString();
								if (responseAsString != null)
								{
									ErrorDataContract responseContent = ErrorDataContract.CreateFromJson(responseAsString);
									response.Response403 = responseContent;
									return response;
								}
								break;
							}

							case 401:
							{
								// As in the update call, the challenge header is kept whether or
								// not the 401 body parses.
								response.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
								var responseAsString = webServiceResponse.ReadResponseAsString();
								if (responseAsString != null)
								{
									ErrorDataContract responseContent = ErrorDataContract.CreateFromJson(responseAsString);
									response.Response401 = responseContent;
									return response;
								}
								break;
							}

							case 410:
							{
								var responseAsString = webServiceResponse.ReadResponseAsString();
								if (responseAsString != null)
								{
									ErrorDataContract responseContent = ErrorDataContract.CreateFromJson(responseAsString);
									response.Response410 = responseContent;
									return response;
								}
								break;
							}

							case 500:
							{
								var responseAsString = webServiceResponse.ReadResponseAsString();
								if (responseAsString != null)
								{
									ErrorDataContract responseContent = ErrorDataContract.CreateFromJson(responseAsString);
									response.Response500 = responseContent;
									return response;
								}
								break;
							}
						}
						// Reached for 204, for unlisted codes, and for listed codes with a null
						// body.
						return response;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/*
		/// <summary>
		/// UpdateDirectMessageSubscriptionRequestParameters
		/// </summary>
		*/
		public class UpdateDirectMessageSubscriptionRequestParameters
		{
			/// <summary>
			/// Required: a null value makes GetUri throw ArgumentException before any request is
			/// sent. It is escaped into the path, not the query.
			/// </summary>
			public string InteractionId { get; set; }

			/*
			/// <summary>
			/// Gets URI.
			/// </summary>
			/// <param name="webServiceUtility">The web service utility.</param>
			/// <returns>System.Uri.</returns>
			/// <exception cref="System.ArgumentException">
			/// Value for required parameter 'sessionId' was missing or of the wrong type. - sessionId
			/// or
			/// Value for required parameter 'interactionId' was missing or of the wrong type. - interactionId
			/// </exception>
			*/
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The cast uses as, so a session value of any other type is treated the same as a
				// missing one and throws.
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

				// Both parts are escaped. For example, a session id "a b" and interaction id "42"
				// give "/icws/a%20b/messaging/subscriptions/interactions/42/direct-message".
				var uri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interactions/{1}/direct-message", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));
				// CreateUri joins the relative path with the query string, which GetQueryString
				// returns as empty here.
				return webServiceUtility.CreateUri(uri, GetQueryString());
			}

			private string GetQueryString()
			{
				return String.Empty;
			}

			/*
			/// <summary>
			/// Gets the header parameters.
			/// </summary>
			/// <param name="webServiceUtility">The web service utility.</param>
			/// <returns>
			/// IDictionary{System.StringSystem.Object}.
			/// </returns>
			*/
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				// A new dictionary is built on every call, so changes to one request's headers
				// never carry into the next.
				IDictionary<string, object> headerParameters = new Dictionary<string, object>();

				// The header is added only when the session holds a string; otherwise it is left
				// out rather than sent empty.
				var iNINICWSCSRFTokenHeaderParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iNINICWSCSRFTokenHeaderParameter != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFTokenHeaderParameter;
				}

				// Cookie follows the same rule: it is forwarded only when the session value is a
				// string.
				var cookieHeaderParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieHeaderParameter != null)
				{
					headerParameters["Cookie"] = cookieHeaderParameter;
				}

				return headerParameters;
			}
		}

		/*
		/// <summary>
		/// UpdateDirectMessageSubscriptionResponses
		/// </summary>
		*/
		public class UpdateDirectMessageSubscriptionResponses
		{
			/// <summary>
			/// Set only by the 401 branch of the continuation; for every other status it stays
			/// null.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/*
			/// <summary>
			/// HTTP 200 response
			///  
			/// </summary>
			/// <param name="handler">Action to perform if this
			/// response is returned</param>
			*/
			public void PerformIfResponseIs200(Action handler)
			{
				// A null handler is silently ignored; each Perform method on this type starts with
				// this guard.
				if (handler == null)
				{
					return;
				}

				// Only exactly 200 runs the handler. Other 2xx codes reach
				// PerformOnSuccessResponse and PerformDefault instead.
				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				handler();
			}

			/*
			/// <summary>
			/// HTTP 400 response
			///  
			/// </summary>
			*/
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// The handler can receive null when the 400 reply had no body, because Response400 is
			/// set only after a body was read.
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

			/*
			/// <summary>
			/// HTTP 404 response
			///  
			/// </summary>
			*/
			internal ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// As with 400, Response404 may be null here if the body was absent.
			/// </summary>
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

			/*
			/// <summary>
			/// HTTP 403 response
			///  
			/// </summary>
			*/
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

			/*
			/// <summary>
			/// HTTP 401 response
			///  
			/// </summary>
			*/
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// WWW_Authenticate is not passed to this handler; read it from the property when the
			/// status is 401.
			/// </summary>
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

			/*
			/// <summary>
			/// HTTP 410 response
			///  
			/// </summary>
			*/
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

			/*
			/// <summary>
			/// HTTP 500 response
			///  
			/// </summary>
			*/
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Response500 is null when the server sent a 500 without a body.
			/// </summary>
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
			/// An inclusive numeric range test: 204 gives true, 300 gives false, and an unset
			/// status of 0 gives false.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				return (((int)statusCode >= 200) && ((int)statusCode <= 299));
			}

			/*
			/// <summary>
			/// Handle any response in the 200-299 range
			/// </summary>
			/// <param name="handler">Action to perform if this
			/// response is returned</param>
			*/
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

			/*
			/// <summary>
			/// Handle any response not in the 200-299 range
			/// </summary>
			/// <param name="handler">Action to perform if this
			/// response is returned</param>
			*/
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Anything outside 200–299 counts as failure, including 3xx redirects and an unset
				// status of 0.
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/*
			/// <summary>
			/// Handle any response not specifically handled by this type
			/// </summary>
			/// <param name="handler">Action to perform if this
			/// response is returned</param>
			*/
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// The list must match the codes that have their own PerformIfResponseIs method.
				// For example, a 201 skips this early return and runs the handler, and
				// PerformOnSuccessResponse also fires for it. Several Perform methods can
				// therefore act on one response.
				if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// Written by the continuation; until then it holds default(HttpStatusCode), which is 0
			/// and counts as a failure.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/*
		/// <summary>
		/// DeleteDirectMessageSubscriptionRequestParameters
		/// </summary>
		*/
		public class DeleteDirectMessageSubscriptionRequestParameters
		{
			/// <summary>
			/// Required: null makes GetUri throw ArgumentException, exactly as in the update
			/// parameters.
			/// </summary>
			public string InteractionId { get; set; }

			/*
			/// <summary>
			/// Gets URI.
			/// </summary>
			/// <param name="webServiceUtility">The web service utility.</param>
			/// <returns>System.Uri.</returns>
			/// <exception cref="System.ArgumentException">
			/// Value for required parameter 'sessionId' was missing or of the wrong type. - sessionId
			/// or
			/// Value for required parameter 'interactionId' was missing or of the wrong type. - interactionId
			/// </exception>
			*/
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// A non-string session value fails the as cast and is treated as missing.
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

				// Builds the same escaped path as the update request; only the HTTP verb chosen by
				// the caller differs.
				var uri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interactions/{1}/direct-message", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));
				return webServiceUtility.CreateUri(uri, GetQueryString());
			}

			private string GetQueryString()
			{
				return String.Empty;
			}

			/*
			/// <summary>
			/// Gets the header parameters.
			/// </summary>
			/// <param name="webServiceUtility">The web service utility.</param>
			/// <returns>
			/// IDictionary{System.StringSystem.Object}.
			/// </returns>
			*/
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> headerParameters = new Dictionary<string, object>();

				// The CSRF token and cookie headers are added only when present as strings, as for
				// the update request.
				var iNINICWSCSRFTokenHeaderParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iNINICWSCSRFTokenHeaderParameter != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFTokenHeaderParameter;
				}

				var cookieHeaderParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieHeaderParameter != null)
				{
					headerParameters["Cookie"] = cookieHeaderParameter;
				}

				return headerParameters;
			}
		}

		/*
		/// <summary>
		/// DeleteDirectMessageSubscriptionResponses
		/// </summary>
		*/
		public class DeleteDirectMessageSubscriptionResponses
		{
			/// <summary>
			/// Filled only on a 401 reply; null otherwise.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/*
			/// <summary>
			/// HTTP 204 response
			///  
			/// </summary>
			/// <param name="handler">Action to perform if this
			/// response is returned</param>
			*/
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{
					return;
				}

				// Only 204 runs this handler. A 200 from the DELETE falls to PerformDefault and
				// PerformOnSuccessResponse.
				if (StatusCode != HttpStatusCode.NoContent)
				{
					return;
				}

				handler();
			}

			/*
			/// <summary>
			/// HTTP 400 response
			///  
			/// </summary>
			*/
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Response400 may be null when the 400 reply carried no body.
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

			/*
			/// <summary>
			/// HTTP 404 response
			///  
			/// </summary>
			*/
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

			/*
			/// <summary>
			/// HTTP 403 response
			///  
			/// </summary>
			*/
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

			/*
			/// <summary>
			/// HTTP 401 response
			///  
			/// </summary>
			*/
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// The challenge header is on WWW_Authenticate, not passed to this handler.
			/// </summary>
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

			/*
			/// <summary>
			/// HTTP 410 response
			///  
			/// </summary>
			*/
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

			/*
			/// <summary>
			/// HTTP 500 response
			///  
			/// </summary>
			*/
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

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				// Same inclusive 200–299 test as in the update result; an unset 0 counts as
				// failure.
				return (((int)statusCode >= 200) && ((int)statusCode <= 299));
			}

			/*
			/// <summary>
			/// Handle any response in the 200-299 range
			/// </summary>
			/// <param name="handler">Action to perform if this
			/// response is returned</param>
			*/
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

			/*
			/// <summary>
			/// Handle any response not in the 200-299 range
			/// </summary>
			/// <param name="handler">Action to perform if this
			/// response is returned</param>
			*/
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

			/*
			/// <summary>
			/// Handle any response not specifically handled by this type
			/// </summary>
			/// <param name="handler">Action to perform if this
			/// response is returned</param>
			*/
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Differs from the update version only by listing 204 in place of 200; keep it in
				// step with the PerformIfResponseIs methods above.
				if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// Set by the continuation; 0 until then.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
