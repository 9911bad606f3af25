/*
 * Wraps three HTTP calls on agent-assistance requests: one creates a request for an interaction
 * with a POST, one completes or cancels a request with a DELETE, and one sends a message for a
 * request with a POST. The last two are addressed by assistance id. Each call follows the same
 * path. A nested parameters class builds the escaped URI and the header set from session values
 * held by the shared web-service utility. The utility then runs the call, and a continuation
 * records the status code and, for the codes it lists, turns the JSON body into contract objects
 * on a nested responses object. Callers pick outcomes from that object through its Perform
 * methods, each of which checks the stored status code by itself.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Interactions.Assistance;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
	/// <summary>
	/// Interactions: agent-assistance
	/// </summary>
    public class AgentAssistanceResource : IResource
    {
        /// <summary>
        /// Shared by all three calls: it is the source of the session values read by every
        /// parameters class and the executor of every request.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Create an instance of AgentAssistanceResource.
        /// </summary>
        /// <param name="webServiceUtility">Utility for making calls to a web service.</param>
        public AgentAssistanceResource(IWebServiceUtility webServiceUtility)
        {
            // Stored as given; nothing is called on it until one of the call methods runs.
            _WebServiceUtility = webServiceUtility;
        }

		/// <summary>
		/// Parameters for <see cref="AgentAssistanceResource.RequestAssistance"/>.
		/// </summary>
		public class RequestAssistanceRequestParameters
		{
			/// <summary>
			/// The icwsId for the interaction to request assistance for.
			/// </summary>
			/// <remarks>Required</remarks>
		    public string InteractionId { get; set; }

		    /// <summary>
		    /// Builds the request URI from the session id and InteractionId. Both are required and
		    /// checked in that order, so when both are missing the error names sessionId. Either
		    /// ArgumentException leaves RequestAssistance synchronously, before any request is
		    /// sent.
		    /// </summary>
		    internal Uri GetUri(IWebServiceUtility webServiceUtility)
		    {
		        // The 'as string' cast turns a missing value and a non-string value into null
		        // alike, so both raise the same exception below.
		        string sessionIdValue = (webServiceUtility.GetSessionParameter("sessionId") as string);
		        if (sessionIdValue == null) 
		            throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				string pathInteractionIdValue = InteractionId;
		        if (pathInteractionIdValue == null) 
		            throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
			    // Each segment is percent-encoded on its own, so an id holding reserved characters
			    // stays one segment. For example, an InteractionId of "12/3" becomes "12%2F3",
			    // giving .../interactions/12%2F3/agent-assistance.
			    var uriPath = String.Format(CultureInfo.InvariantCulture, @"/icws/{0}/interactions/{1}/agent-assistance", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(pathInteractionIdValue));
				return webServiceUtility.CreateUri(uriPath, GetQueryString());
		    }

			/// <summary>
			/// This call has no query parameters, so the URI is created with an empty query string.
			/// </summary>
			private string GetQueryString()
			{
				return String.Empty;
			}

		    /// <summary>
		    /// Collects the optional headers. The CSRF token and the cookie are copied from the
		    /// session only when stored as strings; a missing one is left out instead of raising,
		    /// unlike sessionId in GetUri. A new dictionary is built on every call, so the caller
		    /// owns it.
		    /// </summary>
		    internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
		    {
                 var headerParameters = new Dictionary<string, object>();
                var headerIcwsCsrfTokenValue = (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string);
                if (headerIcwsCsrfTokenValue != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerIcwsCsrfTokenValue;
                var headerCookieValue = (webServiceUtility.GetSessionParameter("Cookie") as string);
                if (headerCookieValue != null)
                    headerParameters["Cookie"] = headerCookieValue;

                return headerParameters;
		    }
		}

		/// <summary>
		/// Responses for <see cref="AgentAssistanceResource.RequestAssistance"/>.
		/// </summary>
		public class RequestAssistanceResponses
		{
			/// <summary>
			/// WWW-Authenticate header in the response.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			
			/// <summary>
			/// Filled only by the RequestAssistance continuation, when the status is 201 and the
			/// body reads as non-null; otherwise it stays null and the 201 handler receives null.
			/// </summary>
			internal RequestAssistanceResponseDataContract Response201 { get; set; }
			/// <summary>
			/// Handler for response status code 201.
			/// </summary>
			public void PerformIfResponseIs201(Action<RequestAssistanceResponseDataContract> handler)
			{
				// Each Perform method tests only the stored StatusCode, so several can fire for
				// one response. A 201 triggers both this handler and PerformOnSuccessResponse.
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Created) return;
				
				handler(Response201);
			}
			/// <summary>
			/// Set only for a 404 whose body came back non-null; each Response field stays null
			/// unless its own status arrived.
			/// </summary>
			internal ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// Handler for response status code 404.
			/// </summary>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.NotFound) return;
				
				handler(Response404);
			}
			internal ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Handler for response status code 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.BadRequest) return;
				
				handler(Response400);
			}
			/// <summary>
			/// For a 401 the continuation also records WWW-Authenticate on this same object, so the
			/// handler can read that header alongside the error body.
			/// </summary>
			internal ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Handler for response status code 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Unauthorized) return;
				
				handler(Response401);
			}
			internal ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Handler for response status code 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Gone) return;
				
				handler(Response410);
			}
			internal ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Handler for response status code 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.InternalServerError) return;
				
				handler(Response500);
			}

			/// <summary>
			/// Treats the whole 2xx range as success: 201 and 204 pass (200 &lt;= 204 &lt; 300),
			/// while 300 and 404 do not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int result = (int) statusCode;
				return (200 <= result && result < 300);
			}
			/// <summary>
			/// Handler for successful default response.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (IsSuccessStatusCode(StatusCode))
				    handler(StatusCode);
			}
			/// <summary>
			/// Handler for unsuccessful default response.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				// Any status outside 200 to 299 counts as failure, including 3xx and codes the
				// switch does not list, such as 409.
				if (!IsSuccessStatusCode(StatusCode)) 
					handler(StatusCode);
			}
			/// <summary>
			/// Handler for unhandled default response.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				// Lists the codes that have their own PerformIfResponseIs method. If a case or
				// method is added, this list must change with it, or PerformDefault will fire for
				// a code already handled or skip one that is not.
				var handledCodes = new[]
				{
					201,
					404,
					400,
					401,
					410,
					500,
				};
				// Example: 409 is not listed, so the handler runs with 409; a 404 returns here
				// without calling it.
				if (handledCodes.Contains((int) StatusCode)) return;

				handler(StatusCode);
			}
			/// <summary>
			/// The response code.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Create an agent assistance request for an interaction.
		/// </summary>
		/// <param name="requestParameters">Request Parameters bundled together</param>
		/// <returns>Responses</returns>
		public Task<RequestAssistanceResponses> RequestAssistance(RequestAssistanceRequestParameters requestParameters,AssistanceRequestParametersDataContract request)
		{
            // Both arguments are checked first, so a null throws ArgumentNullException directly
            // from this call rather than through the returned task.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
			if (ReferenceEquals(request, null)) throw new ArgumentNullException("request");

		    // Integer copy of the status used as the switch value; -1 only marks that no response
		    // has been read yet.
		    var statusCode = -1;
            try
            {
                // One result object per call; the continuation captures it and fills it in.
                var result = new RequestAssistanceResponses();

    		    // The URI and headers are built before the request, so a missing sessionId or
    		    // InteractionId throws here synchronously and no call is made.
    		    var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

		        // The request body is serialized to JSON here, on the calling thread, before
		        // CallAsync starts.
		        var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
                // ExecuteSynchronously runs the continuation on the thread that completes the
                // call. TaskScheduler.Default keeps it off any captured synchronization context,
                // and CancellationToken.None means the continuation itself cannot be cancelled.
                return task.ContinueWith(t =>
		        {
		            // Rethrowing inside the continuation faults the returned task. The caller then
		            // sees an AggregateException wrapping the original AggregateException, so the
		            // real error is one level deeper. A cancelled call is not faulted and instead
		            // throws from t.Result below.
		            if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
		            var responseValue = t.Result;

					// The response is disposed when this block ends, so the body and headers must
					// be read inside it; result keeps only the parsed contracts and strings.
					using (responseValue)
                    {
							result.StatusCode = responseValue.StatusCode;
							statusCode = (int)responseValue.StatusCode;
							// Only the listed codes get a parsed body; any other code, success or
							// failure, returns result with just StatusCode set.
							switch (statusCode)
							{
								case 201:		        
                // If the body reads as null, the case breaks and result is returned with
                // StatusCode 201 but Response201 null, so the 201 handler is called with null.
                var jsonResponse201 = responseValue.ReadResponseAsString();
                if (jsonResponse201 != null)
                {
                    var response = RequestAssistanceResponseDataContract.CreateFromJson(jsonResponse201);
                    result.Response201 = response;
                    return result;
                }
        						break;
								case 404:		        
                var jsonResponse404 = responseValue.ReadResponseAsString();
                if (jsonResponse404 != null)
                {
                    var response = ErrorDataContract.CreateFromJson(jsonResponse404);
                    result.Response404 = response;
                    return result;
                }
        						break;
								case 400:		        
                var jsonResponse400 = responseValue.ReadResponseAsString();
                if (jsonResponse400 != null)
                {
                    var response = ErrorDataContract.CreateFromJson(jsonResponse400);
                    result.Response400 = response;
                    return result;
                }
        						break;
								case 401:		        
                // The header is read before the body, so it is recorded even when the body turns
                // out null.
                result.WWW_Authenticate = responseValue.GetHeader("WWW-Authenticate");
                var jsonResponse401 = responseValue.ReadResponseAsString();
                if (jsonResponse401 != null)
                {
                    var response = ErrorDataContract.CreateFromJson(jsonResponse401);
                    result.Response401 = response;
                    return result;
                }
        						break;
								case 410:		        
                var jsonResponse410 = responseValue.ReadResponseAsString();
                if (jsonResponse410 != null)
                {
                    var response = ErrorDataContract.CreateFromJson(jsonResponse410);
                    result.Response410 = response;
                    return result;
                }
        						break;
								case 500:		        
                var jsonResponse500 = responseValue.ReadResponseAsString();
                if (jsonResponse500 != null)
                {
                    var response = ErrorDataContract.CreateFromJson(jsonResponse500);
                    result.Response500 = response;
                    return result;
                }
        						break;
							}
							// Reached for codes the switch does not list and for listed codes
							// whose body was null.
							return result;
					}
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
		}

		/// <summary>
		/// Parameters for <see cref="AgentAssistanceResource.CompleteAssistanceRequest"/>.
		/// </summary>
		public class CompleteAssistanceRequestRequestParameters
		{
			/// <summary>
			/// The icwsId of the assistance request to complete.
			/// </summary>
			/// <remarks>Required</remarks>
		    public string AssistanceId { get; set; }

		    /// <summary>
		    /// Follows the same required-value rules as the RequestAssistance parameters, but the
		    /// path is keyed by AssistanceId and has no interaction segment.
		    /// </summary>
		    internal Uri GetUri(IWebServiceUtility webServiceUtility)
		    {
		        string sessionIdValue = (webServiceUtility.GetSessionParameter("sessionId") as string);
		        if (sessionIdValue == null) 
		            throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				string pathAssistanceIdValue = AssistanceId;
		        if (pathAssistanceIdValue == null) 
		            throw new ArgumentException("Value for required parameter 'assistanceId' was missing or of the wrong type.", "assistanceId");
			    // Example: session "s1" and AssistanceId "a 1" give
			    // .../s1/interactions/agent-assistance/a%201.
			    var uriPath = String.Format(CultureInfo.InvariantCulture, @"/icws/{0}/interactions/agent-assistance/{1}", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(pathAssistanceIdValue));
				return webServiceUtility.CreateUri(uriPath, GetQueryString());
		    }

			private string GetQueryString()
			{
				return String.Empty;
			}

		    /// <summary>
		    /// Builds the same optional CSRF-token and cookie headers as the other parameters
		    /// classes. Each class has its own copy, so a change to header handling must be made in
		    /// all three.
		    /// </summary>
		    internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
		    {
                 var headerParameters = new Dictionary<string, object>();
                var headerIcwsCsrfTokenValue = (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string);
                if (headerIcwsCsrfTokenValue != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerIcwsCsrfTokenValue;
                var headerCookieValue = (webServiceUtility.GetSessionParameter("Cookie") as string);
                if (headerCookieValue != null)
                    headerParameters["Cookie"] = headerCookieValue;

                return headerParameters;
		    }
		}

		/// <summary>
		/// Responses for <see cref="AgentAssistanceResource.CompleteAssistanceRequest"/>.
		/// </summary>
		public class CompleteAssistanceRequestResponses
		{
			/// <summary>
			/// WWW-Authenticate header in the response.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			
			/// <summary>
			/// Handler for response status code 204.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				// A 204 carries no body, so this handler takes no argument and no response field
				// exists for it.
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.NoContent) return;
				
				handler();
			}
			internal ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Handler for response status code 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.BadRequest) return;
				
				handler(Response400);
			}
			internal ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Handler for response status code 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Unauthorized) return;
				
				handler(Response401);
			}
			internal ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Handler for response status code 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Gone) return;
				
				handler(Response410);
			}
			internal ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Handler for response status code 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.InternalServerError) return;
				
				handler(Response500);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int result = (int) statusCode;
				return (200 <= result && result < 300);
			}
			/// <summary>
			/// Handler for successful default response.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (IsSuccessStatusCode(StatusCode))
				    handler(StatusCode);
			}
			/// <summary>
			/// Handler for unsuccessful default response.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (!IsSuccessStatusCode(StatusCode)) 
					handler(StatusCode);
			}
			/// <summary>
			/// Handler for unhandled default response.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				// 204 is listed, so a successful completion never reaches the default handler;
				// another 2xx code such as 200 would reach it.
				var handledCodes = new[]
				{
					204,
					400,
					401,
					410,
					500,
				};
				if (handledCodes.Contains((int) StatusCode)) return;

				handler(StatusCode);
			}
			/// <summary>
			/// The response code.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Complete or cancel an agent assistance request.
		/// </summary>
		/// <param name="requestParameters">Request Parameters bundled together</param>
		/// <returns>Responses</returns>
		public Task<CompleteAssistanceRequestResponses> CompleteAssistanceRequest(CompleteAssistanceRequestRequestParameters requestParameters)
		{
            // Only the parameters are checked, because this call sends no body.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

		    var statusCode = -1;
            try
            {
                var result = new CompleteAssistanceRequestResponses();

    		    var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

		        // Sends a DELETE with a null body. The URI and header rules match the two POST
		        // calls.
		        var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                return task.ContinueWith(t =>
		        {
		            if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
		            var responseValue = t.Result;

					using (responseValue)
                    {
							result.StatusCode = responseValue.StatusCode;
							statusCode = (int)responseValue.StatusCode;
							// There is no case for 204. It goes to the final return with only
							// StatusCode set, which is all PerformIfResponseIs204 needs.
							switch (statusCode)
							{
								case 400:		        
                var jsonResponse400 = responseValue.ReadResponseAsString();
                if (jsonResponse400 != null)
                {
                    var response = ErrorDataContract.CreateFromJson(jsonResponse400);
                    result.Response400 = response;
                    return result;
                }
        						break;
								case 401:		        
                result.WWW_Authenticate = responseValue.GetHeader("WWW-Authenticate");
                var jsonResponse401 = responseValue.ReadResponseAsString();
                if (jsonResponse401 != null)
                {
                    var response = ErrorDataContract.CreateFromJson(jsonResponse401);
                    result.Response401 = response;
                    return result;
                }
        						break;
								case 410:		        
                var jsonResponse410 = responseValue.ReadResponseAsString();
                if (jsonResponse410 != null)
                {
                    var response = ErrorDataContract.CreateFromJson(jsonResponse410);
                    result.Response410 = response;
                    return result;
                }
        						break;
								case 500:		        
                var jsonResponse500 = responseValue.ReadResponseAsString();
                if (jsonResponse500 != null)
                {
                    var response = ErrorDataContract.CreateFromJson(jsonResponse500);
                    result.Response500 = response;
                    return result;
                }
        						break;
							}
							return result;
					}
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
		}

		/// <summary>
		/// Parameters for <see cref="AgentAssistanceResource.SendAgentAssistanceRequestMessage"/>.
		/// </summary>
		public class SendAgentAssistanceRequestMessageRequestParameters
		{
			/// <summary>
			/// The icwsId of the agent assistance request to send a message for.
			/// </summary>
			/// <remarks>Required</remarks>
		    public string AssistanceId { get; set; }

		    /// <summary>
		    /// Builds the same path as CompleteAssistanceRequest. The two calls differ only in
		    /// method and body: a POST with a body here, a DELETE without one there.
		    /// </summary>
		    internal Uri GetUri(IWebServiceUtility webServiceUtility)
		    {
		        string sessionIdValue = (webServiceUtility.GetSessionParameter("sessionId") as string);
		        if (sessionIdValue == null) 
		            throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				string pathAssistanceIdValue = AssistanceId;
		        if (pathAssistanceIdValue == null) 
		            throw new ArgumentException("Value for required parameter 'assistanceId' was missing or of the wrong type.", "assistanceId");
			    var uriPath = String.Format(CultureInfo.InvariantCulture, @"/icws/{0}/interactions/agent-assistance/{1}", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(pathAssistanceIdValue));
				return webServiceUtility.CreateUri(uriPath, GetQueryString());
		    }

			private string GetQueryString()
			{
				return String.Empty;
			}

		    internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
		    {
                 var headerParameters = new Dictionary<string, object>();
                var headerIcwsCsrfTokenValue = (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string);
                if (headerIcwsCsrfTokenValue != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerIcwsCsrfTokenValue;
                var headerCookieValue = (webServiceUtility.GetSessionParameter("Cookie") as string);
                if (headerCookieValue != null)
                    headerParameters["Cookie"] = headerCookieValue;

                return headerParameters;
		    }
		}

		/// <summary>
		/// Responses for <see cref="AgentAssistanceResource.SendAgentAssistanceRequestMessage"/>.
		/// </summary>
		public class SendAgentAssistanceRequestMessageResponses
		{
			/// <summary>
			/// WWW-Authenticate header in the response.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			
			/// <summary>
			/// Handler for response status code 204.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				// Fires on a bare 204, the same as in the completion responses, since this
				// endpoint also returns no body on success.
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.NoContent) return;
				
				handler();
			}
			internal ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// Handler for response status code 400.
			/// </summary>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.BadRequest) return;
				
				handler(Response400);
			}
			internal ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// Handler for response status code 401.
			/// </summary>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Unauthorized) return;
				
				handler(Response401);
			}
			internal ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// Handler for response status code 410.
			/// </summary>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.Gone) return;
				
				handler(Response410);
			}
			internal ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// Handler for response status code 500.
			/// </summary>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != HttpStatusCode.InternalServerError) return;
				
				handler(Response500);
			}

			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int result = (int) statusCode;
				return (200 <= result && result < 300);
			}
			/// <summary>
			/// Handler for successful default response.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (IsSuccessStatusCode(StatusCode))
				    handler(StatusCode);
			}
			/// <summary>
			/// Handler for unsuccessful default response.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				if (!IsSuccessStatusCode(StatusCode)) 
					handler(StatusCode);
			}
			/// <summary>
			/// Handler for unhandled default response.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null) return;

				// Mirrors the completion call's list exactly, because the continuation below
				// handles the same set of codes.
				var handledCodes = new[]
				{
					204,
					400,
					401,
					410,
					500,
				};
				if (handledCodes.Contains((int) StatusCode)) return;

				handler(StatusCode);
			}
			/// <summary>
			/// The response code.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}

		/// <summary>
		/// Send a message for an agent assistance request.
		/// </summary>
		/// <param name="requestParameters">Request Parameters bundled together</param>
		/// <returns>Responses</returns>
		public Task<SendAgentAssistanceRequestMessageResponses> SendAgentAssistanceRequestMessage(SendAgentAssistanceRequestMessageRequestParameters requestParameters,AssistanceRequestParametersDataContract request)
		{
            // The body uses the same contract type as RequestAssistance and must not be null.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
			if (ReferenceEquals(request, null)) throw new ArgumentNullException("request");

		    var statusCode = -1;
            try
            {
                var result = new SendAgentAssistanceRequestMessageResponses();

    		    var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

		        // POSTs the serialized request to the assistance path. The continuation below
		        // parses error bodies only for 400, 401, 410 and 500, as in
		        // CompleteAssistanceRequest.
		        var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
                return task.ContinueWith(t =>
		        {
		            // A fault is rethrown here too, so the returned task faults instead of
		            // yielding a responses object.
		            if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
		            var responseValue = t.Result;

					using (responseValue)
                    {
							result.StatusCode = responseValue.StatusCode;
							statusCode = (int)responseValue.StatusCode;
							switch (statusCode)
							{
								case 400:		        
                var jsonResponse400 = responseValue.ReadResponseAsString();
                if (jsonResponse400 != null)
                {
                    var response = ErrorDataContract.CreateFromJson(jsonResponse400);
                    result.Response400 = response;
                    return result;
                }
        						break;
								case 401:		        
                result.WWW_Authenticate = responseValue.GetHeader("WWW-Authenticate");
                var jsonResponse401 = responseValue.ReadResponseAsString();
                if (jsonResponse401 != null)
                {
                    var response = ErrorDataContract.CreateFromJson(jsonResponse401);
                    result.Response401 = response;
                    return result;
                }
        						break;
								case 410:		        
                var jsonResponse410 = responseValue.ReadResponseAsString();
                if (jsonResponse410 != null)
                {
                    var response = ErrorDataContract.CreateFromJson(jsonResponse410);
                    result.Response410 = response;
                    return result;
                }
        						break;
								case 500:		        
                var jsonResponse500 = responseValue.ReadResponseAsString();
                if (jsonResponse500 != null)
                {
                    var response = ErrorDataContract.CreateFromJson(jsonResponse500);
                    result.Response500 = response;
                    return result;
                }
        						break;
							}
							// A 204 arrives here with no parsed body, like any code the switch
							// does not list.
							return result;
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
