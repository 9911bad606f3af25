/*
 * Sends a JSON call-list query by POST to the dialer perform-call-list-query endpoint of the
 * current session, and wraps the HTTP outcome in a PerformCallListQueryResponses object. The
 * nested request-parameters class reads session parameters from the shared IWebServiceUtility and
 * builds the URI, the CSRF-token header and the Cookie header from them. The resource method then
 * starts the utility's CallAsync and attaches a continuation. That continuation records the status
 * code and parses the body for 200, 400, 401, 403, 410 and 500. Callers read the result through
 * the PerformIf and PerformOn methods, which run a handler only when the stored status code
 * matches.
 */
namespace PELMEDEX.ICWS.Dialer.Dialer
{
    /// <summary>
    /// Its only state is the injected utility. Every call creates a fresh responses object, so the
    /// results of separate calls share no data.
    /// </summary>
    public class PerformCallListQueryResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Supplies the session parameters (session id, CSRF token, cookie), URI building and the
        /// HTTP transport that every call goes through.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored without a null check. A null utility only shows up on the first
        /// call, as a NullReferenceException from GetUri.
        /// </summary>
        public PerformCallListQueryResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Puts Dialer Core in "perform call list query" mode.
        /// </summary>
        /// <param name="requestParameters"></param>
        /// <param name="request">The values to be used as perform call list query parameters.</param>
        /// <returns>PerformCallListQueryResource.PerformCallListQueryResponses</returns>
        public global::System.Threading.Tasks.Task<PerformCallListQueryResponses> PerformCallListQuery(PerformCallListQueryRequestParameters requestParameters, PerformCallListQueryParametersDataContract request)
        {
            // Both argument checks run before any work starts. They throw straight to the caller
            // instead of faulting the returned task.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            if(request == null)
            {
               throw new global::System.ArgumentNullException("request"); 
            }

            // The continuation captures this local. It stays -1 until a response arrives, and its
            // only use is to drive the switch below.
            int statusCode = -1;

            // The try/catch covers only the synchronous part: building the URI and headers and
            // starting the call. A missing sessionId therefore reaches the caller as an
            // ArgumentException thrown by this method, not as a faulted task.
            try
            {
            // The object is created before the call so the continuation can fill it in and return
            // it.
            var responses = new PerformCallListQueryResponses();

            var uri = requestParameters.GetUri(_WebServiceUtility);

            var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

            // The request body is the JSON form of request, and the verb is always POST.
            var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);

            // ExecuteSynchronously lets the continuation run on the thread that completed the HTTP
            // task where possible. TaskScheduler.Default keeps it off any ambient scheduler, and
            // CancellationToken.None means the continuation itself cannot be cancelled.
            return task.ContinueWith(t =>
                {
                    // A faulted HTTP task makes the returned task fault as well. Because
                    // t.Exception is already an AggregateException, a caller that waits on the
                    // result sees it nested inside another AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    // If the HTTP task was cancelled, reading Result throws, and that also faults
                    // the returned task.
                    var innerResponse = t.Result;

                    // The response is disposed when this block ends, so its body and headers must
                    // be read inside it. Only the parsed contracts and the header string are kept.
                    using (innerResponse)
                    {
                        // StatusCode is recorded for every response, whatever branch follows, so
                        // the Perform methods can still dispatch when no body was parsed.
                        responses.StatusCode = innerResponse.StatusCode;

                        statusCode = (int)innerResponse.StatusCode;

                        switch (statusCode)
                        {
                            // The success body is parsed into the call list query contract. If
                            // ReadResponseAsString returns null, the break leads to returning
                            // responses with Response200 still null, and PerformIfResponseIs200
                            // then passes null to its handler.
                            case 200:
                                {
                                    var rawResp = innerResponse.ReadResponseAsString();
                                    if (rawResp != null)
                                    {
                                        var response = PELMEDEX.ICWS.Dialer.CallListQueryResponseDataContract.CreateFromJson(rawResp);
                                        responses.Response200 = response;
                                        return responses;
                                    }

                                    break;
                                }
                            // Each error code parses its body into the shared error contract and
                            // stores it in the property named after that code. The order of the
                            // cases does not affect matching.
                            case 400:
                                {
                                    var rawResp = innerResponse.ReadResponseAsString();
                                    if (rawResp != null)
                                    {
                                        var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResp);
                                        responses.Response400 = response;
                                        return responses;
                                    }

                                    break;
                                }
                            case 403:
                                {
                                    var rawResp = innerResponse.ReadResponseAsString();
                                    if (rawResp != null)
                                    {
                                        var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResp);
                                        responses.Response403 = response;
                                        return responses;
                                    }

                                    break;
                                }
                            case 401:
                                {
                                    // The WWW-Authenticate header is read before the body, so it
                                    // is kept even when the body is null and Response401 stays
                                    // unset.
                                    responses.WWW_Authenticate = innerResponse.GetHeader("WWW-Authenticate");
                                    var rawResp = innerResponse.ReadResponseAsString();
                                    if (rawResp != null)
                                    {
                                        var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResp);
                                        responses.Response401 = response;
                                        return responses;
                                    }

                                    break;
                                }
                            case 410:
                                {
                                    var rawResp = innerResponse.ReadResponseAsString();
                                    if (rawResp != null)
                                    {
                                        var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResp);
                                        responses.Response410 = response;
                                        return responses;
                                    }

                                    break;
                                }
                            case 500:
                                {
                                    var rawResp = innerResponse.ReadResponseAsString();
                                    if (rawResp != null)
                                    {
                                        var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(rawResp);
                                        responses.Response500 = response;
                                        return responses;
                                    }

                                    break;
                                }
                            // Any other code, such as 202 or 404, returns with only StatusCode
                            // set, and its body is never read.
                            default:
                                return responses;
                        }

                        // Reached only through the break of a case whose body came back null.
                        return responses;
                    }
                }
                , global::System.Threading.CancellationToken.None
                , global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously
                , global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch(global::System.Exception)
            {
                // A bare rethrow keeps the original stack trace and exception type.
                throw;
            }
        }

        /// <summary>
        /// Has no fields, so every value it produces comes from the utility at the moment GetUri or
        /// GetHeaderParameters is called.
        /// </summary>
        public class PerformCallListQueryRequestParameters
        {
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // The session id must be stored as a string. A missing value or any other type
                // gives null here and triggers the ArgumentException.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null) 
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type."
                        , "sessionId");
                }

                // The id is escaped as a single path segment, so an id like a/b becomes a%2Fb
                // instead of adding a path level. Invariant culture keeps the formatting
                // independent of the thread's culture.
                var path = global::System.String.Format(global::System.Globalization.CultureInfo.InvariantCulture, @"/icws/{0}/dialer/perform-call-list-query", global::System.Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// This endpoint takes no query parameters, so the query string is always empty.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// A new dictionary is built on every call. Each header is added only when its session
            /// parameter is a string, so a session without a CSRF token or cookie omits that header
            /// entirely rather than sending it empty.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headers = new global::System.Collections.Generic.Dictionary<string, object>();

                var PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                }

                var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
                    headers["Cookie"] = Cookie;
                }

                return headers;
            }
        }

        /// <summary>
        /// Holds the result of one call: StatusCode plus at most one parsed body. The bodies are
        /// reachable only through the Perform methods, so a handler sees data only for its own
        /// code.
        /// </summary>
        public class PerformCallListQueryResponses
        {
            /// <summary>
            /// Set only for a 401 response and left null for every other code.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Filled by the resource method only on a 200 whose body was not null.
            /// </summary>
            internal CallListQueryResponseDataContract Response200 { get; set; }
            /// <summary>
            /// A null handler is ignored. The handler runs only when StatusCode is exactly 200 and
            /// receives Response200, which can be null.
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action<CallListQueryResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler.Invoke(Response200);
            }

            /// <summary>
            /// There is nothing to pass here, because the resource never reads a 202 body and so
            /// this handler takes no argument.
            /// </summary>
            public void PerformIfResponseIs202(global::System.Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Accepted)
                {
                    return;
                }

                handler.Invoke();
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler.Invoke(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler.Invoke(Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler.Invoke(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler.Invoke(Response410);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(Response500);
            }

            /// <summary>
            /// Treats the whole 2xx range as success. For 202, 202 &gt;= 200 and 202 &lt; 300 gives
            /// true, while 301 or 404 give false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var i = (int)statusCode;

                return i >= 200 && i < 300;
            }

            /// <summary>
            /// Together with PerformOnFailureResponse, this splits every code into exactly one
            /// group. Given two non-null handlers, exactly one of them runs.
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// A responses object whose StatusCode was never set holds the enum default 0, and 0
            /// counts as failure here.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Fallback for codes that have no PerformIfResponseIs method. The seven listed codes
            /// return early, so 404 reaches the handler but 202 does not.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.Accepted || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(StatusCode);
            }

            /// <summary>
            /// The setter is public, so a caller that changes the code after the call also changes
            /// which Perform handlers fire.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
