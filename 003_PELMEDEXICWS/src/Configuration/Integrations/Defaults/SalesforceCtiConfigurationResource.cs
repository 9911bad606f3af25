/*
 * Reads the default CTI configuration with one GET call and wraps the result in a status-keyed
 * responses object. GetDefaults builds the route and headers through the nested parameters class,
 * which pulls the session id, CSRF token and cookie from the web-service utility's session store.
 * It then sends the request and parses the reply in a continuation. The continuation stores a
 * configuration contract for 200 or an error contract for the known failure codes. Callers inspect
 * the outcome only through the handler methods on the responses object.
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
	public class SalesforceCtiConfigurationResource : IResource
	{
		/// <summary>
		/// Used for session lookups, URI creation and the network call alike. A session without a
		/// string session id makes every request fail before sending.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		public SalesforceCtiConfigurationResource(IWebServiceUtility webServiceUtility)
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
				// Throws ArgumentException right away, not through the task, when the session id
				// is absent.
				var warpRequestUri = requestParameters.GetUri(_WebServiceUtility);
				var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The request carries no body; headers are whatever the session currently holds.
				var wsCall = _WebServiceUtility.CallAsync(
					warpRequestUri,
					"GET",
					null,
					requestHeaders
				);
				// The parsing runs as a continuation on the default scheduler, requested inline,
				// with no cancellation token. Awaiting the returned task therefore yields the
				// fully populated responses object.
				return wsCall.ContinueWith(t =>
				{
				// Transport failures propagate as a faulted task whose AggregateException wraps
				// the original one. A cancelled call instead throws when Result is read.
				if(t.IsFaulted)
				{
					throw (t.Exception ?? new Exception("Unable to execute web service call"));
				}
				// Disposing here releases the response once its body has been turned into a
				// contract.
				using (var response = t.Result)
				{
					responses.StatusCode = response.StatusCode;
					statusCode = (int)response.StatusCode;
					switch (statusCode)
					{
						// A 200 with no body still records the status but leaves Response200 null,
						// and that null is what the 200 handler then receives.
						case 200:
						{
							var json = response.ReadResponseAsString();
							if(json != null)
							{
								var result = SalesforceCTIConfigurationDataContract.CreateFromJson(json);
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
							// The authentication challenge header is captured only for 401.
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

						// Unlisted codes, such as 204 or 404, return with nothing but StatusCode
						// filled in.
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
				// Rethrows as-is, so synchronous setup errors reach the caller with their stack
				// trace intact.
				throw;
			}
		}

		/// <summary>
		/// Has no settable properties; everything the route and headers need is read from the
		/// session at call time.
		/// </summary>
		public class GetDefaultsRequestParameters
		{

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var idSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if(idSessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }

				// The escaped session id stays one path segment even if it holds reserved
				// characters such as '/' or '?'.
				var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, 
					"/icws/{0}/configuration/defaults/salesforce-cti-configuration",
					Uri.EscapeDataString(idSessionId));

				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			/// <summary>
			/// The route defines no query parameters.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// The CSRF token and cookie are each added only when the session holds them as
			/// strings; absent ones are omitted, not sent blank.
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
		/// Payloads are internal. Callers reach each one by passing a handler that runs only when
		/// StatusCode equals that handler's code.
		/// </summary>
		public class GetDefaultsResponses
		{
			public HttpStatusCode StatusCode { get; set; }
			public string WWW_Authenticate { get; internal set; }
			internal SalesforceCTIConfigurationDataContract Response200 { get; set; }
			public void PerformIfResponseIs200(Action<SalesforceCTIConfigurationDataContract> handler)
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
			/// True for 200 through 299; for example, 201 is success and 302 is not.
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
			/// Any non-2xx status triggers this, including ones with a dedicated handler such as
			/// 500.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null) { return; }
				if(!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
			}

			/// <summary>
			/// Called only for codes outside the five handled ones; for example, 403 invokes the
			/// handler, while 401 returns early.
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
