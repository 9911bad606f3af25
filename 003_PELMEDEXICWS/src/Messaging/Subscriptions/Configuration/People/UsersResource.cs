#pragma warning disable 1591
#pragma warning disable 1573

using System;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
    /// <summary>
    /// A proxy for accessing users specific
    /// subscription feeds.
    /// </summary>
    public class UsersResource 
        : global::PELMEDEX.WebServices.Core.IResource
    {
        private readonly global::PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Creates a new instance of the <see cref="UsersResource"/> class.
        /// </summary>
        /// <param name="webServiceUtility">An implementation of the <see cref="global::PELMEDEX.WebServices.Core.IWebServiceUtility" /> interface.</param>
        public UsersResource(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility){
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Sets preferences for an existing subscription.
        /// </summary>
        /// <param name="requestParameters">Container for query and header parameters.</param>
        /// <param name="request">ConfigObjectSubscriptionDataContract</param>
        /// <returns>A <see cref="global::System.Threading.Tasks.Task" /> that creates a new <see cref="CreateSubscriptionResponses" /> instance.</returns>
        public global::System.Threading.Tasks.Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, global::PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request){

			// Null arguments throw at once on the calling thread, not inside the returned task.
			if(requestParameters == null) {
				throw new ArgumentNullException("requestParameters");
			}
			
            // The cast to object makes this a reference null check, so any == operator defined on
            // the data contract is not used.
            if((object)request == null) {
                throw new ArgumentNullException("request");
            }

			var statusCode = -1;
					
			try{
				var responses = new CreateSubscriptionResponses();
				// GetUri and GetHeaderParameters run before the call. A missing session ID or
				// subscription ID therefore throws ArgumentException synchronously, and no request
				// is sent.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The subscription is opened or updated with PUT on a path that holds the caller's
				// ID, so repeating the call with the same ID replaces its settings.
				var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
				
				return task.ContinueWith( t => {
					if (t.IsFaulted){
						// A faulted call is rethrown here, so the returned task faults with an
						// AggregateException that wraps the original one, and no responses object
						// is produced.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					
					// The response is disposed when this block ends, so its body and headers must
					// be read inside it. Everything the caller needs is copied onto the responses
					// object first.
					using(var response = t.Result) {
						responses.StatusCode = response.StatusCode;
                        
                        statusCode = (int)response.StatusCode;
                        // Only 400, 401, 404, 410 and 500 get their body parsed as an
                        // ErrorDataContract. Any other status, including 200, returns with just
                        // StatusCode set. When a listed status has a null body, the matching
                        // Response property stays null.
                        switch (statusCode) {
                        case 404:
                            var response404 = response.ReadResponseAsString();
                            if (response404 != null) {
                                var data_response404 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);
                                responses.Response404 = data_response404;
                                return responses;
                            }
                            break;
                        case 500:
                            var response500 = response.ReadResponseAsString();
                            if (response500 != null) {
                                var data_response500 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                responses.Response500 = data_response500;
                                return responses;
                            }
                            break;
                        case 400:
                            var response400 = response.ReadResponseAsString();
                            if (response400 != null) {
                                var data_response400 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                responses.Response400 = data_response400;
                                return responses;
                            }
                            break;
                        case 401:
                            // The challenge header is read before the body and outside the null
                            // check, so it is kept even when the 401 has no body.
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            var response401 = response.ReadResponseAsString();
                            if (response401 != null) {
                                var data_response401 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                responses.Response401 = data_response401;
                                return responses;
                            }
                            break;
                        case 410:
                            var response410 = response.ReadResponseAsString();
                            if (response410 != null) {
                                var data_response410 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                responses.Response410 = data_response410;
                                return responses;
                            }
                            break;
                        }
    				}
					return responses;
				},
				CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception){
				throw;
			}
        }
		
        /// <summary>
        /// Deletes an existing subscription.
        /// </summary>
        /// <param name="requestParameters">Container for query and header parameters.</param>
        /// <returns>A <see cref="global::System.Threading.Tasks.Task" /> that creates a new <see cref="DeleteSubscriptionResponses" /> instance.</returns>
        public global::System.Threading.Tasks.Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters){

			if(requestParameters == null) {
				throw new ArgumentNullException("requestParameters");
			}
			
			var statusCode = -1;
					
			try{
				var responses = new DeleteSubscriptionResponses();
				// GetUri and GetHeaderParameters run before the call. A missing session ID or
				// subscription ID therefore throws ArgumentException synchronously, and no request
				// is sent.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// DELETE sends no body. Only the path and the session headers identify the
				// subscription.
				var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
				
				return task.ContinueWith( t => {
					if (t.IsFaulted){
						// A faulted call is rethrown here, so the returned task faults with an
						// AggregateException that wraps the original one, and no responses object
						// is produced.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					
					// The response is disposed when this block ends, so its body and headers must
					// be read inside it. Everything the caller needs is copied onto the responses
					// object first.
					using(var response = t.Result) {
						responses.StatusCode = response.StatusCode;
                        
                        statusCode = (int)response.StatusCode;
                        // Only 400, 401, 404, 410 and 500 get their body parsed as an
                        // ErrorDataContract. Any other status, including 204, returns with just
                        // StatusCode set. When a listed status has a null body, the matching
                        // Response property stays null.
                        switch (statusCode) {
                        case 404:
                            var response404 = response.ReadResponseAsString();
                            if (response404 != null) {
                                var data_response404 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);
                                responses.Response404 = data_response404;
                                return responses;
                            }
                            break;
                        case 500:
                            var response500 = response.ReadResponseAsString();
                            if (response500 != null) {
                                var data_response500 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
                                responses.Response500 = data_response500;
                                return responses;
                            }
                            break;
                        case 400:
                            var response400 = response.ReadResponseAsString();
                            if (response400 != null) {
                                var data_response400 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
                                responses.Response400 = data_response400;
                                return responses;
                            }
                            break;
                        case 401:
                            // The challenge header is read before the body and outside the null
                            // check, so it is kept even when the 401 has no body.
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            var response401 = response.ReadResponseAsString();
                            if (response401 != null) {
                                var data_response401 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
                                responses.Response401 = data_response401;
                                return responses;
                            }
                            break;
                        case 410:
                            var response410 = response.ReadResponseAsString();
                            if (response410 != null) {
                                var data_response410 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
                                responses.Response410 = data_response410;
                                return responses;
                            }
                            break;
                        }
    				}
					return responses;
				},
				CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception){
				throw;
			}
        }
		
		
		/// <summary>
		/// Request Parameters for CreateSubscription
		/// </summary>
		public class CreateSubscriptionRequestParameters 
		{
		    /// <summary>
            /// The ID of an existing subscription.
            /// </summary>
		    public string SubscriptionId { get; set; }
            

            internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility){
                // The 'as' cast turns a session value of any type other than string into null.
                // That case is reported the same way as a missing value.
                var __sessionId = webServiceUtility.GetSessionParameter("sessionId") as global::System.String;
                if(__sessionId == null)
                {
                    throw (new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"));
                }
                
                var __subscriptionId = SubscriptionId;
                // Only null is rejected. An empty ID still builds a path that ends in "users/".
                if(__subscriptionId == null)
                {
                    throw (new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId"));
                }
                
                // Both IDs pass through Uri.EscapeDataString, so a slash or '?' in a subscription
                // ID stays inside its path segment and cannot change the route. The invariant
                // culture keeps the path independent of the thread culture.
                var uriPath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/users/{1}", global::System.Uri.EscapeDataString(__sessionId), global::System.Uri.EscapeDataString(__subscriptionId));
                var uriQueryString = GetQueryString();
                return webServiceUtility.CreateUri(uriPath, uriQueryString);
            }
            
            private string GetQueryString(){
                // This endpoint takes no query parameters.
                return string.Empty;
			}

            /// <summary>
            /// The CSRF token and cookie are each added only when the session holds them as
            /// strings. A header that is absent is simply left out, and the request is still sent
            /// without it.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) { 
                var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
                var __ININCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as global::System.String;
                if(__ININCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = __ININCSRFToken;
                }
                
                var __Cookie = webServiceUtility.GetSessionParameter("Cookie") as global::System.String;
                if(__Cookie != null)
                {
                    headerParameters["Cookie"] = __Cookie;
                }
                
                return headerParameters;
            }
		}
		
		/// <summary>
		/// Response object for CreateSubscription
		/// </summary>
		public class CreateSubscriptionResponses 
		{
		    /// <summary>
            /// Gets whatever is avaliable from the 'WWW_Authenticate' header parameter.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            

		    /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is 200
            /// </summary>
            /// <param name="handler">A delegate that takes the inputs 200</param>
            public void PerformIfResponseIs200(global::System.Action handler){
                // Every Perform method ignores a null handler instead of throwing, so callers can
                // chain them without checks.
                if (handler == null) {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                
                handler();
            }
            
            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is 404
            /// </summary>
            /// <param name="handler">A delegate that takes 'ErrorDataContract'</param>
            public void PerformIfResponseIs404(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler){
                if (handler == null) {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                
                // This may pass null when the 404 response had no body.
                handler(Response404);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is 500
            /// </summary>
            /// <param name="handler">A delegate that takes 'ErrorDataContract'</param>
            public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler){
                if (handler == null) {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(Response500);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is 400
            /// </summary>
            /// <param name="handler">A delegate that takes 'ErrorDataContract'</param>
            public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler){
                if (handler == null) {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                
                handler(Response400);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is 401
            /// </summary>
            /// <param name="handler">A delegate that takes 'ErrorDataContract'</param>
            public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler){
                if (handler == null) {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                
                handler(Response401);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is 410
            /// </summary>
            /// <param name="handler">A delegate that takes 'ErrorDataContract'</param>
            public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler){
                if (handler == null) {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                
                handler(Response410);
            }

            /// <summary>
            /// This covers the whole 2xx range, for example 202 counts as success even though only
            /// 200 has its own handler here.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
                var intValue = (int) statusCode;
                return  intValue >= 200 && intValue < 300;
            }

            /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is 2xx
            /// </summary>
            /// <param name="handler">A delegate that takes a <see cref="global::System.Net.HttpStatusCode" />.</param>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler){
                if (handler == null) {
                    return;
                }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is not 2xx
            /// </summary>
            /// <param name="handler">A delegate that takes a <see cref="global::System.Net.HttpStatusCode" />.</param>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler){
                if (handler == null) {
                    return;
                }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Performs the supplied delegate if the response did not match any response codes.
            /// </summary>
            /// <param name="handler">A delegate that takes a <see cref="global::System.Net.HttpStatusCode" />.</param>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler){
                if (handler == null) {
                    return;
                }
                
                // This list must match the PerformIfResponseIs methods. Otherwise a status would
                // reach both a specific handler and this default handler, or neither of them.
                if (
                  StatusCode == global::System.Net.HttpStatusCode.OK 
|| StatusCode == global::System.Net.HttpStatusCode.NotFound 
|| StatusCode == global::System.Net.HttpStatusCode.InternalServerError 
|| StatusCode == global::System.Net.HttpStatusCode.BadRequest 
|| StatusCode == global::System.Net.HttpStatusCode.Unauthorized 
|| StatusCode == global::System.Net.HttpStatusCode.Gone 
)
                {
                    return;
                }
                
                handler(StatusCode);
            }
            
            /// <summary>
            /// Gets the HTTP status code for the response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }            
		}
        
		
		/// <summary>
		/// Request Parameters for DeleteSubscription
		/// </summary>
		public class DeleteSubscriptionRequestParameters 
		{
		    /// <summary>
            /// The ID of an existing subscription.
            /// </summary>
		    public string SubscriptionId { get; set; }
            

            internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility){
                // The 'as' cast turns a session value of any type other than string into null.
                // That case is reported the same way as a missing value.
                var __sessionId = webServiceUtility.GetSessionParameter("sessionId") as global::System.String;
                if(__sessionId == null)
                {
                    throw (new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"));
                }
                
                var __subscriptionId = SubscriptionId;
                // Only null is rejected. An empty ID still builds a path that ends in "users/".
                if(__subscriptionId == null)
                {
                    throw (new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId"));
                }
                
                // Both IDs pass through Uri.EscapeDataString, so a slash or '?' in a subscription
                // ID stays inside its path segment and cannot change the route. The invariant
                // culture keeps the path independent of the thread culture.
                var uriPath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/users/{1}", global::System.Uri.EscapeDataString(__sessionId), global::System.Uri.EscapeDataString(__subscriptionId));
                var uriQueryString = GetQueryString();
                return webServiceUtility.CreateUri(uriPath, uriQueryString);
            }
            
            private string GetQueryString(){
                // This endpoint takes no query parameters.
                return string.Empty;
			}

            /// <summary>
            /// The CSRF token and cookie are each added only when the session holds them as
            /// strings. A header that is absent is simply left out, and the request is still sent
            /// without it.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) { 
                var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
                var __ININCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as global::System.String;
                if(__ININCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = __ININCSRFToken;
                }
                
                var __Cookie = webServiceUtility.GetSessionParameter("Cookie") as global::System.String;
                if(__Cookie != null)
                {
                    headerParameters["Cookie"] = __Cookie;
                }
                
                return headerParameters;
            }
		}
		
		/// <summary>
		/// Response object for DeleteSubscription
		/// </summary>
		public class DeleteSubscriptionResponses 
		{
		    /// <summary>
            /// Gets whatever is avaliable from the 'WWW_Authenticate' header parameter.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            

		    /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is 204
            /// </summary>
            /// <param name="handler">A delegate that takes the inputs 204</param>
            public void PerformIfResponseIs204(global::System.Action handler){
                // Every Perform method ignores a null handler instead of throwing, so callers can
                // chain them without checks.
                if (handler == null) {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }
                
                handler();
            }
            
            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is 404
            /// </summary>
            /// <param name="handler">A delegate that takes 'ErrorDataContract'</param>
            public void PerformIfResponseIs404(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler){
                if (handler == null) {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                
                // This may pass null when the 404 response had no body.
                handler(Response404);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is 500
            /// </summary>
            /// <param name="handler">A delegate that takes 'ErrorDataContract'</param>
            public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler){
                if (handler == null) {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(Response500);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is 400
            /// </summary>
            /// <param name="handler">A delegate that takes 'ErrorDataContract'</param>
            public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler){
                if (handler == null) {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                
                handler(Response400);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is 401
            /// </summary>
            /// <param name="handler">A delegate that takes 'ErrorDataContract'</param>
            public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler){
                if (handler == null) {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                
                handler(Response401);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is 410
            /// </summary>
            /// <param name="handler">A delegate that takes 'ErrorDataContract'</param>
            public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler){
                if (handler == null) {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                
                handler(Response410);
            }

            /// <summary>
            /// This covers the whole 2xx range, for example 202 counts as success even though only
            /// 204 has its own handler here.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
                var intValue = (int) statusCode;
                return  intValue >= 200 && intValue < 300;
            }

            /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is 2xx
            /// </summary>
            /// <param name="handler">A delegate that takes a <see cref="global::System.Net.HttpStatusCode" />.</param>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler){
                if (handler == null) {
                    return;
                }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs the supplied delegate if the response HTTP status code is not 2xx
            /// </summary>
            /// <param name="handler">A delegate that takes a <see cref="global::System.Net.HttpStatusCode" />.</param>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler){
                if (handler == null) {
                    return;
                }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Performs the supplied delegate if the response did not match any response codes.
            /// </summary>
            /// <param name="handler">A delegate that takes a <see cref="global::System.Net.HttpStatusCode" />.</param>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler){
                if (handler == null) {
                    return;
                }
                
                // This list must match the PerformIfResponseIs methods. Otherwise a status would
                // reach both a specific handler and this default handler, or neither of them.
                if (
                  StatusCode == global::System.Net.HttpStatusCode.NoContent 
|| StatusCode == global::System.Net.HttpStatusCode.NotFound 
|| StatusCode == global::System.Net.HttpStatusCode.InternalServerError 
|| StatusCode == global::System.Net.HttpStatusCode.BadRequest 
|| StatusCode == global::System.Net.HttpStatusCode.Unauthorized 
|| StatusCode == global::System.Net.HttpStatusCode.Gone 
)
                {
                    return;
                }
                
                handler(StatusCode);
            }
            
            /// <summary>
            /// Gets the HTTP status code for the response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }            
		}
        
    }
}

#pragma warning restore 1591
#pragma warning restore 1573
