/*
 * Starts playback of one voicemail message by POSTing a serialized
 * UnifiedMessagePlayOperationRequestDataContract to that message's play/start path in the current
 * session, and returns the reply as a StartPlayOperationMessageResponses object.
 * StartPlayOperationMessageRequestParameters carries the message id and builds the escaped URI
 * plus the CSRF and Cookie headers from session values held by IWebServiceUtility.
 * StartPlayOperationMessage checks its arguments, serializes the body and starts the call. In a
 * continuation it records the status code and, for 400, 401, 410 and 500, the parsed error body.
 * Callers then pass handlers to the Perform methods, which fire only when the stored status
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.UnifiedMessaging.VoicemailMessage.Play
{
    public class StartResource : IResource
    {
        /// <summary>
        /// Shared by every call on this resource for session lookups, URI creation and sending the
        /// request.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public StartResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Both arguments are required. The null checks, URI building and JSON serialization all
        /// happen before the call starts, so failures there are thrown directly from this method
        /// and no request is sent.
        /// </summary>
        public Task<StartPlayOperationMessageResponses> StartPlayOperationMessage(StartPlayOperationMessageRequestParameters requestParameters, UnifiedMessagePlayOperationRequestDataContract request)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            if (request == null)
                throw new ArgumentNullException("request");

            int statusCode = -1;

            try
            {
                // Captured by the continuation below, which fills it in and returns it as the
                // task's result.
                StartPlayOperationMessageResponses responses = new StartPlayOperationMessageResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request contract is serialized once, up front, and becomes the POST body.
                string body = request.SerializeToJson();
                // The continuation gets no cancellation token and may run synchronously on the
                // completing thread, so it runs once the HTTP task finishes, whatever the outcome.
                return _WebServiceUtility.CallAsync(uri, "POST", body, headers).ContinueWith(t =>
                {
                    // A failed call rethrows its AggregateException, so the returned task faults
                    // rather than completing with a partly filled object.
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    // The response is disposed when this block ends, so the body and the challenge
                    // header have to be read inside it.
                    using (IWebServiceResponse response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // Only 400, 401, 410 and 500 get their body read and parsed; any other
                        // status, including the expected 204, returns the object with only
                        // StatusCode filled.
                        switch (statusCode)
                        {
	                    	case 400:
                                var json400 = response.ReadResponseAsString();
                                // A null body skips parsing and falls through to the shared
                                // return, leaving Response400 null for any 400 handler.
                                if (json400 != null)
		                        {
                                    ErrorDataContract data400 = ErrorDataContract.CreateFromJson(json400);
                                    responses.Response400 = data400;
                                    return responses;
		                        }
		                        break;
	                    	case 401:
                                // Captured before the body is read, so the challenge survives even
                                // when the 401 reply has no body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var json401 = response.ReadResponseAsString();
                                if (json401 != null)
		                        {
                                    ErrorDataContract data401 = ErrorDataContract.CreateFromJson(json401);
                                    responses.Response401 = data401;
                                    return responses;
		                        }
		                        break;
	                    	case 410:
                                var json410 = response.ReadResponseAsString();
                                if (json410 != null)
		                        {
                                    ErrorDataContract data410 = ErrorDataContract.CreateFromJson(json410);
                                    responses.Response410 = data410;
                                    return responses;
		                        }
		                        break;
	                    	case 500:
                                var json500 = response.ReadResponseAsString();
                                if (json500 != null)
		                        {
                                    ErrorDataContract data500 = ErrorDataContract.CreateFromJson(json500);
                                    responses.Response500 = data500;
                                    return responses;
		                        }
		                        break;
                        }

                        // Reached for unlisted statuses, and for listed ones whose body was null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
	        }
	        catch (Exception)
	        {
	            throw;
	        }
        }

        public class StartPlayOperationMessageRequestParameters
        {
	        /// <summary>
	        /// Identifies the message to play; it must be set before the call, because GetUri
	        /// rejects a null value.
	        /// </summary>
	        public string UnifiedMessageId
	        {
		        get;
		        set;
	        }

	        /// <summary>
	        /// Checks the session id before the message id, so when both are missing the error
	        /// names sessionId. For example, session "a b" and message "m/1" produce
	        /// /icws/a%20b/unified-messaging/m%2F1/voicemail-message/play/start.
	        /// </summary>
	        internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.",
                        "sessionId");
                }
                string unifiedMessageId = UnifiedMessageId;
                if (unifiedMessageId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'unifiedMessageId' was missing or of the wrong type.",
                        "unifiedMessageId");
                }
                string path = String.Format(CultureInfo.InvariantCulture, 
                    "/icws/{0}/unified-messaging/{1}/voicemail-message/play/start",
                    Uri.EscapeDataString(sessionId)
                    , Uri.EscapeDataString(unifiedMessageId)
            );
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// No query parameters exist for this operation, so an empty query string is passed to
            /// CreateUri.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

	        /// <summary>
	        /// The CSRF token and cookie are each copied only when the session holds them as
	        /// strings; absent values produce no header at all.
	        /// </summary>
	        internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
	        {
		        IDictionary<string, object> headers = new Dictionary<string, object>();
		        string cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
		        if (cSRFToken != null)
		        {
			        headers["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
		        }
		        string cookies = webServiceUtility.GetSessionParameter("Cookie") as string;
		        if (cookies != null)
		        {
			        headers["Cookie"] = cookies;
		        }

		        return headers;
	        }
        }

        /// <summary>
        /// Carries the result of one start-play call: the status code, any WWW-Authenticate
        /// challenge and the error contract parsed for the matching error status.
        /// </summary>
        public class StartPlayOperationMessageResponses
        {
            public string WWW_Authenticate
            {
                get;
                internal set;
            }

            /// <summary>
            /// Fires only for 204 No Content, the one success status this operation names; a 200
            /// would not trigger it.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.NoContent)
                    return;
                
                handler();
            }

            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            /// The handler receives Response400, which is null if the 400 reply had no body.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }

            internal ErrorDataContract Response401
            {
                get;
                set;
            }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }

            internal ErrorDataContract Response410
            {
                get;
                set;
            }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }

            internal ErrorDataContract Response500
            {
                get;
                set;
            }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }

            /// <summary>
            /// Covers the whole 2xx range: 204 counts as success, while 300 and above, or below
            /// 200, do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return (200 <= code && code < 300);
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Fires for every non-2xx status, alongside any status-specific handler for the same
            /// code, such as PerformIfResponseIs500 for a 500.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
    
            /// <summary>
            /// Handles only statuses outside the five named ones (204, 400, 401, 410, 500). For
            /// example, a 200 or a 403 reaches this handler, while a 410 does not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if ((StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError))
                    return;

                handler(StatusCode);
            }

            /// <summary>
            /// Copied from the HTTP reply in the continuation; every Perform method decides from
            /// this value alone.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }
    }
}
