using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Status
{
	/// <summary>
	/// A class to invoke operations on the resource.
	/// </summary>
	public class StatusMessagesResource : IResource
	{
		/// <summary>
		/// The IWebServiceUtility implementation to use.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Create an instance of the resource.
		/// </summary>
		/// <param name="webServiceUtility">The IWebServiceUtility implementation to use.</param>
		public StatusMessagesResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		/// <summary>
		/// Update the status messages subscription configuration for this connection.
		/// 
		/// A connection with status messages subscribed may receive a lot of messages, potentially more than can be handled in a timely manner. In such cases you should consider using content based subscriptions instead.
		/// </summary>
		/// <param name="requestParameters">The parameter values to use for the request.</param>
		/// <remarks>
		/// Set the status messages subscription configuration for this connection to subscriptionConfiguration.
		/// </remarks>
		/// <exception cref="System.Net.Http.HttpRequestException">
		/// Thrown when an underlying web request failed.
		/// </exception>
		public Task<UpdateStatusMessagesSubscriptionResponses> UpdateStatusMessagesSubscription(UpdateStatusMessagesSubscriptionRequestParameters requestParameters)
		{
			// Validate parameters.
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");

			int statusCode = -1;

			try
			{
				// The results object is created before the call so the continuation fills in this
				// same instance. Every status code, listed or not, comes back as a result rather
				// than an exception.
				StatusMessagesResource.UpdateStatusMessagesSubscriptionResponses responses = new StatusMessagesResource.UpdateStatusMessagesSubscriptionResponses();

				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The request has no body. Only the session's token and cookie headers go with it.
				// A PUT with no body sets the subscription as the server's resource defines; this
				// client adds no configuration of its own.
				var task = _WebServiceUtility.CallAsync(uri, "PUT", null, headers);
				// ExecuteSynchronously runs the mapping on the thread that finished the call.
				// TaskScheduler.Default keeps it off any ambient scheduler, such as a UI context,
				// that the caller may have. CancellationToken.None means the mapping step itself
				// is never cancelled.
				return task.ContinueWith(t =>
				{
					// A faulted call rethrows its AggregateException from inside the continuation.
					// The returned task then faults with that exception wrapped once more, so
					// callers must unwrap twice to reach the transport error.
					if(t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

					// The body must be read inside this using block, because the response is
					// disposed when the block ends. If the call was cancelled, t.Result throws
					// here and the returned task faults.
					using (IWebServiceResponse response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						// The int copy drives the switch. StatusCode keeps the enum value so the
						// Perform helpers can use it.
						statusCode = (int)response.StatusCode;
					// Only 400, 401, 410 and 500 have their bodies parsed. A success response or
					// any other code leaves every ResponseNNN property null and sets only
					// StatusCode.
					switch (statusCode)
					{
							case 400:
								{
									string _String = response.ReadResponseAsString();
									// A null body skips parsing. Results are still returned with
									// StatusCode set, so the matching PerformIfResponseIs handler
									// receives null.
									if (_String != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract _Response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_String);
										responses.Response400 = _Response400;
										return responses;
									}
								}
								break;
							case 401:
								// The challenge header is stored before the body is read, so it is
								// kept even when the 401 body is null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								{
									string _String = response.ReadResponseAsString();
									if (_String != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract _Response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_String);
										responses.Response401 = _Response401;
										return responses;
									}
								}
								break;
							case 410:
								{
									string _String = response.ReadResponseAsString();
									if (_String != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract _Response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_String);
										responses.Response410 = _Response410;
										return responses;
									}
								}
								break;
							case 500:
								{
									string _String = response.ReadResponseAsString();
									if (_String != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract _Response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_String);
										responses.Response500 = _Response500;
										return responses;
									}
								}
								break;
						}
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				// This only sees exceptions thrown before the continuation exists, such as a
				// missing session id from GetUri. Faults during the call surface through the
				// returned task instead.
				throw;	
			}
		}
		/// <summary>
		/// Delete the status messages subscription config for this connection.
		/// </summary>
		/// <param name="requestParameters">The parameter values to use for the request.</param>
		/// <remarks>
		/// Sets the status messages subscription for this connection back to the default configuration.
		/// </remarks>
		/// <exception cref="System.Net.Http.HttpRequestException">
		/// Thrown when an underlying web request failed.
		/// </exception>
		public Task<DeleteStatusMessagesSubscriptionResponses> DeleteStatusMessagesSubscription(DeleteStatusMessagesSubscriptionRequestParameters requestParameters)
		{
			// Validate parameters.
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");

			int statusCode = -1;

			try
			{
				// Same flow as the update call, but with DELETE. Success here is expected as 204
				// rather than 200.
				StatusMessagesResource.DeleteStatusMessagesSubscriptionResponses responses = new StatusMessagesResource.DeleteStatusMessagesSubscriptionResponses();

				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// No body is sent. The server returns the subscription to its default
				// configuration.
				var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headers);
				return task.ContinueWith(t =>
				{
					// A faulted call rethrows its AggregateException from inside the continuation,
					// so the returned task faults with the transport error wrapped twice.
					if(t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

					// The body must be read before the response is disposed at the end of this
					// block.
					using (IWebServiceResponse response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
					// Only 400, 401, 410 and 500 have their bodies parsed. Any other code yields
					// results carrying only StatusCode.
					switch (statusCode)
					{
							case 400:
								{
									string _String = response.ReadResponseAsString();
									if (_String != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract _Response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_String);
										responses.Response400 = _Response400;
										return responses;
									}
								}
								break;
							case 401:
								// The challenge header is stored before the body is read, so a
								// null 401 body still leaves it set.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								{
									string _String = response.ReadResponseAsString();
									if (_String != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract _Response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_String);
										responses.Response401 = _Response401;
										return responses;
									}
								}
								break;
							case 410:
								{
									string _String = response.ReadResponseAsString();
									if (_String != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract _Response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_String);
										responses.Response410 = _Response410;
										return responses;
									}
								}
								break;
							case 500:
								{
									string _String = response.ReadResponseAsString();
									if (_String != null)
									{
										PELMEDEX.ICWS.Common.ErrorDataContract _Response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(_String);
										responses.Response500 = _Response500;
										return responses;
									}
								}
								break;
						}
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				// This only sees synchronous failures raised while building the request. Call
				// failures arrive through the task.
				throw;	
			}
		}

		/// <summary>
		/// A set of parameters to use for the UpdateStatusMessagesSubscription request.
		/// </summary>
		public class UpdateStatusMessagesSubscriptionRequestParameters
		{

			/// <summary>
			/// Creates the request URI.
			/// </summary>
			/// <param name="webServiceUtility">The IWebServiceUtility implementation to use when generating the request URI.</param>
			/// <returns>A Uri instance.</returns>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session id must already be stored as a string. Any other type, or no value
				// at all, throws before any request is made.
				object _SessionId = webServiceUtility.GetSessionParameter("sessionId");
				string _RequestPathSessionId = _SessionId as String;
				if (_RequestPathSessionId == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				// Escaping keeps the id as a single path segment. For example, "a/b" becomes
				// "a%2Fb", so it cannot add segments to the path.
				string requestPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/status/status-messages", Uri.EscapeDataString(_RequestPathSessionId));
				// The query string is always empty for this operation.
				return webServiceUtility.CreateUri(requestPath, GetQueryString());
			}
			private string GetQueryString()
			{
				StringBuilder _QueryString = new StringBuilder();
				return _QueryString.ToString();
			}
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				Dictionary<string, object> headersDictionary = new Dictionary<string, object>();
				// A missing or non-string token is left out of the headers rather than sent as an
				// empty value.
				object _Header = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
				string _ININCICWSCSRFTokenHeader = _Header as String;
				if (_ININCICWSCSRFTokenHeader != null)
				{
					headersDictionary["PELMEDEX-ICWS-CSRF-Token"] = _ININCICWSCSRFTokenHeader;
				}
				// The cookie is handled the same way: it is sent only when the session holds it as
				// a string.
				object _Cookie = webServiceUtility.GetSessionParameter("Cookie");
				string _SessionIDCookie = _Cookie as String;
				if (_SessionIDCookie != null)
				{
					headersDictionary["Cookie"] = _SessionIDCookie;
				}
				return headersDictionary;
			}
		}

		/// <summary>
		/// A class containing all responses for the UpdateStatusMessagesSubscription request.
		/// </summary>
		public class UpdateStatusMessagesSubscriptionResponses
		{
			/// <summary>
			/// Set only when the response was 401. It is null for every other status code.
			/// </summary>
			public String WWW_Authenticate { get; internal set; }
			/// <summary>
			/// Perform an action if the response was successful (200).
			/// </summary>
			/// <param name="handler">An Action delegate to perform if the response was successful.</param>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null) return;
				if (this.StatusCode != HttpStatusCode.OK) return;

				handler();
			}

			/// <summary>
			/// An error DataContract. The list of possible error codes are documented in 
			///  the operation description in ICWS Connection Protocol.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Perform an action if the response was unsuccessful with status code 400.
			/// </summary>
			/// <param name="handler">An Action delegate to perform if the response was unsuccessful with status code 400.</param>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != HttpStatusCode.BadRequest) return;

				// Response400 may be null when the 400 response had no body.
				handler(Response400);
			}

			/// <summary>
			/// An error DataContract.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Perform an action if the response was unsuccessful with status code 401.
			/// </summary>
			/// <param name="handler">An Action delegate to perform if the response was unsuccessful with status code 401.</param>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != HttpStatusCode.Unauthorized) return;

				handler(Response401);
			}

			/// <summary>
			/// An error DataContract.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Perform an action if the response was unsuccessful with status code 410.
			/// </summary>
			/// <param name="handler">An Action delegate to perform if the response was unsuccessful with status code 410.</param>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != HttpStatusCode.Gone) return;

				handler(Response410);
			}

			/// <summary>
			/// An error DataContract.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Perform an action if the response was unsuccessful with status code 500.
			/// </summary>
			/// <param name="handler">An Action delegate to perform if the response was unsuccessful with status code 500.</param>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != HttpStatusCode.InternalServerError) return;

				handler(Response500);
			}

			/// <summary>
			/// Determines whether an HTTP status code indicates success.
			/// </summary>
			/// <param name="statusCode">The status code to test.</param>
			/// <returns>True if status code indicates success; false otherwise.</returns>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int intStatus = (int)statusCode;
				// The range is half-open, so every 2xx code counts as success. For example, 204 is
				// true, while 199 and 300 are false.
				return (intStatus >= 200 && intStatus < 300);
			}

			/// <summary>
			/// Perform an action to handle a successful response.
			/// </summary>
			/// <param name="handler">An Action delegate whose single parameter is an HttpStatusCode.</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			/// <summary>
			/// Perform an action to handle an unsuccessful response.
			/// </summary>
			/// <param name="handler">An Action delegate whose single parameter is an HttpStatusCode.</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			/// <summary>
			/// Perform an action as a default handler if no other matching response code handler
			/// can be found.
			/// </summary>
			/// <param name="handler">An Action delegate whose single parameter is an HttpStatusCode.</param>
			public void PerformDefault(Action<HttpStatusCode> handler) 
			{
				if (handler == null) return;
				// These are exactly the codes that have their own PerformIfResponseIs handler. Any
				// other code, such as 404 or 201, goes to the default handler.
				if (
					this.StatusCode == HttpStatusCode.OK ||
					this.StatusCode == HttpStatusCode.BadRequest ||
					this.StatusCode == HttpStatusCode.Unauthorized ||
					this.StatusCode == HttpStatusCode.Gone ||
					this.StatusCode == HttpStatusCode.InternalServerError
				)
				{
					return;
				}
				handler(this.StatusCode);
			}
			/// <summary>
			/// Gets or sets the HTTP status code of the response.
			/// </summary>
			public HttpStatusCode StatusCode
			{
				get;
				set;
			}
		}

		/// <summary>
		/// A set of parameters to use for the DeleteStatusMessagesSubscription request.
		/// </summary>
		public class DeleteStatusMessagesSubscriptionRequestParameters
		{

			/// <summary>
			/// Creates the request URI.
			/// </summary>
			/// <param name="webServiceUtility">The IWebServiceUtility implementation to use when generating the request URI.</param>
			/// <returns>A Uri instance.</returns>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// The session id must be a string, or this throws before any request is sent.
				object _SessionId = webServiceUtility.GetSessionParameter("sessionId");
				string _RequestPathSessionId = _SessionId as String;
				if (_RequestPathSessionId == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				// Escaping keeps the id as a single path segment, as in the update request.
				string requestPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/status/status-messages", Uri.EscapeDataString(_RequestPathSessionId));
				return webServiceUtility.CreateUri(requestPath, GetQueryString());
			}
			private string GetQueryString()
			{
				StringBuilder _QueryString = new StringBuilder();
				return _QueryString.ToString();
			}
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				Dictionary<string, object> headersDictionary = new Dictionary<string, object>();
				// The token header is sent only when the session holds it as a string.
				object _Header = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
				string _ININCICWSCSRFTokenHeader = _Header as String;
				if (_ININCICWSCSRFTokenHeader != null)
				{
					headersDictionary["PELMEDEX-ICWS-CSRF-Token"] = _ININCICWSCSRFTokenHeader;
				}
				// The cookie header is sent only when the session holds it as a string.
				object _Cookie = webServiceUtility.GetSessionParameter("Cookie");
				string _SessionIDCookie = _Cookie as String;
				if (_SessionIDCookie != null)
				{
					headersDictionary["Cookie"] = _SessionIDCookie;
				}
				return headersDictionary;
			}
		}

		/// <summary>
		/// A class containing all responses for the DeleteStatusMessagesSubscription request.
		/// </summary>
		public class DeleteStatusMessagesSubscriptionResponses
		{
			/// <summary>
			/// Set only when the response was 401.
			/// </summary>
			public String WWW_Authenticate { get; internal set; }
			/// <summary>
			/// Perform an action if the response was successful (204).
			/// </summary>
			/// <param name="handler">An Action delegate to perform if the response was successful.</param>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null) return;
				// A DELETE succeeds with 204, not 200, so a 200 reply would not run this handler.
				// It would still count as success in PerformOnSuccessResponse.
				if (this.StatusCode != HttpStatusCode.NoContent) return;

				handler();
			}

			/// <summary>
			/// An error DataContract. The list of possible error codes are documented in 
			///  the operation description in ICWS Connection Protocol.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Perform an action if the response was unsuccessful with status code 400.
			/// </summary>
			/// <param name="handler">An Action delegate to perform if the response was unsuccessful with status code 400.</param>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != HttpStatusCode.BadRequest) return;

				handler(Response400);
			}

			/// <summary>
			/// An error DataContract.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Perform an action if the response was unsuccessful with status code 401.
			/// </summary>
			/// <param name="handler">An Action delegate to perform if the response was unsuccessful with status code 401.</param>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != HttpStatusCode.Unauthorized) return;

				handler(Response401);
			}

			/// <summary>
			/// An error DataContract.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Perform an action if the response was unsuccessful with status code 410.
			/// </summary>
			/// <param name="handler">An Action delegate to perform if the response was unsuccessful with status code 410.</param>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != HttpStatusCode.Gone) return;

				handler(Response410);
			}

			/// <summary>
			/// An error DataContract.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Perform an action if the response was unsuccessful with status code 500.
			/// </summary>
			/// <param name="handler">An Action delegate to perform if the response was unsuccessful with status code 500.</param>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (this.StatusCode != HttpStatusCode.InternalServerError) return;

				handler(Response500);
			}

			/// <summary>
			/// Determines whether an HTTP status code indicates success.
			/// </summary>
			/// <param name="statusCode">The status code to test.</param>
			/// <returns>True if status code indicates success; false otherwise.</returns>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int intStatus = (int)statusCode;
				// Every 2xx code counts as success. For example, 204 is true and 300 is false.
				return (intStatus >= 200 && intStatus < 300);
			}

			/// <summary>
			/// Perform an action to handle a successful response.
			/// </summary>
			/// <param name="handler">An Action delegate whose single parameter is an HttpStatusCode.</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			/// <summary>
			/// Perform an action to handle an unsuccessful response.
			/// </summary>
			/// <param name="handler">An Action delegate whose single parameter is an HttpStatusCode.</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			/// <summary>
			/// Perform an action as a default handler if no other matching response code handler
			/// can be found.
			/// </summary>
			/// <param name="handler">An Action delegate whose single parameter is an HttpStatusCode.</param>
			public void PerformDefault(Action<HttpStatusCode> handler) 
			{
				if (handler == null) return;
				// These are exactly the codes that have their own handlers. Here 204 takes the
				// place of 200, so a 200 reply reaches the default handler.
				if (
					this.StatusCode == HttpStatusCode.NoContent ||
					this.StatusCode == HttpStatusCode.BadRequest ||
					this.StatusCode == HttpStatusCode.Unauthorized ||
					this.StatusCode == HttpStatusCode.Gone ||
					this.StatusCode == HttpStatusCode.InternalServerError
				)
				{
					return;
				}
				handler(this.StatusCode);
			}
			/// <summary>
			/// Gets or sets the HTTP status code of the response.
			/// </summary>
			public HttpStatusCode StatusCode
			{
				get;
				set;
			}
		}
	}
}
