/*
 * Sends a bodyless POST to the current session's out-of-office commit path and wraps the reply in
 * a status-keyed result. CommitOutOfOffice gets its URI and headers from
 * CommitOutOfOfficeRequestParameters, which pulls the session id, CSRF token and cookie from the
 * shared IWebServiceUtility. It hands them to CallAsync and maps the completed response in a
 * continuation. Error bodies for 400, 401, 410 and 500 are parsed into CommitOutOfOfficeResponses.
 * Callers then dispatch on the stored status through the Perform methods.
 */
namespace PELMEDEX.ICWS.VoicePrompts.Outofoffice
{
    public class CommitResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Shared by every call on this resource. The request parameters read session values and
        /// build the URI through it, and the main method sends the request with it.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        public CommitResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        public global::System.Threading.Tasks.Task<CommitResource.CommitOutOfOfficeResponses> CommitOutOfOffice(CommitResource.CommitOutOfOfficeRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            var statusCode = -1; // INVALID_STATUS_CODE if it was not set
            try
            {
                var responses = new CommitResource.CommitOutOfOfficeResponses();

                // GetUri runs before GetHeaderParameters, so an absent session id stops the call
                // before any header lookup or network traffic.
                global::System.Uri uri = requestParameters.GetUri(_WebServiceUtility);
                global::System.Collections.Generic.IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The commit request carries no payload, only the session headers.
                var response = _WebServiceUtility.CallAsync(uri, "POST", null, headers);

                return response.ContinueWith((t) =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    // A canceled call is not faulted, so it reaches Result, which throws and
                    // faults the returned task.
                    PELMEDEX.WebServices.Core.IWebServiceResponse wsResponse = t.Result;

                    // The response is disposed on leaving this block, so every read of it stays
                    // inside.
                    using (wsResponse)
                    {
                        responses.StatusCode = wsResponse.StatusCode;
                        statusCode = (int)wsResponse.StatusCode;
                        // Only codes 400, 401, 410 and 500 have cases. A 204 or 404 skips the
                        // switch with just StatusCode recorded.
                        switch (statusCode)
                        {
                            case 400:
                                var responseText400 = wsResponse.ReadResponseAsString();
                                if (responseText400 != null)
                                {
                                    var result400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText400);
                                    responses.Response400 = result400;
                                    return responses;
                                }
                                break;

                            case 401:
                                // WWW-Authenticate is read for 401 only, and before the body, so a
                                // bodiless 401 still exposes it.
                                responses.WWW_Authenticate = wsResponse.GetHeader("WWW-Authenticate");
                                var responseText401 = wsResponse.ReadResponseAsString();
                                if (responseText401 != null)
                                {
                                    var result401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseText401);
                                    responses.Response401 = result401;
                                    return responses;
                                }
                                // A 401 with a null body leaves Response401 null but keeps the
                                // header taken above.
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

                        // Also the exit for an error code whose body read returned null, so the
                        // matching ResponseNNN stays null.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);

            }
            catch (global::System.Exception)
            {
                // The bare throw keeps the original stack trace for synchronous failures such as
                // the missing-sessionId ArgumentException.
                throw;
            }
        }

        public class CommitOutOfOfficeRequestParameters
        {
            /// <summary>
            /// The session id must be a string; anything else, or nothing, throws
            /// ArgumentException. It is percent-escaped, so an id with a slash cannot add a path
            /// segment.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // start with path from the swagger spec
                var path = string.Format(
                    global::System.Globalization.CultureInfo.InvariantCulture,
                    "/icws/{0}/voice-prompts/outofoffice/commit",
                    global::System.Uri.EscapeDataString(webServiceUtility.GetSessionParameter("sessionId") as string ??
                        throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"))
                    );

                // GetQueryString is always empty, so the URI is just the escaped path handed to
                // CreateUri.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// The CSRF token and cookie are copied only when stored as strings. A missing one is
            /// omitted from the dictionary, not sent blank.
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
        /// The result of one commit call. Its Perform methods each test StatusCode and silently do
        /// nothing for a null handler.
        /// </summary>
        public class CommitOutOfOfficeResponses
        {
            /// <summary>
            /// Stays null unless the reply was 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            public void PerformIfResponseIs204(global::System.Action handler)
            {
                if (handler == null) { return; }
                if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent) { return; }
                handler();
            }

            /// <summary>
            /// Null unless the reply was a 400 that carried a body.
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
                // The upper bound is exclusive: 299 succeeds, 300 fails.
                return code >= 200 && code < 300;
            }

            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(this.StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Fires for every non-2xx code, including the four that also have their own
            /// PerformIfResponseIsNNN handler, so both can run for one reply.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(this.StatusCode)) { handler(StatusCode); }
            }

            /// <summary>
            /// Handles only codes the other specific methods do not. A 409 reaches the handler,
            /// while 204 or 500 returns before it.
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
            /// Publicly settable, so changing it changes which Perform handlers fire.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

    }
}
