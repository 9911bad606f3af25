/*
 * Sends a POST to the session's response-management file endpoint and turns the HTTP reply into a
 * GenerateFileUrlResponses object sorted by status code. GenerateFileUrl asks
 * GenerateFileUrlRequestParameters for the URI and extra headers. Both are built from session
 * parameters held by the shared IWebServiceUtility, and the request body is serialized to JSON. A
 * continuation on the call's task records the status and deserializes the body for 200, 400, 401,
 * 403, 410 and 500 into the matching slot. Callers then branch through the PerformIf methods,
 * PerformOnSuccessResponse, PerformOnFailureResponse or PerformDefault, each of which runs its
 * handler only for its own status codes.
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
    /// Keeps no state apart from the utility, so one instance can issue many calls, and each call
    /// gets its own responses object.
    /// </summary>
    public class FileResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public FileResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// The argument checks and the URI and header building run before the returned task exists,
        /// so a null argument or a missing sessionId throws straight to the caller instead of
        /// faulting the task.
        /// </summary>
        public Task<GenerateFileUrlResponses> GenerateFileUrl(GenerateFileUrlRequestParameters requestParameters, GenerateFileUrlRequestDataContract request)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");
            var statusCode = -1;
            try
            {
                var responses = new GenerateFileUrlResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var extraHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), extraHeaderParameters);
                // ExecuteSynchronously with TaskScheduler.Default lets the continuation run on the
                // thread that completes the call where possible, without using any ambient
                // scheduler. CancellationToken.None means the continuation itself cannot be
                // cancelled.
                return task.ContinueWith(t =>
                    {
                        // A fault is rethrown as the call's AggregateException, which faults the
                        // returned task. A cancelled call is not IsFaulted, so it goes on to
                        // t.Result, which throws instead.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        // Disposing the response here releases it on every path, including the
                        // early return from each case.
                        using (var response = t.Result)
                        {
                            responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // The switch works on the integer code, so codes with no case, such as 204
                        // or 404, fall through to the final return with only StatusCode set.
                        switch(statusCode)
                        {
                       case 200:
						{
		                    var responseContentAsString = response.ReadResponseAsString();
                            // A null body leaves the switch via break and reaches the final
                            // return. Response200 then stays null, and PerformIfResponseIs200
                            // passes null to its handler because StatusCode is still 200.
                            if (responseContentAsString == null) break;
							var deserializedResponse = GenerateFileUrlResponseDataContract.CreateFromJson(responseContentAsString);
		                    responses.Response200 = deserializedResponse;
		                    return responses;
		                }
		                 case 403:
						{
		                    var responseContentAsString = response.ReadResponseAsString();
                            if (responseContentAsString == null) break;
							var deserializedResponse = ErrorDataContract.CreateFromJson(responseContentAsString);
		                    responses.Response403 = deserializedResponse;
		                    return responses;
		                }
		                 case 400:
						{
		                    var responseContentAsString = response.ReadResponseAsString();
                            if (responseContentAsString == null) break;
							var deserializedResponse = ErrorDataContract.CreateFromJson(responseContentAsString);
		                    responses.Response400 = deserializedResponse;
		                    return responses;
		                }
		                 case 401:
						{
                            // The WWW-Authenticate header is captured before the body check, so it
                            // is kept even when a 401 arrives with no body.
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
		                    var responseContentAsString = response.ReadResponseAsString();
                            if (responseContentAsString == null) break;
							var deserializedResponse = ErrorDataContract.CreateFromJson(responseContentAsString);
		                    responses.Response401 = deserializedResponse;
		                    return responses;
		                }
		                 case 410:
						{
		                    var responseContentAsString = response.ReadResponseAsString();
                            if (responseContentAsString == null) break;
							var deserializedResponse = ErrorDataContract.CreateFromJson(responseContentAsString);
		                    responses.Response410 = deserializedResponse;
		                    return responses;
		                }
		                 case 500:
						{
		                    var responseContentAsString = response.ReadResponseAsString();
                            if (responseContentAsString == null) break;
							var deserializedResponse = ErrorDataContract.CreateFromJson(responseContentAsString);
		                    responses.Response500 = deserializedResponse;
		                    return responses;
		                }
                        }
		                    // Reached for codes without a case and for listed codes whose body was
		                    // null. In both cases only StatusCode, and for 401 the header, is
		                    // filled.
		                    return responses;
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
        /// Has no fields of its own; everything it produces comes from the session parameters of
        /// the utility passed in.
        /// </summary>
        public class GenerateFileUrlRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                // The session id is escaped as a single path segment, so an id of "a/b" gives
                // "/icws/a%2Fb/response-management/file" instead of adding a path level.
                var path = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/response-management/file", Uri.EscapeDataString(sessionId));
                            return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// This call takes no query parameters, so CreateUri always receives an empty query
            /// string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Only string-valued session parameters are copied. A missing value, or one of another
            /// type, fails the 'as string' cast and that header is left out. A new dictionary is
            /// built on every call.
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
        /// Every instance returned by GenerateFileUrl has StatusCode set, and at most one
        /// ResponseNNN slot is filled, the one matching that code.
        /// </summary>
        public class GenerateFileUrlResponses
        {
            public HttpStatusCode StatusCode { get; set; }
            /// <summary>
            /// Filled only for a 401 reply, from the response header. Its setter is internal, so
            /// code outside this assembly can only read it.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            internal GenerateFileUrlResponseDataContract Response200 { get; set; }

            /// <summary>
            /// Each PerformIf method tests StatusCode, not whether its slot was filled, so the
            /// handler can receive null when the body was missing.
            /// </summary>
            public void PerformIfResponseIs200(Action<GenerateFileUrlResponseDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;
                handler(Response200);
            }

            internal ErrorDataContract Response403 { get; set; }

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
            /// Counts 200 through 299 as success: 200 and 204 are success, while 301 and 403 are
            /// failure.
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
            /// Runs its handler only for codes that have no PerformIf method here, such as 404 or
            /// 302. For 200, 400, 401, 403, 410 and 500 it does nothing, even when the body was
            /// missing.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)  return;
                handler(StatusCode);
            }
                     }
    }
}
