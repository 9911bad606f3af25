/*
 * Replaces the attribute maps of one configuration, chosen by id, with a single POST and reports
 * the outcome through a status-keyed responses object. UpdateSalesforceCtiAttributeMap validates
 * its inputs and gets the route and headers from the nested parameters class. The route combines
 * the session id from the shared web-service utility with the caller's Id. The bulk-update
 * contract is serialized to JSON as the body. A continuation turns the reply into either a result
 * contract for 200 or an error contract for each known failure code. Callers then branch on the
 * outcome with the handler methods on the responses object.
 */
using System;
using System.Collections.Generic;
using System.Net;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System.Runtime.CompilerServices;


namespace PELMEDEX.ICWS.Configuration.Integrations.SalesforceCtiConfigurations
{
	public class SalesforceCtiAttributeMapsResource : IResource
	{
		/// <summary>
		/// Supplies session values, URI creation and the HTTP call. The session id must be stored
		/// in it before an update is attempted.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		public SalesforceCtiAttributeMapsResource(IWebServiceUtility webServiceUtility)
		{
		    _WebServiceUtility = webServiceUtility;
		}

		public global::System.Threading.Tasks.Task<UpdateSalesforceCtiAttributeMapResponses> UpdateSalesforceCtiAttributeMap(UpdateSalesforceCtiAttributeMapRequestParameters requestParameters, SalesforceCtiAttributeMapsBulkUpdateDataContract request)
		{
			// Both the route parameters and the update body are required; either being null stops
			// the method before anything is sent.
			if (requestParameters == null) { throw new global::System.ArgumentNullException("requestParameters"); }
			if (request == null) { throw new global::System.ArgumentNullException("request"); }
			var statusCode = -1;
			try
			{
				var responses = new UpdateSalesforceCtiAttributeMapResponses();
				// Fails synchronously with ArgumentException when either the session id or Id is
				// missing, before the body is serialized or sent.
				var warpRequestUri = requestParameters.GetUri(_WebServiceUtility);
				var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The body is serialized here, on the calling thread, before the request is
				// issued.
				var wsCall = _WebServiceUtility.CallAsync(
					warpRequestUri,
					"POST",
					request.SerializeToJson(),
					requestHeaders
				);
				// The returned task completes once the continuation has parsed the reply. The
				// continuation runs on the default scheduler, requested inline, with no
				// cancellation token.
				return wsCall.ContinueWith(t =>
				{
				// A transport failure faults the returned task with an AggregateException wrapping
				// the original. A cancelled call instead throws on reading Result.
				if(t.IsFaulted)
				{
					throw (t.Exception ?? new Exception("Unable to execute web service call"));
				}
				// The response is disposed as soon as its body has been converted, whichever case
				// returns.
				using (var response = t.Result)
				{
					responses.StatusCode = response.StatusCode;
					statusCode = (int)response.StatusCode;
					switch (statusCode)
					{
						// A 200 reply is parsed into a result contract distinct from the request
						// type. An empty body leaves Response200 null even though the status says
						// success.
						case 200:
						{
							var json = response.ReadResponseAsString();
							if(json != null)
							{
								var result = SubObjectSetDataContract.CreateFromJson(json);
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

						// 403 and 404 are handled here but not by the defaults resources, so they
						// get their own payload slots.
						case 403:
						{
							var json = response.ReadResponseAsString();
							if(json != null)
							{
								var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								responses.Response403 = result;
								
							}
							return responses;
						}

						case 404:
						{
							var json = response.ReadResponseAsString();
							if(json != null)
							{
								var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
								responses.Response404 = result;
								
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

						case 401:
						{
							// The 401 case alone records the challenge header before parsing the
							// error body.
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

						// Statuses without a case, such as 204 or 409, keep only StatusCode; the
						// case order above has no effect on which branch matches.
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
				// Rethrows unchanged, so validation errors from GetUri reach the caller with their
				// original stack trace.
				throw;
			}
		}

		/// <summary>
		/// Unlike the defaults routes, this route needs a caller-supplied value in addition to the
		/// session id.
		/// </summary>
		public class UpdateSalesforceCtiAttributeMapRequestParameters
		{
			/// <summary>
			/// Required, and embedded escaped in the path; null makes GetUri throw with parameter
			/// name "id".
			/// </summary>
			public string Id { get; set; }

			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var idSessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if(idSessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
				var idId = Id;
				if(idId == null) { throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id"); }

				// Both values are escaped separately, so each stays one segment. For example, an
				// Id of "a/b" becomes "a%2Fb" between the two fixed parts of the path.
				var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, 
					"/icws/{0}/configuration/salesforce-cti-configurations/{1}/salesforce-cti-attribute-maps",
					Uri.EscapeDataString(idSessionId), Uri.EscapeDataString(idId));

				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			/// <summary>
			/// No query parameters are used for this update.
			/// </summary>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Each header is added only when the session holds it as a string; missing ones are
			/// omitted.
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
		/// Holds one internal payload per handled status. Each payload reaches callers only through
		/// the matching PerformIfResponseIs handler, which checks StatusCode before invoking.
		/// </summary>
		public class UpdateSalesforceCtiAttributeMapResponses
		{
			public HttpStatusCode StatusCode { get; set; }
			public string WWW_Authenticate { get; internal set; }
			internal SubObjectSetDataContract Response200 { get; set; }
			/// <summary>
			/// The handler may be given null if a 200 reply had no body.
			/// </summary>
			public void PerformIfResponseIs200(Action<SubObjectSetDataContract> handler)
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
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if(handler == null) { return; }

				if(StatusCode != HttpStatusCode.Forbidden) { return; }
				handler(Response403);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
			public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if(handler == null) { return; }

				if(StatusCode != HttpStatusCode.NotFound) { return; }
				handler(Response404);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if(handler == null) { return; }

				if(StatusCode != HttpStatusCode.InternalServerError) { return; }
				handler(Response500);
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

			/// <summary>
			/// Treats 200 to 299 as success; 299 passes and 300 fails.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var statusCodeNumber = (int)statusCode;
				return statusCodeNumber >= 200 && statusCodeNumber < 300;
			}

			/// <summary>
			/// Fires for any 2xx, including codes like 204 that have no dedicated handler.
			/// </summary>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null) { return; }
				if(IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
			}


			/// <summary>
			/// Fires for every non-2xx status, whether or not a dedicated handler also exists for
			/// it.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if(handler == null) { return; }
				if(!IsSuccessStatusCode(StatusCode)) { handler(StatusCode); }
			}

			/// <summary>
			/// Skips all seven handled codes; for example, 409 or 502 invokes the handler, but 403
			/// does not.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if(handler == null) { return; }
				if(StatusCode == HttpStatusCode.OK ||
					StatusCode == HttpStatusCode.BadRequest ||
					StatusCode == HttpStatusCode.Forbidden ||
					StatusCode == HttpStatusCode.NotFound ||
					StatusCode == HttpStatusCode.InternalServerError ||
					StatusCode == HttpStatusCode.Unauthorized ||
					StatusCode == HttpStatusCode.Gone)
				{
					return;
				}
				handler(StatusCode);
			}
		}
	}
}
