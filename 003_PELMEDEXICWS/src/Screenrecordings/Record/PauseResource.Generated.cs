/*
 * Sends a POST that pauses screen recording for one recorded user and turns the HTTP reply into a
 * typed result object. PauseScreenRecordings gets the URI and headers from the nested
 * request-parameter class, then calls the injected utility asynchronously with no body. The URI
 * carries the session id and user id as escaped path segments, and the headers are copied from
 * session parameters. A continuation stores the status code and, for 202, 400, 401, 403, 410 and
 * 500, parses the body into the matching contract. Callers then branch on the result through the
 * Perform methods on the response class, each of which calls its handler only when the stored
 * status code fits.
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
    /// Holds only the injected utility, so one instance can serve many pause calls; all per-call
    /// state lives in the request and response objects.
    /// </summary>
    public class PauseResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored without a null check; a null here fails only later, with a
        /// NullReferenceException when GetUri first uses it.
        /// </summary>
        public PauseResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns a task whose result holds the status code and, for the six handled codes with a
        /// non-null body, the parsed contract. Argument and URI errors are thrown directly by this
        /// call rather than through the task, because they happen before the continuation is
        /// attached.
        /// </summary>
        public Task<PauseScreenRecordingsResponses> PauseScreenRecordings(PauseScreenRecordingsRequestParameters requestParameters)
        {
            // Checked first so a missing parameter object throws ArgumentNullException at once
            // instead of a NullReferenceException inside GetUri.
            if (requestParameters == null)
			{
				throw new ArgumentNullException("requestParameters");
			}

            const int DefaultStatusCode = -1;
            int statusCode = DefaultStatusCode;

            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns this same instance as the task result.
                var responses = new PauseScreenRecordingsResponses();

	            // Throws ArgumentException if the session has no string sessionId or
	            // RecordedUserId is null, so no request is sent in those cases.
	            Uri uri = requestParameters.GetUri(_WebServiceUtility);
	            IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

	            // This call sends no request body; everything it carries is in the URI and the
	            // headers.
	            var webServiceTask = _WebServiceUtility.CallAsync(uri, "POST", null, headers);

                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // call where possible, TaskScheduler.Default keeps it off any ambient scheduler
                // such as a UI context, and CancellationToken.None means the continuation itself
                // is never cancelled.
                return webServiceTask.ContinueWith(t =>
                    {
                        // Rethrowing inside the continuation faults the returned task as well;
                        // awaiting it rethrows the call's AggregateException, with the original
                        // failure as its inner exception.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // If the call was cancelled rather than faulted, reading Result throws
                        // here, which also faults the returned task.
                        IWebServiceResponse response = t.Result;

                        // The response is disposed when this block exits, after each case has read
                        // its body and headers, so any new read must stay inside it.
                        using (response)
                        {
                            // Stored before the switch so every path, including unparsed and
                            // default ones, reports the real status code to the Perform methods.
                            responses.StatusCode = response.StatusCode;

                            statusCode = (int)response.StatusCode;
                            // Each handled case returns early after parsing; if the body reads as
                            // null it breaks out instead, leaving its Response property null while
                            // StatusCode is still set.
                            switch (statusCode)
                            {
                                case 202:
                                {
                                    // Example: a 202 with a JSON body becomes an
                                    // AsyncOperationAcceptedResponseDataContract, handed out by
                                    // PerformIfResponseIs202; the other handled codes use
                                    // ErrorDataContract.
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
                                    // Read before the body so the challenge header is kept even
                                    // when the body is null and the case breaks.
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
                                // Any other code, such as 200 or 404, returns with only StatusCode
                                // set; PerformDefault is the hook for those.
                                default:
                                {
                                    return responses;
                                }
                            }

                            // Reached only when a handled case found a null body.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows unchanged, keeping the stack; exceptions from GetUri,
                // GetHeaderParameters or CallAsync itself reach the caller synchronously, not as a
                // faulted task.
                throw;
            }
        }
		
        /// <summary>
        /// Builds the URI and headers for one call from RecordedUserId plus values the utility
        /// keeps for the session; the resource calls GetUri first, then GetHeaderParameters.
        /// </summary>
        public class PauseScreenRecordingsRequestParameters
        {
            /// <summary>
            /// Required: a null value makes GetUri throw. After escaping it becomes the last path
            /// segment.
            /// </summary>
            public string RecordedUserId
            {
                get;
                set;
            }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as cast yields null both for a missing value and for a non-string one, so
                // both throw the same ArgumentException.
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

                // Both values are percent-escaped so reserved characters cannot alter the path:
                // sessionId "abc" and user id "a b/c" give
                // /icws/abc/screenrecordings/record/pause/a%20b%2Fc. InvariantCulture keeps the
                // formatting independent of the current culture.
                string formattedPath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/screenrecordings/record/pause/{1}", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(recordedUserIdValue));

                string queryString = this.GetQueryString();

                return webServiceUtility.CreateUri(formattedPath, queryString);
            }

            /// <summary>
            /// This request defines no query parameters, so the result is always the empty string.
            /// </summary>
            private string GetQueryString()
            {
                string result = string.Empty;

                return result;
            }

            /// <summary>
            /// Each header is added only when the session holds a string under that name; a missing
            /// token or cookie leaves that header out and is not an error. A fresh dictionary is
            /// built on each call.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // The session parameter key and the header name are the same string, so the value
                // passes straight through.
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
		/// Holds one reply: StatusCode decides which handlers fire, and the resource's switch fills
		/// in at most one Response property.
		/// </summary>
		public class PauseScreenRecordingsResponses
        {
			/// <summary>
			/// Set only in the 401 case, from the reply's WWW-Authenticate header; it stays null
			/// for every other code.
			/// </summary>
			public string WWW_Authenticate
            {
			    get;
                internal set;
            }
		
			/// <summary>
			/// Internal, so code outside the assembly reaches it only through
			/// PerformIfResponseIs202.
			/// </summary>
			internal PELMEDEX.ICWS.Common.AsyncOperationAcceptedResponseDataContract Response202
			{
				get;
				set;
			}

			/// <summary>
			/// A null handler is ignored. For a 202 whose body read as null, the handler still runs
			/// but receives null.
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
			/// Same pattern for 403 Forbidden; the ErrorDataContract passed in may be null if the
			/// body was empty.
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
			/// Fires only for 400 BadRequest, passing Response400 even when it is null.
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
			/// Fires only for 401 Unauthorized; WWW_Authenticate can be read alongside it.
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
			/// Fires only for 410 Gone, passing Response410.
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
			/// Fires only for 500 InternalServerError, passing Response500.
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
			/// Treats 200 through 299 as success: 202 counts as success, while 199 and 300 do not.
			/// </summary>
			private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;

                return code >= 200
                       && code < 300;
            }

			/// <summary>
			/// Independent of the code-specific handlers: a 202 fires both this and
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
            /// Fires for any code outside 200–299, including the parsed 400, 401, 403, 410 and 500.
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
            /// Runs the handler only for codes the switch does not parse: 204 or 404 reach it, 202
            /// or 500 do not. This list must stay in step with the cases in the resource's switch.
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
			/// Set from the reply before any parsing. A fresh instance holds 0, which counts as
			/// failure and falls through to PerformDefault.
			/// </summary>
			public HttpStatusCode StatusCode
			{
				get;
				set;
			}
        }
    }
}
