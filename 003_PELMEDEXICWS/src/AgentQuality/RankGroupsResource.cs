/*
 * Fetches the current session's rank groups with one GET request and returns the outcome as a
 * typed result. GetRankGroups takes the URI and headers from its parameter object, which builds
 * both from values the shared IWebServiceUtility holds for the session. It then issues the call,
 * and a continuation sorts the reply by HTTP status. The result object stores the status and one
 * parsed body per expected status, and callers read it through Perform methods that run a handler
 * only when the status matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.QualityManagement;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.AgentQuality
{
	public class RankGroupsResource: IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		public RankGroupsResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// The URI and headers are built before any task exists, so a null argument or a missing
		/// session id throws straight to the caller instead of faulting the returned task.
		/// </summary>
		public Task<GetRankGroupsResponses> GetRankGroups(GetRankGroupsRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			var statusCode = -1;

			try
			{
				var responses = new GetRankGroupsResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

				var resultTask = _WebServiceUtility.CallAsync(
					uri,
					"GET",
					null,
					headerParameters);

				// TaskScheduler.Default keeps the mapping off any caller-specific scheduler. With
				// no cancellation token, the continuation runs whenever the call ends, faulted or
				// not.
				return resultTask.ContinueWith(t =>
					{
						if (t.IsFaulted)
						{
							// Rethrowing the antecedent's AggregateException faults the returned
							// task, so an awaiting caller sees the call's own failure.
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}

						// The response is disposed once its body has been read. A cancelled call
						// is not faulted, so reading Result here throws instead.
						using (var response = t.Result)
						{
							responses.StatusCode = response.StatusCode;
							statusCode = (Int32)response.StatusCode;

							// Only these statuses get a parsed body. Any other status, such as
							// 404, returns with just StatusCode set and every body property null.
							switch (statusCode)
							{
								case 200:
									var responseContent200 = response.ReadResponseAsString();
									// A null body falls through to break and the final return, so
									// the status is still reported while Response200 stays null.
									if (responseContent200 != null)
									{
										var data200 = GetRankGroupsResponseDataContract.CreateFromJson(responseContent200);
										responses.Response200 = data200;
										return responses;
									}

									break;
								case 400:
									var responseContent400 = response.ReadResponseAsString();
									if (responseContent400 != null)
									{
										var data400 = ErrorDataContract.CreateFromJson(responseContent400);
										responses.Response400 = data400;
										return responses;
									}

									break;
								case 401:
									// The challenge header is taken before the body check, so it
									// is kept even when the 401 body is null.
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
									var responseContent401 = response.ReadResponseAsString();
									if (responseContent401 != null)
									{
										var data401 = ErrorDataContract.CreateFromJson(responseContent401);
										responses.Response401 = data401;
										return responses;
									}

									break;
								case 410:
									var responseContent410 = response.ReadResponseAsString();
									if (responseContent410 != null)
									{
										var data410 = ErrorDataContract.CreateFromJson(responseContent410);
										responses.Response410 = data410;
										return responses;
									}

									break;
								case 500:
									var responseContent500 = response.ReadResponseAsString();
									if (responseContent500 != null)
									{
										var data500 = ErrorDataContract.CreateFromJson(responseContent500);
										responses.Response500 = data500;
										return responses;
									}

									break;
							}

							return responses;
						}
					}, CancellationToken.None,
						TaskContinuationOptions.ExecuteSynchronously,
						TaskScheduler.Default);
			}
			catch (Exception ex)
			{
				throw;
			}
		}

		public class GetRankGroupsRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				// Escaping stops a reserved character in the session id from splitting the path:
				// "a/b" becomes "a%2Fb".
				var path = String.Format(
					CultureInfo.InvariantCulture,
					"/icws/{0}/agent-quality/rank-groups",
					Uri.EscapeDataString(sessionId));

				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private String GetQueryString()
			{
				return String.Empty;
			}

			internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<String, Object>();

				// A header is sent only when the session holds it as a string. An absent or
				// non-string value is left out, not sent empty.
				var headerCSRF = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (headerCSRF != null)
				{
					headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerCSRF;
				}

				var headerCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (headerCookie != null)
				{
					headerParameters["Cookie"] = headerCookie;
				}

				return headerParameters;
			}
		}

		public class GetRankGroupsResponses
		{
			public String WWW_Authenticate
			{
				get;
				internal set;
			}

			internal GetRankGroupsResponseDataContract Response200
			{
				get;
				set;
			}

			/// <summary>
			/// The handler runs on status alone, so it can receive null when the 200 body was null
			/// and never parsed. The other PerformIfResponseIs methods behave the same way.
			/// </summary>
			public void PerformIfResponseIs200(Action<GetRankGroupsResponseDataContract> handler)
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

			internal ErrorDataContract Response400
			{
				get;
				set;
			}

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

			internal ErrorDataContract Response401
			{
				get;
				set;
			}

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

			internal ErrorDataContract Response410
			{
				get;
				set;
			}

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

			internal ErrorDataContract Response500
			{
				get;
				set;
			}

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
			/// The range is half-open: 200 and 299 count as success, 300 does not. A StatusCode
			/// that was never set stays 0 and counts as failure.
			/// </summary>
			private Boolean IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var code = (Int32)statusCode;
				return code >= 200 && code < 300;
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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

			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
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
			/// Fires only for statuses without a PerformIfResponseIs method of their own. For
			/// example, 503 or 404 reach the handler, while 410 does not.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode == HttpStatusCode.OK ||
					StatusCode == HttpStatusCode.BadRequest ||
					StatusCode == HttpStatusCode.Unauthorized ||
					StatusCode == HttpStatusCode.Gone ||
					StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(StatusCode);
			}

			public HttpStatusCode StatusCode
			{
				get;
				set;
			}
		}
	}
}
