/*
 * Posts a stage update to the dialer's update-stage endpoint and maps the HTTP reply onto an
 * UpdateStageResponses object. UpdateStage takes the URI and headers from
 * UpdateStageRequestParameters, which reads the session id, CSRF token and cookie through
 * IWebServiceUtility. It then sends the request's JSON and reads the reply in a continuation. That
 * continuation records the status code and, for 400, 401, 403, 410 and 500, the parsed error body;
 * callers react through the Perform methods on the returned object.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
namespace PELMEDEX.ICWS.Dialer.Dialer
{
    public class UpdateStageResource : IResource
    {
        /// <summary>
        /// The transport and session store used for URI building, header lookup and the POST
        /// itself.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        public UpdateStageResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        /// <summary>
        /// Null arguments throw at once. Because the URI, headers and CallAsync are all handled
        /// before any task exists, a missing sessionId or a failure to start the call throws from
        /// this method; only failures of the running call reach the caller through the returned
        /// task.
        /// </summary>
        public Task<UpdateStageResource.UpdateStageResponses> UpdateStage(UpdateStageResource.UpdateStageRequestParameters requestParameters, UpdateStageParametersDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            // Holds -1 until the continuation stores the real code, which happens before the
            // switch uses it.
            int statusCode = -1;
            try
            {
                var responses = new UpdateStageResource.UpdateStageResponses();
                Uri requestUri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);
                Task<IWebServiceResponse> webServiceTask = _WebServiceUtility.CallAsync(requestUri, "POST", request.SerializeToJson(), requestHeaders);
                // The mapping runs inline on the completing thread when it can, is never skipped
                // by cancellation, and uses the default thread-pool scheduler whatever scheduler
                // the caller has.
                return webServiceTask.ContinueWith(t =>
                {
                    // On a fault the task's AggregateException is thrown again, so awaiting the
                    // result surfaces it nested in another AggregateException. A cancelled call
                    // passes this check and fails when t.Result is read.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // Disposing the response here means every body read must finish before the
                    // block closes.
                    using (IWebServiceResponse response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // A 200 reply, like any code without a case, drops through to the final
                        // return with only StatusCode filled in.
                        switch (statusCode)
                        {
                            // Each error case reads the body, parses it as an ErrorDataContract
                            // and returns at once; a null body breaks out instead, leaving that
                            // ResponseNNN null for the handler.
                            case 400:
                                {
                                    string responseContent = response.ReadResponseAsString();
                                    if (responseContent != null)
                                    {
                                        ErrorDataContract data = ErrorDataContract.CreateFromJson(responseContent);
                                        responses.Response400 = data;
                                        return responses;
                                    }
                                    break;
                                }
                            case 403:
                                {
                                    string responseContent = response.ReadResponseAsString();
                                    if (responseContent != null)
                                    {
                                        ErrorDataContract data = ErrorDataContract.CreateFromJson(responseContent);
                                        responses.Response403 = data;
                                        return responses;
                                    }
                                    break;
                                }
                            case 401:
                                {
                                    // Read first so the challenge header survives even when no
                                    // body follows.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string responseContent = response.ReadResponseAsString();
                                    if (responseContent != null)
                                    {
                                        ErrorDataContract data = ErrorDataContract.CreateFromJson(responseContent);
                                        responses.Response401 = data;
                                        return responses;
                                    }
                                    break;
                                }
                            case 410:
                                {
                                    string responseContent = response.ReadResponseAsString();
                                    if (responseContent != null)
                                    {
                                        ErrorDataContract data = ErrorDataContract.CreateFromJson(responseContent);
                                        responses.Response410 = data;
                                        return responses;
                                    }
                                    break;
                                }
                            case 500:
                                {
                                    string responseContent = response.ReadResponseAsString();
                                    if (responseContent != null)
                                    {
                                        ErrorDataContract data = ErrorDataContract.CreateFromJson(responseContent);
                                        responses.Response500 = data;
                                        return responses;
                                    }
                                    break;
                                }
                        }

                        // Covers unlisted codes and listed codes that came back without a body.
                        return responses;

                    }
                }
                    , global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

            }
            catch (Exception)
            {
                // Plain rethrow: the original exception and stack trace pass on unchanged.
                throw;
            }
        }

        /// <summary>
        /// Builds the URI and headers from session values alone; it holds no state of its own.
        /// </summary>
        public class UpdateStageRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A sessionId that is absent or not a string raises ArgumentException. The value
                // is escaped with Uri.EscapeDataString, so a space becomes %20 in the path.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/dialer/update-stage", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            /// <summary>
            /// No query parameters exist for this endpoint; the result is always empty.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            /// <summary>
            /// Each header is added only when the session holds it as a string, so absent values
            /// produce no header at all.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                var headerCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerCsrfToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = headerCsrfToken;
                }
                var headerCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerCookie != null)
                {
                    headers["Cookie"] = headerCookie;
                }
                return headers;
            }
        }

        /// <summary>
        /// Result of one update-stage call. Its error properties are set only for their own code
        /// and only when a body was parsed, and more than one Perform method may run for the same
        /// result.
        /// </summary>
        public class UpdateStageResponses
        {
            /// <summary>
            /// Only a 401 reply assigns this; for other codes it keeps its default.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// A null handler is ignored. 200 is the only code here whose handler takes no
            /// argument, since no body is parsed for it.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler();
            }
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }
            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }
                handler(Response403);
            }
            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }
            /// <summary>
            /// Treats 200–299 inclusive as success, so 200 and 204 pass while 199 and 300 fail.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                return ((int)statusCode >= 200) && ((int)statusCode <= 299);
            }
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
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
            /// Fires for every code outside 200–299, including 0 when StatusCode was never
            /// assigned.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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
            /// Fires only for codes without their own method, for example 202 or 404; 200 and the
            /// five error codes return early.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if ((StatusCode == global::System.Net.HttpStatusCode.OK) ||
                    (StatusCode == global::System.Net.HttpStatusCode.BadRequest) ||
                    (StatusCode == global::System.Net.HttpStatusCode.Forbidden) ||
                    (StatusCode == global::System.Net.HttpStatusCode.Unauthorized) ||
                    (StatusCode == global::System.Net.HttpStatusCode.Gone) ||
                    (StatusCode == global::System.Net.HttpStatusCode.InternalServerError))
                {
                    return;
                }
                handler(StatusCode);
            }
            /// <summary>
            /// Sole input to every Perform decision.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
