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

namespace PELMEDEX.ICWS.VoicePrompts.Greeting
{
	/// <summary>
	/// Class representing Activation resource.
	/// </summary>
	public class ActivationResource : IResource
	{
		private readonly IWebServiceUtility _WebServiceUtility;

		/// <summary>
		/// Constructor.
		/// </summary>
		public ActivationResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

		/// <summary>
		/// Class representing the optional request parameters.
		/// </summary>
		public class SetGreetingActivationRequestParameters
		{


			/// <summary>
			/// Gets the URI for the request.
			/// </summary>
			/// <returns>Resulting URI</returns>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				// Throws when the session lacks a string id, before any headers are built or a
				// request is sent.
				var sessionIdValue = webServiceUtility.GetSessionParameter(@"sessionId") as string;
				if (sessionIdValue == null)
				{
					throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
				}

				// The session id is escaped so it stays a single path segment; for example "a b"
				// becomes "a%20b".
				var path = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/voice-prompts/greeting/activation", Uri.EscapeDataString(sessionIdValue));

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
				// Token and cookie headers are each added only when the session holds a string for
				// them; missing values are simply omitted.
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
		public class SetGreetingActivationResponses
		{
			public string WWW_Authenticate { get; internal set; }

			/// <summary>
			/// No Content – Request has been successfully performed with no response data.
			/// </summary>
			/// <param name="handler">A delegate that is performed if the response status code is NoContent.</param>
			public void PerformIfResponseIs204(Action handler)
			{
				if (handler == null)
				{
					return;
				}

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
			/// Example: 200 and 204 give true while 301 gives false, so redirects are reported
			/// through PerformOnFailureResponse.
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

				// Must list exactly the codes with PerformIfResponseIs methods in this class; here
				// 204 stands in for success, while the GET class lists 200.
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
		/// Class representing the optional request parameters.
		/// </summary>
		public class GetGreetingActivationRequestParameters
		{


			/// <summary>
			/// Gets the URI for the request.
			/// </summary>
			/// <returns>Resulting URI</returns>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				var sessionIdValue = webServiceUtility.GetSessionParameter(@"sessionId") as string;
				if (sessionIdValue == null)
				{
					throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
				}

				// Same escaped path as the PUT operation; only the HTTP verb differs between
				// reading and setting activation.
				var path = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/voice-prompts/greeting/activation", Uri.EscapeDataString(sessionIdValue));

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
		public class GetGreetingActivationResponses
		{
			public string WWW_Authenticate { get; internal set; }

			internal VoicePromptActivationDataContract Response200 { get; set; }

			/// <summary>
			/// OK – The request was performed and a response body is provided.
			/// </summary>
			/// <param name="handler">A delegate that is performed if the response status code is OK.</param>
			public void PerformIfResponseIs200(Action<VoicePromptActivationDataContract> handler)
			{
				if (handler == null)
				{
					return;
				}

				// Every PerformIfResponseIs method checks the status itself, so all may be called
				// in turn and only the matching one runs.
				if (this.StatusCode != HttpStatusCode.OK)
				{
					return;
				}

				handler(this.Response200);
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

				// Here 200 replaces 204 because GET has a 200 handler; a 204 reply would therefore
				// reach PerformDefault.
				if (this.StatusCode == HttpStatusCode.OK ||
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
        /// This operation sets the greeting activation state. In a no body success case, the operation returns a 204 response code.
        /// </summary>
        /// <param name="requestParameters">The request parameters.</param>
        public Task<ActivationResource.SetGreetingActivationResponses> SetGreetingActivation(ActivationResource.SetGreetingActivationRequestParameters requestParameters, VoicePromptActivationDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException(@"requestParameters");
            }

			// Checked before any session lookup, so a missing payload fails synchronously rather
			// than through the returned task.
			if (request == null)
            {
                throw new ArgumentNullException(@"request");
            }

            var statusCode = -1;
            try
            {
                var responses = new ActivationResource.SetGreetingActivationResponses();

                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request model is serialized to JSON before the call; a null request was
                // rejected above, so SerializeToJson always has an instance.
                var requestTask = this._WebServiceUtility.CallAsync(url, @"PUT", request.SerializeToJson(), headerParameters);
                return requestTask.ContinueWith((t) =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted call rethrows its AggregateException, so the returned task
                        // faults and no status handler runs for transport failures.
                        throw t.Exception ?? new Exception(@"Unable to execute web service call");
                    }

                    var response = t.Result;
                    // The response is disposed when the continuation leaves, so all body reads
                    // happen here and the returned object holds only parsed data.
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // No case exists for 204; success returns with just StatusCode set, which
                        // is all PerformIfResponseIs204 needs.
                        switch (statusCode)
                        {
							// 400
							case 400:
								{
									string responseBody = response.ReadResponseAsString();
									// A null body skips the model and falls through to the final
									// return, leaving the matching error model null for its
									// handler.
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
									// The header is captured before the body read, so it is kept
									// even when the 401 body is null.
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

        /// <summary>
        /// This operation gets information about the greeting activation state.
        /// </summary>
        /// <param name="requestParameters">The request parameters.</param>
        public Task<ActivationResource.GetGreetingActivationResponses> GetGreetingActivation(ActivationResource.GetGreetingActivationRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException(@"requestParameters");
            }

            var statusCode = -1;
            try
            {
                var responses = new ActivationResource.GetGreetingActivationResponses();

                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET sends no body; the same path as SetGreetingActivation is used, with the verb
                // choosing read instead of write.
                var requestTask = this._WebServiceUtility.CallAsync(url, @"GET", null, headerParameters);
                return requestTask.ContinueWith((t) =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception(@"Unable to execute web service call");
                    }

                    var response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Only 200, 400, 401, 410 and 500 parse a body; any other status returns
                        // with just StatusCode, and the caller reaches it through PerformDefault
                        // or the success and failure handlers.
                        switch (statusCode)
                        {
							// 200
							case 200:
								{
									string responseBody = response.ReadResponseAsString();
									// If a 200 arrives with no body, Response200 stays null and
									// PerformIfResponseIs200 hands null to its handler.
									if (responseBody != null)
									{
										var model = VoicePromptActivationDataContract.CreateFromJson(responseBody);
										responses.Response200 = model;
										return responses;
									}
								}
								break;
							// 400
							case 400:
								{
									string responseBody = response.ReadResponseAsString();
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
									// Read before the body so the challenge header survives even
									// if no error model is built.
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

	}  // ActivationResource
}  // PELMEDEX.ICWS.VoicePrompts.Greeting
