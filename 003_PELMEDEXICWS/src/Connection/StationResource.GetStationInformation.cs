/*
 * Reads detailed information about the session's station connection with a GET and maps the reply
 * onto a GetStationInformationResponses object. It follows the same path as the other station
 * operations: session values give the URI and headers, the shared utility sends the call, and a
 * continuation records the status and parses the body. A 200 body is parsed as
 * StationInformationDataContract, 400, 401, 410 and 500 bodies as ErrorDataContract, and 404
 * records only the status. Callers pick out the outcome through the Perform methods on the
 * returned object.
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
		/// Get detailed information about the connection station.<para/>
		/// GET /icws/{sessionId}/connection/station
		/// </summary>
		/// <param name="requestParameters">The request parameters.</param>
		/// <returns>A <see cref="GetStationInformationResponses"/> run to completion.</returns>
		public Task<GetStationInformationResponses> GetStationInformation(GetStationInformationRequestParameters requestParameters)
		{
			// Thrown at once by the method, before any task exists; a missing sessionId in GetUri
			// below is thrown the same way.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			
			var statusCode = -1;
			try
			{
				// Captured by the continuation, which fills it in; read its values only after the
				// returned task has finished.
				var responses = new GetStationInformationResponses();
				
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				// A GET sends no body, so the content argument is null.
				var callAsyncTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
				return callAsyncTask.ContinueWith(t =>
					{
						if (t.IsFaulted)
						{
							// Rethrowing wraps the call's AggregateException in another one on the
							// returned task, so unwrap twice to reach the transport error.
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}
			
						// A cancelled call throws when Result is read, faulting the returned task;
						// the response is disposed once the switch returns.
						using (var webServiceResponse = t.Result)
						{
							responses.StatusCode = webServiceResponse.StatusCode;
							statusCode = (int)webServiceResponse.StatusCode;
							switch (statusCode)
							{
								case 200:
									// A null body leaves Response200 null, and
									// PerformIfResponseIs200 then hands the handler null instead
									// of station data.
									var jsonResponse200 = webServiceResponse.ReadResponseAsString();
									if (jsonResponse200 != null)
									{
										var response200 = StationInformationDataContract.CreateFromJson(jsonResponse200);
										responses.Response200 = response200;
										return responses;
									}
									break;
								case 404:
									// No body is read for 404; only StatusCode records it, and
									// PerformIfResponseIs404 takes a handler with no argument.
									break;
								case 400:
									var jsonResponse400 = webServiceResponse.ReadResponseAsString();
									if (jsonResponse400 != null)
									{
										var response400 = ErrorDataContract.CreateFromJson(jsonResponse400);
										responses.Response400 = response400;
										return responses;
									}
									break;
								case 401:
									// The header is read before the body so the challenge survives
									// a null body.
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
								case 500:
									var jsonResponse500 = webServiceResponse.ReadResponseAsString();
									if (jsonResponse500 != null)
									{
										var response500 = ErrorDataContract.CreateFromJson(jsonResponse500);
										responses.Response500 = response500;
										return responses;
									}
									break;
							}
							// Reached for statuses without a case and for null bodies; in both,
							// only StatusCode and possibly WWW_Authenticate are set.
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
		/// Stateless: the URI and headers are built from session values at call time, so nothing
		/// needs to be set on an instance.
		/// </summary>
		public class GetStationInformationRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					// A sessionId stored as something other than a string counts as missing and
					// ends up here.
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				
				var path = String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/connection/station", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
			private string GetQueryString()
			{
				var queryBuilder = "";
				// Always an empty string, so CreateUri gets no query part.
				return queryBuilder.ToString();
			}
			
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var parameters = new Dictionary<string, object>();
				
				// Headers are included only when present as strings; with neither value set, an
				// empty dictionary is sent.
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
		/// Perform methods only read StatusCode and the stored bodies, so several of them can be
		/// called on one result, e.g. PerformIfResponseIs404 and PerformOnFailureResponse both fire
		/// for 404.
		/// </summary>
		public class GetStationInformationResponses
		{
			/// <summary>
			/// Authentication challenges that should be fulfilled for startsession to succeed.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }
			
			internal StationInformationDataContract Response200 { get; set; }
			public void PerformIfResponseIs200(Action<StationInformationDataContract> handler)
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
			public void PerformIfResponseIs404(Action handler)
			{
				if (handler == null)
				{
					return;
				}
		
				if (StatusCode != HttpStatusCode.NotFound)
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
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var value = (int)statusCode;
				// For example 201 counts as success, while 404 (outside 200–299) is routed to
				// PerformOnFailureResponse.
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
		
				// Covers the six statuses that have their own handler; a 403, for instance, falls
				// through to the default handler.
				if (StatusCode == HttpStatusCode.OK ||
					StatusCode == HttpStatusCode.NotFound ||
					StatusCode == HttpStatusCode.BadRequest ||
					StatusCode == HttpStatusCode.Unauthorized ||
					StatusCode == HttpStatusCode.Gone ||
					StatusCode == HttpStatusCode.InternalServerError)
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
