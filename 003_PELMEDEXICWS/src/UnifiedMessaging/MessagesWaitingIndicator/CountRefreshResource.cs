/*
 * Sends a PUT with no body to the messages-waiting-indicator count-refresh path of the current
 * session and turns the reply into a MwiCountRefreshResponses object. The nested request-parameter
 * class builds the escaped URI and the CSRF and Cookie headers from values the IWebServiceUtility
 * holds for the session. MwiCountRefresh starts the call and, in a continuation, copies the status
 * code into the response object; for 400, 401, 410 and 500 it also copies the parsed error body.
 * Callers inspect the result by passing handlers to its Perform methods, and each of those runs
 * only when the stored status code meets its condition.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.UnifiedMessaging.MessagesWaitingIndicator
{
    public class CountRefreshResource : IResource
    {
        /// <summary>
        /// One utility instance supplies session values, builds URIs and performs the HTTP call, so
        /// every request made through this resource draws on the same session state.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public CountRefreshResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// The URI and headers are built synchronously before any task exists. A missing session id
        /// therefore surfaces as an ArgumentException thrown from this call, not as a faulted task.
        /// </summary>
        public Task<MwiCountRefreshResponses> MwiCountRefresh(MwiCountRefreshRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            int statusCode = -1;

            try
            {
                // A fresh object is created for each call and captured by the continuation, which
                // fills it in and hands it back as the task's result.
                MwiCountRefreshResponses responses = new MwiCountRefreshResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The continuation is given no cancellation token and may run synchronously on the
                // thread that completes the HTTP task, so it runs as soon as that task finishes.
                return _WebServiceUtility.CallAsync(uri, "PUT", null, headers).ContinueWith(t =>
                {
                    // A faulted call is rethrown as its AggregateException, so the returned task
                    // faults too instead of yielding a response object.
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    // The response is disposed at the end of this block, so its body and headers
                    // must be read here; the returned object keeps only the status, the header
                    // text and the parsed error contracts.
                    using (IWebServiceResponse response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // A body is read only for the four error statuses below; any other code,
                        // such as 200 or 404, returns the object with just StatusCode set.
                        switch (statusCode)
                        {
	                    	case 400:
                                var json400 = response.ReadResponseAsString();
                                // When the body comes back null, the case breaks out and the same
                                // object is returned with Response400 left null, so a 400 handler
                                // can receive null.
                                if (json400 != null)
		                        {
                                    ErrorDataContract data400 = ErrorDataContract.CreateFromJson(json400);
                                    responses.Response400 = data400;
                                    return responses;
		                        }
		                        break;
	                    	case 401:
                                // The challenge header is stored before the body is read, so it is
                                // kept even when the 401 body is null.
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

                        // Reached for unlisted status codes, and for listed ones whose body was
                        // null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
	        }
	        catch (Exception)
	        {
	            throw;
	        }
        }

        public class MwiCountRefreshRequestParameters
        {
	        /// <summary>
	        /// Reads the session id stored under "sessionId" and raises ArgumentException if it is
	        /// absent or not a string. Uri.EscapeDataString keeps the id inside one path segment:
	        /// for example, '/' becomes '%2F'.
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
                string path = String.Format(CultureInfo.InvariantCulture, 
                    "/icws/{0}/unified-messaging/messages-waiting-indicator/count-refresh",
                    Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// This operation takes no query parameters, so the URI is built with an empty query
            /// string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

	        /// <summary>
	        /// Each header is added only when its session value is present as a string; a missing
	        /// CSRF token or cookie is left out rather than sent empty.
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
        /// Holds the outcome of one count-refresh call: the HTTP status, any WWW-Authenticate
        /// challenge and the parsed error body for the matching status. The challenge and error
        /// bodies have internal setters and are filled only by the resource.
        /// </summary>
        public class MwiCountRefreshResponses
        {
            public string WWW_Authenticate
            {
                get;
                internal set;
            }

            /// <summary>
            /// Runs the handler only for exactly 200 OK. A 204 or another 2xx status does not
            /// trigger it, though it does trigger PerformOnSuccessResponse.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.OK)
                    return;
                
                handler();
            }

            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            /// Passes Response400, which is null when the 400 reply carried no body.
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

            /// <summary>
            /// Response401 may be null here while WWW_Authenticate still holds the challenge
            /// header.
            /// </summary>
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
            /// Treats the whole 2xx range as success: 200 and 299 pass, while 199 and 300 do not.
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
            /// Runs for every non-2xx status, including ones a specific Perform method also
            /// handles, so a 401 reaches both this handler and PerformIfResponseIs401.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }
    
            /// <summary>
            /// Fires only for statuses outside the five this operation names (200, 400, 401, 410,
            /// 500). For example, a 204 or a 404 reaches this handler, while a 400 does not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if ((StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError))
                    return;

                handler(StatusCode);
            }

            /// <summary>
            /// Set from the HTTP reply before any body is read; every Perform method branches on
            /// it.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }
    }
}
