using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
	/// <summary>This calls the Send web method (SendResource/EmailSend Mapping).</summary>
	/// <remarks>This is the Send resource class.</remarks>
	public class SendResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;
		
		/// <summary>Instantiates the Send resource.</summary>
		/// <remarks>Performs standard operations such as executing the web method and returning a valid return object.</remarks>
		/// <param name="webServiceUtility">Executes Interaction Center web service methods.</param>
		public SendResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
		
		/// <summary>Asynchronously calls the Send method (SendResource/EmailSend Mapping).</summary>
		/// <param name="requestParameters">Contains parameters used to build the Uri.</param>
		/// <returns>Returns a task that represents the asynchronous operation.</returns>
		public Task<EmailSendResponses> EmailSend(EmailSendRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			// Assigned inside the continuation only to select the switch case; the caller reads
			// the code from the StatusCode property instead.
			int statusCode = -1;
			
			try
			{
				EmailSendResponses responses = new EmailSendResponses();
				// GetUri throws ArgumentException synchronously when "sessionId" is missing or not
				// a string, or when InteractionId is null.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// Send posts no body; the message content is identified only by the interaction id
				// in the path.
				var task = _WebServiceUtility.CallAsync(uri, "POST", null, headerParameters);
				
				// ExecuteSynchronously with TaskScheduler.Default runs this on the completing
				// thread, not on a captured context, so callers marshal their own UI work.
				return task.ContinueWith(t =>
				{
					// A faulted call rethrows its AggregateException, so the returned task faults
					// with it nested inside another AggregateException. No response object is
					// produced.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					
					var webServiceResponse = t.Result;
					
					// The response is disposed when this block ends, so bodies must be read and
					// parsed inside it.
					using (webServiceResponse)
					{
						responses.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int) webServiceResponse.StatusCode;
						switch (statusCode)
						{
							
							case (int) global::System.Net.HttpStatusCode.BadRequest :
								{
									string on400ResponseBody = webServiceResponse.ReadResponseAsString();
									// With a null body the case breaks and Response400 stays null,
									// yet the 400 handler still runs and receives null.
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
									// The header is read first so WWW_Authenticate is kept even
									// when the 401 body is null.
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
						
						// Reached for 200 and for any status without a case. No body is read for
						// these, and only StatusCode is set.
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
		
		
		public class EmailSendRequestParameters
		{
			public string InteractionId { get; set; }
			
			/// <summary>Builds the URI.</summary>
			/// <remarks>Contains the logic necessary to build the URI for the Send method.</remarks>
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

				// Escaping keeps each id to one path segment; "a/b" becomes "a%2Fb".
				string uriBuilder = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/email/send", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));

				return webServiceUtility.CreateUri(uriBuilder, GetQueryString());
			}
			
			/// <summary>Returns the query string needed for this method.</summary>
			/// <remarks>This method allows you to create the query string used in this method.</remarks>
			private string GetQueryString()
			{
				return string.Empty;
			}
			
			/// <summary>
			/// A header is added only when its session value is a string; otherwise it is omitted
			/// entirely.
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
		/// Holds the outcome of one Send call. Several Perform methods can fire for the same
		/// status, for example the specific 4xx/5xx method together with PerformOnFailureResponse.
		/// </summary>
		public class EmailSendResponses
		{
			/// <summary>Gets the value that is returned for the WWW_Authenticate header that is returned from the Send method.</summary>
			/// <remarks>
			///	<para>Typically "PELMEDEX-ICWS". PELMEDEX-ICWS is returned for all Interaction Center Web Services methods, and using this value makes it easier to identify the web server providing the challenge (and the expected response).</para>
			/// <para>Example:</para>
			/// <para>WWW-Authenticate: PELMEDEX-ICWS</para>
			///</remarks>
			public string WWW_Authenticate { get; internal set; }
			
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Send method response is 200.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Send method returns an HTTP status code of 200.</remarks>
			/// <param name="handler">The delegate to call if the specified HTTP status code is returned.</param>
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
				// A 200 from Send carries no parsed body, so this handler takes no argument.
				handler();
			}
			
			internal ErrorDataContract Response400 { get; set; }
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Send method response is 400.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Send method returns an HTTP status code of 400.</remarks>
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
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Send method response is 404.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Send method returns an HTTP status code of 404.</remarks>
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
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Send method response is 403.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Send method returns an HTTP status code of 403.</remarks>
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
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Send method response is 401.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Send method returns an HTTP status code of 401.</remarks>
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
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Send method response is 410.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Send method returns an HTTP status code of 410.</remarks>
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
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Send method response is 500.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Send method returns an HTTP status code of 500.</remarks>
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
				// The range is 200 to 299 inclusive, so 204 is success and 0 (never assigned) or
				// 302 is failure.
				return code >= 200 && code < 300;
			}

			
			/// <summary>Conditionally invokes code if the HTTP status code of the Send method returns a success value.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Send method returns an HTTP status code of 200-299.</remarks>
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
			
			/// <summary>Conditionally invokes code if the HTTP status code of the Send method does not return a success value.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the Send method does not return an HTTP status code of 200-299.</remarks>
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
			
			/// <summary>Performs the default behavior of the Send method.</summary>
			/// <remarks>For Send, this means that a 200, 400, 404, 403, 401, 410, 500 HTTP status code was not returned.</remarks>
			/// <param name="handler">The delegate to call if the method response does not match the provided HTTP status codes.</param>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				// This list must match the codes that have their own PerformIfResponseIs method.
				// Adding a case to the switch without adding it here would route that code to both
				// handlers.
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
			
			
			/// <summary>Gets the HTTP status code for the Send method response.</summary>
			/// <remarks>
			///	<para>This value contains the actual HTTP status code returned for the Send method.</para>
			/// <para>Example:</para>
			/// <para>200</para>
			///</remarks>
			public global::System.Net.HttpStatusCode StatusCode {get; set;}
		}
	}
}
