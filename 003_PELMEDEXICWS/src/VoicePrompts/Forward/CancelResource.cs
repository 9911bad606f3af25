using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

//
// IMPORTANT!!!! This file has been auto generated from an ICWS service definition. 
// Any changes to this file will more than likely be overwritten.
//

namespace PELMEDEX.ICWS.VoicePrompts.Forward
{
	/// <summary>
	/// Class representing Cancel resource.
	/// </summary>
	public class CancelResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Constructor.
		/// </summary>
		public CancelResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Class representing the optional request parameters.
		/// </summary>
		public class CancelForwardRequestParameters
		{


			/// <summary>
			/// Gets the URI for the request.
			/// </summary>
			/// <returns>Resulting URI</returns>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Throws when the session holds no id or holds a non-string value; this happens
				// before any request is sent.
				var sessionIdValue = webServiceUtility.GetSessionParameter(@"sessionId") as string;
				if (sessionIdValue == null)
				{
					throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
				}

				// The session id is escaped so characters such as '/' or '?' cannot change the
				// path; for example "a/b" becomes "a%2Fb".
				var path = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/voice-prompts/forward/cancel", Uri.EscapeDataString(sessionIdValue));

				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			/// <summary>
			/// Creates the query string.
			/// </summary>
			/// <returns>Resulting query string</returns>
			private string GetQueryString()
			{
				return string.Empty;
			}

			/// <summary>
			/// Gets the header parameters.
			/// </summary>
			internal IDictionary<string,object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
				// Each header is added only when the session holds a string for it, so a session
				// without a token or cookie still sends the request without those headers.
				var headerParameters = new Dictionary<string, object>();

				// Add the CSRF token if it is available.
				var csrfValue = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as string;
				if (csrfValue != null)
				{
					headerParameters[@"PELMEDEX-ICWS-CSRF-Token"] = csrfValue;
				}

				// Add the ICWS session cookie if it is available.
				var cookieValue = webServiceUtility.GetSessionParameter(@"Cookie") as string;
				if (cookieValue != null)
				{
					headerParameters[@"Cookie"] = cookieValue;
				}

				return headerParameters;
			}

		}

		/// <summary>
		/// Class representing Responses to operation.
		/// </summary>
		public class CancelForwardResponses
		{
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// No Content – Forwarding to greetings was cancelled.
			/// </summary>
			/// <param name="handler">A delegate that is performed if the response status code is NoContent.</param>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{
					return;
				}

				// Each PerformIfResponseIs method checks the status itself, so callers may invoke
				// all of them in any order and at most one matches.
				if (this.StatusCode != HttpStatusCode.NoContent)
				{
					return;
				}

				handler();
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

			/// <summary>
			/// Bad Request – The request could not be understood by the server due to malformed syntax.
			/// </summary>
			/// <param name="handler">A delegate that is performed if the response status code is BadRequest.</param>
			public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.BadRequest)
				{
					return;
				}

				handler(this.Response400);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

			/// <summary>
			/// Unauthorized – Session authentication failed or an operation is not permitted.
			/// </summary>
			/// <param name="handler">A delegate that is performed if the response status code is Unauthorized.</param>
			public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.Unauthorized)
				{
					return;
				}

				handler(this.Response401);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

			/// <summary>
			/// Gone - The session was not found. The client should perform a logout operation.
			/// </summary>
			/// <param name="handler">A delegate that is performed if the response status code is Gone.</param>
			public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.Gone)
				{
					return;
				}

				handler(this.Response410);
			}

			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

			/// <summary>
			/// Internal Server Error - An error occurred while processing the request.
			/// </summary>
			/// <param name="handler">A delegate that is performed if the response status code is InternalServerError.</param>
			public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.StatusCode != HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(this.Response500);
			}

			/// <summary>
			/// Example: 204 gives true and 302 gives false, so 1xx and 3xx codes count as failures
			/// in PerformOnFailureResponse.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
			{
				var result = (int) statusCode;
				return (result >= 200) && (result < 300);
			}

			/// <summary>
			/// Performs a delegate if the status code of this response is a 2XX success status code.
			/// </summary>
			/// <param name="handler">A delegate that is performed if the response status code is a 2XX success status code.</param>
			public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Performs a delegate if the status code of this response is a 3XX/4XX/5XX failure status code.
			/// </summary>
			/// <param name="handler">A delegate that is performed if the response status code is a 3XX/4XX/5XX failure status code.</param>
			public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				if (!this.IsSuccessStatusCode(this.StatusCode))
				{
					handler(this.StatusCode);
				}
			}

			/// <summary>
			/// Performs a given delegate only if none of the other response handlers have been invoked.
			/// </summary>
			/// <param name="handler">A delegate that is performed if none of the other response handlers have been invoked.</param>
			public void PerformDefault(Action<HttpStatusCode> handler)
			{
				if (handler == null)
				{
					return;
				}

				// This list must match the PerformIfResponseIs methods; adding a handled code
				// without adding it here would make PerformDefault fire for it too.
				if (this.StatusCode == HttpStatusCode.NoContent ||
				    this.StatusCode == HttpStatusCode.BadRequest ||
				    this.StatusCode == HttpStatusCode.Unauthorized ||
				    this.StatusCode == HttpStatusCode.Gone ||
				    this.StatusCode == HttpStatusCode.InternalServerError)
				{
					return;
				}

				handler(this.StatusCode);
			}

			public HttpStatusCode StatusCode { get; set; }

		}

        /// <summary>
        /// This operation cancels forwarding to greetings. In a no body success case, the operation returns a 204 response code.
        /// </summary>
        /// <param name="requestParameters">The request parameters.</param>
        public Task<CancelResource.CancelForwardResponses> CancelForward(CancelResource.CancelForwardRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException(@"requestParameters");
            }

            var statusCode = -1;
            try
            {
                var responses = new CancelResource.CancelForwardResponses();

                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // POST with a null body; the cancel operation sends no payload.
                var requestTask = this._WebServiceUtility.CallAsync(url, @"POST", null, headerParameters);
                return requestTask.ContinueWith((t) =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted call rethrows its AggregateException, so the returned task
                        // faults instead of yielding a response object; the status handlers never
                        // see transport failures.
                        throw t.Exception ?? new Exception(@"Unable to execute web service call");
                    }

                    var response = t.Result;
                    // Disposing here means every body read must finish inside this block; the
                    // returned object keeps only the parsed models and header, never the live
                    // response.
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Only 400, 401, 410 and 500 get a body parsed; any other code, including
                        // 204, returns with just StatusCode set.
                        switch (statusCode)
                        {
							// 400
							case 400:
								{
									string responseBody = response.ReadResponseAsString();
									// A null body falls through to the break and the later return,
									// so the matching Response4xx/500 stays null and its handler
									// receives null.
									if (responseBody != null)
									{
										var model = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBody);
										responses.Response400 = model;
										return responses;
									}
								}
								break;
							// 401
							case 401:
								{
									// The header is read before the body so it is captured even
									// when the body is null and no error model is built.
									responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
									string responseBody = response.ReadResponseAsString();
									if (responseBody != null)
									{
										var model = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBody);
										responses.Response401 = model;
										return responses;
									}
								}
								break;
							// 410
							case 410:
								{
									string responseBody = response.ReadResponseAsString();
									if (responseBody != null)
									{
										var model = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBody);
										responses.Response410 = model;
										return responses;
									}
								}
								break;
							// 500
							case 500:
								{
									string responseBody = response.ReadResponseAsString();
									if (responseBody != null)
									{
										var model = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBody);
										responses.Response500 = model;
										return responses;
									}
								}
								break;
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

	}  // CancelResource
}  // PELMEDEX.ICWS.VoicePrompts.Forward
