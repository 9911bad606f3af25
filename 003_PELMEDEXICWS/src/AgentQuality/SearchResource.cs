/*
 * Wraps three HTTP calls against the agent-quality search endpoint. CreateSearch posts a JSON
 * request body, GetSearchChunk fetches results for one search identifier, and DeleteSearch removes
 * that search. Each operation pairs with a nested request-parameters class and a nested responses
 * class. The request-parameters class builds the URI from the utility's "sessionId" session value
 * and gathers optional CSRF-token and Cookie headers. The call goes through the shared
 * IWebServiceUtility, then a synchronous continuation records the status, parses the body for the
 * listed codes and disposes the response. Callers then branch on the outcome through the responses
 * object's Perform methods, because the parsed bodies are internal.
 */
namespace PELMEDEX.ICWS.AgentQuality
{
	/// <summary>
	/// Holds only the utility reference; session values are read from it on every call rather than
	/// kept here.
	/// </summary>
	public class SearchResource : global::PELMEDEX.WebServices.Core.IResource
	{
		private readonly global::PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Every operation routes its URI building, session lookups and HTTP call through this
		/// utility.
		/// </summary>
		public SearchResource(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Sends the serialized request as a POST body and resolves to a CreateSearchResponses. A
		/// 202 carries an accepted-operation body, while 400, 401, 410 and 500 carry an error body;
		/// any other status yields an object with only StatusCode set.
		/// </summary>
		public global::System.Threading.Tasks.Task<CreateSearchResponses> CreateSearch(CreateSearchRequestParameters requestParameters, global::PELMEDEX.ICWS.QualityManagement.CreateSearchRequestDataContract request)
		{
			// The null checks, URI building, header gathering and body serialization all run
			// before the task exists, so their failures throw directly from this call instead of
			// faulting the returned task.
			if (requestParameters == null)
			{
				throw new global::System.ArgumentNullException("requestParameters");
			}
			if (request == null)
			{
				throw new global::System.ArgumentNullException("request");
			}
			// Captured by the continuation, which replaces -1 with the numeric status before
			// switching on it.
			var statusCode = -1;
			try
			{
				// Created up front and captured by the continuation closure, which fills in this
				// same instance and returns it.
				var responses = new CreateSearchResponses();
				global::System.Uri requestParametersUri = requestParameters.GetUri(_WebServiceUtility);
				global::System.Collections.Generic.IDictionary<string, object> requestParametersHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// request.SerializeToJson() runs here synchronously, so an error while serializing
				// also escapes before any call is made.
				var task = _WebServiceUtility.CallAsync(requestParametersUri, "POST", request.SerializeToJson(), requestParametersHeaderParameters);
				// ExecuteSynchronously with the default scheduler runs the status mapping on the
				// thread that completes the HTTP task, without queuing it separately.
				return task.ContinueWith(
					t =>
					{
						// A faulted call rethrows its AggregateException, so the returned task
						// faults with that exception nested inside another AggregateException. A
						// canceled call is not IsFaulted, but reading t.Result below then throws,
						// which also faults the returned task.
						if (t.IsFaulted) throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
						global::PELMEDEX.WebServices.Core.IWebServiceResponse response = t.Result;
						// Disposes the response on every exit path, including the early returns in
						// the switch and any exception thrown while parsing a body.
						using (response)
						{
							// StatusCode is stored before any body is read, so it is set even when
							// the body is missing or the status matches none of the cases.
							responses.StatusCode = response.StatusCode;
							statusCode = (int)response.StatusCode;
							switch(statusCode)
							{
								case 202:
									string response202 = response.ReadResponseAsString();
									// A null body falls through to break, leaving Response202 null
									// while StatusCode still reads 202, so PerformIfResponseIs202
									// would pass null to its handler.
									if (response202 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.Common.AsyncOperationAcceptedResponseDataContract.CreateFromJson(response202);
										responses.Response202 = responseModel;
										return responses;
									}
									break;
								case 400:
									string response400 = response.ReadResponseAsString();
									if (response400 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
										responses.Response400 = responseModel;
										return responses;
									}
									break;
								case 401:
									// The challenge header is taken before the body, so it is kept
									// even when the 401 body is null.
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
									string response401 = response.ReadResponseAsString();
									if (response401 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
										responses.Response401 = responseModel;
										return responses;
									}
									break;
								case 410:
									string response410 = response.ReadResponseAsString();
									if (response410 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
										responses.Response410 = responseModel;
										return responses;
									}
									break;
								case 500:
									string response500 = response.ReadResponseAsString();
									if (response500 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
										responses.Response500 = responseModel;
										return responses;
									}
									break;
							}
							// Reached for unlisted codes such as 200 or 404, and for listed codes
							// whose body came back null.
							return responses;
						}
					},
					global::System.Threading.CancellationToken.None,
					global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
					global::System.Threading.Tasks.TaskScheduler.Default);
			}
			catch (global::System.Exception)
			{
				// Rethrows unchanged, so synchronous failures keep their original type and stack
				// trace.
				throw;
			}
		}
		/// <summary>
		/// Takes no caller-supplied values; the path is built entirely from the session.
		/// </summary>
		public class CreateSearchRequestParameters
		{
			internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{ 
				// The session value must be a string; a missing value or one of another type makes
				// "as" yield null and raises ArgumentException.
				var requestSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (requestSessionId == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				// Escaping keeps reserved characters inside one path segment: a session id of
				// "a/b" becomes "a%2Fb", giving "/icws/a%2Fb/agent-quality/search".
				// InvariantCulture keeps the formatting independent of the current culture.
				var relativePath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/agent-quality/search", global::System.Uri.EscapeDataString(requestSessionId));

				// The empty query string is handed to CreateUri together with the relative path.
				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			} 

			private string GetQueryString()
			{
				return string.Empty;
			}
			/// <summary>
			/// Unlike sessionId, both headers are optional: a missing or non-string session value
			/// just leaves that header out, so the dictionary can be empty.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headers = new global::System.Collections.Generic.Dictionary<string, object>();
			    var requestCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
			    if (requestCsrfToken != null)
			    {
			        headers["PELMEDEX-ICWS-CSRF-Token"] = requestCsrfToken;
			    }
			    var requestCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
			    if (requestCookie != null)
			    {
			        headers["Cookie"] = requestCookie;
			    }
			    return headers;

			}
		}

		/// <summary>
		/// Result of CreateSearch. Callers read it only through the Perform methods and the public
		/// StatusCode and WWW_Authenticate, because the parsed bodies are internal.
		/// </summary>
		public class CreateSearchResponses {
			/// <summary>
			/// Set only when the reply is 401, from its WWW-Authenticate header; null otherwise.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			internal global::PELMEDEX.ICWS.Common.AsyncOperationAcceptedResponseDataContract Response202 { get; set; }
			/// <summary>
			/// Each handler runs at most once and only when StatusCode matches. Several Perform
			/// methods can fire for one reply: a 400 triggers both PerformIfResponseIs400 and
			/// PerformOnFailureResponse.
			/// </summary>
			public void PerformIfResponseIs202(global::System.Action<global::PELMEDEX.ICWS.Common.AsyncOperationAcceptedResponseDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Accepted) return;
				handler(Response202);
			}
			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
				handler(Response400);
			}
			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}
			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
				handler(Response410);
			}
			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}
			/// <summary>
			/// Treats 200 through 299 as success: 202 passes, while 300 and 400 do not.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var intStatusCode = (int)statusCode;
				return intStatusCode >= 200 && intStatusCode < 300;
			}
			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Fires for every non-2xx code, including codes that also have their own
			/// PerformIfResponseIs method.
			/// </summary>
			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// Fires only for codes without their own PerformIfResponseIs method here, such as 200
			/// or 404, so it acts as the fallback branch.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (StatusCode == global::System.Net.HttpStatusCode.Accepted) return;
				if (StatusCode == global::System.Net.HttpStatusCode.BadRequest) return;
				if (StatusCode == global::System.Net.HttpStatusCode.Unauthorized) return;
				if (StatusCode == global::System.Net.HttpStatusCode.Gone) return;
				if (StatusCode == global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(StatusCode);
			}

			/// <summary>
			/// Set by the operation's continuation before the object is returned; every Perform
			/// method compares against it.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
		/// <summary>
		/// Issues a GET with no body for the search named by SearchId. A 200 parses a
		/// GetMoreSearchResultsResponseDataContract, and 404 is an extra error case next to the
		/// shared 400, 401, 410 and 500 handling.
		/// </summary>
		public global::System.Threading.Tasks.Task<GetSearchChunkResponses> GetSearchChunk(GetSearchChunkRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new global::System.ArgumentNullException("requestParameters");
			}
			var statusCode = -1;
			try
			{
				var responses = new GetSearchChunkResponses();
				global::System.Uri requestParametersUri = requestParameters.GetUri(_WebServiceUtility);
				global::System.Collections.Generic.IDictionary<string, object> requestParametersHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				// The body is null because this GET sends none; the headers follow the same
				// optional CSRF-token and cookie rules as the other operations.
				var task = _WebServiceUtility.CallAsync(requestParametersUri, "GET", null, requestParametersHeaderParameters);
				return task.ContinueWith(
					t =>
					{
						if (t.IsFaulted) throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
						global::PELMEDEX.WebServices.Core.IWebServiceResponse response = t.Result;
						using (response)
						{
							responses.StatusCode = response.StatusCode;
							statusCode = (int)response.StatusCode;
							switch(statusCode)
							{
								// A 200 without a body leaves Response200 null, so
								// PerformIfResponseIs200 would hand null to its handler.
								case 200:
									string response200 = response.ReadResponseAsString();
									if (response200 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.QualityManagement.GetMoreSearchResultsResponseDataContract.CreateFromJson(response200);
										responses.Response200 = responseModel;
										return responses;
									}
									break;
								case 404:
									string response404 = response.ReadResponseAsString();
									if (response404 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404);
										responses.Response404 = responseModel;
										return responses;
									}
									break;
								case 400:
									string response400 = response.ReadResponseAsString();
									if (response400 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
										responses.Response400 = responseModel;
										return responses;
									}
									break;
								case 401:
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
									string response401 = response.ReadResponseAsString();
									if (response401 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
										responses.Response401 = responseModel;
										return responses;
									}
									break;
								case 410:
									string response410 = response.ReadResponseAsString();
									if (response410 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
										responses.Response410 = responseModel;
										return responses;
									}
									break;
								case 500:
									string response500 = response.ReadResponseAsString();
									if (response500 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
										responses.Response500 = responseModel;
										return responses;
									}
									break;
							}
							// Reached for unlisted codes such as 503, and for listed codes whose
							// body came back null.
							return responses;
						}
					},
					global::System.Threading.CancellationToken.None,
					global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
					global::System.Threading.Tasks.TaskScheduler.Default);
			}
			catch (global::System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Needs SearchId in addition to the session id. Both are checked when GetUri runs, which
		/// happens inside GetSearchChunk before any request is sent.
		/// </summary>
		public class GetSearchChunkRequestParameters
		{
			/// <summary>
			/// Search status identifier
			/// </summary>
			public string SearchId { get; set; }
			internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{ 
				var requestSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (requestSessionId == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				string requestSearchId = SearchId;
				// A null SearchId raises ArgumentException naming "searchId", thrown synchronously
				// from GetSearchChunk.
				if (requestSearchId == null) { throw new global::System.ArgumentException("Value for required parameter 'searchId' was missing or of the wrong type.", "searchId"); }

				// Both segments are escaped: sessionId "s1" with SearchId "q 7" gives
				// "/icws/s1/agent-quality/search/q%207".
				var relativePath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/agent-quality/search/{1}", global::System.Uri.EscapeDataString(requestSessionId), global::System.Uri.EscapeDataString(requestSearchId));

				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			} 

			private string GetQueryString()
			{
				return string.Empty;
			}
			/// <summary>
			/// Same header rules as for CreateSearch: each header is added only when its session
			/// value is a string.
			/// </summary>
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headers = new global::System.Collections.Generic.Dictionary<string, object>();
			    var requestCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
			    if (requestCsrfToken != null)
			    {
			        headers["PELMEDEX-ICWS-CSRF-Token"] = requestCsrfToken;
			    }
			    var requestCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
			    if (requestCookie != null)
			    {
			        headers["Cookie"] = requestCookie;
			    }
			    return headers;

			}
		}

		/// <summary>
		/// Unlike CreateSearchResponses, this type has a 200 payload and a 404 case, and its
		/// PerformDefault excludes both.
		/// </summary>
		public class GetSearchChunkResponses {
			public string WWW_Authenticate { get; internal set; }
			internal global::PELMEDEX.ICWS.QualityManagement.GetMoreSearchResultsResponseDataContract Response200 { get; set; }
			public void PerformIfResponseIs200(global::System.Action<global::PELMEDEX.ICWS.QualityManagement.GetMoreSearchResultsResponseDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.OK) return;
				handler(Response200);
			}
			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			public void PerformIfResponseIs404(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.NotFound) return;
				handler(Response404);
			}
			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
				handler(Response400);
			}
			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}
			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
				handler(Response410);
			}
			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var intStatusCode = (int)statusCode;
				return intStatusCode >= 200 && intStatusCode < 300;
			}
			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// A 503 reaches the handler here, while a 404 does not, because PerformIfResponseIs404
			/// covers it.
			/// </summary>
			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (StatusCode == global::System.Net.HttpStatusCode.OK) return;
				if (StatusCode == global::System.Net.HttpStatusCode.NotFound) return;
				if (StatusCode == global::System.Net.HttpStatusCode.BadRequest) return;
				if (StatusCode == global::System.Net.HttpStatusCode.Unauthorized) return;
				if (StatusCode == global::System.Net.HttpStatusCode.Gone) return;
				if (StatusCode == global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(StatusCode);
			}

			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
		/// <summary>
		/// Sends DELETE to the same path as GetSearchChunk. Success is expected as 204 with no
		/// body, so only error statuses have their bodies parsed.
		/// </summary>
		public global::System.Threading.Tasks.Task<DeleteSearchResponses> DeleteSearch(DeleteSearchRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new global::System.ArgumentNullException("requestParameters");
			}
			var statusCode = -1;
			try
			{
				var responses = new DeleteSearchResponses();
				global::System.Uri requestParametersUri = requestParameters.GetUri(_WebServiceUtility);
				global::System.Collections.Generic.IDictionary<string, object> requestParametersHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var task = _WebServiceUtility.CallAsync(requestParametersUri, "DELETE", null, requestParametersHeaderParameters);
				return task.ContinueWith(
					t =>
					{
						if (t.IsFaulted) throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
						global::PELMEDEX.WebServices.Core.IWebServiceResponse response = t.Result;
						using (response)
						{
							responses.StatusCode = response.StatusCode;
							statusCode = (int)response.StatusCode;
							// There is no 204 case: a 204 falls to the final return with only
							// StatusCode set, and StatusCode is all that PerformIfResponseIs204
							// checks.
							switch(statusCode)
							{
								case 400:
									string response400 = response.ReadResponseAsString();
									if (response400 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400);
										responses.Response400 = responseModel;
										return responses;
									}
									break;
								case 401:
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
									string response401 = response.ReadResponseAsString();
									if (response401 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401);
										responses.Response401 = responseModel;
										return responses;
									}
									break;
								case 410:
									string response410 = response.ReadResponseAsString();
									if (response410 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410);
										responses.Response410 = responseModel;
										return responses;
									}
									break;
								case 500:
									string response500 = response.ReadResponseAsString();
									if (response500 != null)
									{
										var responseModel = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500);
										responses.Response500 = responseModel;
										return responses;
									}
									break;
							}
							return responses;
						}
					},
					global::System.Threading.CancellationToken.None,
					global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
					global::System.Threading.Tasks.TaskScheduler.Default);
			}
			catch (global::System.Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// Same validation and path as GetSearchChunkRequestParameters; only the DELETE verb used
		/// by the operation differs.
		/// </summary>
		public class DeleteSearchRequestParameters
		{
			/// <summary>
			/// Search status identifier
			/// </summary>
			public string SearchId { get; set; }
			internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{ 
				var requestSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (requestSessionId == null)
				{
					throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				string requestSearchId = SearchId;
				if (requestSearchId == null) { throw new global::System.ArgumentException("Value for required parameter 'searchId' was missing or of the wrong type.", "searchId"); }

				var relativePath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/agent-quality/search/{1}", global::System.Uri.EscapeDataString(requestSessionId), global::System.Uri.EscapeDataString(requestSearchId));

				return webServiceUtility.CreateUri(relativePath, GetQueryString());
			} 

			private string GetQueryString()
			{
				return string.Empty;
			}
			internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headers = new global::System.Collections.Generic.Dictionary<string, object>();
			    var requestCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
			    if (requestCsrfToken != null)
			    {
			        headers["PELMEDEX-ICWS-CSRF-Token"] = requestCsrfToken;
			    }
			    var requestCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
			    if (requestCookie != null)
			    {
			        headers["Cookie"] = requestCookie;
			    }
			    return headers;

			}
		}

		public class DeleteSearchResponses {
			public string WWW_Authenticate { get; internal set; }
			/// <summary>
			/// Takes a parameterless handler because a 204 has no body to pass on.
			/// </summary>
			public void PerformIfResponseIs204(global::System.Action handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.NoContent) return;
				handler();
			}
			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
				handler(Response400);
			}
			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
				handler(Response401);
			}
			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
				handler(Response410);
			}
			internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null) return;
				if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(Response500);
			}
			/// <summary>
			/// Any 2xx code counts. A 200 on a delete would fire PerformOnSuccessResponse even
			/// though no PerformIfResponseIs200 exists here, and PerformDefault would fire for it
			/// too.
			/// </summary>
			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var intStatusCode = (int)statusCode;
				return intStatusCode >= 200 && intStatusCode < 300;
			}
			public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}

			public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null) return;
				// A 204 is excluded as well, so a successful delete never reaches the default
				// handler.
				if (StatusCode == global::System.Net.HttpStatusCode.NoContent) return;
				if (StatusCode == global::System.Net.HttpStatusCode.BadRequest) return;
				if (StatusCode == global::System.Net.HttpStatusCode.Unauthorized) return;
				if (StatusCode == global::System.Net.HttpStatusCode.Gone) return;
				if (StatusCode == global::System.Net.HttpStatusCode.InternalServerError) return;
				handler(StatusCode);
			}

			/// <summary>
			/// Set by DeleteSearch's continuation from the raw reply, including for codes the
			/// switch does not list.
			/// </summary>
			public global::System.Net.HttpStatusCode StatusCode { get; set; }
		}
	}
}
