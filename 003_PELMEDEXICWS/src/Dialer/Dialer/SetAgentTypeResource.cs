/*
 * Sends a JSON agent-type value by POST to the dialer set-agent-type endpoint of the current
 * session, and returns a SetAgentTypeResponses describing the result. The nested parameters class
 * derives the URI from the session id kept by the IWebServiceUtility and copies the CSRF token and
 * cookie into headers. A continuation on CallAsync stores the status code. It parses an error body
 * for 400, 401, 403, 410 and 500, but reads no body for 200, which carries no data here. Callers
 * then route on the outcome through the Perform methods, each guarded by the stored code.
 */
namespace PELMEDEX.ICWS.Dialer.Dialer
{
    /// <summary>
    /// Keeps only the injected utility. Every SetAgentType call builds a separate responses object.
    /// </summary>
    public class SetAgentTypeResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Provides the session values, the URI and the HTTP call used by SetAgentType.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is accepted without validation, so a null one fails later, in GetUri.
        /// </summary>
        public SetAgentTypeResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Agent type.
        /// </summary>
        /// <param name="requestParameters"></param>
        /// <param name="request">Information on what agent type to use.</param>
        /// <returns>SetAgentTypeResource.SetAgentTypeResponses</returns>
        public global::System.Threading.Tasks.Task<SetAgentTypeResponses> SetAgentType(SetAgentTypeRequestParameters requestParameters, AgentTypeParametersDataContract request)
        {
            // Argument checks throw directly, before any request is started or any task is
            // returned.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            if(request == null)
            {
               throw new global::System.ArgumentNullException("request"); 
            }

            // Written only inside the continuation and read only by its switch, so the initial -1
            // never reaches any decision.
            int statusCode = -1;

            // Exceptions from building the URI or headers, or from starting CallAsync, are
            // rethrown synchronously by this method. Failures after the call surface through the
            // task instead.
            try
            {
            var responses = new SetAgentTypeResponses();

            var uri = requestParameters.GetUri(_WebServiceUtility);

            var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

            // The agent type request is serialized to JSON and posted with the collected headers.
            var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);

            // The continuation runs synchronously where it can and on the default scheduler, and
            // it cannot be cancelled through this token.
            return task.ContinueWith(t =>
                {
                    // A faulted call faults the returned task, with the original
                    // AggregateException nested inside the continuation's own.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    var innerResponse = t.Result;

                    // Every read from the response happens inside this block, because the response
                    // is disposed when the block ends.
                    using (innerResponse)
                    {
                        // Recorded first, so even a 200, which has no case below, leaves its code
                        // on the responses object.
                        responses.StatusCode = innerResponse.StatusCode;

                        statusCode = (int)innerResponse.StatusCode;

                        switch (statusCode)
                        {
                            // Case order does not matter for matching. 403 and the other error
                            // codes parse the common error contract into their own property.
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
                            case 401:
                                {
                                    // The challenge header is saved before the body is read, so it
                                    // survives a null 401 body.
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
                            // A 200 response lands here as well, because this endpoint returns no
                            // data to parse. It comes back with only StatusCode set, like 404 or
                            // any other unlisted code.
                            default:
                                return responses;
                        }

                        // Reached only when a listed error case found a null body.
                        return responses;
                    }
                }
                , global::System.Threading.CancellationToken.None
                , global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously
                , global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch(global::System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the set-agent-type URI and headers from session state on each call. It stores
        /// nothing itself.
        /// </summary>
        public class SetAgentTypeRequestParameters
        {
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // The session id must be held as a string. Otherwise the as-cast gives null and
                // the ArgumentException follows.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null) 
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type."
                        , "sessionId");
                }

                // Escaping keeps the id as a single path segment; for example, an id a/b is sent
                // as a%2Fb.
                var path = global::System.String.Format(global::System.Globalization.CultureInfo.InvariantCulture, @"/icws/{0}/dialer/set-agent-type", global::System.Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Always empty, because the endpoint takes no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Each header is included only if its session value is a string, so missing values are
            /// omitted rather than sent empty.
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
        /// Outcome of one SetAgentType call. The error bodies are internal, and only the Perform
        /// methods pass them to callers.
        /// </summary>
        public class SetAgentTypeResponses
        {
            /// <summary>
            /// Set only when the server answered 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// The handler takes no argument, because a 200 carries no parsed body. It runs only
            /// for exactly 200 and is skipped when null.
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler.Invoke();
            }

            /// <summary>
            /// Set only for a 403 whose body was not null; otherwise the 403 handler receives null.
            /// </summary>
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
            /// Success means 200 through 299. For example, 204 gives true and 400 gives false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var i = (int)statusCode;

                return i >= 200 && i < 300;
            }

            /// <summary>
            /// This method and PerformOnFailureResponse partition all codes, so exactly one of the
            /// pair fires for non-null handlers.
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
            /// An unset StatusCode is 0, which is below 200 and so reaches this handler.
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
            /// Skips the six codes that have their own methods. Any other code, such as 202 or 404,
            /// reaches the handler.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(StatusCode);
            }

            /// <summary>
            /// Public and settable, so changing it after the call changes which handlers run.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
