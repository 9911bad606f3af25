/*
 * Starts and stops detection of conversation changes on one interaction through two REST calls on
 * the same path: a PUT to update the subscription and a DELETE to remove it. For each call, a
 * request-parameters object builds the URI from the session's "sessionId" value and its own
 * InteractionId, and collects the CSRF-token and cookie headers from session parameters. The
 * resource method sends the request through the shared web service utility, then a continuation
 * copies the status code into a responses object and parses JSON error bodies for 400, 401, 403,
 * 404, 410 and 500. Callers then inspect that object through its Perform methods, each of which
 * runs its handler only for a matching status. Session parameters must be set on the utility
 * before either call, because both operations read them when the request is built.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Interactions
{
    /// <summary>
    /// Methods to poll for Instant Messaging Conversation changes in an interaction.
    /// </summary>
    public class ConversationResource : IResource
    {
        /// <summary>
        /// Both operations pass this utility to their parameter objects, which read session values
        /// and build the URI from it, and then use it to send the request.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConversationResource"/> class.
        /// </summary>
        /// <param name="webServiceUtility">A web service utility object used to perform API calls.</param>
        public ConversationResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
    
	
	/// <summary>
		/// Update which changes can be detected.
		/// </summary>
		/// <param name="requestParameters">Request parameters of type <see cref="UpdateConversationSubscriptionRequestParameters"/>.</param>
		/// <returns>A task with responses of type <see cref="UpdateConversationSubscriptionResponses"/>.</returns>
		public Task<UpdateConversationSubscriptionResponses> UpdateConversationSubscription(UpdateConversationSubscriptionRequestParameters requestParameters)
		{
			// This check throws synchronously, so the caller gets the exception from the call
			// itself and never receives a task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			// Declared outside the lambda and captured by it; the continuation writes the numeric
			// status here and switches on it.
			int statusCode = -1;
			try
			{
				var responses = new UpdateConversationSubscriptionResponses();
				
		        // URI and header building run before any task exists, so a missing sessionId or
		        // InteractionId throws an ArgumentException straight from this method rather than
		        // faulting the returned task.
		        var uri = requestParameters.GetUri(_WebServiceUtility);
		        var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
		        // No request body is sent; the update carries only the URI and the session
		        // headers.
		        var callTask = _WebServiceUtility.CallAsync(uri, "PUT", null, headerParameters);

		        // ExecuteSynchronously with the default scheduler runs the status mapping on
		        // whichever thread completes the call, without returning to a captured context.
		        return callTask.ContinueWith(t =>
		        {
		            // Rethrowing the AggregateException faults the returned task with another
		            // AggregateException wrapped around the original one, so callers must unwrap
		            // two levels to reach the transport error.
		            if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

		            // The response is disposed when the switch returns, so every body and header
		            // read has to happen inside this block.
		            using (var response = t.Result)
		            {
						// The status is stored before the switch, so every path, including 200 and
						// codes that are not listed, returns an object whose StatusCode is set.
						responses.StatusCode = response.StatusCode;
						statusCode = (int) response.StatusCode;
		                switch (statusCode)
		                {
							case 400:
		                        // If the 400 body reads as null, control jumps to default:
		                        // StatusCode is still BadRequest but Response400 stays null, and
		                        // PerformIfResponseIs400 then passes null to its handler.
		                        var Response400JsonText = response.ReadResponseAsString();
		                        if (Response400JsonText == null) goto default;
		                        
		                        var Response400DataContractInstance = ErrorDataContract.CreateFromJson(Response400JsonText);
								responses.Response400 = Response400DataContractInstance;
								return responses;
							 
		                    case 404:
		                        var Response404JsonText = response.ReadResponseAsString();
		                        if (Response404JsonText == null) goto default;
		                        
		                        var Response404DataContractInstance = ErrorDataContract.CreateFromJson(Response404JsonText);
								responses.Response404 = Response404DataContractInstance;
								return responses;
							 
		                    case 403:
		                        var Response403JsonText = response.ReadResponseAsString();
		                        if (Response403JsonText == null) goto default;
		                        
		                        var Response403DataContractInstance = ErrorDataContract.CreateFromJson(Response403JsonText);
								responses.Response403 = Response403DataContractInstance;
								return responses;
							 
		                    case 401:
								// The challenge header is captured before the body is read, so it
								// survives even when a null body sends control to default.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								
		                        var Response401JsonText = response.ReadResponseAsString();
		                        if (Response401JsonText == null) goto default;
		                        
		                        var Response401DataContractInstance = ErrorDataContract.CreateFromJson(Response401JsonText);
								responses.Response401 = Response401DataContractInstance;
								return responses;
							 
		                    case 410:
		                        var Response410JsonText = response.ReadResponseAsString();
		                        if (Response410JsonText == null) goto default;
		                        
		                        var Response410DataContractInstance = ErrorDataContract.CreateFromJson(Response410JsonText);
								responses.Response410 = Response410DataContractInstance;
								return responses;
							 
		                    case 500:
		                        var Response500JsonText = response.ReadResponseAsString();
		                        if (Response500JsonText == null) goto default;
		                        
		                        var Response500DataContractInstance = ErrorDataContract.CreateFromJson(Response500JsonText);
								responses.Response500 = Response500DataContractInstance;
								return responses;
							 
		                    // Reached for 200, for any unlisted code such as 409, and for error
		                    // codes whose body was null; no body is parsed on this path.
		                    default:
		                        return responses;
		                }
		            }
		        }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{				
				// Rethrows unchanged, keeping the original stack trace for the synchronous
				// argument errors raised while the request was built.
				throw;
			}
		}
		

		/// <summary>
		/// Carries the caller's input for the PUT; only GetUri and GetHeaderParameters read it, and
		/// only the resource method calls them.
		/// </summary>
		public class UpdateConversationSubscriptionRequestParameters
		{
            public string InteractionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Replace values in the path
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				// Because of the as-cast, a session value that exists but is not a string is
				// treated the same as a missing one.
				if (sessionId == null) throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				var interactionId = InteractionId;
				if (interactionId == null) throw new ArgumentException(@"Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				
				// Escaping keeps each value inside one path segment; for example, an interaction
				// id of "a/b" is inserted as "a%2Fb". The invariant culture keeps the format
				// independent of the thread's locale.
				var path = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/messaging/subscriptions/interactions/{1}/conversation", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));

				// The query string is always empty here, so the final URI depends only on the two
				// path values and how CreateUri joins them.
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}
            
			/// <summary>
			/// Each header is added only when its session value is a non-null string; an absent
			/// value leaves the header out instead of sending it empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				var iNINICWSCSRFTokenHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iNINICWSCSRFTokenHeader != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFTokenHeader;
				}
				var cookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieHeader != null)
				{
					headers["Cookie"] = cookieHeader;
				}
				return headers;
			}
		}

		
		/// <summary>
		/// Filled by the continuation in UpdateConversationSubscription; the Perform methods are
		/// independent of each other, so a caller may call several and more than one handler can
		/// run for the same status.
		/// </summary>
		public class UpdateConversationSubscriptionResponses
		{
			/// <summary>
			/// Set only on the 401 path, from the WWW-Authenticate header; it stays null for every
			/// other status.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			
			/// <summary>
			/// The 200 response carries no parsed body, so this handler takes no argument.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
            {
                if(handler == null)
                {
                    return;
                }

				if(StatusCode != HttpStatusCode.OK)
                {
                    return;
                } 

				handler();
            }
			
			/// <summary>
			/// Null unless the status was 400 and the body read as non-null text.
			/// </summary>
			internal ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

				if(StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                } 

				handler(Response400);
            }
			
			internal ErrorDataContract Response404 { get; set; }
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

				if(StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                } 

				handler(Response404);
            }
			
			internal ErrorDataContract Response403 { get; set; }
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

				if(StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                } 

				handler(Response403);
            }
			
			internal ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

				if(StatusCode != HttpStatusCode.Unauthorized)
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

				if(StatusCode != HttpStatusCode.Gone)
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

				if(StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                } 

				handler(Response500);
            }
			
			/// <summary>
			/// Treats the whole 2xx range as success: 200 and 204 give true, while 199 and 300 give
			/// false.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int intStatusCode = (int)statusCode;
				return intStatusCode >= 200 && intStatusCode < 300;
			}
			/// <summary>
			/// For a 200 this runs alongside PerformIfResponseIs200, because the two checks are
			/// separate.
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
            /// Fires for any status outside 200–299, including redirects such as 302 as well as the
            /// listed error codes.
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

            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }

				// Excludes exactly the statuses that have a dedicated PerformIfResponseIs method,
				// so the handler runs only for the others; for example, 204 or 409 reaches it, but
				// 200 does not.
				if(
				StatusCode == HttpStatusCode.OK ||StatusCode == HttpStatusCode.BadRequest ||StatusCode == HttpStatusCode.NotFound ||StatusCode == HttpStatusCode.Forbidden ||StatusCode == HttpStatusCode.Unauthorized ||StatusCode == HttpStatusCode.Gone ||StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }
			
			/// <summary>
			/// Assigned by the continuation from the HTTP response, and every Perform method makes
			/// its choice from this value alone.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
        
	
	/// <summary>
		/// Stop detecting conversation changes.
		/// </summary>
		/// <param name="requestParameters">Request parameters of type <see cref="DeleteConversationSubscriptionRequestParameters"/>.</param>
		/// <returns>A task with responses of type <see cref="DeleteConversationSubscriptionResponses"/>.</returns>
		public Task<DeleteConversationSubscriptionResponses> DeleteConversationSubscription(DeleteConversationSubscriptionRequestParameters requestParameters)
		{
			// As in the update, a null argument throws before any request or task is created.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			int statusCode = -1;
			try
			{
				var responses = new DeleteConversationSubscriptionResponses();
				
		        // Builds the same URI and headers as the update; only the HTTP verb and the
		        // expected success status differ.
		        var uri = requestParameters.GetUri(_WebServiceUtility);
		        var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
		        // DELETE with no body removes the subscription named by the session and
		        // interaction in the path.
		        var callTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

		        return callTask.ContinueWith(t =>
		        {
		            // A faulted call faults the returned task; if the call was canceled, reading
		            // t.Result below throws an AggregateException that holds the cancellation.
		            if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");

		            using (var response = t.Result)
		            {
						// Recorded first, so unlisted codes such as 200 still reach the caller
						// through StatusCode and PerformDefault.
						responses.StatusCode = response.StatusCode;
						statusCode = (int) response.StatusCode;
		                switch (statusCode)
		                {
							case 400:
		                        // A null 400 body falls through to default and leaves Response400
		                        // null, which the matching Perform method then passes on as is.
		                        var Response400JsonText = response.ReadResponseAsString();
		                        if (Response400JsonText == null) goto default;
		                        
		                        var Response400DataContractInstance = ErrorDataContract.CreateFromJson(Response400JsonText);
								responses.Response400 = Response400DataContractInstance;
								return responses;
							 
		                    case 404:
		                        var Response404JsonText = response.ReadResponseAsString();
		                        if (Response404JsonText == null) goto default;
		                        
		                        var Response404DataContractInstance = ErrorDataContract.CreateFromJson(Response404JsonText);
								responses.Response404 = Response404DataContractInstance;
								return responses;
							 
		                    case 403:
		                        var Response403JsonText = response.ReadResponseAsString();
		                        if (Response403JsonText == null) goto default;
		                        
		                        var Response403DataContractInstance = ErrorDataContract.CreateFromJson(Response403JsonText);
								responses.Response403 = Response403DataContractInstance;
								return responses;
							 
		                    case 401:
								// As in the update, the header is read before the body, so it is
								// kept even when the body is null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								
		                        var Response401JsonText = response.ReadResponseAsString();
		                        if (Response401JsonText == null) goto default;
		                        
		                        var Response401DataContractInstance = ErrorDataContract.CreateFromJson(Response401JsonText);
								responses.Response401 = Response401DataContractInstance;
								return responses;
							 
		                    case 410:
		                        var Response410JsonText = response.ReadResponseAsString();
		                        if (Response410JsonText == null) goto default;
		                        
		                        var Response410DataContractInstance = ErrorDataContract.CreateFromJson(Response410JsonText);
								responses.Response410 = Response410DataContractInstance;
								return responses;
							 
		                    case 500:
		                        var Response500JsonText = response.ReadResponseAsString();
		                        if (Response500JsonText == null) goto default;
		                        
		                        var Response500DataContractInstance = ErrorDataContract.CreateFromJson(Response500JsonText);
								responses.Response500 = Response500DataContractInstance;
								return responses;
							 
		                    // Covers 204 and every other status not listed, as well as error codes
		                    // whose body was null.
		                    default:
		                        return responses;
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
		/// Holds the same input as the update's parameter class and builds the request in the same
		/// way, for the DELETE call.
		/// </summary>
		public class DeleteConversationSubscriptionRequestParameters
		{
            public string InteractionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Replace values in the path
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				// A non-string session value fails the as-cast and is reported as missing.
				if (sessionId == null) throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				var interactionId = InteractionId;
				if (interactionId == null) throw new ArgumentException(@"Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				
				// Identical path to the update; escaping keeps a "/" inside either value from
				// adding a path segment.
				var path = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/messaging/subscriptions/interactions/{1}/conversation", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));

				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				return string.Empty;
			}
            
			/// <summary>
			/// Sends the CSRF token and cookie from the session only when they are present as
			/// strings.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				var iNINICWSCSRFTokenHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (iNINICWSCSRFTokenHeader != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFTokenHeader;
				}
				var cookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookieHeader != null)
				{
					headers["Cookie"] = cookieHeader;
				}
				return headers;
			}
		}

		
		/// <summary>
		/// Filled by DeleteConversationSubscription; its StatusCode drives every Perform method
		/// below.
		/// </summary>
		public class DeleteConversationSubscriptionResponses
		{
			/// <summary>
			/// Only the 401 path fills this header value.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			
			/// <summary>
			/// A successful delete is expected as 204 No Content, so the handler takes no argument.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
            {
                if(handler == null)
                {
                    return;
                }

				if(StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                } 

				handler();
            }
			
			/// <summary>
			/// Stays null when the 400 body read as null.
			/// </summary>
			internal ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

				if(StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                } 

				handler(Response400);
            }
			
			internal ErrorDataContract Response404 { get; set; }
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

				if(StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                } 

				handler(Response404);
            }
			
			internal ErrorDataContract Response403 { get; set; }
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

				if(StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                } 

				handler(Response403);
            }
			
			internal ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }

				if(StatusCode != HttpStatusCode.Unauthorized)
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

				if(StatusCode != HttpStatusCode.Gone)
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

				if(StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                } 

				handler(Response500);
            }
			
			/// <summary>
			/// Same 2xx test as in the update's responses class: 204 gives true, 404 gives false.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int intStatusCode = (int)statusCode;
				return intStatusCode >= 200 && intStatusCode < 300;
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

            /// <summary>
            /// A 200 from the delete counts as success here even though it has no dedicated
            /// handler.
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

            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }

				// Because 204, not 200, is the listed success code here, a 200 from the delete
				// reaches the default handler, and so does any unlisted error code such as 409.
				if(
				StatusCode == HttpStatusCode.NoContent ||StatusCode == HttpStatusCode.BadRequest ||StatusCode == HttpStatusCode.NotFound ||StatusCode == HttpStatusCode.Forbidden ||StatusCode == HttpStatusCode.Unauthorized ||StatusCode == HttpStatusCode.Gone ||StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }
			
			/// <summary>
			/// Every Perform method in this class decides whether to run its handler from this
			/// value alone.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
        

	}

}
