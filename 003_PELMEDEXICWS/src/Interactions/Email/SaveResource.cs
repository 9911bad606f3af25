using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
	/// <summary>This calls the Save web method (SaveResource/EmailSave Mapping).</summary>
	/// <remarks>This is the Save resource class.</remarks>
	public class SaveResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;
		
		/// <summary>Instantiates the Save resource.</summary>
		/// <remarks>Performs standard operations such as executing the web method and returning a valid return object.</remarks>
		/// <param name="webServiceUtility">Executes Interaction Center web service methods.</param>
		public SaveResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
		
		/// <summary>Asynchronously calls the Save method (SaveResource/EmailSave Mapping).</summary>
		/// <param name="requestParameters">Contains parameters used to build the Uri.</param>
		/// <param name="request">The request body used for this method. See data contract details for information about this message.</param>
		/// <returns>Returns a task that represents the asynchronous operation.</returns>
		public Task<EmailSaveResponses> EmailSave(EmailSaveRequestParameters requestParameters, EmailSaveParametersDataContract request)
		{
			// Both arguments are checked before any request is built, so a null argument throws
			// directly to the caller rather than surfacing later through the returned task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}
			// Assigned inside the continuation only to select the switch case; the caller reads
			// the code from the StatusCode property instead.
			int statusCode = -1;
			
			try
			{
				EmailSaveResponses responses = new EmailSaveResponses();
				// GetUri throws ArgumentException synchronously when the session has no string
				// "sessionId" or InteractionId is null, so no request is sent in either case.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The draft is serialized to JSON here, before the call starts, so later changes
				// to the request object do not affect what is posted.
				var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
				
				// ExecuteSynchronously with TaskScheduler.Default runs this continuation on the
				// thread that completed the call. It does not return to a captured synchronization
				// context, so callers must marshal any UI work themselves.
				return task.ContinueWith(t =>
				{
					// A faulted call rethrows its AggregateException, so the returned task faults
					// with that exception nested inside another AggregateException. No response
					// object is produced in that case.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					
					var webServiceResponse = t.Result;
					
					// The response is disposed when this block ends, so every body is read and
					// parsed here. Handlers only ever receive the parsed contracts, never the
					// response stream.
					using (webServiceResponse)
					{
						// StatusCode is set before the switch, so it is present even when a body
						// is missing and the case breaks.
						responses.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int) webServiceResponse.StatusCode;
						switch (statusCode)
						{
							
							case (int) global::System.Net.HttpStatusCode.BadRequest :
								{
									string on400ResponseBody = webServiceResponse.ReadResponseAsString();
									// With a null body the case breaks and Response400 stays null,
									// but PerformIfResponseIs400 still fires and passes that null
									// to the handler.
									if (on400ResponseBody != null)
									{
										var response400 = ErrorDataContract.CreateFromJson(on400ResponseBody);
										responses.Response400 = response400;
										return responses;
									}
									break;
								}
							
							case (int) global::System.Net.HttpStatusCode.NotFound :
								{
									string on404ResponseBody = webServiceResponse.ReadResponseAsString();
									if (on404ResponseBody != null)
									{
										var response404 = ErrorDataContract.CreateFromJson(on404ResponseBody);
										responses.Response404 = response404;
										return responses;
									}
									break;
								}
							
							case (int) global::System.Net.HttpStatusCode.Forbidden :
								{
									string on403ResponseBody = webServiceResponse.ReadResponseAsString();
									if (on403ResponseBody != null)
									{
										var response403 = ErrorDataContract.CreateFromJson(on403ResponseBody);
										responses.Response403 = response403;
										return responses;
									}
									break;
								}
							
							case (int) global::System.Net.HttpStatusCode.Unauthorized :
								{
									// The header is captured before the body is read, so
									// WWW_Authenticate is kept even when the 401 body is null.
									responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
									
									string on401ResponseBody = webServiceResponse.ReadResponseAsString();
									if (on401ResponseBody != null)
									{
										var response401 = ErrorDataContract.CreateFromJson(on401ResponseBody);
										responses.Response401 = response401;
										return responses;
									}
									break;
								}
							
							case (int) global::System.Net.HttpStatusCode.Gone :
								{
									string on410ResponseBody = webServiceResponse.ReadResponseAsString();
									if (on410ResponseBody != null)
									{
										var response410 = ErrorDataContract.CreateFromJson(on410ResponseBody);
										responses.Response410 = response410;
										return responses;
									}
									break;
								}
							
							case (int) global::System.Net.HttpStatusCode.InternalServerError :
								{
									string on500ResponseBody = webServiceResponse.ReadResponseAsString();
									if (on500ResponseBody != null)
									{
										var response500 = ErrorDataContract.CreateFromJson(on500ResponseBody);
										responses.Response500 = response500;
										return responses;
									}
									break;
								}
							
						}
						
						// Reached for 200 and for any status without a case (for example 204 or
						// 409). No body is read for these, and only StatusCode is set.
						return responses;
					}
				},
				global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		
		public class EmailSaveRequestParameters
		{
			public string InteractionId { get; set; }
			
			/// <summary>Builds the URI.</summary>
			/// <remarks>Contains the logic necessary to build the URI for the Save method.</remarks>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				string interactionId = InteractionId;
				
				if (interactionId == null)
				{
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				}

				// Escaping keeps each value to a single path segment; an id of "a/b" becomes
				// "a%2Fb" instead of adding an extra segment.
				string uriBuilder = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/email/save", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));

				return webServiceUtility.CreateUri(uriBuilder, GetQueryString());
			}
			
			/// <summary>Returns the query string needed for this method.</summary>
			/// <remarks>This method allows you to create the query string used in this method.</remarks>
			private string GetQueryString()
			{
				// Save takes no query parameters, so CreateUri always receives an empty query
				// string here.
				return string.Empty;
			}
			
			/// <summary>
			/// A header is added only when its session value is a string. A missing or non-string
			/// value leaves the header out rather than sending an empty one.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> headerParameters = new Dictionary<string, object>();
				
				//check csrf
				string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if(csrfToken != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}
				//extension to check the cookie... for statefull session connectivity
				string session = webServiceUtility.GetSessionParameter("Cookie") as string;
				if(session != null)
				{
					headerParameters["Cookie"] = session;
				}
				return headerParameters;
			}
		}
		
		
		/// <summary>
		/// Holds the outcome of one Save call. The Perform methods are independent, so one status
		/// can trigger several of them; a 400, for example, fires both PerformIfResponseIs400 and
		/// PerformOnFailureResponse.
		/// </summary>
		public class EmailSaveResponses
		{
			/// <summary>Gets the value that is returned for the WWW_Authenticate header that is returned from the Save method.</summary>
			/// <remarks>
			///	<para>Typically "PELMEDEX-ICWS". PELMEDEX-ICWS is returned for all Interaction Center Web Services methods, and using this value makes it easier to identify the web server providing the challenge (and the expected response).</para>
			/// <para>Example:</para>
			/// <para>WWW-Authenticate: PELMEDEX-ICWS</para>
			///</remarks>
			public string WWW_Authenticate { get; internal set; }
			
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Save method response is 200.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Save method returns an HTTP status code of 200.</remarks>
			/// <param name="handler">The delegate to call if the specified HTTP status code is returned.</param>
			public void PerformIfResponseIs200(Action handler)
			{
				// A null handler is ignored rather than rejected, which holds for every Perform
				// method.
				if (handler == null)
				{
					return;
				}
				
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				// A 200 from Save carries no parsed body, so this handler takes no argument.
				handler();
			}
			
			internal ErrorDataContract Response400 { get; set; }
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Save method response is 400.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Save method returns an HTTP status code of 400.</remarks>
			/// <param name="handler">The delegate to call if the specified HTTP status code is returned.</param>
			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(Response400);
			}
			
			internal ErrorDataContract Response404 { get; set; }
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Save method response is 404.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Save method returns an HTTP status code of 404.</remarks>
			/// <param name="handler">The delegate to call if the specified HTTP status code is returned.</param>
			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				if (this.StatusCode != global::System.Net.HttpStatusCode.NotFound)
				{
					return;
				}
				handler(Response404);
			}
			
			internal ErrorDataContract Response403 { get; set; }
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Save method response is 403.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Save method returns an HTTP status code of 403.</remarks>
			/// <param name="handler">The delegate to call if the specified HTTP status code is returned.</param>
			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				if (this.StatusCode != global::System.Net.HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(Response403);
			}
			
			internal ErrorDataContract Response401 { get; set; }
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Save method response is 401.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Save method returns an HTTP status code of 401.</remarks>
			/// <param name="handler">The delegate to call if the specified HTTP status code is returned.</param>
			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(Response401);
			}
			
			internal ErrorDataContract Response410 { get; set; }
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Save method response is 410.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Save method returns an HTTP status code of 410.</remarks>
			/// <param name="handler">The delegate to call if the specified HTTP status code is returned.</param>
			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(Response410);
			}
			
			internal ErrorDataContract Response500 { get; set; }
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Save method response is 500.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Save method returns an HTTP status code of 500.</remarks>
			/// <param name="handler">The delegate to call if the specified HTTP status code is returned.</param>
			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(Response500);
			}
			
			
			/// <summary>Determines if the HttpStatusCode represents success or not.</summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				int code = (int)statusCode;
				// Upper bound is exclusive: 204 counts as success, while 300 and above count as
				// failure. A StatusCode never assigned stays at 0 and therefore counts as failure.
				return code >= 200 && code < 300;
			}

			
			/// <summary>Conditionally invokes code if the HTTP status code of the Save method returns a success value.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Save method returns an HTTP status code of 200-299.</remarks>
			/// <param name="handler">The delegate to call if the specified HTTP status code is returned.</param>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				if (IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Save method does not return a success value.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Save method does not return an HTTP status code of 200-299.</remarks>
			/// <param name="handler">The delegate to call if the specified HTTP status code is returned.</param>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				if (!IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}
			
			/// <summary>Performs the default behavior of the Save method.</summary>
			/// <remarks>For Save, this means that a 200, 400, 404, 403, 401, 410, 500 HTTP status code was not returned.</remarks>
			/// <param name="handler">The delegate to call if the method response does not match the provided HTTP status codes.</param>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				// This list must match the codes given their own PerformIfResponseIs method. A 504
				// from Save is not in it, so it reaches the default handler.
				if (this.StatusCode == global::System.Net.HttpStatusCode.OK ||
					this.StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
					this.StatusCode == global::System.Net.HttpStatusCode.NotFound ||
					this.StatusCode == global::System.Net.HttpStatusCode.Forbidden ||
					this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
					this.StatusCode == global::System.Net.HttpStatusCode.Gone ||
					this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(this.StatusCode);
			}
			
			
			/// <summary>Gets the HTTP status code for the Save method response.</summary>
			/// <remarks>
			///	<para>This value contains the actual HTTP status code returned for the Save method.</para>
			/// <para>Example:</para>
			/// <para>200</para>
			///</remarks>
			public global::System.Net.HttpStatusCode StatusCode {get; set;}
		}
	}
}
