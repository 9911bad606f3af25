using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email
{
	/// <summary>This calls the ResolveAddress web method (ResolveAddressResource/EmailResolveAddress Mapping).</summary>
	/// <remarks>This is the ResolveAddress resource class.</remarks>
	public class ResolveAddressResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;
		
		/// <summary>Instantiates the ResolveAddress resource.</summary>
		/// <remarks>Performs standard operations such as executing the web method and returning a valid return object.</remarks>
		/// <param name="webServiceUtility">Executes Interaction Center web service methods.</param>
		public ResolveAddressResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
		
		/// <summary>Asynchronously calls the ResolveAddress method (ResolveAddressResource/EmailResolveAddress Mapping).</summary>
		/// <param name="requestParameters">Contains parameters used to build the Uri.</param>
		/// <param name="request">The request body used for this method. See data contract details for information about this message.</param>
		/// <returns>Returns a task that represents the asynchronous operation.</returns>
		public Task<EmailResolveAddressResponses> EmailResolveAddress(EmailResolveAddressRequestParameters requestParameters, EmailResolveAddressParametersDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}
			// Assigned inside the continuation only to select the switch case; the caller reads
			// the code from the StatusCode property.
			int statusCode = -1;
			
			try
			{
				EmailResolveAddressResponses responses = new EmailResolveAddressResponses();
				// Resolving needs only the session id; a missing or non-string "sessionId" throws
				// ArgumentException before any request is sent.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The addresses to resolve travel in the JSON body, which is serialized before the
				// call starts.
				var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
				
				// The continuation runs on the completing thread via TaskScheduler.Default, not on
				// a captured context.
				return task.ContinueWith(t =>
				{
					// A faulted call rethrows its AggregateException, so the returned task faults
					// with it nested inside another AggregateException.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}
					
					var webServiceResponse = t.Result;
					
					// The response is disposed when this block ends, so the 200 result and every
					// error body are parsed here.
					using (webServiceResponse)
					{
						responses.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int) webServiceResponse.StatusCode;
						switch (statusCode)
						{
							// Unlike Save and Send, a 200 here carries the resolved addresses, so
							// its body is parsed into Response200.
							case (int) global::System.Net.HttpStatusCode.OK :
								{
									string on200ResponseBody = webServiceResponse.ReadResponseAsString();
									// With a null 200 body the case breaks and Response200 stays
									// null, but PerformIfResponseIs200 still passes that null to
									// its handler.
									if (on200ResponseBody != null)
									{
										var response200 = EmailResolvedAddressesDataContract.CreateFromJson(on200ResponseBody);
										responses.Response200 = response200;
										return responses;
									}
									break;
								}
								
							case (int) global::System.Net.HttpStatusCode.BadRequest :
								{
									string on400ResponseBody = webServiceResponse.ReadResponseAsString();
									if (on400ResponseBody != null)
									{
										var response400 = ErrorDataContract.CreateFromJson(on400ResponseBody);
										responses.Response400 = response400;
										return responses;
									}
									break;
								}
							
							// This endpoint reports a 504 with an error body, which Save and Send
							// leave to their default handler.
							case (int) global::System.Net.HttpStatusCode.GatewayTimeout :
								{
									string on504ResponseBody = webServiceResponse.ReadResponseAsString();
									if (on504ResponseBody != null)
									{
										var response504 = ErrorDataContract.CreateFromJson(on504ResponseBody);
										responses.Response504 = response504;
										return responses;
									}
									break;
								}
							
							case (int) global::System.Net.HttpStatusCode.Unauthorized :
								{
									// The header is captured before the body so WWW_Authenticate
									// is kept even when the 401 body is null.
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
						
						// Reached for statuses without a case (for example 204, 403 or 404). No
						// body is read for these, and only StatusCode is set.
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
		
		
		/// <summary>
		/// Holds no values of its own; the URI and headers come entirely from the session
		/// parameters.
		/// </summary>
		public class EmailResolveAddressRequestParameters
		{
			/// <summary>Builds the URI.</summary>
			/// <remarks>Contains the logic necessary to build the URI for the ResolveAddress method.</remarks>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				// Escaping keeps the session id to one path segment; "a/b" becomes "a%2Fb".
				string uriBuilder = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/email/resolve-address", Uri.EscapeDataString(sessionId));

				return webServiceUtility.CreateUri(uriBuilder, GetQueryString());
			}
			
			/// <summary>Returns the query string needed for this method.</summary>
			/// <remarks>This method allows you to create the query string used in this method.</remarks>
			private string GetQueryString()
			{
				return string.Empty;
			}
			
			/// <summary>
			/// A header is added only when its session value is a string; a missing or non-string
			/// value is left out.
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
		/// Holds the outcome of one ResolveAddress call. A 200 fires both PerformIfResponseIs200
		/// and PerformOnSuccessResponse.
		/// </summary>
		public class EmailResolveAddressResponses
		{
			/// <summary>Gets the value that is returned for the WWW_Authenticate header that is returned from the ResolveAddress method.</summary>
			/// <remarks>
			///	<para>Typically "PELMEDEX-ICWS". PELMEDEX-ICWS is returned for all Interaction Center Web Services methods, and using this value makes it easier to identify the web server providing the challenge (and the expected response).</para>
			/// <para>Example:</para>
			/// <para>WWW-Authenticate: PELMEDEX-ICWS</para>
			///</remarks>
			public string WWW_Authenticate { get; internal set; }
			
			/// <summary>
			/// Set only by the 200 case of the continuation, and only when the body was not null.
			/// </summary>
			internal EmailResolvedAddressesDataContract Response200 { get; set; }
			
			/// <summary>Conditionally invokes code if the HTTP status code of the ResolveAddress method response is 200.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the ResolveAddress method returns an HTTP status code of 200.</remarks>
			/// <param name="handler">The delegate to call if the specified HTTP status code is returned.</param>
			public void PerformIfResponseIs200(Action<EmailResolvedAddressesDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				if (this.StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				handler(Response200);
			}
			
			internal ErrorDataContract Response400 { get; set; }
			
			/// <summary>Conditionally invokes code if the HTTP status code of the ResolveAddress method response is 400.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the ResolveAddress method returns an HTTP status code of 400.</remarks>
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
			
			internal ErrorDataContract Response504 { get; set; }
			
			/// <summary>Conditionally invokes code if the HTTP status code of the ResolveAddress method response is 504.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the ResolveAddress method returns an HTTP status code of 504.</remarks>
			/// <param name="handler">The delegate to call if the specified HTTP status code is returned.</param>
			public void PerformIfResponseIs504(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				if (this.StatusCode != global::System.Net.HttpStatusCode.GatewayTimeout)
				{
					return;
				}
				handler(Response504);
			}
			
			internal ErrorDataContract Response401 { get; set; }
			
			/// <summary>Conditionally invokes code if the HTTP status code of the ResolveAddress method response is 401.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the ResolveAddress method returns an HTTP status code of 401.</remarks>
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
			
			/// <summary>Conditionally invokes code if the HTTP status code of the ResolveAddress method response is 410.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the ResolveAddress method returns an HTTP status code of 410.</remarks>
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
			
			/// <summary>Conditionally invokes code if the HTTP status code of the ResolveAddress method response is 500.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the ResolveAddress method returns an HTTP status code of 500.</remarks>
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
				// The range is 200 to 299 inclusive, so 204 is success and 0 (never assigned) is
				// failure.
				return code >= 200 && code < 300;
			}

			
			/// <summary>Conditionally invokes code if the HTTP status code of the ResolveAddress method returns a success value.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the ResolveAddress method returns an HTTP status code of 200-299.</remarks>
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
			
			/// <summary>Conditionally invokes code if the HTTP status code of the ResolveAddress method does not return a success value.</summary>
			/// <remarks>This allows you to conditionally provide code that only executes when the ResolveAddress method does not return an HTTP status code of 200-299.</remarks>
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
			
			/// <summary>Performs the default behavior of the ResolveAddress method.</summary>
			/// <remarks>For ResolveAddress, this means that a 200, 400, 504, 401, 410, 500 HTTP status code was not returned.</remarks>
			/// <param name="handler">The delegate to call if the method response does not match the provided HTTP status codes.</param>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				
				// This list must match the codes that have their own PerformIfResponseIs method.
				// Here 403 and 404 are absent, so they reach the default handler, unlike in Save
				// and Send.
				if (this.StatusCode == global::System.Net.HttpStatusCode.OK ||
					this.StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
					this.StatusCode == global::System.Net.HttpStatusCode.GatewayTimeout ||
					this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
					this.StatusCode == global::System.Net.HttpStatusCode.Gone ||
					this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(this.StatusCode);
			}
			
			
			/// <summary>Gets the HTTP status code for the ResolveAddress method response.</summary>
			/// <remarks>
			///	<para>This value contains the actual HTTP status code returned for the ResolveAddress method.</para>
			/// <para>Example:</para>
			/// <para>200</para>
			///</remarks>
			public global::System.Net.HttpStatusCode StatusCode {get; set;}
		}
	}
}
