/*
 * Changes the station connection settings by sending a PUT with a serialized
 * StationSettingsDataContract and maps the reply onto a ChangeStationConnectionResponses object.
 * The request parameters object supplies the session path and the CSRF token and Cookie headers
 * from session values, read through the utility held by StationResource. After the call, a
 * continuation records the status, keeps the Location header on 200, parses error bodies for 400,
 * 401, 403, 410 and 500, and disposes the response. Callers branch on the result with the Perform
 * methods, each running its handler only when the stored status fits.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection
{
	///<summary>
	/// Station Resource
	///</summary>
	public partial class StationResource
	{
		/// <summary>
		/// Change the station connection settings.<para/>
		/// PUT /icws/{sessionId}/connection/station
		/// </summary>
		/// <param name="requestParameters">The request parameters.</param>
		/// <param name="request">The request.</param>
		/// <returns>A <see cref="ChangeStationConnectionResponses"/> run to completion.</returns>
		public Task<ChangeStationConnectionResponses> ChangeStationConnection(ChangeStationConnectionRequestParameters requestParameters, StationSettingsDataContract request)
		{
			// Both arguments are checked before anything is sent, so a null throws from the method
			// rather than from the returned task.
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
				// Shared with the continuation below, which fills it in; its values are only valid
				// once the returned task completes.
				var responses = new ChangeStationConnectionResponses();
				
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				// The settings are serialized before the call starts, so any exception from
				// serialization, like the sessionId check in GetUri, reaches the caller directly.
				var callAsyncTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
				// CancellationToken.None makes the mapping always run, and ExecuteSynchronously
				// lets it run on the thread that completed the call where possible.
				return callAsyncTask.ContinueWith(t =>
					{
						if (t.IsFaulted)
						{
							// Throwing here wraps the call's AggregateException in a second one on
							// the returned task.
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}
			
						// A cancelled call throws on Result and faults the returned task;
						// otherwise the response is disposed once the switch returns.
						using (var webServiceResponse = t.Result)
						{
							responses.StatusCode = webServiceResponse.StatusCode;
							statusCode = (int)webServiceResponse.StatusCode;
							switch (statusCode)
							{
								case 200:
									// Only the Location header is kept for 200; no body is read,
									// so PerformIfResponseIs200 takes a handler with no argument.
									responses.Location = webServiceResponse.GetHeader("Location");
									break;
								case 400:
									var jsonResponse400 = webServiceResponse.ReadResponseAsString();
									// A null body leaves Response400 null and its handler then
									// receives null; the 403, 500, 401 and 410 cases follow the
									// same rule.
									if (jsonResponse400 != null)
									{
										var response400 = ErrorDataContract.CreateFromJson(jsonResponse400);
										responses.Response400 = response400;
										return responses;
									}
									break;
								case 403:
									var jsonResponse403 = webServiceResponse.ReadResponseAsString();
									if (jsonResponse403 != null)
									{
										var response403 = ErrorDataContract.CreateFromJson(jsonResponse403);
										responses.Response403 = response403;
										return responses;
									}
									break;
								case 500:
									var jsonResponse500 = webServiceResponse.ReadResponseAsString();
									if (jsonResponse500 != null)
									{
										var response500 = ErrorDataContract.CreateFromJson(jsonResponse500);
										responses.Response500 = response500;
										return responses;
									}
									break;
								case 401:
									// Kept ahead of the body read so the challenge is stored even
									// when no error body comes back.
									responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
									var jsonResponse401 = webServiceResponse.ReadResponseAsString();
									if (jsonResponse401 != null)
									{
										var response401 = ErrorDataContract.CreateFromJson(jsonResponse401);
										responses.Response401 = response401;
										return responses;
									}
									break;
								case 410:
									var jsonResponse410 = webServiceResponse.ReadResponseAsString();
									if (jsonResponse410 != null)
									{
										var response410 = ErrorDataContract.CreateFromJson(jsonResponse410);
										responses.Response410 = response410;
										return responses;
									}
									break;
							}
							// A status without a case, such as 404, ends here with just StatusCode
							// set and is seen only through PerformDefault or
							// PerformOnFailureResponse.
							return responses;
						}
					}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception ex)
			{
				throw;
			}
		}
		
		/// <summary>
		/// Has no settable values; the URI and headers are derived from session values each time
		/// they are requested.
		/// </summary>
		public class ChangeStationConnectionRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					// Raised when the sessionId session value is missing or is not a string; a
					// valid one is escaped into the path.
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				var path = String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/connection/station", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			private string GetQueryString()
			{
				var queryBuilder = "";
				return queryBuilder.ToString();
			}
			
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var parameters = new Dictionary<string, object>();
				
				// Each header is sent only when its session value is a non-null string, otherwise
				// it is left out entirely.
				var PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (PELMEDEX_ICWS_CSRF_Token != null)
				{
					parameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
				}
				var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (Cookie != null)
				{
					parameters["Cookie"] = Cookie;
				}
				
				return parameters;
			}
		}
		
		/// <summary>
		/// The handler methods read only StatusCode and the stored values, so any number of them
		/// may be called in any order.
		/// </summary>
		public class ChangeStationConnectionResponses
		{
			/// <summary>
			/// Set only on a 200 reply; for every other status it stays null.
			/// </summary>
			public string Location { get; internal set; }
			
			/// <summary>
			/// Authentication challenges that should be fulfilled for startsession to succeed.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			
			public void PerformIfResponseIs200(Action handler)
			{
				if (handler == null)
				{
					return;
				}
		
				if (StatusCode != HttpStatusCode.OK)
				{
					return;
				}
		
				handler();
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
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var value = (int)statusCode;
				// A 202 reply, for instance, counts as success here yet matches no
				// PerformIfResponseIs method and also reaches PerformDefault.
				return value >= 200 && value <= 299;	
			}
			/// <summary>
			/// Perform the specified handler on any success HttpStatusCode response.
			/// </summary>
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

			/// <summary>
			/// Perform the specified handler on any failure HttpStatusCode response.
			/// </summary>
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
			/// Perform the default handler for an unexpected HttpStatusCode response.
			/// </summary>
			/// <param name="handler">The handler to process the response.</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
		
				// Lists the six statuses with their own handler, so 404 or 202 reach the default
				// handler while 403 does not.
				if (StatusCode == HttpStatusCode.OK ||
					StatusCode == HttpStatusCode.BadRequest ||
					StatusCode == HttpStatusCode.Forbidden ||
					StatusCode == HttpStatusCode.InternalServerError ||
					StatusCode == HttpStatusCode.Unauthorized ||
					StatusCode == HttpStatusCode.Gone)
				{
					return;
				}
		
				handler(StatusCode);
			}
			
			/// <summary>StatusCode.</summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
