/*
 * Sends a PUT carrying a response-management library as JSON to the session's response-management
 * endpoint and sorts the reply by status code into an UpdateRespMgmtResponses object.
 * UpdateRespMgmtRequestParameters builds the URI and the CSRF-token and cookie headers from
 * session parameters held by the shared IWebServiceUtility. The continuation deserializes error
 * bodies for 400, 401, 403, 410 and 500. A 204, like any other unlisted code, returns with only
 * StatusCode set. Callers then branch through the Perform methods on the result.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.ResponseManagement
{
    /// <summary>
    /// Keeps only the utility between calls; each UpdateRespMgmt call builds its own URI, headers
    /// and result object.
    /// </summary>
    public class ResponseManagementResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public ResponseManagementResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Null arguments and a missing sessionId throw here on the caller's thread, before any
        /// request is sent, instead of faulting the returned task.
        /// </summary>
        public Task<UpdateRespMgmtResponses> UpdateRespMgmt(UpdateRespMgmtRequestParameters requestParameters, ResponseManagementLibraryDataContract request)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");
            var statusCode = -1;
            try
            {
                var responses = new UpdateRespMgmtResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var extraHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), extraHeaderParameters);
                // The continuation runs synchronously where possible on the default scheduler and
                // cannot itself be cancelled. It owns the response and disposes it whichever case
                // returns.
                return task.ContinueWith(t =>
                    {
                        // A faulted call rethrows its AggregateException into the returned task. A
                        // cancelled call skips this test and throws from t.Result instead.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        using (var response = t.Result)
                        {
                            responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // 204 has no case. It reaches default, and the caller sees success only
                        // through StatusCode and PerformIfResponseIs204.
                        switch(statusCode)
                        {
                       case 403:
						{
		                    var responseContentAsString = response.ReadResponseAsString();
                            // An error reply with a null body jumps to default. The result then
                            // has its status set, but Response403 stays null.
                            if (responseContentAsString == null) goto default;
							var deserializedResponse = ErrorDataContract.CreateFromJson(responseContentAsString);
		                    responses.Response403 = deserializedResponse;
		                    return responses;
		                }
		                 case 400:
						{
		                    var responseContentAsString = response.ReadResponseAsString();
                            if (responseContentAsString == null) goto default;
							var deserializedResponse = ErrorDataContract.CreateFromJson(responseContentAsString);
		                    responses.Response400 = deserializedResponse;
		                    return responses;
		                }
		                 case 401:
						{
                            // Read before the body check, so the challenge header is kept for a
                            // 401 with no body.
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
		                    var responseContentAsString = response.ReadResponseAsString();
                            if (responseContentAsString == null) goto default;
							var deserializedResponse = ErrorDataContract.CreateFromJson(responseContentAsString);
		                    responses.Response401 = deserializedResponse;
		                    return responses;
		                }
		                 case 410:
						{
		                    var responseContentAsString = response.ReadResponseAsString();
                            if (responseContentAsString == null) goto default;
							var deserializedResponse = ErrorDataContract.CreateFromJson(responseContentAsString);
		                    responses.Response410 = deserializedResponse;
		                    return responses;
		                }
		                 case 500:
						{
		                    var responseContentAsString = response.ReadResponseAsString();
                            if (responseContentAsString == null) goto default;
							var deserializedResponse = ErrorDataContract.CreateFromJson(responseContentAsString);
		                    responses.Response500 = deserializedResponse;
		                    return responses;
		                }
		                // Also reached from every case whose body was null.
		                default:
		                    return responses;
                        }
                   }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// The path and headers come only from the utility's session parameters; this call has no
        /// query parameters.
        /// </summary>
        public class UpdateRespMgmtRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // Escaping keeps the id as one path segment, so an id of "x y" becomes
                // "/icws/x%20y/response-management".
                var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/response-management", Uri.EscapeDataString(sessionId));
                            return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// A new dictionary is built on each call. A header whose session value is missing or
            /// not a string is left out.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> parameters = new Dictionary<string, object>();
                var sessionCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (sessionCsrfToken != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = sessionCsrfToken;
                }
                var sessionCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (sessionCookie != null)
                {
                    parameters["Cookie"] = sessionCookie;
                }
                return parameters;
            }

        }
        /// <summary>
        /// Holds the status code and at most one deserialized error body. 204 has no body slot, so
        /// its handler takes no argument.
        /// </summary>
        public class UpdateRespMgmtResponses
        {
            public HttpStatusCode StatusCode { get; set; }
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Depends only on StatusCode, which the continuation sets before the switch.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NoContent) return;
                handler();
            }

            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Like the other error handlers, this tests the code, not the slot, so a 403 with no
            /// body passes null to the handler.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            /// <summary>
            /// Any code from 200 to 299 counts, so a 200 or 202 reply also triggers
            /// PerformOnSuccessResponse, though only 204 has its own handler.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int)statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }
            /// <summary>
            /// Runs its handler for codes without a dedicated handler, such as 200, 404 or 409. It
            /// does nothing for 204 and the five error codes, even when their body was missing.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)  return;
                handler(StatusCode);
            }
                     }
    }
}
