/*
 * Fetches matching shift-trade counts for the current session with an HTTP GET to the
 * matching-tradecounts path and wraps the outcome in a typed result. The request-parameter class
 * builds the URI from the stored session id and the optional query values, and copies the CSRF
 * token and cookie from session storage into headers. GetMatchingTradeCounts sends the call and,
 * in a continuation, records the status code and parses the body for the six status codes it
 * knows. Callers then branch on the result through the Perform methods, each of which runs its
 * handler only when the stored status code fits.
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

	public class MatchingTradecountsResource : IResource
	{
		/// <summary>
		/// Gives access to session parameters, URI creation and the HTTP call; both
		/// request-parameter helpers read session values through it.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		public MatchingTradecountsResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		public Task<GetMatchingTradeCountsResponses> GetMatchingTradeCounts(GetMatchingTradeCountsRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			// Written inside the continuation once the response arrives; the switch below reads
			// the numeric form of the status.
			int statusCode = -1;

			try
			{
				var getMatchingTradeCountsResponses = new GetMatchingTradeCountsResponses();

				// GetUri and GetHeaderParameters run synchronously, so a missing session id throws
				// ArgumentException from this method itself before any request is sent, not from
				// the returned task.
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
				var webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
				// The continuation runs on the completing thread where possible. A faulted call
				// rethrows its AggregateException, so the returned task faults too. A cancelled
				// call makes t.Result throw, which also faults the returned task.
				var returnTask = webServiceResponseTask.ContinueWith<GetMatchingTradeCountsResponses>((t) =>
				{
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					var webServiceResponse = t.Result;

					// The response is disposed when this block ends, so every body read has to
					// happen inside it.
					using (webServiceResponse)
					{

						getMatchingTradeCountsResponses.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int)webServiceResponse.StatusCode;

						// For 200, 400, 401, 403, 410 and 500 the body is parsed into the matching
						// ResponseXXX property. Any other code, or a null body, leaves only
						// StatusCode set.
						switch (statusCode)
						{
							case 200:
								{
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var response200 = MatchingShiftTradeCountsCollectionContainerDataContract.CreateFromJson(responseString);
										getMatchingTradeCountsResponses.Response200 = response200;
										return getMatchingTradeCountsResponses;
									}

									break;
								}
							case 403:
								{
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										getMatchingTradeCountsResponses.Response403 = response403;
										return getMatchingTradeCountsResponses;
									}

									break;
								}
							case 400:
								{
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										getMatchingTradeCountsResponses.Response400 = response400;
										return getMatchingTradeCountsResponses;
									}

									break;
								}
							case 401:
								{
									// The header is stored before the body is read, so it is kept
									// even when the 401 body is null.
									getMatchingTradeCountsResponses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										getMatchingTradeCountsResponses.Response401 = response401;
										return getMatchingTradeCountsResponses;
									}

									break;
								}
							case 410:
								{
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										getMatchingTradeCountsResponses.Response410 = response410;
										return getMatchingTradeCountsResponses;
									}

									break;
								}
							case 500:
								{
									var responseString = webServiceResponse.ReadResponseAsString();

									if (responseString != null)
									{
										var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
										getMatchingTradeCountsResponses.Response500 = response500;
										return getMatchingTradeCountsResponses;
									}

									break;
								}
						}

						// Reached for unlisted codes and null bodies. The result then carries
						// StatusCode with every ResponseXXX left null.
						return getMatchingTradeCountsResponses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

				return returnTask;
			}
			catch (Exception)
			{
				throw;
			}
		}
		public class GetMatchingTradeCountsRequestParameters
		{
			public string StartUtc { get; set; }

			public string EndUtc { get; set; }

			public string NamedScheduleID { get; set; }

			public string StartTimes { get; set; }
			/// <summary>
			/// Throws ArgumentException when the session has no string "sessionId". The id is
			/// percent-escaped into the path, so "a/b" becomes "a%2Fb".
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;

				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}

				string resourceUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/wfm/matching-tradecounts", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(resourceUri, GetQueryString());
			}

			/// <summary>
			/// Each non-null property adds "&amp;name=value" with the value escaped, and the
			/// leading "&amp;" is then cut off. With StartUtc "x" and NamedScheduleID "a b" the
			/// result is "startUtc=x&amp;namedScheduleID=a%20b". An empty string is still sent, as
			/// "startUtc=". If every property is null, the result is empty.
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
			/// A header is added only when the session holds a string under that key. Missing or
			/// non-string values are left out without an error.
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
		/// Holds the outcome of one call. StatusCode is always set, and at most one ResponseXXX is
		/// filled, the one for that status.
		/// </summary>
		public class GetMatchingTradeCountsResponses
		{
			public string WWW_Authenticate { get; internal set; }
			internal MatchingShiftTradeCountsCollectionContainerDataContract Response200 { get; set; }
			/// <summary>
			/// The handler runs whenever the status is OK, even when the body was null and
			/// Response200 is therefore null.
			/// </summary>
			public void PerformIfResponseIs200(Action<MatchingShiftTradeCountsCollectionContainerDataContract> handler)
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
			/// Treats any code from 200 through 299 as success, so 204 counts as success but has no
			/// typed handler.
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
			/// Every code outside 200–299 counts as failure here, including 1xx and 3xx codes.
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
			/// Covers the codes that have no typed handler. A 404 invokes the handler, while a 401
			/// does not, because PerformIfResponseIs401 handles it.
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
			/// Keeps the default value of 0 until the continuation sets it, so all Perform methods
			/// read the status of the finished call.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
