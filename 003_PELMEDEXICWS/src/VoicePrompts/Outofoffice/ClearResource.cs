/*
 * Sends a bodyless POST to the current session's out-of-office clear path and turns the reply into
 * a result object keyed by status. ClearOutOfOffice takes the URI and the CSRF and cookie headers
 * from ClearOutOfOfficeRequestParameters, which reads them from the shared IWebServiceUtility. It
 * then sends the request through CallAsync. Its continuation records the status and, for 400, 401,
 * 410 and 500, parses the error body into the matching slot of ClearOutOfOfficeResponses. Callers
 * then pick a branch through the Perform methods, and each one checks StatusCode before it invokes
 * its handler.
 */
namespace PELMEDEX.ICWS.VoicePrompts.Outofoffice
{
    public class ClearResource : PELMEDEX.WebServices.Core.IResource
    {
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        public ClearResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns a task that completes with the parsed responses object. A transport failure
        /// faults the task, but any HTTP status, error or not, completes it normally.
        /// </summary>
        public global::System.Threading.Tasks.Task<ClearResource.ClearOutOfOfficeResponses> ClearOutOfOffice(ClearResource.ClearOutOfOfficeRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            var statusCode = -1; // INVALID_STATUS_CODE if it was not set
            // A missing sessionId, or a synchronous throw from CallAsync, escapes before any task
            // exists, so the caller gets it directly rather than through the returned task.
            try
            {
                var responses = new ClearResource.ClearOutOfOfficeResponses();

                // The URI is built first, so a missing or non-string sessionId throws before
                // headers are read or anything is sent.
                global::System.Uri uri = requestParameters.GetUri(_WebServiceUtility);
                global::System.Collections.Generic.IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var response = _WebServiceUtility.CallAsync(uri, "POST", null, headers);

                // ExecuteSynchronously lets the mapping run on the thread that completed the call.
                // The default scheduler keeps it off any captured context, and the None token
                // means the mapping itself cannot be canceled.
                return response.ContinueWith((t) =>
                {
                    if (t.IsFaulted)
                    {
                        // t.Exception is an AggregateException, so the returned task faults with
                        // it wrapped inside a second AggregateException.
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    PELMEDEX.WebServices.Core.IWebServiceResponse wsResponse = t.Result;

                    // Body and header reads must happen inside this block, because the response is
                    // disposed when it exits.
                    using (wsResponse)
                    {
                        responses.StatusCode = wsResponse.StatusCode;
                        statusCode = (int)wsResponse.StatusCode;
                        // Switches on the numeric code so that only the four error codes get a
                        // parsed body. Every other code leaves just StatusCode set.
                        switch (statusCode)
                        {
                            // For example, a 400 with an error JSON body ends with StatusCode
                            // BadRequest and Response400 filled, and PerformIfResponseIs400 later
                            // passes that object to its handler.
                            case 400:
                                var responseText400 = wsResponse.ReadResponseAsString();
                                if (responseText400 != null)
                                {
                                    var result400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText400);
                                    responses.Response400 = result400;
                                    return responses;
                                }
                                // With no body the case drops out of the switch with Response400
                                // still null, so a 400 handler receives null.
                                break;

                            case 401:
                                // The challenge header is captured before the body check, so it is
                                // kept even when the 401 has no body.
                                responses.WWW_Authenticate = wsResponse.GetHeader("WWW-Authenticate");
                                var responseText401 = wsResponse.ReadResponseAsString();
                                if (responseText401 != null)
                                {
                                    var result401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText401);
                                    responses.Response401 = result401;
                                    return responses;
                                }
                                break;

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

                        // Reached by 204, by any unlisted code such as 404, and by the four error
                        // codes when their body is null.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);

            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        public class ClearOutOfOfficeRequestParameters
        {
            /// <summary>
            /// Uri.EscapeDataString turns a session id like a/b into a%2Fb, giving
            /// /icws/a%2Fb/voice-prompts/outofoffice/clear. A missing or non-string id throws
            /// ArgumentException.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // start with path from the swagger spec
                var path = string.Format(
                    global::System.Globalization.CultureInfo.InvariantCulture,
                    "/icws/{0}/voice-prompts/outofoffice/clear",
                    global::System.Uri.EscapeDataString(webServiceUtility.GetSessionParameter("sessionId") as string ??
                        throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"))
                    );

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Each header is added only when the session holds it as a string. An absent value
            /// leaves the header out rather than sending it empty.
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
        /// Holds one call's outcome. The internal members are filled only by ClearOutOfOffice, and
        /// every Perform method ignores a null handler.
        /// </summary>
        public class ClearOutOfOfficeResponses
        {
            public string WWW_Authenticate { get; internal set; }

            public void PerformIfResponseIs204(global::System.Action handler)
            {
                if (handler == null) { return; }
                if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent) { return; }
                handler();
            }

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
                // The whole 2xx range counts as success: 200, 201 and 204 pass, while 199 and 300
                // do not.
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Because 204 is in range, a No Content reply fires both this handler and
            /// PerformIfResponseIs204 when both are used.
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(this.StatusCode)) { handler(StatusCode); }
            }

            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(this.StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Serves only statuses without a dedicated handler: a 404 reaches the handler, while
            /// 204, 400, 401, 410 and 500 return early.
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

            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

    }
}
