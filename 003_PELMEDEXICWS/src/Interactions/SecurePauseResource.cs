using System;

using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;



namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Securely pauses a specific interaction.
	/// </summary>
	public class SecurePauseResource : PELMEDEX.WebServices.Core.IResource
	{
		private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Initializes a new instance of the SecurePauseResource class.
		/// </summary>
		/// <param name="webServiceUtility">The web service utility performing the actual operations.</param>
		public SecurePauseResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Securely pause an interaction.
		/// </summary>
		/// <param name="requestParameters">Additional parameters for the operation.</param>
		/// <param name="request">An object containing information about how the interaction should be securely paused.</param>
		/// <exception cref="ArgumentNullException">Parameters requestParameters or request was null.</exception>
		public Task<PELMEDEX.ICWS.Interactions.SecurePauseResource.SecurePauseResponses> SecurePause(PELMEDEX.ICWS.Interactions.SecurePauseResource.SecurePauseRequestParameters requestParameters, PELMEDEX.ICWS.Interactions.SecurePauseParametersDataContract request)
		{
			// Null arguments are rejected synchronously, before any task is created.
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");

			if (request == null)
				throw new ArgumentNullException("request");

			// This is set inside the continuation once the status code is read.
			int statusCode = -1;
			try
			{
				// A fresh result object is made per call and returned through the task once
				// filled.
				var response = new PELMEDEX.ICWS.Interactions.SecurePauseResource.SecurePauseResponses();
				// This throws ArgumentException synchronously, sending nothing, when "sessionId"
				// is not a string in the session or InteractionId is null.
				Uri resourceUri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The request is serialized to JSON here, so changes made after this call are not
				// sent.
				Task<PELMEDEX.WebServices.Core.IWebServiceResponse> responseMessageAsyncTask = _WebServiceUtility.CallAsync(resourceUri, "POST", request.SerializeToJson(), headers);
				// ExecuteSynchronously plus TaskScheduler.Default keeps the mapping off any
				// captured synchronization context.
				return responseMessageAsyncTask.ContinueWith(t =>
				{
					// A call that failed without an HTTP response faults the returned task. HTTP
					// error statuses do not fault it.
					if (t.IsFaulted)
						throw t.Exception ?? new Exception("Unable to execute web service call");
					// Result throws for a cancelled antecedent, faulting the returned task.
					var operationResponse = t.Result;
					// The response is disposed when this block exits, so all reads happen inside
					// it.
					using (operationResponse)
					{
						response.StatusCode = operationResponse.StatusCode;
						statusCode = (int)operationResponse.StatusCode;
						// Error bodies are parsed only for the six listed codes. Other codes yield
						// a response with StatusCode alone.
						switch (statusCode)
						{
							case 404:
								{
									var jsonString = operationResponse.ReadResponseAsString();
									// With no body, Response404 stays null and the 404 handler is
									// called with null.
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
									// The header is read first so it is kept even if the body is
									// null and the code jumps to default.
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
		/// Contains the method parameters for a call to SecurePause.
		/// </summary>
		public class SecurePauseRequestParameters
		{
			/// <summary>
			/// Gets or sets the parameter interactionId. The ID of the interaction.
			/// </summary>
			public string InteractionId { get; set; }

			internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				// The "as string" cast makes a wrongly typed session value indistinguishable from
				// a missing one.
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				string interactionId = InteractionId;
				if (interactionId == null)
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");

				// Escaping prevents an ID from splitting the path. For example, "x?y" becomes
				// "x%3Fy" in /icws/s/interactions/x%3Fy/secure-pause.
				string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/secure-pause",
					Uri.EscapeDataString(sessionId),
					Uri.EscapeDataString(interactionId));

				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Each header is included only when the session has a string for it. Otherwise it is
			/// left out without an error.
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
		public class SecurePauseResponses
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

				// Only an exact 200 triggers this. Other 2xx codes do not.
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

				// This argument is null when the 404 response carried no body.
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
			/// The 2xx range counts as success. For example, 299 passes and 300 fails.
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
				// StatusCode is 0 before assignment, and that value is treated as failure.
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

				// The handler runs only for codes with no PerformIfResponseIsNNN method. A code
				// given its own method must also be added to this switch, or both will fire.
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
