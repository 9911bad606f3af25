using System;

using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;



namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Provides a way to record a snippet for a specific interaction.
	/// </summary>
	public class RecordSnippetResource : PELMEDEX.WebServices.Core.IResource
	{
		private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Initializes a new instance of the RecordSnippetResource class.
		/// </summary>
		/// <param name="webServiceUtility">The web service utility performing the actual operations.</param>
		public RecordSnippetResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Record a snippet.
		/// </summary>
		/// <param name="requestParameters">Additional parameters for the operation.</param>
		/// <param name="request">An object containing information about how the snippet should be recorded.</param>
		/// <exception cref="ArgumentNullException">Parameters requestParameters or request was null.</exception>
		public Task<PELMEDEX.ICWS.Interactions.RecordSnippetResource.RecordSnippetResponses> RecordSnippet(PELMEDEX.ICWS.Interactions.RecordSnippetResource.RecordSnippetRequestParameters requestParameters, PELMEDEX.ICWS.Interactions.RecordSnippetParametersDataContract request)
		{
			// Both checks throw synchronously, so a null argument surfaces at the call, not
			// through the returned task.
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");

			if (request == null)
				throw new ArgumentNullException("request");

			// This is assigned only inside the continuation, after the response arrives.
			int statusCode = -1;
			try
			{
				// This instance is captured by the continuation and is the task's result. Each
				// call creates a fresh one.
				var response = new PELMEDEX.ICWS.Interactions.RecordSnippetResource.RecordSnippetResponses();
				// This throws ArgumentException before sending if "sessionId" is absent or not a
				// string, or if InteractionId is null.
				Uri resourceUri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The body is serialized immediately. Later edits to the request object are not
				// reflected in the POST.
				Task<PELMEDEX.WebServices.Core.IWebServiceResponse> responseMessageAsyncTask = _WebServiceUtility.CallAsync(resourceUri, "POST", request.SerializeToJson(), headers);
				// The continuation runs inline on the completing thread via the default scheduler,
				// so it never posts back to a UI context.
				return responseMessageAsyncTask.ContinueWith(t =>
				{
					// Only a failed call (no HTTP response) faults the returned task. Non-2xx
					// codes are reported through the response object.
					if (t.IsFaulted)
						throw t.Exception ?? new Exception("Unable to execute web service call");
					// Reading Result on a cancelled antecedent throws, which faults the returned
					// task.
					var operationResponse = t.Result;
					// The server response is disposed at the end of this block. Header and body
					// must be read inside it.
					using (operationResponse)
					{
						response.StatusCode = operationResponse.StatusCode;
						statusCode = (int)operationResponse.StatusCode;
						// Only 400, 401, 403, 404, 410 and 500 get their error body parsed. Every
						// other code, success included, carries only StatusCode.
						switch (statusCode)
						{
							case 404:
								{
									var jsonString = operationResponse.ReadResponseAsString();
									// A missing body leaves the error property null, so the
									// matching handler receives null.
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
									// This is captured before the body read, so it survives a null
									// body that jumps to default.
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
		/// Contains the method parameters for a call to RecordSnippet.
		/// </summary>
		public class RecordSnippetRequestParameters
		{
			/// <summary>
			/// Gets or sets the parameter interactionId. The ID of the interaction.
			/// </summary>
			public string InteractionId { get; set; }

			internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				// A session value of any type other than string is rejected exactly like a missing
				// one.
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				string interactionId = InteractionId;
				if (interactionId == null)
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");

				// Escaping keeps each ID to one path segment. For example, interaction "1 2"
				// becomes "1%202" in /icws/s/interactions/1%202/record-snippet.
				string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/record-snippet",
					Uri.EscapeDataString(sessionId),
					Uri.EscapeDataString(interactionId));

				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// A header is sent only if the session holds a string for it. Non-string or absent
			/// values are omitted without an error.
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
		public class RecordSnippetResponses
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

				// This matches only 200 exactly. Use PerformOnSuccessResponse for any 2xx.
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

				// Response404 is null if the server's 404 had no body.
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
			/// Success means 200 through 299 inclusive. For example, 201 passes and 300 does not.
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
				// Before StatusCode is assigned it is 0, which this method reports as a failure.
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

				// The handler is invoked only for codes that have no dedicated
				// PerformIfResponseIsNNN method, such as 202 or 503. Adding a dedicated method
				// requires adding its code here as well.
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
