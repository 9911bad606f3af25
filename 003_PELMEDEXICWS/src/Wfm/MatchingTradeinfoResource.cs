/*
 * Fetches matching shift-trade details for the current session with an HTTP GET to the
 * matching-tradeinfo path. The result type is the same shape as the counts resource, but it parses
 * a 200 body as a MatchingShiftTradeInfoCollectionContainerDataContract. The request-parameter
 * class puts the escaped session id into the path, joins the optional query values, and takes the
 * CSRF token and cookie headers from the session. The response is read and disposed inside a task
 * continuation, and callers then pick a branch with the Perform methods, which compare the stored
 * status code.
 */
namespace PELMEDEX.ICWS.Wfm
{
	using global::System;
	using global::System.Net;
	using global::System.Text;
	using global::System.Globalization;
	using global::System.Collections.Generic;
	using global::System.Threading;
	using global::System.Threading.Tasks;
	using PELMEDEX.WebServices.Core;
	using PELMEDEX.ICWS.Common;

	public class MatchingTradeinfoResource : IResource
	{
		/// <summary>
		/// Supplies the session values, the URI builder and the async call used by every request.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		public MatchingTradeinfoResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		public Task<GetMatchingTradeInfoResponses> GetMatchingTradeInfo(GetMatchingTradeInfoRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			// Given a value inside the continuation and then switched on as an integer.
			int statusCode = -1;

			try
			{
				var getMatchingTradeInfoResponses = new GetMatchingTradeInfoResponses();

				// Argument errors raised while building the URI are thrown directly to the caller,
				// before the call is made.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
				// If the call faults, the exception is rethrown so the returned task faults as
				// well. A cancelled call faults it through t.Result.
				var returnTask = webServiceResponseTask.ContinueWith<GetMatchingTradeInfoResponses>((t) =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					var webServiceResponse = t.Result;

					// Disposal happens at the end of this block, after the body has been read in
					// the branch that applies.
					using (webServiceResponse)
					{

						getMatchingTradeInfoResponses.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int)webServiceResponse.StatusCode;

						// Only the six listed codes fill a typed property, and only when
						// ReadResponseAsString returns a non-null body.
						switch (statusCode)
						{
							case 200:
								{
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var response200 = MatchingShiftTradeInfoCollectionContainerDataContract.CreateFromJson(responseString);
										getMatchingTradeInfoResponses.Response200 = response200;
										return getMatchingTradeInfoResponses;
									}

									break;
								}
							case 403:
								{
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										getMatchingTradeInfoResponses.Response403 = response403;
										return getMatchingTradeInfoResponses;
									}

									break;
								}
							case 400:
								{
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										getMatchingTradeInfoResponses.Response400 = response400;
										return getMatchingTradeInfoResponses;
									}

									break;
								}
							case 401:
								{
									// The WWW-Authenticate value is saved even if parsing is then
									// skipped because the body is null.
									getMatchingTradeInfoResponses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										getMatchingTradeInfoResponses.Response401 = response401;
										return getMatchingTradeInfoResponses;
									}

									break;
								}
							case 410:
								{
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										getMatchingTradeInfoResponses.Response410 = response410;
										return getMatchingTradeInfoResponses;
									}

									break;
								}
							case 500:
								{
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										getMatchingTradeInfoResponses.Response500 = response500;
										return getMatchingTradeInfoResponses;
									}

									break;
								}
						}

						// Falls through here for other status codes or a null body, with only
						// StatusCode set.
						return getMatchingTradeInfoResponses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

				return returnTask;
			}
			catch (Exception)
			{
				throw;
			}
		}
		public class GetMatchingTradeInfoRequestParameters
		{
			public string StartUtc { get; set; }

			public string EndUtc { get; set; }

			public string NamedScheduleID { get; set; }

			public string StartTimes { get; set; }
			/// <summary>
			/// The session must hold a string "sessionId", or ArgumentException is thrown. The id
			/// is escaped so that characters such as "/" or "?" stay inside one path segment.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;

				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				string resourceUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/wfm/matching-tradeinfo", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(resourceUri, GetQueryString());
			}

			/// <summary>
			/// The parameters are appended in a fixed order (startUtc, endUtc, namedScheduleID,
			/// startTimes), and null ones are skipped. Only EndUtc "y" gives "endUtc=y", because
			/// the builder drops its first "&amp;".
			/// </summary>
			private string GetQueryString()
			{
				var queryParameters = new StringBuilder();

				var startUtcOrDefault = this.StartUtc;
				if (startUtcOrDefault != null)
				{
					queryParameters.AppendFormat("&startUtc={0}", Uri.EscapeDataString(startUtcOrDefault));
				}

				var endUtcOrDefault = this.EndUtc;
				if (endUtcOrDefault != null)
				{
					queryParameters.AppendFormat("&endUtc={0}", Uri.EscapeDataString(endUtcOrDefault));
				}

				var namedScheduleIDOrDefault = this.NamedScheduleID;
				if (namedScheduleIDOrDefault != null)
				{
					queryParameters.AppendFormat("&namedScheduleID={0}", Uri.EscapeDataString(namedScheduleIDOrDefault));
				}

				var startTimesOrDefault = this.StartTimes;
				if (startTimesOrDefault != null)
				{
					queryParameters.AppendFormat("&startTimes={0}", Uri.EscapeDataString(startTimesOrDefault));
				}

				if (queryParameters.Length > 0)
				{
					return queryParameters.ToString(1, queryParameters.Length - 1);
				}
				else
				{
					return string.Empty;
				}
			}

			/// <summary>
			/// Session values under the CSRF-token and "Cookie" keys become same-named headers.
			/// Absent values produce no header.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();

				var csRFTokenOrDefault = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;

				if (csRFTokenOrDefault != null)
				{
					headers["PELMEDEX-ICWS-CSRF-Token"] = csRFTokenOrDefault;
				}

				var cookieOrDefault = webServiceUtility.GetSessionParameter("Cookie") as string;

				if (cookieOrDefault != null)
				{
					headers["Cookie"] = cookieOrDefault;
				}

				return headers;
			}
		}
		/// <summary>
		/// Result container whose StatusCode decides which Perform methods call their handlers.
		/// </summary>
		public class GetMatchingTradeInfoResponses
		{
			public string WWW_Authenticate { get; internal set; }
			internal MatchingShiftTradeInfoCollectionContainerDataContract Response200 { get; set; }
			/// <summary>
			/// Runs for status OK even if Response200 stayed null because the body was null.
			/// </summary>
			public void PerformIfResponseIs200(Action<MatchingShiftTradeInfoCollectionContainerDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				handler.Invoke(Response200);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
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

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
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
			/// Inclusive range check, where 200 and 299 pass and 300 fails.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				return ((int)statusCode >= 200 && (int)statusCode <= 299);
			}
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (IsSuccessStatusCode(StatusCode))
				{
					handler.Invoke(StatusCode);
				}
			}

			/// <summary>
			/// The handler receives any code outside 200–299, error codes and redirects alike.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!IsSuccessStatusCode(StatusCode))
				{
					handler.Invoke(StatusCode);
				}
			}

			/// <summary>
			/// Skipped for the six codes that have typed handlers. Any other code, for example 404
			/// or 204, is passed to the handler.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode == HttpStatusCode.OK ||
					StatusCode == HttpStatusCode.Forbidden ||
					StatusCode == HttpStatusCode.BadRequest ||
					StatusCode == HttpStatusCode.Unauthorized ||
					StatusCode == HttpStatusCode.Gone ||
					StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler.Invoke(StatusCode);
			}

			/// <summary>
			/// Set from the response before any parsing, so it is valid even when every ResponseXXX
			/// is null.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
