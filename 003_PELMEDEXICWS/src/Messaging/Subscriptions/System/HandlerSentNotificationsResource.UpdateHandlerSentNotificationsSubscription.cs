namespace PELMEDEX.ICWS.Messaging.Subscriptions.System
{
    using global::System;
	using global::System.Collections.Generic;
	using global::System.Net;
    using global::System.Globalization;
    using global::System.Threading.Tasks;
	using PELMEDEX.WebServices.Core;
	using PELMEDEX.ICWS.System;
	using PELMEDEX.ICWS.Common;

	public partial class HandlerSentNotificationsResource
	{
		/// <summary>
		/// Defines the "UpdateHandlerSentNotificationsSubscription" method's parameters that are to be sent in the request's URL and HTTP headers.
		/// </summary>
		public class UpdateHandlerSentNotificationsSubscriptionRequestParameters
		{

			/// <summary>
			/// Builds the request URL for the enclosing method.
			/// </summary>
			/// <param name="webServiceUtility">A collection of miscellaneous utility functions related to ICWS.</param>
			/// <returns></returns>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session id must be stored as a string; a missing value or one of another
				// type both come back null here and are rejected.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				// The session id is escaped so characters such as '/' or '?' cannot change the
				// path; invariant culture keeps the format independent of the thread's locale.
				var apiPath   = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/system/handler-sent-notifications", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(apiPath, GetQueryString());		
			}

			/// <summary>
			/// This operation takes no query parameters, so the query string is always empty.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Builds the request HTTP headers for the enclosing method.
			/// </summary>
			/// <param name="webServiceUtility">A collection of miscellaneous utility functions related to ICWS.</param>
			/// <returns></returns>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();

				// Both headers are optional: each is added only when the session holds a string
				// under that name, so a session without them sends neither.
				var pelmedexICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (pelmedexICWSCSRFToken != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = pelmedexICWSCSRFToken;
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
		/// Defines the possible responses from the "UpdateHandlerSentNotificationsSubscription" method.
		/// </summary>
		public class UpdateHandlerSentNotificationsSubscriptionResponses
		{
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// If the response status code is 204, then the delegate provided as the first argument is called.
			/// </summary>
			/// <see cref="HttpStatusCode.NoContent" />
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler==null)
				{
					return;
				}

				// A handler runs only when the status matches exactly, and a null handler is
				// ignored rather than raising.
				if (StatusCode != HttpStatusCode.NoContent)
				{
					return;
				}

				handler();
			}

			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// If the response status code is 400, then the delegate provided as the first argument is called, taking the response body as its sole argument.
			/// </summary>
			/// <see cref="HttpStatusCode.BadRequest" />
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler==null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}

				// The body may be null if the server sent no body for this status, so handlers
				// must accept a null argument.
				handler(this.Response400);
			}

			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// If the response status code is 401, then the delegate provided as the first argument is called, taking the response body as its sole argument.
			/// </summary>
			/// <see cref="HttpStatusCode.Unauthorized" />
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler==null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}

				handler(this.Response401);
			}

			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// If the response status code is 410, then the delegate provided as the first argument is called, taking the response body as its sole argument.
			/// </summary>
			/// <see cref="HttpStatusCode.Gone" />
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler==null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.Gone)
				{
					return;
				}

				handler(this.Response410);
			}

			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// If the response status code is 500, then the delegate provided as the first argument is called, taking the response body as its sole argument.
			/// </summary>
			/// <see cref="HttpStatusCode.InternalServerError" />
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler==null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(this.Response500);
			}

			/// <summary>
			/// Only 200 through 299 count as success; informational and redirect codes are treated
			/// as failures.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeId = (int)statusCode;
				return statusCodeId >= 200 && statusCodeId < 300;
			}

			/// <summary>
			/// If the response status code is in the 200-299 range, then the delegate provided as the first argument is called, taking the status code as its sole argument.
			/// </summary>
			/// <see cref="HttpStatusCode" />
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler==null)
				{
					return;
				}

				if (!IsSuccessStatusCode(StatusCode))
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// If the response status code is outside of the 200-299 range, then the delegate provided as the first argument is called, taking the status code as its sole argument.
			/// </summary>
			/// <see cref="HttpStatusCode" />
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler==null)
				{
					return;
				}

				if (IsSuccessStatusCode(StatusCode))
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// If the response status code is any but the explicitly defined codes (in the operation's definition), then the delegate provided as the first argument is called, taking the status code as its sole argument.
			/// </summary>
			/// <see cref="HttpStatusCode.NoContent" />
			/// <see cref="HttpStatusCode.BadRequest" />
			/// <see cref="HttpStatusCode.Unauthorized" />
			/// <see cref="HttpStatusCode.Gone" />
			/// <see cref="HttpStatusCode.InternalServerError" />
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler==null)
				{
					return;
				}

				// These five are the codes this operation declares; any other code, including
				// other 2xx codes, reaches the default handler.
				if (StatusCode==HttpStatusCode.NoContent || StatusCode==HttpStatusCode.BadRequest || StatusCode==HttpStatusCode.Unauthorized || StatusCode==HttpStatusCode.Gone || StatusCode==HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// 	The status code received from the server
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }

		}

		/// <summary>
		/// This is a high level interface to the API which is able to automatically convert .NET types into HTTP requests to send to the server, and translate the response back into .NET types.
		/// <para>
		/// 	This will update the system notification subscriptions for the calling user's handler. If the notifications parameter is missing, the current set of notification subscriptions will not change.
		/// </para>
		/// </summary>
		/// <param name="requestParameters">A collection of all the parts of a request that can be adjusted prior to sending the request (URL and headers)</param>
		/// <param name="request"></param>
		/// <returns></returns>
		public Task<UpdateHandlerSentNotificationsSubscriptionResponses> UpdateHandlerSentNotificationsSubscription(UpdateHandlerSentNotificationsSubscriptionRequestParameters requestParameters, HandlerSentNotificationsSubscriptionDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

			// Starts at -1 so it can never match a real status code until a response arrives.
			var statusCode = -1;
			try
			{
				var responses = new UpdateHandlerSentNotificationsSubscriptionResponses();

				var uri              = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The request body is the data contract serialized to JSON; the session headers
				// travel with it.
				var unwrappedSendTask = _WebServiceUtility
					.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

				// ExecuteSynchronously on the default scheduler runs the mapping on the completing
				// thread without capturing a UI context; cancellation is not supported.
				return unwrappedSendTask.ContinueWith(t =>
					{
						// A faulted send is rethrown from the continuation so the returned task
						// faults too instead of yielding an empty result.
						if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

						var task = t.Result;
						// The response is disposed once its status, headers and body have been
						// read, so nothing may read from it after this block.
						using (task)
						{
							// The status is stored before the body is read so callers can branch
							// on it even when the body is missing or the switch falls through.
							responses.StatusCode = task.StatusCode;
							statusCode = (int)task.StatusCode;
							switch (statusCode)
							{
								case 400:
								{
									var body = task.ReadResponseAsString();
									// With no body the error contract stays null and the result
									// still carries the status code.
									if (body != null)
									{
										var response =  ErrorDataContract.CreateFromJson(body);
										responses.Response400 = response;
										return responses;
									}
									break;
								}
								case 401:
								{
									// The authentication challenge header is captured only for 401
									// and is read before the body.
									responses.WWW_Authenticate = task.GetHeader("WWW-Authenticate");
									var body = task.ReadResponseAsString();
									if (body != null)
									{
										var response =  ErrorDataContract.CreateFromJson(body);
										responses.Response401 = response;
										return responses;
									}
									break;
								}
								case 410:
								{
									var body = task.ReadResponseAsString();
									if (body != null)
									{
										var response =  ErrorDataContract.CreateFromJson(body);
										responses.Response410 = response;
										return responses;
									}
									break;
								}
								case 500:
								{
									var body = task.ReadResponseAsString();
									if (body != null)
									{
										var response =  ErrorDataContract.CreateFromJson(body);
										responses.Response500 = response;
										return responses;
									}
									break;
								}
							}

							// Statuses with no expected body, such as 204, and unexpected codes
							// return here with only the status set.
							return responses;
						}

					},
					global::System.Threading.CancellationToken.None,
					TaskContinuationOptions.ExecuteSynchronously,
					TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

	}
}
