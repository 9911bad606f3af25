/*
 * Sends PUT and DELETE calls for a secure-input-forms subscription under the current session and
 * turns each reply into a typed result object. Each resource method takes a request-parameters
 * object, which builds the URI from the session's sessionId and its own SubscriptionId and
 * collects the CSRF token and cookie headers from the same session store. The resource passes
 * these to the shared web service utility. A continuation then records the status code, parses an
 * error body for 400, 401, 404, 410 and 500, and fills the matching response object. Callers
 * dispatch on that object through its Perform methods, each of which reads the StatusCode it
 * holds.
 */
using PELMEDEX.ICWS.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
	/// <summary>
	/// Holds no state but the injected utility, so one instance can serve any number of calls; all
	/// session data is read from the utility at call time.
	/// </summary>
	public class SecureInputFormsResource : PELMEDEX.WebServices.Core.IResource
	{
		/// <summary>
		/// Supplies session parameters, URI creation and the asynchronous HTTP call to both
		/// resource methods and to the parameter objects they hand it to.
		/// </summary>
		private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;
		
		public SecureInputFormsResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		/// <param name="subscriptionId">
		/// Required URL, header, or cookie parameter
		/// </param>
		/// <param name="request">
		/// Required body property
		/// </param>
		/// <returns>
		/// <see cref="Task{CreateSubscriptionResponses}"/>
		/// </returns>
		public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request)
		{
			// Argument checks, URI building and header gathering all run before any task exists,
			// so these failures are thrown directly to the caller instead of through the returned
			// task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}
			// Written inside the continuation and only used there to pick the switch branch.
			int statusCode = -1;
			
			try
			{
				var outputObject = new CreateSubscriptionResponses();
				// Throws ArgumentException if the session has no string sessionId or
				// SubscriptionId is null; the catch below rethrows it unchanged.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The body is the request serialized to JSON and sent with PUT; the returned task
				// completes when the reply arrives.
				var webRequest = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
				// ExecuteSynchronously runs the mapping on the thread that completed the call, and
				// TaskScheduler.Default keeps it off any caller synchronization context;
				// CancellationToken.None means the continuation itself is never cancelled.
				return webRequest.ContinueWith(t =>
	            {
	                // Rethrowing the call's AggregateException faults the returned task, which
	                // then holds that exception nested inside its own AggregateException.
	                if (t.IsFaulted)
	                {
	                    throw t.Exception ?? new Exception("Unable to execute web service call");
	                }
	                // Reached only if the call did not fault; for a cancelled call, reading Result
	                // throws an AggregateException instead.
	                var webResponse = t.Result;
					
				// The body is read inside this block, so the response is disposed only after
				// parsing; nothing in the result object refers back to it.
				using (webResponse)
				{
					// StatusCode is set before any branch, so even the default path returns an
					// object whose Perform methods can dispatch.
					outputObject.StatusCode = webResponse.StatusCode;
					statusCode = (int)webResponse.StatusCode;
					switch (statusCode)
					{
						case 404:
							{
								var json = webResponse.ReadResponseAsString();
								// A missing body jumps to default, leaving the error property
								// null; a 404 handler then receives null.
								if (json == null)
									goto default;
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								outputObject.Response404 = response;
								return outputObject;
							}
						case 500:
							{
								var json = webResponse.ReadResponseAsString();
								if (json == null)
									goto default;
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								outputObject.Response500 = response;
								return outputObject;
							}
						case 400:
							{
								var json = webResponse.ReadResponseAsString();
								if (json == null)
									goto default;
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								outputObject.Response400 = response;
								return outputObject;
							}
						case 401:
							{
								// The header is read before the body, so it is kept on 401 even
								// when the body is null and the default branch runs.
								outputObject.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
								var json = webResponse.ReadResponseAsString();
								if (json == null)
									goto default;
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								outputObject.Response401 = response;
								return outputObject;
							}
						case 410:
							{
								var json = webResponse.ReadResponseAsString();
								if (json == null)
									goto default;
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								outputObject.Response410 = response;
								return outputObject;
							}
						// Any status without a case here, success codes included, returns an
						// object carrying only StatusCode.
						default:
							return outputObject;
					}
				}
	            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <param name="subscriptionId">
		/// Required URL, header, or cookie parameter
		/// </param>
		/// <returns>
		/// <see cref="Task{DeleteSubscriptionResponses}"/>
		/// </returns>
		public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
		{
			// Same flow as CreateSubscription, but the DELETE carries no body, so only the
			// parameters object is required.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			int statusCode = -1;
			
			try
			{
				var outputObject = new DeleteSubscriptionResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// A null body tells the utility to send the DELETE without content; the path and
				// headers match the PUT.
				var webRequest = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
				return webRequest.ContinueWith(t =>
	            {
	                if (t.IsFaulted)
	                {
	                    throw t.Exception ?? new Exception("Unable to execute web service call");
	                }
	                var webResponse = t.Result;
					
				using (webResponse)
				{
					outputObject.StatusCode = webResponse.StatusCode;
					statusCode = (int)webResponse.StatusCode;
					switch (statusCode)
					{
						case 404:
							{
								var json = webResponse.ReadResponseAsString();
								if (json == null)
									goto default;
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								outputObject.Response404 = response;
								return outputObject;
							}
						case 500:
							{
								var json = webResponse.ReadResponseAsString();
								if (json == null)
									goto default;
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								outputObject.Response500 = response;
								return outputObject;
							}
						case 400:
							{
								var json = webResponse.ReadResponseAsString();
								if (json == null)
									goto default;
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								outputObject.Response400 = response;
								return outputObject;
							}
						case 401:
							{
								outputObject.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
								var json = webResponse.ReadResponseAsString();
								if (json == null)
									goto default;
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								outputObject.Response401 = response;
								return outputObject;
							}
						case 410:
							{
								var json = webResponse.ReadResponseAsString();
								if (json == null)
									goto default;
								var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								outputObject.Response410 = response;
								return outputObject;
							}
						// A 204 reply, the documented success, lands here and has no body to
						// parse.
						default:
							return outputObject;
					}
				}
	            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Set SubscriptionId before the call; the session id comes from the utility, not from this
		/// object.
		/// </summary>
		public class CreateSubscriptionRequestParameters
		{
			/// <summary>
			/// Path parameter.
			/// </summary>
						public string SubscriptionId { get; set; }
			
			internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				// The "as string" cast treats a value of any other type like a missing one, so
				// both cause the ArgumentException below.
				var _sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (_sessionId == null) {
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var _subscriptionId = SubscriptionId;
				// Only null is rejected; an empty string passes and produces a path ending in
				// "secure-input-forms/".
				if (_subscriptionId == null) {
					throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
				}
			
				// Each value is escaped as a data string, so an id of "a/b" becomes "a%2Fb" and
				// stays one path segment; the invariant culture keeps formatting independent of
				// the machine locale.
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/secure-input-forms/{1}",
							Uri.EscapeDataString(_sessionId),
							Uri.EscapeDataString(_subscriptionId));
			
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			/// <summary>
			/// No query parameters exist for this call, so CreateUri always receives an empty
			/// string.
			/// </summary>
			private string GetQueryString()
			{
				
				return string.Empty;
			}
			
			/// <summary>
			/// Unlike the URI values, missing or non-string header values are skipped silently, so
			/// the dictionary may contain zero, one or both entries.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var requestHeaders = new Dictionary<string, object>();
				{
					// The token is forwarded under the same name it has in the session store.
					var PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
					if (PELMEDEX_ICWS_CSRF_Token != null)
					{
						requestHeaders["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
					}
				}
				{
					// The stored cookie string is sent whole as the Cookie header.
					var _cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
					if (_cookie != null)
					{
						requestHeaders["Cookie"] = _cookie;
					}
				}
				return requestHeaders;
			}
		}
		
		/// <summary>
		/// Filled only by CreateSubscription; the error properties are internal, so callers reach
		/// them only through the handlers below.
		/// </summary>
		public class CreateSubscriptionResponses
		{
	        /// <summary>
	        /// Set only for a 401 reply; null otherwise, or when the server sent no such header.
	        /// </summary>
	        public string WWW_Authenticate { get; internal set; }
			/// <summary>
			/// Executes handler if the response is 200.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.OK) return;
	
				handler();
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Executes handler if the response is 404.
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				// Each PerformIf method is a no-op for a null handler or a non-matching status, so
				// a caller can chain all of them and at most one runs.
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.NotFound) return;
	
				handler(Response404);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Executes handler if the response is 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.InternalServerError) return;
	
				handler(Response500);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Executes handler if the response is 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.BadRequest) return;
	
				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Executes handler if the response is 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Unauthorized) return;
	
				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Executes handler if the response is 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Gone) return;
	
				handler(Response410);
			}
			/// <summary>
			/// Determines if the <paramref name="statusCode"/> is a successful response.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				// Covers the whole 2xx range, so 200 and 201 count as success while 301 does not.
				var statusCodeValue = (int)statusCode;
				return statusCodeValue >= 200 && statusCodeValue < 300;
			}
	
			/// <summary>
			/// Executes handler if the response has a 'success' value <see cref="HttpStatusCode"/>
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				
				// For a 201 reply this handler runs, and PerformDefault runs too, because 201 is
				// not in its list of documented codes.
				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}
	
			/// <summary>
			/// Executes handler if the response does not have a 'success' value <see cref="HttpStatusCode"/>
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				
				// Every non-2xx code reaches this handler, including the documented error codes
				// that also have a PerformIf handler.
				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}
			
			/// <summary>
			/// Executes handler for any undocumented http response code.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				
				// The listed codes are exactly those with a PerformIf method on this class, so
				// each status is covered by one of them or by this handler.
				if (   StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone )
					return;
				
				handler(StatusCode);
			}
			/// <summary>
			/// Settable by anyone, so a result built outside CreateSubscription still dispatches on
			/// whatever value it is given.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
		
		/// <summary>
		/// Same URI and header rules as CreateSubscriptionRequestParameters, feeding the DELETE
		/// call instead.
		/// </summary>
		public class DeleteSubscriptionRequestParameters
		{
			/// <summary>
			/// Path parameter.
			/// </summary>
						public string SubscriptionId { get; set; }
			
			/// <summary>
			/// Builds the same path as the create call; the HTTP method passed to the utility is
			/// the only difference.
			/// </summary>
			internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var _sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (_sessionId == null) {
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var _subscriptionId = SubscriptionId;
				if (_subscriptionId == null) {
					throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
				}
			
				var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/secure-input-forms/{1}",
							Uri.EscapeDataString(_sessionId),
							Uri.EscapeDataString(_subscriptionId));
			
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			private string GetQueryString()
			{
				
				return string.Empty;
			}
			
			/// <summary>
			/// Gathers the CSRF token and cookie exactly as the create parameters do.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var requestHeaders = new Dictionary<string, object>();
				{
					var PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
					if (PELMEDEX_ICWS_CSRF_Token != null)
					{
						requestHeaders["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
					}
				}
				{
					var _cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
					if (_cookie != null)
					{
						requestHeaders["Cookie"] = _cookie;
					}
				}
				return requestHeaders;
			}
		}
		
		/// <summary>
		/// Differs from CreateSubscriptionResponses only in treating 204 rather than 200 as the
		/// documented success.
		/// </summary>
		public class DeleteSubscriptionResponses
		{
	        public string WWW_Authenticate { get; internal set; }
			/// <summary>
			/// Executes handler if the response is 204.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null) return;
				// A 200 reply does not trigger this handler; it goes to PerformDefault and
				// PerformOnSuccessResponse instead.
				if (StatusCode != HttpStatusCode.NoContent) return;
	
				handler();
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Executes handler if the response is 404.
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.NotFound) return;
	
				handler(Response404);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Executes handler if the response is 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.InternalServerError) return;
	
				handler(Response500);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Executes handler if the response is 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.BadRequest) return;
	
				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Executes handler if the response is 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Unauthorized) return;
	
				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Executes handler if the response is 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Gone) return;
	
				handler(Response410);
			}
			/// <summary>
			/// Determines if the <paramref name="statusCode"/> is a successful response.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeValue = (int)statusCode;
				return statusCodeValue >= 200 && statusCodeValue < 300;
			}
	
			/// <summary>
			/// Executes handler if the response has a 'success' value <see cref="HttpStatusCode"/>
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				
				if (IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}
	
			/// <summary>
			/// Executes handler if the response does not have a 'success' value <see cref="HttpStatusCode"/>
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				
				if (!IsSuccessStatusCode(StatusCode))
					handler(StatusCode);
			}
			
			/// <summary>
			/// Executes handler for any undocumented http response code.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;
				
				// 204 takes the place of 200 here, so a 200 reply to a delete counts as
				// undocumented.
				if (   StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone )
					return;
				
				handler(StatusCode);
			}
			/// <summary>
			/// Set by DeleteSubscription before the body is examined, so every Perform method can
			/// dispatch even when no error body was parsed.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
