/*
 * Sends two HTTP calls to a response-management-documents subscription path: a PUT with a JSON
 * body and a DELETE without one. Each public method asks its nested request-parameter class for
 * the URI and headers. Both are built from session parameters held by the injected utility. The
 * method then starts the call and attaches a continuation that copies the status code into a
 * nested response object. For statuses 400, 401, 404, 410 and 500 the JSON body is parsed into an
 * ErrorDataContract; any other status leaves only StatusCode set. Callers read the result through
 * the Perform methods, which run a handler only when the stored status matches.
 */
#pragma warning disable 1591

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
	using global::System;
	using global::System.Collections.Generic;
	using global::System.Globalization;
	using global::System.Net;
	using global::System.Threading;
	using global::System.Threading.Tasks;
	
	using PELMEDEX.ICWS.Common;
	using PELMEDEX.ICWS.Configuration;
	using PELMEDEX.WebServices.Core;
	
	public  class ResponseManagementDocumentsResource : IResource
	{
		/// <summary>
		/// Shared by both calls: it supplies session parameters, builds URIs and performs the
		/// request. A sessionId session parameter must already be set here, or GetUri throws before
		/// any request is sent.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;
		public ResponseManagementDocumentsResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
		/// <summary>
		/// The null checks and the URI and header building all run before the returned task exists.
		/// A missing sessionId or SubscriptionId therefore throws ArgumentException directly from
		/// this call rather than producing a faulted task. The request object is sent as JSON in
		/// the PUT body.
		/// </summary>
		public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, ConfigObjectSubscriptionDataContract request)
		{
			if (requestParameters == null) throw new ArgumentNullException("requestParameters");
			if (request == null) throw new ArgumentNullException("request");
			var statusCode = -1;
			try
			{
				var response = new CreateSubscriptionResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
					
				// ExecuteSynchronously lets the status mapping run on the thread that completes
				// the call. CancellationToken.None means the continuation is never skipped, so
				// every completed call is mapped.
				return task.ContinueWith(t =>
				{
					// t.Exception is already an AggregateException, and throwing it here faults
					// the returned task with it nested inside another AggregateException. A
					// cancelled call is not faulted, so t.Result below throws instead.
					if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
					// The web response is disposed when this block ends, so every body read and
					// header lookup has to happen inside it.
					using (var webResponse = t.Result)
					{
						response.StatusCode = webResponse.StatusCode;
						statusCode = (int) webResponse.StatusCode;
						switch(statusCode)
						{
										case 404:
						{
							var responseText404 = webResponse.ReadResponseAsString();
							// A null body jumps to default, which returns the response with
							// StatusCode 404 but Response404 still null, so a 404 handler then
							// receives null.
							if (responseText404 == null) goto default;
							var object404 = ErrorDataContract.CreateFromJson(responseText404);
							response.Response404 = object404;
							return response;
						}
						case 500:
						{
							var responseText500 = webResponse.ReadResponseAsString();
							if (responseText500 == null) goto default;
							var object500 = ErrorDataContract.CreateFromJson(responseText500);
							response.Response500 = object500;
							return response;
						}
						case 400:
						{
							var responseText400 = webResponse.ReadResponseAsString();
							if (responseText400 == null) goto default;
							var object400 = ErrorDataContract.CreateFromJson(responseText400);
							response.Response400 = object400;
							return response;
						}
						case 401:
						{
							// The header is read before the body so it is kept even when a null
							// body sends control to default.
							response.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
							var responseText401 = webResponse.ReadResponseAsString();
							if (responseText401 == null) goto default;
							var object401 = ErrorDataContract.CreateFromJson(responseText401);
							response.Response401 = object401;
							return response;
						}
						case 410:
						{
							var responseText410 = webResponse.ReadResponseAsString();
							if (responseText410 == null) goto default;
							var object410 = ErrorDataContract.CreateFromJson(responseText410);
							response.Response410 = object410;
							return response;
						}
														// Covers 200 and every status not listed above:
														// nothing is read from the body, and the response
														// carries only StatusCode.
														default:
							return response;
										}
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch(Exception)
			{
				// Only exceptions raised while building the request or starting CallAsync reach
				// this point; they are rethrown with their stack trace unchanged.
				throw;
			}
		}

		
		/// <summary>
		/// Follows the same steps as CreateSubscription, but sends DELETE with null content and
		/// fills a DeleteSubscriptionResponses.
		/// </summary>
		public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
		{
			if (requestParameters == null) throw new ArgumentNullException("requestParameters");
			var statusCode = -1;
			try
			{
				var response = new DeleteSubscriptionResponses();
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
					
				return task.ContinueWith(t =>
				{
					if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
					using (var webResponse = t.Result)
					{
						response.StatusCode = webResponse.StatusCode;
						statusCode = (int) webResponse.StatusCode;
						switch(statusCode)
						{
										case 404:
						{
							var responseText404 = webResponse.ReadResponseAsString();
							// As in the PUT path, a null body leaves Response404 null while
							// StatusCode still reads 404.
							if (responseText404 == null) goto default;
							var object404 = ErrorDataContract.CreateFromJson(responseText404);
							response.Response404 = object404;
							return response;
						}
						case 500:
						{
							var responseText500 = webResponse.ReadResponseAsString();
							if (responseText500 == null) goto default;
							var object500 = ErrorDataContract.CreateFromJson(responseText500);
							response.Response500 = object500;
							return response;
						}
						case 400:
						{
							var responseText400 = webResponse.ReadResponseAsString();
							if (responseText400 == null) goto default;
							var object400 = ErrorDataContract.CreateFromJson(responseText400);
							response.Response400 = object400;
							return response;
						}
						case 401:
						{
							// Captured for 401 only; for every other status WWW_Authenticate stays
							// null.
							response.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
							var responseText401 = webResponse.ReadResponseAsString();
							if (responseText401 == null) goto default;
							var object401 = ErrorDataContract.CreateFromJson(responseText401);
							response.Response401 = object401;
							return response;
						}
						case 410:
						{
							var responseText410 = webResponse.ReadResponseAsString();
							if (responseText410 == null) goto default;
							var object410 = ErrorDataContract.CreateFromJson(responseText410);
							response.Response410 = object410;
							return response;
						}
														default:
							return response;
										}
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch(Exception)
			{
				throw;
			}
		}

		
		/// <summary>
		/// Only the subscription id is stored here. The session id and the header values are read
		/// from the utility each time GetUri or GetHeaderParameters is called.
		/// </summary>
		public class CreateSubscriptionRequestParameters
		{
			public string SubscriptionId { get; set; }
				
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
					// The "as string" cast makes a non-string session value count as missing, so
					// it raises the same ArgumentException as an absent one.
					var sessionIdSessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
					if(sessionIdSessionParameter == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
					var subscriptionIdValue = SubscriptionId;
					if(subscriptionIdValue == null) throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
					// Each segment is escaped separately, so a subscription id of "a/b" becomes
					// "a%2Fb" and stays one path segment. Invariant culture keeps the formatting
					// independent of the thread's culture.
					var resourcePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/response-management-documents/{1}", Uri.EscapeDataString(sessionIdSessionParameter), Uri.EscapeDataString(subscriptionIdValue));
					return webServiceUtility.CreateUri(resourcePath, GetQueryString());
			}
			
			private string GetQueryString()
			{
				// This endpoint takes no query parameters, so CreateUri always receives an empty
				// query string here.
				return string.Empty;
			}
			
			/// <summary>
			/// Each header is added only when the session holds a string under the same name, so
			/// the dictionary can be empty; missing headers are not an error here, unlike a missing
			/// sessionId.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				
				var csrfTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if(csrfTokenSessionParameter != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenSessionParameter;
				}

					
				var cookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
				if(cookieSessionParameter != null)
				{
					headerParameters["Cookie"] = cookieSessionParameter;
				}

				return headerParameters;
			}			
		}

		/// <summary>
		/// Holds the result of the PUT. For a given call, at most one ResponseNNN property is
		/// filled: the one matching StatusCode, and only if the body was not null.
		/// </summary>
		public class CreateSubscriptionResponses
		{
			public string WWW_Authenticate { get; internal set; }
						
			/// <summary>
			/// The continuation parses no body for 200, so this handler takes no argument.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.OK) return;
				handler();
			}
			
			internal ErrorDataContract Response404 { get; set; }
				
			
			/// <summary>
			/// Passes Response404, which can be null when the server sent no body.
			/// </summary>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.NotFound) return;
				handler(Response404);
			}
				
			internal ErrorDataContract Response500 { get; set; }
				
			
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}
				
			internal ErrorDataContract Response400 { get; set; }
				
			
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.BadRequest) return;
				handler(Response400);
			}
				
			internal ErrorDataContract Response401 { get; set; }
				
			
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}
				
			internal ErrorDataContract Response410 { get; set; }
				
			
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Gone) return;
				handler(Response410);
			}

            /// <summary>
            /// Accepts the 2xx range only: 204 gives true, while 199 and 300 give false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }
			
            /// <summary>
            /// Together with PerformOnFailureResponse this splits every status in two, so for a
            /// non-null handler exactly one of the pair runs.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }


            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }


            /// <summary>
            /// Runs the handler only for statuses that have no dedicated PerformIfResponseIs
            /// method. For example, 403 reaches default and calls it, while 410 breaks out
            /// silently. The null check sits only in default because the other branches never call
            /// the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                switch (StatusCode)
                {
                                        case HttpStatusCode.OK:
                    break;
                    					case HttpStatusCode.NotFound:
					break;
                    					case HttpStatusCode.InternalServerError:
					break;
                    					case HttpStatusCode.BadRequest:
					break;
                    					case HttpStatusCode.Unauthorized:
					break;
                    					case HttpStatusCode.Gone:
					break;
                    					default:
						if (handler == null) return;
                        	handler(StatusCode);
                        break;
                 }
            }
			
			/// <summary>
			/// Set by the continuation from the web response. Every Perform method here decides by
			/// this value alone.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
		
		/// <summary>
		/// Builds the same path and headers as CreateSubscriptionRequestParameters, so the DELETE
		/// targets the subscription that the PUT with the same id addressed.
		/// </summary>
		public class DeleteSubscriptionRequestParameters
		{
			public string SubscriptionId { get; set; }
				
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
					var sessionIdSessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
					if(sessionIdSessionParameter == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
					var subscriptionIdValue = SubscriptionId;
					if(subscriptionIdValue == null) throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
					var resourcePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/response-management-documents/{1}", Uri.EscapeDataString(sessionIdSessionParameter), Uri.EscapeDataString(subscriptionIdValue));
					return webServiceUtility.CreateUri(resourcePath, GetQueryString());
			}
			
			private string GetQueryString()
			{
				return string.Empty;
			}
			
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();
				
				var csrfTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if(csrfTokenSessionParameter != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenSessionParameter;
				}

					
				var cookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
				if(cookieSessionParameter != null)
				{
					headerParameters["Cookie"] = cookieSessionParameter;
				}

				return headerParameters;
			}			
		}

		/// <summary>
		/// Holds the DELETE result. The expected success status is 204 rather than 200, and the
		/// error properties follow the same null rules as in the PUT result.
		/// </summary>
		public class DeleteSubscriptionResponses
		{
			public string WWW_Authenticate { get; internal set; }
						
			/// <summary>
			/// The continuation parses no body for 204, so this handler takes no argument.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.NoContent) return;
				handler();
			}
			
			internal ErrorDataContract Response404 { get; set; }
				
			
			/// <summary>
			/// Receives Response404, which is null when the 404 came without a body.
			/// </summary>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.NotFound) return;
				handler(Response404);
			}
				
			internal ErrorDataContract Response500 { get; set; }
				
			
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}
				
			internal ErrorDataContract Response400 { get; set; }
				
			
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.BadRequest) return;
				handler(Response400);
			}
				
			internal ErrorDataContract Response401 { get; set; }
				
			
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}
				
			internal ErrorDataContract Response410 { get; set; }
				
			
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Gone) return;
				handler(Response410);
			}

            /// <summary>
            /// Uses the same 2xx test as the PUT result, so a 200 on delete also counts as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }
			
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }


            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }


            /// <summary>
            /// Here 204, not 200, counts as handled, so a 200 returned by the delete reaches the
            /// handler through default.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                switch (StatusCode)
                {
                                        case HttpStatusCode.NoContent:
                    break;
                    					case HttpStatusCode.NotFound:
					break;
                    					case HttpStatusCode.InternalServerError:
					break;
                    					case HttpStatusCode.BadRequest:
					break;
                    					case HttpStatusCode.Unauthorized:
					break;
                    					case HttpStatusCode.Gone:
					break;
                    					default:
						if (handler == null) return;
                        	handler(StatusCode);
                        break;
                 }
            }
			
			/// <summary>
			/// Set from the web response in DeleteSubscription's continuation; every Perform method
			/// in this class reads only this value.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
