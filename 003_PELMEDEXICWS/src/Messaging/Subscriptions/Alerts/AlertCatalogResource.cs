/*
 * Wraps two HTTP calls on the alert catalog subscription of the current session: a PUT that sends
 * a JSON body and a DELETE that sends none. Each call follows the same path. A request-parameters
 * object builds the URI and headers from session parameters held by the injected web service
 * utility, and the call runs asynchronously. A continuation then copies the status code, and for
 * 400, 401, 410 and 500 also the parsed error body, into a responses object. Callers inspect that
 * object through the PerformIf… methods, each of which runs its handler only when the stored
 * status code matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Alerts;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Alerts
{
	#region AlertCatalogSubscription

	/// <summary>
	/// One instance can serve any number of calls. The only state it keeps is the utility; each
	/// call builds its own responses object.
	/// </summary>
	public class AlertCatalogResource : IResource
	{
		#region Properties

		/// <summary>
		/// Supplies the session parameters, URI construction and the HTTP transport to every call.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		#endregion

		#region Constructors

		/// <summary>
		/// The argument is not checked here, so a null utility only surfaces as a
		/// NullReferenceException when the first call builds its URI.
		/// </summary>
		public AlertCatalogResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		#endregion

		#region UpdateAlertCatalogSubscription

		/// <summary>
		/// The returned task completes with a populated responses object for any HTTP status the
		/// transport returns. It faults only when the transport call itself faults or is canceled.
		/// </summary>
		public Task<UpdateAlertCatalogSubscriptionResponses> UpdateAlertCatalogSubscription(UpdateAlertCatalogSubscriptionRequestParameters requestParameters, AlertCatalogSubscriptionDataContract request)
		{
			// Null arguments and a missing sessionId are thrown synchronously from this method,
			// not through the returned task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}
			
			// The -1 is only a placeholder. The continuation overwrites it with the real status
			// before the switch reads it.
			int statusCode = -1;
			
			try
			{
				// Created before the call and filled in by the continuation, which then returns
				// this same instance as the task result.
				UpdateAlertCatalogSubscriptionResponses responses = new UpdateAlertCatalogSubscriptionResponses();
				// The URI is built before the headers, so a missing sessionId throws before any
				// header is read or any request is sent.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
				// Runs whatever the outcome of the transport task. ExecuteSynchronously on the
				// default scheduler usually keeps the continuation on the thread that completed
				// the call, and passing no cancellation token means the continuation itself is
				// never skipped.
				return task.ContinueWith((t) =>
				{
					// Rethrowing the AggregateException makes the returned task fault with the
					// transport's error rather than complete with an empty responses object.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					// For a canceled transport task, reading Result throws, so the returned task
					// faults instead of being canceled.
					var response = t.Result;
					// The response is disposed when this block exits, so every body or header has
					// to be read inside it.
					using (response)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						// Only the four error codes read a body. A 200 or any other code returns
						// with nothing but StatusCode set.
						switch (statusCode)
						{
							case 400:
							{
								var result = response.ReadResponseAsString();
								// A null body breaks out to the shared return below, which leaves
								// Response400 null. The 400 handler then receives null.
								if (result != null)
								{
									var data = ErrorDataContract.CreateFromJson(result);
									responses.Response400 = data;
									return responses;
								}
								break;
							}
							case 401:
							{
								// The challenge header is captured before the body is read. It
								// stays set even when the body is null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var result = response.ReadResponseAsString();
								if (result != null)
								{
									var data = ErrorDataContract.CreateFromJson(result);
									responses.Response401 = data;
									return responses;
								}
								break;
							}
							case 410:
							{						
								var result = response.ReadResponseAsString();
								if (result != null)
								{
									var data = ErrorDataContract.CreateFromJson(result);
									responses.Response410 = data;
									return responses;
								}
								break;
							}
							case 500:
							{						
								var result = response.ReadResponseAsString();
								if (result != null)
								{
									var data = ErrorDataContract.CreateFromJson(result);
									responses.Response500 = data;
									return responses;
								}
								break;
							}
						}
						// Reached for codes outside the switch, and for listed codes whose body
						// came back null.
						return responses;
					}
				}
				, global::System.Threading.CancellationToken.None
				, TaskContinuationOptions.ExecuteSynchronously
				, TaskScheduler.Default);
			}
			catch(Exception)
			{
				throw;
			}			
		}

		/// <summary>
		/// Holds no fields. Every value comes from the utility's session parameters at call time.
		/// </summary>
		public class UpdateAlertCatalogSubscriptionRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The "as string" cast means a value stored under sessionId with a non-string type
				// counts as missing and raises the same ArgumentException.
				string sessionIdSessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionIdSessionParameter == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// The session id is percent-escaped so it can sit in one path segment. For
				// example, "a b/c" becomes "a%20b%2Fc".
				string uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/alerts/alert-catalog", Uri.EscapeDataString(sessionIdSessionParameter));
				return webServiceUtility.CreateUri(uri, GetQueryString());
			}

			/// <summary>
			/// The endpoint takes no query parameters, so CreateUri always receives an empty
			/// string.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Both headers are optional. Each is added only when its session parameter is a
			/// string, so with neither set an empty dictionary is passed on.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				string csrfTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfTokenSessionParameter != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenSessionParameter;
				}
				string cookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieSessionParameter != null)
				{
					headerParameters["Cookie"] = cookieSessionParameter;
				}
				return headerParameters;
			}
		}

		/// <summary>
		/// Exactly one PerformIfResponseIs… method fires for a given status.
		/// PerformOnSuccessResponse and PerformOnFailureResponse split every status between them,
		/// and PerformDefault covers the undocumented codes.
		/// </summary>
		public class UpdateAlertCatalogSubscriptionResponses
		{
			/// <summary>
			/// Set only by the 401 branch of the continuation; it is null for every other status.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// 200 OK
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null)
				{
					return;
				}
				// A 200 carries no payload, so this handler takes no argument.
				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}
				handler.Invoke();
			}

			/// <summary>
			/// 400 Bad request
			/// </summary>
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// 400 Bad request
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
				// This can pass null when the 400 response arrived without a body.
				handler.Invoke(Response400);
			}

			/// <summary>
			/// 401 Session token not specified
			/// </summary>
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// 401 Session token not specified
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
				handler.Invoke(Response401);
			}

			/// <summary>
			/// 410 Session does not exist
			/// </summary>
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// 410 Session does not exist
			/// </summary>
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
				handler.Invoke(Response410);
			}

			/// <summary>
			/// 500 Internal Server Error
			/// </summary>
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// 500 Internal Server Error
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
				handler.Invoke(Response500);
			}

			/// <summary>
			/// The range is half-open: 200 and 299 count as success, 300 does not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int httpStatusCode = (int)statusCode;
				return (httpStatusCode >= 200 && httpStatusCode < 300);
			}

			/// <summary>
			/// This is the exact complement of PerformOnFailureResponse. For any status, one of the
			/// two runs its handler and the other does nothing.
			/// </summary>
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

			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// The listed codes mirror the PerformIfResponseIs… methods. For example, a 403 or
				// a 201 reaches the handler, while a 410 does not.
				if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(StatusCode);
			}

			/// <summary>
			/// The setter is public, so a caller that changes this value also changes which of the
			/// Perform methods fire.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		#endregion

		#region DeleteAlertCatalogSubscription

		/// <summary>
		/// Follows the same flow as UpdateAlertCatalogSubscription. The differences are that it
		/// takes no request body and that its documented success status is 204 instead of 200.
		/// </summary>
		public Task<DeleteAlertCatalogSubscriptionResponses> DeleteAlertCatalogSubscription(DeleteAlertCatalogSubscriptionRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			
			int statusCode = -1;
			
			try
			{
				DeleteAlertCatalogSubscriptionResponses responses = new DeleteAlertCatalogSubscriptionResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// Null is passed as the body, so the DELETE is sent without content.
				var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
				return task.ContinueWith((t) =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					var response = t.Result;
					using (response)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						// A 204 is not a case here and returns with only StatusCode set, just as a
						// 200 does for the update.
						switch (statusCode)
						{
							case 400:
							{
								var result = response.ReadResponseAsString();
								if (result != null)
								{
									var data = ErrorDataContract.CreateFromJson(result);
									responses.Response400 = data;
									return responses;
								}
								break;
							}
							case 401:
							{
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var result = response.ReadResponseAsString();
								if (result != null)
								{
									var data = ErrorDataContract.CreateFromJson(result);
									responses.Response401 = data;
									return responses;
								}
								break;
							}
							case 410:
							{						
								var result = response.ReadResponseAsString();
								if (result != null)
								{
									var data = ErrorDataContract.CreateFromJson(result);
									responses.Response410 = data;
									return responses;
								}
								break;
							}
							case 500:
							{						
								var result = response.ReadResponseAsString();
								if (result != null)
								{
									var data = ErrorDataContract.CreateFromJson(result);
									responses.Response500 = data;
									return responses;
								}
								break;
							}
						}
						return responses;
					}
				}
				, global::System.Threading.CancellationToken.None
				, TaskContinuationOptions.ExecuteSynchronously
				, TaskScheduler.Default);
			}
			catch(Exception)
			{
				throw;
			}			
		}

		/// <summary>
		/// Builds the same URI and headers as the update's parameters, with the same sessionId
		/// requirement and the same optional headers.
		/// </summary>
		public class DeleteAlertCatalogSubscriptionRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionIdSessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionIdSessionParameter == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				string uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/alerts/alert-catalog", Uri.EscapeDataString(sessionIdSessionParameter));
				return webServiceUtility.CreateUri(uri, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				string csrfTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfTokenSessionParameter != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenSessionParameter;
				}
				string cookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieSessionParameter != null)
				{
					headerParameters["Cookie"] = cookieSessionParameter;
				}
				return headerParameters;
			}
		}

		/// <summary>
		/// Same shape as the update's responses. Here 204 is the documented success and replaces
		/// 200.
		/// </summary>
		public class DeleteAlertCatalogSubscriptionResponses
		{
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// 204 No Content
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{
					return;
				}
				// A 200 does not match here and runs no handler in this method.
				if (StatusCode != HttpStatusCode.NoContent)
				{
					return;
				}
				handler.Invoke();
			}

			/// <summary>
			/// 400 Bad request
			/// </summary>
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// 400 Bad request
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
				handler.Invoke(Response400);
			}

			/// <summary>
			/// 401 Session token not specified
			/// </summary>
			internal ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// 401 Session token not specified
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
				handler.Invoke(Response401);
			}

			/// <summary>
			/// 410 Session does not exist
			/// </summary>
			internal ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// 410 Session does not exist
			/// </summary>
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
				handler.Invoke(Response410);
			}

			/// <summary>
			/// 500 Internal Server Error
			/// </summary>
			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// 500 Internal Server Error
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
				handler.Invoke(Response500);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int httpStatusCode = (int)statusCode;
				return (httpStatusCode >= 200 && httpStatusCode < 300);
			}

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

			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// Because 200 is not in this list, a 200 reply to the DELETE reaches the default
				// handler as well as the success handler.
				if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(StatusCode);
			}

			public HttpStatusCode StatusCode { get; set; }
		}

		#endregion
	}

	#endregion
}
