/*
 * Fetches the default attribute-map settings with one GET call and returns the outcome as an
 * object keyed by HTTP status. GetDefaults asks the nested request-parameters class for the route
 * and headers. Both are read from the session store of the shared web-service utility. It then
 * issues the call and attaches a continuation. The continuation reads the status, parses any body
 * into the matching typed or error contract, and fills the responses object. Callers branch on the
 * outcome by registering handlers on that object, and each handler fires only for the status it
 * names.
 */
using System;
using System.Collections.Generic;
using System.Net;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiConfigurations;

using System.Runtime.CompilerServices;

namespace PELMEDEX.ICWS.Configuration.Integrations.Defaults
{
	public class SalesforceCtiAttributeMapResource : IResource
	{
		/// <summary>
		/// Shared source of session values, URI construction and transport. The session id must
		/// already be stored in it before GetDefaults runs, or building the route fails.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		public SalesforceCtiAttributeMapResource(IWebServiceUtility webServiceUtility)
		{
		    _WebServiceUtility = webServiceUtility;
		}

		public global::System.Threading.Tasks.Task<GetDefaultsResponses> GetDefaults(GetDefaultsRequestParameters requestParameters)
		{
			// Null parameters are rejected before any session lookup or network work starts.
			if (requestParameters == null) { throw new global::System.ArgumentNullException("requestParameters"); }
			var statusCode = -1;
			try
			{
				var responses = new GetDefaultsResponses();
				// GetUri throws ArgumentException when the session has no string session id, so
				// the failure surfaces here, synchronously, before any task exists.
				var warpRequestUri = requestParameters.GetUri(_WebServiceUtility);
				var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// GET with a null body; the returned task carries the raw response that the
				// continuation below interprets.
				var wsCall = _WebServiceUtility.CallAsync(
					warpRequestUri,
					"GET",
					null,
					requestHeaders
				);
				// The parsing is requested to run inline on the thread that completes the call, on
				// the default scheduler and with no cancellation token, so the returned task
				// completes once parsing finishes.
				return wsCall.ContinueWith(t =>
				{
				// A failed call is rethrown inside the continuation, so the returned task faults
				// with an AggregateException that wraps the transport's own AggregateException. A
				// cancelled call is not faulted; its failure appears when Result is read below.
				if(t.IsFaulted)
				{
					throw (t.Exception ?? new Exception("Unable to execute web service call"));
				}
				// The response is disposed when the switch returns, after any body has been read
				// into a contract.
				using (var response = t.Result)
				{
					responses.StatusCode = response.StatusCode;
					statusCode = (int)response.StatusCode;
					switch (statusCode)
					{
						// Only this status is parsed into the attribute-map contract. A null body
						// leaves Response200 null while StatusCode still reads 200, so a 200
						// handler can receive null.
						case 200:
						{
							var json = response.ReadResponseAsString();
							if(json != null)
							{
								var result = SalesforceCtiAttributeMapDataContract.CreateFromJson(json);
								responses.Response200 = result;
								
							}
							return responses;
						}

						case 400:
						{
							var json = response.ReadResponseAsString();
							if(json != null)
							{
								var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								responses.Response400 = result;
								
							}
							return responses;
						}

						case 401:
						{
							// Only the 401 branch keeps the challenge header alongside the error
							// body.
							responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
							var json = response.ReadResponseAsString();
							if(json != null)
							{
								var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								responses.Response401 = result;
								
							}
							return responses;
						}

						case 410:
						{
							var json = response.ReadResponseAsString();
							if(json != null)
							{
								var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								responses.Response410 = result;
								
							}
							return responses;
						}

						case 500:
						{
							var json = response.ReadResponseAsString();
							if(json != null)
							{
								var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								responses.Response500 = result;
								
							}
							return responses;
						}

						// Any status without a case, such as 204 or 403, returns with only
						// StatusCode set. Callers see it through PerformDefault and the success or
						// failure handlers.
						default:
						{
							return responses;
						}
					}
				}
				}, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
			}
			catch (Exception ex)
			{
				// Rethrows unchanged, keeping the original stack trace for failures raised while
				// building the URI or headers.
				throw;
			}
		}

		/// <summary>
		/// Holds no values of its own. The route and headers come entirely from the session store
		/// at call time.
		/// </summary>
		public class GetDefaultsRequestParameters
		{

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var idSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if(idSessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

				// Escaping keeps the session id a single path segment. For example, an id
				// containing '/' is sent as '%2F'.
				var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, 
					"/icws/{0}/configuration/defaults/salesforce-cti-attribute-map",
					Uri.EscapeDataString(idSessionId));

				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			/// <summary>
			/// This route takes no query parameters, so CreateUri receives an empty string.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Both headers are optional. A value that is missing or is not a string is left out
			/// rather than sent empty.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var headerParameters = new Dictionary<string, object>();

				var idCSRFHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if(idCSRFHeader != null) { headerParameters["PELMEDEX-ICWS-CSRF-Token"] = idCSRFHeader; }

				var idCookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
				if(idCookieHeader != null) { headerParameters["Cookie"] = idCookieHeader; }

				return headerParameters;
			}
		}
		/// <summary>
		/// Each typed payload is internal and reachable from outside only through its
		/// PerformIfResponseIs handler. That handler checks StatusCode first, so a caller never
		/// gets the payload of a status other than the one received.
		/// </summary>
		public class GetDefaultsResponses
		{
			public HttpStatusCode StatusCode { get; set; }
			public string WWW_Authenticate { get; internal set; }
			internal SalesforceCtiAttributeMapDataContract Response200 { get; set; }
			public void PerformIfResponseIs200(Action<SalesforceCtiAttributeMapDataContract> handler)
			{
				if(handler == null) { return; }

				if(StatusCode != HttpStatusCode.OK) { return; }
				handler(Response200);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if(handler == null) { return; }

				if(StatusCode != HttpStatusCode.BadRequest) { return; }
				handler(Response400);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if(handler == null) { return; }

				if(StatusCode != HttpStatusCode.Unauthorized) { return; }
				handler(Response401);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if(handler == null) { return; }

				if(StatusCode != HttpStatusCode.Gone) { return; }
				handler(Response410);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if(handler == null) { return; }

				if(StatusCode != HttpStatusCode.InternalServerError) { return; }
				handler(Response500);
			}

			/// <summary>
			/// Covers the whole 2xx range: 200 and 204 count as success, 300 does not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeNumber = (int)statusCode;
				return statusCodeNumber >= 200 && statusCodeNumber < 300;
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null) { return; }
				if(IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
			}


			/// <summary>
			/// For a given status, exactly one of this method and PerformOnSuccessResponse calls
			/// its handler.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null) { return; }
				if(!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
			}

			/// <summary>
			/// Fires only for statuses that have no dedicated handler. For example, 404 reaches
			/// this handler, while 410 does not.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if(handler == null) { return; }
				if(StatusCode == HttpStatusCode.OK ||
					StatusCode == HttpStatusCode.BadRequest ||
					StatusCode == HttpStatusCode.Unauthorized ||
					StatusCode == HttpStatusCode.Gone ||
					StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				handler(StatusCode);
			}
		}
	}
}
