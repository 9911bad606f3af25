/*
 * Deletes the session's station connection and turns the reply into a
 * DisconnectStationConnectionResponses object that callers branch on by HTTP status. The request
 * parameters object builds the path from the sessionId session value and the headers from the CSRF
 * token and Cookie session values, all read through the utility that StationResource holds. A
 * continuation of the asynchronous call copies the status, parses an error body for 400, 401, 410
 * and 500, and disposes the response. Callers then invoke the Perform methods, each of which runs
 * its handler only when the stored status fits.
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
	public partial class StationResource : IResource
	{
		/// <summary>
		/// Set once by the constructor and shared by every operation in the partial class to read
		/// session values, build URIs and send calls.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;
		
		///<summary>Initializes an instance of the <see cref='PELMEDEX.ICWS.Connection.StationResource'/> class.</summary>
		/// <param name='webServiceUtility'><see cref="PELMEDEX.WebServices.Core.IWebServiceUtility"/> implementation used to make web service calls.</param>
		public StationResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}
		
		/// <summary>
		/// Change to disconnected mode.<para/>
		/// DELETE /icws/{sessionId}/connection/station
		/// </summary>
		/// <param name="requestParameters">The request parameters.</param>
		/// <returns>
		/// A <see cref="DisconnectStationConnectionResponses"/> run to completion.
		/// </returns>
		public Task<DisconnectStationConnectionResponses> DisconnectStationConnection(DisconnectStationConnectionRequestParameters requestParameters)
		{
			// These checks, like the sessionId check inside GetUri, throw from the method itself
			// rather than faulting the returned task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			
			var statusCode = -1;
			try
			{
				// Filled in only inside the continuation, so its properties mean something only
				// after the returned task completes.
				var responses = new DisconnectStationConnectionResponses();
				
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				
				var callAsyncTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
				// CancellationToken.None means the mapping runs whatever the call's outcome, and
				// ExecuteSynchronously lets it run on the thread that finished the call.
				return callAsyncTask.ContinueWith(t =>
					{
						if (t.IsFaulted)
						{
							// Throwing the AggregateException faults the returned task, so the
							// transport error ends up nested inside a second AggregateException.
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}
			
						// Reading Result on a cancelled call also throws here and faults the
						// returned task; the using block disposes the response after its status,
						// header and body are copied.
						using (var webServiceResponse = t.Result)
						{
							responses.StatusCode = webServiceResponse.StatusCode;
							statusCode = (int)webServiceResponse.StatusCode;
							switch (statusCode)
							{
								case 200:
									break;
								case 400:
									// If the body is null, Response400 stays null and the 400
									// handler later receives null; 401, 410 and 500 behave the
									// same way.
									var jsonResponse400 = webServiceResponse.ReadResponseAsString();
									if (jsonResponse400 != null)
									{
										var response400 = ErrorDataContract.CreateFromJson(jsonResponse400);
										responses.Response400 = response400;
										return responses;
									}
									break;
								case 401:
									// The challenge header is kept even when the body below turns
									// out to be null.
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
							// A status with no case, such as 404, leaves only StatusCode set and
							// reaches callers through PerformDefault or PerformOnFailureResponse.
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
		/// Holds no values of its own: everything comes from session parameters, so one instance
		/// can serve repeated calls.
		/// </summary>
		public class DisconnectStationConnectionRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					// Raised when sessionId is absent or is not a string, for example an integer;
					// a valid value is escaped before it goes into the path.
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
				
				// Each header is added only when its session value is a non-null string, so a
				// missing token or cookie is left out rather than sent empty.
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
		/// Each Perform method checks StatusCode on its own, so they may be called in any order and
		/// more than once.
		/// </summary>
		public class DisconnectStationConnectionResponses
		{
			/// <summary>
			/// Authentication challenges that should be fulfilled for startsession to succeed. This header will be returned when the status code is 401.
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
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var value = (int)statusCode;
				// Takes the whole 2xx range as success: a 204 fires PerformOnSuccessResponse
				// although no PerformIfResponseIs method matches it.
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
		
				// Only statuses outside these five reach the handler; a 404 or 204 does, a 200
				// does not.
				if (StatusCode == HttpStatusCode.OK ||
					StatusCode == HttpStatusCode.InternalServerError ||
					StatusCode == HttpStatusCode.BadRequest ||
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
