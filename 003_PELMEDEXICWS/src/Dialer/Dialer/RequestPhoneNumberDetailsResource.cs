/*
 * Sends a JSON phone-number description by POST to the dialer request-phone-number-details
 * endpoint of the current session, and returns the outcome as a RequestPhoneNumberDetailsResponses
 * object. The nested parameters class builds the target URI from the session id held by the
 * IWebServiceUtility and builds headers from the stored CSRF token and cookie. A continuation on
 * the utility's CallAsync task stores the status code. For 200 it parses a
 * PhoneNumberDetailsDataContract, and for 400, 401, 403, 410 and 500 it parses the shared error
 * contract. The caller then chooses a branch through the Perform methods, each of which checks the
 * stored code before invoking its handler.
 */
namespace PELMEDEX.ICWS.Dialer.Dialer
{
    /// <summary>
    /// The only state is the utility passed to the constructor. Each request gets its own responses
    /// object.
    /// </summary>
    public class RequestPhoneNumberDetailsResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Used for reading session parameters, creating the URI and performing the HTTP POST.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// No null check is made here, so a null utility fails later, inside GetUri on the first
        /// request.
        /// </summary>
        public RequestPhoneNumberDetailsResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Parameters used to request a phone number details fetch.
        /// </summary>
        /// <param name="requestParameters"></param>
        /// <param name="request">Information on what phone number to use.</param>
        /// <returns>RequestPhoneNumberDetailsResource.RequestPhoneNumberDetailsResponses</returns>
        public global::System.Threading.Tasks.Task<RequestPhoneNumberDetailsResponses> RequestPhoneNumberDetails(RequestPhoneNumberDetailsRequestParameters requestParameters, PhoneNumberDetailParametersDataContract request)
        {
            // Null arguments throw synchronously from this method, before a task exists.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            if(request == null)
            {
               throw new global::System.ArgumentNullException("request"); 
            }

            // Captured and written by the continuation. The -1 start value is never read, because
            // the switch runs only after the real code is stored.
            int statusCode = -1;

            // Only the setup steps can throw inside this try: a missing session id or a failure
            // while starting CallAsync. The catch rethrows them unchanged to the caller.
            try
            {
            var responses = new RequestPhoneNumberDetailsResponses();

            var uri = requestParameters.GetUri(_WebServiceUtility);

            var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

            // The request is serialized to JSON once and sent with POST, together with whatever
            // headers were found in the session.
            var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);

            // Run synchronously where possible on the default scheduler and without a cancellation
            // token. Everything inside surfaces through the returned task, not through the
            // surrounding catch.
            return task.ContinueWith(t =>
                {
                    // On a faulted HTTP task, the continuation throws that task's
                    // AggregateException, so the returned task faults with it nested inside its
                    // own AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    var innerResponse = t.Result;

                    // Disposal at the end of this block is the reason every body and header read
                    // happens here, before the responses object is returned.
                    using (innerResponse)
                    {
                        // StatusCode is set before the switch, so it is present even for codes the
                        // switch ignores and for bodies that come back null.
                        responses.StatusCode = innerResponse.StatusCode;

                        statusCode = (int)innerResponse.StatusCode;

                        switch (statusCode)
                        {
                            // On success the body becomes a PhoneNumberDetailsDataContract. A null
                            // body breaks out and returns responses with StatusCode 200 but
                            // Response200 still null.
                            case 200:
                                {
                                    var rawResp = innerResponse.ReadResponseAsString();
                                    if (rawResp != null)
                                    {
                                        var response = PELMEDEX.ICWS.Dialer.PhoneNumberDetailsDataContract.CreateFromJson(rawResp);
                                        responses.Response200 = response;
                                        return responses;
                                    }

                                    break;
                                }
                            // Error bodies for 400, 403, 410 and 500 all use the common error
                            // contract. Each one only changes which property holds the parsed
                            // contract.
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
                                    // For 401 the challenge header is copied first, so
                                    // WWW_Authenticate is available even when no error body was
                                    // sent.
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
                            // Unlisted codes, for example 202 or 404, skip body parsing entirely
                            // and return with only the code recorded.
                            default:
                                return responses;
                        }

                        // Only reached when a listed case found a null body.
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
        /// Turns the current session state into the endpoint URI and request headers. It reads the
        /// utility fresh each time instead of caching anything.
        /// </summary>
        public class RequestPhoneNumberDetailsRequestParameters
        {
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // Any non-string or absent sessionId yields null from the as-cast and causes the
                // ArgumentException below.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null) 
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type."
                        , "sessionId");
                }

                // Uri.EscapeDataString keeps the id inside one segment of
                // /icws/{id}/dialer/request-phone-number-details. For example, an id with a space
                // turns it into %20.
                var path = global::System.String.Format(global::System.Globalization.CultureInfo.InvariantCulture, @"/icws/{0}/dialer/request-phone-number-details", global::System.Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// No query parameters exist for this endpoint, so the query string is always empty.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Headers whose session value is missing or not a string are left out, so the
            /// dictionary may be empty. Each call returns a new instance.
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
        /// Holds the outcome of one request. The parsed bodies have internal setters, and only the
        /// Perform methods hand them to callers.
        /// </summary>
        public class RequestPhoneNumberDetailsResponses
        {
            /// <summary>
            /// Filled only on a 401 response and null for all other codes.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            internal PELMEDEX.ICWS.Dialer.PhoneNumberDetailsDataContract Response200 { get; set; }
            /// <summary>
            /// Ignores a null handler and runs only for exactly 200, passing Response200, which is
            /// null when the body was null.
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action<PELMEDEX.ICWS.Dialer.PhoneNumberDetailsDataContract> handler)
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
            /// Each error property is set only when its matching code came back with a non-null
            /// body.
            /// </summary>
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
            /// Any code from 200 up to 299 counts as success, so 200 and 202 are successes and 199
            /// or 300 are not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var i = (int)statusCode;

                return i >= 200 && i < 300;
            }

            /// <summary>
            /// This method and PerformOnFailureResponse are complementary. For any StatusCode,
            /// exactly one of them runs its non-null handler.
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
            /// A code of 0, the default before StatusCode is assigned, falls below 200 and so
            /// counts as failure.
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
            /// Runs only for codes with no dedicated method. There is no 202 method here, so a 202
            /// reaches this handler and also counts as success.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Forbidden || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(StatusCode);
            }

            /// <summary>
            /// Writable by callers; changing it redirects every Perform method to the new code.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
