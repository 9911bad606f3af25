using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Conversation
{
    /// <summary>
    /// Query Posts.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("ICWS Resource Generator", "1.0.0.0")]
	public class QueryPostsResource : IResource
    {
		private readonly IWebServiceUtility _WebServiceUtility;
		
		/// <summary>
        /// Initializes a new instance of the QueryPostsResource class.
        /// </summary>
		/// <param name="webServiceUtility">A reference to a web service utility that implements a strategy for performing web service calls.</param>
		public QueryPostsResource(IWebServiceUtility webServiceUtility)
        {
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
        /// Query Posts.
        /// </summary>
		/// <param name="requestParameters">A collection of parameters that specify the identity of the request.</param>
		/// <param name="request">A collection of parameters to specify the body of the request.</param>
        /// <returns>A task whose result is contains results from the web service call.</returns>
		public global::System.Threading.Tasks.Task<ConversationQueryPostsResponses> ConversationQueryPosts(ConversationQueryPostsRequestParameters requestParameters, PostsIdsDataContract request)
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
				var responses = new ConversationQueryPostsResponses();
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);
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
								case 200:
									{
										var responseText = response.ReadResponseAsString();
										if (responseText != null)
										{
											var resolved = PostsContentsDataContract.CreateFromJson(responseText);
											responses.Response200 = resolved;
											return responses;
										}
										break;
									}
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
		public class ConversationQueryPostsRequestParameters
		{
			/// <summary>
			/// Interaction ID of the Call the conversation is a part of.
			/// </summary>
			public string InteractionId { get; set; }
			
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
				var resolvedUrl = String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/conversation/query-posts", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));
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
		public class ConversationQueryPostsResponses
		{
				
			public string WWW_Authenticate { get; internal set; }
				
			internal PostsContentsDataContract Response200 { get; set; }
			/// <summary>
			/// 200 - Success.
			/// </summary>
			public void PerformIfResponseIs200(Action<PostsContentsDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != global::System.Net.HttpStatusCode.OK)
				{
					return;
				}
				handler(Response200);
			}
				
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
