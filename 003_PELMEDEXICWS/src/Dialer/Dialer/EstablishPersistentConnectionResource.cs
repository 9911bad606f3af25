using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Dialer.Dialer
{
	/// <summary>
	/// Provides methods for interacting with the EstablishPersistentConnection resource, which is at URL /icws/{sessionId}/dialer/establish-persistent-connection, using the HTTP POST method.
	/// </summary>
	public class EstablishPersistentConnectionResource : IResource
	{
		/// <summary>
		/// Shared by every call this instance makes; the URI, the session headers and the HTTP call
		/// all come from it.
		/// </summary>
		private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="EstablishPersistentConnectionResource"/> class.
        /// </summary>  
		/// <param name="webServiceUtility">Utility for making web calls.</param> 
		public EstablishPersistentConnectionResource(IWebServiceUtility webServiceUtility)
		{
			_WebServiceUtility = webServiceUtility;
		}

        /// <summary>
        /// Makes a call to the EstablishPersistentConnection resource.
        /// </summary>
		/// <param name="requestParameters">The request parameters (query string and/or headers).</param> 
        /// <returns>The Task that will execute the web service call.</returns>
		public Task<EstablishPersistentConnectionResponses> EstablishPersistentConnection(EstablishPersistentConnectionRequestParameters requestParameters)
		{
			// Checked before any session lookup, so a missing argument fails at once instead of
			// inside the task.
			if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

			// Set inside the continuation only after a reply arrives; callers read the status from
			// the returned object, not from this local.
			int statusCode = -1;

			// An exception from building the URI, such as a missing sessionId, is rethrown here
			// and reaches the caller synchronously rather than as a faulted task.
			try
			{
				EstablishPersistentConnectionResponses responses = new EstablishPersistentConnectionResponses();

				Uri uri = requestParameters.GetUri(_WebServiceUtility);
				IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

				// Sends no body; the session identity travels in the path and the headers.
				Task<IWebServiceResponse> result = _WebServiceUtility.CallAsync(uri, "POST", null, headers);
				
				// ExecuteSynchronously with the default scheduler runs the mapping on the thread
				// that finished the call, never on a captured UI context.
				return result.ContinueWith<EstablishPersistentConnectionResponses>(t =>
				{
					// A transport failure surfaces as a faulted task; the AggregateException is
					// rethrown, so the returned task faults with it nested inside.
					if (t.IsFaulted)
					{
						throw t.Exception ?? new Exception("Unable to execute web service call");
					}

					IWebServiceResponse response = t.Result;

					using (response)
					{
						// Set before the switch, so the expected 202 and any unlisted code reach
						// the caller through StatusCode alone.
						responses.StatusCode = response.StatusCode;

						statusCode = (int)response.StatusCode;
						switch (statusCode)
						{
							// For each listed error code, the body is parsed only when one was
							// read; a null body leaves the matching ResponseNNN null.
							case 400: // Bad request
								string json400 = response.ReadResponseAsString();
								if (json400 != null)
								{
									var data = ErrorDataContract.CreateFromJson(json400);
									responses.Response400 = data;
									return responses;
								}
								break;

							case 401: // Unauthorized
                                        // Read before the body so the challenge header is kept
                                        // even when the 401 body is empty.
                                        responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
								string json401 = response.ReadResponseAsString();
								if (json401 != null)
								{
									var data = ErrorDataContract.CreateFromJson(json401);
									responses.Response401 = data;
									return responses;
								}
								break;

							case 410: // Gone
								string json410 = response.ReadResponseAsString();
								if (json410 != null)
								{
									var data = ErrorDataContract.CreateFromJson(json410);
									responses.Response410 = data;
									return responses;
								}
								break;

							case 500: // Internal server error
								string json500 = response.ReadResponseAsString();
								if (json500 != null)
								{
									var data = ErrorDataContract.CreateFromJson(json500);
									responses.Response500 = data;
									return responses;
								}
								break;

						}
						// Reached for 202, for codes with no case, and for listed codes whose body
						// was null.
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
        /// Describes the parameters for the <see cref="EstablishPersistentConnectionResource"/>'s EstablishPersistentConnection method.
        /// </summary>
        public class EstablishPersistentConnectionRequestParameters
		{
			/// <summary>
			/// Rebuilt on every call from the current session, so a changed sessionId takes effect
			/// on the next request.
			/// </summary>
			internal Uri GetUri(IWebServiceUtility webServiceUtility)
			{
				string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
				if (sessionId == null)
				{
					throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
				}
				// Escaped because the session id is placed as one path segment; a slash in it
				// would otherwise change the route.
				string escapedSessionId = Uri.EscapeDataString(sessionId);
				string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/dialer/establish-persistent-connection", escapedSessionId);

				return webServiceUtility.CreateUri(path, GetQueryString());
			}

			private string GetQueryString()
			{
				return String.Empty;
			}



			/// <summary>
			/// Each header is added only when its session value is a non-null string; when both are
			/// absent the dictionary goes out empty rather than with null values.
			/// </summary>
			internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
			{
                    	Dictionary<string, object> headers = new Dictionary<string, object>();
                    	string CsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                    	if (CsrfToken != null)
                    	{
                        	headers["PELMEDEX-ICWS-CSRF-Token"] = CsrfToken;
                    	}
                    	string Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                    	if (Cookie != null)
                    	{
                        	headers["Cookie"] = Cookie;
                    	}
				return headers;
			}
		}





        /// <summary>
        /// Describes the potential responses for the <see cref="EstablishPersistentConnectionResource"/>'s EstablishPersistentConnection method.
        /// </summary>
        public class EstablishPersistentConnectionResponses
		{
			/// <summary>
            /// Gets the response information.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// Gets the WWW_Authenticate response header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }



			/// <summary>
            /// Execute the delegate if the response status code is 202 (Accepted).
            /// </summary>
            /// <param name="handler">The delegate to execute</param>
            public void PerformIfResponseIs202(Action handler)
            {
                // A null handler is ignored rather than thrown on, so callers can chain every
                // Perform method without checks.
                if (handler == null)
                {
                    return;
                }
                // Success for this resource is 202, not 200; a 200 reply would skip this handler
                // but still count in PerformOnSuccessResponse.
                if (StatusCode != HttpStatusCode.Accepted)
                {
                    return;
                }
                handler();
            }






			/// <summary>
			/// Filled only when a 400 reply carried a body; otherwise the handler receives null.
			/// </summary>
			internal ErrorDataContract Response400 { get; set; }

			/// <summary>
            /// Execute the delegate if the response status code is 400 (Bad Request).
            /// </summary>
            /// <param name="handler">The delegate to execute</param>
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

			/// <summary>
            /// Execute the delegate if the response status code is 401 (Unauthorized).
            /// </summary>
            /// <param name="handler">The delegate to execute</param>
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

			/// <summary>
            /// Execute the delegate if the response status code is 410 (Gone).
            /// </summary>
            /// <param name="handler">The delegate to execute</param>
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




			internal ErrorDataContract Response500 { get; set; }

			/// <summary>
            /// Execute the delegate if the response status code is 500 (Internal Server Error).
            /// </summary>
            /// <param name="handler">The delegate to execute</param>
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



			/// <summary>
			/// Treats the whole 2xx range as success, so 202 passes here as well as in
			/// PerformIfResponseIs202.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int intStatusCode = (int)statusCode;
                return (intStatusCode >= 200 && intStatusCode < 300);
            }

			/// <summary>
            /// Execute the delegate if the response status code is 200-299.
            /// </summary>
            /// <param name="handler">The delegate to execute</param>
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
            /// Execute the delegate if the response status code is not 200-299.
            /// </summary>
            /// <param name="handler">The delegate to execute</param>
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
            /// Execute the delegate if the response status code doesn't match any specified result code.
            /// </summary>
            /// <param name="handler">The delegate to execute</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Lists 202 rather than 200 because that is this resource's own success code; a
                // 200 reply therefore reaches the default handler.
                if ((StatusCode == HttpStatusCode.Accepted) ||
					(StatusCode == HttpStatusCode.BadRequest) ||
					(StatusCode == HttpStatusCode.Unauthorized) ||
					(StatusCode == HttpStatusCode.Gone) ||
					(StatusCode == HttpStatusCode.InternalServerError))
                {
                    return;
                }
                handler(StatusCode);
            }

		}
	}
}
