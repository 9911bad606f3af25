using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Interactions
{
	/// <summary>
	/// Provides operations for working with the agent-assistance resource
	/// </summary>
	public class AgentAssistanceResource: IResource
	{
		/// <summary>
		/// Set once in the constructor and shared by every call, so all four operations build URIs,
		/// read session values and send requests through the same session.
		/// </summary>
		readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Constructs a new agent-assistance resource
		/// </summary>
		/// <param name="webServiceUtility">The web service utility, provided by the parent SessionManager instance</param>
		public AgentAssistanceResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}


		/// <summary>
		/// Replaces the current subscription, for the session, to agent assistance requests.
		/// </summary>
		/// <returns>Task which yields the available responses</returns>
		public Task<UpdateAgentAssistanceRequestsSubscriptionResponses> UpdateAgentAssistanceRequestsSubscription(UpdateAgentAssistanceRequestsSubscriptionRequestParameters requestParameters)
		{
			// Checked before any work starts, so a null argument throws straight to the caller
			// instead of coming back as a faulted task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			var statusCode = -1;
			try
			{
				// Created before the call so the continuation can fill it in. Each call gets its
				// own holder, and none is shared between requests.
				var responses = new UpdateAgentAssistanceRequestsSubscriptionResponses();
	
				// Building the URI can throw ArgumentException when the session has no sessionId.
				// Like the null check, this happens synchronously, before any request is sent.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
			
				// PUT with no body. The subscription is identified by the URI alone, and the
				// session travels in the headers.
				var callTask = _WebServiceUtility.CallAsync(uri, "PUT", null, headers);

				// CancellationToken.None means this continuation is never skipped.
				// ExecuteSynchronously with TaskScheduler.Default runs it on the thread that
				// completed the call, if possible, and never on a captured UI context.
				return callTask.ContinueWith(t =>
				{
					// The call's own AggregateException is thrown as it is. The returned task
					// therefore faults with an AggregateException that wraps it, so callers must
					// unwrap twice to reach the root cause.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					// The response is disposed when this block ends, so every body and header read
					// has to stay inside it. A call that was cancelled rather than faulted throws
					// here, when t.Result is read.
					using (var response = t.Result)
					{
						// StatusCode is the only field set for every outcome. For a 204 or any
						// code not listed below, nothing else is read, and the body is left
						// unread.
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							case 400:
								var response400DataString = response.ReadResponseAsString();
								// An absent body leaves Response400 null. A 400 handler must
								// therefore accept a null argument.
								if (response400DataString != null)
								{
									var response400Data = ErrorDataContract.CreateFromJson(response400DataString);
									responses.Response400 = response400Data;
								}
								return responses;
							case 401:
								// The header is read before the body, and only for 401. For every
								// other status WWW_Authenticate stays null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								// As with 400, a missing body leaves Response401 null, while
								// WWW_Authenticate may still be set.
								var response401DataString = response.ReadResponseAsString();
								if (response401DataString != null)
								{
									var response401Data = ErrorDataContract.CreateFromJson(response401DataString);
									responses.Response401 = response401Data;
								}
								return responses;
							case 410:
								// A 410 body, if present, is parsed the same way as the other
								// error bodies.
								var response410DataString = response.ReadResponseAsString();
								if (response410DataString != null)
								{
									var response410Data = ErrorDataContract.CreateFromJson(response410DataString);
									responses.Response410 = response410Data;
								}
								return responses;
							case 500:
								// A missing 500 body leaves Response500 null, not an empty error
								// object.
								var response500DataString = response.ReadResponseAsString();
								if (response500DataString != null)
								{
									var response500Data = ErrorDataContract.CreateFromJson(response500DataString);
									responses.Response500 = response500Data;
								}
								return responses;
						}
						// Reached for 204 and for any status that is not listed, such as 404. The
						// caller sees only StatusCode and can route it with PerformDefault or
						// PerformOnFailureResponse.
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Cancels the existing subscription, for the session, to agent assistance requests.
		/// </summary>
		/// <returns>Task which yields the available responses</returns>
		public Task<DeleteAgentAssistanceRequestsSubscriptionResponses> DeleteAgentAssistanceRequestsSubscription(DeleteAgentAssistanceRequestsSubscriptionRequestParameters requestParameters)
		{
			// Checked synchronously, so a null argument throws before a task exists.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			var statusCode = -1;
			try
			{
				var responses = new DeleteAgentAssistanceRequestsSubscriptionResponses();
	
				var uri = requestParameters.GetUri(_WebServiceUtility);
				// The headers come from the session at call time, so a token or cookie that
				// changes later does not affect a request already sent.
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
			
				// DELETE with no body. It uses the same URI as the PUT above, so only the verb
				// tells the two apart.
				var callTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headers);

				// This continuation follows the same rules as the update call: it always runs, it
				// runs inline where possible, and it never runs on a captured context.
				return callTask.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// The call's own AggregateException is rethrown, so the returned task
						// holds it wrapped inside another AggregateException.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					// Every read of the body and headers must stay inside this block, because the
					// response is disposed when it ends.
					using (var response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							case 400:
								var response400DataString = response.ReadResponseAsString();
								if (response400DataString != null)
								{
									var response400Data = ErrorDataContract.CreateFromJson(response400DataString);
									responses.Response400 = response400Data;
								}
								return responses;
							case 401:
								// WWW_Authenticate is filled only on 401.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var response401DataString = response.ReadResponseAsString();
								if (response401DataString != null)
								{
									var response401Data = ErrorDataContract.CreateFromJson(response401DataString);
									responses.Response401 = response401Data;
								}
								return responses;
							case 410:
								var response410DataString = response.ReadResponseAsString();
								if (response410DataString != null)
								{
									var response410Data = ErrorDataContract.CreateFromJson(response410DataString);
									responses.Response410 = response410Data;
								}
								return responses;
							case 500:
								var response500DataString = response.ReadResponseAsString();
								if (response500DataString != null)
								{
									var response500Data = ErrorDataContract.CreateFromJson(response500DataString);
									responses.Response500 = response500Data;
								}
								return responses;
						}
						// Statuses that are not listed, including 204, return with only StatusCode
						// set.
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Replaces the current subscription, for the session, to an agent assistance request.
		/// </summary>
		/// <returns>Task which yields the available responses</returns>
		public Task<UpdateAgentAssistanceRequestSubscriptionResponses> UpdateAgentAssistanceRequestSubscription(UpdateAgentAssistanceRequestSubscriptionRequestParameters requestParameters)
		{
			// Thrown synchronously, not through the task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			var statusCode = -1;
			try
			{
				var responses = new UpdateAgentAssistanceRequestSubscriptionResponses();
	
				// This throws synchronously if either sessionId or AssistanceId is missing.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
			
				var callTask = _WebServiceUtility.CallAsync(uri, "PUT", null, headers);

				// The continuation options here are the same as in the calls above.
				return callTask.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// The caller sees this exception wrapped in a further AggregateException.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					// The response is disposed when this block ends, so all reads happen here.
					using (var response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							case 400:
								var response400DataString = response.ReadResponseAsString();
								if (response400DataString != null)
								{
									var response400Data = ErrorDataContract.CreateFromJson(response400DataString);
									responses.Response400 = response400Data;
								}
								return responses;
							case 401:
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var response401DataString = response.ReadResponseAsString();
								if (response401DataString != null)
								{
									var response401Data = ErrorDataContract.CreateFromJson(response401DataString);
									responses.Response401 = response401Data;
								}
								return responses;
							case 410:
								var response410DataString = response.ReadResponseAsString();
								if (response410DataString != null)
								{
									var response410Data = ErrorDataContract.CreateFromJson(response410DataString);
									responses.Response410 = response410Data;
								}
								return responses;
							case 500:
								var response500DataString = response.ReadResponseAsString();
								if (response500DataString != null)
								{
									var response500Data = ErrorDataContract.CreateFromJson(response500DataString);
									responses.Response500 = response500Data;
								}
								return responses;
						}
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// Cancels the existing subscription, for the session, to an agent assistance request.
		/// </summary>
		/// <returns>Task which yields the available responses</returns>
		public Task<DeleteAgentAssistanceRequestSubscriptionResponses> DeleteAgentAssistanceRequestSubscription(DeleteAgentAssistanceRequestSubscriptionRequestParameters requestParameters)
		{
			// Thrown synchronously, not through the task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			var statusCode = -1;
			try
			{
				var responses = new DeleteAgentAssistanceRequestSubscriptionResponses();
	
				// This throws synchronously if either sessionId or AssistanceId is missing.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
			
				var callTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headers);

				// The continuation options here are the same as in the calls above.
				return callTask.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					// The response is disposed when this block ends, so all reads happen here.
					using (var response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							case 400:
								var response400DataString = response.ReadResponseAsString();
								if (response400DataString != null)
								{
									var response400Data = ErrorDataContract.CreateFromJson(response400DataString);
									responses.Response400 = response400Data;
								}
								return responses;
							case 401:
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var response401DataString = response.ReadResponseAsString();
								if (response401DataString != null)
								{
									var response401Data = ErrorDataContract.CreateFromJson(response401DataString);
									responses.Response401 = response401Data;
								}
								return responses;
							case 410:
								var response410DataString = response.ReadResponseAsString();
								if (response410DataString != null)
								{
									var response410Data = ErrorDataContract.CreateFromJson(response410DataString);
									responses.Response410 = response410Data;
								}
								return responses;
							case 500:
								var response500DataString = response.ReadResponseAsString();
								if (response500DataString != null)
								{
									var response500Data = ErrorDataContract.CreateFromJson(response500DataString);
									responses.Response500 = response500Data;
								}
								return responses;
						}
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch
			{
				throw;
			}
		}


		/// <summary>
		/// Request parameters for UpdateAgentAssistanceRequestsSubscription
		/// </summary>
		public class UpdateAgentAssistanceRequestsSubscriptionRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The cast with as turns a missing value and a value of the wrong type into the
				// same null, so both give the same ArgumentException.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

				// The session id is escaped as one path segment. For example, "a/b" becomes
				// "a%2Fb", so it cannot split the path. InvariantCulture keeps the formatting the
				// same on every machine.
				var uriTemplateString = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interactions/agent-assistance", Uri.EscapeDataString(sessionId));
				// No query parameters apply, so an empty query string is passed in.
				return webServiceUtility.CreateUri(uriTemplateString, GetQueryString());
			}

			private string GetQueryString()
			{
				return String.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				// This header is optional. It is added only when the session holds a string value,
				// so nothing is sent rather than an empty header.
				var CSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (CSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = CSRFToken;
                }
				// The cookie is added only when present, under the same rule as the token.
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
				return headerParameters;
			}
		}

		/// <summary>
		/// Holder for the responses of each status code
		/// </summary>
		public class UpdateAgentAssistanceRequestsSubscriptionResponses
		{
			/// <summary>
			/// Authorization scheme used by a Web Reporting: Direct Connect Server
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Performs the given handler when you receive a status code of 204
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				// A null handler is ignored rather than thrown on, so callers can chain every
				// Perform call without checks.
				if (handler == null)
				{
					return;
				}

				// This fires only on exactly 204. Other 2xx codes reach PerformOnSuccessResponse
				// and PerformDefault, not this method.
				if (StatusCode != HttpStatusCode.NoContent)
				{
					return;
				}

				handler();
			}

			internal ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 400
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

				// Response400 is null when the server sent no body.
				handler(Response400);
			}

			internal ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 401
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

				// WWW_Authenticate is available on this object when this handler runs.
				handler(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 410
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

				handler(Response410);
			}

			internal ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 500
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

				// Response500 may be null here when the 500 response had no body.
				handler(Response500);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeAsInteger = (int)statusCode;
				// Success covers 200 to 299 inclusive. For example, 204 is a success and 300 is a
				// failure. A StatusCode that was never set is 0 and counts as a failure.
				return (statusCodeAsInteger >= 200 && statusCodeAsInteger < 300);
			}

			/// <summary>
			/// Performs the given handler when you receive a response deemed to be a success (200s status codes)
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// This can fire together with a status-specific handler. A 204 triggers both this
				// and PerformIfResponseIs204.
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Performs the given handler when you receive a response deemed to be a failure (not 200s status code)
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// This overlaps the specific handlers. A 400 triggers both this and
				// PerformIfResponseIs400, so code that registers both will run twice.
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Performs the given handler if none of the reserved status codes are triggered by the response
			/// </summary>
			/// <remarks>
			/// Reserved status codes are:
			/// 204, 400, 401, 410, 500
			/// </remarks>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// This list must match the codes that have their own Perform methods. A 200 or a
				// 404 reaches the handler, while a 204 does not.
				if (StatusCode == HttpStatusCode.NoContent ||StatusCode == HttpStatusCode.BadRequest ||StatusCode == HttpStatusCode.Unauthorized ||StatusCode == HttpStatusCode.Gone ||StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(StatusCode);
			}

			/// <summary>
			/// The HTTP status code of the response
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
		/// <summary>
		/// Request parameters for DeleteAgentAssistanceRequestsSubscription
		/// </summary>
		public class DeleteAgentAssistanceRequestsSubscriptionRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// A missing or non-string sessionId both give the ArgumentException below.
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

				// The escaping keeps the session id within one path segment.
				var uriTemplateString = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interactions/agent-assistance", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(uriTemplateString, GetQueryString());
			}

			private string GetQueryString()
			{
				return String.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				// Optional headers are added only when the session holds a string value.
				var CSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (CSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = CSRFToken;
                }
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
				return headerParameters;
			}
		}

		/// <summary>
		/// Holder for the responses of each status code
		/// </summary>
		public class DeleteAgentAssistanceRequestsSubscriptionResponses
		{
			/// <summary>
			/// Authorization scheme used by a Web Reporting: Direct Connect Server
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Performs the given handler when you receive a status code of 204
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{
					return;
				}

				// This fires only on exactly 204.
				if (StatusCode != HttpStatusCode.NoContent)
				{
					return;
				}

				handler();
			}

			internal ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 400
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

				handler(Response400);
			}

			internal ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 401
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

				handler(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 410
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

				handler(Response410);
			}

			internal ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 500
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

				handler(Response500);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeAsInteger = (int)statusCode;
				// Success is 200 to 299 inclusive, and the unset value of 0 counts as a failure.
				return (statusCodeAsInteger >= 200 && statusCodeAsInteger < 300);
			}

			/// <summary>
			/// Performs the given handler when you receive a response deemed to be a success (200s status codes)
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

			/// <summary>
			/// Performs the given handler when you receive a response deemed to be a failure (not 200s status code)
			/// </summary>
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
			/// Performs the given handler if none of the reserved status codes are triggered by the response
			/// </summary>
			/// <remarks>
			/// Reserved status codes are:
			/// 204, 400, 401, 410, 500
			/// </remarks>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// This must stay in step with the codes that have their own Perform methods.
				if (StatusCode == HttpStatusCode.NoContent ||StatusCode == HttpStatusCode.BadRequest ||StatusCode == HttpStatusCode.Unauthorized ||StatusCode == HttpStatusCode.Gone ||StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(StatusCode);
			}

			/// <summary>
			/// The HTTP status code of the response
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
		/// <summary>
		/// Request parameters for UpdateAgentAssistanceRequestSubscription
		/// </summary>
		public class UpdateAgentAssistanceRequestSubscriptionRequestParameters
		{
			/// <summary>
			/// The assistance ID associated with the agent assistance request
			/// </summary>
			public string AssistanceId { get; set; }

			/// <summary>
			/// Both the session id and AssistanceId are required. Either one being null throws
			/// before any request is built.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
				var assistanceId = AssistanceId;
				// Only null is rejected. An empty AssistanceId passes and yields a URI that ends
				// in a slash.
				if (assistanceId == null)
                {
                    throw new ArgumentException("Value for required parameter 'assistanceId' was missing or of the wrong type.", "assistanceId");
                }

				// Each id is escaped separately, so a "/" inside either one stays within its own
				// segment. For example, an AssistanceId of "x/y" becomes "x%2Fy".
				var uriTemplateString = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interactions/agent-assistance/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(assistanceId));
				return webServiceUtility.CreateUri(uriTemplateString, GetQueryString());
			}

			private string GetQueryString()
			{
				return String.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				// Optional headers are added only when the session holds a string value.
				var CSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (CSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = CSRFToken;
                }
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
				return headerParameters;
			}
		}

		/// <summary>
		/// Holder for the responses of each status code
		/// </summary>
		public class UpdateAgentAssistanceRequestSubscriptionResponses
		{
			/// <summary>
			/// Authorization scheme used by a Web Reporting: Direct Connect Server
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Performs the given handler when you receive a status code of 204
			/// </summary>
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

			internal ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 400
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

				handler(Response400);
			}

			internal ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 401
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

				handler(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 410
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

				handler(Response410);
			}

			internal ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 500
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

				handler(Response500);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeAsInteger = (int)statusCode;
				// Success is 200 to 299 inclusive.
				return (statusCodeAsInteger >= 200 && statusCodeAsInteger < 300);
			}

			/// <summary>
			/// Performs the given handler when you receive a response deemed to be a success (200s status codes)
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

			/// <summary>
			/// Performs the given handler when you receive a response deemed to be a failure (not 200s status code)
			/// </summary>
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
			/// Performs the given handler if none of the reserved status codes are triggered by the response
			/// </summary>
			/// <remarks>
			/// Reserved status codes are:
			/// 204, 400, 401, 410, 500
			/// </remarks>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// This must stay in step with the codes that have their own Perform methods.
				if (StatusCode == HttpStatusCode.NoContent ||StatusCode == HttpStatusCode.BadRequest ||StatusCode == HttpStatusCode.Unauthorized ||StatusCode == HttpStatusCode.Gone ||StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(StatusCode);
			}

			/// <summary>
			/// The HTTP status code of the response
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
		/// <summary>
		/// Request parameters for DeleteAgentAssistanceRequestSubscription
		/// </summary>
		public class DeleteAgentAssistanceRequestSubscriptionRequestParameters
		{
			/// <summary>
			/// The assistance ID associated with the agent assistance request
			/// </summary>
			public string AssistanceId { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
				var assistanceId = AssistanceId;
				// Only null is rejected here, and an empty value passes.
				if (assistanceId == null)
                {
                    throw new ArgumentException("Value for required parameter 'assistanceId' was missing or of the wrong type.", "assistanceId");
                }

				// Each id is escaped as its own path segment.
				var uriTemplateString = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interactions/agent-assistance/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(assistanceId));
				return webServiceUtility.CreateUri(uriTemplateString, GetQueryString());
			}

			private string GetQueryString()
			{
				return String.Empty;
			}

			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				// Optional headers are added only when the session holds a string value.
				var CSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (CSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = CSRFToken;
                }
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
				return headerParameters;
			}
		}

		/// <summary>
		/// Holder for the responses of each status code
		/// </summary>
		public class DeleteAgentAssistanceRequestSubscriptionResponses
		{
			/// <summary>
			/// Authorization scheme used by a Web Reporting: Direct Connect Server
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Performs the given handler when you receive a status code of 204
			/// </summary>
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

			internal ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 400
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

				handler(Response400);
			}

			internal ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 401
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

				handler(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 410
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

				handler(Response410);
			}

			internal ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Performs the given handler when you receive a status code of 500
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

				handler(Response500);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeAsInteger = (int)statusCode;
				// Success is 200 to 299 inclusive.
				return (statusCodeAsInteger >= 200 && statusCodeAsInteger < 300);
			}

			/// <summary>
			/// Performs the given handler when you receive a response deemed to be a success (200s status codes)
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

			/// <summary>
			/// Performs the given handler when you receive a response deemed to be a failure (not 200s status code)
			/// </summary>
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
			/// Performs the given handler if none of the reserved status codes are triggered by the response
			/// </summary>
			/// <remarks>
			/// Reserved status codes are:
			/// 204, 400, 401, 410, 500
			/// </remarks>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// This must stay in step with the codes that have their own Perform methods.
				if (StatusCode == HttpStatusCode.NoContent ||StatusCode == HttpStatusCode.BadRequest ||StatusCode == HttpStatusCode.Unauthorized ||StatusCode == HttpStatusCode.Gone ||StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(StatusCode);
			}

			/// <summary>
			/// The HTTP status code of the response
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
