using System;
using System.Collections.Generic;
using System.Security;
using System.Threading.Tasks;
using System.Threading;
using System.Globalization;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System
{
    /// <summary>
    /// Resource class for system-parameters.
    /// </summary>
    public class SystemParametersResource : IResource
    {
		private readonly IWebServiceUtility _WebServiceUtility;
    
        public SystemParametersResource(IWebServiceUtility webServiceUtility)
        {
		    _WebServiceUtility = webServiceUtility;
        }
		
		public class CreateSubscriptionRequestParameters
		{
			public string SubscriptionId { get; set; }

			/// <summary>
			/// Throws ArgumentException before any request is sent when the session has no string
			/// "sessionId" or SubscriptionId is null. The throw happens inside CreateSubscription's
			/// synchronous part, so the caller gets the exception directly rather than as a faulted
			/// task.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string uriPath;
				string uriQueryString;

				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

				string subscriptionId = this.SubscriptionId;
				if (subscriptionId == null) { throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId"); }

				// Each value is escaped on its own so it stays a single path segment. For example,
				// a subscription id "a/b" becomes "a%2Fb" and does not add a path level.
				// InvariantCulture keeps the format independent of the thread culture.
				uriPath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/system-parameters/{1}",
					Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));

				// Always empty for this request, so the URI carries only the path.
				uriQueryString = this.GetQueryString();

				return webServiceUtility.CreateUri(uriPath, uriQueryString);
			}

			private string GetQueryString()
			{
				return String.Empty;
			}

			/// <summary>
			/// Builds a new dictionary on each call. A header is added only when its session
			/// parameter exists as a string, so a missing CSRF token or cookie is left out rather
			/// than sent empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();

				string xCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (xCsrfToken != null) { headerParameters["PELMEDEX-ICWS-CSRF-Token"] = xCsrfToken; }

				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null) { headerParameters["Cookie"] = cookie; }

				return headerParameters;
			}
		}

		/// <summary>
		/// Contains the possible responses to a CreateSubscriptionRequest.
		/// </summary>
		public class CreateSubscriptionResponses
		{
			/// <summary>
			/// Returns whether the HTTP response was a success response as defined by the RFC 2616 HTTP
			/// status code definitions.
			///
			/// Success response in this instance is defined as:
			/// 2xx - Successful
			/// </summary>
			/// <param name="statusCode">The HTTP response code.</param>
			/// <returns>If the response code indicates a success response code.</returns>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				// Compares the numeric code, so values with no named HttpStatusCode member are
				// classified as well. For example, 204 gives true, while 199 and 300 give false.
				var statusCodeNumber = (int)statusCode;

				return statusCodeNumber >= 200 && statusCodeNumber < 300;
			}

			/// <summary>
			/// The automatically generated WWW-Authenticate header value.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Invokes the handler if the response code is HTTP 200. The return object will be null.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}

				handler();
			}

			/// <summary>
			/// The response object. This will be null unless the status code is HTTP 404.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Invokes the handler if the response code is HTTP 404.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound)
				{
					return;
				}

				handler(this.Response404);
			}

			/// <summary>
			/// The response object. This will be null unless the status code is HTTP 500.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Invokes the handler if the response code is HTTP 500.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(this.Response500);
			}

			/// <summary>
			/// The response object. This will be null unless the status code is HTTP 400.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Invokes the handler if the response code is HTTP 400.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}

				handler(this.Response400);
			}

			/// <summary>
			/// The response object. This will be null unless the status code is HTTP 401.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Invokes the handler if the response code is HTTP 401.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}

				handler(this.Response401);
			}

			/// <summary>
			/// The response object. This will be null unless the status code is HTTP 410.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Invokes the handler if the response code is HTTP 410.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}

				handler(this.Response410);
			}

			/// <summary>
			/// Invokes the handler if the response code is one of the success response codes as defined by the HTTP
			/// RFC 2616 status code definitions.
			///
			/// Success response in this instance is defined as:
			/// 2xx - Successful
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Any 2xx counts here, not only 200. A 201 reaches this handler but not
				// PerformIfResponseIs200.
				if (this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Invokes the handler if the response code is one of the fail response codes as defined by the HTTP
			/// RFC 2616 status code definitions.
			///
			/// Success response in this instance is defined as:
			/// 2xx - Successful
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Everything outside 200–299 counts as failure here, including 1xx and 3xx codes.
				if (!this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Invokes the handler if the response is not one of the explicitly listed status codes. The return type may
			/// be null.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Only the six codes the switch handles are excluded. Other codes reach the
				// handler, including a 2xx other than 200 such as 201.
				if (this.StatusCode == global::System.Net.HttpStatusCode.OK ||
					this.StatusCode == global::System.Net.HttpStatusCode.NotFound ||
					this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
					this.StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
					this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
					this.StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}

				handler(this.StatusCode);
			}

			/// <summary>
			/// The HTTP status code for the response.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}

    	/// <summary>
    	/// Executes the HTTP CreateSubscription method.
    	/// </summary>
		public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request)
		{
            // Both arguments are checked before any request is built, so a null argument never
            // causes a network call.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

			if (request == null) 
            {
                throw new ArgumentNullException("request"); 
            }

		
			int statusCode = -1;
			
            try
            {
                // Created before the call so the continuation can fill it in. The StatusCode is
                // always set for a completed call, even when no body is read.
                var response = new CreateSubscriptionResponses();
				
				var uri = requestParameters.GetUri(this._WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(this._WebServiceUtility);
				// PUT with the subscription serialized as JSON in the request body.
				var callTask = this._WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);
				
				// The continuation runs on the default scheduler with no cancellation, so it never
				// resumes on a captured UI or synchronization context. ExecuteSynchronously lets
				// it run inline on the thread that completed the call.
				return callTask.ContinueWith((t) =>
				{
					// Rethrowing the antecedent's exception makes the returned task fault with a
					// wrapped AggregateException instead of hiding the failure.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
				
					var webServiceResponse = t.Result;
					// The response is disposed when this block ends, so its body and headers must
					// be read inside it. Later access through the returned object uses only the
					// copied values.
					using (IWebServiceResponse __webServiceResponse = webServiceResponse)
					{
						response.StatusCode = webServiceResponse.StatusCode;
				
						statusCode = (int)webServiceResponse.StatusCode;
						switch (statusCode)
						{	
							case 404:
								{	
									// Response content
									var __responseContent = __webServiceResponse.ReadResponseAsString();
									// A null body returns early with StatusCode set and
									// Response404 left null, so a handler for 404 must accept
									// null.
									if (__responseContent == null) { return response; }
									var __deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(__responseContent);
								
									response.Response404 = __deserializedContent;
								}
								return response;
                            case 500:
								{	
									// Response content
									var __responseContent = __webServiceResponse.ReadResponseAsString();
									if (__responseContent == null) { return response; }
									var __deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(__responseContent);
								
									response.Response500 = __deserializedContent;
								}
								return response;
							case 400:
								{	
									// Response content
									var __responseContent = __webServiceResponse.ReadResponseAsString();
									if (__responseContent == null) { return response; }
									var __deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(__responseContent);
								
									response.Response400 = __deserializedContent;
								}
								return response;
							// The header is read before the body so it is kept even when the early
							// return below leaves Response401 null.
							case 401:
								{	
									// Headers
									var WWW_Authenticate = __webServiceResponse.GetHeader("WWW-Authenticate");
									
									response.WWW_Authenticate = WWW_Authenticate;
	
									// Response content
									var __responseContent = __webServiceResponse.ReadResponseAsString();
									if (__responseContent == null) { return response; }
									var __deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(__responseContent);
								
									response.Response401 = __deserializedContent;
								}
								return response;
							case 410:
								{	
									// Response content
									var __responseContent = __webServiceResponse.ReadResponseAsString();
									if (__responseContent == null) { return response; }
									var __deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(__responseContent);
								
									response.Response410 = __deserializedContent;
								}
								return response;
							// Codes with no case, including 200, return only StatusCode, and the
							// body is never read.
							default:
							    return response;
						}// switch status code	
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
		}
		
		public class DeleteSubscriptionRequestParameters
		{
			public string SubscriptionId { get; set; }

			/// <summary>
			/// Same rules as the create request: a missing "sessionId" or a null SubscriptionId
			/// throws before anything is sent, and both path parts are escaped separately.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string uriPath;
				string uriQueryString;

				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

				string subscriptionId = this.SubscriptionId;
				if (subscriptionId == null) { throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId"); }

				uriPath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/system-parameters/{1}",
					Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));

				uriQueryString = this.GetQueryString();

				return webServiceUtility.CreateUri(uriPath, uriQueryString);
			}

			private string GetQueryString()
			{
				return String.Empty;
			}

			/// <summary>
			/// Uses the same conditional headers as the create request. An absent token or cookie
			/// is omitted, not sent empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();

				string xCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (xCsrfToken != null) { headerParameters["PELMEDEX-ICWS-CSRF-Token"] = xCsrfToken; }

				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null) { headerParameters["Cookie"] = cookie; }

				return headerParameters;
			}
		}

		/// <summary>
		/// Contains the possible responses to a DeleteSubscriptionRequest.
		/// </summary>
		public class DeleteSubscriptionResponses
		{
			/// <summary>
			/// Returns whether the HTTP response was a success response as defined by the RFC 2616 HTTP
			/// status code definitions.
			///
			/// Success response in this instance is defined as:
			/// 2xx - Successful
			/// </summary>
			/// <param name="statusCode">The HTTP response code.</param>
			/// <returns>If the response code indicates a success response code.</returns>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var statusCodeNumber = (int)statusCode;

				// 204, the expected success for delete, falls inside this range.
				return statusCodeNumber >= 200 && statusCodeNumber < 300;
			}

			/// <summary>
			/// The automatically generated WWW-Authenticate header value.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Invokes the handler if the response code is HTTP 204. The return object will be null.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent)
				{
					return;
				}

				handler();
			}

			/// <summary>
			/// The response object. This will be null unless the status code is HTTP 404.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Invokes the handler if the response code is HTTP 404.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound)
				{
					return;
				}

				handler(this.Response404);
			}

			/// <summary>
			/// The response object. This will be null unless the status code is HTTP 500.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Invokes the handler if the response code is HTTP 500.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(this.Response500);
			}

			/// <summary>
			/// The response object. This will be null unless the status code is HTTP 400.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Invokes the handler if the response code is HTTP 400.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}

				handler(this.Response400);
			}

			/// <summary>
			/// The response object. This will be null unless the status code is HTTP 401.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Invokes the handler if the response code is HTTP 401.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}

				handler(this.Response401);
			}

			/// <summary>
			/// The response object. This will be null unless the status code is HTTP 410.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Invokes the handler if the response code is HTTP 410.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}

				handler(this.Response410);
			}

			/// <summary>
			/// Invokes the handler if the response code is one of the success response codes as defined by the HTTP
			/// RFC 2616 status code definitions.
			///
			/// Success response in this instance is defined as:
			/// 2xx - Successful
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Invokes the handler if the response code is one of the fail response codes as defined by the HTTP
			/// RFC 2616 status code definitions.
			///
			/// Success response in this instance is defined as:
			/// 2xx - Successful
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Invokes the handler if the response is not one of the explicitly listed status codes. The return type may
			/// be null.
			/// </summary>
			/// <param name="handler">The handler.</param>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// 204 replaces 200 as the listed success code here, so a 200 from delete goes to
				// the default handler.
				if (this.StatusCode == global::System.Net.HttpStatusCode.NoContent ||
					this.StatusCode == global::System.Net.HttpStatusCode.NotFound ||
					this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError ||
					this.StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
					this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
					this.StatusCode == global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}

				handler(this.StatusCode);
			}

			/// <summary>
			/// The HTTP status code for the response.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}

    	/// <summary>
    	/// Executes the HTTP DeleteSubscription method.
    	/// </summary>
		public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
		{
            // Checked before building the request, so a null argument never reaches the server.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

		
			int statusCode = -1;
			
            try
            {
                var response = new DeleteSubscriptionResponses();
				
				var uri = requestParameters.GetUri(this._WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(this._WebServiceUtility);
				// DELETE sends no body, so the content argument is null.
				var callTask = this._WebServiceUtility.CallAsync(uri, "DELETE", null, headers);
				
				// Runs on the default scheduler with no cancellation and may run inline on the
				// completing thread, as in CreateSubscription.
				return callTask.ContinueWith((t) =>
				{
					// A failed call faults the returned task with the original exception wrapped.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
				
					var webServiceResponse = t.Result;
					// The body and headers are read only inside this block, because the response
					// is disposed when it ends.
					using (IWebServiceResponse __webServiceResponse = webServiceResponse)
					{
						response.StatusCode = webServiceResponse.StatusCode;
				
						statusCode = (int)webServiceResponse.StatusCode;
						switch (statusCode)
						{	
							case 404:
								{	
									// Response content
									var __responseContent = __webServiceResponse.ReadResponseAsString();
									// With an empty body the result keeps only its StatusCode, and
									// Response404 remains null.
									if (__responseContent == null) { return response; }
									var __deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(__responseContent);
								
									response.Response404 = __deserializedContent;
								}
								return response;
                            case 500:
								{	
									// Response content
									var __responseContent = __webServiceResponse.ReadResponseAsString();
									if (__responseContent == null) { return response; }
									var __deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(__responseContent);
								
									response.Response500 = __deserializedContent;
								}
								return response;
							case 400:
								{	
									// Response content
									var __responseContent = __webServiceResponse.ReadResponseAsString();
									if (__responseContent == null) { return response; }
									var __deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(__responseContent);
								
									response.Response400 = __deserializedContent;
								}
								return response;
							// The WWW-Authenticate header is captured before the body check, so it
							// survives a null body.
							case 401:
								{	
									// Headers
									var WWW_Authenticate = __webServiceResponse.GetHeader("WWW-Authenticate");
									
									response.WWW_Authenticate = WWW_Authenticate;
	
									// Response content
									var __responseContent = __webServiceResponse.ReadResponseAsString();
									if (__responseContent == null) { return response; }
									var __deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(__responseContent);
								
									response.Response401 = __deserializedContent;
								}
								return response;
							case 410:
								{	
									// Response content
									var __responseContent = __webServiceResponse.ReadResponseAsString();
									if (__responseContent == null) { return response; }
									var __deserializedContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(__responseContent);
								
									response.Response410 = __deserializedContent;
								}
								return response;
							// This covers 204 and any other code the switch does not handle. No
							// content is read for them.
							default:
							    return response;
						}// switch status code	
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
		}
    }
}
