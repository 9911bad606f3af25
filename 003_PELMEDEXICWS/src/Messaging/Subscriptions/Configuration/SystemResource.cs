using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration
{
	/// <summary>
	/// Defines the Messaging.Subscriptions.Configuration.System resource.
	/// </summary>
	public class SystemResource : IResource
	{
		/// <summary>
		/// This instance builds URIs, reads session values and sends requests for both operations.
		/// It is not null-checked in the constructor, so a null value fails on the first call.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Initializes a new instance of the Messaging.Subscriptions.Configuration.SystemResource class to be the specified webServiceUtility.
		/// </summary>
		/// <param name="webServiceUtility">Definition for how to communicate with a web server.</param>
		public SystemResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		#region CreateSubscription

		/// <summary>
		/// CreateSubscription
		/// </summary>
		/// <remarks>
		/// Create a subscription to global configuration objects.
		/// </remarks>
		public class CreateSubscriptionRequestParameters
		{
			#region sessionId

			#endregion

			#region subscriptionId

			/// <summary>
			/// Unique identifier associated with a subscription.
			/// </summary>
			public string SubscriptionId { get; set; }

			#endregion

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionIdString = webServiceUtility.GetSessionParameter("sessionId") as string;
				// The session id comes from session state, not from the request parameters. A
				// missing value, or one that is not a string, stops the call before any request is
				// sent.
				if (sessionIdString == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				string subscriptionIdString = this.SubscriptionId;
				if (subscriptionIdString == null) throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");

				// Both segments are escaped so that '/', '?' or '#' inside an id cannot change the
				// route. For example, a subscription id "a/b" becomes "a%2Fb".
				string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/system/{1}", Uri.EscapeDataString(sessionIdString), Uri.EscapeDataString(subscriptionIdString));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				// This endpoint takes no query parameters, so CreateUri always gets an empty
				// query.
				return string.Empty;
			}

			internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<String, Object> headerParameters = new Dictionary<String, Object>();
				// Each header is optional and is added only when the session holds a string value
				// for it. Non-string values are silently dropped rather than rejected.
				string csrfTokenString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfTokenString != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenString;
				}
				string cookieString = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieString != null)
				{
					headerParameters["Cookie"] = cookieString;
				}

				return headerParameters;
			}
		}

		/// <summary>
		/// Represents the possible response results from calling <see cref="SystemResource.CreateSubscription"/>.
		/// </summary>
		public class CreateSubscriptionResponses
		{
			public global::System.Net.HttpStatusCode StatusCode { get; set; }

			/// <summary>
			/// This is filled only for 401 replies and carries the server's WWW-Authenticate
			/// challenge.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Will be run if response was 200 (OK)
			/// The requested subscription is already established
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				// A null handler is ignored rather than raising an error, so the Perform methods
				// can be chained without checks. The same rule applies to every Perform method
				// below.
				if (handler == null) return;
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK) return;
				handler();
			}

			internal ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Will be run if response was 500 (Internal Server Error)
			/// Internal Server Error
			/// </summary>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}

			internal ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Will be run if response was 400 (Bad Request)
			/// Invalid arguments supplied
			/// </summary>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
				handler(Response400);
			}

			internal ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Will be run if response was 401 (Unauthorized)
			/// The session is not valid or the user is not authorized to perform this operation
			/// </summary>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Will be run if response was 410 (Gone)
			/// Requested subscription no longer exists
			/// </summary>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) return;
				handler(Response410);
			}

			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int statusCodeInt = (int)statusCode;
				// Any code from 200 through 299 counts as success, so this also fires for 200,
				// which PerformIfResponseIs200 handles too.
				return statusCodeInt >= 200 && statusCodeInt < 300;
			}

			/// <summary>
			/// Will be run if no other handler handled the response code and the status code was 200-299
			/// </summary>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				// Unlike PerformDefault, this does not skip codes that already have specific
				// handlers, so a 200 runs both handlers if both are registered.
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Will be run if no other handler handled the response code and the status code was not 200-299
			/// </summary>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				// 400, 401, 410 and 500 also trigger this alongside their specific handlers,
				// because no exclusions are applied.
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Will be run if no other handler handled the response code. Outcome is same whether response code was success or not
			/// </summary>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				// These exclusions must list exactly the codes that have their own
				// PerformIfResponseIs method. Adding a new handler without also excluding its code
				// here would make PerformDefault run too.
				if (this.StatusCode == global::System.Net.HttpStatusCode.OK) return;
				if (this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError) return;
				if (this.StatusCode == global::System.Net.HttpStatusCode.BadRequest) return;
				if (this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized) return;
				if (this.StatusCode == global::System.Net.HttpStatusCode.Gone) return;

				handler(this.StatusCode);
			}
		}

		/// <summary>
		/// Create a subscription to global configuration objects.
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

			// This is only ever assigned inside the continuation, and the synchronous part of the
			// method never reads it.
			int statusCode = -1;

			try
			{
				var toReturn = new CreateSubscriptionResponses();

				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);

				// The PUT sends the serialized subscription request as the body. Header values are
				// those gathered from the session; if none are present, the dictionary may be
				// empty.
				Task<IWebServiceResponse> webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

				// ExecuteSynchronously with TaskScheduler.Default lets parsing run on the thread
				// that completed the call, without a hop to the caller's synchronization context.
				return webServiceResponseTask.ContinueWith(t =>
				{
					// Rethrowing the AggregateException faults the returned task, so callers see a
					// transport failure as an exception rather than as a status code on the
					// responses object. Cancellation is not checked here, so a canceled call
					// reaches t.Result, which throws as well.
					if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
					// Disposing the response ends its lifetime with this continuation, so any body
					// has to be read and parsed inside this block. Later handlers only see the
					// parsed ErrorDataContract that was copied out.
					using (IWebServiceResponse webServiceResponse = t.Result)
					{
						// StatusCode is set before any body is read, so even when parsing fails or
						// the body is null, the caller still gets a status to dispatch on.
						toReturn.StatusCode = webServiceResponse.StatusCode;
						// The int copy lets the switch match plain numeric codes. Codes without a
						// case go through default and return with only StatusCode set.
						statusCode = (int)webServiceResponse.StatusCode;
						switch (statusCode)
						{
							default:
								break;

							case 500:
							{
								string bodyAsString = webServiceResponse.ReadResponseAsString();
								// A null body leaves Response500 null and falls through to the
								// final return. A handler passed to PerformIfResponseIs500 can
								// therefore receive null.
								if (bodyAsString != null)
								{
									ErrorDataContract body = ErrorDataContract.CreateFromJson(bodyAsString);
									toReturn.Response500 = body;
									return toReturn;
								}

								break;
							}

							case 400:
							{
								string bodyAsString = webServiceResponse.ReadResponseAsString();
								if (bodyAsString != null)
								{
									ErrorDataContract body = ErrorDataContract.CreateFromJson(bodyAsString);
									toReturn.Response400 = body;
									return toReturn;
								}

								break;
							}

							case 401:
							{
								// The challenge header is captured before the body is read, so it
								// is kept even when the body is null. It is only set on 401 and
								// stays null for every other status.
								toReturn.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
								string bodyAsString = webServiceResponse.ReadResponseAsString();
								if (bodyAsString != null)
								{
									ErrorDataContract body = ErrorDataContract.CreateFromJson(bodyAsString);
									toReturn.Response401 = body;
									return toReturn;
								}

								break;
							}

							case 410:
							{
								string bodyAsString = webServiceResponse.ReadResponseAsString();
								if (bodyAsString != null)
								{
									ErrorDataContract body = ErrorDataContract.CreateFromJson(bodyAsString);
									toReturn.Response410 = body;
									return toReturn;
								}

								break;
							}
						}
					}

					// This is reached for unlisted codes and for listed codes whose body was null.
					// In both cases the matching ResponseNNN property stays null.
					return toReturn;
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				// This only rethrows, so argument errors raised by GetUri leave the method
				// synchronously and never appear as a faulted task.
				throw;
			}
		}

		#endregion // CreateSubscription

		#region DeleteSubscription

		/// <summary>
		/// DeleteSubscription
		/// </summary>
		/// <remarks>
		/// Delete a subscription previously established to global configuration objects.
		/// </remarks>
		public class DeleteSubscriptionRequestParameters
		{
			#region sessionId

			#endregion

			#region subscriptionId

			/// <summary>
			/// Unique identifier associated with a subscription.
			/// </summary>
			public string SubscriptionId { get; set; }

			#endregion

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionIdString = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionIdString == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				string subscriptionIdString = this.SubscriptionId;
				if (subscriptionIdString == null) throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");

				string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/system/{1}", Uri.EscapeDataString(sessionIdString), Uri.EscapeDataString(subscriptionIdString));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<String, Object> headerParameters = new Dictionary<String, Object>();
				string csrfTokenString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfTokenString != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenString;
				}
				string cookieString = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieString != null)
				{
					headerParameters["Cookie"] = cookieString;
				}

				return headerParameters;
			}
		}

		/// <summary>
		/// Represents the possible response results from calling <see cref="SystemResource.DeleteSubscription"/>.
		/// </summary>
		public class DeleteSubscriptionResponses
		{
			public global::System.Net.HttpStatusCode StatusCode { get; set; }

			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Will be run if response was 204 (No Content)
			/// Subscription deleted successfully
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null) return;
				if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent) return;
				handler();
			}

			internal ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Will be run if response was 404 (Not Found)
			/// Specified subscription ID is invalid
			/// </summary>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound) return;
				handler(Response404);
			}

			internal ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Will be run if response was 500 (Internal Server Error)
			/// Internal Server Error
			/// </summary>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}

			internal ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Will be run if response was 400 (Bad Request)
			/// Invalid arguments supplied
			/// </summary>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
				handler(Response400);
			}

			internal ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Will be run if response was 401 (Unauthorized)
			/// The session is not valid or the user is not authorized to perform this operation
			/// </summary>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Will be run if response was 410 (Gone)
			/// Requested subscription no longer exists
			/// </summary>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) return;
				handler(Response410);
			}

			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int statusCodeInt = (int)statusCode;
				return statusCodeInt >= 200 && statusCodeInt < 300;
			}

			/// <summary>
			/// Will be run if no other handler handled the response code and the status code was 200-299
			/// </summary>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Will be run if no other handler handled the response code and the status code was not 200-299
			/// </summary>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Will be run if no other handler handled the response code. Outcome is same whether response code was success or not
			/// </summary>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				// NoContent and NotFound are excluded here because this operation has handlers for
				// 204 and 404, unlike CreateSubscription.
				if (this.StatusCode == global::System.Net.HttpStatusCode.NoContent) return;
				if (this.StatusCode == global::System.Net.HttpStatusCode.NotFound) return;
				if (this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError) return;
				if (this.StatusCode == global::System.Net.HttpStatusCode.BadRequest) return;
				if (this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized) return;
				if (this.StatusCode == global::System.Net.HttpStatusCode.Gone) return;

				handler(this.StatusCode);
			}
		}

		/// <summary>
		/// Delete a subscription previously established to global configuration objects.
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
				var toReturn = new DeleteSubscriptionResponses();

				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(this._WebServiceUtility);

				// DELETE sends no body, and the headers and URI are built the same way as for
				// CreateSubscription.
				Task<IWebServiceResponse> webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "DELETE", jsonRequest: null, headers: headerParameters);

				return webServiceResponseTask.ContinueWith(t =>
				{
					if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
					using (IWebServiceResponse webServiceResponse = t.Result)
					{
						toReturn.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int)webServiceResponse.StatusCode;
						switch (statusCode)
						{
							default:
								break;

							case 404:
							{
								string bodyAsString = webServiceResponse.ReadResponseAsString();
								// A null 404 body leaves Response404 null when it reaches the
								// handler.
								if (bodyAsString != null)
								{
									ErrorDataContract body = ErrorDataContract.CreateFromJson(bodyAsString);
									toReturn.Response404 = body;
									return toReturn;
								}

								break;
							}

							case 500:
							{
								string bodyAsString = webServiceResponse.ReadResponseAsString();
								if (bodyAsString != null)
								{
									ErrorDataContract body = ErrorDataContract.CreateFromJson(bodyAsString);
									toReturn.Response500 = body;
									return toReturn;
								}

								break;
							}

							case 400:
							{
								string bodyAsString = webServiceResponse.ReadResponseAsString();
								if (bodyAsString != null)
								{
									ErrorDataContract body = ErrorDataContract.CreateFromJson(bodyAsString);
									toReturn.Response400 = body;
									return toReturn;
								}

								break;
							}

							case 401:
							{
								toReturn.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
								string bodyAsString = webServiceResponse.ReadResponseAsString();
								if (bodyAsString != null)
								{
									ErrorDataContract body = ErrorDataContract.CreateFromJson(bodyAsString);
									toReturn.Response401 = body;
									return toReturn;
								}

								break;
							}

							case 410:
							{
								string bodyAsString = webServiceResponse.ReadResponseAsString();
								if (bodyAsString != null)
								{
									ErrorDataContract body = ErrorDataContract.CreateFromJson(bodyAsString);
									toReturn.Response410 = body;
									return toReturn;
								}

								break;
							}
						}
					}

					return toReturn;
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		#endregion // DeleteSubscription
	}
}
