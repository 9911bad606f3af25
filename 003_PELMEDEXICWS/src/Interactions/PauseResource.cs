using System;

using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;



namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Pauses a specific interaction.
	/// </summary>
	public class PauseResource : PELMEDEX.WebServices.Core.IResource
	{
		private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Initializes a new instance of the PauseResource class.
		/// </summary>
		/// <param name="webServiceUtility">The web service utility performing the actual operations.</param>
		public PauseResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Pause an interaction.
		/// </summary>
		/// <param name="requestParameters">Additional parameters for the operation.</param>
		/// <param name="request">An object containing information about how the interaction should be paused.</param>
		/// <exception cref="ArgumentNullException">Parameters requestParameters or request was null.</exception>
		public Task<PELMEDEX.ICWS.Interactions.PauseResource.PauseResponses> Pause(PELMEDEX.ICWS.Interactions.PauseResource.PauseRequestParameters requestParameters, PELMEDEX.ICWS.Interactions.PauseParametersDataContract request)
		{
			// These argument checks throw synchronously, before any task exists. Callers see
			// ArgumentNullException at the call site, not from the returned task.
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");

			if (request == null)
				throw new ArgumentNullException("request");

			// This value is written inside the continuation only after the status code is known.
			int statusCode = -1;
			try
			{
				// The response object is created up front and filled in by the continuation. Each
				// call gets its own instance, so concurrent calls do not share results.
				var response = new PELMEDEX.ICWS.Interactions.PauseResource.PauseResponses();
				// GetUri throws ArgumentException synchronously if the session has no string
				// "sessionId" or InteractionId is null. In that case no request is sent.
				Uri resourceUri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The JSON body is serialized now, on the calling thread. Changes made to the
				// request afterwards do not affect what is sent.
				Task<PELMEDEX.WebServices.Core.IWebServiceResponse> responseMessageAsyncTask = _WebServiceUtility.CallAsync(resourceUri, "POST", request.SerializeToJson(), headers);
				// ExecuteSynchronously with TaskScheduler.Default runs the mapping inline on the
				// thread that completes the call, never on the caller's synchronization context.
				return responseMessageAsyncTask.ContinueWith(t =>
				{
					// A transport failure is rethrown, so the returned task faults instead of
					// yielding a response. HTTP error codes do not take this path; they come back
					// as a normal response.
					if (t.IsFaulted)
						throw t.Exception ?? new Exception("Unable to execute web service call");
					// If the antecedent task was cancelled, reading Result throws, and the
					// returned task faults as well.
					var operationResponse = t.Result;
					// The server response is disposed once mapping ends. Everything needed must be
					// copied out before leaving this block.
					using (operationResponse)
					{
						response.StatusCode = operationResponse.StatusCode;
						statusCode = (int)operationResponse.StatusCode;
						// Only the six documented error codes have their JSON body parsed. Any
						// other code, including 200, returns with just StatusCode set.
						switch (statusCode)
						{
							case 404:
								{
									var jsonString = operationResponse.ReadResponseAsString();
									// With no body, the code falls to default. The matching
									// ResponseNNN stays null, and the 404 handler is then invoked
									// with null.
									if (jsonString == null)
										goto default;
									var errorResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
									response.Response404 = errorResponse;
									return response;
								}
							case 403:
								{
									var jsonString = operationResponse.ReadResponseAsString();
									if (jsonString == null)
										goto default;
									var errorResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
									response.Response403 = errorResponse;
									return response;
								}
							case 400:
								{
									var jsonString = operationResponse.ReadResponseAsString();
									if (jsonString == null)
										goto default;
									var errorResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
									response.Response400 = errorResponse;
									return response;
								}
							case 401:
								{
									// The header is read before the body so it is kept even when
									// the body is missing and the code jumps to default.
									response.WWW_Authenticate = operationResponse.GetHeader("WWW-Authenticate");
									var jsonString = operationResponse.ReadResponseAsString();
									if (jsonString == null)
										goto default;
									var errorResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
									response.Response401 = errorResponse;
									return response;
								}
							case 410:
								{
									var jsonString = operationResponse.ReadResponseAsString();
									if (jsonString == null)
										goto default;
									var errorResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
									response.Response410 = errorResponse;
									return response;
								}
							case 500:
								{
									var jsonString = operationResponse.ReadResponseAsString();
									if (jsonString == null)
										goto default;
									var errorResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonString);
									response.Response500 = errorResponse;
									return response;
								}
							default:
								return response;
						}
					}
				}, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Contains the method parameters for a call to Pause.
		/// </summary>
		public class PauseRequestParameters
		{
			/// <summary>
			/// Gets or sets the parameter interactionId. The ID of the interaction.
			/// </summary>
			public string InteractionId { get; set; }

			internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				// The "as string" cast means a non-string session value counts as missing and
				// raises the same ArgumentException.
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				string interactionId = InteractionId;
				if (interactionId == null)
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");

				// Each segment is percent-escaped so a value cannot add path segments. For
				// example, session "a/b" becomes "a%2Fb" in /icws/a%2Fb/interactions/7/pause.
				string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/pause",
					Uri.EscapeDataString(sessionId),
					Uri.EscapeDataString(interactionId));

				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Each header is added only when the session holds a string value for it. With neither
			/// value present, an empty dictionary is sent.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> headers = new Dictionary<string, object>();
				string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
					headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;

				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
					headers["Cookie"] = cookie;

				return headers;
			}
		}

		/// <summary>
		/// Contains the response objects of the operation.
		/// </summary>
		public class PauseResponses
		{
			/// <summary>
			/// WWW_Authenticate
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Performs the provided action if the response is 200.
			/// </summary>
			/// <param name="handler">A delegate that represents the action to perform.</param>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null)
					return;

				// This fires only for exactly 200, not for other 2xx codes such as 204;
				// PerformOnSuccessResponse covers those.
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK)
					return;

				handler();
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Performs the provided action if the response is 404.
			/// </summary>
			/// <param name="handler">A delegate that represents the action to perform.</param>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound)
					return;

				// Response404 may be null when the server sent no body.
				handler(Response404);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Performs the provided action if the response is 403.
			/// </summary>
			/// <param name="handler">A delegate that represents the action to perform.</param>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden)
					return;

				handler(Response403);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Performs the provided action if the response is 400.
			/// </summary>
			/// <param name="handler">A delegate that represents the action to perform.</param>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
					return;

				handler(Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Performs the provided action if the response is 401.
			/// </summary>
			/// <param name="handler">A delegate that represents the action to perform.</param>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
					return;

				handler(Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Performs the provided action if the response is 410.
			/// </summary>
			/// <param name="handler">A delegate that represents the action to perform.</param>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
					return;

				handler(Response410);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Performs the provided action if the response is 500.
			/// </summary>
			/// <param name="handler">A delegate that represents the action to perform.</param>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
					return;

				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
					return;

				handler(Response500);
			}

			/// <summary>
			/// This treats the 2xx range as success. For example, 204 counts as success, while 199,
			/// 302 and 404 do not.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var convertedStatusCode = (int)statusCode;
				return convertedStatusCode >= 200 && convertedStatusCode < 300;
			}

			/// <summary>
			/// Performs the provided action with the corresponding response status code in the event of a success HTTP status code.
			/// </summary>
			/// <param name="handler">A delegate that represents the action to perform.</param>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				if (IsSuccessStatusCode(this.StatusCode))
					handler(this.StatusCode);
			}

			/// <summary>
			/// Performs the provided action with the corresponding response status code in the event of a failure HTTP status code.
			/// </summary>
			/// <param name="handler">A delegate that represents the action to perform.</param>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				// StatusCode defaults to 0 until the continuation sets it, and 0 counts as failure
				// here.
				if (handler == null)
					return;

				if (!IsSuccessStatusCode(this.StatusCode))
					handler(this.StatusCode);
			}

			/// <summary>
			/// Performs the provided action with the corresponding response status code in the event no other status code applies.
			/// </summary>
			/// <param name="handler">A delegate that represents the action to perform.</param>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
					return;

				// The handler runs only for codes without a dedicated PerformIfResponseIsNNN
				// method. For example, 204 or 409 triggers it, while 200 and the six mapped error
				// codes do not. A new dedicated code must be listed here too.
				switch (this.StatusCode)
				{
					case global::System.Net.HttpStatusCode.OK:
						break;
					case global::System.Net.HttpStatusCode.NotFound:
						break;
					case global::System.Net.HttpStatusCode.Forbidden:
						break;
					case global::System.Net.HttpStatusCode.BadRequest:
						break;
					case global::System.Net.HttpStatusCode.Unauthorized:
						break;
					case global::System.Net.HttpStatusCode.Gone:
						break;
					case global::System.Net.HttpStatusCode.InternalServerError:
						break;
					default:
						handler(this.StatusCode);
						break;
				}
			}

			/// <summary>
			/// Gets or sets the HTTP status code of the response.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
	}
}
