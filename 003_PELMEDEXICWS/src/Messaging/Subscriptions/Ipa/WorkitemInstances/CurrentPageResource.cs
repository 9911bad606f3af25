/*
 * Creates and deletes a subscription to the current page of one IPA work item instance, using a
 * PUT and a DELETE to the same REST path. Each call follows the same path: a request-parameter
 * object builds the URI from the session id and WorkItemInstanceId, and copies the CSRF token and
 * Cookie from the session into headers. The shared _WebServiceUtility then sends the request, and
 * a continuation maps the status code and any JSON error body onto a fresh responses object.
 * Callers inspect that object through its Perform methods, and more than one of them can fire for
 * the same response.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Ipa.WorkitemInstances
{
	/// <summary>
	/// Keeps no state between calls besides the injected utility, so every call builds its own
	/// responses object and reads session values again at call time.
	/// </summary>
	public class CurrentPageResource : IResource
	{
		/// <summary>
		/// The one dependency, used for reading session parameters, building the URI and sending
		/// the request.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		public CurrentPageResource(IWebServiceUtility webServiceUtility)
		{
			 // The argument is stored unchecked, so a null utility only fails later, when GetUri
			 // first calls through it.
			 _WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Create an IPA current page subscription, used for subscribing to change events for the current page
		/// of a particular IPA work item instance.
		/// </summary>
		public Task<CreateCurrentPageSubscriptionResponses> CreateCurrentPageSubscription(CreateCurrentPageSubscriptionRequestParameters requestParameters)
		{
			// Thrown before any task exists, so the caller gets this exception directly rather
			// than as a faulted task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			// Captured by the continuation and overwritten with the real code before the switch
			// uses it; -1 never reaches the switch.
			int statusCode = -1;

			try
			{
				// Create the responses object
				var createCurrentPageSubscriptionResponses = new CreateCurrentPageSubscriptionResponses();

				// Get the URI
				var myUri = requestParameters.GetUri(_WebServiceUtility);
				// GetUri has already run at this point, so a missing session id or
				// WorkItemInstanceId throws ArgumentException synchronously and no request is
				// sent.
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// PUT with a null body; the subscription is identified entirely by the path.
				var asyncCall = _WebServiceUtility.CallAsync(myUri, "PUT", null, headers);

				// ExecuteSynchronously on TaskScheduler.Default runs the mapping inline on the
				// completing thread where possible, without any captured synchronization context,
				// and CancellationToken.None means the continuation itself cannot be cancelled.
				return asyncCall.ContinueWith(t =>
				{
					// Rethrowing the AggregateException makes the returned task fault with that
					// AggregateException nested inside another one. A cancelled call is not
					// faulted, so it reaches t.Result, which throws instead.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
			
					var result = t.Result;

					// The result is disposed after the body is read, whichever return path the
					// switch takes.
					using (result)
					{
						// StatusCode is set before the switch, so the Perform helpers work even
						// for codes the switch does not list, such as 200.
						createCurrentPageSubscriptionResponses.StatusCode = result.StatusCode;
						statusCode = (int)result.StatusCode;

						// Each listed code parses its body into the matching ResponseNNN. When the
						// body is null the case breaks instead, leaving that property null. For
						// example, a 404 with no body still sets StatusCode to NotFound, and
						// PerformIfResponseIs404 then calls its handler with null.
						switch (statusCode)
						{
							case 401:
								{
									var responseData = result.ReadResponseAsString();
									if (responseData != null)
									{
										var ResponseErrorDataContract = ErrorDataContract.CreateFromJson(responseData);
										createCurrentPageSubscriptionResponses.Response401 = ResponseErrorDataContract;
										return createCurrentPageSubscriptionResponses;
									}
								}
								break;
							case 403:
								{
									var responseData = result.ReadResponseAsString();
									if (responseData != null)
									{
										var ResponseErrorDataContract = ErrorDataContract.CreateFromJson(responseData);
										createCurrentPageSubscriptionResponses.Response403 = ResponseErrorDataContract;
										return createCurrentPageSubscriptionResponses;
									}
								}
								break;
							case 404:
								{
									var responseData = result.ReadResponseAsString();
									if (responseData != null)
									{
										var ResponseErrorDataContract = ErrorDataContract.CreateFromJson(responseData);
										createCurrentPageSubscriptionResponses.Response404 = ResponseErrorDataContract;
										return createCurrentPageSubscriptionResponses;
									}
								}
								break;
							case 500:
								{
									var responseData = result.ReadResponseAsString();
									if (responseData != null)
									{
										var ResponseErrorDataContract = ErrorDataContract.CreateFromJson(responseData);
										createCurrentPageSubscriptionResponses.Response500 = ResponseErrorDataContract;
										return createCurrentPageSubscriptionResponses;
									}
								}
								break;
							case 400:
								{
									var responseData = result.ReadResponseAsString();
									if (responseData != null)
									{
										var ResponseErrorDataContract = ErrorDataContract.CreateFromJson(responseData);
										createCurrentPageSubscriptionResponses.Response400 = ResponseErrorDataContract;
										return createCurrentPageSubscriptionResponses;
									}
								}
								break;
							case 410:
								{
									var responseData = result.ReadResponseAsString();
									if (responseData != null)
									{
										var ResponseErrorDataContract = ErrorDataContract.CreateFromJson(responseData);
										createCurrentPageSubscriptionResponses.Response410 = ResponseErrorDataContract;
										return createCurrentPageSubscriptionResponses;
									}
								}
								break;
						}
					}
					// Reached for codes with no case, such as 200 or 409, and for listed codes
					// whose body was null; only StatusCode is set then.
					return createCurrentPageSubscriptionResponses;
				}, 
				CancellationToken.None, 
				TaskContinuationOptions.ExecuteSynchronously, 
				TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		#region CreateCurrentPageSubscription Parameters

        /// <summary>
        /// Carries the caller-supplied work item instance id; the session id and header tokens come
        /// from the utility instead.
        /// </summary>
        public class CreateCurrentPageSubscriptionRequestParameters
        {
        	public string WorkItemInstanceId { get; set; }

        	internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast treats a value that is not a string the same as a missing
                // one, and both raise the ArgumentException below.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
            	if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var workItemInstanceId = WorkItemInstanceId;
                // Only null is rejected, so an empty id passes and produces an empty path segment,
                // as in ".../workitem-instances//current-page".
                if (workItemInstanceId == null)
                {
                    throw new ArgumentException("Value for required parameter 'workItemInstanceId' was missing or of the wrong type.", "workItemInstanceId");
                }

                // Both values are escaped as single path segments. For example, session "a b" with
                // id "x/1" gives
                // "/icws/a%20b/messaging/subscriptions/ipa/workitem-instances/x%2F1/current-page",
                // so a slash in the id cannot add path levels.
                var relativePath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, 
				                                 "/icws/{0}/messaging/subscriptions/ipa/workitem-instances/{1}/current-page", 
												 Uri.EscapeDataString(sessionId), 
				                                 Uri.EscapeDataString(workItemInstanceId));

                // GetQueryString always returns an empty string, so this request carries no query
                // parameters.
                return webServiceUtility.CreateUri(relativePath, GetQueryString());
            }

			private string GetQueryString()
            {
                return string.Empty;
            }

		    /// <summary>
		    /// A header is added only when its session value is a string; absent values are left
		    /// out, not sent empty.
		    /// </summary>
		    internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				var token0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
			    if (token0 != null)
			    {
			        headers["PELMEDEX-ICWS-CSRF-Token"] = token0;
			    }
				var token1 = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (token1 != null)
                {
                    headers["Cookie"] = token1;
                }
				return headers;
			}
        }

		#endregion

		#region CreateCurrentPageSubscription Responses

		/// <summary>
		/// Holds the status code and the parsed error contract for it. The Perform methods are
		/// independent checks, so a 404 triggers both PerformIfResponseIs404 and
		/// PerformOnFailureResponse.
		/// </summary>
		public class CreateCurrentPageSubscriptionResponses
		{
			/// <summary>
			/// A null handler is silently ignored here and in every other Perform method.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				if(handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}
			
				handler();
			}

			/// <summary>
			/// The setter is internal, so only the continuation in CreateCurrentPageSubscription
			/// fills this value; it stays null for any other status.
			/// </summary>
			internal ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if(handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
			
				handler(Response401);
			}

			internal ErrorDataContract Response403 { get; set; }

			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if(handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.Forbidden)
				{
					return;
				}
			
				handler(Response403);
			}

			internal ErrorDataContract Response404 { get; set; }

			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if(handler == null)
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

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if(handler == null)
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

			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if(handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
			
				handler(Response400);
			}

			internal ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if(handler == null)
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
	        /// The range is 200 inclusive to 300 exclusive, so 204 counts as success and 300 does
	        /// not.
	        /// </summary>
	        private bool IsSuccessStatusCode(HttpStatusCode statusCode)
	        {
	            int statusCodeAsInt = (int)statusCode;
	            return 200 <= statusCodeAsInt && statusCodeAsInt < 300;
	        }

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Anything outside 2xx counts as failure here, including 1xx and redirect codes such
			/// as 302.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}
			
			/// <summary>
			/// Calls the handler only for codes that have no dedicated PerformIfResponseIs method.
			/// For example, 201 reaches it (and also PerformOnSuccessResponse), while 403 does not.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}
				if (StatusCode == HttpStatusCode.OK ||
				    StatusCode == HttpStatusCode.Unauthorized ||
				    StatusCode == HttpStatusCode.Forbidden ||
				    StatusCode == HttpStatusCode.NotFound ||
				    StatusCode == HttpStatusCode.InternalServerError ||
				    StatusCode == HttpStatusCode.BadRequest ||
				    StatusCode == HttpStatusCode.Gone)
				{
					return;
				}
			
				handler(StatusCode);
			}

	        /// <summary>
	        /// The setter is public, so callers can change the code that every Perform method
	        /// checks. Before it is set the value is 0, which counts as a failure and also reaches
	        /// PerformDefault.
	        /// </summary>
	        public HttpStatusCode StatusCode { get; set; }
		}

		#endregion
		/// <summary>
		/// Deletes an IPA current page subscription.
		/// </summary>
		public Task<DeleteCurrentPageSubscriptionResponses> DeleteCurrentPageSubscription(DeleteCurrentPageSubscriptionRequestParameters requestParameters)
		{
			// As with create, this throws before a task exists.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;

			try
			{
				// Create the responses object
				var deleteCurrentPageSubscriptionResponses = new DeleteCurrentPageSubscriptionResponses();

				// Get the URI
				var myUri = requestParameters.GetUri(_WebServiceUtility);
				// Uses the same path and headers as create; only the HTTP method differs.
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// DELETE with a null body.
				var asyncCall = _WebServiceUtility.CallAsync(myUri, "DELETE", null, headers);

				return asyncCall.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						// Same fault behaviour as the create continuation: the caller sees the
						// AggregateException nested inside another AggregateException.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
			
					var result = t.Result;

					using (result)
					{
						// Set before the switch so that an unlisted code, including 200, can still
						// be dispatched.
						deleteCurrentPageSubscriptionResponses.StatusCode = result.StatusCode;
						statusCode = (int)result.StatusCode;

						// The cases cover the same codes as create, in a different order; the
						// order does not matter because each case either returns or breaks.
						switch (statusCode)
						{
							case 403:
								{
									var responseData = result.ReadResponseAsString();
									if (responseData != null)
									{
										var ResponseErrorDataContract = ErrorDataContract.CreateFromJson(responseData);
										deleteCurrentPageSubscriptionResponses.Response403 = ResponseErrorDataContract;
										return deleteCurrentPageSubscriptionResponses;
									}
								}
								break;
							case 404:
								{
									var responseData = result.ReadResponseAsString();
									if (responseData != null)
									{
										var ResponseErrorDataContract = ErrorDataContract.CreateFromJson(responseData);
										deleteCurrentPageSubscriptionResponses.Response404 = ResponseErrorDataContract;
										return deleteCurrentPageSubscriptionResponses;
									}
								}
								break;
							case 400:
								{
									var responseData = result.ReadResponseAsString();
									if (responseData != null)
									{
										var ResponseErrorDataContract = ErrorDataContract.CreateFromJson(responseData);
										deleteCurrentPageSubscriptionResponses.Response400 = ResponseErrorDataContract;
										return deleteCurrentPageSubscriptionResponses;
									}
								}
								break;
							case 401:
								{
									// The header is read before the body, so WWW_Authenticate is
									// filled even when the 401 body is null and Response401 stays
									// null.
									deleteCurrentPageSubscriptionResponses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
									var responseData = result.ReadResponseAsString();
									if (responseData != null)
									{
										var ResponseErrorDataContract = ErrorDataContract.CreateFromJson(responseData);
										deleteCurrentPageSubscriptionResponses.Response401 = ResponseErrorDataContract;
										return deleteCurrentPageSubscriptionResponses;
									}
								}
								break;
							case 410:
								{
									var responseData = result.ReadResponseAsString();
									if (responseData != null)
									{
										var ResponseErrorDataContract = ErrorDataContract.CreateFromJson(responseData);
										deleteCurrentPageSubscriptionResponses.Response410 = ResponseErrorDataContract;
										return deleteCurrentPageSubscriptionResponses;
									}
								}
								break;
							case 500:
								{
									var responseData = result.ReadResponseAsString();
									if (responseData != null)
									{
										var ResponseErrorDataContract = ErrorDataContract.CreateFromJson(responseData);
										deleteCurrentPageSubscriptionResponses.Response500 = ResponseErrorDataContract;
										return deleteCurrentPageSubscriptionResponses;
									}
								}
								break;
						}
					}
					// Reached for 204 and other unlisted codes, and for listed codes that had no
					// body.
					return deleteCurrentPageSubscriptionResponses;
				}, 
				CancellationToken.None, 
				TaskContinuationOptions.ExecuteSynchronously, 
				TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		#region DeleteCurrentPageSubscription Parameters

        /// <summary>
        /// Builds its path and headers exactly as CreateCurrentPageSubscriptionRequestParameters
        /// does, with the same null checks and escaping.
        /// </summary>
        public class DeleteCurrentPageSubscriptionRequestParameters
        {
        	public string WorkItemInstanceId { get; set; }

        	internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
            	if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var workItemInstanceId = WorkItemInstanceId;
                // An empty string still passes this check, as it does for create.
                if (workItemInstanceId == null)
                {
                    throw new ArgumentException("Value for required parameter 'workItemInstanceId' was missing or of the wrong type.", "workItemInstanceId");
                }

                var relativePath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, 
				                                 "/icws/{0}/messaging/subscriptions/ipa/workitem-instances/{1}/current-page", 
												 Uri.EscapeDataString(sessionId), 
				                                 Uri.EscapeDataString(workItemInstanceId));

                // No query parameters are added for DELETE either.
                return webServiceUtility.CreateUri(relativePath, GetQueryString());
            }

			private string GetQueryString()
            {
                return string.Empty;
            }

		    /// <summary>
		    /// As with create, only string session values become headers.
		    /// </summary>
		    internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				var token0 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
			    if (token0 != null)
			    {
			        headers["PELMEDEX-ICWS-CSRF-Token"] = token0;
			    }
				var token1 = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (token1 != null)
                {
                    headers["Cookie"] = token1;
                }
				return headers;
			}
        }

		#endregion

		#region DeleteCurrentPageSubscription Responses

		/// <summary>
		/// Unlike the create responses, success here is 204 rather than 200, and a 401 also exposes
		/// WWW_Authenticate.
		/// </summary>
		public class DeleteCurrentPageSubscriptionResponses
		{
			/// <summary>
			/// Filled only for a 401 response, and it holds whatever GetHeader returned for that
			/// name; for every other status it stays null.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// A 200 reply to the DELETE does not trigger this handler; it reaches
			/// PerformOnSuccessResponse and PerformDefault instead.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if(handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.NoContent)
				{
					return;
				}
			
				handler();
			}

			/// <summary>
			/// Set only by the DELETE continuation, and only when a 403 arrives with a body.
			/// </summary>
			internal ErrorDataContract Response403 { get; set; }

			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if(handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.Forbidden)
				{
					return;
				}
			
				handler(Response403);
			}

			internal ErrorDataContract Response404 { get; set; }

			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if(handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.NotFound)
				{
					return;
				}
			
				handler(Response404);
			}

			internal ErrorDataContract Response400 { get; set; }

			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if(handler == null)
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

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if(handler == null)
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

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if(handler == null)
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

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if(handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
			
				handler(Response500);
			}

	        /// <summary>
	        /// Uses the same 2xx range as the create responses.
	        /// </summary>
	        private bool IsSuccessStatusCode(HttpStatusCode statusCode)
	        {
	            int statusCodeAsInt = (int)statusCode;
	            return 200 <= statusCodeAsInt && statusCodeAsInt < 300;
	        }

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null)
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
				if(handler == null)
				{
					return;
				}
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}
			
			/// <summary>
			/// Its list mirrors the dedicated handlers in this class. For example, 200 is absent
			/// from the list, so a 200 reply to the DELETE reaches this handler while 204 does not.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if(handler == null)
				{
					return;
				}
				if (StatusCode == HttpStatusCode.NoContent ||
				    StatusCode == HttpStatusCode.Forbidden ||
				    StatusCode == HttpStatusCode.NotFound ||
				    StatusCode == HttpStatusCode.BadRequest ||
				    StatusCode == HttpStatusCode.Unauthorized ||
				    StatusCode == HttpStatusCode.Gone ||
				    StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
			
				handler(StatusCode);
			}

	        /// <summary>
	        /// As with create, this is 0 until the continuation sets it, and the public setter lets
	        /// callers change it afterwards.
	        /// </summary>
	        public HttpStatusCode StatusCode { get; set; }
		}

		#endregion
	}
}
