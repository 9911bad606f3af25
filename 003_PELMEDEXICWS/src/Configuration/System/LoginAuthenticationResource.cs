/*
 * Reads and replaces login-authentication preferences through one session-scoped configuration
 * endpoint, using a GET for the current settings and a PUT that sends a serialized data contract.
 * Each operation asks its nested request-parameters class for the URI and headers. Both are built
 * from values the shared web service utility holds for the current session. The operation then
 * starts the call and maps the HTTP response in a task continuation. The continuation stores the
 * status code in a fresh responses object and, for each of seven expected codes, parses a non-null
 * body into that code's slot. Callers read the outcome only through the responses object's handler
 * methods, each of which runs only when the stored status code meets its condition.
 */
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Defines methods relevant to setting login authentication preferences.
    /// </summary>
    public class LoginAuthenticationResource : IResource
    {
        /// <summary>
        /// Shared by both operations and passed into every request-parameters call, so the session
        /// id, CSRF token and cookie are read from it each time a request is built rather than
        /// captured when this resource is constructed.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        
        /// <summary>
        /// Initializes a new instance of the <see cref="LoginAuthenticationResource"/> class.
        /// </summary>
        /// <param name="webServiceUtility">
        /// Provides a method used to execute calls to web services.
        /// </param>
        public LoginAuthenticationResource(IWebServiceUtility webServiceUtility)
        {
            // Stored as given and never replaced. The resource keeps no other instance state: each
            // operation call creates its own responses object, and any number of calls can be
            // issued through one instance.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Gets login authentication preferences.
        /// </summary>
        public global::System.Threading.Tasks.Task<GetLoginAuthenticationResponses> GetLoginAuthentication(GetLoginAuthenticationRequestParameters requestParameters)
        {
            // Checked before any request work, so a null argument throws ArgumentNullException
            // directly from this method rather than coming back as a faulted task.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {
                // Created before the call starts and captured by the continuation, which fills it
                // in. A new instance per invocation keeps the results of overlapping calls
                // separate.
                var responses = new GetLoginAuthenticationResponses();
                // GetUri throws ArgumentException synchronously when the utility holds no string
                // session id, so in that case no request is sent and no task is returned.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET carries no body, hence the null content argument. The headers dictionary
                // may be empty if the session holds neither a CSRF token nor a cookie.
                var responseTask = _WebServiceUtility.CallAsync(requestUri, "GET", null, headers);
                // The continuation passes no cancellation token, so it runs for every completion
                // state of the call task. ExecuteSynchronously lets it run on the completing
                // thread where possible, and the explicit default scheduler keeps it off any
                // custom scheduler the caller may have set.
                return responseTask.ContinueWith(
                    t =>
                        {
                            // A faulted call task produces a faulted result task. The call's
                            // AggregateException is rethrown as is, so awaiting the returned task
                            // raises that AggregateException, with the original errors inside it.
                            if (t.IsFaulted)
                            {
                                // The generic fallback exception is only used if the faulted task
                                // carries no exception object.
                                throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                            }

                            // A canceled call task is not faulted, so it gets past the check
                            // above. Reading Result on a canceled task throws, and that exception
                            // faults the returned task.
                            var httpResponse = t.Result;

                            // The response is disposed when this block exits, including through
                            // each early return in the switch, so the body has to be read and
                            // parsed inside the block.
                            using (httpResponse)
                            {
                                // Set before the body is looked at, so the Perform methods can
                                // still dispatch on the code even when no body is parsed.
                                responses.StatusCode = httpResponse.StatusCode;
                                statusCode = (int)httpResponse.StatusCode;
                                // Each listed code reads the body and, only when it is non-null,
                                // parses it into that code's slot and returns. A null body breaks
                                // to the shared return below and leaves the slot null. Codes not
                                // listed, such as 201 or 302, skip body reading entirely, and the
                                // caller gets an object with only StatusCode set.
                                switch (statusCode)
                                {
                                    case 200:
                                        {
                                            // This 200 branch is the only one that parses into the
                                            // preferences contract. Every other listed code parses
                                            // into the shared error contract.
                                            var result = httpResponse.ReadResponseAsString();
                                            if (result != null)
                                            {
                                                // If parsing throws, the exception escapes the
                                                // continuation and faults the returned task, so the
                                                // caller never receives a partly filled responses
                                                // object.
                                                var responseContent = LoginAuthenticationDataContract.CreateFromJson(result);
                                                responses.Response200 = responseContent;
                                                return responses;
                                            }

                                            // Reached only when a 200 response had no readable
                                            // body. The shared return then hands back StatusCode
                                            // 200 with Response200 still null.
                                            break;
                                        }

                                    case 400:
                                        {
                                            var result = httpResponse.ReadResponseAsString();
                                            if (result != null)
                                            {
                                                // For a 400 with body text, the parsed error becomes
                                                // Response400, which callers can reach only through
                                                // PerformIfResponseIs400.
                                                var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                                responses.Response400 = responseContent;
                                                return responses;
                                            }

                                            break;
                                        }

                                    case 403:
                                        {
                                            var result = httpResponse.ReadResponseAsString();
                                            if (result != null)
                                            {
                                                var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                                responses.Response403 = responseContent;
                                                return responses;
                                            }

                                            break;
                                        }

                                    case 404:
                                        {
                                            // A 404 body is handled exactly like the other error
                                            // codes. For example, a 404 with JSON text fills
                                            // Response404, and PerformIfResponseIs404 later
                                            // receives it.
                                            var result = httpResponse.ReadResponseAsString();
                                            if (result != null)
                                            {
                                                var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                                responses.Response404 = responseContent;
                                                return responses;
                                            }

                                            break;
                                        }

                                    case 500:
                                        {
                                            var result = httpResponse.ReadResponseAsString();
                                            if (result != null)
                                            {
                                                var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                                responses.Response500 = responseContent;
                                                return responses;
                                            }

                                            break;
                                        }

                                    // 401 is the only case that also reads a response header
                                    // besides the body.
                                    case 401:
                                        {
                                            // Read before the body, so the challenge value is kept
                                            // even when the body is null and the case breaks. It
                                            // is the only response header this operation exposes
                                            // to callers.
                                            responses.WWW_Authenticate = httpResponse.GetHeader("WWW-Authenticate");

                                            var result = httpResponse.ReadResponseAsString();
                                            if (result != null)
                                            {
                                                var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                                responses.Response401 = responseContent;
                                                return responses;
                                            }

                                            break;
                                        }

                                    case 410:
                                        {
                                            var result = httpResponse.ReadResponseAsString();
                                            if (result != null)
                                            {
                                                // A 410 reply is parsed the same way. Its error
                                                // contract is then available through
                                                // PerformIfResponseIs410, while PerformDefault stays
                                                // silent for this code.
                                                var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                                responses.Response410 = responseContent;
                                                return responses;
                                            }

                                            break;
                                        }
                                }

                                // Shared exit for a listed code whose body was null and for any
                                // code outside the switch. In the first case a matching
                                // PerformIfResponseIs handler still runs, but it is passed null.
                                return responses;
                            }
                        },
                    global::System.Threading.CancellationToken.None,
                    global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
                    global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets login authentication preferences.
        /// </summary>
        public global::System.Threading.Tasks.Task<UpdateLoginAuthenticationResponses> UpdateLoginAuthentication(UpdateLoginAuthenticationRequestParameters requestParameters, LoginAuthenticationDataContract request)
        {
            // Both arguments are checked before serialization or URI building, so either one being
            // null throws directly from this call.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            // Casting to object makes this a plain reference test that bypasses any == operator
            // the contract type might overload.
            if ((object)request == null)
            {
                throw new global::System.ArgumentNullException("request");
            }

            var statusCode = -1;
            try
            {
                // A new responses object per call, filled in later by the continuation just like
                // the read operation's.
                var responses = new UpdateLoginAuthenticationResponses();
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request body is serialized as an argument before CallAsync is invoked, so a
                // serialization error throws from this method instead of faulting the returned
                // task. PUT sends the whole contract as the new preferences.
                var responseTask = _WebServiceUtility.CallAsync(requestUri, "PUT", request.SerializeToJson(), headers);
                return responseTask.ContinueWith(
                    t =>
                        {
                            // Same fault handling as the read operation: the call's
                            // AggregateException is rethrown, so the returned task faults with it.
                            if (t.IsFaulted)
                            {
                                throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                            }

                            // For a canceled call task, this read of Result throws and faults the
                            // returned task.
                            var httpResponse = t.Result;

                            using (httpResponse)
                            {
                                // Recorded before any parsing, so the status code is available to
                                // the Perform methods even if no body is read.
                                responses.StatusCode = httpResponse.StatusCode;
                                statusCode = (int)httpResponse.StatusCode;
                                // Same dispatch table as the read operation. Only the 200 branch
                                // differs, in the contract type its body is parsed into.
                                switch (statusCode)
                                {
                                    case 200:
                                        {
                                            var result = httpResponse.ReadResponseAsString();
                                            if (result != null)
                                            {
                                                // A successful update parses into the update-result
                                                // contract, not into the preferences contract that
                                                // was sent as the request body.
                                                var responseContent = UpdateOperationResultDataContract.CreateFromJson(result);
                                                responses.Response200 = responseContent;
                                                return responses;
                                            }

                                            break;
                                        }

                                    case 400:
                                        {
                                            var result = httpResponse.ReadResponseAsString();
                                            if (result != null)
                                            {
                                                // A 400 for an update is parsed into the shared
                                                // error contract and exposed through
                                                // PerformIfResponseIs400 on the update responses
                                                // object.
                                                var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                                responses.Response400 = responseContent;
                                                return responses;
                                            }

                                            break;
                                        }

                                    case 403:
                                        {
                                            var result = httpResponse.ReadResponseAsString();
                                            if (result != null)
                                            {
                                                var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                                responses.Response403 = responseContent;
                                                return responses;
                                            }

                                            break;
                                        }

                                    case 404:
                                        {
                                            var result = httpResponse.ReadResponseAsString();
                                            if (result != null)
                                            {
                                                var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                                responses.Response404 = responseContent;
                                                return responses;
                                            }

                                            break;
                                        }

                                    case 500:
                                        {
                                            var result = httpResponse.ReadResponseAsString();
                                            if (result != null)
                                            {
                                                var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                                responses.Response500 = responseContent;
                                                return responses;
                                            }

                                            break;
                                        }

                                    case 401:
                                        {
                                            // As in the read operation, the challenge header is
                                            // captured before the body, so it survives a null
                                            // body.
                                            responses.WWW_Authenticate = httpResponse.GetHeader("WWW-Authenticate");

                                            var result = httpResponse.ReadResponseAsString();
                                            if (result != null)
                                            {
                                                var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                                responses.Response401 = responseContent;
                                                return responses;
                                            }

                                            break;
                                        }

                                    case 410:
                                        {
                                            var result = httpResponse.ReadResponseAsString();
                                            if (result != null)
                                            {
                                                var responseContent = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                                responses.Response410 = responseContent;
                                                return responses;
                                            }

                                            break;
                                        }
                                }

                                // Any other status, or a listed one without a body, returns here
                                // with only the status code and, for 401, the header filled in.
                                return responses;
                            }
                        },
                    global::System.Threading.CancellationToken.None,
                    global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
                    global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Used to pass request parameters to the <see cref="LoginAuthenticationResource.GetLoginAuthentication"/> method.
        /// </summary>
        public class GetLoginAuthenticationRequestParameters
        {
            /// <summary>
            /// Gets or sets the value for the 'select' request parameter.
            /// </summary>
            public string Select { get; set; }
            
            /// <summary>
            /// Gets or sets the value for the 'rightsFilter' request parameter.
            /// </summary>
            public string RightsFilter { get; set; }
            
            /// <summary>
            /// Gets or sets the value for the 'multiLanguage' request parameter.
            /// </summary>
            public string MultiLanguage { get; set; }

            /// <summary>
            /// The path comes from the session id held by the utility, not from any property of
            /// this object. The query string comes from the three optional properties.
            /// </summary>
            internal global::System.Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Because of the as string cast, a stored value that is not a string is handled
                // the same way as an absent one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Escaping keeps a session id that contains characters such as '/' or '?' within
                // one path segment; for example, "a/b" becomes the segment "a%2Fb". Invariant
                // culture keeps the formatting independent of the current thread's culture.
                var resourcePath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/login-authentication", global::System.Uri.EscapeDataString(sessionId));
                // CreateUri receives an empty string rather than null when no optional parameter
                // is set.
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }

            /// <summary>
            /// Each non-null property adds "&amp;name=value" in a fixed order (select,
            /// rightsFilter, multiLanguage), and the leading '&amp;' is trimmed at the end. For
            /// example, Select = "id name" and MultiLanguage = "true" build
            /// "&amp;select=id%20name&amp;multiLanguage=true", which is returned as
            /// "select=id%20name&amp;multiLanguage=true".
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new global::System.Text.StringBuilder();
                var select = Select;
                // Only null leaves the parameter out. An empty string is still sent, as "select="
                // with no value.
                if (select != null)
                {
                    queryString.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(select));
                }
                
                var rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    // Values are escaped as data, so a comma or ampersand inside the filter cannot
                    // split it into separate query parameters.
                    queryString.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(rightsFilter));
                }
                
                var multiLanguage = MultiLanguage;
                if (multiLanguage != null)
                {
                    queryString.AppendFormat("&multiLanguage={0}", global::System.Uri.EscapeDataString(multiLanguage));
                }
                
                // ToString(1, Length - 1) drops just the first character, which is always the '&'
                // added by whichever parameter came first.
                if (queryString.Length > 0)
                {
                    return queryString.ToString(1, queryString.Length - 1);
                }

                // No optional property was set, so the URI is built without a query.
                return string.Empty;
            }

            /// <summary>
            /// Builds a new dictionary on every call. Each header is added only when the session
            /// holds it as a string, so the result may be empty but is never null.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new global::System.Collections.Generic.Dictionary<string, object>();
                // The session parameter name and the outgoing header name are the same string, so
                // the token is forwarded under the name it was stored with.
                var PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                }

                // The cookie value is forwarded unchanged from session state. When there is none,
                // the request goes out without a Cookie header.
                var Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie != null)
                {
                    headers["Cookie"] = Cookie;
                }

                return headers;
            }
        }
        
        /// <summary>
        /// Holds responses that may be received by performing the <see cref="LoginAuthenticationResource.GetLoginAuthentication"/> operation.
        /// </summary>
        public class GetLoginAuthenticationResponses
        {
            /// <summary>
            /// Gets the 'WWW-Authenticate' response header sent with the <see cref="LoginAuthenticationResource.GetLoginAuthenticationResponses.Response401"/> response.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Gets the 200 success response.
            /// </summary>
            internal LoginAuthenticationDataContract Response200 { get; set; }
            
            /// <summary>
            /// Performs the provided handler if the response is a 200 success response.
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action<LoginAuthenticationDataContract> handler)
            {
                // A null handler is ignored without an error, as in every other Perform method of
                // this class.
                if (handler == null)
                {
                    return;
                }

                // The check is on the status code, not on whether Response200 was filled, so a 200
                // with no body still calls the handler, passing null.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }
            
            
            /// <summary>
            /// Gets the 400 failure response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Performs the provided handler if the response is a 400 failure response.
            /// </summary>
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Runs for 400 only. The handler receives the parsed error, or null if the
                // response had no body.
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }
            
            
            /// <summary>
            /// Gets the 403 failure response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// Performs the provided handler if the response is a 403 failure response.
            /// </summary>
            public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Matches Forbidden exactly. Any other code, including other 4xx codes, returns
                // without calling the handler.
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
            }
            
            
            /// <summary>
            /// Gets the 404 failure response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// Performs the provided handler if the response is a 404 failure response.
            /// </summary>
            public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Like the other typed checks, this is independent of the rest: a 404 calls this
                // handler and PerformOnFailureResponse, but not PerformDefault.
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(Response404);
            }
            
            
            /// <summary>
            /// Gets the 500 failure response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Performs the provided handler if the response is a 500 failure response.
            /// </summary>
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Only a 500 qualifies. Other 5xx codes such as 503 have no typed slot and reach
                // callers through PerformDefault or PerformOnFailureResponse instead.
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }
            
            
            /// <summary>
            /// Gets the 401 failure response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// Performs the provided handler if the response is a 401 failure response.
            /// </summary>
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // On a 401 the operation also fills WWW_Authenticate, which callers can read
                // alongside the error contract passed to this handler.
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }
            
            
            /// <summary>
            /// Gets the 410 failure response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Performs the provided handler if the response is a 410 failure response.
            /// </summary>
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Gone gets its own slot, so a 410 runs this handler and never PerformDefault.
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }
            
            /// <summary>
            /// Uses an inclusive 200 to 299 range. For example, 200 and 204 count as success, while
            /// 199, 300 and 404 do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var value = (int)statusCode;
                return value >= 200 && value <= 299;
            }

            /// <summary>
            /// Performs the specified handler if the HTTP response status code is a success status code (2xx).
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This method and PerformOnFailureResponse are exact complements, so for any
                // stored code exactly one of the two runs.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified handler if the HTTP response status code is a failure status code (non-2xx).
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Non-2xx also covers informational and redirect codes, so a 304, for example,
                // runs this handler even though it is not an error reply.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified handler if the HTTP response status code is not one of the documented response status codes.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Lists exactly the seven codes that have typed slots; any other code, such as 201
                // or 503, runs the handler. A 201 therefore triggers both PerformDefault and
                // PerformOnSuccessResponse, while a 200 triggers PerformOnSuccessResponse and
                // PerformIfResponseIs200 but not this handler.
                if (StatusCode == global::System.Net.HttpStatusCode.OK
                    || StatusCode == global::System.Net.HttpStatusCode.BadRequest
                    || StatusCode == global::System.Net.HttpStatusCode.Forbidden
                    || StatusCode == global::System.Net.HttpStatusCode.NotFound
                    || StatusCode == global::System.Net.HttpStatusCode.InternalServerError
                    || StatusCode == global::System.Net.HttpStatusCode.Unauthorized
                    || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                // The handler gets only the status code, because no body is parsed for
                // undocumented codes.
                handler(StatusCode);
            }
            
            /// <summary>
            /// Gets the HTTP response status code for the operation.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Used to pass request parameters to the <see cref="LoginAuthenticationResource.UpdateLoginAuthentication"/> method.
        /// </summary>
        public class UpdateLoginAuthenticationRequestParameters
        {
            /// <summary>
            /// Uses the same session-scoped path as the read parameters, because both operations
            /// target one resource and differ only in HTTP method and body.
            /// </summary>
            internal global::System.Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Like the read parameters, this requires a string session id and otherwise throws
                // before any request is sent.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var resourcePath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/login-authentication", global::System.Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }

            /// <summary>
            /// The update operation defines no query parameters, so its URI never carries a query
            /// string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Follows the same header rules as the read parameters: the CSRF token and cookie are
            /// forwarded only when the session holds them as strings.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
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
        /// Holds responses that may be received by performing the <see cref="LoginAuthenticationResource.UpdateLoginAuthentication"/> operation.
        /// </summary>
        public class UpdateLoginAuthenticationResponses
        {
            /// <summary>
            /// Gets the 'WWW-Authenticate' response header sent with the <see cref="LoginAuthenticationResource.UpdateLoginAuthenticationResponses.Response401"/> response.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Gets the 200 success response.
            /// </summary>
            internal UpdateOperationResultDataContract Response200 { get; set; }
            
            /// <summary>
            /// Performs the provided handler if the response is a 200 success response.
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action<UpdateOperationResultDataContract> handler)
            {
                // A null handler is a no-op, so callers can pass handlers only for the outcomes
                // they care about.
                if (handler == null)
                {
                    return;
                }

                // The status code alone decides whether this runs, so a 200 with an empty reply
                // passes a null update result.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }
            
            
            /// <summary>
            /// Gets the 400 failure response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Performs the provided handler if the response is a 400 failure response.
            /// </summary>
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Runs only for BadRequest. The argument is the parsed error, or null when the
                // server sent no body.
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }
            
            
            /// <summary>
            /// Gets the 403 failure response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// Performs the provided handler if the response is a 403 failure response.
            /// </summary>
            public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // A 403 passes its parsed error to this handler and also triggers
                // PerformOnFailureResponse.
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
            }
            
            
            /// <summary>
            /// Gets the 404 failure response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// Performs the provided handler if the response is a 404 failure response.
            /// </summary>
            public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Exact match on 404. Other client errors return without calling the handler.
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(Response404);
            }
            
            
            /// <summary>
            /// Gets the 500 failure response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Performs the provided handler if the response is a 500 failure response.
            /// </summary>
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Only a 500 reaches this handler. Other server errors fall to PerformDefault.
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }
            
            
            /// <summary>
            /// Gets the 401 failure response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
            /// <summary>
            /// Performs the provided handler if the response is a 401 failure response.
            /// </summary>
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // For 401 the WWW_Authenticate header captured by the operation is also available
                // on this object.
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }
            
            
            /// <summary>
            /// Gets the 410 failure response.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Performs the provided handler if the response is a 410 failure response.
            /// </summary>
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // A 410 reaches this handler and never PerformDefault, because Gone is one of the
                // listed codes.
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }
            
            /// <summary>
            /// The same inclusive 2xx range as the read responses: 200 and 299 are success, 300 is
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var value = (int)statusCode;
                return value >= 200 && value <= 299;
            }

            /// <summary>
            /// Performs the specified handler if the HTTP response status code is a success status code (2xx).
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Runs exactly when PerformOnFailureResponse would not, so the two cover every
                // status code between them.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified handler if the HTTP response status code is a failure status code (non-2xx).
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Any code outside 200 through 299 runs this handler, including codes that have
                // their own typed slot, such as 400 and 404.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs the specified handler if the HTTP response status code is not one of the documented response status codes.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Same seven documented codes as the read responses. A 204 reply, for example, has
                // no slot, so both this handler and PerformOnSuccessResponse run for it.
                if (StatusCode == global::System.Net.HttpStatusCode.OK
                    || StatusCode == global::System.Net.HttpStatusCode.BadRequest
                    || StatusCode == global::System.Net.HttpStatusCode.Forbidden
                    || StatusCode == global::System.Net.HttpStatusCode.NotFound
                    || StatusCode == global::System.Net.HttpStatusCode.InternalServerError
                    || StatusCode == global::System.Net.HttpStatusCode.Unauthorized
                    || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                // Only the code is passed, since no body was parsed for a status the operation
                // does not list.
                handler(StatusCode);
            }
            
            /// <summary>
            /// Gets the HTTP response status code for the operation.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
