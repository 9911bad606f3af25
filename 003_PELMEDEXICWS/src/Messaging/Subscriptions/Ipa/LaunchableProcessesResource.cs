/*
 * Wraps one session-scoped subscription endpoint in two asynchronous calls: a PUT that creates the
 * subscription and a DELETE that removes it, both sent to the same path. Each call asks its
 * request-parameters class for the URI and headers, which are read from session parameters held by
 * the injected web service utility. It then sends the request and, in a continuation, turns the
 * response into a responses object. That object records the HTTP status and parses the JSON error
 * body for the documented error codes. Callers branch through its per-code, success/failure and
 * default handler methods rather than inspecting codes themselves.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Ipa
{
    /// <summary>
    /// Stateless apart from the injected utility, so one instance can issue any number of create
    /// and delete calls; all session data (session id, CSRF token, cookie) is looked up again on
    /// every call.
    /// </summary>
    public class LaunchableProcessesResource : IResource
    {
        /// <summary>
        /// Shared by both operations: it supplies session parameters, builds URIs and performs the
        /// HTTP call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public LaunchableProcessesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Sends a PUT with no body and returns a task that completes with the parsed response;
        /// HTTP error statuses do not fault the task, only a failed call does.
        /// </summary>
        public global::System.Threading.Tasks.Task<CreateLaunchableProcessesSubscriptionResponses> CreateLaunchableProcessesSubscription(CreateLaunchableProcessesSubscriptionRequestParameters requestParameters)
        {
            // Thrown synchronously from this method, not through the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // Captured by the continuation, which overwrites it with the numeric status before the
            // switch; the initial -1 is never read.
            int statusCode = -1;

            try
            {
                var deserializedResponse = new CreateLaunchableProcessesSubscriptionResponses();
                // Throws ArgumentException here, before any request is sent, when the session has
                // no string "sessionId" parameter.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                global::System.Threading.Tasks.Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(uri, "PUT", null, headers);
                // The continuation runs inline on the thread that completed the call
                // (ExecuteSynchronously) using the default scheduler, so no synchronization
                // context is captured.
                return responseTask.ContinueWith<CreateLaunchableProcessesSubscriptionResponses>((t) =>
                {
                    // A faulted call makes the returned task fault as well, carrying the call's
                    // exception, so callers see transport failures as exceptions rather than as a
                    // status code.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed as soon as the status and any error body have been
                    // read, so nothing on the responses object may refer to it later.
                    using (IWebServiceResponse response = t.Result)
                    {
                        // Set before any body is read, so even an unparsed or unlisted status is
                        // visible to the Perform handlers.
                        deserializedResponse.StatusCode = response.StatusCode;
                        statusCode = Convert.ToInt32(response.StatusCode);
                        switch (statusCode)
                        {
                            // For each listed error code the body is parsed as an error contract;
                            // if the body is null, break falls through to the same return with
                            // that ResponseNNN left null, so the matching handler receives null.
                            case 401:
                                {
                                    string Response_String = response.ReadResponseAsString();
                                    if (Response_String != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract Response_401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response_String);
                                        deserializedResponse.Response401 = Response_401;
                                        return deserializedResponse;
                                    }
                                    break;
                                }
                            case 400:
                                {
                                    string Response_String = response.ReadResponseAsString();
                                    if (Response_String != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract Response_400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response_String);
                                        deserializedResponse.Response400 = Response_400;
                                        return deserializedResponse;
                                    }
                                    break;
                                }
                            case 410:
                                {
                                    string Response_String = response.ReadResponseAsString();
                                    if (Response_String != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract Response_410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response_String);
                                        deserializedResponse.Response410 = Response_410;
                                        return deserializedResponse;
                                    }
                                    break;
                                }
                            case 500:
                                {
                                    string Response_String = response.ReadResponseAsString();
                                    if (Response_String != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract Response_500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response_String);
                                        deserializedResponse.Response500 = Response_500;
                                        return deserializedResponse;
                                    }
                                    break;
                                }

                        }
                        // Reached for 200 and for any status not listed above; their bodies are
                        // never read, so only StatusCode is set.
                        return deserializedResponse;
                    }

                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Has no fields; every value it contributes comes from the utility's session parameters at
        /// call time.
        /// </summary>
        public class CreateLaunchableProcessesSubscriptionRequestParameters
        {

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // The session id is escaped as a single path segment, so an id such as "a/b"
                // becomes "a%2Fb" and cannot add path levels; the invariant culture keeps
                // formatting independent of the thread culture.
                string uriFormatString = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/ipa/launchable-processes", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uriFormatString, GetQueryString());
            }

            /// <summary>
            /// No query parameters exist for this operation, so the URI is built with an empty
            /// query.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Each header is added only when its session parameter exists and is a string; with
            /// neither present the request goes out with an empty header dictionary.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string, object>();
                string PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PELMEDEX_ICWS_CSRF_Token != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                }
                string Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
                    parameters["Cookie"] = Cookie;
                }
                return parameters;
            }
        }

        /// <summary>
        /// Holds the outcome of the create call; exactly one of the PerformIfResponseIsNNN methods
        /// fires for a listed status, and the error contracts stay internal so callers reach them
        /// only through those handlers.
        /// </summary>
        public class CreateLaunchableProcessesSubscriptionResponses
        {

            /// <summary>
            /// 200 carries no body here, so the handler takes no argument.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.OK) return;
                handler();
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler(Response410);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            /// <summary>
            /// Treats the whole 2xx range as success: 200 and 204 pass, 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var sci = Convert.ToInt32(statusCode);
                return sci >= 200 && sci < 300;
            }

            /// <summary>
            /// May fire alongside a per-code handler, since 200 satisfies both checks.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Fires only for statuses with no dedicated handler: a 403 reaches the handler, while
            /// 200 or 410 return early.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if ((StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError))
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Public setter, but in normal use it is assigned once by the continuation before the
            /// task completes.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Builds the same URI and headers as the create parameters; the two operations differ only
        /// in the HTTP verb sent.
        /// </summary>
        public class DeleteLaunchableProcessesSubscriptionRequestParameters
        {

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                string uriFormatString = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/ipa/launchable-processes", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uriFormatString, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var parameters = new Dictionary<string, object>();
                string PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PELMEDEX_ICWS_CSRF_Token != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                }
                string Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
                    parameters["Cookie"] = Cookie;
                }
                return parameters;
            }
        }

        /// <summary>
        /// Same flow as the create call but with DELETE, a different set of parsed codes (404
        /// instead of none, 204 as success), and the challenge header captured on 401.
        /// </summary>
        public global::System.Threading.Tasks.Task<DeleteLaunchableProcessesSubscriptionResponses> DeleteLaunchableProcessesSubscription(DeleteLaunchableProcessesSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            int statusCode = -1;

            try
            {
                var deserializedResponse = new DeleteLaunchableProcessesSubscriptionResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Same path as the create call; the verb alone tells the server to remove the
                // subscription.
                global::System.Threading.Tasks.Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headers);
                return responseTask.ContinueWith<DeleteLaunchableProcessesSubscriptionResponses>((t) =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (IWebServiceResponse response = t.Result)
                    {
                        deserializedResponse.StatusCode = response.StatusCode;
                        statusCode = Convert.ToInt32(response.StatusCode);
                        switch (statusCode)
                        {
                            case 404:
                                {
                                    string Response_String = response.ReadResponseAsString();
                                    if (Response_String != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract Response_404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response_String);
                                        deserializedResponse.Response404 = Response_404;
                                        return deserializedResponse;
                                    }
                                    break;
                                }
                            case 400:
                                {
                                    string Response_String = response.ReadResponseAsString();
                                    if (Response_String != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract Response_400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response_String);
                                        deserializedResponse.Response400 = Response_400;
                                        return deserializedResponse;
                                    }
                                    break;
                                }
                            case 401:
                                {
                                    // The challenge header is read before the body and stays set
                                    // even when the body is null and the case falls through.
                                    deserializedResponse.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string Response_String = response.ReadResponseAsString();
                                    if (Response_String != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract Response_401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response_String);
                                        deserializedResponse.Response401 = Response_401;
                                        return deserializedResponse;
                                    }
                                    break;
                                }
                            case 410:
                                {
                                    string Response_String = response.ReadResponseAsString();
                                    if (Response_String != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract Response_410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response_String);
                                        deserializedResponse.Response410 = Response_410;
                                        return deserializedResponse;
                                    }
                                    break;
                                }
                            case 500:
                                {
                                    string Response_String = response.ReadResponseAsString();
                                    if (Response_String != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract Response_500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(Response_String);
                                        deserializedResponse.Response500 = Response_500;
                                        return deserializedResponse;
                                    }
                                    break;
                                }

                        }
                        // Reached for 204, for unlisted statuses, and for listed ones with a null
                        // body.
                        return deserializedResponse;
                    }

                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Outcome of the delete call; only its 401 branch fills WWW_Authenticate, which stays null
        /// for every other status.
        /// </summary>
        public class DeleteLaunchableProcessesSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// 204 is the only per-code success check, so a 200 from the server would fire
            /// PerformOnSuccessResponse and PerformDefault but no PerformIfResponseIs method.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent) return;
                handler();
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound) return;
                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) return;
                handler(Response410);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var sci = Convert.ToInt32(statusCode);
                return sci >= 200 && sci < 300;
            }

            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Lists 204 rather than 200, unlike the create responses; for example a 200 here
            /// reaches the handler, while 404 returns early.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if ((StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError))
                {
                    return;
                }
                handler(StatusCode);
            }

            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

    }
}
