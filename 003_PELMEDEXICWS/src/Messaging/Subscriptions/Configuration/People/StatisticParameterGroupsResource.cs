/*
 * Sends create-or-replace (PUT) and remove (DELETE) requests for a statistic parameter groups
 * subscription and turns each HTTP reply into a typed result object. Each request-parameters class
 * builds the URL from the session's "sessionId" value and its own SubscriptionId. It builds the
 * headers from the session's CSRF token and cookie. The resource method sends the call through the
 * injected utility, then a continuation records the status code. For 400, 401, 404, 410 and 500
 * with a body, the continuation also stores the body, parsed as an ErrorDataContract. Callers then
 * read the outcome through the Perform methods on the returned object, which each run a handler
 * only for their status.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
	public class StatisticParameterGroupsResource : IResource
	{
		/// <summary>
		/// Shared by both resource methods and passed into the parameter objects, so session
		/// values, URL creation and transport all come from this one instance.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		public StatisticParameterGroupsResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		#region Resource Methods
		/// <summary>
		/// This API is used to create or replace a statistic parameter groups subscription.
		/// </summary>
		public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, ConfigObjectSubscriptionDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			// Casting to object forces a plain reference check, so an overloaded == on the
			// contract type cannot affect the null test.
			if ((object)request == null)
			{
				throw new ArgumentNullException("request");
			}

			// Captured by the continuation below and overwritten with the real status before the
			// switch reads it; -1 is only its value before a reply arrives.
			int statusCode = -1;
			try
			{
				var responses = new CreateSubscriptionResponses();
				// GetUri throws ArgumentException when the session has no string "sessionId" or
				// SubscriptionId is null. That happens here, before any call is made, so the
				// caller gets the exception from CreateSubscription itself rather than a faulted
				// task.
				var requestUri = requestParameters.GetUri(_WebServiceUtility);
				var requestHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The data contract travels as the JSON body of a PUT, which creates the
				// subscription or replaces an existing one with the same id.
				var requestTask = _WebServiceUtility.CallAsync(requestUri, "PUT", request.SerializeToJson(), requestHeaderParameters);
				// ExecuteSynchronously on the default scheduler runs the mapping on the thread
				// that completed the call. CancellationToken.None means this continuation is never
				// skipped, so the returned task always reflects the call's outcome.
				return requestTask.ContinueWith(t =>
					{
						if (t.IsFaulted)
						{
							// Rethrowing the AggregateException makes the returned task faulted,
							// with the transport failure nested inside a second
							// AggregateException.
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}

						// If the call was canceled rather than faulted, IsFaulted is false and
						// reading Result throws, so the returned task faults in that case too. The
						// response is disposed when this block ends, so its body and headers must
						// be read here.
						using (var response = t.Result)
						{
							responses.StatusCode = response.StatusCode;
							statusCode = (int)response.StatusCode;
							// For example, a 404 with a body sets Response404 and returns at once.
							// A 404 with a null body breaks out and returns with only StatusCode
							// set, and a 200 is not listed, so it also returns with only
							// StatusCode set.
							switch (statusCode)
							{
								case 404:
									var responseContent404 = response.ReadResponseAsString();
									if (responseContent404 != null)
									{
										var deserializedResponse404 = ErrorDataContract.CreateFromJson(responseContent404);
										// add deserialized object to results
										responses.Response404 = deserializedResponse404;
										return responses;
									}
									break;
								case 500:
									var responseContent500 = response.ReadResponseAsString();
									if (responseContent500 != null)
									{
										var deserializedResponse500 = ErrorDataContract.CreateFromJson(responseContent500);
										// add deserialized object to results
										responses.Response500 = deserializedResponse500;
										return responses;
									}
									break;
								case 400:
									var responseContent400 = response.ReadResponseAsString();
									if (responseContent400 != null)
									{
										var deserializedResponse400 = ErrorDataContract.CreateFromJson(responseContent400);
										// add deserialized object to results
										responses.Response400 = deserializedResponse400;
										return responses;
									}
									break;
								case 401:
									// Read before the body check, so the challenge header is kept
									// even when a 401 carries no body.
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
									var responseContent401 = response.ReadResponseAsString();
									if (responseContent401 != null)
									{
										var deserializedResponse401 = ErrorDataContract.CreateFromJson(responseContent401);
										// add deserialized object to results
										responses.Response401 = deserializedResponse401;
										return responses;
									}
									break;
								case 410:
									var responseContent410 = response.ReadResponseAsString();
									if (responseContent410 != null)
									{
										var deserializedResponse410 = ErrorDataContract.CreateFromJson(responseContent410);
										// add deserialized object to results
										responses.Response410 = deserializedResponse410;
										return responses;
									}
									break;
							}
							// Reached for unlisted statuses and for listed ones whose body was
							// null; in both cases the error properties stay null.
							return responses;
						}
					}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				// A bare throw keeps the original stack, so synchronous failures such as the
				// ArgumentExceptions from GetUri reach the caller unchanged.
				throw;
			}
		}

		/// <summary>
		/// This API is used to remove a subscription that is already active.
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
				var requestUri = requestParameters.GetUri(_WebServiceUtility);
				var requestHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// DELETE sends no body; the subscription is identified only by the id in the URL
				// built from the parameters object.
				var requestTask = _WebServiceUtility.CallAsync(requestUri, "DELETE", null, requestHeaderParameters);
				return requestTask.ContinueWith(t =>
					{
						if (t.IsFaulted)
						{
							// Same failure path as in CreateSubscription: the returned task faults
							// with the original exception wrapped.
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}

						using (var response = t.Result)
						{
							// The status is stored on the result before any body is read, so the
							// Perform methods work even when no error body is captured.
							responses.StatusCode = response.StatusCode;
							statusCode = (int)response.StatusCode;
							switch (statusCode)
							{
								case 404:
									var responseContent404 = response.ReadResponseAsString();
									if (responseContent404 != null)
									{
										var deserializedResponse404 = ErrorDataContract.CreateFromJson(responseContent404);
										// add deserialized object to results
										responses.Response404 = deserializedResponse404;
										return responses;
									}
									break;
								case 500:
									var responseContent500 = response.ReadResponseAsString();
									if (responseContent500 != null)
									{
										var deserializedResponse500 = ErrorDataContract.CreateFromJson(responseContent500);
										// add deserialized object to results
										responses.Response500 = deserializedResponse500;
										return responses;
									}
									break;
								case 400:
									var responseContent400 = response.ReadResponseAsString();
									if (responseContent400 != null)
									{
										var deserializedResponse400 = ErrorDataContract.CreateFromJson(responseContent400);
										// add deserialized object to results
										responses.Response400 = deserializedResponse400;
										return responses;
									}
									break;
								case 401:
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
									var responseContent401 = response.ReadResponseAsString();
									if (responseContent401 != null)
									{
										var deserializedResponse401 = ErrorDataContract.CreateFromJson(responseContent401);
										// add deserialized object to results
										responses.Response401 = deserializedResponse401;
										return responses;
									}
									break;
								case 410:
									var responseContent410 = response.ReadResponseAsString();
									if (responseContent410 != null)
									{
										var deserializedResponse410 = ErrorDataContract.CreateFromJson(responseContent410);
										// add deserialized object to results
										responses.Response410 = deserializedResponse410;
										return responses;
									}
									break;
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

		#endregion // Resource Methods


		#region Subclasses

		/// <summary>
		/// Carries the caller's input for the PUT; the session id is not held here but fetched from
		/// the utility each time the URL is built.
		/// </summary>
		public class CreateSubscriptionRequestParameters
		{
			/// <summary>
			/// The unique identifier for the subscription.
			/// </summary>
			public string SubscriptionId { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// A session value that is present but not a string becomes null through the as
				// cast and is reported as missing.
				var paramSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (paramSessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var paramSubscriptionId = this.SubscriptionId;
				if (paramSubscriptionId == null)
				{
					throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
				}

				// Both segments are escaped so reserved characters cannot change the path. For
				// example, session "a b" and subscription "x/y" give
				// ".../icws/a%20b/.../statistic-parameter-groups/x%2Fy", keeping the slash inside
				// one segment.
				var resourcePath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/statistic-parameter-groups/{1}", Uri.EscapeDataString(paramSessionId), Uri.EscapeDataString(paramSubscriptionId));
				return webServiceUtility.CreateUri(resourcePath, GetQueryString());
			}

			private string GetQueryString()
			{

				// This endpoint takes no query parameters, so CreateUri always receives an empty
				// query.
				return String.Empty;
			}

			/// <summary>
			/// Each header is added only when the session holds a string for it; with neither value
			/// present the dictionary is returned empty rather than with null entries.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();

				var paramCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (paramCsrfToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = paramCsrfToken;
				}

				var paramCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (paramCookie != null)
				{
					headerParameters["Cookie"] = paramCookie;
				}

				return headerParameters;
			}

		}

		/// <summary>
		/// Holds the status of one PUT reply. At most one error property is filled, and only the
		/// one matching StatusCode, by CreateSubscription.
		/// </summary>
		public class CreateSubscriptionResponses
		{
			// Response: OK
			public string WWW_Authenticate { get; internal set; }
			/// <summary>
			/// Takes no argument because a 200 stores no body for this call.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}

				handler();
			}

			// Response: NotFound
			internal ErrorDataContract Response404 { get; set; }
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
				{
					return;
				}

				// Response404 can still be null here when the 404 arrived without a body.
				handler(Response404);
			}

			// Response: InternalServerError
			internal ErrorDataContract Response500 { get; set; }
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(Response500);
			}

			// Response: BadRequest
			internal ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}

				handler(Response400);
			}

			// Response: Unauthorized
			internal ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}

				handler(Response401);
			}

			// Response: Gone
			internal ErrorDataContract Response410 { get; set; }
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}

				handler(Response410);
			}

			/// <summary>
			/// Half-open range check: 200 and 299 count as success, while 199 and 300 do not.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var value = (int)statusCode;
				return value >= 200 && value < 300;
			}

			/// <summary>
			/// Will handle any success response (i.e. HTTP status code between 200 and 299).
			/// </summary>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This is independent of the per-status methods. A 200 runs both this handler and
				// the one passed to PerformIfResponseIs200 if the caller registers both.
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Will handle any failure response (i.e. HTTP status code below 200 or above 299).
			/// </summary>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Covers every listed error status as well as unlisted ones, such as 403 or 503.
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Will handle response if no other response handler was executed.
			/// </summary>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// These are exactly the statuses that have their own Perform method. A 201 or 204
				// therefore reaches the default handler here, and also counts as success.
				if (StatusCode == global::System.Net.HttpStatusCode.OK ||
					StatusCode == global::System.Net.HttpStatusCode.NotFound ||
					StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
					StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
					StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
					StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

            /// <summary>
            /// Written by CreateSubscription from the reply; the public setter lets callers build a
            /// result themselves.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }

		}

		/// <summary>
		/// Same URL and header rules as the create parameters; only the HTTP verb used with them
		/// differs.
		/// </summary>
		public class DeleteSubscriptionRequestParameters
		{
			/// <summary>
			/// The unique identifier for the subscription.
			/// </summary>
			public string SubscriptionId { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Like the create case, a missing or non-string session id fails before any
				// request is sent.
				var paramSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (paramSessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				var paramSubscriptionId = this.SubscriptionId;
				if (paramSubscriptionId == null)
				{
					throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
				}

				var resourcePath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/statistic-parameter-groups/{1}", Uri.EscapeDataString(paramSessionId), Uri.EscapeDataString(paramSubscriptionId));
				return webServiceUtility.CreateUri(resourcePath, GetQueryString());
			}

			private string GetQueryString()
			{

				return String.Empty;
			}

			/// <summary>
			/// The CSRF token and cookie come from session state, so they are only sent if
			/// something stored them there earlier.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();

				var paramCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (paramCsrfToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = paramCsrfToken;
				}

				var paramCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (paramCookie != null)
				{
					headerParameters["Cookie"] = paramCookie;
				}

				return headerParameters;
			}

		}

		/// <summary>
		/// Result of one DELETE. It has the same error properties as the create result, but treats
		/// 204 instead of 200 as the expected success.
		/// </summary>
		public class DeleteSubscriptionResponses
		{
			// Response: NoContent
			public string WWW_Authenticate { get; internal set; }
			/// <summary>
			/// Takes no argument because a 204 reply has no content to pass on.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
				{
					return;
				}

				handler();
			}

			// Response: NotFound
			internal ErrorDataContract Response404 { get; set; }
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
				{
					return;
				}

				// Null when the 404 had no body, since DeleteSubscription breaks out before
				// setting it.
				handler(Response404);
			}

			// Response: InternalServerError
			internal ErrorDataContract Response500 { get; set; }
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(Response500);
			}

			// Response: BadRequest
			internal ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}

				handler(Response400);
			}

			// Response: Unauthorized
			internal ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}

				handler(Response401);
			}

			// Response: Gone
			internal ErrorDataContract Response410 { get; set; }
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}

				handler(Response410);
			}

			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var value = (int)statusCode;
				return value >= 200 && value < 300;
			}

			/// <summary>
			/// Will handle any success response (i.e. HTTP status code between 200 and 299).
			/// </summary>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Uses the same 200 to 299 range, so a 200 from a DELETE counts as success even
				// though only 204 has its own handler.
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Will handle any failure response (i.e. HTTP status code below 200 or above 299).
			/// </summary>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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
			/// Will handle response if no other response handler was executed.
			/// </summary>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// NoContent takes the place of OK in this list, so a 200 reply to a DELETE reaches
				// the default handler.
				if (StatusCode == global::System.Net.HttpStatusCode.NoContent ||
					StatusCode == global::System.Net.HttpStatusCode.NotFound ||
					StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
					StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
					StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
					StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

            /// <summary>
            /// Set by DeleteSubscription before any body is read, so it is valid even when every
            /// error property is null.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }

		}

		#endregion // Subclasses
	}
}
