/*
 * Sends a POST that starts screen recording for one recorded user and wraps the HTTP reply in a
 * typed result. StartScreenRecording asks the nested parameter class for an escaped URI built from
 * the session id and user id, and for headers taken from session parameters. It then posts with no
 * body through the injected utility. A synchronous continuation records the status code and parses
 * the body into a contract for 202, 400, 401, 403, 410 or 500. Callers act on the result through
 * the response class's Perform methods, each gated on the stored status code.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Screenrecordings.Record
{
    /// <summary>
    /// Stateless apart from the injected utility, so one instance can issue many start calls; each
    /// call creates its own response object.
    /// </summary>
    public class StartResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// No null check here; a null utility surfaces on the first StartScreenRecording call, when
        /// GetUri dereferences it.
        /// </summary>
        public StartResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// The returned task completes with the filled response object. Errors raised while
        /// building the URI or headers, or by CallAsync itself, are thrown by this method directly
        /// rather than through the task.
        /// </summary>
        public Task<StartScreenRecordingResponses> StartScreenRecording(StartScreenRecordingRequestParameters requestParameters)
        {
            // Guarding first turns a missing argument into an ArgumentNullException instead of a
            // NullReferenceException further down.
            if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

            const int DefaultStatusCode = -1;
            int statusCode = DefaultStatusCode;

            try
            {
                // Captured by the continuation lambda, which writes the status code and parsed
                // body into it and returns this same instance.
                var responses = new StartScreenRecordingResponses();

	            // GetUri throws ArgumentException when sessionId is missing or not a string, or
	            // RecordedUserId is null; in those cases nothing is sent.
	            Uri uri = requestParameters.GetUri(_WebServiceUtility);
	            IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

	            // The body argument is null; this call carries everything in its path and headers.
	            var webServiceTask = _WebServiceUtility.CallAsync(uri, "POST", null, headers);

                // The continuation runs inline where possible (ExecuteSynchronously), on the
                // default scheduler rather than any captured context, and cannot be cancelled.
                return webServiceTask.ContinueWith(t =>
                    {
                        // Throwing inside the continuation faults the returned task; awaiting it
                        // yields the call's AggregateException, which wraps the original failure.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // A cancelled call is not caught by the IsFaulted check; reading Result
                        // then throws, which faults the returned task.
                        IWebServiceResponse response = t.Result;

                        // Disposal happens as this block ends, so the body and header reads in
                        // each case must stay inside it.
                        using (response)
                        {
                            // Set before the switch so that every path, including ones where
                            // parsing is skipped, exposes the real code.
                            responses.StatusCode = response.StatusCode;

                            statusCode = (int)response.StatusCode;
                            // Handled cases return as soon as the body is parsed; a null body
                            // makes the case break, leaving that Response property null but
                            // StatusCode set.
                            switch (statusCode)
                            {
                                case 202:
                                {
                                    // For example, a 202 reply with JSON is parsed into an
                                    // AsyncOperationAcceptedResponseDataContract; the five error
                                    // codes below use ErrorDataContract instead.
                                    string responseData = response.ReadResponseAsString();
                                    if (responseData != null)
                                    {
                                        PELMEDEX.ICWS.Common.AsyncOperationAcceptedResponseDataContract deserializedResponse = PELMEDEX.ICWS.Common.AsyncOperationAcceptedResponseDataContract.CreateFromJson(responseData);
                                        responses.Response202 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }
                                case 403:
                                {
                                    string responseData = response.ReadResponseAsString();
                                    if (responseData != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData);
                                        responses.Response403 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }
                                case 400:
                                {
                                    string responseData = response.ReadResponseAsString();
                                    if (responseData != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData);
                                        responses.Response400 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }
                                case 401:
                                {
                                    // Taken before the body is read, so it is kept even if the
                                    // body turns out null.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string responseData = response.ReadResponseAsString();
                                    if (responseData != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData);
                                        responses.Response401 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }
                                case 410:
                                {
                                    string responseData = response.ReadResponseAsString();
                                    if (responseData != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData);
                                        responses.Response410 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }
                                case 500:
                                {
                                    string responseData = response.ReadResponseAsString();
                                    if (responseData != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseData);
                                        responses.Response500 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }
                                // Codes with no case here, such as 200 or 404, come back with only
                                // StatusCode filled; PerformDefault handles them.
                                default:
                                {
                                    return responses;
                                }
                            }

                            // Only a handled case whose body read as null gets here.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows with the original stack, so exceptions raised before the continuation
                // is attached reach the caller synchronously.
                throw;
            }
        }
		
        /// <summary>
        /// Supplies the path and headers for one start call; the resource calls GetUri and then
        /// GetHeaderParameters, both reading from the utility's session parameters.
        /// </summary>
        public class StartScreenRecordingRequestParameters
        {
            /// <summary>
            /// Must be set: a null value makes GetUri throw. It ends up escaped as the final path
            /// segment.
            /// </summary>
            public string RecordedUserId
            {
                get;
                set;
            }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A missing value and a non-string value both become null through the as cast and
                // raise the same ArgumentException.
                string sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                string recordedUserIdValue = this.RecordedUserId;
                if (recordedUserIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'recordedUserId' was missing or of the wrong type.", "recordedUserId");
                }

                // Escaping keeps reserved characters inside their segment: sessionId "abc" with
                // user id "a b/c" yields /icws/abc/screenrecordings/record/start/a%20b%2Fc,
                // formatted with InvariantCulture.
                string formattedPath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/screenrecordings/record/start/{1}", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(recordedUserIdValue));

                string queryString = this.GetQueryString();

                return webServiceUtility.CreateUri(formattedPath, queryString);
            }

            /// <summary>
            /// No query parameters exist for this request, so it always returns the empty string.
            /// </summary>
            private string GetQueryString()
            {
                string result = string.Empty;

                return result;
            }

            /// <summary>
            /// A header is included only if the session holds a string for it; if the token or
            /// cookie is missing, the header is simply left out. A new dictionary is built per
            /// call.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // The same string serves as both the session parameter key and the header name.
                var iniNICSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iniNICSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iniNICSRFToken;
                }

                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }

		/// <summary>
		/// Carries one reply: the resource's switch fills in at most one Response property, and
		/// StatusCode selects which handlers fire.
		/// </summary>
		public class StartScreenRecordingResponses
        {
			/// <summary>
			/// Filled only when the reply is 401, from its WWW-Authenticate header; null for all
			/// other codes.
			/// </summary>
			public string WWW_Authenticate
            {
			    get;
                internal set;
            }
		
			/// <summary>
			/// Internal; callers outside the assembly get it only by way of PerformIfResponseIs202.
			/// </summary>
			internal PELMEDEX.ICWS.Common.AsyncOperationAcceptedResponseDataContract Response202
			{
				get;
				set;
			}

			/// <summary>
			/// Does nothing for a null handler or a non-202 code. A 202 with a null body still
			/// calls the handler, with null.
			/// </summary>
			public void PerformIfResponseIs202(Action<PELMEDEX.ICWS.Common.AsyncOperationAcceptedResponseDataContract> handler)
			{
			    if (handler == null)
				{
				    return;
				}

				if (this.StatusCode != HttpStatusCode.Accepted)
				{
				    return;
				}

				handler(this.Response202);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response403
			{
				get;
				set;
			}

			/// <summary>
			/// Same gate for 403 Forbidden; the ErrorDataContract handed over can be null.
			/// </summary>
			public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
			{
			    if (handler == null)
				{
				    return;
				}

				if (this.StatusCode != HttpStatusCode.Forbidden)
				{
				    return;
				}

				handler(this.Response403);
			}
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
			{
				get;
				set;
			}

			/// <summary>
			/// Calls the handler only on 400 BadRequest, passing Response400 as it stands.
			/// </summary>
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
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
			{
				get;
				set;
			}

			/// <summary>
			/// Calls the handler only on 401 Unauthorized; WWW_Authenticate holds the challenge for
			/// that case.
			/// </summary>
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
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
			{
				get;
				set;
			}

			/// <summary>
			/// Calls the handler only on 410 Gone.
			/// </summary>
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
			internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
			{
				get;
				set;
			}

			/// <summary>
			/// Calls the handler only on 500 InternalServerError.
			/// </summary>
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
			/// Success means 200 to 299 inclusive: 202 passes, while 300 and 199 do not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;

                return code >= 200
                       && code < 300;
            }

			/// <summary>
			/// Fires alongside the code-specific methods, so a 202 triggers both this and
			/// PerformIfResponseIs202.
			/// </summary>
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
            /// Fires for every code outside 200–299, the parsed error codes included.
            /// </summary>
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
            /// Fires only for codes the resource does not parse: 204 or 404 reach the handler, 202
            /// or 410 do not. These six checks must match the switch cases.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
			{
			    if (handler == null)
				{
				    return;
				}

				if ((this.StatusCode == HttpStatusCode.Accepted
					|| this.StatusCode == HttpStatusCode.Forbidden
					|| this.StatusCode == HttpStatusCode.BadRequest
					|| this.StatusCode == HttpStatusCode.Unauthorized
					|| this.StatusCode == HttpStatusCode.Gone
					|| this.StatusCode == HttpStatusCode.InternalServerError))
				{
					return;
				}

				handler(this.StatusCode);
			}

			/// <summary>
			/// Written from the reply before parsing. On a fresh instance it is 0, which counts as
			/// failure and reaches PerformDefault.
			/// </summary>
			public HttpStatusCode StatusCode
			{
				get;
				set;
			}
        }
    }
}
