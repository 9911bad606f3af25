/*
 * Client wrapper for the widget registration endpoint: it sends a GET to a path built from the
 * registration id and maps the reply onto a response object. Registration takes the URI and
 * headers from its parameter object and starts the call through the injected utility. In a
 * continuation, it stores the status code and parses an error body for 400, 403, 410 and 500. The
 * 200 reply body is not read, and callers branch on the result through the response object's
 * callback methods.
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
	public class RegistrationResource : PELMEDEX.WebServices.Core.IResource
	{
		private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

		public RegistrationResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		public Task<RegistrationResponses> Registration(RegistrationRequestParameters requestParameters)
		{
			// Null parameters, like a null Id, throw synchronously before any request starts,
			// rather than faulting the returned task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;
			try
			{
				var responses = new RegistrationResponses();

				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// A GET sends no body, hence the null content.
				var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
				return
					task.ContinueWith(
						t =>
						{
							// Faults of the call become faults of the returned task.
							if (t.IsFaulted)
							{
								throw (t.Exception ?? new Exception("Unable to execute web service call"));
							}
							var response = t.Result;

							// Disposing here releases the reply as soon as its status and any
							// error body have been read.
							using (response)
							{
								responses.StatusCode = response.StatusCode;
								statusCode = (int)response.StatusCode;

								switch (statusCode)
								{
									case 400:
										{
											var json = response.ReadResponseAsString();
											// A 400 with a null body falls through to the final
											// return and leaves Response400 null.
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

		public class RegistrationRequestParameters
		{
			public string Id { get; set; }

			internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				// Only null is rejected; an empty Id passes and yields a path ending in a slash.
				var id = Id;
				if (id == null)
				{
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
				}

				// Escaping keeps the id a single path segment. For example, Id "a b/c" gives
				// /icws/widgets/registration/a%20b%2Fc.
				var path = string.Format(CultureInfo.InvariantCulture,
					"/icws/widgets/registration/{0}",
					Uri.EscapeDataString(id)
				);

				var uri = webServiceUtility.CreateUri(path, GetQueryString());
				return uri;
			}

			private string GetQueryString()
			{
				return (string.Empty);
			}

			internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
			{
				var headers = new Dictionary<string, object>();
				return headers;
			}
		}

		public class RegistrationResponses
		{
			/// <summary>
			/// 200 OK is the expected success; the handler gets no payload because the body is not
			/// parsed.
			/// </summary>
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
				// Only 2xx counts as success, so 200 passes while 400, 403, 410 and 500 fail.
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

				// The handler fires only for codes outside the five that have dedicated methods,
				// e.g. 302 or 404; a 200 never reaches it.
				if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Gone)
				{
					return;
				}

				handler(StatusCode);
			}

			/// <summary>
			/// Filled in by the continuation; until then it holds the enum's zero value.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
