/*
 * Retrieves the signed-in user's info with an asynchronous GET whose path holds only the escaped
 * session id, and wraps the outcome in a status-keyed results object. GetLoginUserInfo gets the
 * URI and headers from the nested request-parameters class, both read from the session values of
 * the shared web service utility. It then attaches a continuation that records the status and
 * parses the body: into a user-info contract for 200, or into an error contract for six error
 * codes. Callers branch on the result through its Perform methods, each of which checks StatusCode
 * before calling its handler.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System.Globalization;

namespace PELMEDEX.ICWS.Journeymap {
	/**
	 * Used for obtaining the login user's info.
	 * 
	 * @since 19.5.0
	 */
	public class LoginUserInfoResource : IResource {
		/// <summary>
		/// Kept for the life of the resource and handed to GetUri and GetHeaderParameters, so
		/// session values are read again on each request.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

		public LoginUserInfoResource(IWebServiceUtility webServiceUtility) {
			_WebServiceUtility = webServiceUtility;
		}

		/**
		 * Gets the login user's info.
		 * 
		 * The response can be one of the following:
		 * 
		 * 200
		 * Returns the user's info.
		 * 
		 * 403
		 * Lacking permission to execute.
		 * 
		 * 400
		 * An unexpected Exception was thrown.
		 * 
		 * 503
		 * Service unavailable.
		 * 
		 * 500
		 * An Exception was thrown that indicates some type of external problem.
		 * 
		 * 401
		 * Not authorized.
		 * 
		 * 410
		 * The resource has gone and will not return.
		 * 
		 * 
		 * @since 19.5.0
		 */
		public Task<GetLoginUserInfoResponses> GetLoginUserInfo(GetLoginUserInfoRequestParameters requestParameters) {
			if (requestParameters == null)
				throw new ArgumentNullException("requestParameters");

			int statusCode = -1;
			try {
				var responses = new GetLoginUserInfoResponses();

				// Building the URI throws ArgumentException when no string session id is stored;
				// the exception comes straight out of GetLoginUserInfo before any request is made.
				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
				Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
				// ExecuteSynchronously with the default scheduler lets parsing run on the thread
				// that completes the call instead of being queued, and keeps it off any scheduler
				// the caller has current.
				return task.ContinueWith((t) => {   // Below the using to ensure the response is disposed before returning
					// The fault is rethrown inside the continuation, so the returned task faults
					// with the call's AggregateException as its inner exception.
					if (t.IsFaulted) {
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					IWebServiceResponse webServiceResponse = t.Result;
					using (webServiceResponse) {
						// Recorded before the switch so that unmatched codes still report their
						// status.
						responses.StatusCode = webServiceResponse.StatusCode;
						statusCode = (int)webServiceResponse.StatusCode;
						switch (statusCode) {
							// 200
							case 200: {
									string responseText = webServiceResponse.ReadResponseAsString();
									if (responseText != null) {
										// 200 is the only case parsed as
										// LoginUserInfoDataContract; every other listed code uses
										// ErrorDataContract.
										var response200 = LoginUserInfoDataContract.CreateFromJson(responseText);
										responses.Response200 = response200;
										return responses;
									}
									// With a null body, the break reaches the last return with
									// only StatusCode set, and PerformIfResponseIs200 then hands
									// its handler null.
									break;
								}

							// 403
							case 403: {
									string responseText = webServiceResponse.ReadResponseAsString();
									if (responseText != null) {
										var response403 = ErrorDataContract.CreateFromJson(responseText);
										responses.Response403 = response403;
										return responses;
									}
									break;
								}

							// 400
							case 400: {
									string responseText = webServiceResponse.ReadResponseAsString();
									if (responseText != null) {
										var response400 = ErrorDataContract.CreateFromJson(responseText);
										responses.Response400 = response400;
										return responses;
									}
									break;
								}

							// 503
							case 503: {
									string responseText = webServiceResponse.ReadResponseAsString();
									if (responseText != null) {
										var response503 = ErrorDataContract.CreateFromJson(responseText);
										responses.Response503 = response503;
										return responses;
									}
									break;
								}

							// 500
							case 500: {
									string responseText = webServiceResponse.ReadResponseAsString();
									if (responseText != null) {
										var response500 = ErrorDataContract.CreateFromJson(responseText);
										responses.Response500 = response500;
										return responses;
									}
									break;
								}

							// 401
							case 401: {
									// Read first so that the challenge header survives a null 401
									// body.
									responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

									string responseText = webServiceResponse.ReadResponseAsString();
									if (responseText != null) {
										var response401 = ErrorDataContract.CreateFromJson(responseText);
										responses.Response401 = response401;
										return responses;
									}
									break;
								}

							// 410
							case 410: {
									string responseText = webServiceResponse.ReadResponseAsString();
									if (responseText != null) {
										var response410 = ErrorDataContract.CreateFromJson(responseText);
										responses.Response410 = response410;
										return responses;
									}
									break;
								}
						}
					}

					// Common exit for null bodies and for codes not in the switch, such as 302 or
					// 404.
					return responses;
				}, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
			} catch (Exception) {
				throw;
			}
		}

		/**
		 * Additional parameters for request.
		 * 
		 * @since 19.5.0
		 */
		public class GetLoginUserInfoRequestParameters {

			/// <summary>
			/// The session id is the only path input: "a/b" is escaped to "a%2Fb", giving
			/// "/icws/a%2Fb/journeymap/login-user-info". The query string passed along is always
			/// empty.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility) {
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

				string uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/journeymap/login-user-info", Uri.EscapeDataString(sessionId));
				return webServiceUtility.CreateUri(uri, GetQueryString());
			}

			private string GetQueryString() {
				return string.Empty;
			}

			/// <summary>
			/// Copies the CSRF token and Cookie session values into headers, each one only if it is
			/// stored as a string.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
				var headerParams = new Dictionary<string, object>();

				string PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
				if (PELMEDEX_ICWS_CSRF_Token != null) {
					headerParams["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
				}

				string Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
				if (Cookie != null) {
					headerParams["Cookie"] = Cookie;
				}

				return headerParams;
			}
		}

		/**
		 * Results for a request.
		 * 
		 * @since 19.5.0
		 */
		public class GetLoginUserInfoResponses {
			/// <summary>
			/// Set only when the status is 401.
			/// </summary>
			public string WWW_Authenticate { get; internal set; }

			internal LoginUserInfoDataContract Response200 { get; set; }

			/// <summary>
			/// Does nothing for a null handler or a status other than 200; the next six methods
			/// repeat this check for 403, 400, 503, 500, 401 and 410.
			/// </summary>
			public void PerformIfResponseIs200(Action<LoginUserInfoDataContract> handler) {
				if (handler == null)
					return;

				if (this.StatusCode != HttpStatusCode.OK)
					return;

				handler.Invoke(Response200);
			}

			internal ErrorDataContract Response403 { get; set; }

			public void PerformIfResponseIs403(Action<ErrorDataContract> handler) {
				if (handler == null)
					return;

				if (this.StatusCode != HttpStatusCode.Forbidden)
					return;

				handler.Invoke(Response403);
			}

			internal ErrorDataContract Response400 { get; set; }

			public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
				if (handler == null)
					return;

				if (this.StatusCode != HttpStatusCode.BadRequest)
					return;

				handler.Invoke(Response400);
			}

			internal ErrorDataContract Response503 { get; set; }

			public void PerformIfResponseIs503(Action<ErrorDataContract> handler) {
				if (handler == null)
					return;

				if (this.StatusCode != HttpStatusCode.ServiceUnavailable)
					return;

				handler.Invoke(Response503);
			}

			internal ErrorDataContract Response500 { get; set; }

			public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
				if (handler == null)
					return;

				if (this.StatusCode != HttpStatusCode.InternalServerError)
					return;

				handler.Invoke(Response500);
			}

			internal ErrorDataContract Response401 { get; set; }

			public void PerformIfResponseIs401(Action<ErrorDataContract> handler) {
				if (handler == null)
					return;

				if (this.StatusCode != HttpStatusCode.Unauthorized)
					return;

				handler.Invoke(Response401);
			}

			internal ErrorDataContract Response410 { get; set; }

			public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
				if (handler == null)
					return;

				if (this.StatusCode != HttpStatusCode.Gone)
					return;

				handler.Invoke(Response410);
			}

			/// <summary>
			/// Range check on the numeric code, 200 to 299 inclusive, so 299 succeeds and 300
			/// fails.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode) {
				return (int)statusCode >= 200 && (int)statusCode < 300;
			}

			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
				if (handler == null)
					return;

				if (IsSuccessStatusCode(StatusCode))
					handler.Invoke(StatusCode);
			}

			/// <summary>
			/// Fires for every non-2xx status, including unparsed ones and the initial 0.
			/// </summary>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
				if (handler == null)
					return;

				if (!IsSuccessStatusCode(StatusCode))
					handler.Invoke(StatusCode);
			}

			/// <summary>
			/// Handles only statuses outside the seven codes that have their own
			/// PerformIfResponseIs method, such as 404 or 201; a 201 therefore fires both this and
			/// PerformOnSuccessResponse.
			/// </summary>
			public void PerformDefault(Action<HttpStatusCode> handler) {
				if (handler == null)
					return;

				var expectedStatusCodes = new List<HttpStatusCode>();
				expectedStatusCodes.Add(HttpStatusCode.OK);
				expectedStatusCodes.Add(HttpStatusCode.Forbidden);
				expectedStatusCodes.Add(HttpStatusCode.BadRequest);
				expectedStatusCodes.Add(HttpStatusCode.ServiceUnavailable);
				expectedStatusCodes.Add(HttpStatusCode.InternalServerError);
				expectedStatusCodes.Add(HttpStatusCode.Unauthorized);
				expectedStatusCodes.Add(HttpStatusCode.Gone);

				if (expectedStatusCodes.Contains(StatusCode))
					return;

				handler.Invoke(StatusCode);
			}

			/// <summary>
			/// Holds 0 until the continuation sets it.
			/// </summary>
			public HttpStatusCode StatusCode { get; set; }
		}
	}
}
