/*
 * Acknowledges one scorecard for the current session by sending a PUT with the JSON-serialized
 * request, then records the HTTP result in an AckScorecardResponses object. AckScorecard checks
 * its arguments and takes the URI and headers from AckScorecardRequestParameters. Both are built
 * from session parameters held by the shared IWebServiceUtility, together with the ScorecardId
 * property. A continuation reads the status code and, for each error code it knows, parses the
 * JSON body into the matching Response property. Callers then pass handlers to the Perform
 * methods, which run a handler only when the stored StatusCode matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.QualityManagement;

namespace PELMEDEX.ICWS.AgentQuality.Scorecards
{
	public class AcknowledgeResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		public AcknowledgeResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		#region AckScorecard
		/// <summary>
		/// Null arguments, and a missing session id or scorecard id found by GetUri, throw before
		/// the task is created. These errors reach the caller directly and do not fault the
		/// returned task.
		/// </summary>
		public Task<AckScorecardResponses> AckScorecard(AckScorecardRequestParameters requestParameters, AckScorecardRequestDataContract request)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

			var statusCode = -1;
			try
			{
				var responses = new AckScorecardResponses();

				var requestUri = requestParameters.GetUri(_WebServiceUtility);

				var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

				var webServiceCallTask = _WebServiceUtility.CallAsync(requestUri, "PUT", request.SerializeToJson(), requestHeaders);

				// The continuation runs synchronously on whatever thread finishes the call, with
				// no cancellation. When the call faults, its AggregateException is rethrown, so
				// the returned task faults with the same exception.
				return webServiceCallTask.ContinueWith(t =>
				{
					if (t.IsFaulted)
					{
						throw (t.Exception ?? new Exception("Unable to execute web service call"));
					}

					// The response is disposed once its status, header and body have been read, so
					// nothing is read from it later.
					using (var response = t.Result)
					{
						responses.StatusCode = response.StatusCode;
						statusCode = (int)response.StatusCode;
						// For each listed error code with a non-null body, the error contract is
						// parsed into that code's property and returned at once. If the body is
						// null, control breaks out and only StatusCode is set. For example, a 403
						// with no body returns Response403 as null.
						switch (statusCode)
						{
							case 404:
							{
								var responseInJson = response.ReadResponseAsString();
								if (responseInJson != null)
								{
										var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseInJson);
									responses.Response404 = responseDataContract;
									return responses;
								}
							}
							break;
							case 403:
							{
								var responseInJson = response.ReadResponseAsString();
								if (responseInJson != null)
								{
										var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseInJson);
									responses.Response403 = responseDataContract;
									return responses;
								}
							}
							break;
							case 400:
							{
								var responseInJson = response.ReadResponseAsString();
								if (responseInJson != null)
								{
										var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseInJson);
									responses.Response400 = responseDataContract;
									return responses;
								}
							}
							break;
							case 401:
							{
								// The challenge header is captured before the body is read, so
								// WWW_Authenticate is filled for a 401 even when the body is null.
								responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								var responseInJson = response.ReadResponseAsString();
								if (responseInJson != null)
								{
										var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseInJson);
									responses.Response401 = responseDataContract;
									return responses;
								}
							}
							break;
							case 410:
							{
								var responseInJson = response.ReadResponseAsString();
								if (responseInJson != null)
								{
										var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseInJson);
									responses.Response410 = responseDataContract;
									return responses;
								}
							}
							break;
							case 500:
							{
								var responseInJson = response.ReadResponseAsString();
								if (responseInJson != null)
								{
										var responseDataContract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseInJson);
									responses.Response500 = responseDataContract;
									return responses;
								}
							}
							break;
						}
						// This return is reached for 204, for any code without a case such as 409,
						// and for a listed code whose body was null. In each of these only
						// StatusCode, plus WWW_Authenticate for a 401, is set.
						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public class AckScorecardRequestParameters
		{
			public string ScorecardId { get; set; } 

			/// <summary>
			/// The session id must be stored as a string. Any other type, or no value, throws
			/// ArgumentException naming the missing parameter. Both path segments are escaped with
			/// Uri.EscapeDataString, so a ScorecardId of "a b/c" becomes "a%20b%2Fc" and stays one
			/// path segment.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
var scorecardId = ScorecardId;
				if (scorecardId == null)
				{
					throw new ArgumentException("Value for required parameter 'scorecardId' was missing or of the wrong type.", "scorecardId");
				}
return webServiceUtility.CreateUri(string.Format(CultureInfo.InvariantCulture, "/icws/{0}/agent-quality/scorecards/{1}/acknowledge", Uri.EscapeDataString(sessionId) , Uri.EscapeDataString(scorecardId) ), GetQueryString());
			}

			/// <summary>
			/// The endpoint takes no query parameters, so CreateUri always receives an empty query
			/// string.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// A header is added only when its session parameter is a string. A missing CSRF token
			/// or cookie is left out rather than sent empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var requestHeaders = new Dictionary<string, object>();
				var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (cSRFToken != null)
				{
					requestHeaders["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
				}
				var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					requestHeaders["Cookie"] = cookie;
				}
return requestHeaders;
			}
		}

		/// <summary>
		/// Each PerformIfResponseIs method ignores a null handler and runs only when StatusCode
		/// equals its code, so at most one of them fires for a given response.
		/// </summary>
		public class AckScorecardResponses
		{
			/// <summary>
			/// Gets the WWW_Authenticate header value.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// Respond depending on the status code of the response.
			/// </summary>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.NoContent)
				{
					return;
				}
				handler.Invoke();
			}

			/// <summary>
			/// Set only for a 404 whose body was non-null; otherwise it stays null.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

			/// <summary>
			/// Respond depending on the status code of the response.
			/// </summary>
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.NotFound)
				{
					return;
				}
				// The handler can receive null when the 404 response had no body.
				handler.Invoke(Response404);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

			/// <summary>
			/// Respond depending on the status code of the response.
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.Forbidden)
				{
					return;
				}
				handler.Invoke(Response403);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Respond depending on the status code of the response.
			/// </summary>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}
				handler.Invoke(Response400);
			}

			/// <summary>
			/// Set only for a 401 with a body. WWW_Authenticate is filled separately even when this
			/// stays null.
			/// </summary>
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Respond depending on the status code of the response.
			/// </summary>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}
				handler.Invoke(Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Respond depending on the status code of the response.
			/// </summary>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.Gone)
				{
					return;
				}
				handler.Invoke(Response410);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Respond depending on the status code of the response.
			/// </summary>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler.Invoke(Response500);
			}

			/// <summary>
			/// Success means 200 through 299 inclusive. For example, 204 counts as success, while
			/// 199 and 300 count as failure.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var intCode = (int) statusCode;
				return (intCode >= 200) && (intCode < 300);
			}

			/// <summary>
			/// Responds if the status code indicates success.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// For any status code, exactly one of PerformOnSuccessResponse and
				// PerformOnFailureResponse invokes its handler, because they test the same range
				// with opposite results.
				if (!IsSuccessStatusCode(StatusCode))
				{
					return;
				}
				handler.Invoke(StatusCode);
			}

			/// <summary>
			/// Responds if the status code does not indicate success.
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
				handler.Invoke(StatusCode);
			}

			/// <summary>
			/// Respond depending on the status code of the response.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				// PerformDefault covers only codes that no PerformIfResponseIs method handles. For
				// example, a 409 invokes the handler, but a 404 or 204 does not.
				if ((StatusCode == HttpStatusCode.NoContent) || 
					(StatusCode == HttpStatusCode.NotFound) || 
					(StatusCode == HttpStatusCode.Forbidden) || 
					(StatusCode == HttpStatusCode.BadRequest) || 
					(StatusCode == HttpStatusCode.Unauthorized) || 
					(StatusCode == HttpStatusCode.Gone) || 
					(StatusCode == HttpStatusCode.InternalServerError) )
				{
					return;
				}
				handler.Invoke(StatusCode);
			}

			/// <summary>
			/// Gets or sets the status code of the reponse.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }

		}
		#endregion

	}
}
