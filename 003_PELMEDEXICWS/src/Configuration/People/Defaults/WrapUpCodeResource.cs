using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People.Defaults
{
	public class WrapUpCodeResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		public WrapUpCodeResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		public Task<GetDefaultsResponses> GetDefaults(
			GetDefaultsRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;
			try
			{
				var responses = new GetDefaultsResponses();
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headerParameters =
					requestParameters.GetHeaderParameters(_WebServiceUtility);

				Task<IWebServiceResponse> webServiceResponse =
					_WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

				return webServiceResponse.ContinueWith(
					t =>
					{
						if (t.IsFaulted)
						{
							throw t.Exception ?? new Exception("Unable to execute web service call");
						}
						using (IWebServiceResponse r = t.Result)
						{
							responses.StatusCode = r.StatusCode;
							statusCode = (int)r.StatusCode;
							switch (statusCode)
							{
								case 200:
								{
									string content = r.ReadResponseAsString();
									if (content != null)
									{
										WrapUpCodeDataContract dataContract =
											WrapUpCodeDataContract.CreateFromJson(content);
										responses.Response200 = dataContract;
										return responses;
									}
									break;
								}
								case 400:
								{
									string content = r.ReadResponseAsString();
									if (content != null)
									{
										ErrorDataContract dataContract =
											ErrorDataContract.CreateFromJson(content);
										responses.Response400 = dataContract;
										return responses;
									}
									break;
								}
								case 401:
								{
									responses.WWW_Authenticate = r.GetHeader("WWW-Authenticate");
									string content = r.ReadResponseAsString();
									if (content != null)
									{
										ErrorDataContract dataContract =
											ErrorDataContract.CreateFromJson(content);
										responses.Response401 = dataContract;
										return responses;
									}
									break;
								}
								case 500:
								{
									string content = r.ReadResponseAsString();
									if (content != null)
									{
										ErrorDataContract dataContract =
											ErrorDataContract.CreateFromJson(content);
										responses.Response500 = dataContract;
										return responses;
									}
									break;
								}
								case 410:
								{
									string content = r.ReadResponseAsString();
									if (content != null)
									{
										ErrorDataContract dataContract =
											ErrorDataContract.CreateFromJson(content);
										responses.Response410 = dataContract;
										return responses;
									}
									break;
								}
							}
							return responses;
						}
					}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			}
			catch (Exception)
			{
				throw;
			}
		}
		public class GetDefaultsRequestParameters
		{
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				string path = string.Format(
					CultureInfo.InvariantCulture,
					"/icws/{0}/configuration/defaults/wrap-up-code",
					Uri.EscapeDataString(sessionId));
				string queryString = GetQueryString();
				return webServiceUtility.CreateUri(path, queryString);
			}
			private string GetQueryString()
			{
				return string.Empty;
			}
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				var result = new Dictionary<string, object>();
				string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfToken != null)
				{
					result["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
				}
				string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (cookie != null)
				{
					result["Cookie"] = cookie;
				}
				return result;
			}
		}
		public class GetDefaultsResponses
		{
			public string WWW_Authenticate { get; internal set; }

			internal WrapUpCodeDataContract Response200 { get; set; }
			public void PerformIfResponseIs200(Action<WrapUpCodeDataContract> handler)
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
				int statusCodeValue = (int)statusCode;
				return (statusCodeValue >= 200) && (statusCodeValue < 300);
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
				if (!IsSuccessStatusCode(StatusCode))
				{
					handler(StatusCode);
				}
			}
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}
				if (StatusCode == HttpStatusCode.OK)
				{
					return;
				}
				if (StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}
				if (StatusCode == HttpStatusCode.BadRequest)
				{
					return;
				}
				if (StatusCode == HttpStatusCode.Unauthorized)
				{
					return;
				}
				if (StatusCode == HttpStatusCode.Gone)
				{
					return;
				}
				handler(StatusCode);
			}

			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
