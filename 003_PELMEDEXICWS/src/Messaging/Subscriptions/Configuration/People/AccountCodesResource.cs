using System;
using System.Collections.Generic;
using System.Globalization;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
	/// <summary>
	/// This is a resource for managing people configuration change subscriptions for account codes.
	/// </summary>
	public class AccountCodesResource : IResource
	{
		#region Public Constructors

		/// <summary>
		/// Instantiates a new instance of the <see cref="AccountCodesResource" /> class.
		/// </summary>
		/// <param name="webServiceUtility">A web service utility that will be used to perform the web service call.</param>
		public AccountCodesResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Add or update a subscription (that is, a watch) on configuration changes for a specific account code.
		/// </summary>
		/// <param name="requestParameters">The request parameters built by <see cref="AccountCodesResource.CreateSubscriptionRequestParameters"/>.</param>
		/// <param name="request">The request.</param>
		/// <summary>
		/// Successful response.
		/// </summary>
		/// <returns>Responses that the web service can return.</returns>
		public global::System.Threading.Tasks.Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request)
		{
			// Both arguments are checked before any work starts, so a missing argument throws
			// synchronously instead of coming back as a faulted task.
			if (requestParameters == null) throw new ArgumentNullException("requestParameters");
			if (request == null) throw new ArgumentNullException("request");

			int statusCode = -1;

			try
			{
				var responses = new CreateSubscriptionResponses();

				// The address and headers are built before the call starts, so a missing session
				// ID or SubscriptionId throws ArgumentException from this method and no request is
				// sent.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// PUT both adds and updates, so calling it again with the same SubscriptionId
				// replaces the watch rather than adding a second one.
				var responseTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

				// The continuation runs synchronously on the completing thread using the default
				// scheduler, so no captured synchronization context is needed and a UI thread is
				// never posted to.
				return responseTask.ContinueWith(t =>
				{
					// A faulted call is rethrown as its AggregateException, so awaiting the
					// returned task surfaces the transport failure instead of a responses object
					// with no status code.
					if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

					// The response is disposed on every exit from the switch, so any body needed
					// later must be read and parsed here; the responses object keeps only parsed
					// data and the status code.
					using (var response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;

						// Only the documented error codes get their body parsed. Any other code,
						// including 200, returns with just StatusCode set, and PerformDefault is
						// how callers reach unlisted codes.
						switch (statusCode)
						{
							case 404:
								var responseString404 = response.ReadResponseAsString();
								// A null body leaves the matching ResponseNNN property null and
								// falls through to the final return, so a 404 handler can receive
								// null.
								if (responseString404 != null)
								{
									var object404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString404);
									responses.Response404 = object404;
									return responses;
								}

								break;

							case 500:
								var responseString500 = response.ReadResponseAsString();
								if (responseString500 != null)
								{
									var object500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString500);
									responses.Response500 = object500;
									return responses;
								}

								break;

							case 400:
								var responseString400 = response.ReadResponseAsString();
								if (responseString400 != null)
								{
									var object400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString400);
									responses.Response400 = object400;
									return responses;
								}

								break;

							case 401:
								// The WWW-Authenticate header is captured before the body is read
								// and is kept even when the body is null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var responseString401 = response.ReadResponseAsString();
								if (responseString401 != null)
								{
									var object401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString401);
									responses.Response401 = object401;
									return responses;
								}

								break;

							case 410:
								var responseString410 = response.ReadResponseAsString();
								if (responseString410 != null)
								{
									var object410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString410);
									responses.Response410 = object410;
									return responses;
								}

								break;
						}

						return responses;
					}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Deletes the existing subscription (that is, a watch) on configuration changes for a specific account code.
		/// </summary>
		/// <param name="requestParameters">The request parameters built by <see cref="AccountCodesResource.DeleteSubscriptionRequestParameters"/>.</param>
		/// <summary>
		/// Successful response.
		/// </summary>
		/// <returns>Responses that the web service can return.</returns>
		public global::System.Threading.Tasks.Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
		{
			if (requestParameters == null) throw new ArgumentNullException("requestParameters");

			int statusCode = -1;

			try
			{
				var responses = new DeleteSubscriptionResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// DELETE sends no body; success is reported as 204 rather than 200.
				var responseTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

				return responseTask.ContinueWith(t =>
				{
					// As in CreateSubscription, a transport fault is rethrown so the returned task
					// faults instead of producing a status-less result.
					if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

					using (var response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;

						// Any code outside the listed error codes, including 204, returns with
						// only StatusCode set.
						switch (statusCode)
						{
							case 404:
								var responseString404 = response.ReadResponseAsString();
								if (responseString404 != null)
								{
									var object404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString404);
									responses.Response404 = object404;
									return responses;
								}

								break;

							case 500:
								var responseString500 = response.ReadResponseAsString();
								if (responseString500 != null)
								{
									var object500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString500);
									responses.Response500 = object500;
									return responses;
								}

								break;

							case 400:
								var responseString400 = response.ReadResponseAsString();
								if (responseString400 != null)
								{
									var object400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString400);
									responses.Response400 = object400;
									return responses;
								}

								break;

							case 401:
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var responseString401 = response.ReadResponseAsString();
								if (responseString401 != null)
								{
									var object401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString401);
									responses.Response401 = object401;
									return responses;
								}

								break;

							case 410:
								var responseString410 = response.ReadResponseAsString();
								if (responseString410 != null)
								{
									var object410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString410);
									responses.Response410 = object410;
									return responses;
								}

								break;
						}

						return responses;
					}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		#endregion

		#region Private Fields

		private readonly IWebServiceUtility _WebServiceUtility;

		#endregion

		/// <summary>
		/// This class holds the request parameters.
		/// </summary>
		/// <remarks>Use <see cref="AccountCodesResource.CreateSubscription(AccountCodesResource.CreateSubscriptionRequestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract)"/>.</remarks>
		public class CreateSubscriptionRequestParameters
		{
			/// <summary>
			/// Gets or sets SubscriptionId.
			/// </summary>
			public string SubscriptionId { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session ID comes from the utility's session state rather than from the
				// parameters, so it must be set on the utility first; a missing or non-string
				// value throws.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				// A null SubscriptionId throws. An empty one is not rejected and gives a path
				// ending in a slash.
				var subscriptionId = SubscriptionId;
				if (subscriptionId == null)
					throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");

				// Both segments are percent-escaped so that a slash or question mark in an ID
				// cannot change the path. For example, a subscription ID of "a/b" becomes "a%2Fb".
				var relativePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/account-codes/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			}

			private string GetQueryString()
			{
				// This endpoint takes no query parameters, so CreateUri always receives an empty
				// query string.
				return string.Empty;
			}

			/// <summary>
			/// Headers are added only when present in the session state; a missing CSRF token or
			/// cookie is left out rather than sent empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();

				var iniNCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iniNCSRFToken != null)
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iniNCSRFToken;

				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
					headerParameters["Cookie"] = cookie;

				return headerParameters;
			}
		}

		/// <summary>
		/// This class holds the responses.
		/// </summary>
		/// <remarks>Use <see cref="AccountCodesResource.CreateSubscription(AccountCodesResource.CreateSubscriptionRequestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract)"/>.</remarks>
		public class CreateSubscriptionResponses
		{
			/// <summary>
			/// Gets the HTTP status code.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
			/// <summary>
			/// Gets WWW_Authenticate.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Executes the specified handler if the response status code is 200 (OK).
			/// </summary>
			/// <param name="handler">A delegate to execute upon status code 200 (OK).</param>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.OK) return;

				handler();
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Executes the specified handler if the response status code is 404 (Not Found).
			/// </summary>
			/// <remarks>This response is returned if the subscription could not be found for the specified session and does not correspond to a sub-resource.</remarks>
			/// <param name="handler">A delegate to execute upon status code 404 (Not Found).</param>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.NotFound) return;

				handler(Response404);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Executes the specified handler if the response status code is 500 (Internal Server Error).
			/// </summary>
			/// <remarks>This response is returned if some other system error occurred.</remarks>
			/// <param name="handler">A delegate to execute upon status code 500 (Internal Server Error).</param>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;

				handler(Response500);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Executes the specified handler if the response status code is 400 (Bad Request).
			/// </summary>
			/// <remarks>This response is returned if the request was badly formed.</remarks>
			/// <param name="handler">A delegate to execute upon status code 400 (Bad Request).</param>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;

				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Executes the specified handler if the response status code is 401 (Unauthorized).
			/// </summary>
			/// <remarks>This response is returned if the session ID does not correspond to a valid session.</remarks>
			/// <param name="handler">A delegate to execute upon status code 401 (Unauthorized).</param>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;

				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Executes the specified handler if the response status code is 410 (Gone).
			/// </summary>
			/// <remarks>This response is returned if the supplied session ID did not match the session ID within the subscription's path.</remarks>
			/// <param name="handler">A delegate to execute upon status code 410 (Gone).</param>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;

				handler(Response410);
			}
			/// <summary>
			/// Success means any 2xx code. For example, 204 counts as success here even though only
			/// 200 has a dedicated handler.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int code = (int)statusCode;
				return code >= 200 && code < 300;
			}

			/// <summary>
			/// Executes the specified handler if the response status code indicates success.
			/// </summary>
			/// <param name="handler">A delegate to execute upon success.</param>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Executes the specified handler if the response status code indicates failure.
			/// </summary>
			/// <param name="handler">A delegate to execute upon failure.</param>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				// Every code outside 200–299 reaches this handler, including codes that also have
				// a PerformIfResponseIs method, so both may run for one response.
				if (handler == null) return;

				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Executes the specified handler if the response status code matches none of the defined status codes.
			/// </summary>
			/// <param name="handler">A delegate to execute if no other defined status codes match the response status code.</param>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;

				// This list must match the PerformIfResponseIs methods above. Adding a method
				// without adding its code here would make PerformDefault fire for that code as
				// well.
				if (false
					|| StatusCode == global::System.Net.HttpStatusCode.OK
					|| StatusCode == global::System.Net.HttpStatusCode.NotFound
					|| StatusCode == global::System.Net.HttpStatusCode.InternalServerError
					|| StatusCode == global::System.Net.HttpStatusCode.BadRequest
					|| StatusCode == global::System.Net.HttpStatusCode.Unauthorized
					|| StatusCode == global::System.Net.HttpStatusCode.Gone
				) return;

				handler(StatusCode);
			}
		}

		/// <summary>
		/// This class holds the request parameters.
		/// </summary>
		/// <remarks>Use <see cref="AccountCodesResource.DeleteSubscription(AccountCodesResource.DeleteSubscriptionRequestParameters)"/>.</remarks>
		public class DeleteSubscriptionRequestParameters
		{
			/// <summary>
			/// Gets or sets SubscriptionId.
			/// </summary>
			public string SubscriptionId { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session ID must be present in the utility's session state as a string,
				// otherwise ArgumentException is thrown before any request is made.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				var subscriptionId = SubscriptionId;
				if (subscriptionId == null)
					throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");

				// The IDs are escaped the same way as in CreateSubscriptionRequestParameters, so
				// both operations address the same resource path.
				var relativePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/account-codes/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();

				// The CSRF token and cookie are optional and are copied only when the session
				// holds them as strings.
				var iniNCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iniNCSRFToken != null)
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iniNCSRFToken;

				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
					headerParameters["Cookie"] = cookie;

				return headerParameters;
			}
		}

		/// <summary>
		/// This class holds the responses.
		/// </summary>
		/// <remarks>Use <see cref="AccountCodesResource.DeleteSubscription(AccountCodesResource.DeleteSubscriptionRequestParameters)"/>.</remarks>
		public class DeleteSubscriptionResponses
		{
			/// <summary>
			/// Gets the HTTP status code.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
			/// <summary>
			/// Gets WWW_Authenticate.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Executes the specified handler if the response status code is 204 (No Content).
			/// </summary>
			/// <param name="handler">A delegate to execute upon status code 204 (No Content).</param>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.NoContent) return;

				handler();
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Executes the specified handler if the response status code is 404 (Not Found).
			/// </summary>
			/// <remarks>This response is returned if the subscription could not be found for the specified session and does not correspond to a sub-resource.</remarks>
			/// <param name="handler">A delegate to execute upon status code 404 (Not Found).</param>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.NotFound) return;

				handler(Response404);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Executes the specified handler if the response status code is 500 (Internal Server Error).
			/// </summary>
			/// <remarks>This response is returned if some other system error occurred.</remarks>
			/// <param name="handler">A delegate to execute upon status code 500 (Internal Server Error).</param>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;

				handler(Response500);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Executes the specified handler if the response status code is 400 (Bad Request).
			/// </summary>
			/// <remarks>This response is returned if the request was badly formed.</remarks>
			/// <param name="handler">A delegate to execute upon status code 400 (Bad Request).</param>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;

				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Executes the specified handler if the response status code is 401 (Unauthorized).
			/// </summary>
			/// <remarks>This response is returned if the session ID does not correspond to a valid session.</remarks>
			/// <param name="handler">A delegate to execute upon status code 401 (Unauthorized).</param>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;

				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Executes the specified handler if the response status code is 410 (Gone).
			/// </summary>
			/// <remarks>This response is returned if the supplied session ID did not match the session ID within the subscription's path.</remarks>
			/// <param name="handler">A delegate to execute upon status code 410 (Gone).</param>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;

				handler(Response410);
			}
			/// <summary>
			/// Any 2xx code counts as success, so 204 passes.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int code = (int)statusCode;
				return code >= 200 && code < 300;
			}

			/// <summary>
			/// Executes the specified handler if the response status code indicates success.
			/// </summary>
			/// <param name="handler">A delegate to execute upon success.</param>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Executes the specified handler if the response status code indicates failure.
			/// </summary>
			/// <param name="handler">A delegate to execute upon failure.</param>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}

			/// <summary>
			/// Executes the specified handler if the response status code matches none of the defined status codes.
			/// </summary>
			/// <param name="handler">A delegate to execute if no other defined status codes match the response status code.</param>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;

				// This list must stay in step with the PerformIfResponseIs methods, with 204 as
				// the success code for delete.
				if (false
					|| StatusCode == global::System.Net.HttpStatusCode.NoContent
					|| StatusCode == global::System.Net.HttpStatusCode.NotFound
					|| StatusCode == global::System.Net.HttpStatusCode.InternalServerError
					|| StatusCode == global::System.Net.HttpStatusCode.BadRequest
					|| StatusCode == global::System.Net.HttpStatusCode.Unauthorized
					|| StatusCode == global::System.Net.HttpStatusCode.Gone
				) return;

				handler(StatusCode);
			}
		}
	}
}
