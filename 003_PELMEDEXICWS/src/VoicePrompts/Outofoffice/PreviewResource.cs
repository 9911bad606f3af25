/*
 * Sends a bodyless POST to the current session's out-of-office preview path and maps the HTTP
 * reply into PreviewOutOfOfficeResponses. PreviewOutOfOfficeRequestParameters builds the escaped
 * session path and collects the CSRF and cookie headers from the shared IWebServiceUtility.
 * PreviewOutOfOffice passes these to CallAsync. A continuation then copies the status and parses
 * JSON error bodies for 400, 401, 410 and 500. The caller reads the result only through the
 * Perform methods, each gated on StatusCode.
 */
namespace PELMEDEX.ICWS.VoicePrompts.Outofoffice
{
    public class PreviewResource : PELMEDEX.WebServices.Core.IResource
    {
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        public PreviewResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Throws synchronously for null parameters or a missing session id. Otherwise it returns a
        /// task whose result describes whatever status the server sent.
        /// </summary>
        public global::System.Threading.Tasks.Task<PreviewResource.PreviewOutOfOfficeResponses> PreviewOutOfOffice(PreviewResource.PreviewOutOfOfficeRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            var statusCode = -1; // INVALID_STATUS_CODE if it was not set
            // Only code that runs before the task is returned can be caught here. Failures inside
            // the continuation travel through the task instead.
            try
            {
                var responses = new PreviewResource.PreviewOutOfOfficeResponses();

                // The URI and headers are resolved once, before the call, from session state held
                // by the utility.
                global::System.Uri uri = requestParameters.GetUri(_WebServiceUtility);
                global::System.Collections.Generic.IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var response = _WebServiceUtility.CallAsync(uri, "POST", null, headers);

                // The continuation runs synchronously on the completing thread and under the
                // default scheduler, and it cannot be canceled because it uses the None token.
                return response.ContinueWith((t) =>
                {
                    // A faulted call rethrows its AggregateException, which ends up nested in the
                    // returned task's own AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    // Reading Result on a canceled call throws, which also faults the returned
                    // task.
                    PELMEDEX.WebServices.Core.IWebServiceResponse wsResponse = t.Result;

                    // Disposes the response after mapping, so nothing may read it once this block
                    // ends.
                    using (wsResponse)
                    {
                        responses.StatusCode = wsResponse.StatusCode;
                        statusCode = (int)wsResponse.StatusCode;
                        switch (statusCode)
                        {
                            // A 400 with a JSON body yields StatusCode BadRequest and a filled
                            // Response400, which PerformIfResponseIs400 passes to its handler.
                            case 400:
                                var responseText400 = wsResponse.ReadResponseAsString();
                                // A null body skips parsing, and Response400 remains null for the
                                // handler.
                                if (responseText400 != null)
                                {
                                    var result400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText400);
                                    responses.Response400 = result400;
                                    return responses;
                                }
                                // Leaving the case here falls to the shared return below with only
                                // StatusCode set.
                                break;

                            case 401:
                                responses.WWW_Authenticate = wsResponse.GetHeader("WWW-Authenticate");
                                var responseText401 = wsResponse.ReadResponseAsString();
                                if (responseText401 != null)
                                {
                                    var result401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText401);
                                    responses.Response401 = result401;
                                    return responses;
                                }
                                break;

                            // A 410 with a body fills Response410. Without one, only StatusCode
                            // Gone is recorded.
                            case 410:
                                var responseText410 = wsResponse.ReadResponseAsString();
                                if (responseText410 != null)
                                {
                                    var result410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText410);
                                    responses.Response410 = result410;
                                    return responses;
                                }
                                break;

                            case 500:
                                var responseText500 = wsResponse.ReadResponseAsString();
                                if (responseText500 != null)
                                {
                                    var result500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText500);
                                    responses.Response500 = result500;
                                    return responses;
                                }
                                break;

                        }

                        // Covers 204, unlisted codes and bodiless error replies alike.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);

            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        public class PreviewOutOfOfficeRequestParameters
        {
            /// <summary>
            /// A session id of a/b is escaped to a%2Fb, giving
            /// /icws/a%2Fb/voice-prompts/outofoffice/preview. A missing or non-string id throws
            /// ArgumentException.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // start with path from the swagger spec
                var path = string.Format(
                    global::System.Globalization.CultureInfo.InvariantCulture,
                    "/icws/{0}/voice-prompts/outofoffice/preview",
                    global::System.Uri.EscapeDataString(webServiceUtility.GetSessionParameter("sessionId") as string ??
                        throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"))
                    );

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// The preview request defines no query parameters, so this always yields an empty
            /// string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Only string-valued session entries become headers, and absent entries are left out
            /// instead of being sent blank.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headers = new global::System.Collections.Generic.Dictionary<string, object>();
                if (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") is string cSRF_Token)
                    headers["PELMEDEX-ICWS-CSRF-Token"] = cSRF_Token;
                if (webServiceUtility.GetSessionParameter("Cookie") is string cookie)
                    headers["Cookie"] = cookie;

                return headers;
            }
        }

        /// <summary>
        /// Carries one preview call's outcome. Internal setters are filled by PreviewOutOfOffice,
        /// and each Perform method returns quietly for a null handler.
        /// </summary>
        public class PreviewOutOfOfficeResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Runs its handler only for 204. That status also satisfies PerformOnSuccessResponse,
            /// so both fire if both are used.
            /// </summary>
            public void PerformIfResponseIs204(global::System.Action handler)
            {
                if (handler == null) { return; }
                if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent) { return; }
                handler();
            }

            /// <summary>
            /// Null unless a 400 reply carried a body.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
                handler(Response410);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                // The 2xx range inclusive of 200 and exclusive of 300 is success: 204 passes, 304
                // fails.
                return code >= 200 && code < 300;
            }

            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(this.StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Also fires for 400, 401, 410 and 500, alongside their specific handlers.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(this.StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Only statuses without a dedicated handler reach it: 404 does, while 204, 400, 401,
            /// 410 and 500 return early.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (StatusCode == global::System.Net.HttpStatusCode.NoContent ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Publicly settable, so a caller that changes it alters which Perform handlers fire.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

    }
}
