/*
 * Wraps four HTTP verbs (GET, POST, PUT and DELETE) against one session-scoped account path into
 * task-returning calls. Each public operation asks its nested request-parameters class for the URI
 * and headers, which read the session id, CSRF token and cookie from the shared
 * IWebServiceUtility. It then hands them to CallAsync and attaches a continuation. The
 * continuation records the status code and, for each code that operation lists, parses the body
 * into a typed contract stored on a nested responses object. Callers dispatch on that object
 * through its Perform methods. Session parameters must be set on the utility before any operation
 * is called.
 */
namespace PELMEDEX.ICWS.SocialMedia {
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Net;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;

    // Methods for the 'Account' tag
    public class AccountResource : IResource {
    
        /// <summary>
        /// The only state the four operations share. Every operation and every request-parameters
        /// class goes through this instance to read session values, build the URI and make the HTTP
        /// call.
        /// </summary>
        readonly IWebServiceUtility _WebServiceUtility;
    
        /// <summary>
        /// Stores the utility as supplied, with no validation. The same instance then serves all
        /// later calls on this resource.
        /// </summary>
        public AccountResource(IWebServiceUtility webServiceUtility) {
            _WebServiceUtility = webServiceUtility;
        }
    
        // Getting selrebex hub operator account information
        public Task<GetSelrebexHubAccountResponses> GetSelrebexHubAccount(GetSelrebexHubAccountRequestParameters requestParameters) {
            // Validated before any work starts, so a null argument throws synchronously from this
            // method instead of faulting the returned task.
            if (requestParameters == null) {
                throw new ArgumentNullException("requestParameters");
            }

            // Exceptions raised while building the URI or headers, or while starting CallAsync,
            // leave this method synchronously. A missing session id is one example. Only failures
            // inside the continuation reach the caller through the returned task.
            try {
                // Starts at -1, which matches no case, and is captured by the lambda. The
                // continuation overwrites it with the real numeric code before switching on it.
                var statusCode = -1;
                // Created before the request is sent, so the continuation fills in this one
                // object. It is what the returned task yields on every path that does not throw.
                var responses = new GetSelrebexHubAccountResponses();
                // Built first because GetUri throws ArgumentException when the session lacks a
                // string sessionId. In that case no request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Contains only the session values that exist as strings, so the dictionary may be
                // empty.
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET carries no body, so null is passed as the payload.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParams);
                // The returned task is this continuation, not the raw call. It completes only
                // after the response has been parsed and disposed. CancellationToken.None means
                // the continuation cannot be cancelled. ExecuteSynchronously lets it run on the
                // thread that completes the call when possible. TaskScheduler.Default keeps it off
                // any ambient scheduler, such as a UI context.
                return task.ContinueWith(t => {
                    // A cancelled call task is not faulted, so it passes this check. Reading
                    // t.Result below then throws, and that also faults the returned task.
                    if (t.IsFaulted) {
                        // The antecedent's AggregateException is thrown from inside a
                        // continuation. The returned task therefore faults with an
                        // AggregateException that wraps the original one, and callers must unwrap
                        // two levels to reach the transport error. The fallback covers a faulted
                        // task whose Exception is null.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // Safe to read here because the faulted case has already thrown. A cancelled
                    // antecedent still throws at this point.
                    var response = t.Result;
                    // Disposes the response when the block exits, including on each early return
                    // inside the switch. Every body read must therefore stay inside this block.
                    using (response) {
                        // The enum value is kept on the responses object because every Perform
                        // method decides from it.
                        responses.StatusCode = response.StatusCode;
                        // The int copy lets the switch match numeric codes directly.
                        statusCode = (int) response.StatusCode;
                        // Trace of the switch: a 404 with a JSON body sets Response404 and
                        // returns. A 404 whose body reads as null breaks out and returns with only
                        // StatusCode set. A 302 reaches default and likewise returns with only
                        // StatusCode set.
                        switch (statusCode)
                        {
                            // The only success code this operation parses. Any other 2xx reply
                            // goes to default, and its body is left unread.
                            case 200: 
                            {
                                // Read inside the using block, before disposal. A null result
                                // skips parsing, so the typed property stays null.
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    // The success body uses the configuration response contract,
                                    // while every error case below uses ErrorDataContract.
                                    var data = SelrebexHubConfigurationResponseDataContract.CreateFromJson(responseData);
                                    responses.Response200 = data;
                                    return responses;
                                }
                                break;
                            }
                            // Each error code stores into its own property, which keeps the
                            // matching PerformIfResponseIs method paired with the right contract.
                            case 403: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response403 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 404: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response404 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 400: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response400 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 401: 
                            {
                                // The challenge header is captured before the body is read and
                                // regardless of it. A 401 with an empty body therefore still
                                // exposes WWW_Authenticate, with Response401 left null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response401 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response410 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 500: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response500 = data;
                                    return responses;
                                }
                                break;
                            }
                            // Unlisted codes leave every typed property null. Callers see them
                            // only through PerformDefault or the success/failure handlers.
                            default:
                                break;
                        }

                        // Reached after a break caused by a null body, or from default. Either way
                        // StatusCode is set, and WWW_Authenticate is also set for a 401.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch {
                // A bare throw rethrows the exception unchanged and keeps its original stack
                // trace.
                throw;
            }
        }

        // Provision a Selrebex hub account
        public Task<ProvisionSelrebexHubAccountResponses> ProvisionSelrebexHubAccount(ProvisionSelrebexHubAccountRequestParameters requestParameters, SelrebexHubConfigurationRequestDataContract request) {
            // Both arguments are checked before any request is built, so neither check can fault
            // the returned task.
            if (requestParameters == null) {
                throw new ArgumentNullException("requestParameters");
            }

            // Required because its JSON serialization becomes the POST body.
            if (request == null) {
                throw new ArgumentNullException("request");
            }

            try {
                var statusCode = -1;
                // Same flow as the GET operation, but typed to this operation's responses class,
                // which has a 201 slot and no 404 slot.
                var responses = new ProvisionSelrebexHubAccountResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // POST carries the serialized request to the same account path used by the other
                // three verbs. Only the verb distinguishes the operations.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParams);
                return task.ContinueWith(t => {
                    if (t.IsFaulted) {
                        // Faults the returned task with a wrapped AggregateException, as in the
                        // GET operation.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    var response = t.Result;
                    // Ends the response's lifetime after the switch, so bodies must be read within
                    // this block.
                    using (response) {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        // There is no 404 case here. A 404 reply reaches default with only
                        // StatusCode set, and the responses class's PerformDefault fires for it.
                        switch (statusCode)
                        {
                            // Created (201) is this operation's success code. A 200 reply falls to
                            // default, and its body is not parsed.
                            case 201: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    // Stored in Response201, which is read only by
                                    // PerformIfResponseIs201.
                                    var data = SelrebexHubConfigurationResponseDataContract.CreateFromJson(responseData);
                                    responses.Response201 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 403: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response403 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 400: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response400 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 401: 
                            {
                                // Captured ahead of the body so the challenge survives an empty
                                // 401 body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response401 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response410 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 500: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response500 = data;
                                    return responses;
                                }
                                break;
                            }
                            default:
                                break;
                        }

                        // Returned with only StatusCode (plus WWW_Authenticate on a 401) when the
                        // body was null or the code was unlisted.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch {
                // Keeps the original stack trace for synchronous failures, such as a missing
                // sessionId.
                throw;
            }
        }

        // Update a Selrebex hub account
        public Task<UpdateSelrebexHubAccountResponses> UpdateSelrebexHubAccount(UpdateSelrebexHubAccountRequestParameters requestParameters, SelrebexHubConfigurationRequestDataContract request) {
            // A null here throws synchronously, before any URI is built.
            if (requestParameters == null) {
                throw new ArgumentNullException("requestParameters");
            }

            // The PUT body comes from this contract, so a null request is rejected up front.
            if (request == null) {
                throw new ArgumentNullException("request");
            }

            try {
                var statusCode = -1;
                var responses = new UpdateSelrebexHubAccountResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // PUT sends the full serialized configuration to the same path as provisioning.
                // Only the verb differs.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParams);
                return task.ContinueWith(t => {
                    // A transport fault surfaces as a faulted returned task wrapping the original
                    // AggregateException.
                    if (t.IsFaulted) {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    var response = t.Result;
                    // Disposal happens after the switch; nothing may read the response later.
                    using (response) {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        // Update lists 404, unlike provisioning, so a 404 body is parsed into
                        // Response404 here.
                        switch (statusCode)
                        {
                            // A successful update answers 200, and its body parses into the same
                            // configuration contract that GET returns.
                            case 200: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = SelrebexHubConfigurationResponseDataContract.CreateFromJson(responseData);
                                    responses.Response200 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 403: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response403 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 404: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response404 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 400: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response400 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 401: 
                            {
                                // The challenge header is stored whether or not the body is
                                // present.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response401 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response410 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 500: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response500 = data;
                                    return responses;
                                }
                                break;
                            }
                            default:
                                break;
                        }

                        // The fallthrough path: the body was null or the status code was unlisted.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch {
                throw;
            }
        }

        // Delete a Selrebex hub account
        public Task<DeleteSelrebexHubAccountResponses> DeleteSelrebexHubAccount(DeleteSelrebexHubAccountRequestParameters requestParameters) {
            // Delete takes no body, so only the parameters object is validated.
            if (requestParameters == null) {
                throw new ArgumentNullException("requestParameters");
            }

            try {
                var statusCode = -1;
                // This responses type has no typed success property, because a successful delete
                // parses nothing.
                var responses = new DeleteSelrebexHubAccountResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE sends a null payload to the same account path.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParams);
                return task.ContinueWith(t => {
                    if (t.IsFaulted) {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    var response = t.Result;
                    using (response) {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        // There is no 204 case. A successful 204 reaches default with only
                        // StatusCode set, and PerformIfResponseIs204 correspondingly takes no
                        // argument.
                        switch (statusCode)
                        {
                            // Error bodies are parsed as in the other operations, each into its
                            // own property.
                            case 403: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response403 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 404: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response404 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 400: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response400 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 401: 
                            {
                                // As elsewhere, the challenge header is read before and
                                // independently of the body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response401 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response410 = data;
                                    return responses;
                                }
                                break;
                            }
                            case 500: 
                            {
                                var responseData = response.ReadResponseAsString();
                                if (responseData != null) {
                                    var data = ErrorDataContract.CreateFromJson(responseData);
                                    responses.Response500 = data;
                                    return responses;
                                }
                                break;
                            }
                            default:
                                break;
                        }

                        // Also the normal exit for a successful 204, since nothing is parsed for
                        // that code.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch {
                // Synchronous failures propagate unchanged with their stack trace.
                throw;
            }
        }
    
        // Get Account operation contract
        public class GetSelrebexHubAccountRequestParameters {

            /// <summary>
            /// The `as string` cast treats a non-string session value the same as a missing one, so
            /// both throw. The id is escaped with Uri.EscapeDataString; for example, "a b/c"
            /// becomes "a%20b%2Fc" and cannot add path segments. InvariantCulture keeps formatting
            /// independent of the thread culture.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility) {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var queryString = GetQueryString();
                var path = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/social-media/account", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, queryString);
            }

            /// <summary>
            /// This operation has no query parameters, so CreateUri always receives an empty
            /// string.
            /// </summary>
            string GetQueryString() {
                return string.Empty;
            }
        
            /// <summary>
            /// Builds a fresh dictionary on each call. A header is added only when its session
            /// value is a string. Missing or non-string values are silently left out, and the
            /// request is then sent without that header. Keys are the literal header names.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
                var headerParams = new Dictionary<string, object>();
                var pelmedexCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedexCsrfToken != null) headerParams["PELMEDEX-ICWS-CSRF-Token"] = pelmedexCsrfToken;
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) headerParams["Cookie"] = cookie;
                return headerParams;
            }
        }
    
        /// <summary>
        /// Holds StatusCode plus at most one parsed body, chosen by the continuation's switch. The
        /// typed properties are internal, so callers reach them only through the Perform methods.
        /// For a 403, for example, PerformIfResponseIs403 and PerformOnFailureResponse both fire,
        /// and PerformDefault does not.
        /// </summary>
        public class GetSelrebexHubAccountResponses {
            // HTTP 401, Unauthenticated response Authentication challenge. For information about how to provide authentication information in the follow-up request, see HTTP 401-response .
            public string WWW_Authenticate { get; internal set; }

            internal SelrebexHubConfigurationResponseDataContract Response200 { get; set; }
            /// <summary>
            /// The handler may receive null when the 200 reply had no body. A null handler is
            /// ignored.
            /// </summary>
            public void PerformIfResponseIs200(Action<SelrebexHubConfigurationResponseDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;
                handler(Response200);
            }
            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Fires only for 403. The contract passed may be null if the body was empty.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Fires only for 404, passing the parsed error or null.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;
                handler(Response404);
            }
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Fires only for 401. Callers can pair it with WWW_Authenticate, which is set even
            /// when Response401 is null.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Fires only for 410 (Gone), passing whatever the continuation parsed.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
                if(handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Fires only for 500, passing the parsed error or null.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// A half-open 2xx range: 200 and 204 return true, while 199 and 300 return false. The
            /// enum is cast to int, so unnamed codes are handled too.
            /// </summary>
            bool IsSuccessStatusCode(HttpStatusCode statusCode) {
                var responseCode = (int) statusCode;
                return responseCode >= 200 && responseCode < 300;
            }
            
            /// <summary>
            /// Fires for any 2xx, including codes without a typed property. No body is passed.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// The exact complement of the success check, so a non-null handler goes to exactly one
            /// of these two methods. An unfilled StatusCode of 0 counts as failure.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Fires only when StatusCode is none of the seven codes this operation parses. For
            /// example, a 302 or a 201 reaches it, and a 404 does not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.NotFound && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone && StatusCode != HttpStatusCode.InternalServerError) {
                    handler(StatusCode);
                }
            }
            /// <summary>
            /// The default enum value 0 holds until the continuation assigns the real code. The
            /// public setter lets callers change it, and every Perform method reads only this
            /// value.
            /// </summary>
            public HttpStatusCode StatusCode {
                get;
                set;
            }
        }
    
        // Provision Account operation contract
        public class ProvisionSelrebexHubAccountRequestParameters {

            /// <summary>
            /// Same template and session-id check as the other operations. A non-string sessionId
            /// throws before any request is made.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility) {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var queryString = GetQueryString();
                var path = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/social-media/account", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, queryString);
            }

            /// <summary>
            /// No query parameters are defined, so the URI carries only the escaped path.
            /// </summary>
            string GetQueryString() {
                return string.Empty;
            }
        
            /// <summary>
            /// Headers are included only for session values present as strings. An empty dictionary
            /// is valid and is passed as is.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
                var headerParams = new Dictionary<string, object>();
                var pelmedexCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedexCsrfToken != null) headerParams["PELMEDEX-ICWS-CSRF-Token"] = pelmedexCsrfToken;
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) headerParams["Cookie"] = cookie;
                return headerParams;
            }
        }
    
        /// <summary>
        /// Mirrors the other responses classes, but with 201 as the typed success code and no 404
        /// slot.
        /// </summary>
        public class ProvisionSelrebexHubAccountResponses {
            // HTTP 401, Unauthenticated response Authentication challenge. For information about how to provide authentication information in the follow-up request, see HTTP 401-response .
            public string WWW_Authenticate { get; internal set; }

            internal SelrebexHubConfigurationResponseDataContract Response201 { get; set; }
            /// <summary>
            /// Fires only for 201, passing the configuration contract. It is null when the reply
            /// carried no body.
            /// </summary>
            public void PerformIfResponseIs201(Action<SelrebexHubConfigurationResponseDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Created) return;
                handler(Response201);
            }
            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Fires only for 401. WWW_Authenticate is filled for the same reply.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
                if(handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            bool IsSuccessStatusCode(HttpStatusCode statusCode) {
                var responseCode = (int) statusCode;
                return responseCode >= 200 && responseCode < 300;
            }
            
            /// <summary>
            /// A 201 counts as success here. So does a 200, even though it gets no typed body.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Every non-2xx code lands here, including the 404 that has no typed slot.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// NotFound is missing from this exclusion list, so a 404 triggers PerformDefault. This
            /// matches the continuation's lack of a 404 case.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Created && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone && StatusCode != HttpStatusCode.InternalServerError) {
                    handler(StatusCode);
                }
            }
            /// <summary>
            /// Assigned by the continuation. It remains 0 on an object that was never filled.
            /// </summary>
            public HttpStatusCode StatusCode {
                get;
                set;
            }
        }
    
        // Update Account operation contract
        public class UpdateSelrebexHubAccountRequestParameters {

            /// <summary>
            /// Escapes the session id into the shared account path. The operation is selected by
            /// the PUT verb, not by the path.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility) {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var queryString = GetQueryString();
                var path = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/social-media/account", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, queryString);
            }

            /// <summary>
            /// Always empty, because update defines no query parameters.
            /// </summary>
            string GetQueryString() {
                return string.Empty;
            }
        
            /// <summary>
            /// Omits any header whose session value is absent or not a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
                var headerParams = new Dictionary<string, object>();
                var pelmedexCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedexCsrfToken != null) headerParams["PELMEDEX-ICWS-CSRF-Token"] = pelmedexCsrfToken;
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) headerParams["Cookie"] = cookie;
                return headerParams;
            }
        }
    
        /// <summary>
        /// Same shape as the GET responses class: 200 is the typed success, and 404 has its own
        /// slot.
        /// </summary>
        public class UpdateSelrebexHubAccountResponses {
            // HTTP 401, Unauthenticated response Authentication challenge. For information about how to provide authentication information in the follow-up request, see HTTP 401-response .
            public string WWW_Authenticate { get; internal set; }

            internal SelrebexHubConfigurationResponseDataContract Response200 { get; set; }
            /// <summary>
            /// The configuration contract parsed from a 200 reply, or null when the body was empty.
            /// </summary>
            public void PerformIfResponseIs200(Action<SelrebexHubConfigurationResponseDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;
                handler(Response200);
            }
            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Update parses 404 replies, so this handler can receive a populated error contract.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;
                handler(Response404);
            }
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
                if(handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// Treats only 200–299 as success; for example, 304 counts as failure.
            /// </summary>
            bool IsSuccessStatusCode(HttpStatusCode statusCode) {
                var responseCode = (int) statusCode;
                return responseCode >= 200 && responseCode < 300;
            }
            
            /// <summary>
            /// Fires for any 2xx code, with or without a parsed body.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires for any code outside 2xx, including the unfilled value 0.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Excludes the seven codes the update continuation parses, so only unlisted codes
            /// reach the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.NotFound && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone && StatusCode != HttpStatusCode.InternalServerError) {
                    handler(StatusCode);
                }
            }
            /// <summary>
            /// Drives every dispatch decision in this class. It is set once by the continuation.
            /// </summary>
            public HttpStatusCode StatusCode {
                get;
                set;
            }
        }
    
        // Delete Account operation contract
        public class DeleteSelrebexHubAccountRequestParameters {

            /// <summary>
            /// A missing or non-string sessionId throws ArgumentException before DELETE is sent.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility) {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var queryString = GetQueryString();
                var path = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/social-media/account", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, queryString);
            }

            /// <summary>
            /// Delete has no query parameters, so this is always empty.
            /// </summary>
            string GetQueryString() {
                return string.Empty;
            }
        
            /// <summary>
            /// The CSRF token and cookie are forwarded only when present as strings in the session.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
                var headerParams = new Dictionary<string, object>();
                var pelmedexCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedexCsrfToken != null) headerParams["PELMEDEX-ICWS-CSRF-Token"] = pelmedexCsrfToken;
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null) headerParams["Cookie"] = cookie;
                return headerParams;
            }
        }
    
        /// <summary>
        /// There is no typed success property because a 204 reply carries no body to parse. The
        /// error properties work as in the other operations.
        /// </summary>
        public class DeleteSelrebexHubAccountResponses {
            // HTTP 401, Unauthenticated response Authentication challenge. For information about how to provide authentication information in the follow-up request, see HTTP 401-response .
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Takes no payload, since nothing is parsed for 204. It fires only when StatusCode is
            /// exactly NoContent.
            /// </summary>
            public void PerformIfResponseIs204(Action handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NoContent) return;
                handler();
            }
            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Fires only for 403, with the parsed error or null.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }
            internal ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;
                handler(Response404);
            }
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Fires only for 401. WWW_Authenticate holds the challenge from the same reply.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
                if(handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }
            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// Counts 204 and any other 2xx as success.
            /// </summary>
            bool IsSuccessStatusCode(HttpStatusCode statusCode) {
                var responseCode = (int) statusCode;
                return responseCode >= 200 && responseCode < 300;
            }
            
            /// <summary>
            /// A 200 reply to delete also fires this, even though it matches no typed handler.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Any non-2xx code fires this, whether or not a typed error was parsed.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// NoContent is excluded here even though the continuation's switch has no 204 case. So
            /// a 204 goes to PerformIfResponseIs204 and never to PerformDefault.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler) {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NoContent && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.NotFound && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone && StatusCode != HttpStatusCode.InternalServerError) {
                    handler(StatusCode);
                }
            }
            /// <summary>
            /// Set by the continuation from the delete reply. Until then it holds the enum default
            /// of 0.
            /// </summary>
            public HttpStatusCode StatusCode {
                get;
                set;
            }
        }
    }
}
