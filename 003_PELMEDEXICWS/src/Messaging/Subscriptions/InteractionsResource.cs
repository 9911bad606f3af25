/*
 * Wraps two HTTP operations on one interaction's message subscription: a PUT that sends a JSON
 * body and a DELETE that sends none. Each operation asks its request-parameter object for the URI
 * and for optional CSRF and cookie headers. The URI embeds the escaped session id and interaction
 * id, and both URI and headers are read from the shared web-service utility. The utility performs
 * the call, and a continuation records the status code, parses an error body for selected failure
 * codes and fills a responses object. Callers then inspect that object through its Perform
 * methods, which dispatch on the stored status code.
 */
namespace PELMEDEX.ICWS.Messaging.Subscriptions
{
    public class InteractionsResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Shared by both operations. It supplies session parameters, builds the final URI and
        /// performs the HTTP call, and it is handed to the request-parameter objects so they read
        /// the same session.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <param name="webServiceUtility">Implementation of PELMEDEX.WebServices.Core.IWebServiceUtility</param>
        public InteractionsResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            // Stored as given with no null check, so every later call relies on this instance.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Validates both arguments and builds the URI and headers synchronously, then starts a PUT
        /// whose result a continuation maps into an UpdateInteractionSubscriptionResponses.
        /// Argument and URI errors therefore throw straight to the caller instead of faulting the
        /// returned task.
        /// </summary>
        public global::System.Threading.Tasks.Task<InteractionsResource.UpdateInteractionSubscriptionResponses> UpdateInteractionSubscription(InteractionsResource.UpdateInteractionSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Interactions.InteractionSubscriptionDataContract request)
        {
            // Null arguments throw before any session parameter is read or any request is sent.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new global::System.ArgumentNullException("request");
            }
            var statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills it and
                // returns it as the task's result.
                var retVal = new InteractionsResource.UpdateInteractionSubscriptionResponses();
                // GetUri throws ArgumentException when the session holds no string sessionId or
                // InteractionId is null. This happens here, synchronously, before CallAsync
                // starts.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Headers are optional: a missing CSRF token or cookie just leaves that entry out
                // of the dictionary.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The subscription contract travels as the JSON string body of the PUT.
                var responseTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                // ExecuteSynchronously on the default scheduler lets the mapping run on the thread
                // that completes the call where the runtime allows, without posting back to a
                // captured synchronization context. With CancellationToken.None and no
                // continuation filters, the mapping runs however the call ends.
                return responseTask.ContinueWith
                (
                    t =>
                    {
                        // Rethrowing here faults the returned task. Because t.Exception is already
                        // an AggregateException, callers see it wrapped once more inside the
                        // continuation's own AggregateException.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                        }

                        // The call is disposed once status, header and body have been read; only
                        // the copied status, header string and parsed contract outlive it.
                        using (var call = t.Result)
                        {
                            // StatusCode is set for every completed call, so the Perform methods
                            // can dispatch even when no body was parsed.
                            retVal.StatusCode = call.StatusCode;
                            statusCode = (int) call.StatusCode;
                            // Only the listed error codes get a parsed ErrorDataContract. 204 and
                            // any unlisted code fall through to default with just StatusCode set.
                            switch (statusCode)
                            {
                                case 404:
                                {
                                    var responseAsString = call.ReadResponseAsString();
                                    // A null body skips parsing, so Response404 stays null while
                                    // StatusCode is still 404, and PerformIfResponseIs404 then
                                    // hands its handler null.
                                    if (responseAsString == null) { goto default; }
                                    var getResponseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    retVal.Response404 = getResponseObject;
                                    return retVal;
                                }
                                case 403:
                                {
                                    var responseAsString = call.ReadResponseAsString();
                                    if (responseAsString == null) { goto default; }
                                    var getResponseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    retVal.Response403 = getResponseObject;
                                    return retVal;
                                }
                                case 400:
                                {
                                    var responseAsString = call.ReadResponseAsString();
                                    if (responseAsString == null) { goto default; }
                                    var getResponseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    retVal.Response400 = getResponseObject;
                                    return retVal;
                                }
                                case 401:
                                {
                                    // The header is read before the body so it is kept even when
                                    // the body is null and the case jumps to default.
                                    retVal.WWW_Authenticate = call.GetHeader("WWW-Authenticate");
                                    var responseAsString = call.ReadResponseAsString();
                                    if (responseAsString == null) { goto default; }
                                    var getResponseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    retVal.Response401 = getResponseObject;
                                    return retVal;
                                }
                                case 410:
                                {
                                    var responseAsString = call.ReadResponseAsString();
                                    if (responseAsString == null) { goto default; }
                                    var getResponseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    retVal.Response410 = getResponseObject;
                                    return retVal;
                                }
                                // Same shape as the other error branches: parse the body only when
                                // present, otherwise keep just the 500 status.
                                case 500:
                                {
                                    var responseAsString = call.ReadResponseAsString();
                                    if (responseAsString == null) { goto default; }
                                    var getResponseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    retVal.Response500 = getResponseObject;
                                    return retVal;
                                }
                                // Reached for 204, for any code not listed above, and for listed
                                // codes whose body was null.
                                default:
                                    return retVal;
                            }
                        }
                    },
                    global::System.Threading.CancellationToken.None,
                    global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
                    global::System.Threading.Tasks.TaskScheduler.Default
                );
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Follows the same flow as UpdateInteractionSubscription, but sends a DELETE with no body
        /// and maps the result into DeleteInteractionSubscriptionResponses.
        /// </summary>
        public global::System.Threading.Tasks.Task<InteractionsResource.DeleteInteractionSubscriptionResponses> DeleteInteractionSubscription(InteractionsResource.DeleteInteractionSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            var statusCode = -1;
            try
            {
                var retVal = new InteractionsResource.DeleteInteractionSubscriptionResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A null string is passed as the body because this DELETE carries no payload.
                var responseTask = _WebServiceUtility.CallAsync(uri, "DELETE", (string)null, headerParameters);
                return responseTask.ContinueWith
                (
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            // As in the PUT path, the antecedent's AggregateException is rethrown
                            // inside the continuation, faulting the returned task.
                            throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                        }

                        using (var call = t.Result)
                        {
                            retVal.StatusCode = call.StatusCode;
                            statusCode = (int) call.StatusCode;
                            // Unlike the PUT mapping there is no 404 case. A 404 reaches default
                            // with only StatusCode set, and
                            // DeleteInteractionSubscriptionResponses.PerformDefault then fires for
                            // it.
                            switch (statusCode)
                            {
                                case 403:
                                {
                                    var responseAsString = call.ReadResponseAsString();
                                    // With a null body, Response403 stays null but StatusCode
                                    // remains 403, so the 403 handler still runs with null.
                                    if (responseAsString == null) { goto default; }
                                    var getResponseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    retVal.Response403 = getResponseObject;
                                    return retVal;
                                }
                                case 400:
                                {
                                    var responseAsString = call.ReadResponseAsString();
                                    if (responseAsString == null) { goto default; }
                                    var getResponseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    retVal.Response400 = getResponseObject;
                                    return retVal;
                                }
                                case 401:
                                {
                                    // Captured before the body read so a 401 without a body still
                                    // reports the challenge header.
                                    retVal.WWW_Authenticate = call.GetHeader("WWW-Authenticate");
                                    var responseAsString = call.ReadResponseAsString();
                                    if (responseAsString == null) { goto default; }
                                    var getResponseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    retVal.Response401 = getResponseObject;
                                    return retVal;
                                }
                                case 410:
                                {
                                    var responseAsString = call.ReadResponseAsString();
                                    if (responseAsString == null) { goto default; }
                                    var getResponseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    retVal.Response410 = getResponseObject;
                                    return retVal;
                                }
                                case 500:
                                {
                                    var responseAsString = call.ReadResponseAsString();
                                    if (responseAsString == null) { goto default; }
                                    var getResponseObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseAsString);
                                    retVal.Response500 = getResponseObject;
                                    return retVal;
                                }
                                // Covers 204, 404 and every other unlisted code, plus listed codes
                                // whose body was null.
                                default:
                                    return retVal;
                            }
                        }
                    },
                    global::System.Threading.CancellationToken.None,
                    global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
                    global::System.Threading.Tasks.TaskScheduler.Default
                );
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Represents the request parameters for the operation 'UpdateInteractionSubscription'.
        /// </summary>
        public class UpdateInteractionSubscriptionRequestParameters
        {
            /// <summary>
            /// Required.
            /// </summary>
            public string InteractionId { get; set; }

            /// <summary>
            /// Builds the absolute URI for one interaction's subscription. For example, sessionId
            /// "s1" and InteractionId "a b/c" give the relative path
            /// /icws/s1/messaging/subscriptions/interactions/a%20b%2Fc. EscapeDataString escapes
            /// both the space and the slash, so an id cannot add path segments.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                global::System.String sessionIdOut;
                // The as-cast turns a non-string session value into null, so a missing value and a
                // value of another type fail with the same ArgumentException.
                if ((sessionIdOut = webServiceUtility.GetSessionParameter("sessionId") as global::System.String) == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                global::System.String interactionIdOut;
                // Only null is rejected; an empty InteractionId passes and yields a path ending in
                // "/interactions/".
                if ((interactionIdOut = this.InteractionId) == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                }
                // InvariantCulture keeps the formatting independent of the current thread culture.
                var relativeUri = global::System.String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interactions/{1}", global::System.Uri.EscapeDataString(sessionIdOut), global::System.Uri.EscapeDataString(interactionIdOut));
                // The query string is always empty for this operation; it is passed to CreateUri
                // alongside the relative path.
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Builds a new dictionary from the current session on every call, so values changed on
            /// the utility between calls are picked up.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var outputDictionary = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object>();
                // The pattern match adds the token only when it is a string. Null or another type
                // leaves the header out rather than throwing, unlike the required sessionId.
                if (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") is string cSRFTokenOut)
                {
                    outputDictionary["PELMEDEX-ICWS-CSRF-Token"] = cSRFTokenOut;
                }
                // Same rule for the cookie: absent or non-string values are skipped silently.
                if (webServiceUtility.GetSessionParameter("Cookie") is string cookieOut)
                {
                    outputDictionary["Cookie"] = cookieOut;
                }
                return outputDictionary;
            }
        }

        /// <summary>
        /// Represents the operation responses for the operation 'UpdateInteractionSubscription'.
        /// </summary>
        public class UpdateInteractionSubscriptionResponses
        {
            /// <summary>
            /// Optional. Only returned for response code 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Invokes the handler for response code '204' if it was returned by the operation.
            /// </summary>
            public void PerformIfResponseIs204(global::System.Action handler)
            {
                // Success handler without a payload, because the mapping parses nothing for 204.
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent) { return; }
                handler();
            }

            /// <summary>
            /// Set only by the 404 branch of the mapping, and only when the body was non-null.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Invokes the handler for response code '404' if it was returned by the operation.
            /// </summary>
            public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound) { return; }
                // Runs whenever the status is 404, even if Response404 stayed null because the
                // body was missing.
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Invokes the handler for response code '403' if it was returned by the operation.
            /// </summary>
            public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) { return; }
                // Like the other specific handlers, this checks only StatusCode, not whether the
                // payload was parsed.
                handler(Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Invokes the handler for response code '400' if it was returned by the operation.
            /// </summary>
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }

            /// <summary>
            /// Paired with WWW_Authenticate, which the mapping fills on 401 whether or not this
            /// body is present.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Invokes the handler for response code '401' if it was returned by the operation.
            /// </summary>
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Invokes the handler for response code '410' if it was returned by the operation.
            /// </summary>
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
                // Runs for 410 with the parsed error, or with null if the server sent no body.
                handler(Response410);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Invokes the handler for response code '500' if it was returned by the operation.
            /// </summary>
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }

            /// <summary>
            /// Treats the half-open range 200 to 299 as success: 204 gives true, 299 gives true,
            /// 300 gives false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int statusCodeValue = (int)statusCode;
                return 200 <= statusCodeValue && statusCodeValue < 300;
            }
            /// <summary>
            /// Invokes the handler for success response codes that were returned by the operation.
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                // The success and failure handlers are complementary: for any StatusCode, exactly
                // one of PerformOnSuccessResponse and PerformOnFailureResponse invokes its
                // handler.
                if (IsSuccessStatusCode(StatusCode)) 
                { 
                    handler(StatusCode); 
                }
                
            }
            /// <summary>
            /// Invokes the handler for error response codes that were returned by the operation.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                // Fires for every code outside 200–299, including codes that also have a specific
                // handler. A 404 therefore runs both this handler and PerformIfResponseIs404 if
                // the caller registers both.
                if (!IsSuccessStatusCode(StatusCode)) 
                { 
                    handler(StatusCode); 
                }
                
            }
            /// <summary>
            /// Invokes the handler if the response code returned by the operation was not specified elsewhere.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                // The excluded codes are exactly those with a specific handler above. For example,
                // 409 runs the default handler and, being outside 200–299, the failure handler
                // too; 200 runs default and success; 204 runs only success and
                // PerformIfResponseIs204.
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent ||
                    StatusCode == global::System.Net.HttpStatusCode.NotFound ||
                    StatusCode == global::System.Net.HttpStatusCode.Forbidden ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError ){ return; }
                handler(StatusCode);
            }

            /// <summary>
            /// Set by the continuation from the call's status. The setter is public, so a caller
            /// that changes it changes which handlers fire.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Represents the request parameters for the operation 'DeleteInteractionSubscription'.
        /// </summary>
        public class DeleteInteractionSubscriptionRequestParameters
        {
            /// <summary>
            /// Required.
            /// </summary>
            public string InteractionId { get; set; }

            /// <summary>
            /// Same URI rule as the update operation: the same escaped path, the same sessionId and
            /// InteractionId checks, and the same ArgumentException messages.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                global::System.String sessionIdOut;
                if ((sessionIdOut = webServiceUtility.GetSessionParameter("sessionId") as global::System.String) == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                global::System.String interactionIdOut;
                // Null is the only rejected value; an empty id still produces a URI.
                if ((interactionIdOut = this.InteractionId) == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                }
                var relativeUri = global::System.String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interactions/{1}", global::System.Uri.EscapeDataString(sessionIdOut), global::System.Uri.EscapeDataString(interactionIdOut));
                // Passes an empty query string, so the final URI has the same shape as the update
                // operation's.
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Same optional CSRF and cookie headers as the update operation, rebuilt from the
            /// session on each call.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<global::System.String, global::System.Object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var outputDictionary = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Object>();
                if (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") is string cSRFTokenOut)
                {
                    outputDictionary["PELMEDEX-ICWS-CSRF-Token"] = cSRFTokenOut;
                }
                if (webServiceUtility.GetSessionParameter("Cookie") is string cookieOut)
                {
                    outputDictionary["Cookie"] = cookieOut;
                }
                return outputDictionary;
            }
        }

        /// <summary>
        /// Represents the operation responses for the operation 'DeleteInteractionSubscription'.
        /// </summary>
        public class DeleteInteractionSubscriptionResponses
        {
            /// <summary>
            /// Optional. Only returned for response code 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Invokes the handler for response code '204' if it was returned by the operation.
            /// </summary>
            public void PerformIfResponseIs204(global::System.Action handler)
            {
                // 204 is the only code with a payload-free success handler. Other 2xx codes reach
                // only PerformOnSuccessResponse and PerformDefault.
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent) { return; }
                handler();
            }

            /// <summary>
            /// Filled only by the 403 branch, and only when the body was non-null.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Invokes the handler for response code '403' if it was returned by the operation.
            /// </summary>
            public void PerformIfResponseIs403(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden) { return; }
                handler(Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Invokes the handler for response code '400' if it was returned by the operation.
            /// </summary>
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Invokes the handler for response code '401' if it was returned by the operation.
            /// </summary>
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }
                // Receives the parsed 401 error; the challenge header is read separately through
                // WWW_Authenticate.
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Invokes the handler for response code '410' if it was returned by the operation.
            /// </summary>
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone) { return; }
                handler(Response410);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Invokes the handler for response code '500' if it was returned by the operation.
            /// </summary>
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int statusCodeValue = (int)statusCode;
                // Same 200–299 rule as the update responses.
                return 200 <= statusCodeValue && statusCodeValue < 300;
            }
            /// <summary>
            /// Invokes the handler for success response codes that were returned by the operation.
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode)) 
                { 
                    handler(StatusCode); 
                }
                
            }
            /// <summary>
            /// Invokes the handler for error response codes that were returned by the operation.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                // A DELETE returning 404 counts as failure here, since 404 lies outside 200–299.
                if (!IsSuccessStatusCode(StatusCode)) 
                { 
                    handler(StatusCode); 
                }
                
            }
            /// <summary>
            /// Invokes the handler if the response code returned by the operation was not specified elsewhere.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                // 404 is absent from this list, matching the mapping that has no 404 case. A 404
                // from DELETE therefore reaches this default handler as well as
                // PerformOnFailureResponse.
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent ||
                    StatusCode == global::System.Net.HttpStatusCode.Forbidden ||
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                    StatusCode == global::System.Net.HttpStatusCode.Gone ||
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError ){ return; }
                handler(StatusCode);
            }

            /// <summary>
            /// Set for every completed call, including codes the mapping has no branch for.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
