/*
 * Creates and deletes a subscription at a per-session default-user path over HTTP, using a PUT
 * that carries a JSON body and a DELETE that carries none. Each public call checks its arguments
 * and asks its request-parameters object to build the URI and headers from session values held by
 * the shared IWebServiceUtility. It then starts the asynchronous call and attaches a continuation
 * that turns the HTTP response into a responses object. That object records the status code and,
 * for listed error codes, a parsed error body. Callers branch on it through its Perform methods
 * rather than reading codes themselves. A string "sessionId" session value must exist before
 * either call, or building the URI throws.
 */
namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Threading;
	using global::System.Threading.Tasks;
	using PELMEDEX.WebServices.Core;
	using PELMEDEX.ICWS.Common;
	using PELMEDEX.ICWS.Configuration;

	/// <summary>
	/// Keeps no state of its own besides the injected utility, and reads all session data from it
	/// on every call, so one instance can serve repeated calls.
	/// </summary>
	public class DefaultUserResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;
		
		public DefaultUserResource(IWebServiceUtility webServiceUtility)
		{
			this._WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Null arguments, and failures while building the URI or headers such as a missing session
		/// id, throw synchronously before any request is sent. Failures of the network call itself
		/// come back through the returned task instead.
		/// </summary>
		public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, ConfigGlobalObjectSubscriptionDataContract request)
		{
			if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
			if (request == null) { throw new ArgumentNullException("request"); }

			int statusCode = -1; 

			try
			{
				var responses = new CreateSubscriptionResponses();

				var uri = requestParameters.GetUri(this._WebServiceUtility);

				var headers = requestParameters.GetHeaderParameters(this._WebServiceUtility);

				// The subscription contract is serialized to JSON here and sent as the PUT body.
				var response = this._WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);
				return response.ContinueWith
				(
					t =>
					{
						// Rethrowing inside the continuation faults the returned task, so a caller
						// awaiting it sees the call's failure rather than an empty responses
						// object.
						if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }
						var webresponse = t.Result;
						// Disposing the response here covers every return path below, each of
						// which has finished reading the body by then.
						using (webresponse)
						{
							responses.StatusCode = webresponse.StatusCode;
							statusCode = (int)webresponse.StatusCode;
							// The status is stored before branching, so even unmatched codes reach
							// the caller. For example, a 401 with a body sets WWW_Authenticate and
							// Response401. A 401 whose content is null keeps the header and status
							// but leaves Response401 null, and a 403 records only StatusCode.
							switch (statusCode)
							{
								// No body is read for 200, so PerformIfResponseIs200 gives its
								// handler no argument.
								case 200:
									break;
								case 500:
									{
										var content = webresponse.ReadResponseAsString();
										if (content != null)
										{
											var error = ErrorDataContract.CreateFromJson(content);
											responses.Response500 = error;
											return responses;
										}
										break;
									}
								case 400:
									{
										var content = webresponse.ReadResponseAsString();
										if (content != null)
										{
											var error = ErrorDataContract.CreateFromJson(content);
											responses.Response400 = error;
											return responses;
										}
										break;
									}
								case 401:
									{
										// The header is read before the body, so it is kept even
										// when the content is null and no error is parsed.
										responses.WWW_Authenticate = webresponse.GetHeader("WWW-Authenticate");
										var content = webresponse.ReadResponseAsString();
										if (content != null)
										{
											var error = ErrorDataContract.CreateFromJson(content);
											responses.Response401 = error;
											return responses;
										}
										break;
									}
								case 410:
									{
										var content = webresponse.ReadResponseAsString();
										if (content != null)
										{
											var error = ErrorDataContract.CreateFromJson(content);
											responses.Response410 = error;
											return responses;
										}
										break;
									}
							}
							// Reached for 200, for codes with no case above, and for listed codes
							// whose content was null.
							return responses;
						}
					}
					,
					CancellationToken.None,
					TaskContinuationOptions.ExecuteSynchronously,
					TaskScheduler.Default
				);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Follows the same request and continuation flow as CreateSubscription. It sends no body
		/// and adds a parsed case for 404.
		/// </summary>
		public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
		{
			if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

			int statusCode = -1; 

			try
			{
				var responses = new DeleteSubscriptionResponses();

				var uri = requestParameters.GetUri(this._WebServiceUtility);

				var headers = requestParameters.GetHeaderParameters(this._WebServiceUtility);

				// DELETE is sent with a null body; only the URI and headers identify the
				// subscription.
				var response = this._WebServiceUtility.CallAsync(uri, "DELETE", null, headers);
				return response.ContinueWith
				(
					t =>
					{
						if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }
						var webresponse = t.Result;
						using (webresponse)
						{
							responses.StatusCode = webresponse.StatusCode;
							statusCode = (int)webresponse.StatusCode;
							// The success code 204 has no case here, so a successful delete
							// records only the status code.
							switch (statusCode)
							{
								case 404:
									{
										var content = webresponse.ReadResponseAsString();
										if (content != null)
										{
											var error = ErrorDataContract.CreateFromJson(content);
											responses.Response404 = error;
											return responses;
										}
										break;
									}
								case 500:
									{
										var content = webresponse.ReadResponseAsString();
										if (content != null)
										{
											var error = ErrorDataContract.CreateFromJson(content);
											responses.Response500 = error;
											return responses;
										}
										break;
									}
								case 400:
									{
										var content = webresponse.ReadResponseAsString();
										if (content != null)
										{
											var error = ErrorDataContract.CreateFromJson(content);
											responses.Response400 = error;
											return responses;
										}
										break;
									}
								case 401:
									{
										responses.WWW_Authenticate = webresponse.GetHeader("WWW-Authenticate");
										var content = webresponse.ReadResponseAsString();
										if (content != null)
										{
											var error = ErrorDataContract.CreateFromJson(content);
											responses.Response401 = error;
											return responses;
										}
										break;
									}
								case 410:
									{
										var content = webresponse.ReadResponseAsString();
										if (content != null)
										{
											var error = ErrorDataContract.CreateFromJson(content);
											responses.Response410 = error;
											return responses;
										}
										break;
									}
							}
							return responses;
						}
					}
					,
					CancellationToken.None,
					TaskContinuationOptions.ExecuteSynchronously,
					TaskScheduler.Default
				);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// SubscriptionId must be set before the call; GetUri throws an ArgumentException naming it
		/// when it is null.
		/// </summary>
		public class CreateSubscriptionRequestParameters
		{

			public string SubscriptionId { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
				var subscriptionId = this.SubscriptionId;
				if (subscriptionId == null) { throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId"); }
				// Both values are escaped so reserved characters cannot alter the path. For
				// example, session "a b" and subscription "x/y" produce
				// /icws/a%20b/messaging/subscriptions/configuration/default-user/x%2Fy. Invariant
				// culture keeps the formatting independent of the machine's locale.
				var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/default-user/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
				return webServiceUtility.CreateUri(path, this.GetQueryString());
			}

			/// <summary>
			/// This endpoint takes no query parameters, so CreateUri always receives an empty
			/// query.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Each header is added only when its session value exists and is a string. A missing
			/// value leaves that header out rather than throwing, unlike the session id in GetUri.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				var csrftoken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrftoken != null) { headers["PELMEDEX-ICWS-CSRF-Token"] = csrftoken; }
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null) { headers["Cookie"] = cookie; }
				return headers;
			}

		}

		/// <summary>
		/// Filled in by the continuation in CreateSubscription. Each PerformIf method calls its
		/// handler only when StatusCode matches its code exactly, so at most one of them fires per
		/// response.
		/// </summary>
		public class CreateSubscriptionResponses
		{

			public string WWW_Authenticate { get; internal set; }

			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null) { return; }
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK) { return; }
				handler();
			}

			/// <summary>
			/// Set only for a 500 whose body was read. The handler below can still receive null
			/// when the status is 500 but the content was null.
			/// </summary>
			internal ErrorDataContract Response500 { get; set; }

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
				handler(this.Response500);
			}

			internal ErrorDataContract Response400 { get; set; }

			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
				handler(this.Response400);
			}

			internal ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }
				handler(this.Response401);
			}

			internal ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
				handler(this.Response410);
			}

			/// <summary>
			/// Inclusive range: 200 and 299 count as success, while 199 and 300 do not.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var statusCodeValue = (int)statusCode;
				return (200 <= statusCodeValue && statusCodeValue <= 299);
			}

			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (!this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Calls the handler only for codes without a dedicated PerformIf method. For example,
			/// 201 or 403 trigger it, but 200 and 410 do not.
			/// </summary>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (this.StatusCode == global::System.Net.HttpStatusCode.OK || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone) { return; }
				handler(this.StatusCode);
			}

			/// <summary>
			/// Until the continuation sets it, this holds the enum's default value 0, which counts
			/// as a failure for PerformOnFailureResponse.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }

		}

		/// <summary>
		/// Builds the same path and the same headers as CreateSubscriptionRequestParameters, with
		/// the same checks on sessionId and SubscriptionId.
		/// </summary>
		public class DeleteSubscriptionRequestParameters
		{

			public string SubscriptionId { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
				var subscriptionId = this.SubscriptionId;
				if (subscriptionId == null) { throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId"); }
				var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/default-user/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
				return webServiceUtility.CreateUri(path, this.GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				var csrftoken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrftoken != null) { headers["PELMEDEX-ICWS-CSRF-Token"] = csrftoken; }
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null) { headers["Cookie"] = cookie; }
				return headers;
			}

		}

		/// <summary>
		/// The delete counterpart of CreateSubscriptionResponses, with 204 as the dedicated success
		/// code and an added 404 error slot.
		/// </summary>
		public class DeleteSubscriptionResponses
		{

			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Nothing is parsed for 204, so the handler takes no argument.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null) { return; }
				if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent) { return; }
				handler();
			}

			/// <summary>
			/// Set only when a 404 response had readable content; otherwise its handler receives
			/// null.
			/// </summary>
			internal ErrorDataContract Response404 { get; set; }

			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound) { return; }
				handler(this.Response404);
			}

			internal ErrorDataContract Response500 { get; set; }

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
				handler(this.Response500);
			}

			internal ErrorDataContract Response400 { get; set; }

			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
				handler(this.Response400);
			}

			internal ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }
				handler(this.Response401);
			}

			internal ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null) { return; }
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
				handler(this.Response410);
			}

			/// <summary>
			/// Uses the same inclusive 200 to 299 range as the create responses, so 204 counts as
			/// success.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var statusCodeValue = (int)statusCode;
				return (200 <= statusCodeValue && statusCodeValue <= 299);
			}

			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				if (!this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) { return; }
				// Skips the six codes that have dedicated handlers. Any other code, for example
				// 200 or 403, is passed to the handler.
				if (this.StatusCode == global::System.Net.HttpStatusCode.NoContent || this.StatusCode == global::System.Net.HttpStatusCode.NotFound || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone) { return; }
				handler(this.StatusCode);
			}

			/// <summary>
			/// Assigned by the continuation in DeleteSubscription from the web response before any
			/// error body is parsed.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }

		}
	}
}
