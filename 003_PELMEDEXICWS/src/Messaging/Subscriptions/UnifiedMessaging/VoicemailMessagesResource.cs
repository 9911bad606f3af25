/*
 * Sends PUT and DELETE requests for one session's voicemail-message subscription and maps each
 * HTTP reply onto a typed result object. Each call runs in the same order: it checks its
 * parameters, builds the URI and headers from session values held by the shared
 * IWebServiceUtility, sends the request, and then reads the reply in a continuation. That
 * continuation sets the status code and, for 400, 401, 410 and 500, an error contract parsed from
 * the body. Callers read the result only through its PerformIf, PerformOn and PerformDefault
 * methods, which run a handler when the stored status matches.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
namespace PELMEDEX.ICWS.Messaging.Subscriptions.UnifiedMessaging {
    /// <summary>
    /// Holds no per-request state, so one instance can serve many calls. Session data such as the
    /// session id, the CSRF token and the cookie is read from the utility at the moment each
    /// request is built.
    /// </summary>
    public class VoicemailMessagesResource : PELMEDEX.WebServices.Core.IResource {
        /// <summary>
        /// Supplies session parameters, builds URIs and sends requests for both operations; the
        /// constructor stores it without a null check.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;
        public VoicemailMessagesResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns a task that completes with the mapped reply. A network failure or a thrown error
        /// inside the continuation faults that task instead of producing a result object.
        /// </summary>
        public global::System.Threading.Tasks.Task<VoicemailMessagesResource.UpdateVoicemailMessageSubscriptionResponses> UpdateVoicemailMessageSubscription(VoicemailMessagesResource.UpdateVoicemailMessageSubscriptionRequestParameters requestParameters) {
            // Thrown before any task exists, so the caller sees this exception directly rather
            // than through the returned task.
            if (requestParameters == null) {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            // Holds the numeric status so the switch can match plain integer cases; -1 is only its
            // value before the reply arrives.
            int statusCode = -1;

            // The try block covers only the synchronous setup. Exceptions from the continuation
            // travel inside the returned task and are not caught here.
            try {
                // Created before the call and captured by the continuation, which fills it in once
                // the reply arrives.
                VoicemailMessagesResource.UpdateVoicemailMessageSubscriptionResponses responses = new PELMEDEX.ICWS.Messaging.Subscriptions.UnifiedMessaging.VoicemailMessagesResource.UpdateVoicemailMessageSubscriptionResponses();
                // Throws ArgumentException before any request is sent if the session has no string
                // value under "sessionId".
                global::System.Uri uri = requestParameters.GetUri(_WebServiceUtility);
                global::System.Collections.Generic.IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Passes a null content type and no body argument, since this PUT carries nothing
                // beyond the URI and headers.
                global::System.Threading.Tasks.Task<PELMEDEX.WebServices.Core.IWebServiceResponse> t = _WebServiceUtility.CallAsync(uri, "PUT", null /* content type */, headers);
                // ExecuteSynchronously lets the mapping run on the thread that completes the call,
                // and TaskScheduler.Default keeps it off any caller-specific scheduler.
                // CancellationToken.None means the continuation always runs, whether the call
                // succeeded or faulted.
                return t.ContinueWith(innerTask => {
                    // Throwing here faults the returned task, and Task wraps the thrown
                    // AggregateException in another AggregateException. If the call was cancelled
                    // instead, reading Result below throws and also faults the task.
                    if (innerTask.IsFaulted) {
                        throw innerTask.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    PELMEDEX.WebServices.Core.IWebServiceResponse response = innerTask.Result;
                    // The response is disposed when this block exits, so the status, header and
                    // body must all be read inside it.
                    using (response) {
                        // Stored on every path, including codes the switch does not list, so the
                        // Perform methods can always test it.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // Only 400, 401, 410 and 500 read a body. A 200 or any other code returns
                        // a result that carries just StatusCode, which callers can reach through
                        // PerformIfResponseIs200 or PerformDefault.
                        switch (statusCode) {
                            case 400:
                                {

                                    // If the body reads as null, the case breaks and Response400
                                    // stays null, so a PerformIfResponseIs400 handler then
                                    // receives null.
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null) {
                                        var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response400 = error;
                                        return responses;
                                    }

                                    break;
                                }
                            case 401:
                                {
                                    // Read before the body so the challenge header is kept even if
                                    // the body is null. It is the only branch that sets this
                                    // property.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null) {
                                        var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response401 = error;
                                        return responses;
                                    }

                                    break;
                                }
                            // Handled the same way as 400: the parsed error goes to Response410,
                            // or the property stays null when there is no body.
                            case 410:
                                {

                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null) {
                                        var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response410 = error;
                                        return responses;
                                    }

                                    break;
                                }
                            // Handled the same way as 400: the parsed error goes to Response500,
                            // or the property stays null when there is no body.
                            case 500:
                                {

                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null) {
                                        var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response500 = error;
                                        return responses;
                                    }

                                    break;
                                }
                        }

                        // Reached for unlisted codes and for listed error codes whose body was
                        // null. In both cases only StatusCode, and on 401 WWW_Authenticate, are
                        // set.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (global::System.Exception) {
                // Rethrows with the original stack, so setup failures such as the
                // missing-sessionId ArgumentException reach the caller synchronously rather than
                // as a faulted task.
                throw;
            }
        }
        /// <summary>
        /// Mirrors UpdateVoicemailMessageSubscription step for step, except that it sends DELETE
        /// and fills a DeleteVoicemailMessageSubscriptionResponses, whose success check is 204
        /// instead of 200.
        /// </summary>
        public global::System.Threading.Tasks.Task<VoicemailMessagesResource.DeleteVoicemailMessageSubscriptionResponses> DeleteVoicemailMessageSubscription(VoicemailMessagesResource.DeleteVoicemailMessageSubscriptionRequestParameters requestParameters) {
            if (requestParameters == null) {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            int statusCode = -1;

            try {
                VoicemailMessagesResource.DeleteVoicemailMessageSubscriptionResponses responses = new PELMEDEX.ICWS.Messaging.Subscriptions.UnifiedMessaging.VoicemailMessagesResource.DeleteVoicemailMessageSubscriptionResponses();
                global::System.Uri uri = requestParameters.GetUri(_WebServiceUtility);
                global::System.Collections.Generic.IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Uses the same URI and headers as the update call. Only the HTTP method tells the
                // server to remove the subscription instead of updating it.
                global::System.Threading.Tasks.Task<PELMEDEX.WebServices.Core.IWebServiceResponse> t = _WebServiceUtility.CallAsync(uri, "DELETE", null /* content type */, headers);
                return t.ContinueWith(innerTask => {
                    if (innerTask.IsFaulted) {
                        throw innerTask.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }

                    PELMEDEX.WebServices.Core.IWebServiceResponse response = innerTask.Result;
                    // As in the update path, everything needed from the response is copied out
                    // before this block disposes it.
                    using (response) {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        switch (statusCode) {
                            case 400:
                                {

                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null) {
                                        var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response400 = error;
                                        return responses;
                                    }

                                    break;
                                }
                            case 401:
                                {
                                    // Kept even when the body is null, since it is assigned before
                                    // the body is read.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null) {
                                        var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response401 = error;
                                        return responses;
                                    }

                                    break;
                                }
                            case 410:
                                {

                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null) {
                                        var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response410 = error;
                                        return responses;
                                    }

                                    break;
                                }
                            case 500:
                                {

                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null) {
                                        var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response500 = error;
                                        return responses;
                                    }

                                    break;
                                }
                        }

                        // A 204 reply lands here with only StatusCode set, because success carries
                        // no body to parse.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (global::System.Exception) {
                throw;
            }
        }
        /// <summary>
        /// Holds no fields: the URI and headers come entirely from session values looked up through
        /// the utility passed into each method.
        /// </summary>
        public class UpdateVoicemailMessageSubscriptionRequestParameters {
            /// <summary>
            /// Builds the subscription URI from the current session id. The value must be a string;
            /// a missing value or one of another type throws instead of producing a malformed path.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as global::System.String;
                if (sessionId == null) {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // EscapeDataString keeps the id as one path segment. For example, "a b/c" becomes
                // "a%20b%2Fc", giving
                // "/icws/a%20b%2Fc/messaging/subscriptions/unified-messaging/voicemail-messages".
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/unified-messaging/voicemail-messages", Uri.EscapeDataString(sessionId));
                // The query string is empty, so the URI carries only the path that CreateUri
                // resolves.
                return webServiceUtility.CreateUri(path, this.GetQueryString());
            }

            private string GetQueryString() {
                return string.Empty;
            }
            /// <summary>
            /// Builds a fresh dictionary on each call, so header values always reflect the session
            /// as it is at request time.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
                var headers = new global::System.Collections.Generic.Dictionary<string, object>();
                // Unlike sessionId, a missing or non-string CSRF token is not an error; the header
                // is simply left out.
                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as global::System.String;
                if (csrfToken != null) {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                // The Cookie header is optional in the same way and is added only when the session
                // holds it as a string.
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as global::System.String;
                if (cookie != null) {
                    headers["Cookie"] = cookie;
                }
                return headers;
            }
        }
        /// <summary>
        /// Carries the update reply. StatusCode is always set by the resource, and at most one
        /// Response property is filled, matching the status code. Handlers are dispatched by
        /// status, so a caller can register several and only the matching ones run.
        /// </summary>
        public class UpdateVoicemailMessageSubscriptionResponses {

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responseStatus = 200
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action handler) {
                // A null handler is ignored silently, so callers can pass handlers only for the
                // cases they care about.
                if (handler == null) {
                    return;
                }

                // Compares the stored status exactly, so another 2xx code such as 204 does not
                // trigger this handler; use PerformOnSuccessResponse for any 2xx.
                if (this.StatusCode != global::System.Net.HttpStatusCode.OK) {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responseStatus = 400
            /// </summary>
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                // The handler receives Response400, which is null if the 400 reply had no readable
                // body.
                if (handler == null) {
                    return;
                }

                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) {
                    return;
                }
                handler(this.Response400);
            }

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responseStatus = 401
            /// </summary>
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) {
                    return;
                }

                // A 401 handler can also read WWW_Authenticate from this object for the server's
                // challenge.
                if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) {
                    return;
                }
                handler(this.Response401);
            }

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responseStatus = 410
            /// </summary>
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) {
                    return;
                }

                if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) {
                    return;
                }
                handler(this.Response410);
            }

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responseStatus = 500
            /// </summary>
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) {
                    return;
                }

                if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) {
                    return;
                }
                handler(this.Response500);
            }

            /// <summary>
            /// Treats 200 through 299 inclusive as success: for example, 299 passes and 300 does
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
                int statusCodeValue = (int)statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responses.StatusCode falls between 200 and 299
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                // Runs alongside any exact-match handler. For example, a 200 reply fires both this
                // method and PerformIfResponseIs200.
                if (IsSuccessStatusCode(this.StatusCode)) {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responses.StatusCode falls outside 200 to 299
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                // Covers every non-2xx code, including the listed 400, 401, 410 and 500 and any
                // unlisted one, such as a 3xx redirect.
                if (!IsSuccessStatusCode(this.StatusCode)) {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responseStatus is none of 200, 400, 401, 410 and 500
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                // Only codes with a dedicated handler are excluded. For example, a 204 reply on
                // update reaches this handler and PerformOnSuccessResponse, while a 404 reaches
                // this handler and PerformOnFailureResponse.
                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError) {
                    return;
                }
                handler(this.StatusCode);
            }

            /// <summary>
            /// The setter is public, so a caller who changes it alters which Perform methods will
            /// fire afterwards.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode {
                get;
                set;
            }
            /// <summary>
            /// Set only for a 401 reply and otherwise null. The setter is internal, so only the
            /// resource fills it.
            /// </summary>
            public string WWW_Authenticate {
                get;
                internal set;
            }
            /// <summary>
            /// Internal, so callers reach the parsed error only through PerformIfResponseIs400.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {
                get;
                set;
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {
                get;
                set;
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {
                get;
                set;
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {
                get;
                set;
            }
        }
        /// <summary>
        /// Builds the same URI and headers as the update parameters, with the same rules: a
        /// required string sessionId, and optional CSRF token and Cookie values.
        /// </summary>
        public class DeleteVoicemailMessageSubscriptionRequestParameters {
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as global::System.String;
                if (sessionId == null) {
                    // Thrown synchronously from DeleteVoicemailMessageSubscription, because GetUri
                    // runs before the request task is created.
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/unified-messaging/voicemail-messages", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, this.GetQueryString());
            }

            private string GetQueryString() {
                return string.Empty;
            }
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) {
                var headers = new global::System.Collections.Generic.Dictionary<string, object>();
                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as global::System.String;
                if (csrfToken != null) {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as global::System.String;
                if (cookie != null) {
                    headers["Cookie"] = cookie;
                }
                return headers;
            }
        }
        /// <summary>
        /// Carries the delete reply. It matches the update result except that success is 204, so a
        /// 200 reply here reaches PerformDefault rather than a dedicated handler.
        /// </summary>
        public class DeleteVoicemailMessageSubscriptionResponses {

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responseStatus = 204
            /// </summary>
            public void PerformIfResponseIs204(global::System.Action handler) {
                if (handler == null) {
                    return;
                }

                // Only an exact 204 fires this handler; other 2xx codes are left to
                // PerformOnSuccessResponse and PerformDefault.
                if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent) {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responseStatus = 400
            /// </summary>
            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) {
                    return;
                }

                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest) {
                    return;
                }
                // Passes null when the 400 reply had no readable body, because the resource then
                // leaves Response400 unset.
                handler(this.Response400);
            }

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responseStatus = 401
            /// </summary>
            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) {
                    return;
                }

                if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized) {
                    return;
                }
                handler(this.Response401);
            }

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responseStatus = 410
            /// </summary>
            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) {
                    return;
                }

                if (this.StatusCode != global::System.Net.HttpStatusCode.Gone) {
                    return;
                }
                handler(this.Response410);
            }

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responseStatus = 500
            /// </summary>
            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if (handler == null) {
                    return;
                }

                if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError) {
                    return;
                }
                handler(this.Response500);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
                int statusCodeValue = (int)statusCode;
                // Uses the same inclusive 200–299 range as the update result, so 204 counts as
                // success here.
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responses.StatusCode falls between 200 and 299
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                if (IsSuccessStatusCode(this.StatusCode)) {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responses.StatusCode falls outside 200 to 299
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                if (!IsSuccessStatusCode(this.StatusCode)) {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Invokes the anonymous function in the handler pass-in-parameter if responseStatus is none of 204, 400, 401, 410 and 500
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                // For example, a 200 reply on delete is not in this list, so it reaches this
                // handler as well as PerformOnSuccessResponse.
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone || StatusCode == global::System.Net.HttpStatusCode.InternalServerError) {
                    return;
                }
                handler(this.StatusCode);
            }

            public global::System.Net.HttpStatusCode StatusCode {
                get;
                set;
            }
            /// <summary>
            /// Filled only when the delete reply was a 401; it stays null for every other status.
            /// </summary>
            public string WWW_Authenticate {
                get;
                internal set;
            }
            /// <summary>
            /// As with the update result, these error properties are filled only by the matching
            /// case and read only through their PerformIf methods.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 {
                get;
                set;
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 {
                get;
                set;
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 {
                get;
                set;
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 {
                get;
                set;
            }
        }

    }
}
