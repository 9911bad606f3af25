/*
 * Client wrapper for one endpoint: it POSTs a handler notification as JSON and maps the reply onto
 * a response object. SendHandlerNotification builds the URI and headers from its parameter object
 * and starts the call through the injected utility. It attaches a continuation that records the
 * status code and, for 400, 403, 410 and 500, parses an error body. Callers then branch on the
 * result through the response object's callbacks, each of which tests only StatusCode.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;


using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Widgets
{
	public class HandlerNotificationResource : PELMEDEX.WebServices.Core.IResource
	{
		/// <summary>
		/// Injected utility that builds URIs and performs the HTTP calls for every request made
		/// through this instance.
		/// </summary>
		private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

		public HandlerNotificationResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		public Task<SendHandlerNotificationResponses> SendHandlerNotification(SendHandlerNotificationRequestParameters requestParameters,HandlerNotificationRequestDataContract request)
		{
			// Argument checks throw synchronously from this method, not through the returned task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}
			if (request == null)
			{
				throw new ArgumentNullException("request");
			}

			int statusCode = -1;
			try
			{
				var responses = new SendHandlerNotificationResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The body is the request contract's JSON serialization. The method returns the
				// continuation below, not the raw response task.
				var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);
				// ExecuteSynchronously runs the mapping on the thread that completes the call, on
				// the default scheduler rather than any captured context.
				return
					task.ContinueWith(
						t =>
						{
							// A faulted call rethrows its AggregateException and so faults the
							// returned task. Reading Result on a canceled call also throws.
							if (t.IsFaulted)
							{
								throw (t.Exception ?? new Exception("Unable to execute web service call"));
							}
							var response = t.Result;

							// The reply is disposed once its status and any error body are read,
							// so it cannot be read afterward.
							using (response)
							{
								responses.StatusCode = response.StatusCode;
								statusCode = (int)response.StatusCode;

								switch (statusCode)
								{
									case 400:
										{
											var json = response.ReadResponseAsString();
											// If the body is null, the case breaks and the final
											// return runs. The result then has StatusCode 400 with
											// Response400 left null, so a 400 handler can receive
											// null.
											if (json != null)
											{
												responses.Response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
												return responses;
											}
										}
										break;
									case 403:
										{
											var json = response.ReadResponseAsString();
											if (json != null)
											{
												responses.Response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
												return responses;
											}
										}
										break;
									case 500:
										{
											var json = response.ReadResponseAsString();
											if (json != null)
											{
												responses.Response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
												return responses;
											}
										}
										break;
									case 410:
										{
											var json = response.ReadResponseAsString();
											if (json != null)
											{
												responses.Response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
												return responses;
											}
										}
										break;
								}
							}
							return responses;
						}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch
			{
				throw;
			}
		}

		public class SendHandlerNotificationRequestParameters
		{
			internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var path = string.Format(CultureInfo.InvariantCulture,
					"/icws/widgets/handler-notification"
				);

				// The path is fixed and the query string is empty, so the URI depends only on how
				// the utility combines the two.
				var uri = webServiceUtility.CreateUri(path, GetQueryString());
				return uri;
			}

			private string GetQueryString()
			{
				return (string.Empty);
			}

			internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				// No extra headers are sent for this call.
				var headers = new Dictionary<string, object>();
				return headers;
			}
		}

		public class SendHandlerNotificationResponses
		{
			/// <summary>
			/// 202 Accepted is the expected success here; the handler takes no arguments because no
			/// body is read for it.
			/// </summary>
			public void PerformIfResponseIs202(Action handler)
			{
				if (handler == null)
				{
					return;
				}

				if (StatusCode != HttpStatusCode.Accepted)
				{
					return;
				}

				handler();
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

				handler(Response400);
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

				handler(Response403);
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

				handler(Response500);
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

				handler(Response410);
			}

			private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
			{
				var intStatusCode = (int)statusCode;
				// Any 2xx counts as success, e.g. 202 passes while 300 and 410 fail.
				return (intStatusCode >= 200 && intStatusCode < 300);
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

			/// <summary>
			/// With a non-null handler, exactly one of this and PerformOnSuccessResponse fires for
			/// a given StatusCode. Either can fire alongside a PerformIfResponseIs method, e.g. 410
			/// triggers both.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!(IsSuccessStatusCode(StatusCode)))
				{
					handler(StatusCode);
				}
			}

			public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This runs only for statuses without a dedicated method. For example, 404 calls
				// the handler with NotFound, while 202 or 400 never do.
				if (StatusCode == HttpStatusCode.Accepted || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// Set by the continuation; before that it holds the enum's zero value.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
