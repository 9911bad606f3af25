/*
 * Sends a PUT with a JSON-serialized certificate argument to the session's
 * trust-subsystem-certificate endpoint and wraps the HTTP outcome in a responses object.
 * TrustSubsystemCertificate first asks the nested request-parameters class for the URI and
 * headers, both taken from session parameters held by the shared web-service utility. A
 * continuation on the asynchronous call then records the status code and parses the error body for
 * 400, 401, 403, 410 and 500. Callers pick an outcome through the responses object's Perform
 * methods, each of which runs its handler only when the stored status code matches. A 204 carries
 * no parsed body; only its status code is kept.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
namespace PELMEDEX.ICWS.Configuration.System.Certificates
{
    
    /// <summary>
    /// Certificates resource
    /// </summary>
    public class TrustSubsystemCertificateResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Supplies session parameters, builds URIs and makes the asynchronous call; set once in
        /// the constructor and shared by every call on this instance.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        public TrustSubsystemCertificateResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

		/// <summary>
		/// Argument checks and URI building run before any task exists, so a null argument or a
		/// missing sessionId throws to the caller directly instead of faulting the returned task.
		/// </summary>
		public Task<TrustSubsystemCertificateResponses> TrustSubsystemCertificate(TrustSubsystemCertificateRequestParameters requestParameters, TrustSubsystemCertificateArgumentDataContract request)
		{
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
				var responses = new TrustSubsystemCertificateResponses();
				
				var uri = requestParameters.GetUri(_WebServiceUtility);
				var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// The request body is the argument serialized to JSON; the headers carry the CSRF
				// token and cookie only when the session holds them.
				var outerTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

				// The continuation runs synchronously on the completing thread where possible, on
				// the default scheduler rather than an ambient one, and with no cancellation
				// token, so it runs however the call finishes.
				return outerTask.ContinueWith(serviceResponseTask =>
				{
					if(serviceResponseTask.IsFaulted)
					{
						// Rethrowing the AggregateException faults the returned task with the
						// call's failure; a canceled call is not IsFaulted and instead surfaces
						// when Result is read below.
						throw serviceResponseTask.Exception ?? new Exception("Unable to execute web service call");
					}

					// The body is read and parsed inside the using block, before the response is
					// disposed.
					using(IWebServiceResponse callResult = serviceResponseTask.Result)
					{
						responses.StatusCode = callResult.StatusCode;
						statusCode = (int)callResult.StatusCode;

						// For each listed code, a non-null body is parsed and returned at once; a
						// null body breaks out, leaving that ResponseXXX property null while
						// StatusCode is still set. Any other code, 204 included, matches no case
						// and returns with only StatusCode filled.
						switch(statusCode)
						{
							case 400:
							{
								var contentString_39 = callResult.ReadResponseAsString();
								if(contentString_39 != null)
								{
									var content_39 = ErrorDataContract.CreateFromJson(contentString_39);
									responses.Response400 = content_39;
									return responses;
								}							}
							break;
							case 403:
							{
								var contentString_45 = callResult.ReadResponseAsString();
								if(contentString_45 != null)
								{
									var content_45 = ErrorDataContract.CreateFromJson(contentString_45);
									responses.Response403 = content_45;
									return responses;
								}							}
							break;
							case 500:
							{
								var contentString_51 = callResult.ReadResponseAsString();
								if(contentString_51 != null)
								{
									var content_51 = ErrorDataContract.CreateFromJson(contentString_51);
									responses.Response500 = content_51;
									return responses;
								}							}
							break;
							case 401:
							{
								// The WWW-Authenticate header is captured before the body is read,
								// so it is kept even when the 401 body is null.
								responses.WWW_Authenticate = callResult.GetHeader("WWW-Authenticate");

								var contentString_61 = callResult.ReadResponseAsString();
								if(contentString_61 != null)
								{
									var content_61 = ErrorDataContract.CreateFromJson(contentString_61);
									responses.Response401 = content_61;
									return responses;
								}							}
							break;
							case 410:
							{
								var contentString_67 = callResult.ReadResponseAsString();
								if(contentString_67 != null)
								{
									var content_67 = ErrorDataContract.CreateFromJson(contentString_67);
									responses.Response410 = content_67;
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
        /// Builds the request target from session state alone; this endpoint has no query or path
        /// values of its own.
        /// </summary>
        public class TrustSubsystemCertificateRequestParameters
        {
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Escaping keeps a sessionId such as "a/b" to one path segment, as "a%2Fb"; the
                // invariant culture keeps formatting independent of the thread's culture.
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/certificates/trust-subsystem-certificate", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uri, GetQueryString()); 
            }

            private string GetQueryString()
            {

                return string.Empty;
            }

            /// <summary>
            /// Returns a new dictionary on each call, with at most two entries; a session value
            /// that is missing or not a string is left out rather than sent empty.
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
		/// Holds the status code and whichever body was parsed; callers register handlers per
		/// outcome, and more than one Perform method can fire for the same response.
		/// </summary>
		public class TrustSubsystemCertificateResponses {
            
			public string WWW_Authenticate { get; internal set; }

			public void PerformIfResponseIs204(Action handler)
			{
                if (handler == null)
                {
                    return;
                }

				if (StatusCode != HttpStatusCode.NoContent)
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

				// The handler receives null when the 400 response had no body.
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


            /// <summary>
            /// Treats 200 through 299 as success, so 204 counts while 199 and 300 do not.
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
			/// Fires only for codes with no dedicated handler; for example, a 404 reaches this and
			/// PerformOnFailureResponse, while a 204 reaches neither.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
                if (handler == null)
                {
                    return;
                }

				if (StatusCode != HttpStatusCode.NoContent && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.InternalServerError && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone)
				{
					handler(StatusCode);
				}
			}

			/// <summary>
			/// A value of 0, the type's default, matches no specific handler and is not a success,
			/// so it reaches only PerformOnFailureResponse and PerformDefault.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }

        }
    }
}
