/*
 * Fetches one image attached to an interaction's conversation with a GET to a session-scoped ICWS
 * path and turns the HTTP reply into a typed result object. ConversationGetImage asks the nested
 * request-parameter class for the URI and the session headers, then starts the call through the
 * shared IWebServiceUtility. A continuation parses the body according to the status code and
 * stores it in the nested responses class. Callers read the outcome through the PerformIf...
 * methods, each of which fires only for its own status, or through the success, failure and
 * default hooks. The session must already hold a string "sessionId" parameter, or building the URI
 * throws before any request is sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Interactions.SocialMedia;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Conversation
{
	public class ImagesResource : IResource
	{
		public ImagesResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// The argument check and URI building run synchronously, so a null argument or a missing
		/// id throws straight to the caller instead of faulting the returned task.
		/// </summary>
		public Task<ImagesResource.ConversationGetImageResponses> ConversationGetImage(ImagesResource.ConversationGetImageRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			// Created before the call starts and captured by the continuation, which fills it in
			// and returns it as the task's result.
			ImagesResource.ConversationGetImageResponses responses = new ImagesResource.ConversationGetImageResponses();
			Uri uri = requestParameters.GetUri(_WebServiceUtility);
			IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
			Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
			// ExecuteSynchronously with TaskScheduler.Default runs the parsing as soon as the call
			// finishes, on the thread-pool scheduler rather than whatever scheduler is current.
			// CancellationToken.None keeps the continuation from being skipped.
			return task.ContinueWith<ImagesResource.ConversationGetImageResponses>((Task<IWebServiceResponse> t) =>
			{
				if (t.IsFaulted)
				{
					// Throwing inside the continuation faults the returned task, so callers see
					// the call's error when they await it. A cancelled call is not faulted;
					// reading t.Result below then throws and faults the task the same way.
					throw t.Exception ?? new Exception("Unable to execute web service call");
				}
				// The response is disposed when the switch ends, so every body must be read and
				// parsed inside this block.
				using (IWebServiceResponse response = t.Result)
				{
					responses.StatusCode = response.StatusCode;
					string body;
					// Only the seven listed codes are parsed. Any other code, such as 302, sets
					// only StatusCode and leaves every Response property null, which
					// PerformDefault is there to catch.
					switch ((int)response.StatusCode)
					{
						case 200:
							body = response.ReadResponseAsString();
							// A null body leaves Response200 null, and PerformIfResponseIs200 will
							// then pass null to its handler.
							if (body != null)
							{
								responses.Response200 = SocialMediaImageDataContract.CreateFromJson(body);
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
							// The challenge header is read only for 401; for every other status
							// WWW_Authenticate stays null.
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

		public class ConversationGetImageRequestParameters
		{
			public string InteractionId { get; set; }

			public string ImageId { get; set; }

			/// <summary>
			/// Builds the path from three required values and escapes each one, so reserved
			/// characters stay inside their segment. For example, sessionId "a b", InteractionId
			/// "7" and ImageId "x/y" give "/icws/a%20b/interactions/7/conversation/images/x%2Fy". A
			/// null value, or a session value that is not a string, throws ArgumentException.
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
				string imageId = ImageId;
				if (imageId == null)
				{
					throw new ArgumentException("Value for required parameter 'imageId' was missing or of the wrong type.", "imageId");
				}
				string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/conversation/images/{2}", new object[]
				{
					Uri.EscapeDataString(sessionId),
					Uri.EscapeDataString(interactionId),
					Uri.EscapeDataString(imageId)
				});
				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			/// <summary>
			/// This call has no query parameters, so CreateUri always gets the empty string.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Copies the CSRF token and the cookie from the session into the request headers. Each
			/// one is added only when the session holds it as a string, so a missing or non-string
			/// value is left out rather than sent.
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
		/// Holds the status code and whichever body was parsed for it. The parsed bodies are
		/// internal, so callers reach them only through the matching PerformIf... method.
		/// </summary>
		public class ConversationGetImageResponses
		{
			public string WWW_Authenticate { get; internal set; }

			internal SocialMediaImageDataContract Response200 { get; set; }

			/// <summary>
			/// Calls handler only when the status is exactly 200; a null handler is ignored.
			/// </summary>
			public void PerformIfResponseIs200(Action<SocialMediaImageDataContract> handler)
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
			/// Counts 200 through 299 as success: 204 passes, while 300 and 404 do not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				int num = (int)statusCode;
				return num >= 200 && num < 300;
			}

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

			/// <summary>
			/// Runs for every non-2xx code, including codes that also have their own PerformIf...
			/// method, so a 404 reaches both this handler and PerformIfResponseIs404's.
			/// </summary>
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
			/// Runs only for codes outside the seven parsed above, for example 302 or 503. It is
			/// the one hook that sees statuses no PerformIf... method handles.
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
