using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Security
{
    /// <summary>
    ///     Represents service operations that apply to user passwords and password storage methods.
    /// </summary>
    public class PasswordResource : IResource 
    {
		/// <summary>
		///     The _web service utility.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		///     Initializes a new instance of the <see cref = "PasswordResource" /> class.
		/// </summary>
		/// <param name = "webServiceUtility">The web service utility.</param>
		public PasswordResource(IWebServiceUtility webServiceUtility)
		{
			// The utility is not checked for null here; a null value fails only when SetPassword
			// builds the URI.
			_WebServiceUtility = webServiceUtility;
		}
		#region Method: SetPassword

		/// <summary>
		///     POST: Set the users external password. This action is only valid if the external authentication mode is password
		///     based (requires user manager).
		/// </summary>
		/// <remarks>
		///     A new password is required. After a successful operation the web application must set the PELMEDEX-ICWS-CSRF-Token
		///     and Cookie properties in the session.
		/// </remarks>
		public  Task<SetPasswordResponses> SetPassword(SetPasswordRequestParameters requestParameters, PasswordDataContract request)
		{
			// Both arguments are checked before any session lookup or network call, so a null
			// argument never sends a request.
			if (requestParameters == null) 
			{
				throw new ArgumentNullException("requestParameters");
			}
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

			// Set from inside the continuation and read nowhere else; stays -1 until a response
			// arrives.
			var statusCode = -1;

			try
			{
				// Created before the call and captured by the continuation, so the same instance
				// is filled in and returned to the caller.
				var responses = new SetPasswordResponses();

				// Throws ArgumentException synchronously, before any request, when the session
				// holds no string "sessionId".
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The JSON body is serialized here, on the caller's thread, before the request
				// starts.
				var responseTask = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

				// ExecuteSynchronously on the default scheduler lets the mapping run on the thread
				// that completed the call, not the caller's synchronization context.
				return responseTask.ContinueWith(t => 
				{	
					// Make sure there isn't something wrong with the task
					if (t.IsFaulted) 
					{
						// Rethrowing the AggregateException faults the returned task, so the
						// caller sees the original failure wrapped once more.
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					// Disposing the response here means every body must be read inside this block;
					// handlers run later only see copied values.
					using (var response = t.Result) 
					{
						responses.StatusCode = response.StatusCode;
						// StatusCode is set before any body is read, so even when body parsing
						// throws the status has already been recorded on responses.
						statusCode = (int)response.StatusCode;

						switch (statusCode)
						{
							case 400:
								{
									// A null body leaves Response400 null and falls through to the
									// common return with only StatusCode set.
									var responseData = response.ReadResponseAsString();

									if (responseData != null) 
									{
										var typedBody =ErrorDataContract.CreateFromJson(responseData);
										responses.Response400 = typedBody;
										return responses;
									}
								}
								break;
							case 401:
								{
									// The challenge header is captured before the body so it is
									// kept even when the body is null.
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								
									var responseData = response.ReadResponseAsString();

									if (responseData != null) 
									{
										var typedBody =ErrorDataContract.CreateFromJson(responseData);
										responses.Response401 = typedBody;
										return responses;
									}
								}
								break;
							case 410:
								{
									var responseData = response.ReadResponseAsString();

									if (responseData != null) 
									{
										var typedBody =ErrorDataContract.CreateFromJson(responseData);
										responses.Response410 = typedBody;
										return responses;
									}
								}
								break;
							case 500:
								{
									var responseData = response.ReadResponseAsString();

									if (responseData != null) 
									{
										var typedBody =ErrorDataContract.CreateFromJson(responseData);
										responses.Response500 = typedBody;
										return responses;
									}
								}
								break;
						}
						// Statuses without a case, including 204 and any other code, return with
						// only StatusCode (and possibly nothing else) set.
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				// Only synchronous failures (null session id, serialization, starting the call)
				// reach here; failures after the call starts surface through the task.
				throw;
			}
		}
		

		/// <summary>
		/// Represents the parameters that can be sent to the service operation.
		/// </summary>
		/// <remarks>
		/// Any parameters that don't have values assigned will be excluded from the request.
		/// </remarks>
		public class SetPasswordRequestParameters
		{
			/// <summary>
			/// Requires a string "sessionId" in the session; any other type counts as missing.
			/// </summary>
			internal  Uri GetUri(IWebServiceUtility webServiceUtility)
			{
			   var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
			   if (sessionId == null)
			   {
				  throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
			   }
			   // The session id is escaped as one path segment, so a value such as "a/b" becomes
			   // "a%2Fb" instead of adding a segment.
			   var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/security/password", Uri.EscapeDataString(sessionId));

			   return webServiceUtility.CreateUri(path, GetQueryString());
			}

			string GetQueryString() 
			{
				// The operation has no query parameters, so the query string is always empty.
				return String.Empty;
			}

			/// <summary>
			/// Each header is sent only when the session holds it as a string; absent values are
			/// omitted rather than sent empty.
			/// </summary>
			internal  IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
			   var result = new Dictionary<string, object>();

			   var pelmedex_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
			   if (pelmedex_ICWS_CSRF_Token != null) 
			   {
				 result["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_Token;
			   }

			   var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
			   if (cookie != null) 
			   {
				 result["Cookie"] = cookie;
			   }

			   return result;
			}
		}

		/// <summary>
			///     Represents a collection of response types. Each type can be handled in its own unique way.
			/// </summary>
			/// <remarks>
			///     The specific behavior for handling a response may be preformed by implementing a handler's signature.
			/// </remarks>		
			public class SetPasswordResponses
			{
				/// <summary>
				///	    Gets the value of the "WWW-Authenticate" header.
				/// </summary>
				public string WWW_Authenticate {get; internal set;}
					

				/// <summary>
				///     Handles responses with status code 204.
				/// </summary>
				/// <param name="handler">
				///     The handler instance that will be invoked when the response matches the status code indicated in the handler's
				///     signature.
				///     A handler is an instance of Action{&lt;ResponseType&gt;}, where ResponseType matches the data contract defined within the
				///     service's schema, if any.										 
				/// </param>
				/// <remarks>		 
				///     With the exception of the DEFAULT response, only one handler will be invoked based on the response's status
				///     code.
				/// </remarks>
				public void PerformIfResponseIs204(Action handler)
				{
			 		// A null handler is ignored rather than treated as an error, as in every
			 		// Perform method here.
			 		if (handler == null) {
						return;
					}
					// If the status code doesn't match, exit
					if (StatusCode != global::System.Net.HttpStatusCode.NoContent) { 
						return;
					}
								
					handler();
				}
				
								/// <summary>
								///     Gets or sets the typed response data for the response matching the specified status code (400).
								/// </summary>
								internal  ErrorDataContract Response400 { get; set; }
													/// <summary>
				///     Handles responses with status code 400.
				/// </summary>
				/// <param name="handler">
				///     The handler instance that will be invoked when the response matches the status code indicated in the handler's
				///     signature.
				///     A handler is an instance of Action{&lt;ResponseType&gt;}, where ResponseType matches the data contract defined within the
				///     service's schema, if any.										 
				/// </param>
				/// <remarks>		 
				///     With the exception of the DEFAULT response, only one handler will be invoked based on the response's status
				///     code.
				/// </remarks>
				public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
				{
			 		if (handler == null) {
						return;
					}
					// If the status code doesn't match, exit
					if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) { 
						return;
					}
								
								// The body may be null when the 400 response had no body, so the
								// handler must accept null.
								handler(Response400);
				}
				
								/// <summary>
								///     Gets or sets the typed response data for the response matching the specified status code (401).
								/// </summary>
								internal  ErrorDataContract Response401 { get; set; }
													/// <summary>
				///     Handles responses with status code 401.
				/// </summary>
				/// <param name="handler">
				///     The handler instance that will be invoked when the response matches the status code indicated in the handler's
				///     signature.
				///     A handler is an instance of Action{&lt;ResponseType&gt;}, where ResponseType matches the data contract defined within the
				///     service's schema, if any.										 
				/// </param>
				/// <remarks>		 
				///     With the exception of the DEFAULT response, only one handler will be invoked based on the response's status
				///     code.
				/// </remarks>
				public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
				{
			 		if (handler == null) {
						return;
					}
					// If the status code doesn't match, exit
					if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { 
						return;
					}
								
								// The body may be null when the 401 response had no body.
								handler(Response401);
				}
				
								/// <summary>
								///     Gets or sets the typed response data for the response matching the specified status code (410).
								/// </summary>
								internal  ErrorDataContract Response410 { get; set; }
													/// <summary>
				///     Handles responses with status code 410.
				/// </summary>
				/// <param name="handler">
				///     The handler instance that will be invoked when the response matches the status code indicated in the handler's
				///     signature.
				///     A handler is an instance of Action{&lt;ResponseType&gt;}, where ResponseType matches the data contract defined within the
				///     service's schema, if any.										 
				/// </param>
				/// <remarks>		 
				///     With the exception of the DEFAULT response, only one handler will be invoked based on the response's status
				///     code.
				/// </remarks>
				public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
				{
			 		if (handler == null) {
						return;
					}
					// If the status code doesn't match, exit
					if (StatusCode != global::System.Net.HttpStatusCode.Gone) { 
						return;
					}
								
								// The body may be null when the 410 response had no body.
								handler(Response410);
				}
				
								/// <summary>
								///     Gets or sets the typed response data for the response matching the specified status code (500).
								/// </summary>
								internal  ErrorDataContract Response500 { get; set; }
													/// <summary>
				///     Handles responses with status code 500.
				/// </summary>
				/// <param name="handler">
				///     The handler instance that will be invoked when the response matches the status code indicated in the handler's
				///     signature.
				///     A handler is an instance of Action{&lt;ResponseType&gt;}, where ResponseType matches the data contract defined within the
				///     service's schema, if any.										 
				/// </param>
				/// <remarks>		 
				///     With the exception of the DEFAULT response, only one handler will be invoked based on the response's status
				///     code.
				/// </remarks>
				public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
				{
			 		if (handler == null) {
						return;
					}
					// If the status code doesn't match, exit
					if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { 
						return;
					}
								
								// The body may be null when the 500 response had no body.
								handler(Response500);
				}
				

				bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) 
				{
				   var code = (int)statusCode;
				   // Inclusive range: 200 and 299 both count as success, 300 does not.
				   return (200 <= code && code <= 299);
				}
				
				/// <summary>
				///     Invokes the specified handler when the response indicates success, as implied by the operation's definition.
				/// </summary>
				/// <param name="handler">
				///     The handler to invoke when the operation has a matching success response.
				///     The handler will be called with the relevant status code and response data, if any.
				/// </param>
				/// <remarks>
				///     Invokes the important success handler.
				/// </remarks>
				public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) {
						return;
					}

					var statusCode = StatusCode;
					if (IsSuccessStatusCode(statusCode))
					{
					// Runs for any 2xx, so it can fire together with PerformIfResponseIs204 for
					// the same response.
					handler(StatusCode);
					}
				}

				/// <summary>
				///     Invokes the specified handler when the response indicates failure, as implied by the service's definition.
				/// </summary>
				/// <param name="handler">
				///     The handler to invoke when the service does not have a matching success response.
				///     The handler will be called with the status code, which can be used to impliment any
				///     custom error handling.
				/// </param>
				/// <remarks>
				///     Invokes the important failure handler.
				/// </remarks>
				public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) {
						return;
					}

					var statusCode = StatusCode;
					if (!IsSuccessStatusCode(statusCode))
					{
					// Any non-2xx counts, including 400, 401, 410 and 500 that also have their own
					// handlers.
					handler(StatusCode);
					}
				}
				
				/// <summary>
				///      Invokes the specified handler when a successful response is eceived but no named data object
				///     is defined by the service schema.
				/// </summary>
				/// <param name="handler">
				///     The handler to invoke when a success response is received but the schema does
				///     not contain an associated data object.
				///     The handler will be called with the status code value.
				/// </param>
				/// <remarks>
				///     Invokes a default handler when no specific success response handler is defined.
				///     This allows the system to perform some action on a response when not defined, without
				///     requiring the client to pull back a potentially non-existent data body and serialize it.
				/// </remarks>
				public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
				{
					if (handler == null) {
						return;
					}

					var statusCode = StatusCode;

					// This list must match the status codes that have their own
					// PerformIfResponseIs method; adding a code there means adding it here too.
					if (statusCode == global::System.Net.HttpStatusCode.NoContent || statusCode == global::System.Net.HttpStatusCode.BadRequest || statusCode == global::System.Net.HttpStatusCode.Unauthorized || statusCode == global::System.Net.HttpStatusCode.Gone || statusCode == global::System.Net.HttpStatusCode.InternalServerError)
					{
						return;
					}
				
					// Reached for any unlisted status, success or failure, e.g. 200 or 404.
					handler(statusCode);
				}
				
/// <summary>
				///     Gets the value of the status code returned by the web service operation.
				/// </summary>
				public global::System.Net.HttpStatusCode StatusCode { get; set; }
			}

		#endregion
    }
}
