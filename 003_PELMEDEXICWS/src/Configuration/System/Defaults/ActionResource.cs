/*
 * Fetches the session's default action configuration with a GET and reports the outcome through a
 * responses object. GetDefaults takes the URI and headers from the nested request-parameters
 * class, which reads the session id, CSRF token and cookie from the shared utility. A continuation
 * then stores the status code, parsing a 200 body as an ActionDataContract and a 400, 401, 410 or
 * 500 body as an ErrorDataContract. Callers choose handlers through the Perform methods, which
 * match on the stored status code. A 403 has no dedicated case here and is reachable only through
 * PerformDefault and PerformOnFailureResponse.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.System.Defaults
{
    
    /// <summary>
    /// Defaults resource
    /// </summary>
    public class ActionResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Supplies session parameters, URI construction and the asynchronous call; fixed in the
        /// constructor and shared by all calls.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        public ActionResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

		/// <summary>
		/// The null check and URI construction run before a task is created, so a null argument or
		/// a session without a string sessionId throws directly to the caller.
		/// </summary>
		public Task<GetDefaultsResponses> GetDefaults(GetDefaultsRequestParameters requestParameters)
		{
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			int statusCode = -1;

            try
            {
				var responses = new GetDefaultsResponses();
				
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// A GET sends no body, so null is passed for the content.
				var outerTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

				return outerTask.ContinueWith(serviceResponseTask =>
				{
					// Rethrowing the AggregateException makes the returned task fault with the
					// call's failure rather than complete with an empty response.
					if(serviceResponseTask.IsFaulted)
					{
						throw serviceResponseTask.Exception ?? new Exception("Unable to execute web service call");
					}

					using(IWebServiceResponse callResult = serviceResponseTask.Result)
					{
						responses.StatusCode = callResult.StatusCode;
						statusCode = (int)callResult.StatusCode;

						// Each listed code with a non-null body returns with the parsed contract;
						// a null body breaks out and the method returns with only StatusCode set,
						// so a 200 with no content gives a null Response200. Unlisted codes such
						// as 403 or 404 also return with only StatusCode.
						switch(statusCode)
						{
							case 200:
							{
								var contentString_32 = callResult.ReadResponseAsString();
								if(contentString_32 != null)
								{
									var content_32 = ActionDataContract.CreateFromJson(contentString_32);
									responses.Response200 = content_32;
									return responses;
								}							}
							break;
							case 500:
							{
								var contentString_39 = callResult.ReadResponseAsString();
								if(contentString_39 != null)
								{
									var content_39 = ErrorDataContract.CreateFromJson(contentString_39);
									responses.Response500 = content_39;
									return responses;
								}							}
							break;
							case 400:
							{
								var contentString_45 = callResult.ReadResponseAsString();
								if(contentString_45 != null)
								{
									var content_45 = ErrorDataContract.CreateFromJson(contentString_45);
									responses.Response400 = content_45;
									return responses;
								}							}
							break;
							case 401:
							{
								// Captured ahead of the body read so the challenge header survives
								// a 401 with no body.
								responses.WWW_Authenticate = callResult.GetHeader("WWW-Authenticate");

								var contentString_57 = callResult.ReadResponseAsString();
								if(contentString_57 != null)
								{
									var content_57 = ErrorDataContract.CreateFromJson(contentString_57);
									responses.Response401 = content_57;
									return responses;
								}							}
							break;
							case 410:
							{
								var contentString_63 = callResult.ReadResponseAsString();
								if(contentString_63 != null)
								{
									var content_63 = ErrorDataContract.CreateFromJson(contentString_63);
									responses.Response410 = content_63;
									return responses;
								}							}
							break;
						}

						return responses;
					}
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
		}

        /// <summary>
        /// Has no settable members; the request is fully determined by the session's id, CSRF token
        /// and cookie.
        /// </summary>
        public class GetDefaultsRequestParameters
        {
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The escaped sessionId becomes one path segment; GetQueryString yields an empty
                // string, so no query is added.
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/defaults/action", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uri, GetQueryString()); 
            }

            private string GetQueryString()
            {

                return string.Empty;
            }

            /// <summary>
            /// Each header is added only when the session holds it as a string, so the dictionary
            /// may be empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string, object>();

                var PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if(PELMEDEX_ICWS_CSRF_Token != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                }

                var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if(Cookie != null)
                {
                    parameters["Cookie"] = Cookie;
                }

                return parameters;
            }

        }

		/// <summary>
		/// Filled by the continuation in GetDefaults. Handlers run directly on the caller's thread,
		/// and several can fire for one response; for example, a 200 triggers both
		/// PerformIfResponseIs200 and PerformOnSuccessResponse.
		/// </summary>
		public class GetDefaultsResponses {
            
			public string WWW_Authenticate { get; internal set; }

			internal ActionDataContract Response200 { get; set; }

			public void PerformIfResponseIs200(Action<ActionDataContract> handler)
			{
                if (handler == null)
                {
                    return;
                }

				if (StatusCode != HttpStatusCode.OK)
				{
                    return;
                }

				// Response200 is null when the 200 reply carried no body, so handlers must allow
				// for it.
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


            /// <summary>
            /// Covers 200 to 299, so a 200 is a success and a 304 is not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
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

			/// <summary>
			/// Catches every code outside 200, 400, 401, 410 and 500; a 403, for example, lands
			/// here.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
                if (handler == null)
                {
                    return;
                }

				if (StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.InternalServerError && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone)
				{
					handler(StatusCode);
				}
			}

			public HttpStatusCode StatusCode { get; set; }

        }
    }
}
