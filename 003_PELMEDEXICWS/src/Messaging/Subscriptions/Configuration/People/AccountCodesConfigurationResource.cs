using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;
using System.Threading;
using System.Threading.Tasks;


namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
	public class AccountCodesConfigurationResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		public AccountCodesConfigurationResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Throws synchronously for null arguments or a missing session id or subscription id,
		/// because those checks run before the call starts. Every later failure reaches the caller
		/// through the returned task.
		/// </summary>
		public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, ConfigGlobalObjectSubscriptionDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

			int statusCode = -1;

			try
			{
				var responses = new CreateSubscriptionResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(
					uri,
					"PUT",
					request.SerializeToJson(),
					headerParameters
				);

				// ExecuteSynchronously runs the continuation on whichever thread completes the
				// call, so it must stay short and non-blocking. CancellationToken.None means the
				// continuation itself is never cancelled.
				return task
					.ContinueWith(
						t =>
						{
							// Rethrowing the AggregateException faults the returned task, so
							// callers see the transport error nested inside a second
							// AggregateException.
							if (t.IsFaulted)
							{
								throw t.Exception ?? new Exception("Unable to execute web service call");
							}

							// If the call task was cancelled rather than faulted, reading Result
							// throws, and the returned task faults instead of being cancelled.
							var response = t.Result;
							// The response is disposed once this block exits, so its body and
							// headers must be read before then. Returning from inside the block
							// still disposes it.
							using (response)
							{
								// StatusCode is always set, even for codes the switch does not
								// list. For those codes only StatusCode is filled, and
								// PerformDefault is the hook that handles them.
								responses.StatusCode = response.StatusCode;
								statusCode = (int) response.StatusCode;

								switch (statusCode)
								{
									case 200:
									{
										// No response required
									}
										break;

									case 500:
									{
										var result = response.ReadResponseAsString();
										// When the body is null, execution falls through to the
										// break, so callers get the 500 status with a null
										// Response500. The PerformIfResponseIs500 handler then
										// receives null.
										if (result != null)
										{
											var respBody = ErrorDataContract.CreateFromJson(result);
											responses.Response500 = respBody;
											return responses;
										}
									}
										break;

									case 400:
									{
										var result = response.ReadResponseAsString();
										if (result != null)
										{
											var respBody = ErrorDataContract.CreateFromJson(result);
											responses.Response400 = respBody;
											return responses;
										}
									}
										break;

									case 401:
									{
										// The header is read before the body, so WWW_Authenticate
										// is captured even when the body is null and Response401
										// stays null.
										responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
										var result = response.ReadResponseAsString();
										if (result != null)
										{
											var respBody = ErrorDataContract.CreateFromJson(result);
											responses.Response401 = respBody;
											return responses;
										}
									}
										break;

									case 410:
									{
										var result = response.ReadResponseAsString();
										if (result != null)
										{
											var respBody = ErrorDataContract.CreateFromJson(result);
											responses.Response410 = respBody;
											return responses;
										}
									}
										break;

								}
							}

							return responses;
						},
							CancellationToken.None,
							TaskContinuationOptions.ExecuteSynchronously,
							TaskScheduler.Default
					)
					;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Sends DELETE with no body. Argument and URI errors are thrown synchronously, as in
		/// CreateSubscription.
		/// </summary>
		public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;

			try
			{
				var responses = new DeleteSubscriptionResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(
					uri,
					"DELETE",
					null,
					headerParameters
				);

				return task
					.ContinueWith(
						t =>
						{
							if (t.IsFaulted)
							{
								throw t.Exception ?? new Exception("Unable to execute web service call");
							}

							// If the call task was cancelled, reading Result throws and the
							// returned task faults.
							var response = t.Result;
							using (response)
							{
								responses.StatusCode = response.StatusCode;
								statusCode = (int) response.StatusCode;

								switch (statusCode)
								{
									case 204:
									{
										// No response required
									}
										break;

									case 404:
									{
										var result = response.ReadResponseAsString();
										// A null body leaves Response404 null while StatusCode is
										// still 404.
										if (result != null)
										{
											var respBody = ErrorDataContract.CreateFromJson(result);
											responses.Response404 = respBody;
											return responses;
										}
									}
										break;

									case 500:
									{
										var result = response.ReadResponseAsString();
										if (result != null)
										{
											var respBody = ErrorDataContract.CreateFromJson(result);
											responses.Response500 = respBody;
											return responses;
										}
									}
										break;

									case 400:
									{
										var result = response.ReadResponseAsString();
										if (result != null)
										{
											var respBody = ErrorDataContract.CreateFromJson(result);
											responses.Response400 = respBody;
											return responses;
										}
									}
										break;

									case 401:
									{
										// The header is captured before the body is read, so it is
										// available even without an error body.
										responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
										var result = response.ReadResponseAsString();
										if (result != null)
										{
											var respBody = ErrorDataContract.CreateFromJson(result);
											responses.Response401 = respBody;
											return responses;
										}
									}
										break;

									case 410:
									{
										var result = response.ReadResponseAsString();
										if (result != null)
										{
											var respBody = ErrorDataContract.CreateFromJson(result);
											responses.Response410 = respBody;
											return responses;
										}
									}
										break;

								}
							}

							return responses;
						},
							CancellationToken.None,
							TaskContinuationOptions.ExecuteSynchronously,
							TaskScheduler.Default
					)
					;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Create a subscription to receive events for all account codes configuration objects
		/// </summary>
		public class CreateSubscriptionRequestParameters
		{
			/// <summary>
			/// Unique id for the subscription
			/// </summary>
			public string SubscriptionId { get; set; }

			/// <summary>
			/// A session id stored under a non-string value counts as missing, because of the "as
			/// string" cast. An empty subscription id passes this check and produces an empty final
			/// path segment.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var subscriptionId = SubscriptionId;
				if (subscriptionId == null)
				{
					throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
				}

				// EscapeDataString keeps each id inside one path segment; for example "a/b"
				// becomes "a%2Fb". InvariantCulture keeps the formatting culture-independent.
				var relativeUri = string.Format(
					CultureInfo.InvariantCulture,
					@"/icws/{0}/messaging/subscriptions/configuration/account-codes-configuration/{1}",
					Uri.EscapeDataString(sessionId),
					Uri.EscapeDataString(subscriptionId)
				);

				return webServiceUtility.CreateUri(
					relativeUri,
					GetQueryString()
				);
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Each header is added only when its session value is a non-null string, so a missing
			/// token or cookie is left out rather than sent empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				object cSRFTokenValue;

				var cSRFTokenKey = "PELMEDEX-ICWS-CSRF-Token";
				cSRFTokenValue = webServiceUtility.GetSessionParameter(cSRFTokenKey) as string;
				if (cSRFTokenValue != null)
				{
					headerParameters[cSRFTokenKey] = cSRFTokenValue;
				}

				object cookieValue;

				var cookieKey = "Cookie";
				cookieValue = webServiceUtility.GetSessionParameter(cookieKey) as string;
				if (cookieValue != null)
				{
					headerParameters[cookieKey] = cookieValue;
				}

				return headerParameters;
			}
		}

		/// <summary>
		/// Only the Response field that matches StatusCode is ever set, and only when the server
		/// returned a body.
		/// </summary>
		public class CreateSubscriptionResponses
		{
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Helper method to easily check and perform an action on a particular uri response
			/// </summary>
			/// <param name="handler">The action to preform when this uri is returned</param>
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

			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Helper method to easily check and perform an action on a particular uri response
			/// </summary>
			/// <param name="handler">The action to preform when this uri is returned</param>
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

			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Helper method to easily check and perform an action on a particular uri response
			/// </summary>
			/// <param name="handler">The action to preform when this uri is returned</param>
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

			/// <summary>
			/// Helper method to easily check and perform an action on a particular uri response
			/// </summary>
			/// <param name="handler">The action to preform when this uri is returned</param>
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

			/// <summary>
			/// Helper method to easily check and perform an action on a particular uri response
			/// </summary>
			/// <param name="handler">The action to preform when this uri is returned</param>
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

			/// <summary>
			/// Treats 200–299 as success. For example, 204 returns true and 301 returns false. A
			/// StatusCode that was never set (0) counts as failure.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var value = (int)statusCode;
				return value >= 200 && value < 300;
			}

			/// <summary>
			/// Helper method to easily check and perform an action on successful uri responses
			/// </summary>
			/// <param name="handler">The action to preform when a success uri is returned</param>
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
			/// Helper method to easily check and perform an action on failure uri responses
			/// </summary>
			/// <param name="handler">The action to preform when a failure uri is returned</param>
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
			/// Helper method to easily check and perform an action on unknown uri responses
			/// </summary>
			/// <param name="handler">The action to preform when a unknown uri is returned</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				// Runs only for codes that have no dedicated PerformIfResponseIs method. This list
				// must stay in step with those methods and with the switch in CreateSubscription.
				if (handler == null)
				{
					return;
				}

				if (StatusCode == HttpStatusCode.OK ||
					StatusCode == HttpStatusCode.InternalServerError ||
					StatusCode == HttpStatusCode.BadRequest ||
					StatusCode == HttpStatusCode.Unauthorized ||
					StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// The setter is public, so a caller can change the code that the Perform helpers test.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Destroys a subscription
		/// </summary>
		public class DeleteSubscriptionRequestParameters
		{
			/// <summary>
			/// Unique id for the subscription to delete
			/// </summary>
			public string SubscriptionId { get; set; }

			/// <summary>
			/// Builds the same path as CreateSubscriptionRequestParameters.GetUri, so a
			/// subscription is deleted at the address where it was created.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// A non-string session value counts as missing.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var subscriptionId = SubscriptionId;
				if (subscriptionId == null)
				{
					throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
				}

				var relativeUri = string.Format(
					CultureInfo.InvariantCulture,
					@"/icws/{0}/messaging/subscriptions/configuration/account-codes-configuration/{1}",
					Uri.EscapeDataString(sessionId),
					Uri.EscapeDataString(subscriptionId)
				);

				return webServiceUtility.CreateUri(
					relativeUri,
					GetQueryString()
				);
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Missing or non-string token and cookie values are left out rather than sent empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				object cSRFTokenValue;

				var cSRFTokenKey = "PELMEDEX-ICWS-CSRF-Token";
				cSRFTokenValue = webServiceUtility.GetSessionParameter(cSRFTokenKey) as string;
				if (cSRFTokenValue != null)
				{
					headerParameters[cSRFTokenKey] = cSRFTokenValue;
				}

				object cookieValue;

				var cookieKey = "Cookie";
				cookieValue = webServiceUtility.GetSessionParameter(cookieKey) as string;
				if (cookieValue != null)
				{
					headerParameters[cookieKey] = cookieValue;
				}

				return headerParameters;
			}
		}

		/// <summary>
		/// A Response field is filled only for its own status code, and only when the server sent a
		/// body.
		/// </summary>
		public class DeleteSubscriptionResponses
		{
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Helper method to easily check and perform an action on a particular uri response
			/// </summary>
			/// <param name="handler">The action to preform when this uri is returned</param>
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

			internal ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Helper method to easily check and perform an action on a particular uri response
			/// </summary>
			/// <param name="handler">The action to preform when this uri is returned</param>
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

			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Helper method to easily check and perform an action on a particular uri response
			/// </summary>
			/// <param name="handler">The action to preform when this uri is returned</param>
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

			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Helper method to easily check and perform an action on a particular uri response
			/// </summary>
			/// <param name="handler">The action to preform when this uri is returned</param>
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

			/// <summary>
			/// Helper method to easily check and perform an action on a particular uri response
			/// </summary>
			/// <param name="handler">The action to preform when this uri is returned</param>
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

			/// <summary>
			/// Helper method to easily check and perform an action on a particular uri response
			/// </summary>
			/// <param name="handler">The action to preform when this uri is returned</param>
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

			/// <summary>
			/// Treats 200–299 as success, so 204 is success and a StatusCode that was never set (0)
			/// is failure.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var value = (int)statusCode;
				return value >= 200 && value < 300;
			}

			/// <summary>
			/// Helper method to easily check and perform an action on successful uri responses
			/// </summary>
			/// <param name="handler">The action to preform when a success uri is returned</param>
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
			/// Helper method to easily check and perform an action on failure uri responses
			/// </summary>
			/// <param name="handler">The action to preform when a failure uri is returned</param>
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
			/// Helper method to easily check and perform an action on unknown uri responses
			/// </summary>
			/// <param name="handler">The action to preform when a unknown uri is returned</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				// Excludes every code that has its own PerformIfResponseIs method. This list must
				// stay in step with those methods and with the DeleteSubscription switch.
				if (handler == null)
				{
					return;
				}

				if (StatusCode == HttpStatusCode.NoContent ||
					StatusCode == HttpStatusCode.NotFound ||
					StatusCode == HttpStatusCode.InternalServerError ||
					StatusCode == HttpStatusCode.BadRequest ||
					StatusCode == HttpStatusCode.Unauthorized ||
					StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
