using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Conversation
{
    /// <summary>
    /// Update Post.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ICWS Resource Generator", "1.0.0.0")]
	public class PostsResource : IResource
    {
		private readonly IWebServiceUtility _WebServiceUtility;
		
		/// <summary>
        /// Initializes a new instance of the PostsResource class.
        /// </summary>
		/// <param name="webServiceUtility">A reference to a web service utility that implements a strategy for performing web service calls.</param>
		public PostsResource(IWebServiceUtility webServiceUtility)
        {
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
        /// Update Post.
        /// </summary>
		/// <param name="requestParameters">A collection of parameters that specify the identity of the request.</param>
		/// <param name="request">A collection of parameters to specify the body of the request.</param>
        /// <returns>A task whose result is contains results from the web service call.</returns>
		public global::System.Threading.Tasks.Task<ConversationUpdatePostResponses> ConversationUpdatePost(ConversationUpdatePostRequestParameters requestParameters, PostUpdateDataContract request)
		{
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
				var responses = new ConversationUpdatePostResponses();
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);
				return task.ContinueWith( t =>
				{
					if(t.IsFaulted)
					{
						throw (t.Exception ?? new Exception("Unable to execute web service call"));
					}
					using (IWebServiceResponse response = t.Result)
						{
							responses.StatusCode = response.StatusCode;
							statusCode = (int)response.StatusCode;
							switch (statusCode)
							{
								case 404:
									{
										var responseText = response.ReadResponseAsString();
										if (responseText != null)
										{
											var resolved = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
											responses.Response404 = resolved;
											return responses;
										}
										break;
									}
								case 403:
									{
										var responseText = response.ReadResponseAsString();
										if (responseText != null)
										{
											var resolved = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
											responses.Response403 = resolved;
											return responses;
										}
										break;
									}
								case 400:
									{
										var responseText = response.ReadResponseAsString();
										if (responseText != null)
										{
											var resolved = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
											responses.Response400 = resolved;
											return responses;
										}
										break;
									}
								case 401:
									{
										responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
										var responseText = response.ReadResponseAsString();
										if (responseText != null)
										{
											var resolved = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
											responses.Response401 = resolved;
											return responses;
										}
										break;
									}
								case 410:
									{
										var responseText = response.ReadResponseAsString();
										if (responseText != null)
										{
											var resolved = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
											responses.Response410 = resolved;
											return responses;
										}
										break;
									}
								case 500:
									{
										var responseText = response.ReadResponseAsString();
										if (responseText != null)
										{
											var resolved = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText);
											responses.Response500 = resolved;
											return responses;
										}
										break;
									}
							}
							return responses;
						}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
				}
					catch (Exception)
					{
						throw;
					}
			}
		/// <summary>
		/// A collection of parameters that specifies the identity of the request.
		/// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("ICWS Resource Generator", "1.0.0.0")]
		public class ConversationUpdatePostRequestParameters
		{
			/// <summary>
			/// Interaction ID of the Call to update.
			/// </summary>
			public string InteractionId { get; set; }
			/// <summary>
			/// ConversationPost ID to update.
			/// </summary>
			public string ConversationPostId { get; set; }
			
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				var interactionId = InteractionId;
				if (interactionId == null)
				{
					throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
				}
				var conversationPostId = ConversationPostId;
				if (conversationPostId == null)
				{
					throw new ArgumentException("Value for required parameter 'conversationPostId' was missing or of the wrong type.", "conversationPostId");
				}
				var resolvedUrl = String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/conversation/posts/{2}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId), Uri.EscapeDataString(conversationPostId));
				var queryString = GetQueryString();
				return webServiceUtility.CreateUri(resolvedUrl, queryString);
			}

			private string GetQueryString()
			{
				return String.Empty;
			}
			
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (cSRFToken != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
				}
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					headers["Cookie"] = cookie;
				}
				return headers;
			}
		}

        /// <summary>
        /// A collection of the possible responses.
        /// </summary>
		/// <remarks>
		/// Use the PerformOnSuccessResponse, PerformOnFailureResponse, and PerformDefault methods 
		/// to encapsulate logic for dealing with success and failure responses.
		/// </remarks>
        [global::System.CodeDom.Compiler.GeneratedCode("ICWS Resource Generator", "1.0.0.0")]
		public class ConversationUpdatePostResponses
		{
			/// <summary>
			/// 200 - Success.
			/// </summary>
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				handler();
			}
				
			public string WWW_Authenticate { get; internal set; }
				
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			/// <summary>
			/// 404 - Not Found.
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
				{
					return;
				}
				handler(Response404);
			}
				/// <summary>
				/// 403 - Forbidden.
				/// </summary>
				
				
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			/// <summary>
			/// 403 - Forbidden.
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(Response403);
			}
				/// <summary>
				/// 400 - Bad Request.
				/// </summary>
				
				
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			/// <summary>
			/// 400 - Bad Request.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(Response400);
			}
				/// <summary>
				/// 401 - Unauthorized.
				/// </summary>
				
				
				
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			/// <summary>
			/// 401 - Unauthorized.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(Response401);
			}
				/// <summary>
				/// 410 - Gone.
				/// </summary>
				
				
				
				
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			/// <summary>
			/// 410 - Gone.
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.Gone)
				{
					return;
				}
				handler(Response410);
			}
				/// <summary>
				/// 500 - Internal Server Error.
				/// </summary>
				
				
				
				
				
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			/// <summary>
			/// 500 - Internal Server Error.
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(Response500);
			}
				
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var statusCodeNumber = (int)statusCode;
				return (statusCodeNumber >= 200) && (statusCodeNumber < 300);
			}
			
			/// <summary>
			/// Handle a successful response (a status code between 200 and 299).
			/// </summary>
			public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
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
			/// Handle a failure response (a status code not between 200 and 299).
			/// </summary>
			public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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

			
			/// <summary>
			/// Call a handler on all response codes not otherwise mapped to a handler.
			/// </summary>
			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode == global::System.Net.HttpStatusCode.OK ||
					StatusCode == global::System.Net.HttpStatusCode.NotFound ||
					StatusCode == global::System.Net.HttpStatusCode.Forbidden ||
					StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
					StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
					StatusCode == global::System.Net.HttpStatusCode.Gone ||
					StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(StatusCode);
			}

			/// <summary>
			/// The HTTP status code.
			/// </summary>
            [global::System.CodeDom.Compiler.GeneratedCode("ICWS Resource Generator", "1.0.0.0")]
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
    }
}
