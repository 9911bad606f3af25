/*
 * Sends a list of post ids to an interaction's conversation locate-posts endpoint with a POST and
 * turns the reply into a typed result object. ConversationLocatePosts serializes the
 * PostsIdsDataContract body, gets the session-scoped URI and headers from the nested parameter
 * class, and parses the reply in a continuation according to the status code. A 200 body becomes a
 * PostsLocationsDataContract, and each listed error code becomes an ErrorDataContract. The nested
 * responses class then passes the result to the caller's handlers by status. A string "sessionId"
 * session parameter and an InteractionId are required before the request is sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Conversation
{
	public class LocatePostsResource : IResource
	{
		public LocatePostsResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Both null checks, URI building and serialization of request happen before the call
		/// starts, so bad input throws directly from this method rather than through the task.
		/// </summary>
		public Task<LocatePostsResource.ConversationLocatePostsResponses> ConversationLocatePosts(LocatePostsResource.ConversationLocatePostsRequestParameters requestParameters, PostsIdsDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}
			LocatePostsResource.ConversationLocatePostsResponses responses = new LocatePostsResource.ConversationLocatePostsResponses();
			Uri uri = requestParameters.GetUri(_WebServiceUtility);
			IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
			// Unlike the image GET, this call sends a body, which is the JSON form of request.
			Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);
			// The continuation runs on the default thread-pool scheduler as soon as the call ends.
			// Because no cancellation token is given, it is never skipped.
			return task.ContinueWith<LocatePostsResource.ConversationLocatePostsResponses>((Task<IWebServiceResponse> t) =>
			{
				if (t.IsFaulted)
				{
					// A fault from the call is rethrown, so the returned task faults with it. A
					// cancelled call is not caught here; t.Result then throws and faults the task.
					throw t.Exception ?? new Exception("Unable to execute web service call");
				}
				// Bodies must be read inside this block, because the response is disposed when it
				// exits.
				using (IWebServiceResponse response = t.Result)
				{
					responses.StatusCode = response.StatusCode;
					string body;
					// A status outside the listed seven leaves all parsed bodies null, and only
					// StatusCode records it.
					switch ((int)response.StatusCode)
					{
						case 200:
							body = response.ReadResponseAsString();
							// With a null body the property stays null, and the 200 handler is
							// later passed null.
							if (body != null)
							{
								responses.Response200 = PostsLocationsDataContract.CreateFromJson(body);
							}
							break;
						case 404:
							body = response.ReadResponseAsString();
							if (body != null)
							{
								responses.Response404 = ErrorDataContract.CreateFromJson(body);
							}
							break;
						case 403:
							body = response.ReadResponseAsString();
							if (body != null)
							{
								responses.Response403 = ErrorDataContract.CreateFromJson(body);
							}
							break;
						case 400:
							body = response.ReadResponseAsString();
							if (body != null)
							{
								responses.Response400 = ErrorDataContract.CreateFromJson(body);
							}
							break;
						case 401:
							// The WWW-Authenticate header is captured only on 401.
							responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
							body = response.ReadResponseAsString();
							if (body != null)
							{
								responses.Response401 = ErrorDataContract.CreateFromJson(body);
							}
							break;
						case 410:
							body = response.ReadResponseAsString();
							if (body != null)
							{
								responses.Response410 = ErrorDataContract.CreateFromJson(body);
							}
							break;
						case 500:
							body = response.ReadResponseAsString();
							if (body != null)
							{
								responses.Response500 = ErrorDataContract.CreateFromJson(body);
							}
							break;
					}
					return responses;
				}
			}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
		}

		private readonly IWebServiceUtility _WebServiceUtility;

		public class ConversationLocatePostsRequestParameters
		{
			public string InteractionId { get; set; }

			/// <summary>
			/// Only two path values are used here, and each is escaped with Uri.EscapeDataString.
			/// For example, sessionId "s1" and InteractionId "a/b" yield
			/// "/icws/s1/interactions/a%2Fb/conversation/locate-posts". A missing value throws
			/// ArgumentException naming the parameter.
			/// </summary>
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
				string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/conversation/locate-posts", new object[]
				{
					Uri.EscapeDataString(sessionId),
					Uri.EscapeDataString(interactionId)
				});
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			/// <summary>
			/// This call takes no query parameters, so CreateUri always gets the empty string.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Adds the CSRF-token and cookie headers only when the session holds each one as a
			/// string; otherwise that header is omitted.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				IDictionary<string, object> result = new Dictionary<string, object>();
				string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					result["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}
				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					result["Cookie"] = cookie;
				}
				return result;
			}
		}

		/// <summary>
		/// The parsed bodies are internal and reachable only through the PerformIf... method for
		/// their status. Every handler method ignores a null handler.
		/// </summary>
		public class ConversationLocatePostsResponses
		{
			public string WWW_Authenticate { get; internal set; }

			internal PostsLocationsDataContract Response200 { get; set; }

			public void PerformIfResponseIs200(Action<PostsLocationsDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}
				handler(Response200);
			}

			internal ErrorDataContract Response404 { get; set; }

			public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.NotFound)
				{
					return;
				}
				handler(Response404);
			}

			internal ErrorDataContract Response403 { get; set; }

			public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.Forbidden)
				{
					return;
				}
				handler(Response403);
			}

			internal ErrorDataContract Response400 { get; set; }

			public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
				handler(Response400);
			}

			internal ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
				handler(Response410);
			}

			internal ErrorDataContract Response500 { get; set; }

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(Response500);
			}

			/// <summary>
			/// Only 2xx counts as success: 200 and 299 pass, while 199 and 300 do not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int num = (int)statusCode;
				return num >= 200 && num < 300;
			}

			/// <summary>
			/// Fires for any 2xx code, so a 200 reaches both this handler and
			/// PerformIfResponseIs200's.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (!IsSuccessStatusCode(StatusCode))
				{
					return;
				}
				handler(StatusCode);
			}

			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (IsSuccessStatusCode(StatusCode))
				{
					return;
				}
				handler(StatusCode);
			}

			/// <summary>
			/// Fires only for codes that none of the seven PerformIf... methods cover, such as 301
			/// or 502.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(StatusCode);
			}

			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
